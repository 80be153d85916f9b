using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class RawPathAllocationStrategyFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.Navigation.RawPathAllocationStrategy>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.Navigation.RawPathAllocationStrategy value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.Navigation.RawPathAllocationStrategy Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.Navigation.RawPathAllocationStrategy)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
