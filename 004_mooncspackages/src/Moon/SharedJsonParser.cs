/*
 * Keeps up to four JsonParser objects per thread. Get takes a pooled parser whose Capacity is at
 * least the json length, or creates one sized to it, and points it at the new text through Reuse.
 * Dispose resets the parser and returns it to this thread's list, sorted with the largest capacity
 * first, unless four are already pooled.
 */
using System;
using System.Collections.Generic;

namespace Moon
{
    public readonly struct SharedJsonParser : IDisposable
    {
        private const int c_maxParsersPerThread = 4;

        private static readonly IComparer<JsonParser> s_comparer = Comparer<JsonParser>.Create((a, b) => b.Capacity.CompareTo(a.Capacity));

        public readonly JsonParser Instance;

        [ThreadStatic]
        private static List<JsonParser> s_parsers;
        
        public static SharedJsonParser Get(string json) => new SharedJsonParser(s_parsers.PopFirst(s => s.Capacity >= json.Length) ?? new JsonParser(json.Length), json);

        private SharedJsonParser(JsonParser instance, string json)
        {
            Instance = instance;
            // Reuse runs in the constructor, so the parser handed out already holds the given
            // json.
            Instance.Reuse(json);
        }

        public void Dispose()
        {
            if (s_parsers == null)
                s_parsers = new List<JsonParser>();

            // Reset buffers in case they're not released
            Instance.Reset();

            // If the collection didn't overflow - return it
            if (s_parsers.Count < c_maxParsersPerThread)
            {
                s_parsers.Add(Instance);
                s_parsers.Sort(s_comparer);
            }
        }
    }
}
