namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class NullableFPVector3Formatter : global::MessagePack.Formatters.IMessagePackFormatter<NullableFPVector3>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, NullableFPVector3 value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return value._hasValue == 0 ? global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset) : FPFormatter.WriteRaw(ref bytes, offset, value._value.X, value._value.Y, value._value.Z);
        }

        public NullableFPVector3 Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return default; }
            var v = FPFormatter.ReadRaw(bytes, offset, 3, out readSize);
            return new NullableFPVector3 { _hasValue = 1, _value = new FPVector3 { X = v[0], Y = v[1], Z = v[2] } };
        }
    }
}
