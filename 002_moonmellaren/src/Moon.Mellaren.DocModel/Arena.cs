using System;
using System.Runtime.InteropServices;

// ReSharper disable once CheckNamespace
namespace Moon.Mellaren.DocModel
{
    /// Arena stores chunks of memory in a 2 dimensional array
    [StructLayout(LayoutKind.Auto)]
    [UsageRestriction(UsageRestrictionFlags.UseInHeapMemory | UsageRestrictionFlags.UseAtStaticLifetime)]
    // ReSharper disable once InconsistentNaming
    internal struct Arena<T> where T : struct
    {
        private const int c_arenaBitSize  = 8;
        private const int c_arenaSize     = 1 << c_arenaBitSize;
        private const int c_arenaIndexMask = c_arenaSize - 1;
        
        private T [][] m_data;
        private int    m_count;

        public readonly int Count => m_count;

        public readonly ref T this[int index]
        {
            get
            {
                //A chunk holding more than c_arenaSize items covers the empty slots after it
                var chunk = index >> c_arenaBitSize;
                while(m_data[chunk] == null) chunk--;
                return ref m_data[chunk][index - (chunk << c_arenaBitSize)];
            }
        }

        public Span<T> AllocateMany(int count, out int startIndex)
        {
            startIndex = m_count;
            var cIndex = m_count >> c_arenaBitSize;

            //The outer array grows to hold every chunk this request may reach: the current one, or the next and the slots it covers
            var chunks = cIndex + 2 + (count >> c_arenaBitSize);
            if(m_data != null && m_data.Length < chunks) Array.Resize(ref m_data, Math.Max(m_data.Length * 2, chunks));

            //Handle case where the count is zero
            if(count == 0) {
                if(m_data == null)
                    return Span<T>.Empty;

                var bi = (m_count & c_arenaIndexMask);
                return m_data[cIndex].AsSpan()[bi..bi];
            }
            
            var residual = m_count & c_arenaIndexMask;
            var remains  = c_arenaSize - residual;

            while(true) {
                if(m_data == null) {
                    m_data = new T[Math.Max(c_arenaSize, chunks)] [];
                    m_data[0] = new T[c_arenaSize];
                }
                else {
                    //Detect if the array we are indexing has been allocated
                    if(m_data[cIndex] == null) {
                        //Update values
                        m_data[cIndex] = new T[c_arenaSize];

                        //Restart computation, since it will return a valid reference
                        continue;
                    }
                }

                break;
            }

            //If we allocate more elements than expected, we need to grow by
            //at least a chunk size
            if(remains < count) {
                //The span must be contiguous, so it starts a new chunk which holds all of it
                cIndex++;
                residual = 0;
                startIndex = m_count = cIndex << c_arenaBitSize;
                m_data[cIndex] = new T[(count + c_arenaIndexMask) & ~c_arenaIndexMask];
            }

            var outBuffer = m_data[cIndex].AsSpan()[residual..];

            //Bump count & stretch the outBuffer as far as we are allowed without overlapping multidimensional array
            m_count += count;
            if(count > c_arenaSize) m_count = (m_count + c_arenaIndexMask) & ~c_arenaIndexMask;
            outBuffer = outBuffer[..Math.Min(count, outBuffer.Length)];

            //This would mean the outBuffer is not properly sized
            if(count > outBuffer.Length) throw new InvalidOperationException("Out buffer was not valid");

            return outBuffer;
        }

        public void DeallocateLastMany(int count) { m_count -= count; }
    }
}
