using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.DocModel;

// What the migrations (AutomaticMigrations, MigrationUtils) call on a type definition, its content and its type references.
public partial struct TypeDefinition
{
	internal uint StreamPosition;

	internal readonly ReadOnlyType AsReadOnlyType() => new(Document, Index);

	/// <summary>
	/// Gets the type's content: the first node of this type, whose children hold the members' values.
	/// </summary>
	internal readonly Node Filter
	{
		get
		{
			for (var idx = 0; idx < Document.NodeCount; idx++)
			{
				// Scans every node in storage order, so the first node of this type wins; if none
				// is found, this throws.
				if (Document[new NodeIndex(idx)].TypeReference.DefinitionRef.Index == Index.Index)
					return Document[new NodeIndex(idx)];
			}

			throw new DocumentException($"The document holds no node of type {Name}.");
		}
	}
}

public partial struct Node
{
	/// <summary>
	/// Gets the type definitions of the node's children.
	/// </summary>
	internal readonly ChildTypes Children => new(Document, Child);

	internal readonly int StartOffset => Child.Index;

	/// <summary>
	/// The span covers ChildCount nodes from Child, so it holds the children only while they are
	/// contiguous; writes through it change the document's nodes.
	/// </summary>
	internal readonly Span<Node> GetChildStorageSpan() => MemoryMarshal.CreateSpan(ref Document[Child], (int)ChildCount);

	// Where each child starts in the child storage, and where the last one ends.
	internal readonly int[] GetChildOffsetSpan() => Enumerable.Range(0, (int)ChildCount + 1).ToArray();

	// After children moved in their storage, each child gets its new location, this node as its parent, the next one as
	// its sibling, and is its own children's parent again.
	internal readonly void RelocateChildren()
	{
		for (var idx = 0; idx < ChildCount; idx++)
		{
			ref var child = ref Document[new NodeIndex(Child.Index + idx)];
			// Location is read-only; it is written through a reference so it matches the slot the
			// child now occupies.
			Unsafe.AsRef(in child.Location) = new NodeIndex(Child.Index + idx);
			child.Parent = Location;
			// The last child gets an empty Next, which ends the sibling chain.
			child.Next = idx + 1 < ChildCount ? new NodeIndex(Child.Index + idx + 1) : new NodeIndex();
			// Grandchildren are reached through the Next chain and take the child's new location,
			// set just above, as their parent.
			for (var grandchild = child.Child; !grandchild.IsEmpty; grandchild = Document[grandchild].Next)
				Document[grandchild].Parent = child.Location;
		}
	}

	internal readonly struct ChildTypes(Document document, NodeIndex first)
	{
		public ref TypeDefinition this[int index] => ref document[document[new NodeIndex(first.Index + index)].TypeReference.DefinitionRef];
	}
}

public readonly partial struct TypeReference
{
	/// <summary>
	/// Gets whether the value of this type is stored in its node rather than referenced.
	/// </summary>
	internal bool IsInline => Document[Value.DefinitionRef].Kind.IsInlineValueType();

	internal TypeReferenceList.Raw GetTypeReferenceList() => new() { Types = [Value] };
}

/// <summary>
/// A read-only view of a type definition: its records or variants, each with its position among the children, and its
/// array element.
/// </summary>
internal readonly struct ReadOnlyType(Document document, TypeDefinitionIndex index)
{
	ref TypeDefinition Type => ref document[index.ToRef(document)];

	public MemberView<RecordProperty> GetRecordMemberList()
	{
		var records = Type.Records;
		var members = new RecordProperty[records.Count];
		for (var idx = 0; idx < members.Length; idx++)
			members[idx] = new RecordProperty(records[idx].FieldName ?? "", records[idx].FieldType, (ulong)idx);
		return new(members);
	}

	public MemberView<VariantDefinition> GetVariantTypeList()
	{
		var variants = Type.Variants;
		var members = new VariantDefinition[variants.Count];
		for (var idx = 0; idx < members.Length; idx++)
			members[idx] = variants[idx];
		return new(members);
	}

	public TypeReference GetArrayDataType() => TypeReference.FromRaw(document, Type.ElementType.GetValueOrDefault());

	public uint[] GetArrayData() => Type.ArraySizes ?? [];

	public MemberView<int> GetArrayType() => new(Enumerable.Range(0, GetArrayData().Length).ToArray());
}

