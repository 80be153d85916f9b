using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using MessagePack.Formatters;
using MessagePack.Internal;
using Quantum;

namespace MessagePack.Quantum.Extension.Resolvers
{
	public sealed class CurveKeyValuePairResolver : IFormatterResolver
	{
		private static readonly Dictionary< Type, IMessagePackFormatter > s_formatters = new Dictionary< Type, IMessagePackFormatter >();

		internal static readonly CurveKeyValuePairResolver Instance;

		internal static readonly AutomataDictionary KeyMapping;
		internal static readonly byte[][] StringByteKeys;

		public IMessagePackFormatter< T > GetFormatter< T >()
		{
			return null;
		}
	}

	public sealed class CurveKeyValuePairFormatter< T > : IMessagePackFormatter< CurveKeyValuePair< T > > where T : unmanaged
	{
		public int Serialize( ref byte[] bytes, int offset, CurveKeyValuePair< T > value, IFormatterResolver formatterResolver )
		{
			return 0;
		}

		public CurveKeyValuePair< T > Deserialize( byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize )
		{
			readSize = 0;
			return default;
		}
	}
}
