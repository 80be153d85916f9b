namespace Moon.Mellaren;

/// <summary>
/// Specifies the kind of a <see cref="RecordDefinition"/>.
/// </summary>
public enum RecordDefinitionKind : byte {
	/// <summary>
	/// The record is a sequence of multiple elements of the same type.
	/// </summary>
	Sequence = 1,

	/// <summary>
	/// The record is a map (dictionary) of multiple key/value pairs.
	/// </summary>
	Map,

	/// <summary>
	/// The record is a composite of multiple named fields.
	/// </summary>
	Field,

	/// <summary>
	/// The name of <see cref="Sequence"/> in a binary document.
	/// </summary>
	List = Sequence,

	/// <summary>
	/// The name of <see cref="Map"/> in a binary document.
	/// </summary>
	Dictionary = Map,

	/// <summary>
	/// The name of <see cref="Field"/> in a binary document.
	/// </summary>
	Tuple = Field
}
