/*
 * Reads the base-type and interface header of a type definition from a byte span. For every kind
 * except Variant, it reads a one-byte has-base flag, then the base type reference if the flag is
 * set, then a one-byte interface count, and keeps the rest of the span for Interfaces to read. A
 * Variant leaves every field at its default.
 */
using System;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.Scanning
{
    [StructLayout(LayoutKind.Auto)]
    public readonly ref struct SBaseAndInterfaceDefinition
    {
        /// <summary>
        /// Only assigned when HasBaseType is true; otherwise it stays default and should not be
        /// read.
        /// </summary>
        internal readonly STypeReference BaseTypeMaybeUninitialized;
        readonly int m_typeParameterCount;

        public readonly bool HasBaseType;
        readonly byte m_interfaceCount;
        readonly ReadOnlySpan<byte> m_interfaceReferences;

        public STypeReferenceList Interfaces => new(m_interfaceCount, m_interfaceReferences, m_typeParameterCount);
        
        public SBaseAndInterfaceDefinition(
            TypeDefinitionKind kind,
            ReadOnlySpan<byte> data,
            int typeParameterCount)
        {
            m_typeParameterCount = typeParameterCount;

            if (kind != TypeDefinitionKind.Variant)
            {
                HasBaseType = data[0] == 1;
                data = data[1..];

                if (HasBaseType)
                {
                    // The reference is parsed through ref data, so the span moves past the base
                    // reference before the count byte is read.
                    BaseTypeMaybeUninitialized = new STypeReference(ref data, typeParameterCount);
                }

                m_interfaceCount = data[0];
                data = data[1..];

                m_interfaceReferences = data;
            }
        }
    }
}
