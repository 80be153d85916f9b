namespace MessagePack.Quantum.Extension.Formatters.Photon.Deterministic
{
    using System.CodeDom.Compiler;
    using global::Photon.Deterministic;
    
    [GeneratedCodeAttribute("moon.quantum.mpc","")]
    public sealed class DeterministicTickInputSetFormatter : global::MessagePack.Formatters.IMessagePackFormatter
    {
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, DeterministicTickInputSet value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }
        
        
    }
}
