namespace Moon.Mellaren;

/// <summary>
/// Describes a well-known type.
/// </summary>
public enum WellKnownType : byte {
	/// <summary>
	/// The well-known type is <see cref="bool"/>.
	/// </summary>
	Boolean,

	/// <summary>
	/// The well-known type is <see cref="sbyte"/>.
	/// </summary>
	SByte,

	/// <summary>
	/// The well-known type is <see cref="byte"/>.
	/// </summary>
	Byte,

	/// <summary>
	/// The well-known type is <see cref="short"/>.
	/// </summary>
	Int16,

	/// <summary>
	/// The well-known type is <see cref="ushort"/>.
	/// </summary>
	UInt16,

	/// <summary>
	/// The well-known type is <see cref="int"/>.
	/// </summary>
	Int32,

	/// <summary>
	/// The well-known type is <see cref="uint"/>.
	/// </summary>
	UInt32,

	/// <summary>
	/// The well-known type is <see cref="long"/>.
	/// </summary>
	Int64,

	/// <summary>
	/// The well-known type is <see cref="ulong"/>.
	/// </summary>
	UInt64,

	/// <summary>
	/// The well-known type is <see cref="nint"/>.
	/// </summary>
	IntPtr,

	/// <summary>
	/// The well-known type is <see cref="nuint"/>.
	/// </summary>
	UIntPtr,

	/// <summary>
	/// The well-known type is <see cref="char"/>.
	/// </summary>
	Char,

	/// <summary>
	/// The well-known type is <see cref="double"/>.
	/// </summary>
	Double,

	/// <summary>
	/// The well-known type is <see cref="float"/>.
	/// </summary>
	Single,

	/// <summary>
	/// The well-known type is <see cref="decimal"/>.
	/// </summary>
	Decimal,

	/// <summary>
	/// The well-known type is <see cref="Guid"/>.
	/// </summary>
	Guid,

	/// <summary>
	/// The well-known type is <see cref="string"/>.
	/// </summary>
	String,

	/// <summary>
	/// The well-known type is a fixed-point number.
	/// </summary>
	FP,

	/// <summary>
	/// The well-known type is a reference to an asset.
	/// </summary>
	AssetGuid,

	/// <summary>
	/// The well-known type is <see cref="System.Exception"/>.
	/// </summary>
	Exception,

	/// <summary>
	/// The well-known type is a generic array.
	/// </summary>
	GenericArray,

	/// <summary>
	/// The well-known type is a by-reference type.
	/// </summary>
	ByRef,

	/// <summary>
	/// The well-known type is <see cref="System.Collections.Generic.KeyValuePair{TKey, TValue}"/>.
	/// </summary>
	KeyValuePair
}
