/*
 * Defines handles for definitions kept inside a Document, and a list view over the members of one
 * type definition. The index structs hold a bare integer, the Ref structs also carry their owning
 * Document, and each kind converts to the other through Document methods; index 0 means empty in
 * both. MemberList<T> holds a one-element span over a TypeDefinition and forwards every operation
 * to a shared per-T list object, so changes land on the type itself. Its Enumerator walks by
 * position and re-reads Count on each step, which is what lets RemoveCurrent delete members during
 * a loop.
 */
using System;
using System.Diagnostics;
using static Moon.Collections.IntrusiveLinkedList;

namespace Moon.Mellaren.DocModel
{
    /// <summary>
    /// Two indices are equal whenever their integers match; nothing records which document they
    /// came from.
    /// </summary>
    [DebuggerDisplay("FieldDefinition({Index})")]
    struct FieldDefinitionIndex : IEquatable<FieldDefinitionIndex>
    {
        internal int Index;

        /// <summary>
        /// The parameterless constructor gives index 0, the empty value, the same as default.
        /// </summary>
        public FieldDefinitionIndex() : this(0) { }
        public FieldDefinitionIndex(int index) { Index = index; }
        public readonly bool IsEmpty => Index == 0;

        public readonly FieldDefinitionRef ToRef(Document document) => document.CreateFieldRef(this);

        public readonly bool Equals(FieldDefinitionIndex other) => Index == other.Index;
        public override readonly bool Equals(object? obj) => obj is FieldDefinitionIndex other && Equals(other);
        public override readonly int GetHashCode() => Index.GetHashCode();
        public static bool operator ==(FieldDefinitionIndex left, FieldDefinitionIndex right) => left.Equals(right);
        public static bool operator !=(FieldDefinitionIndex left, FieldDefinitionIndex right) => !left.Equals(right);
    }
    /// <summary>
    /// Equality needs the same Document instance and the same index, while the hash uses only the
    /// index, so refs with equal indices from different documents hash alike but stay unequal.
    /// </summary>
    public struct FieldDefinitionRef
        : IEquatable<FieldDefinitionRef>
    {
        internal Document Document;
        internal int Index;

        internal FieldDefinitionRef(DocModel.Document document, int index)
        {
            Document = document;
            Index = index;
        }

        public readonly bool IsEmpty => Index == 0;

        internal readonly FieldDefinitionIndex ToIndex(Document document) => document.ToFieldIndex(this);

        public readonly bool Equals(FieldDefinitionRef other) => Document == other.Document && Index == other.Index;
        public override readonly bool Equals(object? obj) => obj is FieldDefinitionRef other && Equals(other);
        public override readonly int GetHashCode() => Index.GetHashCode();
        public static bool operator ==(FieldDefinitionRef left, FieldDefinitionRef right) => left.Equals(right);
        public static bool operator !=(FieldDefinitionRef left, FieldDefinitionRef right) => !left.Equals(right);
    }
    /// <summary>
    /// Same shape and equality rules as FieldDefinitionRef, for variant definitions.
    /// </summary>
    public struct VariantDefinitionRef
        : IEquatable<VariantDefinitionRef>
    {
        internal Document Document;
        internal int Index;

        internal VariantDefinitionRef(DocModel.Document document, int index)
        {
            Document = document;
            Index = index;
        }

        public readonly bool IsEmpty => Index == 0;

        internal readonly VariantDefinitionIndex ToIndex(DocModel.Document document) => document.ToVariantIndex(this);

        public readonly bool Equals(VariantDefinitionRef other) => Document == other.Document && Index == other.Index;
        public override readonly bool Equals(object? obj) => obj is VariantDefinitionRef other && Equals(other);
        public override readonly int GetHashCode() => Index.GetHashCode();
        public static bool operator ==(VariantDefinitionRef left, VariantDefinitionRef right) => left.Equals(right);
        public static bool operator !=(VariantDefinitionRef left, VariantDefinitionRef right) => !left.Equals(right);
    }
    /// <summary>
    /// Same shape and equality rules as FieldDefinitionRef, for record definitions.
    /// </summary>
    public struct RecordDefinitionRef
        : IEquatable<RecordDefinitionRef>
    {
        internal Document Document;
        internal int Index;

        internal RecordDefinitionRef(DocModel.Document document, int index)
        {
            Document = document;
            Index = index;
        }

        public readonly bool IsEmpty => Index == 0;

        internal readonly RecordDefinitionIndex ToIndex(DocModel.Document document) => document.ToRecordIndex(this);

        public readonly bool Equals(RecordDefinitionRef other) => Document == other.Document && Index == other.Index;
        public override readonly bool Equals(object? obj) => obj is RecordDefinitionRef other && Equals(other);
        public override readonly int GetHashCode() => Index.GetHashCode();
        public static bool operator ==(RecordDefinitionRef left, RecordDefinitionRef right) => left.Equals(right);
        public static bool operator !=(RecordDefinitionRef left, RecordDefinitionRef right) => !left.Equals(right);
    }

