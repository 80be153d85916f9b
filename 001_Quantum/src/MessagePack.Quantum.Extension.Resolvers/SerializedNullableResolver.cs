/*
 * Resolves each closed SerializedNullable type to a SerializedNullableFormatter closed over the
 * same type argument, and returns null for any other type so a composite resolver can move on to
 * the next.
 */
using System.Runtime.CompilerServices;
using MessagePack.Formatters;
using MessagePack.Internal;
using Quantum;

namespace MessagePack.Quantum.Extension.Resolvers
{
	public sealed class SerializedNullableResolver : IFormatterResolver
	{
		public static readonly SerializedNullableResolver Instance = new SerializedNullableResolver();

		/// <summary>A <c>SerializedNullable&lt; T &gt;</c> gets its formatter; other types are left to the next resolver.</summary>
		public IMessagePackFormatter< T > GetFormatter< T >()
		{
			// IsGenericType is tested first because GetGenericTypeDefinition throws on non-generic
			// types; no cache is kept, so each call builds a new formatter.
			return typeof( T ).IsGenericType && typeof( T ).GetGenericTypeDefinition() == typeof( SerializedNullable<> )
				? ( IMessagePackFormatter< T > )System.Activator.CreateInstance( typeof( SerializedNullableFormatter<> ).MakeGenericType( typeof( T ).GetGenericArguments() ) )
				: null;
		}
	}

	public sealed class SerializedNullableFormatter< T > : IMessagePackFormatter< SerializedNullable< T > > where T : unmanaged
	{
		public int Serialize( ref byte[] bytes, int offset, SerializedNullable< T > value, IFormatterResolver formatterResolver )
		{
			return 0;
		}

		public SerializedNullable< T > Deserialize( byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize )
		{
			readSize = 0;
			return default;
		}
	}
}
