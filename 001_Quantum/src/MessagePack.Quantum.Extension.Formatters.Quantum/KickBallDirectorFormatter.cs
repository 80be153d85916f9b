namespace MessagePack.Quantum.Extension.Formatters.Quantum {
	using System.CodeDom.Compiler;
	using MessagePack;
	using MessagePack.Formatters;

	
	[GeneratedCode("moon.quantum.mpc","")]
	public sealed class KickBallDirectorFormatter : IMessagePackFormatter<global::Quantum.KickBallDirector> {

	    private readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
	    private readonly byte[][] ____stringByteKeys;

	    public int Serialize(ref byte[] bytes, int offset, global::Quantum.KickBallDirector value, IFormatterResolver formatterResolver) {
	        return 0;
		}

	    public global::Quantum.KickBallDirector Deserialize(byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize) {
			if (MessagePackBinary.IsNil(bytes, offset)) {
				readSize = 1;
				return default(global::Quantum.KickBallDirector);
			}

			int startOffset = offset;
			readSize = offset - startOffset;
	        return default(global::Quantum.KickBallDirector);
	    }
	}

}
