using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("game.quantum.mpc", "")]
  public sealed class RawPathAllocationStrategyFormatter : global::MessagePack.Formatters.IMessagePackFormatter
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.Navigation.RawPathAllocationStrategy value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
  }
}
