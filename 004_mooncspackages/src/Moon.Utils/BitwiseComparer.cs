using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Unity.Collections.LowLevel.Unsafe;

// ReSharper disable StaticMemberInGenericType

namespace Moon.Utils
{
    /// <summary>
    /// Helpers for comparing values by their underlying bits rather than the type's comparison functions.
    /// Benefit is performance, especially if the type's comparison function is auto-generated and not optimized well.
    ///
    /// Warning: Do not use this with types that have "logical equality", eg. something like FP32 that can have
    /// two values that represent 0, where only one should be chosen as the canonical 0.
    ///
    /// Warning 2. Make sure the struct doesn't have padding! Adding and zeroing padding is OK.
    /// </summary>
    public static class BitwiseComparer
    {
        public sealed class EqualityComparer<T> : IEqualityComparer<T> where T : struct
        {
            /// <summary>
            /// Stateless, so one shared instance per T serves every caller.
            /// </summary>
            public static readonly EqualityComparer<T> Instance = new EqualityComparer<T>();

            public bool Equals(T x, T y) => BitwiseComparer.Equals(in x, in y);
            public int GetHashCode(T obj) => BitwiseComparer.GetHashCode(in obj);
        }

        public static bool Equals<T>(in T a, in T b) where T : struct => Compare(in a, in b) == 0;

        public static unsafe int Compare<T>(in T a, in T b) where T : struct
        {
            // The sign comes from the first differing byte, not from the type's own ordering.
            // AsRef only turns the readonly reference into the ref AddressOf needs; nothing is
            // written through it.
            return UnsafeUtility.MemCmp(UnsafeUtility.AddressOf(ref Unsafe.AsRef(in a)), UnsafeUtility.AddressOf(ref Unsafe.AsRef(in b)), UnsafeUtility.SizeOf<T>());
        }

        public static unsafe int GetHashCode<T>(in T v) where T : struct
        {
            // Hashes exactly the SizeOf<T> bytes that Compare reads, so values Equals treats as
            // equal always hash alike.
            return CityHash.CityHash32((byte*) UnsafeUtility.AddressOf(ref Unsafe.AsRef(in v)), UnsafeUtility.SizeOf<T>());
        }
    }
}
