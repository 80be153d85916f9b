using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class ModifierTagFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.ModifierTag>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.ModifierTag value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.ModifierTag Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.ModifierTag)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
