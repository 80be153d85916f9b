namespace MessagePack.Quantum.Extension.Formatters.Quantum {
	using System.CodeDom.Compiler;
	using MessagePack;
	using MessagePack.Formatters;

	
	[GeneratedCode("moon.quantum.mpc","")]
	public sealed class KillLeverStaticInstanceDataFormatter : IMessagePackFormatter<global::Quantum.KillLeverStaticInstanceData> {

	    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
	    private readonly byte[][] ____stringByteKeys;

	    public int Serialize(ref byte[] bytes, int offset, global::Quantum.KillLeverStaticInstanceData value, IFormatterResolver formatterResolver) {
	        return 0;
		}

	    public global::Quantum.KillLeverStaticInstanceData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize) {
			if (MessagePackBinary.IsNil(bytes, offset)) {
				readSize = 1;
				return default(global::Quantum.KillLeverStaticInstanceData);
			}

			int startOffset = offset;
			readSize = offset - startOffset;
	        return default(global::Quantum.KillLeverStaticInstanceData);
	    }
	}

}
