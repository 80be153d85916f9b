using System.Runtime.CompilerServices;

namespace Moon.Collections {
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Identifiers start at 1, so 0 and negative values mean no handle.
    /// </summary>
    public readonly struct DenseStorageHandle : IEquatable<DenseStorageHandle>, IComparable<DenseStorageHandle> {
        public readonly int Identifier;

        public bool IsDefault => Identifier <= 0;

        public DenseStorageHandle(int identifier) {
            Identifier = identifier;
        }

        public bool Equals(DenseStorageHandle other) {
            return Identifier == other.Identifier;
        }

        public override bool Equals(object obj) {
            return obj is DenseStorageHandle handle && Equals(handle);
        }

        public override int GetHashCode() {
            return Identifier;
        }

        public static bool operator ==(DenseStorageHandle left, DenseStorageHandle right) {
            return left.Equals(right);
        }

        public static bool operator !=(DenseStorageHandle left, DenseStorageHandle right) {
            return !left.Equals(right);
        }

        public int CompareTo(DenseStorageHandle other) {
            return Identifier.CompareTo(other.Identifier);
        }

        public override string ToString() {
            return $"DenseStorageHandle{{Index={Identifier}}}";
        }
    }

    /// <summary>
    /// Version 0 marks a default handle whatever its identifier is.
    /// </summary>
    public readonly struct VersionedStorageHandle : IEquatable<VersionedStorageHandle>, IComparable<VersionedStorageHandle> {
        public readonly int Identifier;
        public uint Version { get; init; }

        public bool IsDefault => Version == 0;

        /// <summary>
        /// The handle's index in <see cref="VersionedStorage{T}"/>: its identifier.
        /// </summary>
        public int Index { get => Identifier; init => Identifier = value; }

        /// <summary>
        /// A handle handed out by <see cref="VersionedStorage{T}"/> never has version 0.
        /// </summary>
        public bool IsValid => Version != 0;

        public VersionedStorageHandle(int identifier, uint version) {
            Identifier = identifier;
            Version = version;
        }

        public bool Equals(VersionedStorageHandle other) {
            return Identifier == other.Identifier && Version == other.Version;
        }

        public override bool Equals(object obj) {
            return obj is VersionedStorageHandle handle && Equals(handle);
        }

        public override int GetHashCode() {
            return HashCode.Combine(Identifier, Version);
        }

        public static bool operator ==(VersionedStorageHandle left, VersionedStorageHandle right) {
            return left.Identifier == right.Identifier && left.Version == right.Version;
        }

        public static bool operator !=(VersionedStorageHandle left, VersionedStorageHandle right) {
            return left.Identifier != right.Identifier || left.Version != right.Version;
        }

        public int CompareTo(VersionedStorageHandle other) {
            int cmp = Identifier.CompareTo(other.Identifier);
            if (cmp != 0)
                return cmp;
            return Version.CompareTo(other.Version);
        }

        public override string ToString() {
            return $"VersionedHandle{{Identifier={Identifier}, Version={Version}}}";
        }
    }

    /// <summary>
    /// Tightly packs any elements on a flat array without any fragmentation.
    /// </summary>
    /// <typeparam name="T">The data type of the stored elements.</typeparam>
    public sealed class DenseStorage<T> {

        /// <summary>
        /// Iterator for <see cref="DenseStorage{T}"/>.
        /// </summary>
        public ref struct Iterator {
            /// <summary>
            /// The storage we're iterating.
            /// </summary>
            private readonly DenseStorage<T> m_owner;

            /// <summary>
            /// Identifiers for the values.
            /// </summary>
            private readonly Span<int> m_entryIdentifiers;

            /// <summary>
            /// Values we're going through.
            /// </summary>
            private readonly Span<T> m_entryValues;

            /// <summary>
            /// The amount of entries in the storage.
            /// </summary>
            private int m_count;

            /// <summary>
            /// The current index.
            /// </summary>
            private int m_index;

            /// <summary>
            /// Create a new <see cref="Iterator"/> instance.
            /// </summary>
            /// <param name="owner">The storage to iterate.</param>
            public Iterator(DenseStorage<T> owner) {
                m_owner = owner;
                m_count = owner.m_count;
                m_index = -1;
                m_entryIdentifiers = new Span<int>(owner.m_entryIdentifiers);
                m_entryValues = new Span<T>(owner.m_entryValues);
            }

            /// <summary>
            /// Move to the next index.
            /// </summary>
            /// <returns>True if a next element exists; False otherwise.</returns>
            public bool MoveNext() {
                ++m_index;
                return m_index < m_count;
            }

            /// <summary>
            /// Remove the current element.
            /// </summary>
            public void RemoveCurrent() {
                // Free moves the last element into this slot, so the index steps back to visit the
                // moved element next. The count shrinks with the storage.
                int valueIdentifier = m_entryIdentifiers[m_index];
                m_owner.Free(new DenseStorageHandle(valueIdentifier));
                --m_count;
                --m_index;
            }
        }

        /// <summary>
        /// Identifiers of values in the same slot.
        /// </summary>
        private int[] m_entryIdentifiers;

        /// <summary>
        /// The values needed.
        /// </summary>
        private T[] m_entryValues;

        /// <summary>
        /// Handle to identifier map.
        /// </summary>
        private int[] m_handles;

        /// <summary>
        /// The current count in the storage.
        /// </summary>
        private int m_count;

