/*
 * Collects written bytes in a list of byte arrays and hands out writable spans, starting a new
 * block when a request does not fit in the active one. Every write path goes through Get, and
 * Length counts all bytes handed out. Before moving on, the active block is resized to exactly its
 * used bytes. Because of that, Get, HashTo and CopyTo can find the position inside the active
 * block by subtracting the earlier blocks' lengths from the count. Clear rewinds the position but
 * keeps the arrays for reuse, and Dispose releases the block list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Moon.Collections;
using System.IO.Hashing;

namespace Moon.Mellaren.Util
{
    [UsageRestriction(UsageRestrictionFlags.Dispose | UsageRestrictionFlags.RefArgument | UsageRestrictionFlags.Deserialize | UsageRestrictionFlags.Serialize)]
    public struct BlockWriter : System.IDisposable
    {
        /// <summary>
        /// Granularity of new blocks: each new block's size is rounded up to a multiple of this
        /// value.
        /// </summary>
        readonly uint m_minimumBlockSize;
        PooledObjList<byte[]> m_blocks;
        /// <summary>
        /// -1 means no block is in use yet, both after construction and after Clear.
        /// </summary>
        int m_activeBlockIndex;
        /// <summary>
        /// Total bytes handed out across all blocks, exposed as Length.
        /// </summary>
        uint m_count;

        public BlockWriter()
        {
            m_minimumBlockSize = 128;
            m_blocks = PooledObjList<byte[]>.New();
            m_activeBlockIndex = -1;
            m_count = 0;
        }

        public BlockWriter(uint minimumBlockSize)
        {
            Assert.Always(0 == minimumBlockSize % 128U, $"Argument '{nameof(minimumBlockSize)}' must be dividable by 128.");
            m_minimumBlockSize = minimumBlockSize;
            m_blocks = PooledObjList<byte[]>.New();
            m_activeBlockIndex = -1;
            m_count = 0;
        }

        public void Dispose()
        {
            m_blocks.Dispose();
        }

        public readonly uint Length => m_count;

        public void WriteBytes(ReadOnlySpan<byte> bytes)
        {
            var target = Get(unchecked((uint)bytes.Length));
            bytes.CopyTo(target);
        }

        public void WriteUnmanaged<T>(T value)
            where T : unmanaged
        {
            WriteBytes(System.Runtime.InteropServices.MemoryMarshal.Cast<T, byte>(
                System.Runtime.InteropServices.MemoryMarshal.CreateReadOnlySpan(ref value, 1)));
        }

        public void WriteUnmanaged<T>(T? value)
            where T : unmanaged
        {
            if (value is T asT)
            {
                WriteUnmanaged(asT);
            }
            else
            {
                WriteUnmanaged(default(T));
            }
        }

        public void SerializeLittleEndian<T>(T value)
            where T : unmanaged
        {
            // The value is written in host order, then reversed on big-endian hosts so the stored
            // bytes are always little-endian.
            var target = Get(unchecked((uint)Unsafe.SizeOf<T>()));
            MemoryMarshal.Write(target, in value);
            if (!BitConverter.IsLittleEndian)
            {
                target.Reverse();
            }
        }

        public Span<byte> Get(uint bytes)
        {
            if (m_activeBlockIndex < 0)
            {
                return GetFromNextBlock(bytes);
            }

            // Earlier blocks are trimmed to their used size, so subtracting their lengths gives
            // the offset in the active block; for example, blocks of 100 and 256 bytes with a
            // count of 150 give an offset of 50.
            var offset = m_count;
            for (var block = 0; block < m_activeBlockIndex; ++block)
            {
                offset -= unchecked((uint)m_blocks[block].Length);
            }

            if (m_blocks[m_activeBlockIndex].Length - offset >= bytes)
            {
                m_count += bytes;
                return GetPrefix(m_blocks[m_activeBlockIndex], offset + bytes)[unchecked((int)offset)..];
            }

            return GetFromNextBlock(bytes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        Span<byte> GetFromNextBlock(uint bytes)
        {
            // Rounds the request up to a multiple of the minimum size, and is never less than one
            // minimum block; with a minimum of 128, a 300-byte request gives (300+127)/128*128 =
            // 384 and a 5-byte request gives 128.
            var blockSize = System.Math.Max(m_minimumBlockSize,
                (bytes + m_minimumBlockSize - 1U) / m_minimumBlockSize * m_minimumBlockSize);

            if (m_activeBlockIndex >= 0)
            {
                // trim the active block to its used bytes so the following block continues right after it.
                var used = m_count;
                for (var block = 0; block < m_activeBlockIndex; ++block)
                {
                    used -= unchecked((uint)m_blocks[block].Length);
                }

                var activeBlock = m_blocks[m_activeBlockIndex];
                // Array.Resize replaces the array with one whose length equals the used bytes,
                // which keeps the offset arithmetic in Get, HashTo and CopyTo correct.
                System.Array.Resize(ref activeBlock, unchecked((int)used));
                m_blocks[m_activeBlockIndex] = activeBlock;
            }

            ++m_activeBlockIndex;
            // After Clear, blocks that already exist are reused in order; one that is too small
            // for the request is replaced with a freshly sized array.
            if (m_activeBlockIndex == m_blocks.Count)
            {
                m_blocks.Add(new byte[blockSize]);
            }
            else if (m_blocks[m_activeBlockIndex].Length < bytes)
            {
                m_blocks[m_activeBlockIndex] = new byte[blockSize];
            }

            m_count += bytes;
            return GetPrefix(m_blocks[m_activeBlockIndex], bytes);
        }

        public void Return(Span<byte> bytes)
        {
            // Only lowers the byte count; the blocks and the active index stay as they are.
            m_count -= unchecked((uint)bytes.Length);
        }

        public void Clear()
        {
            // The arrays are kept, so writes after Clear reuse them instead of allocating new
            // ones.
            m_activeBlockIndex = -1;
            m_count = 0;
        }

        public readonly void HashTo(ref XxHash64 hasher)
        {
            var at = 0;
            for (var block = 0; block <= m_activeBlockIndex; ++block)
            {
                if (block != m_activeBlockIndex)
                {
                    hasher.Append(m_blocks[block].AsSpan());
                    at += m_blocks[block].Length;
                }
                else
                {
                    // Full earlier blocks are hashed without their lengths, while the active block
                    // is hashed as its used length followed by its used bytes.
                    hasher.Append(BitConverter.GetBytes(unchecked((int)(Length - at))));
                    hasher.Append(m_blocks[block].AsSpan(0, unchecked((int)(Length - at))));
                }
            }
        }

        public readonly void CopyTo(Span<byte> target)
        {
            var at = 0;
            for (var block = 0; block <= m_activeBlockIndex; ++block)
            {
                if (block != m_activeBlockIndex)
                {
                    m_blocks[block].CopyTo(target[at..]);
                    at += m_blocks[block].Length;
                }
                else
                {
                    // Copies only the used prefix of the active block; target must hold at least
                    // Length bytes.
                    m_blocks[block].AsSpan(0, unchecked((int)Length) - at).CopyTo(target[at..]);
                }
            }
        }

        public readonly byte[] ToArray()
        {
            var result = new byte[Length];
            CopyTo(result);
            return result;
        }

        internal static Span<byte> GetPrefix(byte[] block, uint bytes)
        {
            return new Span<byte>(block, 0, unchecked((int)bytes));
        }
    }
}
