/*
 * Keeps each type's implemented interfaces as a singly linked chain of InterfaceImpl nodes stored
 * in the document's InterfaceImplList table and reached from the type's InterfaceImplStart.
 * InterfaceImplList is a ref view over one TypeDefinition that pushes new nodes onto the head of
 * the chain, unlinks nodes on removal, and walks the chain for Count and enumeration.
 * RawEnumerator yields the stored raw references, and Enumerator wraps it to turn each one into a
 * TypeReference bound to the same Document.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.DocModel
{
    /// <summary>
    /// Same zero-means-empty handle as FieldDefinitionIndex, for variant definitions; ToRef goes
    /// through a static Document method.
    /// </summary>
    [DebuggerDisplay("VariantDefinition({Index})")]
    struct VariantDefinitionIndex
        : IEquatable<VariantDefinitionIndex>
    {
        internal int Index;

        public VariantDefinitionIndex() : this(0) { }
        public VariantDefinitionIndex(int index) { Index = index; }
        public readonly bool IsEmpty => Index == 0;

        public readonly VariantDefinitionRef ToRef(Document document) => Document.CreateVariantRef(document, this);

        public readonly bool Equals(VariantDefinitionIndex other) => Index == other.Index;
        public override readonly bool Equals(object? obj) => obj is VariantDefinitionIndex other && Equals(other);
        public override readonly int GetHashCode() => Index.GetHashCode();
        public static bool operator ==(VariantDefinitionIndex left, VariantDefinitionIndex right) => left.Equals(right);
        public static bool operator !=(VariantDefinitionIndex left, VariantDefinitionIndex right) => !left.Equals(right);
    }

    [StructLayout(LayoutKind.Auto)]
    [UsageRestriction(UsageRestrictionFlags.All)]
    [Friend(typeof(TypeDefinition))]
    [Friend(typeof(InterfaceImplList))]
    struct InterfaceImpl
    {
        public readonly InterfaceImplIndex Index;
        /// <summary>
        /// m_implementer points back at the owning type, m_next links to the next node of the same
        /// type with an empty index ending the chain, and m_interface holds the implemented
        /// interface in raw form.
        /// </summary>
        [Private] internal TypeDefinitionIndex m_implementer;
        [Private] internal InterfaceImplIndex m_next;
        [Private] internal TypeReference.Raw m_interface;

        internal InterfaceImpl(InterfaceImplIndex index)
        {
            Index = index;
        }
    }
    public ref struct InterfaceImplList
    {
        readonly Span<TypeDefinition> m_typeSpan;

        internal InterfaceImplList(ref TypeDefinition type)
        {
            m_typeSpan = new(ref type);
        }

        public readonly int Count
        {
            get
            {
                // Walks the whole chain, one step per interface.
                int count = 0;
                foreach (var _ in GetRawEnumerator())
                    count++;
                return count;
            }
        }

        internal void Add(TypeReference.Raw @interface)
        {
            ref TypeDefinition type = ref m_typeSpan[0];
            // The new node becomes the head, so enumeration yields interfaces newest first: adding
            // A then B yields B, A. Duplicates are not checked, so adding the same interface twice
            // makes two nodes.
            InterfaceImplIndex index = type.Document.AllocateInterfaceImpl();
            // The node is taken by ref from the table so the writes below land in the stored node.
            ref InterfaceImpl impl = ref type.Document.InterfaceImplList[index];
            impl.m_implementer = type.Index;
            impl.m_interface = @interface;
            impl.m_next = type.InterfaceImplStart;
            type.InterfaceImplStart = index;
        }

        public void Add(TypeReference @interface) => Add(@interface.ToRaw());

        internal void Remove(TypeReference.Raw @interface)
        {
            ref TypeDefinition type = ref m_typeSpan[0];
            // previous stays default until a non-matching node has been passed, so an empty
            // previous means the match is the head and InterfaceImplStart must be moved.
            InterfaceImplIndex previous = default;
            // Only the first node whose raw interface equals the argument is unlinked, by changing
            // links alone; with no match the chain is left unchanged.
            for (var current = type.InterfaceImplStart; !current.IsEmpty; current = type.Document.InterfaceImplList[current].m_next)
            {
                if (!type.Document.InterfaceImplList[current].m_interface.Equals(@interface))
                {
                    previous = current;
                    continue;
                }

                if (previous.IsEmpty)
                    type.InterfaceImplStart = type.Document.InterfaceImplList[current].m_next;
                else
                    type.Document.InterfaceImplList[previous].m_next = type.Document.InterfaceImplList[current].m_next;
                return;
            }
        }

        public void Remove(TypeReference @interface) => Remove(@interface.ToRaw());

        public readonly Enumerator GetEnumerator() => new(this);

        internal readonly RawEnumerator GetRawEnumerator() => new(this);

        public struct Enumerator
        {
            RawEnumerator m_raw;

            internal Enumerator(InterfaceImplList list)
            {
                m_raw = list.GetRawEnumerator();
            }

            public bool MoveNext() => m_raw.MoveNext();
            public TypeReference Current => TypeReference.FromRaw(m_raw.Document,
                m_raw.Current);
        }
        internal struct RawEnumerator
        {
            internal readonly Document Document;
            InterfaceImplIndex m_current;
            InterfaceImplIndex m_next;

            internal RawEnumerator(InterfaceImplList list)
            {
                Document = list.m_typeSpan[0].Document;
                // m_current starts empty and m_next at the head; each MoveNext reads the successor
                // of the node it moves onto.
                m_current = default;
                m_next = list.m_typeSpan[0].InterfaceImplStart;
            }

            public bool MoveNext()
            {
                if (m_next.IsEmpty)
                    return false;

                m_current = m_next;
                m_next = Document.InterfaceImplList[m_current].m_next;
                return true;
            }
            public TypeReference.Raw Current => Document.InterfaceImplList[m_current].m_interface;
            /// <summary>
            /// Returning itself lets the raw enumerator be used directly in foreach, as Count does.
            /// </summary>
            public RawEnumerator GetEnumerator() => this;
        }
    }
}
