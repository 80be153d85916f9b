using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class PhysicsJointsTypesFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PhysicsJointsTypes>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.PhysicsJointsTypes value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.PhysicsJointsTypes Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.PhysicsJointsTypes)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
