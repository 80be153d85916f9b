/*
 * Exercises the Moon collection types: pooled lists, stable sorting, splitting, a ring buffer,
 * read-only views, handle-based storages, intrusive linked lists built through function pointers,
 * and a lock wrapper around a queue. Most facts cover normal use, while the Rules facts check edge
 * cases such as empty lists, stale or default handles, and a held lock. The intrusive list tests
 * share a small Context of node and owner arrays, in which index 0 ends a chain. NewContext
 * therefore numbers nodes from 1, and Walk stops at a Next of 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Moon;
using Moon.Collections;
using Moon.Common.Collections;
using Moon.Threading;
using Xunit;
using Assert = Xunit.Assert;

namespace Program.Tests.MoonCommon
{
    /// <summary>
    /// unsafe is required for the function pointer casts that build the intrusive lists.
    /// </summary>
    public unsafe class CollectionsTests
    {
        [Fact]
        public void C6_PooledLists_StableSort_SplitBy()
        {
            // The list is created with New(), and after Dispose the test expects IsDefault,
            // meaning the struct is back in its unset state.
            var list = PooledList<int>.New();
            list.Add(3);
            list.Add(1);
            // Inserting at 0 shifts the items, so [3,1] becomes [5,3,1]. Removing the value 1 then
            // leaves [5,3].
            list.Insert(0, 5);
            Assert.True(list.Remove(1));
            Assert.Equal(new[] { 5, 3 }, list.ToArray());
            list.Dispose();
            Assert.True(list.IsDefault);

            // A capacity of 2 with three initial items forces the list to grow, and AsSpan covers
            // only the live items.
            var objects = new PooledObjList<string>(2) { "a", "b", "c" };
            objects.RemoveAt(0);
            Assert.Equal(new[] { "b", "c" }, objects.AsSpan().ToArray());
            var copied = new string[5];
            // CopyTo starts writing at index 3 and leaves slots 0 to 2 untouched, so they stay
            // null.
            objects.CopyTo(copied, 3);
            Assert.Equal(new[] { null, null, null, "b", "c" }, copied);
            objects.Dispose();

            var pairs = new List<(int Key, char Tag)> { (2, 'a'), (1, 'b'), (2, 'c'), (1, 'd') };
            // Equal keys keep their input order. Key 1 gives b then d, key 2 gives a then c, so
            // the result reads "bdac".
            pairs.StableSort((x, y) => x.Key.CompareTo(y.Key));
            Assert.Equal("bdac", new string(pairs.Select(p => p.Tag).ToArray()));
            // The span covers the List's own storage, so writing through it changes the list.
            MoonCollectionsMarshal.AsSpan(pairs)[0] = (0, 'z');
            Assert.Equal('z', pairs[0].Tag);

            // Matching elements act as separators and are dropped. Two zeros in a row leave an
            // empty part, so [1,0,2,3,0,0,4] splits into "1", "2,3", "" and "4", and
            // removeEmptyEntries leaves 3 parts.
            var parts = new[] { 1, 0, 2, 3, 0, 0, 4 }.SplitBy(x => x == 0);
            Assert.Equal(new[] { "1", "2,3", "", "4" }, parts.Select(p => string.Join(",", p.Array.Skip(p.Start).Take(p.Length))));
            Assert.Equal(3, new[] { 1, 0, 2, 3, 0, 0, 4 }.SplitBy(x => x == 0, removeEmptyEntries: true).Length);
        }

        [Fact]
        public void C6_Rules_IndexChecksAndManySplitPoints()
        {
            var list = PooledList<int>.New();
            // An empty list throws InvalidOperationException on indexing, while an index past the
            // count of a non-empty list throws ArgumentOutOfRangeException.
            Assert.Throws<InvalidOperationException>(() => list[0]);
            list.Add(1);
            Assert.Throws<ArgumentOutOfRangeException>(() => list[1]);
            Assert.False(list.Remove(7));
            var copy = new int[3];
            // Copying one item at index 2 fills only the last slot of the 3-element target.
            list.CopyTo(copy, 2);
            Assert.Equal(new[] { 0, 0, 1 }, copy);
            // Splitting 0..199 at odd numbers gives one part per even number plus an empty part
            // after 199, 101 in all. Part 99 holds 198, and its Array starts at that value.
            var many = Enumerable.Range(0, 200).ToArray().SplitBy(x => x % 2 == 1);
            Assert.Equal(101, many.Length);
            Assert.Equal(198, many[99].Array[0]);
            var keys = new[] { 3, 1, 3, 1 };
            var values = new[] { 'a', 'b', 'c', 'd' };
            // Sorting the keys moves the values with them. Keys 3,1,3,1 put the values in the
            // order b,d,a,c, and equal keys stay stable.
            keys.StableSort(values.AsSpan());
            Assert.Equal("bdac", new string(values));
        }

        [Fact]
        public void C7_RingBuffer_KeepsNewestInOrder()
        {
            // With capacity 4, six adds overwrite the two oldest values, leaving 3 to 6, which
            // enumerate from oldest to newest.
            var ring = new Moon.Collections.RingBuffer<int>(4);
            for (var i = 1; i <= 6; i++)
                ring.Add(i);
            var seen = new List<int>();
            foreach (var value in ring)
                seen.Add(value);
            Assert.Equal(new[] { 3, 4, 5, 6 }, seen);
            var enumerator = ring.GetEnumerator();
            enumerator.MoveNext();
            // Current is read twice to check that it stays the same when no MoveNext happens in
            // between.
            Assert.Equal(enumerator.Current, enumerator.Current);
            // The test expects TryGet(1) to fail and TryGet(5) to give 6, the newest value.
            Assert.False(ring.TryGet(1, out _));
            Assert.True(ring.TryGet(5, out var last));
            Assert.Equal(6, last);
            var copy = new int[4];
            ring.CopyTo(copy, 0);
            Assert.Equal(seen, copy);
            Assert.Equal((true, false), (ring.Contains(4), ring.Contains(2)));
        }

        [Fact]
        public void C8_Views_ReadOnlyAndEqualByReference()
        {
            var items = new List<int> { 1, 2, 3 };
            // The implicit conversion wraps the list, and equality compares the wrapped instance.
            // A view over the same list is equal, while one over a new list with the same items is
            // not.
            ListView<int> view = items;
            Assert.Equal(3, view.Count);
            Assert.Equal(2, view[1]);
            Assert.Equal(items, view.ToList());
            Assert.True(view == (ListView<int>)items);
            Assert.False(view == (ListView<int>)new List<int> { 1, 2, 3 });
            // Mutating through ICollection throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => ((ICollection<int>)view).Add(4));
            Assert.Empty(ListView<int>.Empty);

            var array = new[] { "a", "b" };
            ArrayView<string> arrayView = array;
            Assert.Equal(array, arrayView.ToArray());
            Assert.Equal((true, false), (arrayView.Contains("b"), arrayView.Contains("c")));
            // Two default views are equal, but a view over a different array with the same
            // contents is not.
            Assert.True(default(ArrayView<string>) == default);
            Assert.False(arrayView == (ArrayView<string>)new[] { "a", "b" });
        }

        [Fact]
        public void C9_HandleStorages_AddFreeReuse()
        {
            // Removing a frees its slot, and the next Add reuses that index. Since a stops being
            // valid while c is valid on the same index, a handle must carry more than its index.
            var free = new VersionedFreeList<string>();
            var a = free.Add("a");
            var b = free.Add("b");
            free.Remove(a);
            var c = free.Add("c");
            Assert.Equal(a.Index, c.Index);
            Assert.False(free.IsValid(a));
            Assert.True(free.IsValid(c));
            // Enumeration follows slot order, so "c" in the reused slot 0 comes before "b".
            Assert.Equal(new[] { "c", "b" }, free.ToArray());

            var dense = new DenseStorage<string>();
            var handles = new[] { "x", "y", "z" }.Select(dense.Add).ToArray();
            // Freeing keeps the values packed by moving the last value into the gap: freeing x
            // moves z to position 0, giving [z, y].
            dense.Free(handles[0]);
            Assert.Equal(new[] { "z", "y" }, dense.AsSpan().ToArray());
            // A reference into the span maps back to the handle, and z's handle is unchanged by
            // the move.
            Assert.Equal(handles[2], dense.HandleFromValueRef(ref dense.AsSpan()[0]));
            // The next Add hands out x's freed handle again.
            Assert.Equal(handles[0], dense.Add("w"));

            var versioned = new VersionedStorage<string>();
            var first = versioned.Add("p");
            var second = versioned.Add("q");
            // Freeing p lets q move forward and r is appended, giving [q, r]. r reuses p's index,
            // but its handle differs from p's.
            Assert.True(versioned.TryFree(first));
            var third = versioned.Add("r");
            Assert.Equal(first.Index, third.Index);
            Assert.NotEqual(first, third);
            Assert.Equal(new[] { "q", "r" }, versioned.AsSpan().ToArray());
            Assert.Equal(second, versioned.HandleFromValueRef(ref versioned.AsSpan()[0]));
        }

        [Fact]
        public void C9_Rules_StaleHandlesRefused()
        {
            // Removing a stale handle whose slot now holds 2 does nothing, so one value remains.
            var free = new VersionedFreeList<int>();
            var stale = free.Add(1);
            free.Remove(stale);
            free.Add(2);
            free.Remove(stale);
            Assert.Equal((1, 2), (free.Count, free.Single()));
            var reserved = new VersionedFreeList<int>();
            // Reserve adds capacity but no items. The default handle is invalid, and removing it
            // changes nothing.
            reserved.Reserve(2);
            Assert.False(reserved.IsValid(default));
            reserved.Remove(default);
            // The Count property and the enumeration through LINQ Count() both give 0.
            Assert.Equal((0, 0), (reserved.Count, reserved.Count()));

            var dense = new DenseStorage<int>();
            var handle = dense.Add(1);
            dense.Add(2);
            dense.Free(handle);
            // A second Free of the same handle is ignored rather than removing another value.
            dense.Free(handle);
            Assert.Equal(new[] { 2 }, dense.AsSpan().ToArray());
            foreach (int value in new[] { 3, 4, 5, 6 })
                dense.Add(value);
            // The storage now holds 2 to 6, and freeing a DenseStorageHandle built from 6 removes
            // nothing.
            dense.Free(new DenseStorageHandle(6));
            Assert.Equal(new[] { 2, 3, 4, 5, 6 }, dense.AsSpan().ToArray());

            var versioned = new VersionedStorage<int>();
            var old = versioned.Add(1);
            versioned.Free(old);
            versioned.Add(2);
            // Once the index is reused, TryFree refuses the old handle and the default handle, and
            // the count stays at 1.
            Assert.False(versioned.TryFree(old));
            Assert.False(versioned.TryFree(default));
            Assert.Equal(1, versioned.Count);
        }

        struct Owner
        {
            public int First, Last, Count, Id;
        }

        struct Node
        {
            public int Index, Previous, Next, Owner;
        }

        sealed class Context
        {
            public readonly Node[] Nodes = new Node[6];
            public readonly Owner[] Owners = new Owner[2];
        }

        /// <summary>
        /// Both helpers turn an index into a reference into the Context arrays; the lists call them
        /// through function pointers passed as nint.
        /// </summary>
        static ref Node GetNode(Context context, int index) => ref context.Nodes[index];

        static ref Owner GetOwner(Context context, int index) => ref context.Owners[index];

        static int[] Walk(Context context, int first)
        {
            var order = new List<int>();
            for (var i = first; i != 0; i = context.Nodes[i].Next)
                order.Add(i);
            return order.ToArray();
        }

        static Context NewContext()
        {
            var context = new Context();
            for (var i = 1; i < context.Nodes.Length; i++)
                context.Nodes[i].Index = i;
            // Owner 1 gets Id 1 so that node back references can name it; owner 0 is not used.
            context.Owners[1].Id = 1;
            return context;
        }

        [Fact]
        public void C10_IntrusiveLinkedLists_LinkAndUnlink()
        {
            var ctx = NewContext();
            ref var owner = ref ctx.Owners[1];
            ref var node = ref ctx.Nodes[0];
            // Refs to owner 1's fields and node 0's fields are passed along with the node lookup.
            // Node 0 serves only as that sample and is never linked.
            IntrusiveLinkedList.Double<Context, Owner, Node> list = IntrusiveLinkedList.Factory<Context>.Double(ref owner, ref owner.First, ref owner.Last,
                ref node, in node.Index, ref node.Previous, ref node.Next, (nint)(delegate*<Context, int, ref Node>)&GetNode);
            list.AddLast(ctx, ref owner, ref ctx.Nodes[1]);
            list.AddLast(ctx, ref owner, ref ctx.Nodes[2]);
            list.AddFirst(ctx, ref owner, ref ctx.Nodes[3]);
            // After the four calls the order is built like this: adding 1 and 2 gives 1,2;
            // AddFirst 3 gives 3,1,2; inserting 4 after 3 gives 3,4,1,2, which puts node 1 at
            // position 2.
            list.InsertAfter(ctx, ref owner, ref ctx.Nodes[3], ref ctx.Nodes[4]);
            Assert.Equal(new[] { 3, 4, 1, 2 }, Walk(ctx, owner.First));
            Assert.Equal(2, list.IndexOf(ctx, ref owner, ref ctx.Nodes[1]));
            list.Remove(ctx, ref owner, ref ctx.Nodes[3]);
            list.Remove(ctx, ref owner, ref ctx.Nodes[2]);
            Assert.Equal(new[] { 4, 1 }, Walk(ctx, owner.First));
            // Removing the head 3 and the tail 2 leaves First at 4 and Last at 1, and an unlinked
            // node has IndexOf -1.
            Assert.Equal((4, 1), (owner.First, owner.Last));
            Assert.Equal(-1, list.IndexOf(ctx, ref owner, ref ctx.Nodes[2]));

            ctx = NewContext();
            // The ref locals are pointed at the new context so the second list is built over fresh
            // arrays.
            owner = ref ctx.Owners[1];
            node = ref ctx.Nodes[0];
            // The singly linked list is extended with each node's back reference to its owner's Id
            // and with a count kept on the owner.
            IntrusiveLinkedList.SingleBackRefCount<Context, Owner, Node> single = IntrusiveLinkedList.Factory<Context>
                .Single(ref owner, ref owner.First, ref node, in node.Index, ref node.Next, (nint)(delegate*<Context, int, ref Node>)&GetNode)
                .WithBackRef(ref owner, in owner.Id, ref node, ref node.Owner, (nint)(delegate*<Context, int, ref Owner>)&GetOwner)
                .WithCount(ref owner, ref owner.Count);
            // Add puts each node at the front, so adding 1, 2, 3 walks as 3, 2, 1.
            for (var i = 1; i <= 3; i++)
                single.Add(ref owner, ref ctx.Nodes[i]);
            Assert.Equal(new[] { 3, 2, 1 }, Walk(ctx, owner.First));
            // Remove takes only the node and reaches the owner through the back reference. Count
            // drops to 2, and node 1 still names owner 1.
            single.Remove(ctx, ref ctx.Nodes[2]);
            Assert.Equal(new[] { 3, 1 }, Walk(ctx, owner.First));
            Assert.Equal((2, 1), (owner.Count, ctx.Nodes[1].Owner));
        }

        [Fact]
        public void C11_AutoLock_QueueEnqueueDequeue()
        {
            // ValueBypassLock sets the inner queue without taking the lock; this happens before
            // any other thread can see the wrapper.
            var queue = new AutoLock<Queue<int>> { ValueBypassLock = new Queue<int>() };
            // All 1000 parallel enqueues must land: 0+1+…+999 = 999×1000/2 = 499500, so a lost
            // item would lower the sum.
            Parallel.For(0, 1000, i => queue.Enqueue(i));
            var sum = 0;
            while (queue.TryDequeue(out var value))
                sum += value;
            Assert.Equal(499500, sum);
            Assert.False(queue.TryDequeue(out _));
        }

        [Fact]
        public void C11_Rules_LockHoldsOtherThreadsOff()
        {
            var queue = new AutoLock<Queue<int>> { ValueBypassLock = new Queue<int>() };
            Task enqueue;
            // While Lock() is held, an Enqueue on another thread waits, so the task is still
            // unfinished after 200 ms. Disposing the lock lets it run.
            using (queue.Lock())
            {
                enqueue = Task.Run(() => queue.Enqueue(1));
                Assert.False(enqueue.Wait(200));
            }
            Assert.True(enqueue.Wait(5000));
            Assert.True(queue.TryDequeue(out var value));
            Assert.Equal(1, value);
        }
    }
}
