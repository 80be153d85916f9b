/*
 * Reads a type definition that starts with a length prefix, and finds where in its bytes each
 * reference to another type definition starts. The prefix's byte order comes from a per-thread
 * setting, so SetEndianness must run on the same thread before any constructor or GetSize call; if
 * it never does, the prefix is read little-endian. EnumerateTypeReferences walks the base type,
 * interfaces, records and fields and collects reference offsets, and its enumerator builds an
 * STypeReference at each offset.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.InteropServices;
using Moon.Collections;

namespace Moon.Mellaren.Scanning;

// The reading side the migration graph uses: a type definition given with its length prefix, read in the
// endianness set before it is constructed.
public readonly ref partial struct STypeDefinition
{
	/// <summary>
	/// ThreadStatic: each thread has its own value, which starts at Little (the enum's zero).
	/// </summary>
	[ThreadStatic] private static MemoryEndianness s_endianness;

	public static void SetEndianness(MemoryEndianness endianness) => s_endianness = endianness;

	// The length prefix counts itself.
	public static int GetSize(ReadOnlySpan<byte> data) =>
		s_endianness == MemoryEndianness.Big ? BinaryPrimitives.ReadInt32BigEndian(data) : BinaryPrimitives.ReadInt32LittleEndian(data);

	/// <summary>
	/// Keeps the bytes after the prefix up to the stated size, so a prefix of 20 gives the 16 bytes
	/// from index 4 to 20.
	/// </summary>
	public STypeDefinition(ReadOnlySpan<byte> data) : this(data[sizeof(uint)..GetSize(data)], default)
	{
	}

	/// <summary>
	/// Reads only the four prefix bytes to learn the size, then spans that many bytes; the span
	/// constructor reads the prefix again.
	/// </summary>
	public unsafe STypeDefinition(byte* data) : this(new ReadOnlySpan<byte>(data, GetSize(new ReadOnlySpan<byte>(data, sizeof(int)))))
	{
	}

	public void ReadHeader(out STypeDefMsgType msgType, out VersionInfo versionInfo)
	{
		msgType = System.Enum.IsDefined(Kind) ? STypeDefMsgType.Upgrade : STypeDefMsgType.Invalid;
		versionInfo = new VersionInfo(LocalVersion);
	}

	// The layout stores no field width: every definition is read at full width.
	public FieldWidth GetFieldWidth() => FieldWidth._64Bit;

	// Every reference to another type definition, nested ones (type arguments, array elements) included.
	public TypeReferenceEnumerator EnumerateTypeReferences()
	{
		var offsets = new ValueList<int>();
		var bases = BaseAndInterfaces;
		if (bases.HasBaseType)
			AddReferences(m_data, bases.BaseTypeMaybeUninitialized, ref offsets);
		foreach (var item in bases.Interfaces)
			AddReferences(m_data, item, ref offsets);
		foreach (var record in Records)
		{
			AddReferences(m_data, record.ElementType, ref offsets);
			AddReferences(m_data, record.KeyType, ref offsets);
			AddReferences(m_data, record.ValueType, ref offsets);
			AddReferences(m_data, record.Field.Type, ref offsets);
		}
		foreach (var field in Fields)
			AddReferences(m_data, field.Type, ref offsets);
		return new TypeReferenceEnumerator(m_data, offsets.ToArray(), TypeParameterCount);
	}

	private static void AddReferences(ReadOnlySpan<byte> data, STypeReference reference, ref ValueList<int> offsets)
	{
		// An array adds no offset of its own, only the offsets found in its element type; a
		// reference is added before its type arguments, so offsets come out depth first.
		if (reference.Kind == TypeReferenceKind.Array)
			AddReferences(data, reference.ElementType, ref offsets);
		if (reference.Kind != TypeReferenceKind.Reference)
			return;
		data.Overlaps(reference.m_data, out var offset);
		offsets.Add(offset - 1); // the tag
		foreach (var argument in reference.TypeArguments)
			AddReferences(data, argument, ref offsets);
	}

	public ref struct TypeReferenceEnumerator(ReadOnlySpan<byte> data, int[] offsets, int typeParameterCount)
	{
		private readonly ReadOnlySpan<byte> m_data = data;
		/// <summary>
		/// Starts at -1 so the first MoveNext lands on offsets[0].
		/// </summary>
		private int m_index = -1;

		public readonly STypeReference Current
		{
			get
			{
				var data = m_data[offsets[m_index]..];
				return new STypeReference(ref data, typeParameterCount);
			}
		}

		public bool MoveNext() => ++m_index < offsets.Length;

		/// <summary>
		/// Returns a copy of itself, so the result of EnumerateTypeReferences can be used directly
		/// in foreach.
		/// </summary>
		public readonly TypeReferenceEnumerator GetEnumerator() => this;
	}
}

public enum STypeDefMsgType : byte
{
	Invalid,
	Upgrade
}

public readonly record struct VersionInfo(uint Version);

public enum FieldWidth : byte
{
	_64Bit,
	_32BitUInt,
	_32BitFloat
}

public enum MemoryEndianness : byte
{
	Little,
	Big
}
