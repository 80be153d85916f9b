namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FPVector3Formatter : global::MessagePack.Formatters.IMessagePackFormatter<FPVector3>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, FPVector3 value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return FPFormatter.WriteRaw(ref bytes, offset, value.X, value.Y, value.Z);
        }

        public FPVector3 Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            var v = FPFormatter.ReadRaw(bytes, offset, 3, out readSize);
            return new FPVector3 { X = v[0], Y = v[1], Z = v[2] };
        }
    }
}
