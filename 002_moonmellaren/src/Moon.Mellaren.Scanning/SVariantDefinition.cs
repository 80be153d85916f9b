/*
 * Decodes one variant case from a byte span and moves the span past it. The layout is one byte
 * whose low seven bits give the name length, then the name bytes, then a value read at the width
 * of the enum's underlying type in the platform's byte order and widened to 64 bits. Each entry
 * reserves eight bytes for its value, whatever the width.
 */
using System;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.Scanning
{
    [StructLayout(LayoutKind.Auto)]
    public readonly ref struct SVariantDefinition
    {
        public readonly ulong AsUInt64;
        
        /// <summary>
        /// The narrower accessors truncate AsUInt64, and the signed ones reinterpret the low bits
        /// as signed.
        /// </summary>
        public byte AsByte
        {
            get
            {
                return (byte)AsUInt64;
            }
        }
        
        public uint AsUInt16
        {
            get
            {
                return (ushort)AsUInt64;
            }
        }
        
        public uint AsUInt32
        {
            get
            {
                return (uint)AsUInt64;
            }
        }
        
        public sbyte AsSByte
        {
            get
            {
                return (sbyte)AsUInt64;
            }
        }
        
        public int AsInt16
        {
            get
            {
                return (short)AsUInt64;
            }
        }
        
        public int AsInt32
        {
            get
            {
                return (int)AsUInt64;
            }
        }
        
        public long AsInt64
        {
            get
            {
                return (long)AsUInt64;
            }
        }
        
        public readonly ReadOnlySpan<byte> Name;

        internal SVariantDefinition(scoped ref ReadOnlySpan<byte> remainder, EnumUnderlyingType underlyingType)
        {
            // The top bit of the first byte is masked off and plays no part in the name length.
            var nameLengthFrom1To127 = remainder[0] & 0x7F;
            Name = remainder.Slice(1, nameLengthFrom1To127);
            
            var valueRemainder = remainder[(1 + nameLengthFrom1To127)..];
            ulong valueAsUInt64 = underlyingType switch
            {
                EnumUnderlyingType.Byte or EnumUnderlyingType.SByte => valueRemainder[0],

                EnumUnderlyingType.Int16 or EnumUnderlyingType.UInt16 =>
                    BitConverter.ToUInt16(valueRemainder),

                EnumUnderlyingType.Int32 or EnumUnderlyingType.UInt32 =>
                    BitConverter.ToUInt32(valueRemainder),

                EnumUnderlyingType.Int64 or EnumUnderlyingType.UInt64 =>
                    BitConverter.ToUInt64(valueRemainder),

                _ => throw new NotSupportedException()
            };
            // Signed widths are sign-extended and unsigned ones are zero-filled. For example, an
            // SByte byte 0xFF gives -1 through AsInt64 and 0xFFFFFFFFFFFFFFFF through AsUInt64,
            // while a Byte 0xFF stays 255.
            AsUInt64 = underlyingType switch
            {
                EnumUnderlyingType.Byte => valueAsUInt64,
                
                EnumUnderlyingType.SByte => (ulong)(sbyte)(byte)valueAsUInt64,

                EnumUnderlyingType.UInt16 =>
                    valueAsUInt64 & 0xFFFF,
                
                EnumUnderlyingType.UInt32 =>
                    valueAsUInt64 & 0xFFFFFFFF,
                   
                EnumUnderlyingType.Int16 =>
                    (ulong)(short)(ushort)valueAsUInt64,
                
                EnumUnderlyingType.Int32 =>
                    (ulong)(int)(uint)valueAsUInt64,
                
                EnumUnderlyingType.Int64 =>
                    (ulong)(long)valueAsUInt64,
                
                _ => valueAsUInt64
            };
            
            // Example: a two-byte name puts the value at offset 3 and the next entry at offset 11.
            remainder = remainder[(1 + nameLengthFrom1To127 + sizeof(ulong))..];
        }
    }
}
