#pragma warning disable 219, 162

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class DamageEventConditionsFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.DamageEventConditions>
    {
        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.DamageEventConditions value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.DamageEventConditions Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.DamageEventConditions);
        }

    }
}

#pragma warning restore 219, 162