    public ref partial struct MemberList<T>
        where T : struct
    {
        /// <summary>
        /// One-element span over the caller's TypeDefinition, so every call reads and writes the
        /// type through the original reference rather than through a copy.
        /// </summary>
        readonly Span<TypeDefinition> m_typeSpan;
        /// <summary>
        /// Resolved once per T; if MemberListFor returns an object that is not this generic type
        /// for T, the cast throws during static initialization.
        /// </summary>
        internal static readonly DoubleBackRefCount<Document, TypeDefinition, T> List = (DoubleBackRefCount<Document, TypeDefinition, T>)TypeDefinition.MemberListFor(typeof(T));
        /// <summary>
        /// Bumped by every mutating call on this view; each new view starts at 0, and enumerators
        /// copy it.
        /// </summary>
        int m_version;

        internal MemberList(ref TypeDefinition type)
        {
            m_typeSpan = new(ref type);
            m_version = 0;
        }

        private void IncrementVersion() => m_version++;

        /// <summary>
        /// Membership check against this type; it keeps InsertBefore, InsertAfter and Remove from
        /// acting on a member that belongs to another type's list.
        /// </summary>
        private readonly bool IsMemberOwnedByThisList(ref T element) => List.IsInList(ref m_typeSpan[0], ref element);

        public readonly int IndexOf(ref T member) => List.IndexOf(ref m_typeSpan[0], ref member);

        public void AddFirst(ref T member)
        {
            List.AddFirst(ref m_typeSpan[0], ref member);
            IncrementVersion();
        }

        public void AddLast(ref T member)
        {
            List.AddLast(ref m_typeSpan[0], ref member);
            IncrementVersion();
        }

        public void InsertBefore(ref T existingMember, ref T memberToInsert)
        {
            if (!IsMemberOwnedByThisList(ref existingMember))
                throw new ArgumentException("The existing element specified is not part of the list to insert into.");
            List.InsertBefore(m_typeSpan[0].Document, ref existingMember, ref memberToInsert);
            IncrementVersion();
        }

        public void InsertAfter(ref T existingMember, ref T memberToInsert)
        {
            if (!IsMemberOwnedByThisList(ref existingMember))
                throw new ArgumentException("The existing element specified is not part of the list to insert into.");
            List.InsertAfter(m_typeSpan[0].Document, ref existingMember, ref memberToInsert);
            IncrementVersion();
        }

        /// <summary>
        /// Index 0 goes to AddFirst and index Count to AddLast, since this[Count] has no member to
        /// insert before; any other index inserts before the member now there, so with Count 3 and
        /// index 1 the new member lands ahead of the old second member.
        /// </summary>
        public void InsertAt(int index, ref T member)
        {
            switch (index)
            {
                case 0:
                    AddFirst(ref member);
                    break;
                case var _ when index == Count:
                    AddLast(ref member);
                    break;
                default:
                    InsertBefore(ref this[index], ref member);
                    break;
            }
        }
        public void Remove(ref T member)
        {
            if (!IsMemberOwnedByThisList(ref member))
                throw new ArgumentException("Cannot remove the member because it is not a member of this list.");
            List.Remove(m_typeSpan[0].Document, ref member);
            IncrementVersion();
        }

        /// <summary>
        /// Asked of the shared list on every read, never cached.
        /// </summary>
        public int Count => List.Count(ref m_typeSpan[0]);

        /// <summary>
        /// Returns a ref into the type's member storage, so writes through it change the stored
        /// member.
        /// </summary>
        public readonly ref T this[int index] => ref m_typeSpan[0].Member<T>(index);

        public Enumerator GetEnumerator() => new(this);

        public ref partial struct Enumerator
        {
            readonly Span<TypeDefinition> m_typeSpan;
            int m_version;
            int m_currentIndex;
            /// <summary>
            /// m_currentIndex starts at -1, before any position; m_nextIndex is the position the
            /// next MoveNext yields.
            /// </summary>
            int m_nextIndex;

            public Enumerator(MemberList<T> list)
            {
                m_typeSpan = list.m_typeSpan;
                m_version = list.m_version;
                m_currentIndex = -1;
                m_nextIndex = 0;
            }

            public bool MoveNext()
            {
                // A fresh view is built on each step so the live Count is used, and removals made
                // during the loop end the walk at the right place.
                var list = new MemberList<T>(ref m_typeSpan[0]);
                if (m_nextIndex >= list.Count)
                    return false;
                m_currentIndex = m_nextIndex++;
                return true;
            }

            /// <summary>
            /// Returns a copy of the member, so changes to it are not written back.
            /// </summary>
            public readonly T Current => new MemberList<T>(ref m_typeSpan[0])[m_currentIndex];

            /// <summary>
            /// Removes the member at the current position, then sets m_nextIndex back to it so the
            /// member that moved into that slot is not skipped: at position 1 of 3, the next
            /// MoveNext yields position 1 again, the former third member, and the walk stops after
            /// it because Count is now 2.
            /// </summary>
            public void RemoveCurrent()
            {
                var list = new MemberList<T>(ref m_typeSpan[0]);
                list.Remove(ref list[m_currentIndex]);
                m_nextIndex = m_currentIndex;
            }
        }
    }

