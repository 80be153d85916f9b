/*
 * Public handle to a node: a Document plus an index. The constructor refuses negative indexes, so
 * emptiness is shown by a null Document, as in default(NodeRef). Equality and hashing combine both
 * fields.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Moon.Mellaren.DocModel;

public struct NodeRef : IEquatable<NodeRef>
{
	internal Document Document;

	internal int Index;

	internal NodeRef(Document document, int index)
	{
		if (index < 0)
		{
			throw new DocumentException(ArgumentMessages.IndexOutOfBounds);
		}

		Document = document;
		Index    = index;
	}

	public readonly bool IsEmpty => Document is null;

	internal readonly NodeIndex ToIndex(Document document) => new(Index);

	/// <summary>
	/// Two refs with the same index but different documents are unequal.
	/// </summary>
	public readonly bool Equals(NodeRef other) => Document == other.Document && Index == other.Index;

	public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is NodeRef other && Equals(other);

	public override readonly int GetHashCode() => HashCode.Combine(Document, Index);

	public static bool operator ==(NodeRef left, NodeRef right) => left.Equals(right);

	public static bool operator !=(NodeRef left, NodeRef right) => !left.Equals(right);
}
