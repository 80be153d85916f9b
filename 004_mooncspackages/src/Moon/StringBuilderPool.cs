/*
 * A per-thread StringBuilder pool: Rent pops a builder or makes a new one; Release clears it and
 * keeps it only while fewer than 8 are pooled and its capacity is at most 4096.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Moon
{
    public static class StringBuilderPool
    {
        private const int c_maxPooled = 8;
        private const int c_maxCapacity = 4096;

        [ThreadStatic]
        private static Stack<StringBuilder> s_pool;

        public static StringBuilder Rent() => s_pool != null && s_pool.Count > 0 ? s_pool.Pop() : new StringBuilder();

        public static void Release(this StringBuilder sb)
        {
            sb.Clear();
            s_pool ??= new Stack<StringBuilder>();
            if (s_pool.Count < c_maxPooled && sb.Capacity <= c_maxCapacity)
                s_pool.Push(sb);
        }
    }
}
