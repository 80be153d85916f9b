using System;
using System.Collections.Generic;
using Moon.Mellaren.Migrations;
using Moon.Mellaren.Scanning;

namespace Moon.Mellaren.DocModel;

// What the migrations call on a document.
public sealed partial class Document
{
	/// <summary>
	/// Gets the revision of the document: its root type at the version recorded on it. A document without content is
	/// at any version.
	/// </summary>
	public Revision GetRevision(uint globalVersion) =>
		TryGetRootType(out var root) ? new Revision(root.Uuid, root.LocalVersion) : new Revision(Guid.Empty, globalVersion);

	/// <summary>
	/// Gets the name of the document: the name of its first metadata set.
	/// </summary>
	public string DocumentName => Metadata.Length > 0 ? Metadata[0].SettablesId.Name : "";

	/// <summary>
	/// The binary the document was read from, if it was; type definitions start at their <see cref="TypeDefinition.StreamPosition"/>.
	/// </summary>
	internal byte[]? RawUnsafe;

	internal DocumentHeader Header;

	internal ReadOnlySpan<TypeDefinition> EnumerateTypeDefinitions() => TypeDefinitions;

	internal string GetDebugNameForType(Guid uuid) => TryGet(uuid) is { IsEmpty: false } index ? this[index.ToRef(this)].Name : uuid.ToString();

	internal string GetString(uint index) => m_strings[index];

	/// <summary>
	/// Gets the name of the type a reference (its uuid) stands for.
	/// </summary>
	internal bool TryGetString(ReadOnlySpan<byte> reference, out string value)
	{
		var index = TryGet(new Guid(reference));
		value = index.IsEmpty ? "" : this[index.ToRef(this)].Name;
		return !string.IsNullOrEmpty(value);
	}

	// A type reference packs to the index of its definition.
	internal int AllocatePackedReference(TypeReference.Raw type) => type.DefinitionRef.Index;

	/// <summary>
	/// Gets the nodes holding one child per member of a type: its instances.
	/// </summary>
	internal IEnumerable<NodeIndex> InstancesOf(TypeDefinitionIndex type)
	{
		for (int idx = 0, count = NodeCount; idx < count; idx++)
		{
			if (m_nodes[idx].Kind.IsInTypeInstanceList() && m_nodes[idx].TypeReference.DefinitionRef.Index == type.Index)
				yield return new NodeIndex(idx);
		}
	}

	/// <summary>
	/// Gives a node one more child, after its last; its children move to a new block, so that they stay contiguous.
	/// </summary>
	internal void AddChild(ref Node node, TypeReference.Raw type)
	{
		var first = AllocateChildren((int)node.ChildCount + 1, type, node.Location);
		for (var idx = 0; idx < node.ChildCount; idx++)
		{
			ref var moved = ref m_nodes[node.Child.Index + idx];
			m_nodes[first.Index + idx] = moved;
			moved = new Node(this, moved.Location);
		}
		(node.Child, node.ChildCount) = (first, node.ChildCount + 1);
		node.RelocateChildren();
	}

	/// <summary>
	/// Removes <paramref name="count"/> children of a node from <paramref name="start"/>; the later ones move down.
	/// </summary>
	internal void RemoveChildren(ref Node node, int start, int count)
	{
		var children = node.GetChildStorageSpan();
		children[(start + count)..].CopyTo(children[start..]);
		foreach (ref var stale in children[^count..])
			stale = new Node(this, stale.Location);
		node.ChildCount -= (uint)count;
		if (node.ChildCount == 0)
			node.Child = new NodeIndex();
		node.RelocateChildren();
	}

	/// <summary>
	/// Gets the type of the document's root node.
	/// </summary>
	internal bool TryGetRootType(out TypeDefinition type)
	{
		type = RootIndex is { } root ? this[this[root].TypeReference.DefinitionRef] : default;
		return RootIndex.HasValue;
	}
}

internal record struct DocumentHeader(MemoryEndianness Endianness);
