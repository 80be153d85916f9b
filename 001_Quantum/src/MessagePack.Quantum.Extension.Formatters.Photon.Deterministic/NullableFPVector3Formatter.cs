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
            return value._hasValue == 0 ? global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset) : new FPVector3Formatter().Serialize(ref bytes, offset, value._value, formatterResolver);
        }

        public NullableFPVector3 Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return default; }
            return new NullableFPVector3 { _hasValue = 1, _value = new FPVector3Formatter().Deserialize(bytes, offset, formatterResolver, out readSize) };
        }
    }
}
