/*
 * Splits one type description into a fixed 30-byte header, a base-and-interface block and a member
 * block, exposing each as a lazy view. The header fields are decoded eagerly; which member view is
 * non-empty depends on Kind: Records for records, Fields for variants, Enum for either enum kind.
 * The slicing constructor is driven by STypeDefinitionList and consumes a length-prefixed
 * description and one debug name per call.
 */
using System;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.Scanning;

// This can break apart the list of all type descriptions into single defs containing getters
// Type definitions are all slices, so we don't really care.
public readonly ref partial struct STypeDefinition
{
	/// <summary>
	/// Offsets follow this order: version 0..4, guid 4..20, kind 20, type parameters 21, member
	/// count 22..26, base list size 26..30.
	/// </summary>
	private const int c_fixedHeaderSize = 30; // after the length: version 4, guid 16, kind 1, type parameters 1, members 4, base list size 4

	public readonly ReadOnlySpan<byte> m_data;
	public readonly TypeDefinitionKind Kind;
	public readonly uint LocalVersion;
	public readonly Guid Guid;
	public readonly byte TypeParameterCount;
	public readonly int MemberListCount; // used for both, fields and variations
	public readonly int m_baseListSize;
	public readonly ReadOnlySpan<byte> DebugName;
	public readonly MemoryEndianness Endianness = s_endianness; // as set when read

	public SRecordDefinitionList Records => Kind == TypeDefinitionKind.Record ? new(MemberListCount, Members, TypeParameterCount) : default;
	public SFieldDescriptionList Fields => Kind == TypeDefinitionKind.Variant ? new(MemberListCount, Members, TypeParameterCount) : default;
	public SEnumDefinition Enum => Kind == TypeDefinitionKind.EnumFlags || Kind == TypeDefinitionKind.EnumRecord ? new(MemberListCount, Members) : default;
	public SBaseAndInterfaceDefinition BaseAndInterfaces => new(Kind, m_data.Slice(c_fixedHeaderSize, m_baseListSize), TypeParameterCount);
	/// <summary>
	/// Members start right after the base list; with a base list size of 8 they begin at byte 38 of
	/// m_data.
	/// </summary>
	private ReadOnlySpan<byte> Members => m_data[(c_fixedHeaderSize + m_baseListSize)..];

	internal STypeDefinition(ReadOnlySpan<byte> data, ReadOnlySpan<byte> debugName)
	{
		m_data = data;
		Kind = (TypeDefinitionKind)data[20];
		// MemoryMarshal.Cast reinterprets the bytes in the host's byte order.
		LocalVersion = MemoryMarshal.Cast<byte, uint>(data)[0];
		Guid = new Guid(data[4..20]);
		TypeParameterCount = data[21];
		MemberListCount = MemoryMarshal.Cast<byte, int>(data[22..])[0];
		m_baseListSize = MemoryMarshal.Cast<byte, int>(data[26..])[0];
		DebugName = debugName;
	}

	internal STypeDefinition(scoped ref ReadOnlySpan<byte> remainder, ReadOnlySpan<byte> debugNames, out ReadOnlySpan<byte> remainingDebugNames)
	{
		MellarenError.ThrowIf(!remainder.SliceU32(out int length, out var remainingTypeDescriptions), MellarenErrorType.NestedDataEndsUnexpectedly);
		// The length counts its own four bytes, so at least 34 is needed to cover the header; a
		// length of 40 leaves 36 bytes in m_data.
		MellarenError.ThrowIf(length < sizeof(uint) + c_fixedHeaderSize, MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(!remainingTypeDescriptions.SliceSpan(length - sizeof(uint), out m_data, out remainingTypeDescriptions), MellarenErrorType.NestedDataEndsUnexpectedly);
		MellarenError.ThrowIf(!debugNames.SliceSpan(out DebugName, out remainingDebugNames), MellarenErrorType.NestedDataEndsUnexpectedly);

		Kind = (TypeDefinitionKind)m_data[20];
		LocalVersion = MemoryMarshal.Cast<byte, uint>(m_data)[0];
		Guid = new Guid(m_data[4..20]);
		TypeParameterCount = m_data[21];
		MemberListCount = MemoryMarshal.Cast<byte, int>(m_data[22..])[0];
		m_baseListSize = MemoryMarshal.Cast<byte, int>(m_data[26..])[0];

		remainder = remainingTypeDescriptions;
	}
}
