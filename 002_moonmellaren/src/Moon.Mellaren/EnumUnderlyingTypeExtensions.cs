/*
 * Maps each of the eight integer enum backing kinds to its layout, size and C# keyword, and reads,
 * writes and range-checks raw values carried as ulong. Signed kinds are sign-extended into the
 * ulong on read, so an sbyte -1 becomes 0xFFFFFFFFFFFFFFFF, and DoesValueFit and WriteTo read the
 * ulong the same way. Any value outside the eight named kinds throws InvalidOperationException.
 */
using System;
using System.Runtime.InteropServices;
using Moon.Mellaren.DocModel;
using Moon.Mellaren.Util;

namespace Moon.Mellaren
{
    static class EnumUnderlyingTypeExtensions
    {
        public static int GetSize(this EnumUnderlyingType underlyingType)
        {
            // The size comes from the layout's Length, so it follows the mapping in GetTypeLayout.
            return underlyingType.GetTypeLayout().Length;
        }

        public static void AssertIsDefined(this EnumUnderlyingType value)
        {
            if (!Enum.IsDefined(typeof(EnumUnderlyingType), value))
            {
                // Unlike the Assert helpers, this throws an exception rather than ending the
                // process.
                throw new InvalidOperationException($"The value of type EnumUnderlyingType has an undefined value of {value} ({(byte)value}).");
            }
        }

        public static TypeLayout GetTypeLayout(this EnumUnderlyingType underlyingType)
        {
            return underlyingType switch
            {
                EnumUnderlyingType.SByte => TypeLayout.Int8,
                EnumUnderlyingType.Byte => TypeLayout.UInt8,
                EnumUnderlyingType.Int16 => TypeLayout.Int16,
                EnumUnderlyingType.UInt16 => TypeLayout.UInt16,
                EnumUnderlyingType.Int32 => TypeLayout.Int32,
                EnumUnderlyingType.UInt32 => TypeLayout.UInt32,
                EnumUnderlyingType.Int64 => TypeLayout.Int64,
                EnumUnderlyingType.UInt64 => TypeLayout.UInt64,
                _ => throw new InvalidOperationException("Undefined enum type")
            };
        }

        public static string GetCSharpIdentifier(this EnumUnderlyingType underlyingType)
        {
            return underlyingType switch
            {
                EnumUnderlyingType.SByte => "sbyte",
                EnumUnderlyingType.Byte => "byte",
                EnumUnderlyingType.Int16 => "short",
                EnumUnderlyingType.UInt16 => "ushort",
                EnumUnderlyingType.Int32 => "int",
                EnumUnderlyingType.UInt32 => "uint",
                EnumUnderlyingType.Int64 => "long",
                EnumUnderlyingType.UInt64 => "ulong",
                _ => throw new InvalidOperationException("Undefined enum type")
            };
        }

        public static ulong ReadFrom(this EnumUnderlyingType underlyingType, ref ReadOnlySpan<byte> remainder)
        {
            var result = underlyingType switch
            {
                EnumUnderlyingType.SByte => unchecked((ulong)MemoryMarshal.Read<sbyte>(remainder)),
                EnumUnderlyingType.Byte => MemoryMarshal.Read<byte>(remainder),
                EnumUnderlyingType.Int16 => unchecked((ulong)MemoryMarshal.Read<short>(remainder)),
                EnumUnderlyingType.UInt16 => MemoryMarshal.Read<ushort>(remainder),
                EnumUnderlyingType.Int32 => unchecked((ulong)MemoryMarshal.Read<int>(remainder)),
                EnumUnderlyingType.UInt32 => MemoryMarshal.Read<uint>(remainder),
                EnumUnderlyingType.Int64 => unchecked((ulong)MemoryMarshal.Read<long>(remainder)),
                EnumUnderlyingType.UInt64 => MemoryMarshal.Read<ulong>(remainder),
                _ => throw new InvalidOperationException("Undefined enum type")
            };

            // The span advances by the type's size only after a successful read; an undefined kind
            // throws before this point.
            remainder = remainder[underlyingType.GetSize()..];
            return result;
        }

        public static bool DoesValueFit(this EnumUnderlyingType underlyingType, ulong asUInt64)
        {
            return underlyingType switch
            {
                EnumUnderlyingType.SByte => unchecked((sbyte)(asUInt64)) == unchecked((long)asUInt64),
                EnumUnderlyingType.Byte => unchecked((byte)(asUInt64)) == asUInt64,
                EnumUnderlyingType.Int16 => unchecked((short)(asUInt64)) == unchecked((long)asUInt64),
                EnumUnderlyingType.UInt16 => unchecked((ushort)(asUInt64)) == asUInt64,
                EnumUnderlyingType.Int32 => unchecked((int)(asUInt64)) == unchecked((long)asUInt64),
                EnumUnderlyingType.UInt32 => unchecked((uint)(asUInt64)) == asUInt64,
                EnumUnderlyingType.Int64 => unchecked((long)(asUInt64)) == unchecked((long)asUInt64),
                EnumUnderlyingType.UInt64 => unchecked((ulong)(asUInt64)) == asUInt64,
                _ => throw new InvalidOperationException("Undefined enum type")
            };
        }

        public static void WriteTo(this EnumUnderlyingType underlyingType, ref BlockWriter writer, ulong rawValue)
        {
            // WriteUnmanaged stores host byte order, matching ReadFrom on the same machine rather
            // than the little-endian SerializeLittleEndian.
            switch (underlyingType)
            {
                case EnumUnderlyingType.SByte: writer.WriteUnmanaged((sbyte)rawValue); break;
                case EnumUnderlyingType.Byte: writer.WriteUnmanaged((byte)rawValue); break;
                case EnumUnderlyingType.Int16: writer.WriteUnmanaged((short)rawValue); break;
                case EnumUnderlyingType.UInt16: writer.WriteUnmanaged((ushort)rawValue); break;
                case EnumUnderlyingType.Int32: writer.WriteUnmanaged((int)rawValue); break;
                case EnumUnderlyingType.UInt32: writer.WriteUnmanaged((uint)rawValue); break;
                case EnumUnderlyingType.Int64: writer.WriteUnmanaged((long)rawValue); break;
                case EnumUnderlyingType.UInt64: writer.WriteUnmanaged((ulong)rawValue); break;
                default: throw new InvalidOperationException("Undefined enum type");
            }
        }
    }
}
