using System;
using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren;

/// <summary>
/// Describes why a binary document can't be scanned.
/// </summary>
public enum MellarenErrorType : byte {
	NestedDataEndsUnexpectedly,
	UnsupportedAlgorithm,
	UnsupportedEncoding,
	UnsupportedVersion,
	WronglyInteractedWithUnion
}

/// <summary>
/// The encoding of a binary document's content.
/// </summary>
public enum MellarenContentEncoding : byte {
	Varint
}

/// <summary>
/// Thrown when a binary document can't be scanned.
/// </summary>
public sealed class MellarenError(MellarenErrorType type) : Exception(type.ToString()) {
	/// <summary>
	/// The exception message is the name of this enum value.
	/// </summary>
	public MellarenErrorType Type { get; } = type;

	/// <summary>
	/// DoesNotReturnIf(true) lets flow analysis treat code after a true condition as unreachable.
	/// </summary>
	public static void ThrowIf([DoesNotReturnIf(true)] bool condition, MellarenErrorType type) {
		if (condition) {
			throw new MellarenError(type);
		}
	}
}
