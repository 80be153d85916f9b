using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Moon.Collections
{
    /// <summary>
    /// First-In-First-Out Ring Buffer.
    /// After the buffer reaches it's max capacity, the newest element add will remove the oldest element in the list.
    /// Max capacity is always some power of 2. Other values are not allowed.
    /// </summary>
    /// <typeparam name="T">type of the element that this ring buffer contains</typeparam>
    public sealed class RingBuffer<T> : ICollection<T>
    {
        /// <summary>
        /// Log_2 of Max capacity
        /// </summary>
        readonly int m_valueCountLog2;
        
        /// <summary>
        /// Stored values
        /// </summary>
        public readonly T[] Values;

        /// <summary>
        /// Where to put next value entry.
        /// This is no index in the buffer, you need to mask off only last log_2 bits to get proper index;
        /// </summary>
        uint m_insertionIndex;

        /// <summary>
        /// Create a ring buffer holding at most <paramref name="capacity"/> values, a power of 2.
        /// </summary>
        public RingBuffer(int capacity)
        {
            // A power of two has one set bit, so x & (x - 1) is zero only for powers of two (8 & 7
            // = 0, 6 & 5 = 4). Mask depends on this: Length - 1 must be all low bits set for the &
            // to act as a modulo.
            if (capacity <= 0 || (capacity & (capacity - 1)) != 0)
                throw new ArgumentException("Capacity must be a power of 2.", nameof(capacity));
            m_valueCountLog2 = System.Numerics.BitOperations.Log2((uint)capacity);
            Values = new T[capacity];
        }
        
        /// <inheritdoc />
        public int Count => (int)Math.Min(m_insertionIndex, Capacity);

        /// <summary>
        /// max number of capacity of values in the ring buffer. Never increases
        /// </summary>
        public uint Capacity
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (uint)Values.Length;
        }

        /// <summary>
        /// Get index mask for Values
        /// </summary>
        uint Mask
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => (uint)Values.Length - 1u;
        }

        /// <summary>
        /// Next index at which <see cref="Add"/> will be put added
        /// </summary>
        public uint NextAddItemIndex
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_insertionIndex;
        }

        /// <summary>
        /// First second index where current item value is placed
        /// </summary>
        public uint FirstItemIndex
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get
            {
                var insertionIndex = m_insertionIndex;
                // Before the first wrap the oldest item is in slot 0. After it, the oldest item is
                // in the slot that the next Add overwrites. Example: capacity 4, insertion index 6
                // gives slot 6 & 3 = 2. The result is a slot, not a lifetime index.
                return insertionIndex > Mask ? insertionIndex & Mask : 0u;
            }
        }

        /// <summary>
        /// Try to get item with given index. Returns false if data was overriden by new values. May return null if element is marked nullable.
        /// Specify highest level index (non rollover like <see cref="FirstItemIndex"/>), 
        /// </summary>
        /// <param name="lifetimeIndex">Index of the item</param>
        /// <param name="value">Value of this item, null if collection does not support nulls and this value was not found</param>
        public bool TryGet(uint lifetimeIndex, [MaybeNullWhen(false)] out T value)
        {
            // Unsigned subtraction accepts only the last Capacity lifetime indices. Example: next
            // 10, capacity 4: indices 6..9 give 3..0 and pass; 10 wraps to uint.MaxValue and 5
            // gives 4, so both fail. The check still holds after the counter passes uint.MaxValue.
            if(NextAddItemIndex - lifetimeIndex - 1u < Capacity)
            {
                value = Values[lifetimeIndex & Mask];
                return true;
            }
            value = default;
            return false;
        }

        /// <summary>
        /// Get item with given index. This method may return invalid results if given index is out of bounds of the ring buffer.
        /// Specify highest level index (non rollover), like <see cref="FirstItemIndex"/>. If index is out of reach the result is undefined. Rollover of the buffer is detected.
        /// </summary>
        /// <param name="lifetimeIndex">Index of the item.</param>
        /// <returns>Item from the buffer, may return invalid garbage data that was not yet overridden if <paramref name="lifetimeIndex"/> switched order of buffer.</returns>
        public T GetUnsafe(uint lifetimeIndex)
        {
            // No range check is made here. A slot that was overwritten or never written is
            // returned as is.
            return Values[lifetimeIndex & Mask];
        }

        /// <inheritdoc cref="ICollection{T}.Add"/>
        public void Add(T item)
        {
            AddRef(item);
        }
        
        /// <inheritdoc cref="Add(T)"/>
        public void AddRef(in T item)
        {
            // The post-increment writes at the old index, and the counter only grows. Capacity
            // divides 2^32, so when the counter wraps past uint.MaxValue the masked slot sequence
            // stays continuous.
            Values[m_insertionIndex++ & Mask] = item;
        }

        /// <summary>
        /// Enumerate contents of the <see cref="RingBuffer{T}"/>. Keep in mind that after adding new value to the buffer, the iterator become invalid. You cannot have both: add and iterate.
        /// </summary>
        public Enumerator GetEnumerator()
        {
            return new Enumerator(this);
        }
        
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <inheritdoc cref="ICollection{T}.IsReadOnly"/>
        public bool IsReadOnly => false;

        /// <inheritdoc cref="ICollection{T}.Clear"/>
        public void Clear()
        {
            // Only the counter is reset. Old values stay referenced in Values until later adds
            // overwrite them.
            m_insertionIndex = 0u;
        }

        /// <inheritdoc cref="ICollection{T}.Contains"/>
        public bool Contains(T item)
        {
            // This is a linear scan from oldest to newest using the default equality comparer.
            foreach (var value in this)
            {
                if (EqualityComparer<T>.Default.Equals(item, value))
                    return true;
            }
            return false;
        }

        /// <inheritdoc cref="ICollection{T}.CopyTo(T[],int)"/>
        public void CopyTo(T[] array, int arrayIndex)
        {
            // Before the buffer wraps, the items sit in slots 0..m_insertionIndex-1 in order. When
            // exactly Capacity items have been added, the else branch runs with start 0 and an
            // empty second part.
            if (m_insertionIndex <= Mask)
            {
                Values.AsSpan(0, (int)m_insertionIndex).CopyTo(array.AsSpan()[arrayIndex..]);
            }
            else
            {
                var pos = array.AsSpan()[arrayIndex..];

                // After a wrap, the copy takes the oldest part (start..end) and then the newest
                // part (0..insertion slot). Example: capacity 8, insertion index 11 copies slots
                // 3..7, then 0..2.
                var startIndex = FirstItemIndex;
                {
                    var span = Values.AsSpan()[((int)startIndex)..];
                    span.CopyTo(pos);
                    pos = pos[span.Length..];
                }
                {
                    var span = Values.AsSpan()[..((int)(m_insertionIndex & Mask))];
                    span.CopyTo(pos);
                }
            }
        }

        bool ICollection<T>.Remove(T item)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Enumerator for <see cref="RingBuffer{T}"/>. Access each element of the <see cref="RingBuffer{T}"/> object in sequential order: first element is the oldest element added, the last element is the newest element added to <see cref="RingBuffer{T}"/>
        /// </summary>
        public struct Enumerator : IEnumerator<T>
        {
            readonly RingBuffer<T> m_ringBuffer;
            uint m_next;
            uint m_end;

            /// <summary>
            /// Create enumerator that iterates through given
            /// </summary>
            /// <param name="ringBuffer"></param>
            public Enumerator(RingBuffer<T> ringBuffer)
            {
                // The start slot and item count are chosen the same way as in CopyTo. m_end counts
                // the items left, not a slot index.
                if (ringBuffer.m_insertionIndex <= ringBuffer.Mask)
                {
                    m_next = 0;
                    m_end = ringBuffer.m_insertionIndex;
                }
                else
                {
                    m_next = ringBuffer.m_insertionIndex & ringBuffer.Mask;
                    m_end = ringBuffer.Capacity;
                }

                m_ringBuffer = ringBuffer;
            }

            public void Reset()
            {
                if (m_ringBuffer.m_insertionIndex <= m_ringBuffer.Mask)
                {
                    m_next = 0;
                    m_end = m_ringBuffer.m_insertionIndex;
                }
                else
                {
                    m_next = m_ringBuffer.m_insertionIndex & m_ringBuffer.Mask;
                    m_end = m_ringBuffer.Capacity;
                }
            }

            /// <summary>
            /// Move to next element in <see cref="RingBuffer{T}"/>
            /// </summary>
            /// <returns>True if there is next element to read by <see cref="Current"/>. False if there is no more elements to be read from enumerator</returns>
            public bool MoveNext()
            {
                if (m_end == 0)
                    return false;

                // m_next is advanced before Current reads it, so Current uses m_next - 1, and the
                // mask wraps it past the end. Example: capacity 4, insertion index 6 reads slots
                // 2, 3, 0, 1.
                --m_end;
                ++m_next;
                return true;
            }

            /// <summary>
            /// Get next element in sequential order.
            /// </summary>
            public T Current => m_ringBuffer.Values[(m_next - 1) & m_ringBuffer.Mask];

            object IEnumerator.Current => Current;

            public void Dispose()
            {
            }
        }
    }
}
