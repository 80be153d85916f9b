using global::System;
using System.CodeDom.Compiler;

namespace MessagePack.Quantum.Extension.Resolvers
{
    [GeneratedCodeAttribute("moon.quantum.mpc","")]
    public class QuantumGeneratedResolver : global::MessagePack.IFormatterResolver
    {
        public static readonly global::MessagePack.IFormatterResolver Instance = new QuantumGeneratedResolver();
		public global::MessagePack.Formatters.IMessagePackFormatter<T> GetFormatter<T>()
        {
            return FormatterCache<T>.formatter;
        }
        [GeneratedCodeAttribute("moon.quantum.mpc","")]
        private static class FormatterCache<T>
        {
            public static readonly global::MessagePack.Formatters.IMessagePackFormatter<T> formatter = (global::MessagePack.Formatters.IMessagePackFormatter<T>)QuantumGeneratedResolverGetFormatterHelper.GetFormatter(typeof(T));
        }
    }
}
