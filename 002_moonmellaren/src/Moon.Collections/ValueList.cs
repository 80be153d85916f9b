using System;

namespace Moon.Collections;

/// <summary>
/// A growable list of values whose indexer hands out references.
/// </summary>
struct ValueList<T> {
	T[] m_items = [];
	int m_count = 0;

	public ValueList() {
	}

	public readonly int Count => m_count;

	public readonly ref T this[int index] => ref m_items.AsSpan(0, m_count)[index];

	public void Add(T item) => this[AddUninitialized()] = item;

	public int AddUninitialized() {
		if (m_count == m_items.Length) {
			Array.Resize(ref m_items, Math.Max(4, m_count * 2));
		}
		return m_count++;
	}

	public readonly T[] ToArray() => m_items.AsSpan(0, m_count).ToArray();
}
