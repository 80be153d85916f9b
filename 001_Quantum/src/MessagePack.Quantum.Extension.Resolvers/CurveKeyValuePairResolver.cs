/*
 * Gives MessagePack a formatter for each closed CurveKeyValuePair type by building the matching
 * CurveKeyValuePairFormatter through reflection. GetFormatter filters on the generic definition,
 * then reads or fills a static per-type cache under a lock, so every resolver instance hands out
 * the same formatter for a given closed type.
 */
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
		/// <summary>
		/// Keyed by the closed type, e.g. CurveKeyValuePair&lt;X&gt;; static, so shared by all
		/// instances and guarded by locking on itself.
		/// </summary>
		private static readonly Dictionary< Type, IMessagePackFormatter > s_formatters = new Dictionary< Type, IMessagePackFormatter >();

		internal static readonly CurveKeyValuePairResolver Instance = new CurveKeyValuePairResolver();

		internal static readonly AutomataDictionary KeyMapping;
		internal static readonly byte[][] StringByteKeys;

		/// <summary>A <c>CurveKeyValuePair&lt; T &gt;</c> gets its formatter, made once a type; other types are left to the next resolver.</summary>
		public IMessagePackFormatter< T > GetFormatter< T >()
		{
			// IsGenericType is checked first because GetGenericTypeDefinition throws on
			// non-generic types.
			if ( !typeof( T ).IsGenericType || typeof( T ).GetGenericTypeDefinition() != typeof( CurveKeyValuePair<> ) )
				return null;

			lock ( s_formatters )
			{
				if ( !s_formatters.TryGetValue( typeof( T ), out var formatter ) )
					s_formatters[ typeof( T ) ] = formatter = ( IMessagePackFormatter )Activator.CreateInstance( typeof( CurveKeyValuePairFormatter<> ).MakeGenericType( typeof( T ).GetGenericArguments() ) );
				return ( IMessagePackFormatter< T > )formatter;
			}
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