        /// <summary>
        /// The handle to the first free element.
        /// </summary>
        private int m_freeHandle;

        /// <summary>
        /// Gets the amount of occupied elements in the storage.
        /// </summary>
        public int Count => m_count;

        /// <summary>
        /// Create an empty storage.
        /// </summary>
        public DenseStorage() {
            m_entryIdentifiers = Array.Empty<int>();
            m_entryValues = Array.Empty<T>();
            m_handles = Array.Empty<int>();
        }

        /// <summary>
        /// Gets the maximum amount of elements in the storage.
        /// </summary>
        public int Capacity => m_entryIdentifiers.Length;

        /// <summary>
        /// Create a span of all the elements here.
        /// </summary>
        public Span<T> AsSpan() {
            // Valid only until the next Add or Free, since both move elements.
            return m_entryValues.AsSpan(0, m_count);
        }

        /// <summary>
        /// Create a handle from a reference to the value.
        /// </summary>
        /// <param name="value">The reference to value.</param>
        /// <returns>A handle that is valid only as long as this storage structure is not modified.</returns>
        public DenseStorageHandle HandleFromValueRef(ref T value) {
            // value must refer into this storage's values, for example from AsSpan. The byte
            // offset divided by the element size gives its index.
            int valueIndex = (int)Unsafe.ByteOffset(ref MemoryMarshal.GetReference((ReadOnlySpan<T>)m_entryValues), ref value) / Unsafe.SizeOf<T>();
            int identifier = m_entryIdentifiers[valueIndex];
            return new DenseStorageHandle(identifier);
        }

        /// <summary>
        /// Throws when an internal condition does not hold.
        /// </summary>
        /// <param name="condition">The condition that must hold.</param>
        [Conditional("INTERNAL_ASSERTS")]
        public static void Assert(bool condition) {
            // With [Conditional], calls and their argument expressions are removed unless
            // INTERNAL_ASSERTS is defined.
            if (!condition)
                throw new InvalidOperationException("Internal assertion failed!");
        }

        /// <summary>
        /// Add a value to the storage, reusing a freed handle if there is one.
        /// </summary>
        /// <param name="value">The value to add.</param>
        /// <returns>The handle of the added value.</returns>
        public DenseStorageHandle Add(T value) {
            if (m_count == m_entryIdentifiers.Length)
                Grow();

            // Reuses the most recently freed identifier, and the next free one is read from slot
            // m_count. Example: with a, b, c as 1, 2, 3, freeing 1 moves c to index 0. The next
            // Add then gives id 1 at index 2.
            int identifier = m_freeHandle;
            if (identifier > 0)
                m_freeHandle = -m_entryIdentifiers[m_count];
            else
                identifier = m_count + 1;

            m_entryIdentifiers[m_count] = identifier;
            m_entryValues[m_count] = value;
            m_handles[identifier] = m_count++;
            return new DenseStorageHandle(identifier);
        }

        /// <summary>
        /// Free an element identified by the handle from the storage.
        /// </summary>
        /// <param name="handle"></param>
        public void Free(DenseStorageHandle handle) {
            // TryFree runs in its own statement so it still happens when Assert is compiled out. A
            // handle that is unknown or already freed is then ignored silently.
            bool freed = TryFree(handle);
            Assert(freed);
        }

        /// <summary>
        /// Free an element identified by the handle from the storage.
        /// </summary>
        /// <param name="handle"></param>
        private bool TryFree(DenseStorageHandle handle) {
            if (handle.Identifier > 0 && handle.Identifier < m_handles.Length) {
                int valueIndex = m_handles[handle.Identifier];

                if (valueIndex >= 0) {
                    int lastElementIndex = --m_count;
                    int lastElementIdentifier = m_entryIdentifiers[lastElementIndex];

                    // Swap-remove: the last element fills the hole. When the removed element is
                    // itself last, these are self-writes, and the free-list writes below must come
                    // after so that its handle ends as -1.
                    m_entryIdentifiers[valueIndex] = lastElementIdentifier;
                    m_entryValues[valueIndex] = m_entryValues[lastElementIndex];
                    m_handles[lastElementIdentifier] = valueIndex;

                    m_entryIdentifiers[lastElementIndex] = -m_freeHandle;
                    // Clears the vacated slot so it holds no reference to the removed value.
                    m_entryValues[lastElementIndex] = default;
                    m_handles[handle.Identifier] = -1;
                    m_freeHandle = handle.Identifier;

                    Assert(valueIndex == lastElementIndex || m_entryIdentifiers[valueIndex] == lastElementIdentifier);

                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Grows the storage mappings.
        /// </summary>
        private void Grow() {
            int capacity = m_entryIdentifiers.Length;
            // An empty storage starts at 3; after that it grows by half: 3, 4, 6, 9.
            int newSize = capacity > 1 ? capacity * 3 / 2 : 3;

            Array.Resize(ref m_entryIdentifiers, newSize);
            Array.Resize(ref m_entryValues, newSize);
            int handleCount = m_handles.Length;
            Array.Resize(ref m_handles, newSize + 1);
            // New identifiers start unused. Index 0 is also set to -1 on the first growth.
            m_handles.AsSpan(handleCount).Fill(-1);
        }

        /// <summary>
        /// Create an iterator for this storage.
        /// </summary>
        public Iterator Iterate() {
            return new Iterator(this);
        }
    }
}
