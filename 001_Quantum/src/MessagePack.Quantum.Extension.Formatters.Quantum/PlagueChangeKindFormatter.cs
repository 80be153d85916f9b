using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class PlagueChangeKindFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PlagueChangeKind>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.PlagueChangeKind value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.PlagueChangeKind Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.PlagueChangeKind)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
