namespace Moon.Collections;
using System.Diagnostics;
using System.Runtime.CompilerServices;

/// <summary>
///     Provides access to a singly- and doubly- linked list for use when you
///     own the elements you need to link.
/// </summary>
public static partial class IntrusiveLinkedList
{
	/// <summary>
	/// Calls to this method, including evaluation of the condition, are removed unless
	/// ADDITIONAL_ASSERTIONS is defined where the call is compiled. A failure only breaks into or
	/// launches a debugger; it never throws, so execution continues past a failed check.
	/// </summary>
	[Conditional("ADDITIONAL_ASSERTIONS")]
	private static void Assert(bool condition)
	{
		if (condition == false)
		{
			if (Debugger.IsAttached)
				Debugger.Break();
			else
				Debugger.Launch();
		}
	}


	/// <summary>
	/// Every link, index and count is read and written as an int through Unsafe.As, so any index
	/// type must be exactly 4 bytes wide; any other size would be reinterpreted as an int and read
	/// or write the wrong bytes.
	/// </summary>
	private static void AssertValidIndexType<TIndex>()
		where TIndex : unmanaged
	{
		Assert(Unsafe.SizeOf<TIndex>() == sizeof(int));
	}


	/// <summary>
	/// Returns how many bytes target lies past the start of base. Target must be a field inside
	/// that same base instance, or the offset means nothing when applied to other instances. With
	/// default sequential layout, a struct with fields int A, int B gives 4 for ref s.B.
	/// </summary>
	private static nint GetOffset<TBase, TTarget>(ref TBase @base, ref TTarget target)
		where TBase : struct
		where TTarget : unmanaged
	{
		return Unsafe.ByteOffset(ref Unsafe.As<TBase, byte>(ref @base), ref Unsafe.As<TTarget, byte>(ref target));
	}

	/// <summary>
	///     A factory for singly-linked lists.
	/// </summary>
	/// <typeparam name="TContext">The type of the context the lists will use.</typeparam>
	public readonly struct SingleFactory<TContext, TOwner, TElement, TElementIndex>
		where TOwner : struct
		where TElement : struct
		where TElementIndex : unmanaged
	{
		/// <summary>
		/// The index type parameter is carried only in the factory type so later WithBackRef and
		/// WithCount calls keep it; the list itself is not generic over it.
		/// </summary>
		readonly Single<TContext, TOwner, TElement> m_value;


		internal SingleFactory(Single<TContext, TOwner, TElement> value)
		{
			m_value = value;
		}

		/// <summary>
		///     Returns the list.
		/// </summary>
		/// <param name="factory">A factory instance</param>
		public static implicit operator Single<TContext, TOwner, TElement>(SingleFactory<TContext, TOwner, TElement, TElementIndex> factory)
		{
			return factory.m_value;
		}


		/// <summary>
		/// ownerBase and elementBase must be the same sample instances whose fields are passed
		/// alongside, since offsets are measured against them. ownerIndex is only used to find its
		/// offset and is never written. getOwner is invoked as a managed function pointer taking
		/// (TContext, int) and returning ref TOwner.
		/// </summary>
		public SingleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> WithBackRef<
			TOwnerIndex>
		(
			ref TOwner ownerBase,
			in TOwnerIndex ownerIndex,
			ref TElement elementBase,
			ref TOwnerIndex elementOwner,
			nint getOwner
		)
			where TOwnerIndex : unmanaged
		{
			AssertValidIndexType<TOwnerIndex>();

			SingleBackRef<TContext, TOwner, TElement> value = new(
				m_value,
				GetOffset(ref ownerBase, ref Unsafe.AsRef(in ownerIndex)),
				GetOffset(ref elementBase, ref elementOwner),
				getOwner);

			return new SingleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>(value);
		}
	}

	/// <summary>
	///     A factory for singly-linked lists with back references.
	/// </summary>
	/// <typeparam name="TContext">The type of the context the lists will use.</typeparam>
	public readonly struct SingleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>
		where TOwner : struct
		where TElement : struct
		where TOwnerIndex : unmanaged
		where TElementIndex : unmanaged
	{
		readonly SingleBackRef<TContext, TOwner, TElement> m_value;


		internal SingleBackRefFactory(SingleBackRef<TContext, TOwner, TElement> value)
		{
			m_value = value;
		}

		/// <summary>
		///     Returns the list.
		/// </summary>
		/// <param name="factory">A factory instance</param>
		public static implicit operator SingleBackRef<TContext, TOwner, TElement>(SingleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> factory)
		{
			return factory.m_value;
		}

		/// <summary>
		/// ownerCount must be an int field of ownerBase; the counted list increments and decrements
		/// it in place on every owner.
		/// </summary>
		public SingleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> WithCount(ref TOwner ownerBase,
			ref int ownerCount)
		{
			SingleBackRefCount<TContext, TOwner, TElement> value = new(
				m_value,
				GetOffset(ref ownerBase, ref ownerCount));

			return new SingleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>(value);
		}
	}

