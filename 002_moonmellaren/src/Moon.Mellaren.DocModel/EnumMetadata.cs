using System;

namespace Moon.Mellaren.DocModel;

// Underlying type must be a standard integral type.
// Definition state stores if a member does not have a value defined upon it.
// Flags boolean maps [Flags] to special case formatting/parsing
[UsageRestriction(UsageRestrictionFlags.Internal | UsageRestrictionFlags.Readonly | UsageRestrictionFlags.Copy)]
public struct EnumMetadata
{
	/// <summary>
	/// Underlying type 4 with DefinedOnly set and IsFlags clear: 0b0000_1100, which is 12.
	/// </summary>
	internal const byte Default
		= 0b0000_0100
		| c_definedOnlyMask;

	/// <summary>
	/// Bits 0-2 hold the underlying type (0-7), bit 3 DefinedOnly, bit 4 IsFlags.
	/// </summary>
	private const byte c_underlyingTypeMask = 0b0000_0111;

	private const byte c_definedOnlyMask    = 0b0000_1000;

	private const byte c_isFlagsMask        = 0b0001_0000;

	/// <summary>
	/// Each inverse mask keeps the other two fields while one field is rewritten.
	/// </summary>
	private const byte c_underlyingTypeInverseMask = c_definedOnlyMask | c_isFlagsMask;

	private const byte c_definedOnlyInverseMask    = c_underlyingTypeMask | c_isFlagsMask;

	private const byte c_isFlagsInverseMask        = c_underlyingTypeMask | c_definedOnlyMask;

	private byte m_packed;

	// An enum variant's entry in the JSON text: its size, raw value and name.
	public uint Size;
	public ulong Value;
	public string Name;

	public EnumUnderlyingType UnderlyingType
	{
		readonly get => (EnumUnderlyingType)(byte)(m_packed & c_underlyingTypeMask);
		// The value must fit in 3 bits; it is not masked, so 8 would also set DefinedOnly.
		set => m_packed = (byte)((m_packed & c_underlyingTypeInverseMask) | (byte)value);
	}

	public bool DefinedOnly
	{
		readonly get => Convert.ToBoolean(m_packed & c_definedOnlyMask);
		// Shifting by 3 puts the flag on c_definedOnlyMask's bit.
		set => m_packed = (byte)((m_packed & c_definedOnlyInverseMask) | ((value ? 1 : 0) << 3));
	}

	public bool IsFlags
	{
		readonly get => Convert.ToBoolean(m_packed & c_isFlagsMask);
		set => m_packed = (byte)((m_packed & c_isFlagsInverseMask) | ((value ? 1 : 0) << 4));
	}

	public override readonly string ToString()
	{
		var result = new ValueStringBuilder(stackalloc char[64]);

		result.Append('(');

		result.Append("UnderlyingType = ");

		result.Append(UnderlyingType.ToString());
		result.Append(", ");

		result.Append("DefinedOnly = ");

		// Special case bool to lower case.
		result.Append(DefinedOnly ? "true" : "false");
		result.Append(", ");

		result.Append("IsFlags = ");

		// Special case bool to lower case.
		result.Append(IsFlags ? "true" : "false");

		result.Append(')');

		return result.ToString();
	}
}
