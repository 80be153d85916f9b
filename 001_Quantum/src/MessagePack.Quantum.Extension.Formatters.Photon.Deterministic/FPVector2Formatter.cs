namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FPVector2Formatter : global::MessagePack.Formatters.IMessagePackFormatter<FPVector2>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, FPVector2 value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return FPFormatter.WriteRaw(ref bytes, offset, value.X, value.Y);
        }

        public FPVector2 Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            var v = FPFormatter.ReadRaw(bytes, offset, 2, out readSize);
            return new FPVector2 { X = v[0], Y = v[1] };
        }
    }
}