	/// <summary>
	///     A factory for singly-linked lists with back references and counts.
	/// </summary>
	/// <typeparam name="TContext">The type of the context the lists will use.</typeparam>
	public readonly struct SingleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>
		where TOwner : struct
		where TElement : struct
		where TOwnerIndex : unmanaged
		where TElementIndex : unmanaged
	{
		readonly SingleBackRefCount<TContext, TOwner, TElement> m_value;


		internal SingleBackRefCountFactory(
			SingleBackRefCount<TContext, TOwner, TElement> value)
		{
			m_value = value;
		}

		/// <summary>
		///     Returns the list.
		/// </summary>
		/// <param name="factory">A factory instance.</param>
		public static implicit operator SingleBackRefCount<TContext, TOwner, TElement>(
			SingleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> factory)
		{
			return factory.m_value;
		}
	}

	/// <summary>
	///     A factory for doubly-linked lists.
	/// </summary>
	/// <typeparam name="TContext">The type of the context the lists will use.</typeparam>
	public readonly struct DoubleFactory<TContext, TOwner, TElement, TElementIndex>
		where TOwner : struct
		where TElement : struct
		where TElementIndex : unmanaged
	{
		readonly Double<TContext, TOwner, TElement> m_value;


		internal DoubleFactory(Double<TContext, TOwner, TElement> value)
		{
			m_value = value;
		}

		/// <summary>
		///     Returns the list.
		/// </summary>
		/// <param name="factory">A factory instance.</param>
		public static implicit operator Double<TContext, TOwner, TElement>(
			DoubleFactory<TContext, TOwner, TElement, TElementIndex> factory)
		{
			return factory.m_value;
		}

		/// <summary>
		/// Same contract as the singly-linked WithBackRef: offsets are measured against the sample
		/// ownerBase and elementBase, and getOwner must resolve an owner index to a ref TOwner.
		/// </summary>
		public DoubleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> WithBackRef<TOwnerIndex>
		(
			ref TOwner ownerBase,
			in TOwnerIndex ownerIndex,
			ref TElement elementBase,
			ref TOwnerIndex elementOwner,
			nint getOwner
		)
			where TOwnerIndex : unmanaged
		{
			AssertValidIndexType<TOwnerIndex>();

			DoubleBackRef<TContext, TOwner, TElement> value = new(
				m_value,
				GetOffset(ref ownerBase, ref Unsafe.AsRef(in ownerIndex)),
				GetOffset(ref elementBase, ref elementOwner),
				getOwner);

			return new DoubleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>(value);
		}
	}

	/// <summary>
	///     A factory for doubly-linked lists with back references.
	/// </summary>
	/// <typeparam name="TContext">The type of the context the lists will use.</typeparam>
	public readonly struct DoubleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>
		where TOwner : struct
		where TElement : struct
		where TOwnerIndex : unmanaged
		where TElementIndex : unmanaged
	{
		readonly DoubleBackRef<TContext, TOwner, TElement> m_value;


		internal DoubleBackRefFactory(DoubleBackRef<TContext, TOwner, TElement> value)
		{
			m_value = value;
		}

		/// <summary>
		///     Returns the list.
		/// </summary>
		/// <param name="factory">A factory instance.</param>
		public static implicit operator DoubleBackRef<TContext, TOwner, TElement>(
			DoubleBackRefFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> factory)
		{
			return factory.m_value;
		}

		/// <summary>
		/// ownerCount must be an int field of ownerBase; it is the count that InsertAt relies on.
		/// </summary>
		public DoubleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> WithCount(
			ref TOwner ownerBase, ref int ownerCount)
		{
			DoubleBackRefCount<TContext, TOwner, TElement> value = new(
				m_value,
				GetOffset(ref ownerBase, ref ownerCount));

			return new DoubleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>(value);
		}
	}

