/*
 * Holds a count and the raw bytes of a variant's field list and yields fields lazily; each
 * MoveNext parses one SFieldDescription from the front of the remaining span and advances past it.
 */
using System;

namespace Moon.Mellaren.Scanning;

public readonly ref struct SFieldDescriptionList
{
	public readonly int Count;
	private readonly ReadOnlySpan<byte> m_fieldList;
	private readonly int m_typeParameterCount;

	internal SFieldDescriptionList(int count, ReadOnlySpan<byte> fieldList, int typeParameterCount)
	{
		Count = count;
		m_fieldList = fieldList;
		m_typeParameterCount = typeParameterCount;
	}

	public ref struct Enumerator
	{
		private ReadOnlySpan<byte> m_remainder;
		private readonly int m_typeParameterCount;
		public SFieldDescription Current { readonly get; private set; }

		public Enumerator(ReadOnlySpan<byte> fieldList, int typeParameterCount)
		{
			m_remainder = fieldList;
			m_typeParameterCount = typeParameterCount;
		}

		public bool MoveNext()
		{
			// Ends when the bytes run out; Count is not consulted, so the list's length comes from
			// its byte slice alone.
			if (m_remainder.IsEmpty)
			{
				return false;
			}

			Current = new SFieldDescription(ref m_remainder, m_typeParameterCount);

			return true;
		}
	}

	public Enumerator GetEnumerator() => new Enumerator(m_fieldList, m_typeParameterCount);
}
