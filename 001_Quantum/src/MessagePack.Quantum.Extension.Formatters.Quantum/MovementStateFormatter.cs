using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class MovementStateFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.MovementData.MovementState>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.MovementData.MovementState value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.MovementData.MovementState Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.MovementData.MovementState)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
