/*
 * Parses one field as a name slice followed by a type reference, advancing the caller's span past
 * both; the second constructor wraps parts already parsed elsewhere.
 */
using System;

namespace Moon.Mellaren.Scanning;

// node
public readonly ref struct SFieldDescription
{
	public readonly ReadOnlySpan<byte> Name;
	public readonly STypeReference Type;

	internal SFieldDescription(scoped ref ReadOnlySpan<byte> remainder, int typeParameterCount)
	{
		MellarenError.ThrowIf(!remainder.SliceSpan(out Name, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);

		Type = new(ref remainder, typeParameterCount);
	}

	internal SFieldDescription(ReadOnlySpan<byte> name, STypeReference type)
	{
		Name = name;
		Type = type;
	}
}
