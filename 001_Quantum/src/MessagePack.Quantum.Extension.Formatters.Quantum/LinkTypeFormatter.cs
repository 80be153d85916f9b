using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class LinkTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.NavLink.LinkType>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.NavLink.LinkType value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.NavLink.LinkType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.NavLink.LinkType)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
