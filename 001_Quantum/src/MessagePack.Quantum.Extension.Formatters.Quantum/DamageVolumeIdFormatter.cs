#pragma warning disable 219, 162

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class DamageVolumeIdFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.DamageVolumeId>
    {
        readonly MessagePack.Internal.AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.DamageVolumeId value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.DamageVolumeId Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default(global::Quantum.DamageVolumeId);
        }

    }
}

#pragma warning restore 219, 162
