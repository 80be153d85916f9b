/*
 * Exposes the type-description bytes and the debug-name bytes as one lazy sequence of
 * STypeDefinition values. Each MoveNext parses the next length-prefixed description and takes the
 * next debug name, so the nth name pairs with the nth type.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Moon.Mellaren.Scanning;

public readonly ref struct STypeDefinitionList
{
	// Ref structs cannot implement interfaces, neither IEnumerable<T> nor IEnumerable, we have to do the
	// GetEnumerator pattern manually.
	public ref struct Enumerator
	{
		private ReadOnlySpan<byte> m_typeDescriptionSlice;
		private ReadOnlySpan<byte> m_debugNamesSlice;
		public STypeDefinition Current { readonly get; private set; }

		public Enumerator(ReadOnlySpan<byte> typeDescriptionSlice, ReadOnlySpan<byte> debugNamesSlice)
		{
			m_typeDescriptionSlice = typeDescriptionSlice;
			m_debugNamesSlice = debugNamesSlice;
		}

		public bool MoveNext()
		{
			// Termination follows the description bytes only; Count is not consulted.
			if (m_typeDescriptionSlice.IsEmpty)
			{
				return false;
			}

			// The debug-name slice goes in and comes back out advanced, so both slices move
			// forward together and stay aligned.
			Current = new STypeDefinition(ref m_typeDescriptionSlice, m_debugNamesSlice, out m_debugNamesSlice);

			return true;
		}
	}
	public readonly int Count;
	private readonly ReadOnlySpan<byte> m_typeDescriptionSlice;
	private readonly ReadOnlySpan<byte> m_debugNamesSlice;

	internal STypeDefinitionList(int typeDescriptionCount, ReadOnlySpan<byte> typeDescriptionSlice, ReadOnlySpan<byte> debugNamesSlice)
	{
		Count = typeDescriptionCount;
		m_typeDescriptionSlice = typeDescriptionSlice;
		m_debugNamesSlice = debugNamesSlice;
	}

	public Enumerator GetEnumerator() => new Enumerator(m_typeDescriptionSlice, m_debugNamesSlice);
}
