using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class NavMeshAreaFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.NavMeshArea>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.NavMeshArea value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.NavMeshArea Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.NavMeshArea)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
