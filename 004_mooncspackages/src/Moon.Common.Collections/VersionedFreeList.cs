using System.Runtime.CompilerServices;

namespace Moon.Common.Collections {
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents a collection of items with versioned keys and supports add/remove O(1).
    /// </summary>
    public sealed class VersionedFreeList<T> : IReadOnlyCollection<T> {
        /// <summary>
        /// A versioned key into the free list.
        /// </summary>
        public readonly struct Key : System.IEquatable<Key> {
            /// <summary>
            /// The version.
            /// </summary>
            public readonly uint Version;

            /// <summary>
            /// The index.
            /// </summary>
            public readonly int Index;

            /// <summary>
            /// Create a new <see cref="Key"/> instance.
            /// </summary>
            /// <param name="version">The version.</param>
            /// <param name="index">The index.</param>
            internal Key(uint version, int index) {
                this.Version = version;
                this.Index = index;
            }

            /// <summary>
            /// Create a key into the list using an existing version and index.
            /// </summary>
            /// <param name="version">The version.</param>
            /// <param name="index">The index.</param>
            /// <returns>The created key.</returns>
            /// <remarks>
            /// Normally you would not expect to use this method but maybe in some rather edge-case situations
            /// such as modding and extending when you need to store a key into the VersionedFreeList before
            /// the object is actually inserted into the list. But you need to be really carefull using this
            /// function to create keys to nonexisting indices as it may lead to undefined behaviour.
            /// </remarks>
            public static Key CreateUnsafe(uint version, int index) {
                // A key with an even version never passes IsValid or Remove, because even versions
                // mark free entries.
                return new Key(version, index);
            }

            /// <inheritdoc cref="System.IEquatable{T}.Equals"/>
            public bool Equals(Key other) {
                return this.Version == other.Version && this.Index == other.Index;
            }

            /// <inheritdoc cref="object.Equals(object)"/>
            public override bool Equals(object obj) {
                return obj is Key key && Equals(key);
            }

            /// <inheritdoc cref="object.GetHashCode"/>
            public override int GetHashCode() {
                return System.HashCode.Combine(this.Version, this.Index);
            }

            public static bool operator ==(Key left, Key right) {
                return left.Equals(right);
            }

            public static bool operator !=(Key left, Key right) {
                return !left.Equals(right);
            }
        }

        /// <summary>
        /// Provides an enumerator for the keys in the list.
        /// </summary>
        public readonly struct KeyEnumerable {
            /// <summary>
            /// The list.
            /// </summary>
            private readonly VersionedFreeList<T> m_list;

            /// <summary>
            /// Create a new <see cref="KeyEnumerable"/> instance.
            /// </summary>
            /// <param name="list">The list to get the keys from.</param>
            public KeyEnumerable(VersionedFreeList<T> list) {
                m_list = list;
            }

            /// <summary>
            /// Get the enumerator.
            /// </summary>
            /// <returns>The enumerator.</returns>
            public KeysEnumerator GetEnumerator() {
                return new KeysEnumerator(m_list);
            }
        }

        /// <summary>
        /// An enumerator for keys for items in the list.
        /// </summary>
        public struct KeysEnumerator {
            /// <summary>
            /// The entries.
            /// </summary>
            private readonly Entry[] m_entries;

            /// <summary>
            /// The current list index.
            /// </summary>
            private int m_index;

            /// <summary>
            /// Create a new <see cref="KeysEnumerator"/> instance.
            /// </summary>
            /// <param name="list">The list to enumerate items of.</param>
            internal KeysEnumerator(VersionedFreeList<T> list) {
                // The array is captured here. If the list grows later, this enumerator keeps
                // walking the old array.
                m_entries = list.m_entries;
                m_index = -1;
            }

            /// <summary>
            /// Move to the next index.
            /// </summary>
            /// <returns>True if a next index was found; False otherwise.</returns>
            public bool MoveNext() {
                ++m_index;

                // Even versions are free entries and are skipped. Only odd (occupied) indices
                // produce keys.
                while (m_index < m_entries.Length && m_entries[m_index].Version % 2 == 0)
                    ++m_index;

                return m_index < m_entries.Length;
            }

            /// <summary>
            /// Gets the current key.
            /// </summary>
            public Key Current => new Key(m_entries[m_index].Version, m_index);
        }

        /// <summary>
        /// An enumerator for items in the list.
        /// </summary>
        public struct Enumerator : IEnumerator<T> {
            /// <summary>
            /// The entries.
            /// </summary>
            private readonly Entry[] m_entries;

            /// <summary>
            /// The current list index.
            /// </summary>
            private int m_index;

            /// <summary>
            /// Create a new <see cref="Enumerator"/> instance.
            /// </summary>
            /// <param name="list">The list to enumerate items of.</param>
            internal Enumerator(VersionedFreeList<T> list) {
                m_entries = list.m_entries;
                m_index = -1;
            }

            /// <summary>
            /// Move to the next index.
            /// </summary>
            /// <returns>True if a next index was found; False otherwise.</returns>
            public bool MoveNext() {
                ++m_index;

                while (m_index < m_entries.Length && m_entries[m_index].Version % 2 == 0)
                    ++m_index;

                return m_index < m_entries.Length;
            }

            /// <summary>
            /// Gets the current element.
            /// </summary>
            public T Current => m_entries[m_index].Value;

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
        /// An entry in the list.
        /// </summary>
        private struct Entry {
            /// <summary>
            /// The entry version.
            /// Even number entries are free and odd number entries are occupied.
            /// </summary>
            public uint Version;

