namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FPQuaternionFormatter : global::MessagePack.Formatters.IMessagePackFormatter<FPQuaternion>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, FPQuaternion value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return FPFormatter.WriteRaw(ref bytes, offset, value.X, value.Y, value.Z, value.W);
        }

        public FPQuaternion Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            var v = FPFormatter.ReadRaw(bytes, offset, 4, out readSize);
            return new FPQuaternion { X = v[0], Y = v[1], Z = v[2], W = v[3] };
        }
    }
}
