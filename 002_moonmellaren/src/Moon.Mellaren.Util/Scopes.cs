/*
 * Tracks a position in a nested hierarchy as a stack of per-level counters. MoveUp pushes a level
 * starting at 0, MoveNext increments the counter at the top level, and MoveDown clears and pops
 * it. Depth starts at -1, so MoveUp must come before MoveNext or Current. A snapshot copies the
 * current path into a shared, growing buffer and returns a key packing the start offset and the
 * length, which ResolveSnapshotWithoutContext turns back into a span. TryGetRelativeOffset
 * expresses one path relative to another.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Moon.Mellaren.Util
{
    struct Scopes
    {
        uint[] m_snapshots;
        int m_snapshotsUsed;

        uint[] m_scopes;
        int m_depth;

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void MoveNext()
        {
            // Wraps to 0 past uint.MaxValue instead of throwing.
            m_scopes[m_depth] = unchecked(m_scopes[m_depth] + 1);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void MoveUp()
        {
            ++m_depth;
            // The array doubles from its initial 16 slots when the depth reaches its length,
            // before the new slot is written.
            if (m_scopes.Length == m_depth)
            {
                GrowScopes();
            }
            m_scopes[m_depth] = 0;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void MoveDown()
        {
            // The counter of the level being left is cleared; MoveUp also resets it, so a level
            // always starts at 0.
            m_scopes[m_depth] = 0;
            --m_depth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void GrowScopes()
        {
            var newScopes = new uint[m_scopes.Length << 1];
            m_scopes.CopyTo(newScopes, 0);
            m_scopes = newScopes;
        }

        public ulong MakeSnapshotWithoutContext()
        {
            var at = m_snapshotsUsed;

            // The snapshot needs room for depth+1 entries after those already used.
            if (m_snapshots.Length < m_snapshotsUsed + (m_depth + 1))
            {
                GrowSnapshots(m_snapshotsUsed + (m_depth + 1));
            }

            Array.Copy(m_scopes, 0, m_snapshots, m_snapshotsUsed, m_depth + 1);
            m_snapshotsUsed += (m_depth + 1);
            // The start offset goes in the high 32 bits and the length in the low 32; a first
            // snapshot at depth 2 gives key 3, and a following one at depth 1 gives (3<<32)|2.
            return unchecked(((ulong)(at) << 32) | (ulong)(m_depth + 1));
        }

        void GrowSnapshots(int minimumLength)
        {
            // The new size is the largest of double the current size, the required length, and
            // 1024.
            var newScopes = new uint[Math.Max(m_snapshots.Length << 1, Math.Max(minimumLength, 1024))];
            m_snapshots.CopyTo(newScopes, 0);
            m_snapshots = newScopes;
        }

        public readonly ReadOnlySpan<uint> Current => m_scopes.AsSpan(0, m_depth + 1);

        public readonly int Depth => m_depth;

        public readonly ReadOnlySpan<uint> ResolveSnapshotWithoutContext(ulong key)
        {
            var hi = unchecked((int)(key >> 32));
            var lo = unchecked((int)(key));
            // Snapshot entries are never removed, so a key stays resolvable for the life of this
            // instance.
            return m_snapshots.AsSpan(hi, lo);
        }

        public Scopes()
        {
            m_snapshots = new uint[1024];
            m_snapshotsUsed = 0;

            m_scopes = new uint[16];
            m_depth = -1;
        }

        public static bool TryGetRelativeOffset(
            ReadOnlySpan<uint> currentScope, ReadOnlySpan<uint> targetScope,
            out uint up, out uint back, out ReadOnlySpan<uint> down)
        {
            // An empty path on either side returns false with all outputs default; every other
            // case returns true.
            if (currentScope.Length == 0 || targetScope.Length == 0)
            {
                up = back = default;
                down = default;
                return false;
            }

            up = default;
            back = default;
            down = default;

            int index;
            for (index = 0; index < currentScope.Length && index < targetScope.Length; ++index)
            {
                // The target is earlier at this level: for current [1,4,2] and target [1,2,5],
                // index 1 gives up = 3-1-1 = 1, back = 2 and down = [5].
                if (currentScope[index] > targetScope[index])
                {
                    up = unchecked((uint)(currentScope.Length - 1 - index));
                    back = currentScope[index] - targetScope[index];

                    // moved back or up within a scope - no ups/downs included
                    if (index + 1 == targetScope.Length)
                    {
                        return true;
                    }

                    down = targetScope[(index + 1)..];
                    return true;
                }

                // The target is later at this level: for current [1,2] and target [1,4,7], up = 0,
                // back stays 0, and down = [4,7] starts with the differing counter itself.
                if (currentScope[index] != targetScope[index])
                {
                    up = unchecked((uint)(currentScope.Length - 1 - index));
                    down = targetScope[(index + 1)..];
                    return true;
                }
            }

            if (currentScope.Length > targetScope.Length)
            {
                // The target is an ancestor: for current [1,2,3] and target [1,2], up = 3-1-2+1 =
                // 1.
                up = unchecked((uint)(currentScope.Length - 1 - targetScope.Length + 1/*target node is included, in go-back-up*/));
                return true;
            }

            if (currentScope.Length < targetScope.Length)
            {
                // The target is a descendant: for current [1] and target [1,2,3], down = [2,3].
                down = targetScope[currentScope.Length..];
                return true;
            }

            // both scopes are identical.
            return true;
        }
    }
}
