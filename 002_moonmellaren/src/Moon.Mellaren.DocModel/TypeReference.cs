using System;

namespace Moon.Mellaren.DocModel;

/// <summary>
/// A reference to a type within a <see cref="Document"/>: a type definition with its type arguments, or an array rank or generic argument index.
/// </summary>
public readonly partial struct TypeReference
{
	/// <summary>
	/// Gets the document this type reference is part of.
	/// </summary>
	public readonly Document Document;

	internal readonly Raw Value;

	internal TypeReference(Document document, int typeDefinitionIndex)
		: this(document, new Raw { DefinitionRef = new TypeDefinitionRef(document, typeDefinitionIndex) })
	{
	}

	TypeReference(Document document, Raw value)
	{
		Document = document;
		Value = value;
	}

	internal static TypeReference FromRaw(Document document, Raw raw) => new(document, raw);

	internal Raw ToRaw() => Value;

	/// <summary>
	/// The stored form of a type reference, meaningful within its document.
	/// </summary>
	internal partial struct Raw : IEquatable<Raw>
	{
		public TypeDefinitionRef DefinitionRef;
		public TypeReferenceList.Raw TypeArgs;
		public uint RankOrGenericArg;

		/// <summary>
		/// The well-known type number is stored as the definition index with a null document, and
		/// WellKnownType reads it back.
		/// </summary>
		public static Raw CreateWellKnown(WellKnownType type, uint genericArg) => new()
		{
			DefinitionRef = new TypeDefinitionRef(null!, (int)type),
			RankOrGenericArg = genericArg,
		};

		public readonly ref TypeDefinition TypeDef => ref DefinitionRef.TypeDef;

		public readonly WellKnownType WellKnownType => (WellKnownType)DefinitionRef.Index;

		/// <summary>
		/// Reads the rank from the referenced definition, not from this reference's own
		/// RankOrGenericArg.
		/// </summary>
		public readonly uint ArrayRank => TypeDef.RankOrGenericArg;

		public readonly Raw ElementType => TypeDef.ElementType.GetValueOrDefault();

		/// <summary>
		/// Only indices are compared, not documents. A null TypeArgs and an empty one compare
		/// equal. The hash uses only the argument count, which equal values always share.
		/// </summary>
		public readonly bool Equals(Raw other) => DefinitionRef.Index == other.DefinitionRef.Index
			&& RankOrGenericArg == other.RankOrGenericArg && TypeArgs.Types.AsSpan().SequenceEqual(other.TypeArgs.Types);

		public override readonly bool Equals(object? obj) => obj is Raw other && Equals(other);

		public override readonly int GetHashCode() => HashCode.Combine(DefinitionRef.Index, RankOrGenericArg, TypeArgs.ItemCount);
	}
}

/// <summary>
/// A list of type references, such as the type arguments of a generic type reference or the interfaces of a type.
/// </summary>
internal static class TypeReferenceList
{
	internal struct Raw
	{
		public TypeReference.Raw[] Types;

		/// <summary>
		/// A null Types array counts as empty.
		/// </summary>
		public readonly int ItemCount => Types?.Length ?? 0;

		public readonly bool IsEmpty => ItemCount == 0;
	}
}
