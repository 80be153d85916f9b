using System;

namespace Moon.Collections
{
    public partial struct PooledList<T>
    {
        /// <summary>
        /// Create a new, empty list; its buffer is taken from the pool on the first add.
        /// </summary>
        public static PooledList<T> New() => new PooledList<T>();

        readonly void CheckArray() => PooledListHelpers.CheckArray(m_items);

        readonly void CheckIndex(int index, bool allowEnd) => PooledListHelpers.CheckIndex(index, m_length, allowEnd);

        void Extend(int capacity, bool exact) => PooledListHelpers.Extend(ref m_items, m_length, capacity, exact);
    }

    public partial struct PooledObjList<T>
    {
        /// <summary>
        /// Create a new, empty list; its buffer is taken from the pool on the first add.
        /// </summary>
        public static PooledObjList<T> New() => new PooledObjList<T>();

        readonly void CheckArray() => PooledListHelpers.CheckArray(m_items);

        readonly void CheckIndex(int index, bool allowEnd) => PooledListHelpers.CheckIndex(index, m_length, allowEnd);

        void Extend(int capacity, bool exact) => PooledListHelpers.Extend(ref m_items, m_length, capacity, exact);
    }

    /// <summary>
    /// The checks and the growth that <see cref="PooledList{T}"/> and <see cref="PooledObjList{T}"/> share.
    /// </summary>
    static class PooledListHelpers
    {
        /// <summary>
        /// Rejects a list that has no buffer yet, as after default construction, a capacity of 0 or
        /// Dispose.
        /// </summary>
        public static void CheckArray(Array items)
        {
            if (items == null)
                throw new InvalidOperationException("The list has no buffer.");
        }

        /// <summary>
        /// The uint casts turn a negative index into a huge value, so one comparison rejects it.
        /// allowEnd also admits index == length, the append position.
        /// </summary>
        public static void CheckIndex(int index, int length, bool allowEnd)
        {
            if ((uint)index > (uint)length || (!allowEnd && index == length))
                throw new ArgumentOutOfRangeException(nameof(index));
        }

        /// <summary>
        /// Move the items into a pooled buffer of at least <paramref name="capacity"/> (a power of 2 unless <paramref name="exact"/>).
        /// </summary>
        public static void Extend<TItem>(ref TItem[] items, int length, int capacity, bool exact)
        {
            // Without exact, the size rounds up to a power of 2 of at least 4: 1 gives 4, 5 gives
            // 8, 17 gives 32.
            var extended = ArrayPool.AllocateCollectable<TItem>(exact ? capacity : (int)Math.Max(4, System.Numerics.BitOperations.RoundUpToPowerOf2((uint)capacity)));
            if (items != null)
            {
                Array.Copy(items, extended, length);
                // The old buffer goes back to the pool only after its items are copied out.
                ArrayPool.Deallocate(items);
            }
            items = extended;
        }
    }
}