internal readonly record struct RecordProperty(string Name, TypeReference Type, ulong Value);

internal delegate bool MemberFilter<TState, T>(ref TState state, T member, int index);

internal readonly struct MemberView<T>(T[] members)
{
	public IEnumerator<(int childIndex, T member)> GetEnumerator() => members.Select((member, childIndex) => (childIndex, member)).GetEnumerator();

	public void EnumerateWhere<TState>(TState state, MemberFilter<TState, T> filter, Action<T, int> action)
	{
		for (var idx = 0; idx < members.Length; idx++)
		{
			if (filter(ref state, members[idx], idx))
				action(members[idx], idx);
		}
	}
}

internal static class TypeReferenceListExtensions
{
	/// <summary>
	/// Compares two lists by the uuids of their types, their ranks or argument indices and their type arguments, so
	/// that lists of two documents compare.
	/// </summary>
	internal static bool EqualsRecursive(this TypeReferenceList.Raw a, TypeReferenceList.Raw b)
	{
		if (a.ItemCount != b.ItemCount)
			return false;

		for (var idx = 0; idx < a.ItemCount; idx++)
		{
			ref var left = ref a.Types[idx];
			ref var right = ref b.Types[idx];
			// Types compare by Uuid rather than by index, since indices differ between documents;
			// type arguments compare recursively.
			if (left.TypeDef.Uuid != right.TypeDef.Uuid || left.RankOrGenericArg != right.RankOrGenericArg || !left.TypeArgs.EqualsRecursive(right.TypeArgs))
				return false;
		}

		return true;
	}
}

// The member layout MigrationUtils walks, derived from a type's fields: one element per member, holding the tree bit and
// the position of the member's first child node; an inline (value) member takes two child nodes, a referenced one takes
// one. Being derived, the layout follows the fields by itself: pushing or removing nodes and inline references has
// nothing left to store, and a branch is a position in it. The content follows the members: each instance of the type
// (see NodeExtensions.IsInTypeInstanceList) holds one child node per member, which AddNode and RemoveMemberRange add and
// remove.
public partial struct TypeDefinition
{
	internal int ChildCount => Fields.Count;

	internal ref readonly MemberBlob TypeBlob => ref new MemberBlob[] { new(new StringView(Document), Fields.Count) }[0];

	internal void PushMember(FieldDefinition field)
	{
		ref var added = ref Document.AddField(field.Name, field.TypeRaw);
		Fields.AddLast(ref added);
	}

	internal void RemoveMemberRange(int start, int count)
	{
		// Instances lose the same child range the fields lose, keeping one child per member.
		foreach (var instance in Document.InstancesOf(Index))
			Document.RemoveChildren(ref Document[instance], start, count);
		var fields = Fields;
		// Removing at start count times takes out the whole range, as each removal moves the
		// following field down to start.
		for (; count > 0; count--)
			fields.Remove(ref fields[start]);
	}

	internal int MemberIndexFromName(string name) => Fields.GetByName(name)?.Item1 ?? -1;

	internal Span<MemberSlot> GetOrCreateMemberSlot() => Array.ConvertAll(Fields.ToArray(), field => new MemberSlot(field));

	internal TypeReference GetElementReference(int index) => TypeReference.FromRaw(Document, Fields[index].TypeRaw);

	internal Span<DocumentElement> GetElementsUnsafe()
	{
		var elements = new DocumentElement[ChildCount];
		// Positions advance by two nodes for an inline member and by one for a referenced member,
		// and bit 31 is the tree bit. Members inline, referenced, inline give 0x80000000,
		// 0x80000002 and 0x80000003.
		for (int idx = 0, node = 0; idx < elements.Length; node += GetElementReference(idx).IsInline ? 2 : 1, idx++)
			elements[idx].SetPropertyUnsafe(1u << 31 | (uint)node);
		return elements;
	}

	internal ref DocumentElement GetElementUnsafe(int index) => ref GetElementsUnsafe()[index];

