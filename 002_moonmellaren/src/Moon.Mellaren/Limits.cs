namespace Moon.Mellaren;

/// <summary>
/// Contains constants which represent bounds above which serialized documents may cause problems.
/// </summary>
/// <remarks>
/// Attempting to serialize a graph with type descriptions exceeding these bounds may cause problems, so they are
/// enforced at the source level to avoid problems later on.
/// </remarks>
public static class Limits {
	/// <summary>
	/// Gets the maximum amount of type parameters a type definition can have.
	/// </summary>
	public const int MaxTypeParameters = 15;

	/// <summary>
	/// Gets the minimum rank of an <see cref="ArrayReference"/>.
	/// This is limited because zero-rank arrays are impossible using the CLR API.
	/// </summary>
	public const int MinArrayRank = 1;

	/// <summary>
	/// Gets the maximum rank of an <see cref="ArrayReference"/>.
	/// This is limited because such arrays cannot be realised, so catching this at the source lets us avoid a problem later.
	/// </summary>
	public const int MaxArrayRank = 15;

	/// <summary>
	/// Gets the maximum amount of times a type can be used as an interface implementation for the purposes of type equality checks.
	/// </summary>
	public const int MaxUsedInterfaceImplementations = 127;

	/// <summary>
	/// Gets the maximum amount of members to be serialized in records and variants.
	/// This is limited because the element count is stored in a 24-bit integer.
	/// </summary>
	public const int MaxSerializedMemberCount = 0b1111_1111_1111_1111_1111_1111;

	/// <summary>
	/// Gets the maximum length in bytes an UTF8-encoded version of a member name can possibly have.
	/// </summary>
	public const int MaxMemberNameUtf8Length = sizeof(byte) * 255;

	/// <summary>
	/// Gets the maximum amount of elements a sequence, map or array can have.
	/// This value was chosen to be as large as possible while ensuring that a string of this length can comfortably fit in memory.
	/// </summary>
	public const int MaxStringOrArrayLength = 536_870_911;
}
