// Stand-in for the game's MessagePack Unity/vendor extension (MessagePack.Unity.Extension and the helpers it adds
// to MessagePack.Formatters), which MessagePack v1's NuGet package doesn't carry. MemoryPack does the MemoryPackable work.
using System;
using MessagePack.Formatters;
using Photon.Deterministic;
using Quantum;

namespace MessagePack.Unity.Extension
{
    /// <summary>Writes an array of blittable structs as one extension block (<c>TypeCode</c>, raw bytes).</summary>
    public abstract class UnsafeBlitFormatterBase<T> : IMessagePackFormatter<T[]> where T : struct
    {
        protected abstract sbyte TypeCode { get; }
        protected abstract int StructLength { get; }
        protected abstract void CopySerializeUnsafe(T[] src, ref byte[] dest, int destOffset, int byteLength);
        protected abstract void CopyDeserializeUnsafe(ref byte[] src, int srcOffset, ref T[] dest, int byteLength);

        public int Serialize(ref byte[] bytes, int offset, T[] value, IFormatterResolver formatterResolver)
        {
            if (value == null) return MessagePackBinary.WriteNil(ref bytes, offset);
            var byteLength = value.Length * StructLength;
            var headerLength = MessagePackBinary.WriteExtensionFormatHeader(ref bytes, offset, TypeCode, byteLength);
            MessagePackBinary.EnsureCapacity(ref bytes, offset + headerLength, byteLength);
            if (byteLength > 0) CopySerializeUnsafe(value, ref bytes, offset + headerLength, byteLength);
            return headerLength + byteLength;
        }

        public T[] Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }
            var header = MessagePackBinary.ReadExtensionFormatHeader(bytes, offset, out readSize);
            if (header.TypeCode != TypeCode) throw new InvalidOperationException("Invalid typeCode: " + header.TypeCode + ", expected " + TypeCode);
            var byteLength = (int)header.Length;
            var result = new T[byteLength / StructLength];
            if (byteLength > 0) CopyDeserializeUnsafe(ref bytes, offset + readSize, ref result, byteLength);
            readSize += byteLength;
            return result;
        }
    }

    public static class MessagePackExtensions
    {
        /// <summary>Writes the MemoryPack form of <paramref name="value"/> as one MessagePack binary.</summary>
        public static int WriteMemoryPackable<T>(ref byte[] bytes, int offset, T value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteBytes(ref bytes, offset, global::MemoryPack.MemoryPackSerializer.Serialize(value));
        }

        public static int DeserializeMemoryPackableValue<T>(byte[] bytes, int offset, IFormatterResolver formatterResolver, ref T value)
        {
            var data = MessagePackBinary.ReadBytes(bytes, offset, out var readSize);
            global::MemoryPack.MemoryPackSerializer.Deserialize(data, ref value);
            return readSize;
        }
    }
}

namespace MessagePack.Formatters
{
    /// <summary>Writes an asset by reference: its guid, or nil.</summary>
    public sealed class AssetRefFormatter<T> : IMessagePackFormatter<T> where T : AssetObject, new()
    {
        public static readonly AssetRefFormatter<T> Instance = new AssetRefFormatter<T>();

        public int Serialize(ref byte[] bytes, int offset, T value, IFormatterResolver formatterResolver)
        {
            return value == null ? MessagePackBinary.WriteNil(ref bytes, offset) : MessagePackBinary.WriteInt64(ref bytes, offset, value.Guid.Value);
        }

        public T Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            if (MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return null; }
            return new T { Guid = new AssetGuid { Value = MessagePackBinary.ReadInt64(bytes, offset, out readSize) } };
        }
    }

    /// <summary>Writes an <see cref="FP"/> as its raw Int64.</summary>
    public sealed class FP_TFormatter : IMessagePackFormatter<FP>
    {
        public static readonly FP_TFormatter Instance = new FP_TFormatter();

        public int Serialize(ref byte[] bytes, int offset, FP value, IFormatterResolver formatterResolver)
        {
            return MessagePackBinary.WriteInt64(ref bytes, offset, value.RawValue);
        }

        public FP Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            return FP.FromRaw(MessagePackBinary.ReadInt64(bytes, offset, out readSize));
        }
    }

    public static class EnumFormatterHelper<T> where T : struct, Enum
    {
        public static readonly UInt32Helper OfUInt32 = new UInt32Helper();

        /// <summary>Writes an enum value as a UInt32.</summary>
        public sealed class UInt32Helper
        {
            public int Serialize(ref byte[] bytes, int offset, T value)
            {
                return MessagePackBinary.WriteUInt32(ref bytes, offset, unchecked((uint)Convert.ToInt64(value)));
            }

            public T Deserialize(byte[] bytes, int offset, out int readSize)
            {
                return (T)Enum.ToObject(typeof(T), MessagePackBinary.ReadUInt32(bytes, offset, out readSize));
            }
        }
    }
}
