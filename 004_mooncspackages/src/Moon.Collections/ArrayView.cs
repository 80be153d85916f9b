using System.Runtime.CompilerServices;

namespace Moon.Collections {
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A collection of items stored in an array where the collection can be
    /// inclusively or exclusively read-only.
    /// </summary>
    public readonly struct ArrayView<T> : IReadOnlyList<T>, IEquatable<ArrayView<T>>, ICollection<T> {
        /// <summary>
        /// Enumerator for the array.
        /// </summary>
        public struct Enumerator : IEnumerator<T> {
            /// <summary>
            /// The array.
            /// </summary>
            private readonly T[] m_array;

            /// <summary>
            /// The current index.
            /// </summary>
            private int m_index;

            /// <summary>
            /// Create a new <see cref="Enumerator"/> instance.
            /// </summary>
            /// <param name="array">The array to enumerate.</param>
            public Enumerator(T[] array) {
                m_array = array;
                // Starts before the first item so the first MoveNext lands on index 0; reading
                // Current before that throws IndexOutOfRangeException.
                m_index = -1;
            }

            /// <summary>
            /// Move to the next index.
            /// </summary>
            /// <returns>True if the next index exists; False otherwise.</returns>
            public bool MoveNext() {
                // Keeps incrementing on every call after the end; the result stays false.
                return ++m_index < m_array.Length;
            }

            /// <summary>
            /// Gets the current item.
            /// </summary>
            public T Current => m_array[m_index];

            /// <summary>
            /// Reset the enumerator.
            /// </summary>
            public void Reset() {
                m_index = -1;
            }

            object IEnumerator.Current => Current;

            /// <summary>
            /// Dispose of the enumerator.
            /// </summary>
            public void Dispose() {
            }
        }

        /// <summary>
        /// The underlying array.
        /// </summary>
        private readonly T[] m_array;

        /// <summary>
        /// Create a new <see cref="ArrayView{T}"/> instance, storing the given array.
        /// </summary>
        /// <param name="array">The array.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private ArrayView(T[] array) {
            m_array = array;
        }

        /// <summary>
        /// Gets whether the underlying array is null.
        /// </summary>
        public bool IsDefault => m_array == null;

        /// <summary>
        /// Get an enumerator.
        /// </summary>
        /// <returns>An enumerator.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Enumerator GetEnumerator() {
            return new Enumerator(m_array);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator() {
            // Goes through the interface, so the struct enumerator is boxed here.
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        /// <summary>
        /// The length of this collection.
        /// </summary>
        public int Count {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_array.Length;
        }

        /// <summary>
        /// Gets the item at the given index.
        /// </summary>
        /// <param name="index">The item index.</param>
        public T this[int index] {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => m_array[index];
        }

        /// <summary>
        /// Implicit typecast operator into <see cref="ArrayView{T}"/>.
        /// </summary>
        /// <param name="array">A backing array.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static implicit operator ArrayView<T>(T[] array) {
            // Wraps without copying, so later writes to the original array show through the view.
            return new ArrayView<T>(array);
        }

        /// <summary>
        /// Gets the underlying mutable array.
        /// </summary>
        /// <returns>The underlying mutable array.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public T[] GetInternalArrayUnsafe() {
            // Writes through the returned array change what this view and every copy of it read.
            return m_array;
        }

        /// <summary>
        /// Create a <see cref="ReadOnlySpan{T}"/> instance from this instance.
        /// </summary>
        public ReadOnlySpan<T> AsSpan() {
            // A default view gives an empty span here, while Count, the indexer, Contains, CopyTo
            // and enumeration throw NullReferenceException.
            return new ReadOnlySpan<T>(m_array);
        }

        /// <inheritdoc cref="IEquatable{T}.Equals"/>
        public bool Equals(ArrayView<T> other) {
            // Equality is by array identity, not contents: two views of separate arrays holding
            // equal items compare unequal. Two default views compare equal.
            return IsDefault ? other.IsDefault : m_array == other.m_array;
        }

        /// <inheritdoc cref="object.Equals(object)"/>
        public override bool Equals(object obj) {
            return obj is ArrayView<T> vector && Equals(vector);
        }

        /// <inheritdoc cref="object.GetHashCode"/>
        public override int GetHashCode() {
            // Matches Equals: array hashes are per reference, and a default view hashes to 0 like
            // any other default view.
            return m_array != null ? m_array.GetHashCode() : 0;
        }

        public static bool operator ==(ArrayView<T> left, ArrayView<T> right) {
            return left.Equals(right);
        }

        public static bool operator !=(ArrayView<T> left, ArrayView<T> right) {
            return !left.Equals(right);
        }

        public bool Contains(T item) {
            for (int i = 0; i < m_array.Length; ++i) {
                if (EqualityComparer<T>.Default.Equals(m_array[i], item))
                    return true;
            }
            return false;
        }

        public void CopyTo(T[] array, int arrayIndex) {
            // Throws if the destination lacks room for all Count items from arrayIndex.
            Array.Copy(m_array, 0, array, arrayIndex, m_array.Length);
        }

        void ICollection<T>.Add(T item) {
            throw new NotSupportedException();
        }

        void ICollection<T>.Clear() {
            throw new NotSupportedException();
        }

        bool ICollection<T>.Remove(T item) {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The view never changes length, so every ICollection mutator throws
        /// NotSupportedException.
        /// </summary>
        bool ICollection<T>.IsReadOnly => true;
    }
}
