namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FPMatrix4x4Formatter : global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, FPMatrix4x4 value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }
    }
}
