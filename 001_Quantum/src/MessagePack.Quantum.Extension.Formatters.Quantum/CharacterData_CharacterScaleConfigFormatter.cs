/*
 * Handles Quantum.CharacterData.CharacterScaleConfig as a MessagePack formatter whose serialize
 * step emits nothing and whose deserialize step yields null.
 */
#pragma warning disable 109

using MessagePack;
using MessagePack.Internal;

namespace MessagePack.Quantum.Extension.Formatters.Quantum {
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("moon.quantum.mpc", "")]
	public sealed class CharacterData_CharacterScaleConfigFormatter : global::MessagePack.Formatters.IMessagePackFormatter<global::Quantum.CharacterData.CharacterScaleConfig> {
		readonly global::MessagePack.Internal.AutomataDictionary ____keyMapping;
		readonly byte[][] ____stringByteKeys;

		/// <summary>
		/// Writes no bytes; the 0 result keeps a caller's running offset at its value, so 32 stays
		/// 32.
		/// </summary>
		public int Serialize(ref byte[] bytes, int offset, global::Quantum.CharacterData.CharacterScaleConfig value, global::MessagePack.IFormatterResolver formatterResolver) {
			return 0;
		}

		/// <summary>
		/// Sets readSize to 0 before returning null.
		/// </summary>
		public global::Quantum.CharacterData.CharacterScaleConfig Deserialize(byte[] bytes, int offset, global::MessagePack.IFormatterResolver formatterResolver, out int readSize) {
			readSize = 0;
			return null;
		}
	}
}
