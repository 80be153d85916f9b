#pragma warning disable 219, 618, CS0105, CS1591, CS0104

namespace MessagePack.Quantum.Extension.Formatters.Quantum {
	using System.Buffers;
	using MessagePack;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
    public sealed class PlantSeedActionDataFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.PlantSeedActionData>
    {
        
        private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
        
        private readonly byte[][] ____stringByteKeys;

        public int Serialize(ref byte[] bytes, int offset, global::Quantum.PlantSeedActionData value, global::MessagePack.IFormatterResolver formatterResolver)
        {
            return 0;
        }

        public global::Quantum.PlantSeedActionData Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize)
        {
            readSize = 0;
            return null;
        }
    }
}

#pragma warning restore 168, 219, 414, 618, 648
