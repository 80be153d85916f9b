/*
 * Interns strings. Add looks a string up in the dictionary: if it is already known, the shared
 * entry's count goes up by one; if not, a new entry is appended with count 1. Both cases return
 * the entry's index, and the indexer reads the string back by that index.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Moon.Mellaren.DocModel
{
	struct StringPool
    {
	    struct Entry
	    {
		    public string Value;
		    public int ReferencableObjectIndex;
		    /// <summary>
		    /// For a live entry this holds its reference count: Add sets it to 1 and increments it
		    /// on each duplicate Add.
		    /// </summary>
		    public uint RefCountOrNextFreeSlot;
		    public uint Version;
	    }

    	Entry[] m_entries;
    	readonly Dictionary<string, uint> m_entryMap;
    	const uint c_noFreeEntries = uint.MaxValue;
    	uint m_firstFreeEntry;

	    public StringPool()
	    {
		    m_entries = [];
		    m_entryMap = new Dictionary<string, uint>();
		    m_firstFreeEntry = c_noFreeEntries;
	    }

	    /// <summary>
	    /// Adds a reference to <paramref name="value"/> and returns the index of its entry, shared by equal strings.
	    /// </summary>
	    public uint Add(string value)
	    {
		    if (m_entryMap.TryGetValue(value, out var index))
		    {
			    m_entries[index].RefCountOrNextFreeSlot++;
			    return index;
		    }

		    index = (uint)m_entries.Length;
		    // The array grows by exactly one slot per new string, so a new index equals the old
		    // length; e.g. the third distinct string gets index 2.
		    Array.Resize(ref m_entries, m_entries.Length + 1);
		    m_entries[index] = new Entry { Value = value, RefCountOrNextFreeSlot = 1 };
		    m_entryMap.Add(value, index);
		    return index;
	    }

	    public readonly string this[uint index] => m_entries[index].Value;
    }
}
