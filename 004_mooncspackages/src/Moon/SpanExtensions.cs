/*
 * Stable sorting for spans: the IComparer overloads wrap Compare into an SComparer, and every
 * overload ends in the keys/values merge sort, where an empty value span means keys only.
 */
using System;
using System.Collections.Generic;

namespace Moon {
	public static class SpanExtensions {
		#region StableSort

		public static void StableSort<T>(this Span<T> span, IComparer<T> comparer)
			=> StableSort(span, Span<T>.Empty, SComparer<T>.FromComparison(comparer.Compare));

		public static void StableSort<T>(this Span<T> span, SComparer<T> comparer)
			=> StableSort(span, Span<T>.Empty, comparer);

		public static void StableSort<TKey, TValue>(this Span<TKey> keys, Span<TValue> values, IComparer<TKey> comparer)
			=> StableSort(keys, values, SComparer<TKey>.FromComparison(comparer.Compare));

		/// Bottom-up merge sort: equal keys keep their order; values (if not empty) move with their keys.
		public static void StableSort<TKey, TValue>(this Span<TKey> keys, Span<TValue> values, SComparer<TKey> comparer) {
			// When values are given they must be at least as long as keys, or values[from] throws.
			var withValues = !values.IsEmpty;
			var keyBuffer = new TKey[keys.Length];
			var valueBuffer = withValues ? new TValue[keys.Length] : null;
			// Run width doubles each pass; for 5 keys, widths 1, 2 and 4 merge pairs, then runs of
			// 2, then [0..4) with [4..5).
			for (var width = 1; width < keys.Length; width *= 2) {
				// A trailing run with no right partner is skipped; it is already sorted and stays
				// where it is.
				for (var start = 0; start < keys.Length - width; start += 2 * width) {
					int mid = start + width, end = Math.Min(start + 2 * width, keys.Length);
					int i = start, j = mid;
					for (var k = start; k < end; ++k) {
						// The right item is taken only when strictly smaller, so equal keys come
						// from the left run first, which keeps the order stable.
						var from = i == mid || (j < end && comparer.Invoke(keys[j], keys[i]) < 0) ? j++ : i++;
						keyBuffer[k] = keys[from];
						if (withValues) {
							valueBuffer[k] = values[from];
						}
					}
					keyBuffer.AsSpan(start, end - start).CopyTo(keys.Slice(start));
					if (withValues) {
						valueBuffer.AsSpan(start, end - start).CopyTo(values.Slice(start));
					}
				}
			}
		}
		#endregion
	}
}
