#pragma warning disable 219, 618, CS0105, CS1591, CS0104

namespace MessagePack.Quantum.Extension.Formatters.Quantum {
	using System.Buffers;
	using MessagePack;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PlagueAmplifierFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PlagueAmplifier>
    {
        
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PlagueAmplifier value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PlagueAmplifier Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return default;
        }
    }
}

#pragma warning restore 168, 219, 414, 618, 648
