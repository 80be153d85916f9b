/*
 * Plain data holder: two unsigned counters per instance and one static pointer shared by every
 * instance.
 */
using System;

namespace Moon.Profiling.Impl
{
    public struct RingBuffer
    {
        public uint Log2Capacity;
        public uint Count;

        public static IntPtr Write;
    }
}
