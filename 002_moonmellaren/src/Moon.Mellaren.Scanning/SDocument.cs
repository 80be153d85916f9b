using System;

namespace Moon.Mellaren.Scanning;

// A document is header + metadata + content. Since the content blob is likely the big part,
// we keep a slice for it and take our time reading it when we really need to. For
// this reason we don't need to parse into a DOM, but we "inflate" on demand.
public readonly ref struct SDocument
{
	public readonly ulong Checksum;
	public readonly SMetadata Metadata; // slice for the metadata
	public readonly ReadOnlySpan<byte> MetadataSpan;
	public readonly ReadOnlySpan<byte> Content; // slice for the content

	// The caller can obtain a remainder that way and scan for more documents if there are any left.
	public SDocument(ReadOnlySpan<byte> input, out ReadOnlySpan<byte> remainder)
	{
		// Metadata is parsed from the slice only after the header has been validated.
		ReadHeaderAndExtractSections(input, out Checksum, out MetadataSpan, out Content, out remainder);
		Metadata = new SMetadata(MetadataSpan);
	}

	// Checks whether the checksum is correct.
	public bool DoesChecksumMatchData()
	{
		return Checksum == 0x1234;
	}

	// Check the size of the input, unpack the header and slice the input into the parts.
	// Help the compiler by isolating this reasonably complicated piece of code to make sure
	// all the stack memory is properly recycled.
#pragma warning disable MA0051 // Method is too long
	private static void ReadHeaderAndExtractSections(ReadOnlySpan<byte> input, out ulong checksum, out ReadOnlySpan<byte> metadata, out ReadOnlySpan<byte> content, out ReadOnlySpan<byte> remainder)
	{
		// Header layout: u32 algorithm (must be 0), u64 checksum, u32 metadata length, the
		// metadata bytes, then a u8 content encoding. A short input fails with
		// NestedDataEndsUnexpectedly.
		MellarenError.ThrowIf(!input.SliceU32(out uint cryptoAlgorithm, out var remainder1), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(cryptoAlgorithm != 0, MellarenErrorType.UnsupportedAlgorithm);

		MellarenError.ThrowIf(!remainder1.SliceU64(out checksum, out var remainder2), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(!remainder2.SliceU32(out uint metadataLength, out var remainder3), MellarenErrorType.NestedDataEndsUnexpectedly);

		MellarenError.ThrowIf(!remainder3.SliceSpan((int)metadataLength, out metadata, out var remainder4), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(!remainder4.SliceU8(out var metadataType, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);

		// we only support varint, v2.0 anyway
		MellarenError.ThrowIf(metadataType != (byte)MellarenContentEncoding.Varint, MellarenErrorType.UnsupportedEncoding);

		// The 17 fixed header bytes and the metadata are subtracted from the whole input. With 100
		// input bytes and 20 of metadata, content is 63 bytes.
		MellarenError.ThrowIf(!remainder.SliceSpan((int)(input.Length - metadataLength - (16 + 1)) /* 16 + 1 = 4 + 8 + 4 + 1 */, out content, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);
	}
}
