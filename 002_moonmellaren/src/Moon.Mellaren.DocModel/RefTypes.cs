/*
 * Public handle to a type definition: a Document plus an index. A null Document marks it empty,
 * since the constructor throws DocumentException for negative indexes. TypeDef reaches the
 * definition itself by reference through the Document's indexer, and equality combines document
 * and index.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Moon.Mellaren.DocModel;

public struct TypeDefinitionRef : IEquatable<TypeDefinitionRef>
{
	internal Document Document;

	internal int Index;

	internal TypeDefinitionRef(Document document, int index)
	{
		if (index < 0)
		{
			throw new DocumentException(ArgumentMessages.IndexOutOfBounds);
		}

		Document = document;
		Index    = index;
	}

	public readonly bool IsEmpty => Document is null;

	internal readonly TypeDefinitionIndex ToIndex(Document document) => new(Index);

	/// <summary>
	/// A ref return, so changes made through it land in the entry the Document indexer returns, not
	/// in a copy.
	/// </summary>
	internal readonly ref TypeDefinition TypeDef => ref Document[this];

	public readonly bool Equals(TypeDefinitionRef other) => Document == other.Document && Index == other.Index;

	public override readonly bool Equals([NotNullWhen(true)] object? obj) => obj is TypeDefinitionRef other && Equals(other);

	public override readonly int GetHashCode() => HashCode.Combine(Document, Index);

	public static bool operator ==(TypeDefinitionRef left, TypeDefinitionRef right) => left.Equals(right);

	public static bool operator !=(TypeDefinitionRef left, TypeDefinitionRef right) => !left.Equals(right);
}
