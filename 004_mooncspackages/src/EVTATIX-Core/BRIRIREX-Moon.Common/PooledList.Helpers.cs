using System;

namespace Moon.Collections
{
    public partial struct PooledList<T>
    {
        /// <summary>
        /// Create a new, empty list; its buffer is taken from the pool on the first add.
        /// </summary>
        public static PooledList<T> New() => new PooledList<T>();

        readonly void CheckArray()
        {
            if (m_items == null)
                throw new InvalidOperationException("The list has no buffer.");
        }

        readonly void CheckIndex(int index, bool allowEnd)
        {
            if ((uint)index > (uint)m_length || (!allowEnd && index == m_length))
                throw new ArgumentOutOfRangeException(nameof(index));
        }

        /// <summary>
        /// Move the items into a pooled buffer of at least <paramref name="capacity"/> (a power of 2 unless <paramref name="exact"/>).
        /// </summary>
        void Extend(int capacity, bool exact)
        {
            var items = ArrayPool.AllocateCollectable<T>(exact ? capacity : (int)Math.Max(4, System.Numerics.BitOperations.RoundUpToPowerOf2((uint)capacity)));
            if (m_items != null)
            {
                Array.Copy(m_items, items, m_length);
                ArrayPool.Deallocate(m_items);
            }
            m_items = items;
        }
    }

    public partial struct PooledObjList<T>
    {
        /// <summary>
        /// Create a new, empty list; its buffer is taken from the pool on the first add.
        /// </summary>
        public static PooledObjList<T> New() => new PooledObjList<T>();

        readonly void CheckArray()
        {
            if (m_items == null)
                throw new InvalidOperationException("The list has no buffer.");
        }

        readonly void CheckIndex(int index, bool allowEnd)
        {
            if ((uint)index > (uint)m_length || (!allowEnd && index == m_length))
                throw new ArgumentOutOfRangeException(nameof(index));
        }

        /// <summary>
        /// Move the items into a pooled buffer of at least <paramref name="capacity"/> (a power of 2 unless <paramref name="exact"/>).
        /// </summary>
        void Extend(int capacity, bool exact)
        {
            var items = ArrayPool.AllocateObjects(exact ? capacity : (int)Math.Max(4, System.Numerics.BitOperations.RoundUpToPowerOf2((uint)capacity)));
            if (m_items != null)
            {
                Array.Copy(m_items, items, m_length);
                ArrayPool.Deallocate(m_items);
            }
            m_items = items;
        }
    }
}
