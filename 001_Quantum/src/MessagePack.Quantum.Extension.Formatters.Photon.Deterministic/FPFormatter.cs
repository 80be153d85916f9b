namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FPFormatter : global::MessagePack.Formatters.IMessagePackFormatter<FP>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, FP value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return global::MessagePack.MessagePackBinary.WriteInt64(ref bytes, offset, value.RawValue);
        }

        public FP Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            return FP.FromRaw(global::MessagePack.MessagePackBinary.ReadInt64(bytes, offset, out readSize));
        }

        /// <summary>Writes raw values as one array.</summary>
        internal static int WriteRaw(ref byte[] bytes, int offset, params FP[] values)
        {
            var startOffset = offset;
            offset += global::MessagePack.MessagePackBinary.WriteArrayHeader(ref bytes, offset, values.Length);
            foreach (var value in values) offset += global::MessagePack.MessagePackBinary.WriteInt64(ref bytes, offset, value.RawValue);
            return offset - startOffset;
        }

        /// <summary>Reads an array of <paramref name="count"/> raw values; another length is refused.</summary>
        internal static FP[] ReadRaw(byte[] bytes, int offset, int count, out int readSize)
        {
            var startOffset = offset;
            var length = global::MessagePack.MessagePackBinary.ReadArrayHeader(bytes, offset, out readSize);
            if (length != count) throw new System.InvalidOperationException("Expected an array of " + count + " fixed-point values, got " + length);
            offset += readSize;
            var values = new FP[count];
            for (int i = 0; i < count; i++)
            {
                values[i] = FP.FromRaw(global::MessagePack.MessagePackBinary.ReadInt64(bytes, offset, out readSize));
                offset += readSize;
            }
            readSize = offset - startOffset;
            return values;
        }
    }
}
