using static Moon.Collections.IntrusiveLinkedList;

namespace Moon.Mellaren.DocModel;

/// <summary>
/// The list operations <see cref="MemberList{T}"/> calls without a document: Moon.Common's lists take it from the owning type.
/// </summary>
static class MemberListLinks
{
	/// <summary>
	/// The document comes from the owner, so callers never pass it.
	/// </summary>
	public static int IndexOf<T>(this DoubleBackRefCount<Document, TypeDefinition, T> list, ref TypeDefinition owner, ref T element)
		where T : struct => list.Base.Base.IndexOf(owner.Document, ref owner, ref element);

	/// <summary>
	/// A negative index means the element is not in this owner's list.
	/// </summary>
	public static bool IsInList<T>(this DoubleBackRefCount<Document, TypeDefinition, T> list, ref TypeDefinition owner, ref T element)
		where T : struct => list.IndexOf(ref owner, ref element) >= 0;

	public static void AddFirst<T>(this DoubleBackRefCount<Document, TypeDefinition, T> list, ref TypeDefinition owner, ref T element)
		where T : struct => list.AddFirst(owner.Document, ref owner, ref element);

	public static void AddLast<T>(this DoubleBackRefCount<Document, TypeDefinition, T> list, ref TypeDefinition owner, ref T element)
		where T : struct => list.AddLast(owner.Document, ref owner, ref element);

	/// <summary>
	/// Read from the owner's stored count rather than by walking the list, so adds and removes must
	/// keep m_memberCount current.
	/// </summary>
	public static int Count<T>(this DoubleBackRefCount<Document, TypeDefinition, T> list, ref TypeDefinition owner)
		where T : struct => owner.m_memberCount;
}
