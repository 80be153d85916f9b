namespace Moon.Mellaren;

/// <summary>
/// Describes the kind of an element within a node's sequence.
/// </summary>
enum ReferenceKind : byte {
	/// <summary>
	/// The element is a reference, and it is the null reference.
	/// </summary>
	NullReference = 0,
	/// <summary>
	/// The element is a reference, and it is not the null reference.
	/// </summary>
	BackReference = 1,
	/// <summary>
	/// The element is a direct value.
	/// </summary>
	DirectValue = 2,
	/// <summary>
	/// The element is a polymorphic value.
	/// </summary>
	PolymorphicValue = 3,
}
