using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Moon.Mellaren.DocModel;

/// <summary>
/// An element of a type's member layout: the tree bit (31) and a node position, or a member index.
/// </summary>
internal struct DocumentElement
{
	/// <summary>
	/// Only the setters below write this, and both store 32 bits, so the upper half stays zero and
	/// ValueAsLong is never negative.
	/// </summary>
	ulong m_value;

	public readonly long ValueAsLong => (long)m_value;

	public void SetPropertyUnsafe(uint value) => m_value = value;

	/// <summary>
	/// The int keeps its bits: -1 is stored as 0xFFFF_FFFF, so ValueAsLong then reads 4294967295,
	/// not -1.
	/// </summary>
	public void SetPropertyUnsafe(int value) => m_value = (uint)value;

	public readonly record struct ReferenceTag(int PackedReference);
}

/// <summary>
/// A position in a type's member layout (see <see cref="TypeDefinition.GetElementsUnsafe"/>). The layout is derived from the
/// members, and the instances' child nodes follow them (see <see cref="TypeDefinition.AddNode"/>), so a branch holds no
/// nodes of its own: linking, unlinking or typing it leaves the document as it is.
/// </summary>
internal readonly struct DocumentBranch(Document document, uint position, TypeDefinitionIndex type = default)
{
	readonly uint m_position = position;

	public DocumentBranch(TypeDefinition type, uint position) : this(type.Document, position, type.Index)
	{
	}

	public uint ValueProperty => m_position;

	public TypeDefinitionIndex Type => type;

	public int AddNode(ReadOnlySpan<DocumentElement> elements) => (int)m_position + 1;

	public DocumentBranch GetBranch(int position) => new(null!, (uint)position, type);

	public uint[] RecurseGetNodes() => [m_position];

	public void PushChildReference(TypeReference.Raw type) { }

	public void PushChildNodeIndex(int position) { }

	public void UnlinkAndPurge() { }

	public void Push(ArraySegment<int> childNodes, List<object> documents) { }
}

internal readonly struct TypeUtility(Document document)
{
	// Gives the member at the branch's position, in each instance of the branch's type, the default value of its type: zero
	// for a value or an enum, null for a reference; a member of another type stays blank.
	public void SetBranchToDefaultTypeValue(DocumentBranch branch)
	{
		// The member is looked up once from the type, because every instance of the type shares
		// the same member layout.
		var member = document[branch.Type.ToRef(document)].MemberAt((int)branch.ValueProperty);
		foreach (var instance in document.InstancesOf(branch.Type))
		{
			// Taken by ref so the reset lands on the node in the document rather than on a copy.
			ref var child = ref NodeExtensions.Children(ref document[instance])[member];
			ref var childType = ref document[child.TypeReference.DefinitionRef];
			if (childType.Kind == TypeDefinitionKind.Enum)
				child.InitEnum(ref childType);
			else if (childType.Kind == TypeDefinitionKind.Reference)
				child.Kind = NodeKind.Null;
			else if (childType.Kind == TypeDefinitionKind.WellKnown)
				child.InitValue();
		}
	}
}

internal static class MigrationUtilsExtensions
{
	/// <summary>
	/// Zeroes only the segment's window of the underlying array.
	/// </summary>
	public static void Clear(this ArraySegment<int> segment) => segment.AsSpan().Clear();

	public static void Add(this ArraySegment<int> segment, DocumentElement.ReferenceTag reference) { }

	public static void PushChildReferenceFromType(this ArraySegment<int> segment, Guid type) { }

	/// <summary>
	/// The first 8 of the GUID's 16 bytes, read in the host's byte order, so the result differs
	/// between little- and big-endian machines.
	/// </summary>
	public static ulong ToHalf(this Guid guid) => MemoryMarshal.Read<ulong>(guid.ToByteArray());

	/// <summary>
	/// The well-known type's name when the GUID maps to one, otherwise the GUID's standard text.
	/// </summary>
	public static string MellarenTypeToString(this Guid guid) => guid.TryGetWellKnownType(out var type) ? type.ToString() : guid.ToString();
}
