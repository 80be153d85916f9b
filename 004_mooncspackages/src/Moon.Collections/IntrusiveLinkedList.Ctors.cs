/*
 * Internal constructors for six nested classes, each only storing its arguments in its own fields
 * and properties. The classes stack in two chains: Single and Double take the raw nint values, the
 * BackRef classes wrap one of those as Base and add owner-side values, and the Count classes wrap
 * a BackRef as Base and add one more value. No argument is checked, so a null base or a zero value
 * is stored as given.
 */
namespace Moon.Collections;

public static partial class IntrusiveLinkedList
{
	public sealed unsafe partial class Single<TContext, TOwner, TElement>
	{
		internal Single(nint ownerHead, nint elementIndex, nint elementNext, nint getElement)
		{
			m_ownerHead = ownerHead;
			m_elementIndex = elementIndex;
			m_elementNext = elementNext;
			GetElement = getElement;
		}
	}

	public sealed unsafe partial class SingleBackRef<TContext, TOwner, TElement>
	{
		internal SingleBackRef(Single<TContext, TOwner, TElement> @base, nint ownerIndex, nint elementOwner, nint getOwner)
		{
			Base = @base;
			m_ownerIndex = ownerIndex;
			m_elementOwner = elementOwner;
			GetOwner = getOwner;
		}
	}

	public sealed unsafe partial class SingleBackRefCount<TContext, TOwner, TElement>
	{
		internal SingleBackRefCount(SingleBackRef<TContext, TOwner, TElement> @base, nint ownerCount)
		{
			Base = @base;
			m_ownerCount = ownerCount;
		}
	}

	public sealed unsafe partial class Double<TContext, TOwner, TElement>
	{
		/// <summary>
		/// Double takes both ends on the owner side and both links on the element side, where
		/// Single takes one head and one next value.
		/// </summary>
		internal Double(nint ownerFirstElement, nint ownerLastElement, nint elementIndex, nint elementPrevious, nint elementNext, nint getElement)
		{
			OwnerFirstElement = ownerFirstElement;
			OwnerLastElement = ownerLastElement;
			m_elementIndex = elementIndex;
			ElementPrevious = elementPrevious;
			ElementNext = elementNext;
			GetElement = getElement;
		}
	}

	public sealed unsafe partial class DoubleBackRef<TContext, TOwner, TElement>
	{
		internal DoubleBackRef(Double<TContext, TOwner, TElement> @base, nint ownerIndex, nint elementOwner, nint getOwner)
		{
			Base = @base;
			m_ownerIndex = ownerIndex;
			m_elementOwner = elementOwner;
			GetOwner = getOwner;
		}
	}

	public sealed unsafe partial class DoubleBackRefCount<TContext, TOwner, TElement>
	{
		internal DoubleBackRefCount(DoubleBackRef<TContext, TOwner, TElement> @base, nint ownerElementCount)
		{
			Base = @base;
			m_ownerElementCount = ownerElementCount;
		}
	}
}