	internal Span<NodeSlot> GetNodesUnsafe()
	{
		var nodes = new List<NodeSlot>();
		for (var idx = 0; idx < ChildCount; idx++)
		{
			var isInline = GetElementReference(idx).IsInline;
			// An inline member takes two slots, the first marked 1, matching the positions
			// GetElementsUnsafe gives.
			nodes.Add(new NodeSlot(isInline ? 1 : 0));
			if (isInline)
				nodes.Add(new NodeSlot(0));
		}
		return nodes.ToArray();
	}

	// Gives each instance a blank child for the member that was pushed last; returns the position of the member's first
	// node, where it is laid out.
	internal int AddNode(ReadOnlySpan<DocumentElement> elements)
	{
		// Each instance gets a child typed as the last field, so PushMember must run before this.
		foreach (var instance in Document.InstancesOf(Index))
			Document.AddChild(ref Document[instance], Fields[ChildCount - 1].TypeRaw);
		// Masking drops the tree bit, leaving the position of the last member, the one just
		// pushed.
		return (int)(GetElementsUnsafe()[^1].ValueAsLong & 0x7fffffff);
	}

	// The member whose nodes hold a position of the layout.
	internal int MemberAt(int position) => GetElementsUnsafe().ToArray().Count(element => (element.ValueAsLong & 0x7fffffff) <= position) - 1;

	internal void PushChildNodeIndex(int index) { }

	internal void PushInlineTypeReference(TypeReference.Raw type) { }

	internal void RemoveNodeRange(int start, int count) { }

	internal void RemoveInlineReferenceRange(int start, int count) { }

	internal DocumentBranch GetBranch(int position) => new(this, (uint)position);

	internal readonly TypeReference.Raw GetTypeReference() => new() { DefinitionRef = Index.ToRef(Document) };
}

internal readonly record struct NodeSlot(int IsInline);

internal readonly record struct MemberBlob(StringView PtrString, int MemberCount);

internal readonly struct StringView(Document document)
{
	public string this[uint index] => document.GetString(index);
}

internal readonly struct MemberSlot(FieldDefinitionRef member)
{
	public uint NameStringIndex
	{
		get => member.Document.AddString(member.Document[member.ToIndex(member.Document)].Name);
		set => member.Document[member.ToIndex(member.Document)].Name = member.Document.GetString(value);
	}
}

public readonly partial struct TypeReference
{
	internal partial struct Raw
	{
		public readonly bool IsNull => DefinitionRef.IsEmpty;

		// The reference, then its type arguments, depth first.
		public readonly ReadOnlySpan<Raw> Span => TypeArgs.ItemCount == 0 ? new[] { this } : new[] { this }.Concat(TypeArgs.Types.SelectMany(arg => arg.Span.ToArray())).ToArray();

		/// <summary>
		/// Counts the reference and all nested type arguments: A&lt;B&lt;C&gt;, D&gt; gives 4.
		/// </summary>
		public readonly int TotalLength => Span.Length;

		public readonly byte[] Reference => TypeDef.Uuid.ToByteArray();

		public readonly bool IsNumber => TypeDef.Kind == TypeDefinitionKind.WellKnown && WellKnownType is >= WellKnownType.SByte and <= WellKnownType.Decimal;

		public readonly bool IsList => TypeDef.ElementType.HasValue;

		// An array stands for a list of its element rather than for a type of its own.
		public readonly bool IsMeta => IsList;

		public readonly bool IsInline => TypeDef.Kind.IsInlineValueType();

		/// <summary>
		/// Relies on the WellKnownType order: every well-known type up to AssetGuid except String
		/// is a scalar, and anything else is an object.
		/// </summary>
		public readonly TypeCategory CalculateTypeCategory() =>
			TypeDef.Kind == TypeDefinitionKind.WellKnown && WellKnownType <= WellKnownType.AssetGuid && WellKnownType != WellKnownType.String ? TypeCategory.Scalar : TypeCategory.Object;

		public readonly RollingIterator GetRollingIterator() => new(Span.ToArray());

		public static bool AreEqual(Document document, in Raw a, in Raw b) => a.Equals(b);
	}

	internal struct RollingIterator(Raw[] items)
	{
		int m_next;

		public bool MoveNext(out Raw item)
		{
			item = m_next < items.Length ? items[m_next] : default;
			// After the end, item is default and every further call returns false.
			return m_next++ < items.Length;
		}
	}
}

internal enum TypeCategory : byte
{
	Scalar,
	Object
}
