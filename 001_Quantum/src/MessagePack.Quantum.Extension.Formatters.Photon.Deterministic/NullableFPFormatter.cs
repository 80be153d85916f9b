namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class NullableFPFormatter : global::MessagePack.Formatters.IMessagePackFormatter<NullableFP>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, NullableFP value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return value._hasValue == 0 ? global::MessagePack.MessagePackBinary.WriteNil(ref bytes, offset) : new FPFormatter().Serialize(ref bytes, offset, value._value, formatterResolver);
        }

        public NullableFP Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            if (global::MessagePack.MessagePackBinary.IsNil(bytes, offset)) { readSize = 1; return default; }
            return new NullableFP { _hasValue = 1, _value = new FPFormatter().Deserialize(bytes, offset, formatterResolver, out readSize) };
        }
    }
}
