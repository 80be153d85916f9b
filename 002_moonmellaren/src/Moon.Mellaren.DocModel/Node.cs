using System;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.DocModel;

/// <summary>
/// A node of a document's content: a value, a typed value, a sequence, a map or a back reference to another node.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public partial struct Node
{
	/// <summary>
	/// The kind of a node as the JSON text names it.
	/// </summary>
	internal enum Type : byte
	{
		Value,
		Sequence,
		Map,
		Typed,
		BackReference,
	}

	// The value, read as any of the well-known types; the _N fields start N bytes (Int8, UInt8) or N halves (Int16, UInt16) in.
	[FieldOffset(0)] internal ulong RawValue;
	[FieldOffset(0)] internal long Int64;
	[FieldOffset(0)] internal ulong UInt64;
	[FieldOffset(0)] internal int Int32;
	[FieldOffset(0)] internal uint UInt32;
	[FieldOffset(0)] internal short Int16;
	/// <summary>
	/// On a little-endian host this is the high half of Int32.
	/// </summary>
	[FieldOffset(2)] internal short Int16_1;
	[FieldOffset(0)] internal ushort UInt16;
	[FieldOffset(2)] internal ushort UInt16_1;
	[FieldOffset(2)] internal sbyte Int8_2;
	[FieldOffset(3)] internal sbyte Int8_3;
	[FieldOffset(2)] internal byte UInt8_2;
	[FieldOffset(3)] internal byte UInt8_3;
	[FieldOffset(0)] internal float Single;
	[FieldOffset(0)] internal double Double;
	[FieldOffset(0)] internal Guid Uuid;
	/// <summary>
	/// Shares bytes 0-3 with UInt32 and Int32, so writing a string index overwrites any number
	/// stored there.
	/// </summary>
	[FieldOffset(0)] internal uint String; // index in the document's string pool

	/// <summary>
	/// The value area spans bytes 0-15 because the GUID is 16 bytes, so the links start at 16.
	/// </summary>
	[FieldOffset(16)] internal readonly NodeIndex Location;
	[FieldOffset(20)] internal NodeIndex Parent;
	[FieldOffset(24)] internal NodeIndex Child;
	[FieldOffset(28)] internal NodeIndex Next;
	[FieldOffset(32)] internal uint ChildCount;
	[FieldOffset(36)] internal int BackRef;
	/// <summary>
	/// Bytes 42-47 stay unused so the Document reference at 48 is 8-aligned. Explicit layout needs
	/// references aligned and kept clear of the other fields, or the type fails to load.
	/// </summary>
	[FieldOffset(40)] internal Type NodeType;
	[FieldOffset(41)] internal NodeKind Kind;

	/// <summary>
	/// Gets the document containing this node.
	/// </summary>
	[FieldOffset(48)] public readonly Document Document;

	[FieldOffset(56)] internal TypeReference.Raw TypeReference;

	/// <summary>
	/// this() zeroes every field first, so the value, counts and kinds all start at zero.
	/// </summary>
	internal Node(Document document, NodeIndex location) : this()
	{
		Document = document;
		Location = location;
		Parent = Child = Next = new NodeIndex();
	}

	/// <summary>
	/// The well-known value of a node.
	/// </summary>
	public readonly struct WellKnownValue
	{
		/// <summary>
		/// Holds the document and index rather than the node, so each read or write goes to the
		/// node as it is now.
		/// </summary>
		readonly Document m_document;
		readonly NodeIndex m_node;

		internal WellKnownValue(Document document, NodeIndex node) => (m_document, m_node) = (document, node);

		/// <summary>
		/// Gets or sets the well-known type of the value.
		/// </summary>
		public WellKnownType Type
		{
			get => m_document[m_node].TypeReference.WellKnownType;
			set => m_document[m_node].TypeReference = value.ToRef(m_document).ToRaw();
		}

		/// <summary>
		/// Gets or sets the bits of the value (an integer, a char or a boolean widened to 64 bits; a floating point value's bits).
		/// </summary>
		public ulong RawValue
		{
			get => m_document[m_node].RawValue;
			set => m_document[m_node].RawValue = value;
		}
	}

	/// <summary>
	/// The enum value of a node.
	/// </summary>
	public readonly struct EnumValue
	{
		readonly Document m_document;
		readonly NodeIndex m_node;

		internal EnumValue(Document document, NodeIndex node) => (m_document, m_node) = (document, node);

		/// <summary>
		/// Gets or sets the value, in the bits of the enum's underlying type widened to 64 bits.
		/// </summary>
		public ulong RawValue
		{
			get => m_document[m_node].RawValue;
			set => m_document[m_node].RawValue = value;
		}
	}

	/// <summary>
	/// The child nodes of a node.
	/// </summary>
	public readonly struct ChildCollection
	{
		readonly Document m_document;
		readonly NodeIndex m_node;

		internal ChildCollection(Document document, NodeIndex node) => (m_document, m_node) = (document, node);

		/// <summary>
		/// Gets the number of child nodes.
		/// </summary>
		public int Count => (int)m_document[m_node].ChildCount;

		/// <summary>
		/// Gets the child node at <paramref name="index"/>.
		/// </summary>
		public ref Node this[int index]
		{
			get
			{
				// The walk follows Next from the first child, costing index steps. A negative
				// index skips the loop and gives the first child.
				var child = m_document[m_node].Child;
				for (; index > 0; index--)
					child = m_document[child].Next;
				return ref m_document[child];
			}
		}
	}
}

/// <summary>
/// Where a back reference node points: the scope of the target, and how far back in it.
/// </summary>
internal struct BackReference
{
	public int Location;
	public int JumpIndex;
	public uint ScopeIndex;
}

/// <summary>
/// The item nodes of an array node.
/// </summary>
internal readonly ref struct ArrayNodes(NodeIndex location, Span<Node> items)
{
	public readonly NodeIndex Location = location;
	public readonly Span<Node> Items = items;
}
