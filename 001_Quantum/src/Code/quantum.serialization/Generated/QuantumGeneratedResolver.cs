using global::System;
using System.CodeDom.Compiler;

namespace MessagePack.Quantum.Extension.Resolvers
{
    [GeneratedCodeAttribute("moon.quantum.mpc","")]
    public class QuantumGeneratedResolver : global::MessagePack.IFormatterResolver
    {
        public static readonly global::MessagePack.IFormatterResolver Instance = null;
		public global::MessagePack.Formatters.IMessagePackFormatter<T> GetFormatter<T>()
        {
            return null;
        }
        [GeneratedCodeAttribute("moon.quantum.mpc","")]
        private static class FormatterCache<T>
        {
            public static readonly global::MessagePack.Formatters.IMessagePackFormatter<T> formatter;
        }
    }
}
