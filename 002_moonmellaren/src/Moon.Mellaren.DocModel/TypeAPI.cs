/*
 * Gives read access to a Document's type table, through lookups by guid and by enumerating every
 * type definition as a TypeDefinitionRef. Both go through the document's HashMap, which maps guids
 * to TypeDefinitionIndex values. The public struct Enumerator lets foreach run without the
 * interface, and RefEnumerator backs the IEnumerable interfaces. Both wrap the dictionary's own
 * enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel
{
    public readonly partial struct TypeAPI : IEnumerable<TypeDefinitionRef>
    {
        private readonly Document m_document;

        internal TypeAPI(Document document)
        {
            m_document = document;
        }

        /// <summary>
        /// Counts guid entries in the document's HashMap.
        /// </summary>
        public int Count => m_document.HashMap.Count;

        /// <summary>
        /// A lookup succeeds when TryGet returns a non-empty index, which is then turned into a
        /// ref. Otherwise the out value is default and the result is false.
        /// </summary>
        public bool TryLookup(Guid guid, out TypeDefinitionRef typeDefinition)
        {
            var found = m_document.TryGet(guid);
            if (!found.IsEmpty)
            {
                typeDefinition = found.ToRef(m_document);
                return true;
            }

            typeDefinition = default;
            return false;
        }

        public bool Contains(Guid guid)
        {
            return TryLookup(guid, out _);
        }

        public Enumerator GetEnumerator()
        {
            return new Enumerator(m_document);
        }

        IEnumerator<TypeDefinitionRef> IEnumerable<TypeDefinitionRef>.GetEnumerator() => new RefEnumerator(m_document);
        IEnumerator IEnumerable.GetEnumerator() => new RefEnumerator(m_document);

        /// <summary>
        /// As with the wrapped Dictionary enumerator, Current is meaningful only after MoveNext has
        /// returned true.
        /// </summary>
        public struct Enumerator
        {
            private readonly Document m_document;
            private Dictionary<Guid, TypeDefinitionIndex>.Enumerator m_typeEnumerator;

            internal Enumerator(Document document)
            {
                m_document = document;
                m_typeEnumerator = document.HashMap.GetEnumerator();
            }

            public bool MoveNext()
            {
                return m_typeEnumerator.MoveNext();
            }

            public TypeDefinitionRef Current => m_typeEnumerator.Current.Value.ToRef(m_document);
        }

        private partial class RefEnumerator : IEnumerator<TypeDefinitionRef>
        {
            private readonly Document m_document;
            private Dictionary<Guid, TypeDefinitionIndex>.Enumerator m_typeEnumerator;

            internal RefEnumerator(Document document)
            {
                m_document = document;
                m_typeEnumerator = document.HashMap.GetEnumerator();
            }

            public bool MoveNext() => m_typeEnumerator.MoveNext();
            public void Reset() { }

            public void Dispose()
            {
                m_typeEnumerator.Dispose();
            }

            public TypeDefinitionRef Current => m_typeEnumerator.Current.Value.ToRef(m_document);
            object IEnumerator.Current => Current;
        }
    }
}
