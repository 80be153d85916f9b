using System;

namespace Moon.Mellaren.Scanning;

// Basically a span of the polymorphic type reference encoding.
// We provide accessors that halt the program on invalid assumptions.
public readonly ref struct STypeReference
{
	// Empty type reference functions as null and can be used to nil
	// type spans instead of having two separate parameters.
	public readonly ReadOnlySpan<byte> m_data;
	private readonly int m_typeParameterCount;
	public readonly TypeReferenceKind Kind;

	public WellKnownType WellKnownType
	{
		get
		{
			MellarenError.ThrowIf(Kind != TypeReferenceKind.WellKnownType, MellarenErrorType.WronglyInteractedWithUnion);
			return (WellKnownType)m_data[0];
		}
	}

	public int Rank
	{
		get
		{
			MellarenError.ThrowIf(Kind != TypeReferenceKind.Array, MellarenErrorType.WronglyInteractedWithUnion);
			return m_data[0];
		}
	}

	// implicitly switches to the child type
	public STypeReference ElementType
	{
		get
		{
			MellarenError.ThrowIf(Kind != TypeReferenceKind.Array, MellarenErrorType.WronglyInteractedWithUnion);
			// Skips the single rank byte; for an array, m_data holds the rank followed by the
			// element type's full encoding.
			var elementData = m_data[sizeof(byte)..];
			return new STypeReference(ref elementData, m_typeParameterCount);
		}
	}

	public Guid TypeGuid
	{
		get
		{
			MellarenError.ThrowIf(Kind != TypeReferenceKind.Reference, MellarenErrorType.WronglyInteractedWithUnion);
			return new Guid(m_data[..Constants.GuidSize]);
		}
	}

	public STypeReferenceList TypeArguments
	{
		get
		{
			MellarenError.ThrowIf(Kind != TypeReferenceKind.Reference, MellarenErrorType.WronglyInteractedWithUnion);
			// Reference layout after the tag: 16 GUID bytes, the type argument count at offset 16,
			// then the type arguments from offset 17.
			return new STypeReferenceList(m_data[16], m_data[17..], m_typeParameterCount);
		}
	}

	public int TypeArgumentIndex
	{
		get
		{
			MellarenError.ThrowIf(Kind != TypeReferenceKind.TypeArgument, MellarenErrorType.WronglyInteractedWithUnion);
			return m_data[0];
		}
	}

	// Does not know the amount of bytes until scanned... In theory we could add an additional
	// "child" parser here and then store the jump.
	public static STypeReference InternalFromPolymorphicRef(scoped ref ReadOnlySpan<byte> remainder) => new(ref remainder, typeParameterCount: -1);

	internal STypeReference(scoped ref ReadOnlySpan<byte> remainder, int typeParameterCount)
	{
		m_typeParameterCount = typeParameterCount;

		// The first byte is the kind tag. Each case moves remainder past exactly the bytes it
		// consumed, so a nested parse leaves remainder at the next sibling.
		switch (remainder[0])
		{
			case 0:
				m_data = remainder[1..2];

				remainder = remainder[2..];

				// Well-known type values above String are rejected.
				Throw.InvalidDataExceptionIf((WellKnownType)m_data[0] > WellKnownType.String, "Out of bounds encoding in TypeReference, invalid WellKnownType");
				Kind = TypeReferenceKind.WellKnownType;
				break;
			case 1:
				// tag, rank, element type
				var elementData = remainder[2..];
				// The element is parsed only to learn its length, so that m_data can cover the
				// rank plus the element bytes.
				_ = new STypeReference(ref elementData, typeParameterCount);
				m_data = remainder[1..^elementData.Length];
				remainder = elementData;

				Throw.InvalidDataExceptionIf(m_data[0] == 0, "Invalid rank of zero in TypeReference encoding");
				Kind = TypeReferenceKind.Array;
				break;
			case 2:
				// tag, guid, type argument count, type arguments
				var typeArgumentData = remainder[18..];
				for (var index = 0; index < remainder[17]; ++index)
				{
					_ = new STypeReference(ref typeArgumentData, typeParameterCount);
				}
				m_data = remainder[1..^typeArgumentData.Length];
				remainder = typeArgumentData;

				var typeArguments = new STypeReferenceList(m_data[16], m_data[17..], typeParameterCount);
				foreach (var item in typeArguments)
				{
					// no-op, just loop to validate the type references
				}

				Kind = TypeReferenceKind.Reference;
				break;
			case 3:
				remainder[1..].SliceSpan(1, out m_data, out remainder);

				// A byte index is always at least -1, so with the count of -1 from
				// InternalFromPolymorphicRef every type argument index is rejected.
				Throw.InvalidDataExceptionIf(m_data[0] >= typeParameterCount, "Out of bounds encoding in TypeReference, type argument index outside of type parameter list");
				Kind = TypeReferenceKind.TypeArgument;
				break;
			default:
				Throw.InvalidEnumArgumentException((TypeReferenceKind)remainder[0]);
				break;
		}
	}
}
