/*
 * Wraps text between bracketed markers named after a TestTypeTag value, such as
 * "[Comment]...[/Comment]", and strips those markers back out.
 */
using System;

public partial class TestTagHelper {

	public enum TestTypeTag {

		None,
		PointSamples,
		SlicedSamples,

		GameObject,
		Scene,

		Position,
		FrameCapture,

		Exception,
		GUID,
		TestID,
		RuntimeBuildInformation,
		ReportMetadata,
		Comment,
		Metrics,

	}

	#region TAG STRING

	public static string TagString(string input, TestTypeTag tag, bool breakLine) {

		// Null or empty input still yields a matched pair, e.g. "[Scene][/Scene]".
		if (string.IsNullOrEmpty(input))
			return TagOpen(tag) + TagClose(tag);

		// With breakLine, the trimmed text sits on its own line between the markers.
		return TagOpen(tag) + (breakLine ? Environment.NewLine : "") + input.RemoveCRLF().Trim() + (breakLine ? Environment.NewLine : "") + TagClose(tag);
	}

	public static string TagOpen(TestTypeTag tag) {

		return $"[{tag}]";
	}

	public static string TagClose(TestTypeTag tag) {

		return $"[/{tag}]";
	}

    #endregion

    #region EXTRACT

    public static string ExtractText(string input, out TestTypeTag tag) {

		tag = DecodeInline(input);

		// Replace removes every occurrence of both markers for the decoded tag.
		return input.Replace($"[{tag}]", "").Replace($"[/{tag}]", "");
    }

	public static string ExtractText(string input, TestTypeTag tag) {

		// Text without these markers comes back unchanged.
		return input.Replace($"[{tag}]", "").Replace($"[/{tag}]", "");
	}

	#endregion
}
