namespace MessagePack.Quantum.Extension.Formatters.Quantum {
	using System.CodeDom.Compiler;
	using MessagePack;
	using MessagePack.Formatters;

	
	[GeneratedCode("moon.quantum.mpc","")]
	public sealed class KickBackConfigDataFormatter : IMessagePackFormatter<global::Quantum.KickBackConfigData> {

	    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
	    private readonly byte[][] ____stringByteKeys;

	    public int Serialize(ref byte[] bytes, int offset, global::Quantum.KickBackConfigData value, IFormatterResolver formatterResolver) {
	        return 0;
		}

	    public global::Quantum.KickBackConfigData Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize) {
			if (MessagePackBinary.IsNil(bytes, offset)) {
				readSize = 1;
				return default(global::Quantum.KickBackConfigData);
			}

			int startOffset = offset;
			readSize = offset - startOffset;
	        return default(global::Quantum.KickBackConfigData);
	    }
	}

}
