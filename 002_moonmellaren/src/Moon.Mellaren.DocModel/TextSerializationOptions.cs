using System;

namespace Moon.Mellaren.DocModel;

/// <summary>
/// Describes options for textual serialization.
/// </summary>
[Flags]
public enum TextSerializationOptions : byte {
	/// <summary>
	/// Specifies no additional serialization behavior.
	/// </summary>
	None = 0,

	/// <summary>
	/// Specifies that set node type names should be serialized.
	/// </summary>
	/// <remarks>
	/// These types, including generic arguments, are expressed in C# notation using fully qualified names, including versions.
	/// Nested types use a plus sign (+) between nesting levels, instead of the C# dot (.) notation.
	/// While output like this is "universally parsable", it's not very friendly to humans editing the file.
	/// As such, this option, when set, reserializes the type to be expressed using C# notation with type name aliases, without the version and using the dot as the nested level separator.
	/// </remarks>
	FriendlyTypeNames = 1 << 0,

	/// <summary>
	/// Specifies that integer enum variants should resolve their value to the variant name when available.
	/// </summary>
	/// <remarks>
	/// By default, an enum variant will use the variant name when serializing.
	/// However, using a large flags enum can lead to situations where multiple variant names need to be written out to represent a very large integer bitmask value.
	/// The curators of the serialized file might prefer to see the deciphered value instead.
	/// </remarks>
	ResolveEnumVariants = 1 << 1,

	/// <summary>
	/// Specifies that the content nodes should be serialized, after the metadata and type definitions.
	/// </summary>
	Content = 1 << 2,

	/// <summary>
	/// Specifies that all serialization features should be enabled.
	/// </summary>
	All = FriendlyTypeNames | ResolveEnumVariants | Content
}
