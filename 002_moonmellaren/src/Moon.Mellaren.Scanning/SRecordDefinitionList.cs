/*
 * Lazily enumerates a record type's members: each MoveNext parses one SRecordDefinition from the
 * front of the remaining bytes, passing on the owning type's parameter count for index checks.
 */
using System;

namespace Moon.Mellaren.Scanning;

public readonly ref struct SRecordDefinitionList
{
	public readonly int Count;
	private readonly ReadOnlySpan<byte> m_recordList;
	private readonly int m_typeParameterCount;

	internal SRecordDefinitionList(int count, ReadOnlySpan<byte> recordList, int typeParameterCount)
	{
		Count = count;
		m_recordList = recordList;
		m_typeParameterCount = typeParameterCount;
	}

	public ref struct Enumerator
	{
		private ReadOnlySpan<byte> m_remainder;
		private readonly int m_typeParameterCount;
		public SRecordDefinition Current { readonly get; private set; }

		public Enumerator(ReadOnlySpan<byte> recordList, int typeParameterCount)
		{
			m_remainder = recordList;
			m_typeParameterCount = typeParameterCount;
		}

		public bool MoveNext()
		{
			// Stops once the bytes are consumed; Count plays no part, and a truncated or unknown
			// trailing entry throws instead of ending quietly.
			if (m_remainder.IsEmpty)
			{
				return false;
			}

			Current = new SRecordDefinition(ref m_remainder, m_typeParameterCount);

			return true;
		}
	}

	public Enumerator GetEnumerator() => new Enumerator(m_recordList, m_typeParameterCount);
}
