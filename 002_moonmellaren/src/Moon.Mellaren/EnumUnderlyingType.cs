namespace Moon.Mellaren;

/// <summary>
/// Specifies the underlying integer type of an enumeration.
/// </summary>
public enum EnumUnderlyingType : byte {
	/// <summary>
	/// The enumeration is backed by a signed 8-bit integer.
	/// </summary>
	SByte,

	/// <summary>
	/// The enumeration is backed by an unsigned 8-bit integer.
	/// </summary>
	Byte,

	/// <summary>
	/// The enumeration is backed by a signed 16-bit integer.
	/// </summary>
	Int16,

	/// <summary>
	/// The enumeration is backed by an unsigned 16-bit integer.
	/// </summary>
	UInt16,

	/// <summary>
	/// The enumeration is backed by a signed 32-bit integer.
	/// </summary>
	Int32,

	/// <summary>
	/// The enumeration is backed by an unsigned 32-bit integer.
	/// </summary>
	UInt32,

	/// <summary>
	/// The enumeration is backed by a signed 64-bit integer.
	/// </summary>
	Int64,

	/// <summary>
	/// The enumeration is backed by an unsigned 64-bit integer.
	/// </summary>
	UInt64
}
