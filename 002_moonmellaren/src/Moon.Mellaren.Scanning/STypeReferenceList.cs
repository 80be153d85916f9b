/*
 * Exposes a run of encoded type references as a byte span that can be walked with foreach. Each
 * step decodes one STypeReference from the front of the remaining bytes, passing the type
 * parameter count it needs, and the decoder advances the span past what it read.
 */
using System;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.Scanning
{
    [StructLayout(LayoutKind.Auto)]
    public readonly ref struct STypeReferenceList
    {
        public readonly int Count;
        
        readonly ReadOnlySpan<byte> m_data;

        readonly int m_typeParameterCount;
        
        public STypeReferenceList(int count, ReadOnlySpan<byte> data, int typeParameterCount)
        {
            Count = count;
            m_data = data;
            m_typeParameterCount = typeParameterCount;
        }

        public Enumerator GetEnumerator() => new(m_data, m_typeParameterCount);
        
        public ref struct Enumerator
        {
            ReadOnlySpan<byte> m_remainder;
            
            readonly int m_typeParameterCount;
            
            public STypeReference Current { get; private set; }
            
            public Enumerator(ReadOnlySpan<byte> data, int typeParameterCount)
            {
                m_remainder = data;
                m_typeParameterCount = typeParameterCount;
            }
            
            /// <summary>
            /// Enumeration ends when the bytes run out; Count is not consulted, so the span alone
            /// decides how many items are produced.
            /// </summary>
            public bool MoveNext()
            {
                if (m_remainder.IsEmpty)
                    return false;
                
                Current = new STypeReference(ref m_remainder, m_typeParameterCount);
                
                return true;
            }
        }
    }
}
