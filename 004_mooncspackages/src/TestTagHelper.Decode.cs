using System;

public partial class TestTagHelper {

	/// The first tag whose opening "[Tag]" stands in the input, else None.
	public static TestTypeTag DecodeInline(string input) {

		// Enum.GetValues returns tags in value order, so when several tags occur, the one with the
		// lowest value wins.
		foreach (TestTypeTag tag in Enum.GetValues(typeof(TestTypeTag)))
			if (tag != TestTypeTag.None && input.Contains(TagOpen(tag)))
				return tag;

		return TestTypeTag.None;
	}
}

public static class TestTagStringExtensions {

	/// <summary>
	/// Removes every CR and LF in the string, not only line endings.
	/// </summary>
	public static string RemoveCRLF(this string input) => input.Replace("\r", "").Replace("\n", "");
}
