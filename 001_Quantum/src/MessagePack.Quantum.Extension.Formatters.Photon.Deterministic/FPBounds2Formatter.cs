namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using global::Photon.Deterministic;
    using System.CodeDom.Compiler;

    [GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class FPBounds2Formatter : global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, FPBounds2 value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }
    }
}
