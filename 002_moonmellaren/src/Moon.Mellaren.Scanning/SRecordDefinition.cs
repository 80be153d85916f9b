/*
 * Decodes one record member from a kind byte: List carries an element type, Dictionary a key then
 * a value type, Tuple a field name then its type; any other kind throws.
 */
using System;

namespace Moon.Mellaren.Scanning;

// node
public readonly ref struct SRecordDefinition
{
	public readonly RecordDefinitionKind Kind;
	/// <summary>
	/// Shared slot: element type for List, key type for Dictionary, field type for Tuple.
	/// </summary>
	private readonly STypeReference m_elementKeyOrFieldType;
	private readonly STypeReference m_valueType;
	private readonly ReadOnlySpan<byte> m_fieldName;

	/// <summary>
	/// Each accessor yields default for the wrong kind, so callers check Kind first rather than
	/// relying on an exception.
	/// </summary>
	public STypeReference ElementType => Kind == RecordDefinitionKind.List ? m_elementKeyOrFieldType : default;
	public STypeReference KeyType => Kind == RecordDefinitionKind.Dictionary ? m_elementKeyOrFieldType : default;
	public STypeReference ValueType => Kind == RecordDefinitionKind.Dictionary ? m_valueType : default;
	public SFieldDescription Field => Kind == RecordDefinitionKind.Tuple ? new(m_fieldName, m_elementKeyOrFieldType) : default;

	internal SRecordDefinition(scoped ref ReadOnlySpan<byte> remainder, int typeParameterCount)
	{
		MellarenError.ThrowIf(!remainder.SliceU8(out var kind, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);

		Kind = (RecordDefinitionKind)kind;
		switch (Kind)
		{
			case RecordDefinitionKind.List:
				m_elementKeyOrFieldType = new(ref remainder, typeParameterCount);
				break;
			case RecordDefinitionKind.Dictionary:
				// Key is parsed before value, each call advancing remainder past its own bytes.
				m_elementKeyOrFieldType = new(ref remainder, typeParameterCount);
				m_valueType = new(ref remainder, typeParameterCount);
				break;
			case RecordDefinitionKind.Tuple:
				MellarenError.ThrowIf(!remainder.SliceSpan(out m_fieldName, out remainder), MellarenErrorType.NestedDataEndsUnexpectedly);
				m_elementKeyOrFieldType = new(ref remainder, typeParameterCount);
				break;
			default:
				Throw.InvalidEnumArgumentException(Kind);
				break;
		}
	}
}
