/*
 * Exposes a packed list of variant cases for foreach. The enumerator hands the remaining bytes and
 * the enum's underlying type to SVariantDefinition, whose constructor decodes one case and
 * advances the span.
 */
using System;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.Scanning
{
    [StructLayout(LayoutKind.Auto)]
    public readonly ref struct SVariantDefinitionList
    {
        public readonly int Count;
        
        readonly ReadOnlySpan<byte> m_variantList;

        readonly EnumUnderlyingType m_underlyingType;

        internal SVariantDefinitionList(int count, ReadOnlySpan<byte> variantList, EnumUnderlyingType underlyingType)
        {
            Count = count;
            m_variantList = variantList;
            m_underlyingType = underlyingType;
        }

        public Enumerator GetEnumerator() => new(m_variantList, m_underlyingType);
        
        public ref struct Enumerator
        {
            ReadOnlySpan<byte> m_remainder;
            
            readonly EnumUnderlyingType m_underlyingType;
            
            public SVariantDefinition Current { get; private set; }
            
            public Enumerator(ReadOnlySpan<byte> variantList, EnumUnderlyingType underlyingType)
            {
                m_remainder = variantList;
                m_underlyingType = underlyingType;
            }
            
            /// <summary>
            /// Stops when the bytes are exhausted; Count is not used here, so the number of cases
            /// produced depends on the span alone.
            /// </summary>
            public bool MoveNext()
            {
                if (m_remainder.IsEmpty)
                    return false;
                
                Current = new SVariantDefinition(ref m_remainder, m_underlyingType);
                
                return true;
            }
        }
    }
}
