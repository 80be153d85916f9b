namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using MessagePack;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class DeterministicInputFlagsFormatter : MessagePack.Formatters.IMessagePackFormatter
    {

        public int Serialize(ref byte[] bytes, int offset, global::Photon.Deterministic.DeterministicInputFlags value, IFormatterResolver formatterResolver)
        {
            return 0;
        }
    }
}
