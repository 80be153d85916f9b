/*
 * Array helpers for copying with one item added or removed, filtering in place, taking
 * bounds-checked span views, splitting an array at predicate matches, and stable sorting by
 * forwarding to span-based sorts. The AsSpan2 overloads check bounds with Assert.Check before
 * building a Span, and most other methods reach the array through them. SplitBy records the
 * indices of matching elements in a stack buffer. When that buffer fills it moves to a growing
 * heap array, and the indices then go to a builder that copies each gap between matches into its
 * own array.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Moon {
	public static class ArrayExtensions {
		/// <summary>
		/// Number of match indices SplitBy keeps on the stack; the heap fallback starts with twice
		/// this many slots.
		/// </summary>
		private const int c_maxSplitPoint = 64;

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static bool Contains<T>(this T[] array, T value) => ((ICollection<T>)array).Contains(value);

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static int IndexOf<T>(this T[] array, T value) => Array.IndexOf(array, value);

		/// <summary>
		/// Allocates a new array one element longer and leaves the input untouched, so each call
		/// copies the whole array.
		/// </summary>
		public static T[] CopyAndAddOne<T>(this T[] array, in T item) {
			var result = new T[array.Length + 1];
			array.AsSpan2().CopyTo(result);
			result[array.Length] = item;
			return result;
		}

		/// <summary>
		/// Example: removing index 1 from a four-element array copies element 0, then copies
		/// elements 2 and 3 into slots 1 and 2 of a three-element result.
		/// </summary>
		public static T[] CopyAndRemoveOne<T>(this T[] array, int index) {
			Assert.Check((uint)index < (uint)array.Length, index, array, array.Length);
			var result = new T[array.Length - 1];
			array.AsSpan2(0, index).CopyTo(result.AsSpan());
			array.AsSpan2(index + 1).CopyTo(result.AsSpan(index));
			return result;
		}

		/// <summary>
		/// Kept items are moved to the front in their original order, overwriting the input array,
		/// and a resized array of the kept count is returned. Callers must use the return value,
		/// because the passed-in array keeps its old length and its slots past the kept items are
		/// unchanged.
		/// </summary>
		public static T[] RemoveAllDestructive<T>(this T[] array, Func<T, bool> shouldRemove) {
			var j = 0;
			for (var i = 0; i < array.Length; ++i) {
				var x = array[i];
				if (shouldRemove(x)) {
					continue;
				}
				array[j] = x;
				++j;
			}
			Array.Resize(ref array, j);
			return array;
		}
		#region AsSpan2

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan2<T>(this T[] array) {
			return new Span<T>(array);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan2<T>(this T[] array, Index start) {
			var len = array.Length;
			var idx = start.Value;
			if (!start.IsFromEnd) {
				Assert.Check((uint)idx <= (uint)len, idx, array, len);
			} else {
				Assert.Check((uint)idx <= (uint)len, idx, array, len);
				// A from-end index counts back from the length: ^3 on a ten-element array gives
				// start 7 and a span of 3 elements.
				idx = len - idx;
			}
			var length = len - idx;
			return new Span<T>(array, idx, length);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan2<T>(this T[] array, Range range) {
			// GetOffsetAndLength resolves from-end bounds against the array length: 2..^3 on ten
			// elements gives start 2 and length 5, which the int overload then checks again.
			var (start, length) = range.GetOffsetAndLength(array.Length);
			return array.AsSpan2(start, length);
		}


		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan2<T>(this T[] array, int start) {
			Assert.Check(start >= 0);
			Assert.Check((uint)start <= (uint)array.Length);
			var length = array.Length - start;
			return new Span<T>(array, start, length);
		}

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static Span<T> AsSpan2<T>(this T[] array, int start, int length) {
			Assert.Check(start >= 0 && (uint)start <= (uint)array.Length);
			// Length is checked against the room left after start, so start + length never passes
			// the end of the array.
			Assert.Check(length >= 0 && (uint)length <= (uint)(array.Length - start));
			return new Span<T>(array, start, length);
		}
		#endregion


		public static SubArray<TSource>[] SplitBy<TSource>(this TSource[] source, Func<TSource, bool> predicate, bool removeEmptyEntries = false) {
			// An empty source yields no segments when empties are removed. Otherwise it yields one
			// empty segment that views the source itself rather than a copy.
			if (source.Length == 0) {
				if (removeEmptyEntries) {
					return Array.Empty<SubArray<TSource>>();
				}
				return new SubArray<TSource>[1] { new SubArray<TSource>(source, 0, 0) };
			}
			unsafe {
				// Match indices stay on the stack while there are at most 64 of them, so inputs
				// with few matches allocate only the result arrays.
				int* splitPoints = stackalloc int[c_maxSplitPoint];
				var splitPointCount = 0;

				for (var sourceIdx = 0; sourceIdx < source.Length; ++sourceIdx) {
					if (!predicate(source[sourceIdx])) {
						continue;
					}
					// On the 65th match the scan hands over and passes the current index, so the
					// fallback tests this element again and records it itself.
					if (splitPointCount >= c_maxSplitPoint) {
						return SplitByWhenOverflown(source, predicate, removeEmptyEntries, splitPoints, sourceIdx);
					}
					splitPoints[splitPointCount++] = sourceIdx;
				}
				return SplitByConstructFromSplitPoints(source, removeEmptyEntries, splitPoints, splitPointCount);
			}
		}

		private static unsafe SubArray<TSource>[] SplitByWhenOverflown<TSource>(
			TSource[] source,
			Func<TSource, bool> predicate,
			bool removeEmptyEntries,
			int* splitPointsSoFar,
			int overflownAtIndex
		) {
			// The heap buffer starts at 128 slots and doubles whenever it is full.
			var splitPoints = new int[c_maxSplitPoint << 1];
			for (var i = 0; i < c_maxSplitPoint; ++i) {
				splitPoints[i] = splitPointsSoFar[i];
			}
			var splitIdx = c_maxSplitPoint;
			for (var sourceIdx = overflownAtIndex; sourceIdx < source.Length; ++sourceIdx) {
				if (!predicate(source[sourceIdx])) {
					continue;
				}
				if (splitIdx >= splitPoints.Length) {
					Array.Resize(ref splitPoints, splitPoints.Length << 1);
				}
				splitPoints[splitIdx++] = sourceIdx;
			}
			// The array is pinned so the builder can read it through the same pointer parameter
			// that the stack buffer uses.
			fixed (int* p = splitPoints) {
				return SplitByConstructFromSplitPoints(source, removeEmptyEntries, p, splitIdx);
			}
		}

		private static unsafe SubArray<TSource>[] SplitByConstructFromSplitPoints<TSource>(
			TSource[] source,
			bool removeEmptyEntries,
			int* splitPoints,
			int splitPointCount
		) {
			// N matches give at most N + 1 segments, and the array is trimmed afterwards to the
			// number of segments actually written.
			var state = new SplitState<TSource>() {
				outerArray = new SubArray<TSource>[splitPointCount + 1],
				outerIndex = 0,
				removeEmptyEntries = removeEmptyEntries,
				source = source
			};

			// Example: [a, ',', b, ',', ','] split on ',' has matches at 1, 3 and 4 and yields
			// segments a, b, empty, empty; with removeEmptyEntries only a and b remain.
			var sourceStart = 0;
			for (var iterIdx = 0; iterIdx < splitPointCount; ++iterIdx) {
				var splitPointNext = splitPoints[iterIdx];
				var sourceLength = splitPointNext - sourceStart;
				AddSegment(sourceStart, sourceLength, ref state);
				sourceStart = splitPointNext + 1;
			}
			// The tail after the last match is always offered as the final segment, even when it
			// is empty.
			AddSegment(sourceStart, source.Length - sourceStart, ref state);
			var outerArray = state.outerArray;
			Array.Resize(ref outerArray, state.outerIndex);
			return outerArray;
		}
		#region StableSort

		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this T[] array, [Optional] IComparer<T> comparer) {
			// A null or omitted comparer falls back to the type's default ordering.
			comparer ??= Comparer<T>.Default;
			array.AsSpan2().StableSort(comparer);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this T[] array, SComparer<T> comparer) {
			array.AsSpan2().StableSort(comparer);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this T[] array, Comparison<T> comparison) {
			array.AsSpan2().StableSort(SComparer<T>.FromComparison(comparison));
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<T>(this T[] array, int start, int length, [Optional] IComparer<T> comparer) {
			comparer ??= Comparer<T>.Default;
			array.AsSpan2(start, length).StableSort(comparer);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<TKey, TValue>(this TKey[] keys, Span<TValue> values, [Optional] IComparer<TKey> comparer) {
			comparer ??= Comparer<TKey>.Default;
			keys.AsSpan2().StableSort(values, comparer);
		}
		[MethodImplAttribute(MethodImplOptions.AggressiveInlining)]
		public static void StableSort<TKey, TValue>(this TKey[] keys, Span<TValue> values, int start, int length, [Optional] IComparer<TKey> comparer) {
			comparer ??= Comparer<TKey>.Default;
			// Keys and values are sliced with the same window, so values needs at least start +
			// length elements for each key to stay paired with its value while sorting.
			keys.AsSpan2(start, length).StableSort(values.Slice(start, length), comparer);
		}
		#endregion

		/// <summary>
		/// Each non-empty segment is copied into its own new array, so results share no storage
		/// with the source, while empty segments all use the shared empty array.
		/// </summary>
		private static void AddSegment<TSource>(int sourceStart, int sourceLength, ref SplitState<TSource> state) {
			if (sourceLength == 0) {
				if (state.removeEmptyEntries) {
					return;
				}
				state.outerArray[state.outerIndex++] = new SubArray<TSource>(Array.Empty<TSource>(), 0, 0);
				return;
			}
			var newSource = new TSource[sourceLength];
			var src = state.source.AsSpan2(sourceStart, sourceLength);
			src.CopyTo(newSource);
			state.outerArray[state.outerIndex++] = new SubArray<TSource>(newSource, 0, sourceLength);
		}

		/// <summary>
		/// Bundles the builder's inputs and write cursor so AddSegment can advance outerIndex by
		/// reference.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		private struct SplitState<TSource> {
			public bool removeEmptyEntries;
			public SubArray<TSource>[] outerArray;
			public int outerIndex;
			public TSource[] source;
		}
	}
}
