using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class TargetingTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PhaseTransitioningProjectileAttackData.TargetingType>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.PhaseTransitioningProjectileAttackData.TargetingType value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.PhaseTransitioningProjectileAttackData.TargetingType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.PhaseTransitioningProjectileAttackData.TargetingType)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
