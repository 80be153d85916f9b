/*
 * Wraps a record definition's int position. The parameterless constructor stores -1 as the empty
 * marker, and the int constructor throws ArgumentException for negatives. IsEmpty is true for any
 * negative Index, and equality and hashing use Index alone.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel;

[DebuggerDisplay("RecordDefinition({Index})")]
internal struct RecordDefinitionIndex : IEquatable<RecordDefinitionIndex>
{
	internal int Index;

	public RecordDefinitionIndex()
	{
		Index = -1;
	}

	public RecordDefinitionIndex(int index)
	{
		if (index < 0)
		{
			throw new ArgumentException(ArgumentMessages.IndexOutOfBounds, nameof(index));
		}

		Index = index;
	}

	public readonly bool IsEmpty => Index < 0;

	/// <summary>
	/// Binds the position to a given Document; the same index can name different records in
	/// different documents.
	/// </summary>
	public readonly RecordDefinitionRef ToRef(Document document) => new(document, Index);

	public readonly bool Equals(RecordDefinitionIndex other) => Index == other.Index;

	public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is RecordDefinitionIndex index && Equals(index);

	public override readonly int GetHashCode() => Index.GetHashCode();

	public static bool operator ==(RecordDefinitionIndex left, RecordDefinitionIndex right) => left.Equals(right);

	public static bool operator !=(RecordDefinitionIndex left, RecordDefinitionIndex right) => !left.Equals(right);
}
