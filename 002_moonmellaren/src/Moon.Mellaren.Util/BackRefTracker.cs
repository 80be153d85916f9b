using Moon.Collections;

namespace Moon.Mellaren.Util
{
    [UsageRestriction(UsageRestrictionFlags.Dispose | UsageRestrictionFlags.RefArgument)]
    public struct BackRefTracker : System.IDisposable
    {
        /// <summary>
        /// Each entry packs the target offset in the high 32 bits and the back-reference index in
        /// the low 32. A low half of uint.MaxValue means the object has not been back-referenced
        /// yet.
        /// </summary>
        PooledList<ulong> m_referencableObjects;
        uint m_uniqueBackReferencedObjectCount;

        const uint c_notReferencedBackReferenceIndex = uint.MaxValue;

        public readonly uint UniqueBackReferenceObjectCount => m_uniqueBackReferencedObjectCount;

        public BackRefTracker()
        {
            m_referencableObjects = PooledList<ulong>.New();
            m_referencableObjects.Add(0); // zero index is invalid/null marker.
            m_uniqueBackReferencedObjectCount = 0;
        }

        public readonly uint GetTargetOffset(int referencableObjectIndex)
        {
            return unchecked((uint)(m_referencableObjects[referencableObjectIndex] >> 32));
        }

        public int AllocateReferencableObjectIndex(in BlockWriter content)
        {
            var key = unchecked((ulong)m_referencableObjects.Count);
            // The offset recorded is the content length at allocation time. Keys start at 1
            // because slot 0 holds the null marker.
            m_referencableObjects.Add(c_notReferencedBackReferenceIndex | (unchecked((ulong)content.Length << 32)));
            return (int)key;
        }

        public void SerializeBackRef(int referencableObjectIndex, ref BlockWriter content)
        {
            // The first back-reference to an object assigns it the next dense index, so indices
            // run 0, 1, 2... in order of first back-reference.
            if (c_notReferencedBackReferenceIndex == unchecked((uint)m_referencableObjects[referencableObjectIndex]))
            {
                // this object is serialized the first time, has other objects on back-references to it.
                // its index needs to be renamed to what it would be if all back-references were serialized
                // before this particular one.
                m_referencableObjects[referencableObjectIndex] = unchecked(
                    (((ulong)m_uniqueBackReferencedObjectCount) & 0xFF_FF_FF_FF) |
                    (m_referencableObjects[referencableObjectIndex] & 0xFF_FF_FF_FF_00_00_00_00));
                ++m_uniqueBackReferencedObjectCount;
            }

            // One is added so that a written 0 stays the null marker; the first referenced object
            // is written as 1.
            var encodedIndex = unchecked((uint)m_referencableObjects[referencableObjectIndex] + 1);
            var target = content.Get(HeaderEncoding.Get7BitIntegerByteCount(encodedIndex));
            HeaderEncoding.Write7BitInteger(ref target, encodedIndex);
        }

        public uint PrepareWritingMappingTable()
        {
            // remove those references in the middle that weren't back referenced.
            RemoveNonReferencedObjects();

            // Includes slot 0; for example, 3 referenced objects need (1 + 3) * 8 = 32 bytes.
            return (1 + m_uniqueBackReferencedObjectCount) * sizeof(ulong);
        }

        public void WriteMappingTable(System.Span<byte> target)
        {
            var entries = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, ulong>(target);
            // Call PrepareWritingMappingTable first, so the list holds only slot 0 and the
            // referenced objects.
            if (entries.Length < m_referencableObjects.Count)
            {
                throw new System.ArgumentException("The target is too small to hold the mapping table.", nameof(target));
            }

            for (var index = 0; index < m_referencableObjects.Count; ++index)
            {
                entries[index] = m_referencableObjects[index];
            }
        }

        void RemoveNonReferencedObjects()
        {
            // Nothing to remove when every allocated object was back-referenced.
            if (m_referencableObjects.Count <= 1 + m_uniqueBackReferencedObjectCount)
            {
                return;
            }

            for (var rawIndex = 1; rawIndex < m_referencableObjects.Count; ++rawIndex)
            {
                // skip/remove those that haven't been back-referenced.
                if (c_notReferencedBackReferenceIndex == unchecked((uint)m_referencableObjects[rawIndex]))
                {
                    m_referencableObjects.RemoveAt(rawIndex);
                    // RemoveAt shifts the following entries down, so the same index must be
                    // checked again.
                    --rawIndex;
                    continue;
                }
            }

            if (m_referencableObjects.Count > 1 + m_uniqueBackReferencedObjectCount)
            {
                // this is not possible as m_uniqueBackReferencedObjectCount should always be
                // equal or less the real remaining object count as we're removing all objects
                // here that have not been back referenced.
                // any back-reference to a removed object would be equivalent to a null reference.
                throw new System.Exception("Internal error: Detected an unaccounted for object.");
            }
        }

        public void Dispose()
        {
            m_referencableObjects.Dispose();
        }
    }
}
