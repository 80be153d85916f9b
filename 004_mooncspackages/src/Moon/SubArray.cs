/*
 * A read-only view of Length items of Array from Start; bounds are not validated.
 */
namespace Moon {
	public readonly struct SubArray<T> {
		public readonly T[] Array;
		public readonly int Start;
		public readonly int Length;

		public SubArray(T[] array, int start, int length) {
			Array = array;
			Start = start;
			Length = length;
		}
	}
}