    public static class MemberListExtensions
    {
        /// <summary>
        /// Linear scan in list order returning the first record whose FieldName equals name by
        /// ordinal string comparison, with its position; null when none match, and the record is
        /// converted to its ref type in the tuple.
        /// </summary>
        public static (int, RecordDefinitionRef)? GetByName(this MemberList<RecordDefinition> records, string name)
        {
            int index = 0;
            foreach (var record in records)
            {
                if (record.FieldName == name)
                    return (index, record);
                index++;
            }
            return null;
        }
        /// <summary>
        /// Same scan for fields, matching on Name.
        /// </summary>
        public static (int, FieldDefinitionRef)? GetByName(this MemberList<FieldDefinition> fields, string name)
        {
            int index = 0;
            foreach (var field in fields)
            {
                if (field.Name == name)
                    return (index, field);
                index++;
            }
            return null;
        }
        /// <summary>
        /// The array is sized from Count before the walk and filled in list order, each element
        /// converted to its ref type.
        /// </summary>
        public static RecordDefinitionRef[] ToArray(this MemberList<RecordDefinition> records)
        {
            var array = new RecordDefinitionRef[records.Count];
            int index = 0;
            foreach (var record in records)
                array[index++] = record;
            return array;
        }
        public static FieldDefinitionRef[] ToArray(this MemberList<FieldDefinition> fields)
        {
            var array = new FieldDefinitionRef[fields.Count];
            int index = 0;
            foreach (var field in fields)
                array[index++] = field;
            return array;
        }
    }
}
