#nullable disable
namespace MessagePack.Quantum.Extension.Formatters.Quantum {
  #pragma warning disable 618
  #pragma warning disable 612
  #pragma warning disable 414
  #pragma warning disable 168

  [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
  public sealed class BalanceConfigData_ShieldConfigFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.BalanceConfigData.ShieldConfig>, global::MessagePack.Formatters.IMessagePackFormatter
  {
    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
    private readonly byte[][] ____stringByteKeys;

    public int Serialize(ref byte[] bytes, int offset, global::Quantum.BalanceConfigData.ShieldConfig value, global::MessagePack.IFormatterResolver formatterResolver)
    {
      return 0;
    }

    public global::Quantum.BalanceConfigData.ShieldConfig Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
    {
      throw new global::System.Exception("BalanceConfigData_ShieldConfigFormatter: Try to deserialize invalid format type Struct!");
    }
  }
}
#nullable restore
#pragma warning restore 168
#pragma warning restore 414
#pragma warning restore 612
#pragma warning restore 618
