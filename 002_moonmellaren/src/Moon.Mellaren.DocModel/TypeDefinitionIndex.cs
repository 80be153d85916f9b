/*
 * Stores a type definition's int position; -1 means empty when the parameterless constructor
 * builds it, and the int constructor throws ArgumentException for negatives. ToRef turns the
 * position into a TypeDefinitionRef for a given Document, as FieldDefinition.Owner does.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace Moon.Mellaren.DocModel;

[DebuggerDisplay("TypeDefinition({Index})")]
internal struct TypeDefinitionIndex : IEquatable<TypeDefinitionIndex>
{
	internal int Index;

	public TypeDefinitionIndex()
	{
		Index = -1;
	}

	public TypeDefinitionIndex(int index)
	{
		if (index < 0)
		{
			throw new ArgumentException(ArgumentMessages.IndexOutOfBounds, nameof(index));
		}

		Index = index;
	}

	public readonly bool IsEmpty => Index < 0;

	/// <summary>
	/// Calling this on an empty index throws DocumentException from the TypeDefinitionRef
	/// constructor.
	/// </summary>
	public readonly TypeDefinitionRef ToRef(Document document) => new(document, Index);

	public readonly bool Equals(TypeDefinitionIndex other) => Index == other.Index;

	public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is TypeDefinitionIndex index && Equals(index);

	public override readonly int GetHashCode() => Index.GetHashCode();

	public static bool operator ==(TypeDefinitionIndex left, TypeDefinitionIndex right) => left.Equals(right);

	public static bool operator !=(TypeDefinitionIndex left, TypeDefinitionIndex right) => !left.Equals(right);
}
