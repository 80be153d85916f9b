/*
 * Views an enum's member bytes: a leading tag byte packs the underlying type and two flags, and
 * the rest is the variant list.
 */
using System;

namespace Moon.Mellaren.Scanning;

public readonly ref struct SEnumDefinition
{
	private readonly ReadOnlySpan<byte> m_variantList;
	private readonly int m_variantListCount;
	private readonly byte m_tag;

	internal SEnumDefinition(int variantListCount, ReadOnlySpan<byte> data)
	{
		m_variantListCount = variantListCount;
		m_tag = data[0];

		m_variantList = data[1..];
	}

	/// <summary>
	/// Tag 0xC3 gives underlying type 3, with both DefinedOnly and IsFlags set.
	/// </summary>
	public EnumUnderlyingType UnderlyingType => (EnumUnderlyingType)(m_tag & 0xf);
	public bool DefinedOnly => (m_tag & 0x80) != 0;
	public bool IsFlags => (m_tag & 0x40) != 0;

	public SVariantDefinitionList Variants => new(m_variantListCount, m_variantList, UnderlyingType);
}
