namespace Moon.Mellaren;

/// <summary>
/// Describes the kind of a type reference.
/// </summary>
public enum TypeReferenceKind : byte {
	/// <summary>
	/// The type reference is a reference to a known type.
	/// </summary>
	Known = 0,

	/// <summary>
	/// The type reference is a reference to an array type.
	/// </summary>
	Array,

	/// <summary>
	/// The type reference is a reference to a type argument of the associated type definition.
	/// </summary>
	TypeArgument,

	/// <summary>
	/// The type reference is a reference to another type definition.
	/// </summary>
	TypeDefinition,

	/// <summary>
	/// The name of <see cref="Known"/> in a binary document.
	/// </summary>
	WellKnownType = Known,

	/// <summary>
	/// The name of <see cref="TypeDefinition"/> in a binary document.
	/// </summary>
	Reference = TypeDefinition
}
