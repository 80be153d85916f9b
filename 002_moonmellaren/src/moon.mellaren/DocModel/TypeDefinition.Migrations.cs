using System;
using System.Collections.Generic;
using System.Linq;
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

	internal readonly Span<Node> GetChildStorageSpan() => MemoryMarshal.CreateSpan(ref Document[Child], (int)ChildCount);

	// Where each child starts in the child storage, and where the last one ends.
	internal readonly int[] GetChildOffsetSpan() => Enumerable.Range(0, (int)ChildCount + 1).ToArray();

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
			if (left.TypeDef.Uuid != right.TypeDef.Uuid || left.RankOrGenericArg != right.RankOrGenericArg || !left.TypeArgs.EqualsRecursive(right.TypeArgs))
				return false;
		}

		return true;
	}
}
