namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using System.CodeDom.Compiler;
    using global::Photon.Deterministic;
    
    [GeneratedCodeAttribute("moon.quantum.mpc","")]
    public sealed class DeterministicTickInputFormatter : global::MessagePack.Formatters.IMessagePackFormatter<DeterministicTickInput>
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, DeterministicTickInput value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }
        
        

        public DeterministicTickInput Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
        
        
    }
}
