using System.CodeDom.Compiler;

using MessagePack;
using MessagePack.Internal;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
    [GeneratedCode("moon.quantum.mpc", "")]
    public sealed class ArenaSetupData_TeamDataFormatter : MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ArenaSetupData.TeamData>
    {
        readonly AutomataDictionary ____keyMapping;
        readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.ArenaSetupData.TeamData value, IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.ArenaSetupData.TeamData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default;
        }
    }
}
