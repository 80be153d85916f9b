using System.CodeDom.Compiler;

using MessagePack;
using MessagePack.Internal;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    [GeneratedCode("moon.quantum.mpc", "")]
    public sealed class ArenaPickupStaticInstanceDataFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ArenaPickupStaticInstanceData>
    {
        readonly AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ArenaPickupStaticInstanceData value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.ArenaPickupStaticInstanceData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default;
        }
    }
}
