using System.CodeDom.Compiler;
using MessagePack;
using MessagePack.Formatters;

namespace MessagePack.Quantum.Extension.Formatters.Quantum
{
  [GeneratedCode("moon.quantum.mpc", "")]
  public sealed class ConstraintsSolverTypeFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PhysicsCommon.ConstraintsSolverType>
  {
    public int Serialize(ref byte[] bytes, int offset, global::Quantum.PhysicsCommon.ConstraintsSolverType value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return MessagePackBinary.WriteInt32(ref bytes, offset, (int)value);
    }
    public global::Quantum.PhysicsCommon.ConstraintsSolverType Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      return (global::Quantum.PhysicsCommon.ConstraintsSolverType)MessagePackBinary.ReadInt32(bytes, offset, out readSize);
    }
  }
}
