namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using System.CodeDom.Compiler;
    using global::Photon.Deterministic;
    
    [GeneratedCodeAttribute("moon.quantum.mpc","")]
    public sealed class DeterministicSessionConfigFormatter : global::MessagePack.Formatters.IMessagePackFormatter<DeterministicSessionConfig>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, DeterministicSessionConfig value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }
        
        

        public DeterministicSessionConfig Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
        
        
    }
}
