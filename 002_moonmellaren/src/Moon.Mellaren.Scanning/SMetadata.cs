/*
 * Parses the metadata block: varint version (must be 1), type count, description and debug-name
 * byte lengths, the two slices, then the root content type.
 */
using System;

namespace Moon.Mellaren.Scanning;

public readonly ref struct SMetadata
{
	public readonly uint StructureVersion;
	public readonly STypeDefinitionList Types; // slice for all the type descriptions
	public readonly STypeReference ContentType; // node

	internal SMetadata(ReadOnlySpan<byte> metadata)
	{
		MellarenError.ThrowIf(!metadata.SliceUv(out StructureVersion, out var remainder), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(StructureVersion != 1, MellarenErrorType.UnsupportedVersion);

		MellarenError.ThrowIf(!remainder.SliceUv(out int typeDescriptionCount, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(!remainder.SliceUv(out int typeDescriptionLength, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(!remainder.SliceUv(out int debugNamesLength, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);
		// With lengths 40 and 10, the next 40 bytes are descriptions, the following 10 are names,
		// and anything after them is the content type.
		MellarenError.ThrowIf(!remainder.SliceSpan(typeDescriptionLength, out var typeDescriptions, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(!remainder.SliceSpan(debugNamesLength, out var debugNames, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);

		Types = new(typeDescriptionCount, typeDescriptions, debugNames);
		// Parsed with a type parameter count of -1, so any type-argument reference in the content
		// type fails the index check and throws.
		ContentType = STypeReference.InternalFromPolymorphicRef(ref remainder);
	}
}
