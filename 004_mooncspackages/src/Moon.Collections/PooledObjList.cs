using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Moon.Collections
{
    /// <summary>
    /// Object List (<see cref="System.Object"/>) Backed by <see cref="ArrayPool{T}"/> buffer
    /// Because memory is poolable, you need to dispose this object
    /// </summary>
    [UsageRestriction(UsageRestrictionFlags.NoValueParameter | UsageRestrictionFlags.NoOutParameters | UsageRestrictionFlags.LocalMustBeDisposed | UsageRestrictionFlags.MustUseReturnValue)]
    public partial struct PooledObjList<T> : IDisposable, IList<T>, IReadOnlyList<T> where T : class
    {
        /// <summary>
        /// The buffer is object[], so one pooled type serves every T. Only T values or null are
        /// written through this type's members, which lets CastSpan and the casts read slots as T.
        /// </summary>
        object[] m_items;
        int m_length;

        /// <summary>
        /// Create a new list
        /// </summary>
        public PooledObjList()
        {
            m_items = null;
            m_length = 0;
        }

        /// <summary>
        /// Create a new list with predefined allocated size
        /// </summary>
        /// <param name="capacity">Number of object that will be allocated in this list. Data may be garbage.</param>
        public PooledObjList(int capacity)
        {
            // A capacity of 0 allocates nothing, so the list is the same as a default one.
            if (capacity == 0)
            {
                m_items = null;
                m_length = 0;
            }
            else
            {
                // The buffer is taken at exactly capacity, not rounded to a power of 2.
                m_items = ArrayPool.AllocateObjects(capacity);
                m_length = 0;
            }
        }

        /// <summary>
        /// Indicate that object is default c# initializer (no native allocations have been done)
        /// </summary>
        public readonly bool IsDefault => m_items == null;

        /// <summary>
        /// Number of elements in internal buffer, can be greater than <see cref="Count"/>.
        /// </summary>
        public readonly int Capacity => m_items?.Length ?? 0;

        /// <summary>
        /// Number of elements in the list. This might be less than <see cref="Capacity"/>.
        /// </summary>
        public readonly int Count => m_length;

        /// <summary>
        /// Get a span to manipulate. Span becomes invalid after any of the list modification (adding, removing).
        /// Only underlying decorated objects items are valid. For the rest of values default(T) is used (includes case of length 0)
        /// </summary>
        public Span<T> AsSpan()
        {
            // With no buffer and a Count of 0 this gives an empty span.
            return CastSpan(m_items.AsSpan(0, m_length));
        }
        /// <summary>
        /// Get a span to manipulate. Span becomes invalid after any of the list modification (adding, removing).
        /// Only underlying decorated objects items are valid. For the rest of values default(T) is used or exception is thrown if <paramref name="start"/> is invalid.
        /// </summary>
        /// <param name="start">start of the sequence. can be part list or the list itself</param>
        public Span<T> AsSpan(int start)
        {
            return CastSpan(m_items.AsSpan(start, m_length - start));
        }

        /// <summary>
        /// Get a span to manipulate. Span becomes invalid after any of the list modification (adding, removing).
        /// Only underlying decorated objects items are valid. For the rest of values default(T) is used or exception thrown if <paramref name="start"/> is invalid.
        /// </summary>
        /// <param name="start">start of the sequence. can be part list or the list itself</param>
        /// <param name="length">length of the sequence. can be part list or the list itself</param>
        public Span<T> AsSpan(int start, int length)
        {
            // This span is bounded by the buffer, not Count, so it can reach slots after Count.
            return CastSpan(m_items.AsSpan(start, length));
        }

        /// <summary>
        /// Reinterprets a span of objects as a span of <typeparamref name="T"/> without copying
        /// </summary>
        static Span<T> CastSpan(Span<object> items)
        {
            // Reinterprets the object references in place as T references, with no type check. It
            // holds only while every slot in range is a T or null.
            return MemoryMarshal.CreateSpan(ref Unsafe.As<object, T>(ref MemoryMarshal.GetReference(items)), items.Length);
        }

        /// <summary>
        /// Returns allocated buffer for this list with possible garbage data after <see cref="Count"/> element. ol
        /// </summary>
        /// <returns>_items reference. can return null</returns>
        public readonly object[] UnsafeAccessArray()
        {
            return m_items;
        }

        /// <summary>
        /// Unsafe operation that sets <see cref="Count"/> to given value (empty elements) Make sure to always use <see cref="Reserve"/> before using this function
        /// </summary>
        /// <param name="length">new length</param>
        public void UnsafeSetLength(int length)
        {
            // Raising the length exposes slots holding whatever the pooled buffer held. Resize
            // fills them instead.
            m_length = length;
        }

        /// <summary>
        /// Return internal array back to pool
        /// </summary>
        public void Dispose()
        {
            // Nulling the field after returning the buffer makes a second Dispose do nothing.
            // Copies of this struct share the same array, so disposing one leaves the others
            // holding a buffer that is back in the pool.
            if (m_items != null)
            {
                ArrayPool.Deallocate(m_items);
                m_items = null;
                m_length = 0;
            }
        }

        void IDisposable.Dispose()
        {
            Dispose();
        }

        /// <summary>
        /// Ensure that at least <paramref name="additionalElements"/> can be added to this list
        /// </summary>
        /// <param name="additionalElements">demand elements</param>
        /// <param name="exact">True means reserve exactly the amount of space. Otherwise it allows extra space (to match power of 2)</param>
        public void Reserve(int additionalElements, bool exact = false)
        {
            var length = m_items?.Length ?? 0;
            // Capacity is compared with Count plus the demand, so free space counts. With capacity
            // 8, Count 6 and a demand of 2, nothing is allocated.
            if (length >= m_length + additionalElements)
                return;

            Extend(m_length + additionalElements, exact);
        }

        /// <summary>
        /// Resize to length. New items are filled with <paramref name="value"/>
        /// </summary>
        /// <param name="newSize">demanded size</param>
        /// <param name="value">new item value to set</param>
        public void Resize(int newSize, T value)
        {
            var capacity = m_items?.Length ?? 0;
            
            if (newSize > capacity)
            {
                // Growth here is exact: resizing to 10 gives a buffer of 10, not 16.
                Extend(newSize, true);
            }
            
            // Only slots past the old Count are filled. Shrinking just lowers Count, and the
            // references past it stay in the buffer.
            for (int i = m_length; i < newSize; ++i)
            {
                m_items[i] = value;
            }
            
            m_length = newSize;
        }

        #region List
        /// <inheritdoc cref="IList{T}.this[int]"/>
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            readonly get
            {
                CheckArray();
                CheckIndex(index, false);

                // The cast is checked at run time; it holds because only T values or null are
                // stored.
                return (T)m_items[index];
            }
            set
            {
                CheckArray();
                CheckIndex(index, false);

                m_items[index] = value;
            }
        }
        /// <inheritdoc cref="ICollection{T}.Add(T)"/>
        public void Add(T item)
        {
            // A full buffer grows to the next power of 2 above Count. A full list of 4 moves to 8,
            // so appends stay amortised constant.
            if(m_items is null || m_length >= m_items.Length)
                Extend(m_length + 1, false);
            
            m_items[m_length++] = item;
        }

        /// <summary>
        /// Adds all items to the end of this list.
        /// </summary>
        /// <param name="items">item to add at the end of the list</param>
        public void AddRange(Span<T> items)
        {
            // An empty range allocates nothing, even on a list without a buffer.
            if (items.IsEmpty)
                return;
            
            // Reserve grows the buffer to fit Count plus the range, so the loop below writes in
            // bounds.
            Reserve(items.Length);

            for (var index = 0; index < items.Length; index++)
            {
                var item = items[index];
                m_items[m_length + index] = item;
            }

            m_length += items.Length;
        }

        /// <inheritdoc cref="IList{T}.Insert(int, T)"/>
        public void Insert(int index, T item)
        {
            // Insert needs a buffer: on a list that has none it throws, unlike Add.
            CheckArray();
            CheckIndex(index, true);
            
            if(m_length >= m_items.Length)
                Extend(m_length + 1, false);

            // Shifts the tail one slot right, from index up to the old Count. Inserting at Count
            // copies nothing.
            Array.Copy(m_items, index, m_items, index + 1, m_length - index);
            m_items[index] = item;
            
            ++m_length;
        }

        /// <inheritdoc cref="ICollection{T}.Remove(T)"/>
        public bool Remove(T item)
        {
            // The item converts to object, and EqualityComparer<object>.Default calls its virtual
            // Equals, so an override in T is honoured. An unallocated list searches an empty array
            // and returns false.
            if (!UnsafeRemove<object>(item, m_items ?? Array.Empty<object>(), m_length))
                return false;

            --m_length;
            return true;
        }

        /// <inheritdoc cref="IList{T}.RemoveAt(int)"/>
        public void RemoveAt(int index)
        {
            CheckArray();
            if((uint) index >= (uint)m_length)
                throw new ArgumentOutOfRangeException(nameof(index));
            
            // Decrementing first makes m_length both the index of the last live slot and the end
            // of the copy. Removing index 1 of 5 moves 3 items.
            --m_length;
            if (index < m_length)
            {
                Array.Copy(m_items, index + 1, m_items, index, m_length - index);
            }

            // Clearing the freed slot drops the reference, so the pooled buffer does not keep the
            // removed object alive.
            m_items[m_length] = default;
        }

        void ICollection<T>.Add(T item)
        {
            throw new NotSupportedException();
        }

        void IList<T>.Insert(int index, T item)
        {
            throw new NotSupportedException();
        }

        bool ICollection<T>.Remove(T item)
        {
            return Remove(item);
        }

        void IList<T>.RemoveAt(int index)
        {
            throw new NotSupportedException();
        }

        /// <inheritdoc cref="ICollection{T}.IsReadOnly"/>
        bool ICollection<T>.IsReadOnly => false;
        #endregion

        /// <summary>
        /// Create an array from the given buffer
        /// </summary>
        /// <returns>a new, allocated array with the same exact size of the list</returns>
        public T[] ToArray()
        {
            return AsSpan().ToArray();
        }

        /// <inheritdoc cref="ICollection{T}.CopyTo(T[],int)"/>
        public void CopyTo(T[] array, int arrayIndex)
        {
            CheckArray();
            // The index check admits arrayIndex equal to the array length. Span CopyTo below
            // throws when the destination has too little room.
            PooledListHelpers.CheckIndex(arrayIndex, array.Length, true);

            if(m_length == 0)
                return;

            var sub = CastSpan(m_items.AsSpan(0, m_length));
            sub.CopyTo(array.AsSpan(arrayIndex));
        }

        /// <inheritdoc cref="ICollection{T}.Clear"/>
        public void Clear()
        {
            // Unlike PooledList, the live slots are nulled so the pooled buffer stops referencing
            // the removed objects. With no buffer and a Count of 0 the span is empty.
            m_items.AsSpan(0, m_length).Clear();
            m_length = 0;
        }

        /// <inheritdoc cref="IList{T}.IndexOf(T)"/>
        public readonly int IndexOf(T item)
        {
            CheckArray();
            // Only the first Count slots are searched, so leftovers after Count never match.
            return Array.IndexOf(m_items, item, 0, m_length);
        }

        /// <inheritdoc cref="ICollection{T}.Contains(T)"/>
        public readonly bool Contains(T item)
        {
            CheckArray();
            return Array.IndexOf(m_items, item, 0, m_length) >= 0;
        }

        /// <summary>
        /// Fast version of <see cref="Remove(T)"/> that gets custom items array and the count of elements to look into
        /// </summary>
        /// <param name="item">Item to remove</param>
        /// <param name="itemArray">Items to process to <paramref name="length"/></param>
        /// <param name="length">The length of data in the array</param>
        /// <returns>True if given <paramref name="item"/> was found in the list.</returns>
        public static bool UnsafeRemove<TItem>(TItem item, Span<TItem> itemArray, int length)
        {
            // Slicing to length keeps the search and the shift inside the live items; a length
            // above the span throws.
            var span = itemArray.Slice(0, length);
            var index = -1;
            for (var i = 0; i < span.Length; ++i)
            {
                if (EqualityComparer<TItem>.Default.Equals(span[i], item))
                {
                    index = i;
                    break;
                }
            }
            if (index != -1)
            {
                --length;
                // Span CopyTo handles the overlap, shifting the tail one slot left, and then the
                // last live slot is reset. The length change stays local, so the caller must lower
                // its own count.
                span.Slice(index + 1).CopyTo(span.Slice(index));
                span[length] = default;
                
                return true;
            }
            return false;
        }

        /// <inheritdoc cref="IEnumerable{T}.GetEnumerator"/>
        public Enumerator GetEnumerator()
        {
            return new Enumerator(in this);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        
        /// <summary>
        /// Enumerator for <see cref="PooledObjList{T}"/>
        /// </summary>
        public struct Enumerator : IEnumerator<T>
        {
            /// <summary>
            /// The buffer reference and Count are kept as they were at creation. Items added later
            /// are not visited, and a buffer replaced by growth is not seen.
            /// </summary>
            readonly object[] m_items;
            readonly int m_length;
            
            /// <summary>
            /// Index of the current item
            /// </summary>
            int m_index;

            /// <summary>
            /// Create enumerator that iterates through given objects
            /// </summary>
            /// <param name="list">the objects to enumerate</param>
            public Enumerator(in PooledObjList<T> list)
            {
                m_items = list.m_items;
                m_length = list.m_length;
                m_index = -1;
            }

            /// <summary>
            /// Move to next item in the array.
            /// </summary>
            /// <returns>True if there is more elements. False if finished enumerating</returns>
            public bool MoveNext()
            {
                return ++m_index < m_length;
            }

            /// <summary>
            /// Reset to the beginning of the list
            /// </summary>
            public void Reset()
            {
                m_index = -1;
            }

            /// <summary>
            /// Access current element or <c>default</c> if is finished iterating
            /// </summary>
            public T Current => m_index >= 0 && m_index < m_length ? (T)m_items[m_index] : default;
            
            object IEnumerator.Current => Current;
            
            
            /// <summary>
            /// No unmanaged/managed elements do deallocate. Well need to manually call <see cref="PooledObjList{T}.Dispose"/> on given list.
            /// </summary>
            public void Dispose()
            {
            }
        }
    }
}
