using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class NpcInstanceSpawningStateFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.NpcInstanceSpawningState>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.NpcInstanceSpawningState value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.NpcInstanceSpawningState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.NpcInstanceSpawningState)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
