/*
 * Three formatters move arrays of Quantum navigation structs (links, vertices and mesh grid cells)
 * to and from MessagePack byte buffers as raw memory. Each one subclasses UnsafeBlitFormatterBase
 * and supplies a type code, a per-element byte size and two copy routines. The copy routines pin
 * the managed array and the byte buffer, then copy byteLength bytes with no per-field encoding.
 * The bytes therefore follow each struct's in-memory layout.
 */
#pragma warning disable 168
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 612
#pragma warning disable 649

namespace MessagePack.Quantum.Extension.Formatters
{
    using System;
    using MessagePack;

    /// <summary>
    /// Uses type code 102 with 4 bytes per element; each formatter in this file has its own code,
    /// 102, 103 or 104.
    /// </summary>
    public unsafe class NavLinkArrayBlitFormatter : MessagePack.Unity.Extension.UnsafeBlitFormatterBase<global::Quantum.NavLink>
    {
        protected override sbyte TypeCode
        {
            get
            {
                return 102;  // NavLink
            }
        }

        protected override int StructLength
        {
            get
            {
                // Bytes per NavLink: at 4 bytes each, 25 links occupy 100 bytes.
                return 4;
            }
        }

        protected override void CopySerializeUnsafe(global::Quantum.NavLink[] src, ref byte[] dest, int destOffset, int byteLength)
        {
            // Pinning through element 0 means src must hold at least one element, or the indexer
            // throws.
            fixed (global::Quantum.NavLink* src2 = &src[0])
            fixed (byte* dest2 = &dest[destOffset])
            {
                byte* src3 = ((byte*)src2);
                // Both size arguments are byteLength, so the caller must ensure dest holds
                // byteLength bytes starting at destOffset; the copy does not check the real buffer
                // size.
                Buffer.MemoryCopy(src3, dest2, byteLength, byteLength);
            }
        }

        protected override void CopyDeserializeUnsafe(ref byte[] src, int srcOffset, ref global::Quantum.NavLink[] dest, int byteLength)
        {
            fixed (byte* src2 = &src[srcOffset])
            fixed (global::Quantum.NavLink* dest3 = &dest[0])
            {
                byte* dest4 = ((byte*)dest3);
                Buffer.MemoryCopy(src2, dest4, byteLength, byteLength);
            }
        }
    }
    public unsafe class NavVertexArrayBlitFormatter : MessagePack.Unity.Extension.UnsafeBlitFormatterBase<global::Quantum.NavVertex>
    {
        protected override sbyte TypeCode
        {
            get
            {
                return 103;  // NavVertex
            }
        }

        protected override int StructLength
        {
            get
            {
                // At 8 bytes per vertex, 10 vertices span 80 bytes.
                return 8;
            }
        }

        protected override void CopySerializeUnsafe(global::Quantum.NavVertex[] src, ref byte[] dest, int destOffset, int byteLength)
        {
            fixed (global::Quantum.NavVertex* src2 = &src[0])
            fixed (byte* dest2 = &dest[destOffset])
            {
                byte* src3 = ((byte*)src2);
                Buffer.MemoryCopy(src3, dest2, byteLength, byteLength);
            }
        }

        protected override void CopyDeserializeUnsafe(ref byte[] src, int srcOffset, ref global::Quantum.NavVertex[] dest, int byteLength)
        {
            fixed (byte* src2 = &src[srcOffset])
            fixed (global::Quantum.NavVertex* dest3 = &dest[0])
            {
                byte* dest4 = ((byte*)dest3);
                Buffer.MemoryCopy(src2, dest4, byteLength, byteLength);
            }
        }
    }
    public unsafe class MeshGridCellArrayBlitFormatter : MessagePack.Unity.Extension.UnsafeBlitFormatterBase<global::Quantum.MeshGrid.Cell>
    {
        protected override sbyte TypeCode
        {
            get
            {
                return 104;  // Quantum.MeshGrid.Cell
            }
        }

        protected override int StructLength
        {
            get
            {
                // Each cell is copied as an 88-byte block, so 3 cells span 264 bytes.
                return 88;
            }
        }

        protected override void CopySerializeUnsafe(global::Quantum.MeshGrid.Cell[] src, ref byte[] dest, int destOffset, int byteLength)
        {
            fixed (global::Quantum.MeshGrid.Cell* src2 = &src[0])
            fixed (byte* dest2 = &dest[destOffset])
            {
                byte* src3 = ((byte*)src2);
                Buffer.MemoryCopy(src3, dest2, byteLength, byteLength);
            }
        }

        protected override void CopyDeserializeUnsafe(ref byte[] src, int srcOffset, ref global::Quantum.MeshGrid.Cell[] dest, int byteLength)
        {
            // srcOffset marks where the raw cell bytes begin in src, and byteLength bytes are read
            // from there.
            fixed (byte* src2 = &src[srcOffset])
            fixed (global::Quantum.MeshGrid.Cell* dest3 = &dest[0])
            {
                byte* dest4 = ((byte*)dest3);
                Buffer.MemoryCopy(src2, dest4, byteLength, byteLength);
            }
        }
    }
}
