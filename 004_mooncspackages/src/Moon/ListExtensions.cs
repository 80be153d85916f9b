/*
 * Extension methods that view a List's first Count items as a Span or Memory over the list's own
 * backing array, remove and return the first item matching a predicate, and stably sort a list by
 * passing that span to the span-based StableSort. Because the views share the list's storage,
 * writing through them or sorting changes the list in place without copying.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Moon {
	public static class ListExtensions {
		#region AsSpan

		/// <summary>
		/// The view covers only the first Count elements and not the spare capacity. Once the list
		/// grows and replaces its backing array, an earlier span no longer reflects the list.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan<T>(this List<T> list)
			=> MoonCollectionsMarshal.AsSpan(list);

		/// <summary>
		/// Slicing happens after the full view is built, so start and length are checked against
		/// Count rather than capacity.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan<T>(this List<T> list, int start)
			=> MoonCollectionsMarshal.AsSpan(list).Slice(start);

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan<T>(this List<T> list, int start, int length)
			=> MoonCollectionsMarshal.AsSpan(list).Slice(start, length);
		#endregion

		#region AsMemory

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Memory<T> AsMemory<T>(this List<T> list)
			=> MoonCollectionsMarshal.AsMemory(list);

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Memory<T> AsMemory<T>(this List<T> list, int start)
			=> MoonCollectionsMarshal.AsMemory(list).Slice(start);

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Memory<T> AsMemory<T>(this List<T> list, int start, int length)
			=> MoonCollectionsMarshal.AsMemory(list).Slice(start, length);
		#endregion

		/// Removes and returns the first item matching the predicate; null (default) if there is none or the list is null.
		public static T PopFirst<T>(this List<T>? list, Func<T, bool> predicate) {
			// A null list is treated like a list with no match, so both cases share the
			// index-below-zero return.
			var index = list == null ? -1 : list.FindIndex(x => predicate(x));
			if (index < 0) {
				return default;
			}
			var item = list[index];
			// Only the first match is removed, and later items shift down one place.
			list.RemoveAt(index);
			return item;
		}
		#region StableSort

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this List<T> list, [Optional] IComparer<T> comparer) {
			// A null or omitted comparer falls back to Comparer<T>.Default, and the sort
			// rearranges items directly in the list's backing array.
			comparer ??= Comparer<T>.Default;
			list.AsSpan().StableSort(comparer);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this List<T> list, SComparer<T> comparison) {
			list.AsSpan().StableSort(comparison);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this List<T> list, Comparison<T> comparison) {
			list.AsSpan().StableSort(SComparer<T>.FromComparison(comparison));
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this List<T> list, int start, int length, [Optional] IComparer<T> comparer) {
			comparer ??= Comparer<T>.Default;
			list.AsSpan(start, length).StableSort(comparer);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<TKey, TValue>(this List<TKey> keys, Span<TValue> values, [Optional] IComparer<TKey> comparer) {
			comparer ??= Comparer<TKey>.Default;
			keys.AsSpan().StableSort(values, comparer);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<TKey, TValue>(this List<TKey> keys, Span<TValue> values, int start, int length, [Optional] IComparer<TKey> comparer) {
			comparer ??= Comparer<TKey>.Default;
			// The values span is sliced with the same start and length as the keys, so it must be
			// at least start + length long for each key to stay paired with its value.
			keys.AsSpan(start, length).StableSort(values.Slice(start, length), comparer);
		}
		#endregion
	}
}
