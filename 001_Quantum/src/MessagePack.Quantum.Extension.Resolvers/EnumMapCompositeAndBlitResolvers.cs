/*
 * Supplies formatter resolvers: one for IEnumMap classes, a composite that asks a list of
 * resolvers in order and caches each answer per type, and two blit resolvers that map a fixed set
 * of array types to formatter types. The blit resolvers keep each type's formatter in a static
 * generic cache filled through a helper's type map, and the primitive-array helper consults the
 * blit map before its own. Each resolver here returns null for types it does not handle, which
 * lets a composite fall through to the next.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;
using MessagePack.Formatters;
using MessagePack.Internal;
using Moon.Collections;

namespace MessagePack.Quantum.Extension.Resolvers
{
	public sealed class EnumMapResolver : IFormatterResolver
	{
		/// <summary>
		/// Both delegates take the array as object, so one delegate type serves the key and value
		/// fields of EnumMapFormatter whatever their element types.
		/// </summary>
		public delegate int SerializeArrayDelegate( ref byte[] bytes, int offset, object array, IFormatterResolver formatterResolver );
		public delegate object DeserializeArrayDelegate( byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize );

		public static readonly EnumMapResolver Instance = new EnumMapResolver();

		private static readonly MethodInfo s_serializeArrayMethod;
		private static readonly MethodInfo s_deserializeArrayMethod;

		/// <summary>An <see cref="IEnumMap"/> class gets its formatter; other types are left to the next resolver.</summary>
		public IMessagePackFormatter< T > GetFormatter< T >()
		{
			// No cache here: each call builds a new EnumMapFormatter<T> by reflection. T must meet
			// that formatter's constraints (a class with a public parameterless constructor),
			// otherwise MakeGenericType throws ArgumentException, as it would for the IEnumMap
			// interface itself.
			return typeof( IEnumMap ).IsAssignableFrom( typeof( T ) ) ? ( IMessagePackFormatter< T > )Activator.CreateInstance( typeof( EnumMapFormatter<> ).MakeGenericType( typeof( T ) ) ) : null;
		}

		private static int SerializeArray< T >( ref byte[] bytes, int offset, object array, IFormatterResolver formatterResolver ) where T : class
		{
			return 0;
		}

		private static object DeserializeArray< T >( byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize ) where T : class
		{
			readSize = 0;

			return null;
		}
	}

	[UsedImplicitly]
	public sealed class EnumMapFormatter< T > : IMessagePackFormatter< T > where T : class, IEnumMap, new()
	{
		private readonly EnumMapResolver.SerializeArrayDelegate m_serializeKeys;
		private readonly EnumMapResolver.SerializeArrayDelegate m_serializeValues;

		private readonly EnumMapResolver.DeserializeArrayDelegate m_deserializeKeys;
		private readonly EnumMapResolver.DeserializeArrayDelegate m_deserializeValues;

		public int Serialize( ref byte[] bytes, int offset, T value, IFormatterResolver formatterResolver )
		{
			return 0;
		}

		public T Deserialize( byte[] bytes, int offset, IFormatterResolver formatterResolver, out int readSize )
		{
			readSize = 0;
			return null;
		}
	}

	public sealed class QuantumCompositeResolver : IFormatterResolver
	{
		private readonly IFormatterResolver[] m_resolvers;
		private readonly System.Threading.ReaderWriterLockSlim m_cacheLock;
		private readonly Dictionary< Type, IMessagePackFormatter > m_formattersCache;

		public QuantumCompositeResolver( params IFormatterResolver[] resolvers )
		{
			m_resolvers = resolvers;
			m_cacheLock = new System.Threading.ReaderWriterLockSlim();
			m_formattersCache = new Dictionary< Type, IMessagePackFormatter >();
		}

		/// <summary>The first resolver, in order, that has a formatter for <typeparamref name="T"/>; the answer is cached.</summary>
		public IMessagePackFormatter< T > GetFormatter< T >()
		{
			IMessagePackFormatter formatter;
			// Fast path under a shared read lock; a hit, including a cached null, returns without
			// asking any resolver.
			m_cacheLock.EnterReadLock();
			try
			{
				if ( m_formattersCache.TryGetValue( typeof( T ), out formatter ) )
					return ( IMessagePackFormatter< T > )formatter;
			}
			finally
			{
				m_cacheLock.ExitReadLock();
			}

			// Resolvers are asked outside any lock and the first non-null answer wins, so a
			// resolver listed earlier overrides a later one for the same type. If none answers, or
			// the list is empty, formatter stays null.
			foreach ( var resolver in m_resolvers )
			{
				formatter = resolver.GetFormatter< T >();
				if ( formatter != null )
					break;
			}

			// The result is stored even when null, so a type no resolver handles is not searched
			// again; two threads that miss at once may both search, and the later write replaces
			// the earlier entry.
			m_cacheLock.EnterWriteLock();
			try
			{
				m_formattersCache[ typeof( T ) ] = formatter;
			}
			finally
			{
				m_cacheLock.ExitWriteLock();
			}
			return ( IMessagePackFormatter< T > )formatter;
		}
	}

	public class QuantumUnsafeBlitResolver : IFormatterResolver
	{
		public static readonly IFormatterResolver Instance = new QuantumUnsafeBlitResolver();

		public IMessagePackFormatter< T > GetFormatter< T >()
		{
			// The runtime initialises FormatterCache<T> once per closed T, so the helper runs once
			// per type; unmapped types cache null.
			return FormatterCache< T >.formatter;
		}

		private static class FormatterCache< T >
		{
			public static readonly IMessagePackFormatter< T > formatter = ( IMessagePackFormatter< T > )QuantumBlitResolverGetFormatterHelper.GetFormatter( typeof( T ) );
		}
	}

	public class QuantumBlitWithPrimitiveArrayResolver : IFormatterResolver
	{
		public static readonly IFormatterResolver Instance = new QuantumBlitWithPrimitiveArrayResolver();

		public IMessagePackFormatter< T > GetFormatter< T >()
		{
			return FormatterCache< T >.formatter;
		}

		private static class FormatterCache< T >
		{
			public static readonly IMessagePackFormatter< T > formatter = ( IMessagePackFormatter< T > )QuantumBlitWithPrimitiveResolverGetFormatterHelper.GetFormatter( typeof( T ) );
		}
	}

	internal static class QuantumBlitResolverGetFormatterHelper
	{
		/// <summary>
		/// Keys are matched exactly, so only these three array types resolve.
		/// </summary>
		private static readonly Dictionary< Type, Type > m_formatterMap = new Dictionary< Type, Type >
		{
			{ typeof( global::Quantum.NavLink[] ), typeof( Formatters.NavLinkArrayBlitFormatter ) },
			{ typeof( global::Quantum.NavVertex[] ), typeof( Formatters.NavVertexArrayBlitFormatter ) },
			{ typeof( global::Quantum.MeshGrid.Cell[] ), typeof( Formatters.MeshGridCellArrayBlitFormatter ) },
		};

		internal static object GetFormatter( Type t )
		{
			// Each call creates a new instance through the public parameterless constructor; reuse
			// comes from the FormatterCache classes.
			return m_formatterMap.TryGetValue( t, out var formatterType ) ? Activator.CreateInstance( formatterType ) : null;
		}
	}

	internal static class QuantumBlitWithPrimitiveResolverGetFormatterHelper
	{
		// the blit arrays, then arrays of primitives through MessagePack's own array formatters
		private static readonly Dictionary< Type, Type > m_formatterMap = new Dictionary< Type, Type >
		{
			{ typeof( bool[] ), typeof( BooleanArrayFormatter ) }, { typeof( sbyte[] ), typeof( SByteArrayFormatter ) }, { typeof( char[] ), typeof( CharArrayFormatter ) },
			{ typeof( short[] ), typeof( Int16ArrayFormatter ) }, { typeof( ushort[] ), typeof( UInt16ArrayFormatter ) }, { typeof( int[] ), typeof( Int32ArrayFormatter ) },
			{ typeof( uint[] ), typeof( UInt32ArrayFormatter ) }, { typeof( long[] ), typeof( Int64ArrayFormatter ) }, { typeof( ulong[] ), typeof( UInt64ArrayFormatter ) },
			{ typeof( float[] ), typeof( SingleArrayFormatter ) }, { typeof( double[] ), typeof( DoubleArrayFormatter ) },
		};

		internal static object GetFormatter( Type t )
		{
			// The blit map is tried first, then the primitive map, e.g. typeof(int[]) misses the
			// blit map and yields Int32ArrayFormatter. Passing true lets Activator use a
			// non-public constructor.
			return QuantumBlitResolverGetFormatterHelper.GetFormatter( t ) ?? ( m_formatterMap.TryGetValue( t, out var formatterType ) ? Activator.CreateInstance( formatterType, true ) : null );
		}
	}
}
