using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class PayloadTriggerEventTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PayloadTriggerEventType>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.PayloadTriggerEventType value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.PayloadTriggerEventType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.PayloadTriggerEventType)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
