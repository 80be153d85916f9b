using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Moon {
	public static class MoonCollectionsMarshal {
		//returns an empty span on a null list
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan<T>(List<T>? list) => list == null ? default : new Span<T>(Unsafe.As<ListMimic<T>>(list)._items, 0, list.Count);

		/// <summary>
		/// Sliced to Count, because the backing array may hold spare capacity past it.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Memory<T> AsMemory<T>(List<T>? list) => list == null ? default : new Memory<T>(Unsafe.As<ListMimic<T>>(list)._items, 0, list.Count);

		/// <summary>
		/// The whole backing array, including unused slots past Count.
		/// </summary>
		public static T[] DangerouslyGetListItems<T>(List<T>? list) => list != null ? Unsafe.As<ListMimic<T>>(list)._items : System.Array.Empty<T>();

		//the list keeps referencing the given array, so don't keep using the array separately afterwards
		public static void DangerouslySetListItemsAndSize<T>(List<T> list, T[] array, int size) {
			Assert.Check(size <= array.Length);
			var mimic = Unsafe.As<ListMimic<T>>(list);
			mimic._items = array;
			mimic._size = size;
		}
		/// <summary>
		/// Field order mirrors List&lt;T&gt;'s private fields so Unsafe.As can treat a list as this
		/// class.
		/// </summary>
		[Serializable]
		private class ListMimic<T> {
			internal T[] _items;
			internal int _size;
			private int _version;
		}
	}
}
