using System.Collections.Generic;
using System.Threading;

namespace Moon.Threading
{
#pragma warning disable
    /// <summary>
    /// The AutoLock instance itself is the monitor, so all Lock calls on one instance are
    /// serialized.
    /// </summary>
    public sealed class AutoLock<T>
    {
        // Use this value as a backing to Value.
        // Try to never use this field as direct value, it stops being thread safe!. Use Lock functions to guarantee it.
        public T ValueBypassLock;

        /// <summary>
        /// Locks current Value
        /// </summary>
        public AutoLockGuard Lock()
        {
            return new AutoLockGuard(this);
        }

        /// <summary>
        /// Locks current Value
        /// </summary>
        public AutoLockGuard Lock(out T value)
        {
            // The monitor is entered before the field is read. The out value may be used only
            // until the guard is disposed.
            var guard = new AutoLockGuard(this);
            value = ValueBypassLock;
            return guard;
        }
    }

    /// <summary>
    /// The guard must be disposed. Otherwise this thread keeps holding the monitor.
    /// </summary>
    [UsageRestriction(UsageRestrictionFlags.MustDispose)]
    public ref struct AutoLockGuard
    {
        private object m_objectToUnlock;

        /// <summary>
        /// NEVER USE THIS CONSTRUCTOR! Use `AutoLock`. This constructor cannot be protected and must stay public because of ref fields and Spans doesn't accept 'protected'-ref types.
        /// </summary>
        public AutoLockGuard(object objectToLock)
        {
            m_objectToUnlock = objectToLock;
            Monitor.Enter(objectToLock);
        }
        
        public void Dispose()
        {
            Monitor.Exit(m_objectToUnlock);
        }
    }
    #pragma warning restore

    public static class AutoLockExtensions
    {
        public static void Enqueue<T>(this AutoLock<Queue<T>> queue, T value)
        {
            // The queue is touched only while the guard is held. The same applies to TryDequeue.
            using (queue.Lock(out var items))
                items.Enqueue(value);
        }

        public static bool TryDequeue<T>(this AutoLock<Queue<T>> queue, out T value)
        {
            using (queue.Lock(out var items))
                return items.TryDequeue(out value);
        }
    }
}
