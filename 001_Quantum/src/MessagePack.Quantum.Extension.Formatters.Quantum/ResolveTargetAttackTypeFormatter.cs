using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class ResolveTargetAttackTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PlayerTargetingUtils.ResolveTargetAttackType>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.PlayerTargetingUtils.ResolveTargetAttackType value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.PlayerTargetingUtils.ResolveTargetAttackType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.PlayerTargetingUtils.ResolveTargetAttackType)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
