#pragma warning disable 219, 162

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class DamageEventAmountProviderFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.DamageEventAmountProvider>
    {
        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.DamageEventAmountProvider value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.DamageEventAmountProvider Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }

    }
}

#pragma warning restore 219, 162
