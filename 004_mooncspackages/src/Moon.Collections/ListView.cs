using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Moon.Collections
{
    /// <summary>
    /// Wrapper for <see cref="System.Collections.Generic.List{T}"/> that only allows reading operations
    /// </summary>
    public readonly struct ListView<T> : IReadOnlyList<T>, IEquatable<ListView<T>>, ICollection<T>
    {
        readonly List<T> m_list;
            
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private ListView(List<T> list)
        {
            // Only the reference is kept, so later changes made through the original list show
            // through this view.
            m_list = list;
        }

        /// <summary>
        /// User did not specify a list
        /// </summary>
        public bool IsDefault => m_list is null;

        /// <summary>
        /// Same as <c>new ListView&lt;T&gt;</c>
        /// </summary>
        public static ListView<T> Empty => default;
            
        /// <summary>
        /// Creates enumerator for <see cref="T"/> elements
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<T>.Enumerator GetEnumerator()
        {
            // A default view has no list, so it enumerates a shared empty list instead. Returning
            // the struct enumerator lets foreach run without boxing.
            return (m_list ?? EmptyHelper.EmptyList).GetEnumerator();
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
        /// Number of items in this <see cref="ListView{T}"/>
        /// </summary>
        public int Count
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_list?.Count ?? 0;
        }

        /// <summary>
        /// Item at given index in this <see cref="ListView{T}"/>
        /// </summary>
        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_list[index];
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static implicit operator ListView<T>(List<T> list)
        {
            return new ListView<T>(list);
        }

        /// <summary>
        /// Get internal storage list
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public List<T> GetInternalListUnsafe()
        {
            // Returns null for a default view, and any changes made through the result also affect
            // the view.
            return m_list;
        }

        public ReadOnlySpan<T> AsSpan()
        {
            // CollectionsMarshal returns an empty span for a null list. The span points at the
            // list's current backing array, so adding items to the list may leave it reading a
            // stale array.
            return CollectionsMarshal.AsSpan(m_list);
        }

        /// <summary>
        /// Returns true if the objects refer to the same list, does not check content of the list
        /// </summary>
        public bool Equals(ListView<T> other)
        {
            return ReferenceEquals(m_list, other.m_list);
        }

        public override bool Equals(object obj)
        {
            return obj is ListView<T> other && ReferenceEquals(m_list, other.m_list);
        }

        public override int GetHashCode()
        {
            // Hashes by list identity, matching the reference-based Equals. A default view hashes
            // to 0.
            return m_list?.GetHashCode() ?? 0;
        }

        /// <summary>
        /// Returns true if the objects refer to the same list, does not check content of the list
        /// </summary>
        public static bool operator ==(ListView<T> left, ListView<T> right)
        {
            return ReferenceEquals(left.m_list, right.m_list);
        }

        /// <summary>
        /// Returns true if the objects refer to different lists, does not check content of the lists
        /// </summary>
        public static bool operator !=(ListView<T> left, ListView<T> right)
        {
            return !ReferenceEquals(left.m_list, right.m_list);
        }

        #region List
        public bool Contains(T item)
        {
            return m_list?.Contains(item) ?? false;
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            // A default view copies nothing.
            m_list?.CopyTo(array, arrayIndex);
        }

        void ICollection<T>.Add(T item)
        {
            throw new NotSupportedException();
        }

        void ICollection<T>.Clear()
        {
            throw new NotSupportedException();
        }

        bool ICollection<T>.Remove(T item)
        {
            throw new NotSupportedException();
        }

        bool ICollection<T>.IsReadOnly => true;
            
        /// <summary>
        /// This nested class gives each T its own empty list, created only when a default view is
        /// first enumerated.
        /// </summary>
        static class EmptyHelper
        {
            public static readonly List<T> EmptyList = new List<T>();
        }
        #endregion
    }
}