	/// <summary>
	///     A factory for doubly-linked lists with back references and counts.
	/// </summary>
	/// <typeparam name="TContext">The type of the context the lists will use.</typeparam>
	public readonly struct DoubleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex>
		where TOwner : struct
		where TElement : struct
		where TOwnerIndex : unmanaged
		where TElementIndex : unmanaged
	{
		readonly DoubleBackRefCount<TContext, TOwner, TElement> m_value;


		internal DoubleBackRefCountFactory(
			DoubleBackRefCount<TContext, TOwner, TElement> value)
		{
			m_value = value;
		}

		/// <summary>
		///     Returns the list.
		/// </summary>
		/// <param name="factory">A factory instance.</param>
		public static implicit operator DoubleBackRefCount<TContext, TOwner, TElement>(
			DoubleBackRefCountFactory<TContext, TOwner, TElement, TOwnerIndex, TElementIndex> factory)
		{
			return factory.m_value;
		}
	}

	/// <summary>Encapsulates the various factories.</summary>
	public struct Factory<TContext>
	{
		/// <summary>The primary factory for singly-linked lists.</summary>
		public static SingleFactory<TContext, TOwner, TElement, TElementIndex> Single<TOwner, TElement, TElementIndex>
		(
			ref TOwner owner, ref TElementIndex ownerHead,
			ref TElement element,
			in TElementIndex elementIndex, ref TElementIndex elementNext, nint getElement
		)
			where TOwner : struct
			where TElement : struct
			where TElementIndex : unmanaged
		{
			// owner and element are sample instances used only to measure field offsets; those
			// offsets are later applied to every owner and element passed to the list. A slot
			// value of 0 marks an empty head or the end of a chain, so a real element must never
			// have index 0.
			AssertValidIndexType<TElementIndex>();

			Single<TContext, TOwner, TElement> value = new(
				GetOffset(ref owner, ref ownerHead),
				GetOffset(ref element, ref Unsafe.AsRef(in elementIndex)),
				GetOffset(ref element, ref elementNext),
				getElement);

			return new SingleFactory<TContext, TOwner, TElement, TElementIndex>(value);
		}

		/// <summary>The primary factory for doubly-linked lists.</summary>
		public static DoubleFactory<TContext, TOwner, TElement, TElementIndex> Double<TOwner, TElement, TElementIndex>
		(
			ref TOwner owner, ref TElementIndex ownerFirstElement, ref TElementIndex ownerLastElement, ref TElement element,
			in TElementIndex elementIndex, ref TElementIndex elementPrevious, ref TElementIndex elementNext, nint getElement
		)
			where TOwner : struct
			where TElement : struct
			where TElementIndex : unmanaged
		{
			// The first and last fields must both lie inside owner, and the index, previous and
			// next fields inside element.
			AssertValidIndexType<TElementIndex>();

			Double<TContext, TOwner, TElement> value = new(
				GetOffset(ref owner, ref ownerFirstElement),
				GetOffset(ref owner, ref ownerLastElement),
				GetOffset(ref element, ref Unsafe.AsRef(in elementIndex)),
				GetOffset(ref element, ref elementPrevious),
				GetOffset(ref element, ref elementNext),
				getElement);

			return new DoubleFactory<TContext, TOwner, TElement, TElementIndex>(value);
		}
	}

