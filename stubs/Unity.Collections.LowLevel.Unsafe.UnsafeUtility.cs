// Stand-in for Unity's Unity.Collections.LowLevel.Unsafe.UnsafeUtility (Unity engine, not served by any registry):
// only MemCmp, AddressOf and SizeOf, which Moon.Utils.BitwiseComparer calls; a real byte compare over System.Runtime.CompilerServices.Unsafe.
using System;

namespace Unity.Collections.LowLevel.Unsafe
{
    public static unsafe class UnsafeUtility
    {
        public static int MemCmp(void* ptr1, void* ptr2, long size) => Math.Sign(new ReadOnlySpan<byte>(ptr1, (int)size).SequenceCompareTo(new ReadOnlySpan<byte>(ptr2, (int)size)));

        public static void* AddressOf<T>(ref T output) where T : struct => System.Runtime.CompilerServices.Unsafe.AsPointer(ref output);

        public static int SizeOf<T>() where T : struct => System.Runtime.CompilerServices.Unsafe.SizeOf<T>();
    }
}
