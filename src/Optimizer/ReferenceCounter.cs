using System;
using System.Collections.Generic;
using System.Threading;

namespace Optimizer
{
    /// <summary>
    /// Reference-counted handles to managed objects, used as the native context of callbacks.
    /// </summary>
    /// <remarks>
    /// A handle is created with a count of 1; the native library reports each registration
    /// and removal of a callback, which increments and decrements the count. The target is
    /// released when the count drops to 0. Thread-safe: handles are dereferenced on solver threads.
    /// </remarks>
    internal sealed class ReferenceCounter
    {
        private sealed class Entry
        {
            internal object target;
            internal int count;
        }

        private readonly Dictionary<IntPtr, Entry> entries = new Dictionary<IntPtr, Entry>();
        /// <summary>
        /// Starts at 0 and is incremented before use, so the first handle is 1 and IntPtr.Zero is
        /// never issued. The dispatchers rely on zero meaning "no handle yet".
        /// </summary>
        private long lastHandle = 0;

        /// <summary>
        /// Creates a new handle with a reference count of 1 for the given target.
        /// </summary>
        internal IntPtr CreateHandle(object target)
        {
            // Interlocked.Increment gives each caller a distinct value without taking the lock, so
            // the Add below never meets a duplicate key.
            IntPtr h = new IntPtr(Interlocked.Increment(ref lastHandle));
            lock (entries)
            {
                entries.Add(h, new Entry { target = target, count = 1 });
            }
            return h;
        }

        /// <summary>
        /// Returns the target of a handle, or null if the handle is not (or no longer) known.
        /// </summary>
        internal object DereferenceHandle(IntPtr h)
        {
            lock (entries)
            {
                // An unknown or already removed handle yields null rather than throwing.
                return entries.TryGetValue(h, out Entry e) ? e.target : null;
            }
        }

        /// <summary>
        /// Increments the reference count of a handle.
        /// </summary>
        internal void IncrementReferenceCount(IntPtr h)
        {
            lock (entries)
            {
                // Unknown handles are ignored, so a late increment cannot bring back a released
                // entry.
                if (entries.TryGetValue(h, out Entry e))
                    e.count++;
            }
        }

        /// <summary>
        /// Decrements the reference count of a handle and releases its target at 0.
        /// </summary>
        internal void DecrementReferenceCount(IntPtr h)
        {
            lock (entries)
            {
                // The entry is removed at the first decrement that reaches 0. Later decrements
                // find nothing and do nothing. Example: created at 1, incremented to 2, then two
                // decrements remove it.
                if (entries.TryGetValue(h, out Entry e) && --e.count <= 0)
                    entries.Remove(h);
            }
        }

        /// <summary>
        /// Releases all handles.
        /// </summary>
        internal void Clear()
        {
            lock (entries)
            {
                entries.Clear();
            }
        }
    }
}