            /// <summary>
            /// The index of the next free entry.
            /// </summary>
            public int FreeIndex;

            /// <summary>
            /// The value at this entry.
            /// </summary>
            public T Value;
        }

        /// <summary>
        /// Invalid index.
        /// </summary>
        private const int c_noIndex = -1;

        /// <summary>
        /// All the entries.
        /// </summary>
        private Entry[] m_entries;

        /// <summary>
        /// The current used capacity.
        /// </summary>
        private int m_count;

        /// <summary>
        /// The index of the first free entry.
        /// </summary>
        private int m_freeIndex;

        /// <summary>
        /// The number of items in the list.
        /// </summary>
        public int Count => m_count;

        /// <summary>
        /// Create an empty list.
        /// </summary>
        public VersionedFreeList() {
            m_entries = System.Array.Empty<Entry>();
            m_freeIndex = c_noIndex;
        }

        /// <summary>
        /// The amount of items to store in the list without growing the list.
        /// </summary>
        public int Capacity => m_entries.Length;

        /// <summary>
        /// Adds the given value to the list and returns its key.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The key.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public Key Add(T value) {
            // Growing to Capacity * 2 + 1 also grows from zero: 0 → 1 → 3 → 7 → 15.
            if (m_freeIndex == c_noIndex)
                ReserveImpl(Capacity * 2 + 1);

            uint newIndex = (uint)m_freeIndex;

            ++m_count;
            // Setting bit 0 turns a free (even) version into the next odd one, e.g. 2 → 3. The new
            // key therefore differs from every earlier key for this slot.
            m_entries[newIndex].Version |= 0x1u;
            // This pops the head of the freelist. FreeIndex is only meaningful while the entry is
            // free.
            m_freeIndex = m_entries[newIndex].FreeIndex;
            m_entries[newIndex].Value = value;

            return new Key(m_entries[newIndex].Version, (int)newIndex);
        }

        /// <summary>
        /// Resevers space for the specified number of additional elements.
        /// </summary>
        /// <param name="additionalElements">The additional elements.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reserve(int additionalElements) {
            // The request is measured against the slots still free. Example: capacity 7, count 5,
            // request 4 needs 9 slots, so the list grows to max(15, 9) = 15.
            if (additionalElements <= Capacity - Count)
                return;

            additionalElements += Count;
            ReserveImpl(System.Math.Max(Capacity * 2 + 1, additionalElements));
        }

        /// <summary>
        /// Resevers space for the specified number of additional elements.
        /// </summary>
        /// <param name="additionalElements">The additional elements.</param>
        public void ReserveExact(int additionalElements) {
            if (additionalElements <= Capacity - Count)
                return;

            additionalElements += Count;
            ReserveImpl(additionalElements);
        }

        /// <summary>
        /// Reserves to exactly the new size, growing the list.
        /// </summary>
        /// <param name="newSize">The new size.</param>
        private void ReserveImpl(int newSize) {
            System.Array.Resize(ref m_entries, newSize);

            m_freeIndex = c_noIndex;
            // The whole freelist is rebuilt by scanning backwards, so the lowest free index ends
            // up at its head. New entries have version 0 (even), so they count as free. Occupied
            // (odd) entries are left untouched.
            for (int i = Capacity - 1; i >= 0; --i) {
                if (m_entries[i].Version % 2 == 0) {
                    m_entries[i].FreeIndex = m_freeIndex;
                    m_freeIndex = i;
                }
            }
        }

        /// <summary>
        /// Check if the key is valid for this list.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns>True if the key is valid; False otherwise.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public bool IsValid(Key key) {
            // The bounds are checked before the array is indexed. A key is accepted only if its
            // version is odd and equals the entry's current version.
            return key.Index >= 0 && key.Index < Capacity && key.Version % 2 == 1 && key.Version == m_entries[key.Index].Version;
        }

        /// <summary>
        /// Remove the item with the given key from the list.
        /// </summary>
        /// <param name="key">The key of the item.</param>
        public void Remove(Key key) {
            // There is no bounds check here. A negative Index becomes a large uint, and the array
            // access throws IndexOutOfRangeException.
            uint oldIndex = (uint)key.Index;

            // Removing a stale key, or the same key twice, does nothing, because the entry's
            // version has already moved past the key's version.
            if (key.Version % 2 == 1 && key.Version == m_entries[oldIndex].Version) {
                // The increment makes the version even (free). Example: removing a key with
                // version 3 leaves 4, and the next Add on this slot gives 5, so the old key no
                // longer matches.
                ++m_entries[oldIndex].Version;
                // The value is cleared so the free entry holds no reference to it.
                m_entries[oldIndex].Value = default;
                m_entries[oldIndex].FreeIndex = m_freeIndex;
                m_freeIndex = (int)oldIndex;
                --m_count;
            }
        }

        /// <summary>
        /// Get an enumerable with keys to the items in the list.
        /// </summary>
        public KeyEnumerable Keys => new KeyEnumerable(this);

        /// <summary>
        /// Get an enumerator.
        /// </summary>
        /// <returns>The enumerator.</returns>
        public Enumerator GetEnumerator() {
            return new Enumerator(this);
        }

        IEnumerator<T> IEnumerable<T>.GetEnumerator() {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
