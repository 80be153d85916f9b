using System;
using System.Runtime.CompilerServices;

namespace Moon.Collections
{
    /// <summary>
    /// Pooled arrays for <see cref="PooledList{T}"/> and <see cref="PooledObjList{T}"/>, backed by the shared <see cref="System.Buffers.ArrayPool{T}"/>.
    /// </summary>
    public static class ArrayPool
    {
        /// <summary>
        /// Rent may return a longer array than asked for, so the caller must track the real length.
        /// </summary>
        public static T[] AllocateCollectable<T>(int length) => System.Buffers.ArrayPool<T>.Shared.Rent(length);

        public static object[] AllocateObjects(int length) => System.Buffers.ArrayPool<object>.Shared.Rent(length);

        /// <summary>
        /// Clears the array on return only when T holds references, so pooled arrays keep no
        /// objects alive.
        /// </summary>
        public static void Deallocate<T>(T[] array) => System.Buffers.ArrayPool<T>.Shared.Return(array, RuntimeHelpers.IsReferenceOrContainsReferences<T>());
    }
}