	/// <summary>
	///     A singly-linked list.
	/// </summary>
	/// <typeparam name="TContext">The type of the context associated with the list.</typeparam>
	public sealed unsafe partial class Single<TContext, TOwner, TElement>
		where TOwner : struct
		where TElement : struct
	{
		/// <summary>
		/// Byte offsets into TOwner and TElement, fixed for the life of the list.
		/// </summary>
		readonly nint m_ownerHead;
		readonly nint m_elementIndex;
		readonly nint m_elementNext;
		
		/// <summary>
		/// Managed function pointer mapping (context, element index) to a ref to the element. It is
		/// cast at each call site, so its real signature is never checked.
		/// </summary>
		public readonly nint GetElement;


		/// <summary>
		///     Gets the index stored in <paramref name="element" />.
		/// </summary>
		/// <param name="element">The element to query.</param>
		/// <returns>The index of <paramref name="element" />.</returns>
		public int GetElementIndex(ref TElement element)
		{
			return Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementIndex));
		}


		/// <summary>
		///     Inserts <paramref name="element" /> at the front of the list.
		/// </summary>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void Add(ref TOwner owner, ref TElement element)
		{
			// Pushes at the front in O(1). The element must not already be linked in any list.
			ref var ownerHead = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerHead));
			ref var elementNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementNext));

			// The element's next must take the old head before the head is replaced, or the rest
			// of the chain is lost.
			elementNext = ownerHead;
			ownerHead = GetElementIndex(ref element);
		}

		/// <summary>
		///     Removes <paramref name="element" /> from the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to remove.</param>
		public void Remove(TContext context, ref TOwner owner, ref TElement element)
		{
			ref var elementNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementNext));

			var elementIndex = GetElementIndex(ref element);
			// previous is a ref to a link slot: first the owner's head, then each visited
			// element's next field. A match is spliced out by writing through it, with no need to
			// track the predecessor element.
			ref var previous = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerHead));

			// A slot of 0 ends the chain; if the element is never found, the links are left
			// unchanged. The walk is O(n) in the list length.
			while (previous != default)
			{
				if (previous == elementIndex)
				{
					// elementNext is read here before it is cleared below; reversing that order
					// would cut off everything after the removed element.
					previous = elementNext;
					break;
				}

				// ref reassignment: previous now refers to the next field inside the visited
				// element, not a copy of it.
				ref var current = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, previous);
				previous = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref current, m_elementNext));
			}

			// Cleared even when the element was not found in this owner's chain.
			elementNext = default;
		}
	}

	/// <summary>
	///     A singly-linked list with backreferences.
	/// </summary>
	/// <typeparam name="TContext">The type of the context associated with the list.</typeparam>
	public sealed unsafe partial class SingleBackRef<TContext, TOwner, TElement>
		where TOwner : struct
		where TElement : struct
	{
		public readonly Single<TContext, TOwner, TElement> Base;
		readonly nint m_ownerIndex;
		/// <summary>
		/// Internal so the counted wrapper can read an element's owner index directly.
		/// </summary>
		internal readonly nint m_elementOwner;
	
		/// <summary>
		/// Managed function pointer mapping (context, owner index) to a ref TOwner.
		/// </summary>
		public readonly nint GetOwner;


		/// <summary>
		///     Retrieves the index of the given list.
		/// </summary>
		public int GetOwnerIndex(ref TOwner owner)
		{
			return Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerIndex));
		}


		/// <summary>
		///     Inserts <paramref name="element" /> at the front of the list.
		/// </summary>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void Add(ref TOwner owner, ref TElement element)
		{
			var index = GetOwnerIndex(ref owner);
			ref var elementOwner = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementOwner));
			// The owner index is stored before linking so Remove can later find the owner from the
			// element alone.
			elementOwner = index;
			Base.Add(ref owner, ref element);
		}

		/// <summary>
		///     Removes <paramref name="element" /> from the list it belongs to.
		/// </summary>
		/// <param name="context">The context used to look up the list.</param>
		/// <param name="element">The element to remove.</param>
		public void Remove(TContext context, ref TElement element)
		{
			// The element must have been added through this wrapper, so that its owner slot holds
			// a valid owner index.
			var ownerIndex = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementOwner));
			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)GetOwner)(context, ownerIndex);

			Base.Remove(context, ref owner, ref element);
		}
	}

	/// <summary>
	///     A singly-linked list with backreferences and count.
	/// </summary>
	/// <typeparam name="TContext">The type of the context associated with the list.</typeparam>
	public sealed unsafe partial class SingleBackRefCount<TContext, TOwner, TElement>
		where TOwner : struct
		where TElement : struct
	{
		public readonly SingleBackRef<TContext, TOwner, TElement> Base;
		readonly nint m_ownerCount;

		/// <summary>
		///     Inserts <paramref name="element" /> at the front of the list.
		/// </summary>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void Add(ref TOwner owner, ref TElement element)
		{
			ref var ownerCount = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerCount));
			// The count goes up on every call; it matches the chain only if each element is added
			// once.
			ownerCount += 1;
			Base.Add(ref owner, ref element);
		}

		/// <summary>
		///     Removes <paramref name="element" /> from the list it belongs to.
		/// </summary>
		/// <param name="context">The context used to look up the list.</param>
		/// <param name="element">The element to remove.</param>
		public void Remove(TContext context, ref TElement element)
		{
			// The owner is resolved here because the count lives on the owner and this method has
			// no owner parameter; Base.Remove resolves it again.
			var ownerIndex = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, Base.m_elementOwner));
			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)Base.GetOwner)(context, ownerIndex);

			ref var ownerCount = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerCount));
			// Decremented whether or not the walk finds the element, so this must only be called
			// for linked elements.
			ownerCount -= 1;

			Base.Remove(context, ref element);
		}
	}

	/// <summary>
	///     A doubly-linked list.
	/// </summary>
	/// <typeparam name="TContext">The type of the context associated with the list.</typeparam>
	public sealed unsafe partial class Double<TContext, TOwner, TElement>
		where TOwner : struct
		where TElement : struct
	{
		/// <summary>
		/// Internal so the counted wrapper's InsertAt can walk the chain directly.
		/// </summary>
		internal readonly nint OwnerFirstElement;
		internal readonly nint OwnerLastElement;
		readonly nint m_elementIndex;
		internal readonly nint ElementPrevious;
		internal readonly nint ElementNext;
	
		public readonly nint GetElement;


		/// <summary>
		///     Gets the index stored in <paramref name="element" />.
		/// </summary>
		/// <param name="element">The element to query.</param>
		/// <returns>The index of <paramref name="element" />.</returns>
		public int GetElementIndex(ref TElement element)
		{
			return Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementIndex));
		}


		/// <summary>
		///     Attempt to find the position of an element in this list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to query.</param>
		/// <returns>
		///     The position of <paramref name="element" />, or -1 if the element is not in
		///     this list.
		/// </returns>
		/// <remarks>
		///     This method will walk the full list to find the position of the <paramref name="element" />.
		/// </remarks>
		public int IndexOf(TContext context, ref TOwner owner, ref TElement element)
		{
			// Positions are 0-based from the first element; the third element in the chain gives
			// 2.
			var index = 0;
			var elementIndex = GetElementIndex(ref element);
			var current = Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerFirstElement));

			// 0 marks the end of the chain, so an element with index 0 would never be found.
			while (current != default)
			{
				if (current == elementIndex)
				{
					return index;
				}

				ref var currentElement = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, current);
				current = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref currentElement, ElementNext));
				index = index + 1;
			}

			return -1;
		}


		/// <summary>
		///     Inserts <paramref name="element" /> at the front of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void AddFirst(TContext context, ref TOwner owner, ref TElement element)
		{
			ref var ownerFirstElement = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerFirstElement));
			ref var ownerLastElement = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerLastElement));

			ref var elementNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, ElementNext));
			ref var elementPrevious = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, ElementPrevious));

			var elementIndex = GetElementIndex(ref element);

			// Both links of the new element are set before any neighbour is touched; a leftover
			// previous value is overwritten with 0.
			elementNext = ownerFirstElement;
			elementPrevious = default;

			// On an empty list the new element is both first and last; otherwise the old first
			// element gets the back link.
			if (ownerFirstElement != default)
			{
				ref var first = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, ownerFirstElement);
				Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref first, ElementPrevious)) = elementIndex;
			}
			else
			{
				ownerLastElement = elementIndex;
			}

			// Written last because ownerFirstElement still had to supply the old head above.
			ownerFirstElement = elementIndex;
		}

		/// <summary>
		///     Inserts <paramref name="element" /> at the back of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void AddLast(TContext context, ref TOwner owner, ref TElement element)
		{
			ref var ownerFirstElement = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerFirstElement));
			ref var ownerLastElement = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerLastElement));

			ref var elementPrevious = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, ElementPrevious));
			ref var elementNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, ElementNext));

			var elementIndex = GetElementIndex(ref element);

			// Both links of the new element are set before any neighbour is touched; a leftover
			// next value is overwritten with 0.
			elementPrevious = ownerLastElement;
			elementNext = default;

			// On an empty list the new element is both first and last; otherwise the old last
			// element gets the forward link.
			if (ownerLastElement != default)
			{
				ref var last = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, ownerLastElement);
				Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref last, ElementNext)) = elementIndex;
			}
			else
			{
				ownerFirstElement = elementIndex;
			}

			// Written last because ownerLastElement still had to supply the old tail above.
			ownerLastElement = elementIndex;
		}
		
		/// <summary>
		/// The element must be linked in this owner's list. Its own previous and next, not a walk,
		/// decide which neighbours or owner ends are patched, so this is O(1).
		/// </summary>
		public void Remove(TContext context, ref TOwner owner, ref TElement element)
		{
			ref var elementPrevious = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, ElementPrevious));
			ref var elementNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, ElementNext));

			// No previous means the element was first, so the owner's first moves to its
			// successor.
			if (elementPrevious != default)
			{
				ref var previous = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, elementPrevious);
				Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref previous, ElementNext)) = elementNext;
			}
			else
			{
				Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerFirstElement)) = elementNext;
			}

			// No next means it was last, so the owner's last moves back to its predecessor.
			// Removing the only element leaves both owner ends 0.
			if (elementNext != default)
			{
				ref var next = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, elementNext);
				Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref next, ElementPrevious)) = elementPrevious;
			}
			else
			{
				Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerLastElement)) = elementPrevious;
			}

			// Cleared only after the patches above, which still need the old values.
			elementPrevious = default;
			elementNext = default;
		}

		/// <summary>
		///     Inserts <paramref name="elementToInsert" /> before <paramref name="existingElement" /> in the list.
		///     <paramref name="existingElement" /> must currently be a member of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="existingElement">The element in the list to insert before.</param>
		/// <param name="elementToInsert">The element to insert.</param>
		public void InsertBefore(TContext context, ref TOwner owner, ref TElement existingElement, ref TElement elementToInsert)
		{
			ref var elementToInsertPrevious =
				ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref elementToInsert, ElementPrevious));
			ref var elementToInsertNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref elementToInsert, ElementNext));

			ref var existingElementPrevious =
				ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref existingElement, ElementPrevious));

			var elementToInsertIndex = GetElementIndex(ref elementToInsert);

			// Copied before existingElementPrevious is overwritten with the new index below. For
			// elements 5 and 7 linked 5 then 7, inserting 9 before 7 gives 9.previous = 5, 9.next
			// = 7, 7.previous = 9 and 5.next = 9.
			elementToInsertPrevious = existingElementPrevious;
			elementToInsertNext = GetElementIndex(ref existingElement);
			existingElementPrevious = elementToInsertIndex;

			// When existingElement was first, the new element becomes first. The owner's last
			// never changes here because existingElement stays after the new one.
			if (elementToInsertPrevious != default)
			{
				ref var reference = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, elementToInsertPrevious);
				ref var elementNext =
					ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref reference, ElementNext));
				elementNext = elementToInsertIndex;
			}
			else
			{
				ref var ownerFirstElement =
					ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerFirstElement));

				ownerFirstElement = elementToInsertIndex;
			}
		}

		/// <summary>
		///     Inserts <paramref name="elementToInsert" /> after <paramref name="existingElement" /> in the list.
		///     <paramref name="existingElement" /> must currently be a member of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="existingElement">The element in the list to insert after.</param>
		/// <param name="elementToInsert">The element to insert.</param>
		public void InsertAfter(TContext context, ref TOwner owner, ref TElement existingElement, ref TElement elementToInsert)
		{
			ref var elementToInsertPrevious =
				ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref elementToInsert, ElementPrevious));
			ref var elementToInsertNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref elementToInsert, ElementNext));

			ref var existingElementNext = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref existingElement, ElementNext));

			var elementToInsertIndex = GetElementIndex(ref elementToInsert);

			// Copied before existingElementNext is overwritten with the new index below.
			elementToInsertNext = existingElementNext;
			elementToInsertPrevious = GetElementIndex(ref existingElement);
			existingElementNext = elementToInsertIndex;

			// When existingElement was last, the new element becomes last. The owner's first never
			// changes here because existingElement stays before the new one.
			if (elementToInsertNext != default)
			{
				ref var reference = ref ((delegate*<TContext, int, ref TElement>)(void*)GetElement)(context, elementToInsertNext);
				ref var elementPrevious =
					ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref reference, ElementPrevious));
				elementPrevious = elementToInsertIndex;
			}
			else
			{
				ref var ownerLastElement =
					ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, OwnerLastElement));

				ownerLastElement = elementToInsertIndex;
			}
		}
	}

	/// <summary>
	///     A doubly-linked list with backreferences.
	/// </summary>
	/// <typeparam name="TContext">The type of the context associated with the list.</typeparam>
	public sealed unsafe partial class DoubleBackRef<TContext, TOwner, TElement>
		where TOwner : struct
		where TElement : struct
	{
		public readonly Double<TContext, TOwner, TElement> Base;
		readonly nint m_ownerIndex;
		internal readonly nint m_elementOwner;
		
		public readonly nint GetOwner;


		/// <summary>
		///     Retrieves the index of the given list.
		/// </summary>
		public int GetOwnerIndex(ref TOwner owner)
		{
			return Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerIndex));
		}


		/// <summary>
		///     Attempt to find the position of an element in the list it belongs to.
		/// </summary>
		/// <param name="context">The context used to look up the list and elements.</param>
		/// <param name="element">The element to query.</param>
		/// <returns>
		///     The position of <paramref name="element" />, or -1 if the element is not in
		///     the list.
		/// </returns>
		/// <remarks>
		///     This method will walk the full list to find the position of the <paramref name="element" />.
		/// </remarks>
		public int IndexOf(TContext context, ref TElement element)
		{
			// The owner is found through the element's stored owner index, so the element must
			// have been linked through this wrapper.
			var ownerIndex = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementOwner));
			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)GetOwner)(context, ownerIndex);

			return Base.IndexOf(context, ref owner, ref element);
		}

		/// <summary>
		///     Inserts <paramref name="element" /> at the front of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void AddFirst(TContext context, ref TOwner owner, ref TElement element)
		{
			var index = GetOwnerIndex(ref owner);
			ref var elementOwner = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementOwner));
			// Stored before linking so later lookups by element alone find this owner.
			elementOwner = index;
			Base.AddFirst(context, ref owner, ref element);
		}

		/// <summary>
		///     Inserts <paramref name="element" /> at the back of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void AddLast(TContext context, ref TOwner owner, ref TElement element)
		{
			var index = GetOwnerIndex(ref owner);
			ref var elementOwner = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementOwner));
			// Stored before linking so later lookups by element alone find this owner.
			elementOwner = index;
			Base.AddLast(context, ref owner, ref element);
		}

		/// <summary>
		///     Removes <paramref name="element" /> from the list it belongs to.
		/// </summary>
		/// <param name="context">The context used to look up the list and elements.</param>
		/// <param name="element">The element to remove.</param>
		public void Remove(TContext context, ref TElement element)
		{
			var ownerIndex = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, m_elementOwner));
			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)GetOwner)(context, ownerIndex);

			Base.Remove(context, ref owner, ref element);
		}

		/// <summary>
		///     Inserts <paramref name="elementToInsert" /> before <paramref name="existingElement" /> in the list.
		///     <paramref name="existingElement" /> must currently be a member of the list.
		/// </summary>
		/// <param name="context">The context used to look up the list and elements.</param>
		/// <param name="existingElement">The element in the list to insert before.</param>
		/// <param name="elementToInsert">The element to insert.</param>
		public void InsertBefore(TContext context, ref TElement existingElement, ref TElement elementToInsert)
		{
			// The new element joins existingElement's owner, so it takes that owner index instead
			// of receiving an owner parameter.
			var indexTarget = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref existingElement, m_elementOwner));

			ref var elementOwner = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref elementToInsert, m_elementOwner));
			elementOwner = indexTarget;

			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)GetOwner)(context, indexTarget);

			Base.InsertBefore(context, ref owner, ref existingElement, ref elementToInsert);
		}

		/// <summary>
		///     Inserts <paramref name="elementToInsert" /> after <paramref name="existingElement" /> in the list.
		///     <paramref name="existingElement" /> must currently be a member of the list.
		/// </summary>
		/// <param name="context">The context used to look up the list and elements.</param>
		/// <param name="existingElement">The element in the list to insert after.</param>
		/// <param name="elementToInsert">The element to insert.</param>
		public void InsertAfter(TContext context, ref TElement existingElement, ref TElement elementToInsert)
		{
			// The new element joins existingElement's owner, so it takes that owner index.
			var indexTarget = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref existingElement, m_elementOwner));

			ref var elementOwner = ref Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref elementToInsert, m_elementOwner));
			elementOwner = indexTarget;

			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)GetOwner)(context, indexTarget);

			Base.InsertAfter(context, ref owner, ref existingElement, ref elementToInsert);
		}
	}

	/// <summary>
	///     A doubly-linked list with backreferences and counts.
	/// </summary>
	/// <typeparam name="TContext">The type of the context associated with the list.</typeparam>
	public sealed unsafe partial class DoubleBackRefCount<TContext, TOwner, TElement>
		where TOwner : struct
		where TElement : struct
	{
		public readonly DoubleBackRef<TContext, TOwner, TElement> Base;
		readonly nint m_ownerElementCount;


		/// <summary>
		///     Inserts <paramref name="element" /> at the front of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void AddFirst(TContext context, ref TOwner owner, ref TElement element)
		{
			ref var ownerElementCount = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerElementCount));
			// The count is raised before linking. It matches the chain only if every add, insert
			// and remove for this owner's elements goes through this wrapper.
			ownerElementCount += 1;
			Base.AddFirst(context, ref owner, ref element);
		}

		/// <summary>
		///     Inserts <paramref name="element" /> at the back of the list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="element">The element to insert.</param>
		public void AddLast(TContext context, ref TOwner owner, ref TElement element)
		{
			ref var ownerElementCount = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerElementCount));
			ownerElementCount += 1;
			Base.AddLast(context, ref owner, ref element);
		}

		/// <summary>
		///     Removes <paramref name="element" /> from the list it belongs to.
		/// </summary>
		/// <param name="context">The context used to look up the list and elements.</param>
		/// <param name="element">The element to remove.</param>
		public void Remove(TContext context, ref TElement element)
		{
			// The owner is looked up from the element because the count lives on the owner;
			// Base.Remove looks it up again.
			var ownerIndex = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref element, Base.m_elementOwner));
			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)Base.GetOwner)(context, ownerIndex);

			ref var ownerElementCount = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerElementCount));
			ownerElementCount -= 1;

			Base.Remove(context, ref element);
		}

		/// <summary>
		///     Inserts <paramref name="elementToInsert" /> before <paramref name="existingElement" /> in the list.
		///     <paramref name="existingElement" /> must currently be a member of the list.
		/// </summary>
		/// <param name="context">The context used to look up the list and elements.</param>
		/// <param name="existingElement">The element in the list to insert before.</param>
		/// <param name="elementToInsert">The element to insert.</param>
		public void InsertBefore(TContext context, ref TElement existingElement, ref TElement elementToInsert)
		{
			// The count belongs to existingElement's owner, which is also the owner the inserted
			// element is given.
			var ownerIndex = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref existingElement, Base.m_elementOwner));
			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)Base.GetOwner)(context, ownerIndex);

			ref var ownerElementCount = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerElementCount));
			ownerElementCount += 1;

			Base.InsertBefore(context, ref existingElement, ref elementToInsert);
		}

		/// <summary>
		///     Inserts <paramref name="elementToInsert" /> after <paramref name="existingElement" /> in the list.
		///     <paramref name="existingElement" /> must currently be a member of the list.
		/// </summary>
		/// <param name="context">The context used to look up the list and elements.</param>
		/// <param name="existingElement">The element in the list to insert after.</param>
		/// <param name="elementToInsert">The element to insert.</param>
		public void InsertAfter(TContext context, ref TElement existingElement, ref TElement elementToInsert)
		{
			var ownerIndex = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref existingElement, Base.m_elementOwner));
			ref var owner = ref ((delegate*<TContext, int, ref TOwner>)(void*)Base.GetOwner)(context, ownerIndex);

			ref var ownerElementCount = ref Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerElementCount));
			ownerElementCount += 1;

			Base.InsertAfter(context, ref existingElement, ref elementToInsert);
		}

		/// <summary>
		///     Inserts <paramref name="elementToInsert" /> at position <paramref name="index" /> in this list.
		/// </summary>
		/// <param name="context">The context used to look up elements.</param>
		/// <param name="owner">The list.</param>
		/// <param name="index">The position to insert at.</param>
		/// <param name="elementToInsert">The element to insert.</param>
		public void InsertAt(TContext context, ref TOwner owner, int index, ref TElement elementToInsert)
		{
			// The stored count decides between front, back and middle insertion, so it must match
			// the number of linked elements. A count larger than the chain would make the walk run
			// past the end and request element 0.
			var elementCount = Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, m_ownerElementCount));

			// Index 0 goes to the front, even on an empty list. Any index at or beyond the count
			// appends: with count 3, index 7 lands at position 3. A negative index matches no
			// branch, and nothing is inserted.
			if (index == 0)
			{
				// The element is first in the list:
				AddFirst(context, ref owner, ref elementToInsert);
			}
			else if (index >= elementCount)
			{
				// The element is last in the list:
				AddLast(context, ref owner, ref elementToInsert);
			}
			else if (index > 0)
			{
				// Walks index steps from the first element, then inserts before the element
				// reached, so the new element ends at position index. With count 4 and index 2,
				// the walk goes first, second, third, and inserting before the third puts the new
				// element at position 2.
				var list = Base.Base;
				var current = Unsafe.As<TOwner, int>(ref Unsafe.AddByteOffset(ref owner, list.OwnerFirstElement));

				// The element is in the middle of the list:
				for (; index > 0; --index)
				{
					ref var currentElement = ref ((delegate*<TContext, int, ref TElement>)(void*)list.GetElement)(context, current);
					current = Unsafe.As<TElement, int>(ref Unsafe.AddByteOffset(ref currentElement, list.ElementNext));
				}

				ref var existingElement = ref ((delegate*<TContext, int, ref TElement>)(void*)list.GetElement)(context, current);

				// This calls the counted InsertBefore, which raises the count once, so no separate
				// increment is needed here.
				InsertBefore(context, ref existingElement, ref elementToInsert);
			}
		}
	}
}
