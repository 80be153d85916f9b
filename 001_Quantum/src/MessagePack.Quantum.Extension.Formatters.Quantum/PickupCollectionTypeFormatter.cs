using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class PickupCollectionTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PickupData.PickupCollectionType>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.PickupData.PickupCollectionType value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.PickupData.PickupCollectionType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.PickupData.PickupCollectionType)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
