using Moon.Memory;
using System;
using System.Collections.Generic;
using System.Collections.Generic.Unsafe;
using System.Runtime.CompilerServices;

namespace Moon.Mellaren.DocModel
{
	struct StringPool
    {
	    struct Entry
	    {
		    public string Value;
		    public int ReferencableObjectIndex;
		    public uint RefCountOrNextFreeSlot;
		    public uint Version;
	    }

    	Entry[] m_entries;
    	readonly Dictionary<string, uint> m_entryMap;
    	const uint c_noFreeEntries = uint.MaxValue;
    	uint m_firstFreeEntry;
    }
}
