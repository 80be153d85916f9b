/*
 * Wraps a node's int position. The parameterless constructor stores -1 to mark it empty, and the
 * int constructor rejects negative input. ToRef pairs the position with a Document to produce a
 * NodeRef.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel;

[DebuggerDisplay("Node({Index})")]
internal struct NodeIndex : IEquatable<NodeIndex>
{
	internal int Index;

	public NodeIndex()
	{
		Index = -1;
	}

	public NodeIndex(int index)
	{
		if (index < 0)
		{
			throw new ArgumentException(ArgumentMessages.IndexOutOfBounds, nameof(index));
		}

		Index = index;
	}

	public readonly bool IsEmpty => Index < 0;

	/// <summary>
	/// On an empty index this throws, because the NodeRef constructor rejects a negative index with
	/// DocumentException.
	/// </summary>
	public readonly NodeRef ToRef(Document document) => new(document, Index);

	public readonly bool Equals(NodeIndex other) => Index == other.Index;

	public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is NodeIndex index && Equals(index);

	public override readonly int GetHashCode() => Index.GetHashCode();

	public static bool operator ==(NodeIndex left, NodeIndex right) => left.Equals(right);

	public static bool operator !=(NodeIndex left, NodeIndex right) => !left.Equals(right);
}
