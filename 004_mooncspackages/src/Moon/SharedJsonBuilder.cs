/*
 * Keeps up to four JsonBuilder objects per thread for reuse. Get hands one out wrapped in this
 * struct, or makes a new one with capacity 102400. Dispose clears and trims the builder and puts
 * it back, keeping the list sorted with the largest capacity first. The list is ThreadStatic, so a
 * builder returns to the pool of whichever thread disposes it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Moon
{
    public readonly struct SharedJsonBuilder : IDisposable
    {
        private const int c_maxBuilderCapacity = 102400;
        private const int c_maxBuildersPerThread = 4;

        private static readonly IComparer<JsonBuilder> s_comparer = Comparer<JsonBuilder>.Create((a, b) => b.Capacity.CompareTo(a.Capacity));

        public readonly JsonBuilder Instance;

        [ThreadStatic]
        private static List<JsonBuilder> s_builders;

        public static SharedJsonBuilder Get() => new SharedJsonBuilder(s_builders.PopFirst(s => s.Capacity <= c_maxBuilderCapacity) ?? new JsonBuilder(c_maxBuilderCapacity));

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private SharedJsonBuilder(JsonBuilder instance)
        {
            Instance = instance;
        }
        
        public void Dispose()
        {
            // The list is created lazily on the thread that first disposes, because a ThreadStatic
            // field initializer would run on only one thread.
            if (s_builders == null)
                s_builders = new List<JsonBuilder>();

            // Clear and shrink buffers over the threshold
            Instance.Clear();
            Instance.Trim(c_maxBuilderCapacity);

            // If the collection didn't overflow - return it
            if (s_builders.Count < c_maxBuildersPerThread)
            {
                s_builders.Add(Instance);
                s_builders.Sort(s_comparer);
            }
        }
    }
}
