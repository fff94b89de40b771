/*
 * Adds and removes managed delegates for the native solver's nonlinear callback events on this
 * problem, one region per event, all following the same pattern. An add method wraps the delegate,
 * the user data and this problem in an event-specific dispatcher and turns it into a
 * reference-counted handle. It passes that handle to the library, together with the event's shared
 * static DllDelegate and a priority. A remove method asks the library for the handles registered
 * under that static delegate, first for their count and then for the handles themselves. It
 * unregisters each handle whose dispatcher wraps the given delegate, or every handle when the
 * delegate is null. Shorter add overloads default data to null and priority to 1, and any nonzero
 * native return code is thrown as an XPRSException.
 */
using System;

namespace Optimizer
{
    public partial class XPRSprob : XPRSobject, ICloneable
    {
        #region SlpConstructCallback

        /// <param name="cb">The function to call instead of the primitive constructor.  If
        /// <see langword="null"/> then all callbacks are removed.</param>
        public virtual void RemoveSlpConstructCallback(SlpConstructCallback cb)
        {
            // The object check runs before objPtr is handed to any native call.
            CheckNullObject();
            int err, numCallbacks;
            // Count query: with capacity 0 and null arrays, the call only reports in numCallbacks
            // how many callbacks are registered for this event under
            // SlpConstructDispatcher.DllDelegate.
            err = DLLImports.XPRSgetcbarrayslpconstruct_witharraysizes(
                objPtr,
                SlpConstructDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // The array is sized from the count query. With no registrations it is empty, and the
            // loop below does nothing.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // The fill query runs only if the count query succeeded. It writes into userptrs
                // the handle that each registration was added with, one per slot, up to the
                // capacity passed.
                err = DLLImports.XPRSgetcbarrayslpconstruct_witharraysizes(
                    objPtr,
                    SlpConstructDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // The loop walks a local snapshot of the handles, so removing registrations inside it
            // does not shift the indices. The err test stops at the first failed removal, which
            // leaves any later matches registered.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // A null cb matches every entry, and the short-circuit skips the dereference.
                // Otherwise each handle is mapped back to its dispatcher, cast to the event's
                // dispatcher type, and its stored delegate is compared with the delegate ==
                // operator, which compares target and method rather than object identity. For
                // example, with registrations A, B, A and cb = A, the count is 3, three handles
                // are read, the first and third are removed, and B stays.
                if (cb == null ||
                    ((SlpConstructDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // The shared DllDelegate is the same for every registration of this event, so
                    // the handle is what picks out the single registration to remove.
                    err = DLLImports.XPRSremovecbslpconstruct(
                       objPtr,
                       SlpConstructDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // A failure from either query or from a removal ends up here as a single exception.
            // Removals already done before the failure stay done.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        /// <summary>
        /// Passing null makes the single-delegate remover match and unregister every construct
        /// callback on this problem.
        /// </summary>
        public virtual void RemoveSlpConstructCallbacks()
        {
            RemoveSlpConstructCallback(null);
        }

        #endregion SlpConstructCallback

        #region NlpDestroyCallback

        /// <summary>
        /// Internal registration for the destroy event. It follows the same add pattern as the
        /// public methods and adds no argument checks of its own, so cb and data go to the
        /// dispatcher as given.
        /// </summary>
        internal virtual void AddNlpDestroyCallback(NlpDestroyCallback cb, object data, int priority)
        {
            // The object check runs before the dispatcher is built, so a failing check creates no
            // handle that would need releasing.
            CheckNullObject();
            // The dispatcher bundles cb, data and this problem, so that the one static native
            // entry point can route each call back to the right delegate and problem.
            var dispatcher = new NlpDestroyDispatcherXPRSprob(cb, data, this);
            // The handle is the value the library stores as user pointer. The remove methods turn
            // it back into this dispatcher with DereferenceHandle.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // The priority is passed through unchanged. The overloads below supply 1 when the
            // caller gives none.
            int retval = DLLImports.XPRSaddcbnlpdestroy(objPtr, NlpDestroyDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The reference taken when the handle was created is released above before this check,
            // on both the success and the failure path. A nonzero return code is then turned into
            // an exception for this problem.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        /// <summary>
        /// Registers with no user data, so the dispatcher stores null for data.
        /// </summary>
        internal virtual void AddNlpDestroyCallback(NlpDestroyCallback cb, int priority)
        {
            AddNlpDestroyCallback(cb, null, priority);
        }

        /// <summary>
        /// Uses the default priority of 1 with the given data.
        /// </summary>
        internal virtual void AddNlpDestroyCallback(NlpDestroyCallback cb, object data)
        {
            AddNlpDestroyCallback(cb, data, 1);
        }

        /// <summary>
        /// Null data and priority 1.
        /// </summary>
        internal virtual void AddNlpDestroyCallback(NlpDestroyCallback cb)
        {
            AddNlpDestroyCallback(cb, null, 1);
        }

        /// <summary>
        /// Removes destroy callbacks in two native queries, a count and then a fill, followed by
        /// one removal call per matching handle.
        /// </summary>
        internal virtual void RemoveNlpDestroyCallback(NlpDestroyCallback cb)
        {
            // The object check comes first, so objPtr is never used by the queries on a failed
            // check.
            CheckNullObject();
            int err, numCallbacks;
            // Capacity 0 and null output arrays: this call only yields the number of destroy
            // registrations.
            err = DLLImports.XPRSgetcbarraynlpdestroy_witharraysizes(
                objPtr,
                NlpDestroyDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // The array has one slot per registration reported by the count query.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills userptrs with the registered handles, using the count from the first query
                // as capacity.
                err = DLLImports.XPRSgetcbarraynlpdestroy_witharraysizes(
                    objPtr,
                    NlpDestroyDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // The loop runs over the filled handles and halts on the first nonzero err.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // With cb null, every registration is removed without looking at its dispatcher.
                // Otherwise only dispatchers whose userDelegate equals cb by delegate equality are
                // removed. The cast assumes every handle under NlpDestroyDispatcher.DllDelegate
                // belongs to an NlpDestroyDispatcherXPRSprob.
                if (cb == null ||
                    ((NlpDestroyDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Unregisters exactly this pairing of static delegate and handle.
                    err = DLLImports.XPRSremovecbnlpdestroy(
                       objPtr,
                       NlpDestroyDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // The first nonzero code from the queries or removals is thrown. Earlier removals are
            // not rolled back.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        /// <summary>
        /// Null as the delegate means remove all destroy callbacks.
        /// </summary>
        internal virtual void RemoveNlpDestroyCallbacks()
        {
            RemoveNlpDestroyCallback(null);
        }

        #endregion NlpDestroyCallback

        #region SlpIntSolCallback

        /// <param name="cb">The function to call when an integer solution has been found.</param>
        /// <param name="data">User data</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIntSolCallback(SlpIntSolCallback cb, object data, int priority)
        {
            // The object check runs before the integer-solution dispatcher is created.
            CheckNullObject();
            // The dispatcher pairs the user delegate and data with this problem for routing from
            // SlpIntSolDispatcher.DllDelegate.
            var dispatcher = new SlpIntSolDispatcherXPRSprob(cb, data, this);
            // Creates the reference-counted handle that the library will hand back with each
            // callback.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // The priority orders this callback relative to others registered for the same event.
            // The shorter overloads pass 1.
            int retval = DLLImports.XPRSaddcbslpintsol(objPtr, SlpIntSolDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The handle reference was already dropped above, so a failed registration leaves no
            // extra count behind before this throws.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        /// <param name="cb">The function to call when an integer solution has been found.</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIntSolCallback(SlpIntSolCallback cb, int priority)
        {
            // Forwards with null data.
            AddSlpIntSolCallback(cb, null, priority);
        }

        /// <param name="cb">The function to call when an integer solution has been found.</param>
        /// <param name="data">User data</param>
        public virtual void AddSlpIntSolCallback(SlpIntSolCallback cb, object data)
        {
            // Forwards with priority 1.
            AddSlpIntSolCallback(cb, data, 1);
        }

        /// <param name="cb">The function to call when an integer solution has been found.</param>
        public virtual void AddSlpIntSolCallback(SlpIntSolCallback cb)
        {
            // Forwards with null data and priority 1.
            AddSlpIntSolCallback(cb, null, 1);
        }

        /// <param name="cb">The function to call when an integer solution has been found.  If 
        /// <see langword="null"/> then all callbacks are removed.</param>
        public virtual void RemoveSlpIntSolCallback(SlpIntSolCallback cb)
        {
            // The object check runs before both native queries.
            CheckNullObject();
            int err, numCallbacks;
            // Asks only for the number of integer-solution callbacks: the capacity is 0 and no
            // arrays are given.
            err = DLLImports.XPRSgetcbarrayslpintsol_witharraysizes(
                objPtr,
                SlpIntSolDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // The handle array has exactly the reported count of slots.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Second query, run only on success, that copies the handles into userptrs.
                err = DLLImports.XPRSgetcbarrayslpintsol_witharraysizes(
                    objPtr,
                    SlpIntSolDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Stops early on a nonzero err, so a failed removal leaves the rest of the matches in
            // place.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null removes all. A non-null cb removes each registration whose dispatcher's
                // userDelegate compares equal, including duplicates added more than once.
                if (cb == null ||
                    ((SlpIntSolDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // The removal is keyed by the shared static delegate plus the registration's
                    // own handle.
                    err = DLLImports.XPRSremovecbslpintsol(
                       objPtr,
                       SlpIntSolDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Any failure from the two queries or from a removal is thrown here with its return
            // code.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        /// <summary>
        /// Null selects every registration of this event.
        /// </summary>
        public virtual void RemoveSlpIntSolCallbacks()
        {
            RemoveSlpIntSolCallback(null);
        }

        #endregion SlpIntSolCallback

        #region SlpIterEndCallback

        /// <param name="cb">The function to call at the end of the successive linear
        /// programming iteration.</param>
        /// <param name="data">User data</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIterEndCallback(SlpIterEndCallback cb, object data, int priority)
        {
            // The object check runs before building the iteration-end dispatcher.
            CheckNullObject();
            // Wraps cb, data and this problem for the SlpIterEndDispatcher entry point.
            var dispatcher = new SlpIterEndDispatcherXPRSprob(cb, data, this);
            // Handle creation takes a reference on the dispatcher, and that reference is released
            // right after the native call.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers the shared static delegate with this handle at the given priority.
            int retval = DLLImports.XPRSaddcbslpiterend(objPtr, SlpIterEndDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The handle's creation reference was released above regardless of retval, and a
            // failure is then thrown with that code.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        /// <param name="cb">The function to call at the end of the successive linear
        /// programming iteration.</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIterEndCallback(SlpIterEndCallback cb, int priority)
        {
            // Null data, caller's priority.
            AddSlpIterEndCallback(cb, null, priority);
        }

        /// <param name="cb">The function to call at the end of the successive linear
        /// programming iteration.</param>
        /// <param name="data">User data</param>
        public virtual void AddSlpIterEndCallback(SlpIterEndCallback cb, object data)
        {
            // Caller's data, default priority 1.
            AddSlpIterEndCallback(cb, data, 1);
        }

        /// <param name="cb">The function to call at the end of the successive linear
        /// programming iteration.</param>
        public virtual void AddSlpIterEndCallback(SlpIterEndCallback cb)
        {
            // Both defaults: null data and priority 1.
            AddSlpIterEndCallback(cb, null, 1);
        }

        /// <param name="cb">The function to call at the end of the successive linear
        /// programming iteration.  If 
        /// <see langword="null"/> then all callbacks are removed.</param>
        public virtual void RemoveSlpIterEndCallback(SlpIterEndCallback cb)
        {
            // The object check runs before the queries.
            CheckNullObject();
            int err, numCallbacks;
            // The count-only query, with capacity 0 and null arrays, reports how many
            // iteration-end callbacks exist.
            err = DLLImports.XPRSgetcbarrayslpiterend_witharraysizes(
                objPtr,
                SlpIterEndDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // One slot per reported registration. If there are none, the array is empty.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // The fill query writes the registered handles into userptrs.
                err = DLLImports.XPRSgetcbarrayslpiterend_witharraysizes(
                    objPtr,
                    SlpIterEndDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // The loop is over a fixed copy of the handles and quits on the first nonzero err.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null matches all entries. Otherwise the handle is dereferenced, cast to
                // SlpIterEndDispatcherXPRSprob and its userDelegate compared with cb by delegate
                // equality.
                if (cb == null ||
                    ((SlpIterEndDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Removes the one registration with this static delegate and handle.
                    err = DLLImports.XPRSremovecbslpiterend(
                       objPtr,
                       SlpIterEndDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // The first error seen is thrown, and earlier removals remain in effect.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        /// <summary>
        /// Removes every iteration-end callback by passing null.
        /// </summary>
        public virtual void RemoveSlpIterEndCallbacks()
        {
            RemoveSlpIterEndCallback(null);
        }

        #endregion SlpIterEndCallback

        #region SlpIterStartCallback

        /// <param name="cb">The function to call at the beginning of the successive linear
        /// programming iteration.</param>
        /// <param name="data">User data</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIterStartCallback(SlpIterStartCallback cb, object data, int priority)
        {
            // The object check runs before the iteration-start dispatcher is built.
            CheckNullObject();
            // Groups the delegate, the user data and this problem for routing from
            // SlpIterStartDispatcher.DllDelegate.
            var dispatcher = new SlpIterStartDispatcherXPRSprob(cb, data, this);
            // The handle is what the library stores and passes back with each iteration-start
            // call.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Adds the registration at the requested priority.
            int retval = DLLImports.XPRSaddcbslpiterstart(objPtr, SlpIterStartDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The creation reference is already released at this point, so throwing on a nonzero
            // retval does not keep the dispatcher referenced from here.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        /// <param name="cb">The function to call at the beginning of the successive linear
        /// programming iteration.</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIterStartCallback(SlpIterStartCallback cb, int priority)
        {
            // Forwards with null data.
            AddSlpIterStartCallback(cb, null, priority);
        }

        /// <param name="cb">The function to call at the beginning of the successive linear
        /// programming iteration.</param>
        /// <param name="data">User data</param>
        public virtual void AddSlpIterStartCallback(SlpIterStartCallback cb, object data)
        {
            // Forwards with priority 1.
            AddSlpIterStartCallback(cb, data, 1);
        }

        /// <param name="cb">The function to call at the beginning of the successive linear
        /// programming iteration.</param>
        public virtual void AddSlpIterStartCallback(SlpIterStartCallback cb)
        {
            // Forwards with null data and priority 1.
            AddSlpIterStartCallback(cb, null, 1);
        }

        /// <param name="cb">The function to call at the beginning of the successive linear
        /// programming iteration.  If 
        /// <see langword="null"/> then all callbacks are removed.</param>
        public virtual void RemoveSlpIterStartCallback(SlpIterStartCallback cb)
        {
            // The object check runs before any query.
            CheckNullObject();
            int err, numCallbacks;
            // The first query reports only the count of iteration-start registrations.
            err = DLLImports.XPRSgetcbarrayslpiterstart_witharraysizes(
                objPtr,
                SlpIterStartDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // Allocates one handle slot per registration.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills the slots, provided the count query succeeded.
                err = DLLImports.XPRSgetcbarrayslpiterstart_witharraysizes(
                    objPtr,
                    SlpIterStartDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Walks the snapshot and halts at the first error.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // A null cb short-circuits to removing all. Otherwise the dispatcher behind each
                // handle is compared by its userDelegate, and every equal entry is removed.
                if (cb == null ||
                    ((SlpIterStartDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Unregisters this static delegate and handle pair.
                    err = DLLImports.XPRSremovecbslpiterstart(
                       objPtr,
                       SlpIterStartDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // The error from the first failing native call is thrown.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        /// <summary>
        /// Null clears all iteration-start callbacks.
        /// </summary>
        public virtual void RemoveSlpIterStartCallbacks()
        {
            RemoveSlpIterStartCallback(null);
        }

        #endregion SlpIterStartCallback

        #region SlpIterVarCallback

        /// <param name="cb">The function to call after the optimization of the basis function
        /// and before the solution of the lagrangian function.</param>
        /// <param name="data">User data</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIterVarCallback(SlpIterVarCallback cb, object data, int priority)
        {
            // The object check runs before the dispatcher is created.
            CheckNullObject();
            // Wraps cb, data and this problem in an SlpIterVarDispatcherXPRSprob.
            var dispatcher = new SlpIterVarDispatcherXPRSprob(cb, data, this);
            // The reference-counted handle is the user pointer the library keeps for this
            // registration.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers with the shared static delegate and the given priority.
            int retval = DLLImports.XPRSaddcbslpitervar(objPtr, SlpIterVarDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // Thrown after the creation reference has been released above.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        /// <param name="cb">The function to call after the optimization of the basis function
        /// and before the solution of the lagrangian function.</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpIterVarCallback(SlpIterVarCallback cb, int priority)
        {
            // Null data with the caller's priority.
            AddSlpIterVarCallback(cb, null, priority);
        }

        /// <param name="cb">The function to call after the optimization of the basis function
        /// and before the solution of the lagrangian function.</param>
        /// <param name="data">User data</param>
        public virtual void AddSlpIterVarCallback(SlpIterVarCallback cb, object data)
        {
            // The caller's data with priority 1.
            AddSlpIterVarCallback(cb, data, 1);
        }

        /// <param name="cb">The function to call after the optimization of the basis function
        /// and before the solution of the lagrangian function.</param>
        public virtual void AddSlpIterVarCallback(SlpIterVarCallback cb)
        {
            // Null data and priority 1.
            AddSlpIterVarCallback(cb, null, 1);
        }

        /// <param name="cb">The function to call after the optimization of the basis function
        /// and before the solution of the lagrangian function.  If 
        /// <see langword="null"/> then all callbacks are removed.</param>
        public virtual void RemoveSlpIterVarCallback(SlpIterVarCallback cb)
        {
            // The object check runs before the queries.
            CheckNullObject();
            int err, numCallbacks;
            // Count-only query, with zero capacity and no arrays.
            err = DLLImports.XPRSgetcbarrayslpitervar_witharraysizes(
                objPtr,
                SlpIterVarDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // Sized to the reported count.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Copies the registered handles into userptrs.
                err = DLLImports.XPRSgetcbarrayslpitervar_witharraysizes(
                    objPtr,
                    SlpIterVarDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Stops as soon as a removal fails.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // All entries match when cb is null. Otherwise the cast dispatcher's userDelegate
                // must equal cb under delegate equality.
                if (cb == null ||
                    ((SlpIterVarDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Removes the registration identified by this handle.
                    err = DLLImports.XPRSremovecbslpitervar(
                       objPtr,
                       SlpIterVarDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Propagates the first nonzero native code.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        /// <summary>
        /// Passes null to remove every registration of this event.
        /// </summary>
        public virtual void RemoveSlpIterVarCallbacks()
        {
            RemoveSlpIterVarCallback(null);
        }

        #endregion SlpIterVarCallback

        #region NlpMessageCallback

        /// <summary>
        /// Internal add for the message event, with the same wrap, register and release sequence as
        /// the other add methods.
        /// </summary>
        internal virtual void AddNlpMessageCallback(NlpMessageCallback cb, object data, int priority)
        {
            // The object check runs first.
            CheckNullObject();
            // Bundles cb, data and this problem for NlpMessageDispatcher.DllDelegate.
            var dispatcher = new NlpMessageDispatcherXPRSprob(cb, data, this);
            // The handle identifies this dispatcher to the library and to later removal.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers at the given priority.
            int retval = DLLImports.XPRSaddcbnlpmessage(objPtr, NlpMessageDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // Runs after the handle reference is dropped above, so both paths release it.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        internal virtual void AddNlpMessageCallback(NlpMessageCallback cb, int priority)
        {
            // Null data.
            AddNlpMessageCallback(cb, null, priority);
        }

        internal virtual void AddNlpMessageCallback(NlpMessageCallback cb, object data)
        {
            // Priority 1.
            AddNlpMessageCallback(cb, data, 1);
        }

        internal virtual void AddNlpMessageCallback(NlpMessageCallback cb)
        {
            // Null data and priority 1.
            AddNlpMessageCallback(cb, null, 1);
        }

        /// <summary>
        /// Removal for message callbacks, using the same two-query approach.
        /// </summary>
        internal virtual void RemoveNlpMessageCallback(NlpMessageCallback cb)
        {
            // The object check runs before the queries.
            CheckNullObject();
            int err, numCallbacks;
            // Count query only.
            err = DLLImports.XPRSgetcbarraynlpmessage_witharraysizes(
                objPtr,
                NlpMessageDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // One slot per registered message callback.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills userptrs with the handles.
                err = DLLImports.XPRSgetcbarraynlpmessage_witharraysizes(
                    objPtr,
                    NlpMessageDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Halts at the first failed removal.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null matches everything. Otherwise handles whose NlpMessageDispatcherXPRSprob
                // wraps a delegate equal to cb are removed, each one separately.
                if (cb == null ||
                    ((NlpMessageDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Removal by static delegate and handle.
                    err = DLLImports.XPRSremovecbnlpmessage(
                       objPtr,
                       NlpMessageDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Throws the first error code.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        internal virtual void RemoveNlpMessageCallbacks()
        {
            // Null removes all message callbacks.
            RemoveNlpMessageCallback(null);
        }

        #endregion NlpMessageCallback

        #region NlpOptNodeCallback

        internal virtual void AddNlpOptNodeCallback(NlpOptNodeCallback cb, object data, int priority)
        {
            // The object check runs before construction.
            CheckNullObject();
            // The dispatcher pairs the delegate and data with this problem for the opt-node entry
            // point.
            var dispatcher = new NlpOptNodeDispatcherXPRSprob(cb, data, this);
            // Creates the handle the library stores.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers with NlpOptNodeDispatcher.DllDelegate at the given priority.
            int retval = DLLImports.XPRSaddcbnlpoptnode(objPtr, NlpOptNodeDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The creation reference is released above before this error check.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        internal virtual void AddNlpOptNodeCallback(NlpOptNodeCallback cb, int priority)
        {
            // Null data.
            AddNlpOptNodeCallback(cb, null, priority);
        }

        internal virtual void AddNlpOptNodeCallback(NlpOptNodeCallback cb, object data)
        {
            // Priority 1.
            AddNlpOptNodeCallback(cb, data, 1);
        }

        internal virtual void AddNlpOptNodeCallback(NlpOptNodeCallback cb)
        {
            // Null data and priority 1.
            AddNlpOptNodeCallback(cb, null, 1);
        }

        internal virtual void RemoveNlpOptNodeCallback(NlpOptNodeCallback cb)
        {
            // The object check runs first.
            CheckNullObject();
            int err, numCallbacks;
            // The first pass only counts opt-node registrations.
            err = DLLImports.XPRSgetcbarraynlpoptnode_witharraysizes(
                objPtr,
                NlpOptNodeDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // Array sized to that count.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // The second pass fills in the handles.
                err = DLLImports.XPRSgetcbarraynlpoptnode_witharraysizes(
                    objPtr,
                    NlpOptNodeDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Loop ends early on error.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null removes all. Otherwise an entry is removed when its dispatcher's
                // userDelegate equals cb.
                if (cb == null ||
                    ((NlpOptNodeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Removes this one registration.
                    err = DLLImports.XPRSremovecbnlpoptnode(
                       objPtr,
                       NlpOptNodeDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Throws the first failure.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        internal virtual void RemoveNlpOptNodeCallbacks()
        {
            // Null means every opt-node callback.
            RemoveNlpOptNodeCallback(null);
        }

        #endregion NlpOptNodeCallback

        #region NlpPreNodeCallback

        internal virtual void AddNlpPreNodeCallback(NlpPrenodeCallback cb, object data, int priority)
        {
            // The object check runs before the pre-node dispatcher is created.
            CheckNullObject();
            // Wraps cb, data and this problem in an NlpPrenodeDispatcherXPRSprob.
            var dispatcher = new NlpPrenodeDispatcherXPRSprob(cb, data, this);
            // The handle is passed to the library as user pointer.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers at the requested priority.
            int retval = DLLImports.XPRSaddcbnlpprenode(objPtr, NlpPrenodeDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The handle reference is already released above on every path reaching this check.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        internal virtual void AddNlpPreNodeCallback(NlpPrenodeCallback cb, int priority)
        {
            // Null data.
            AddNlpPreNodeCallback(cb, null, priority);
        }

        internal virtual void AddNlpPreNodeCallback(NlpPrenodeCallback cb, object data)
        {
            // Priority 1.
            AddNlpPreNodeCallback(cb, data, 1);
        }

        internal virtual void AddNlpPreNodeCallback(NlpPrenodeCallback cb)
        {
            // Null data and priority 1.
            AddNlpPreNodeCallback(cb, null, 1);
        }

        internal virtual void RemoveNlpPreNodeCallback(NlpPrenodeCallback cb)
        {
            // The object check runs first.
            CheckNullObject();
            int err, numCallbacks;
            // Count-only query.
            err = DLLImports.XPRSgetcbarraynlpprenode_witharraysizes(
                objPtr,
                NlpPrenodeDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // Sized by the count.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills the handle array.
                err = DLLImports.XPRSgetcbarraynlpprenode_witharraysizes(
                    objPtr,
                    NlpPrenodeDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Stops on the first error.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null matches all. Otherwise matches are found by comparing each dispatcher's
                // userDelegate with cb.
                if (cb == null ||
                    ((NlpPrenodeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Removes this handle's registration.
                    err = DLLImports.XPRSremovecbnlpprenode(
                       objPtr,
                       NlpPrenodeDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Throws on any recorded error.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        internal virtual void RemoveNlpPreNodeCallbacks()
        {
            // Removes all pre-node callbacks.
            RemoveNlpPreNodeCallback(null);
        }

        #endregion NlpPreNodeCallback

        #region NlpSlpEndCallback

        internal virtual void AddNlpSlpEndCallback(NlpSlpEndCallback cb, object data, int priority)
        {
            // The object check runs before the SLP-end dispatcher is built.
            CheckNullObject();
            // Bundles cb, data and this problem.
            var dispatcher = new NlpSlpEndDispatcherXPRSprob(cb, data, this);
            // Handle creation, with a reference that is released right after registering.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers with the shared static delegate.
            int retval = DLLImports.XPRSaddcbnlpslpend(objPtr, NlpSlpEndDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // Throws after the release above, so failure adds no lingering reference from this
            // method.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        internal virtual void AddNlpSlpEndCallback(NlpSlpEndCallback cb, int priority)
        {
            // Null data.
            AddNlpSlpEndCallback(cb, null, priority);
        }

        internal virtual void AddNlpSlpEndCallback(NlpSlpEndCallback cb, object data)
        {
            // Priority 1.
            AddNlpSlpEndCallback(cb, data, 1);
        }

        internal virtual void AddNlpSlpEndCallback(NlpSlpEndCallback cb)
        {
            // Null data and priority 1.
            AddNlpSlpEndCallback(cb, null, 1);
        }

        internal virtual void RemoveNlpSlpEndCallback(NlpSlpEndCallback cb)
        {
            // The object check runs first.
            CheckNullObject();
            int err, numCallbacks;
            // The count query uses zero capacity.
            err = DLLImports.XPRSgetcbarraynlpslpend_witharraysizes(
                objPtr,
                NlpSlpEndDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // One slot per registration.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills in the registered handles.
                err = DLLImports.XPRSgetcbarraynlpslpend_witharraysizes(
                    objPtr,
                    NlpSlpEndDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Halts at the first error.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null removes all. A non-null cb removes every dispatcher whose userDelegate
                // equals it.
                if (cb == null ||
                    ((NlpSlpEndDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Unregisters by static delegate and handle.
                    err = DLLImports.XPRSremovecbnlpslpend(
                       objPtr,
                       NlpSlpEndDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Throws the first nonzero code.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        internal virtual void RemoveNlpSlpEndCallbacks()
        {
            // Null clears every SLP-end callback.
            RemoveNlpSlpEndCallback(null);
        }

        #endregion NlpSlpEndCallback

        #region NlpSlpNodeCallback

        internal virtual void AddNlpSlpNodeCallback(NlpSlpNodeCallback cb, object data, int priority)
        {
            // The object check runs before creating the SLP-node dispatcher.
            CheckNullObject();
            // Wraps the delegate, data and this problem.
            var dispatcher = new NlpSlpNodeDispatcherXPRSprob(cb, data, this);
            // The handle is what the library gives back to NlpSlpNodeDispatcher.DllDelegate.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers at the given priority.
            int retval = DLLImports.XPRSaddcbnlpslpnode(objPtr, NlpSlpNodeDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // Checked only after the handle reference has been released.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        internal virtual void AddNlpSlpNodeCallback(NlpSlpNodeCallback cb, int priority)
        {
            // Null data.
            AddNlpSlpNodeCallback(cb, null, priority);
        }

        internal virtual void AddNlpSlpNodeCallback(NlpSlpNodeCallback cb, object data)
        {
            // Priority 1.
            AddNlpSlpNodeCallback(cb, data, 1);
        }

        internal virtual void AddNlpSlpNodeCallback(NlpSlpNodeCallback cb)
        {
            // Null data and priority 1.
            AddNlpSlpNodeCallback(cb, null, 1);
        }

        internal virtual void RemoveNlpSlpNodeCallback(NlpSlpNodeCallback cb)
        {
            // The object check runs first.
            CheckNullObject();
            int err, numCallbacks;
            // Count-only query.
            err = DLLImports.XPRSgetcbarraynlpslpnode_witharraysizes(
                objPtr,
                NlpSlpNodeDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // Sized by the count.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills the handles.
                err = DLLImports.XPRSgetcbarraynlpslpnode_witharraysizes(
                    objPtr,
                    NlpSlpNodeDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Stops on error.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null matches all. Otherwise removal is by delegate equality against each
                // dispatcher's userDelegate.
                if (cb == null ||
                    ((NlpSlpNodeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Removes the matched registration.
                    err = DLLImports.XPRSremovecbnlpslpnode(
                       objPtr,
                       NlpSlpNodeDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Throws the first error.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        internal virtual void RemoveNlpSlpNodeCallbacks()
        {
            // Null removes all SLP-node callbacks.
            RemoveNlpSlpNodeCallback(null);
        }

        #endregion NlpSlpNodeCallback

        #region NlpSlpStartCallback

        internal virtual void AddNlpSlpStartCallback(NlpSlpStartCallback cb, object data, int priority)
        {
            // The object check runs before the SLP-start dispatcher is created.
            CheckNullObject();
            // Bundles cb, data and this problem.
            var dispatcher = new NlpSlpStartDispatcherXPRSprob(cb, data, this);
            // Creates the reference-counted handle.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers with NlpSlpStartDispatcher.DllDelegate at the priority.
            int retval = DLLImports.XPRSaddcbnlpslpstart(objPtr, NlpSlpStartDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The release above has already happened whether or not registration succeeded.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        internal virtual void AddNlpSlpStartCallback(NlpSlpStartCallback cb, int priority)
        {
            // Null data.
            AddNlpSlpStartCallback(cb, null, priority);
        }

        internal virtual void AddNlpSlpStartCallback(NlpSlpStartCallback cb, object data)
        {
            // Priority 1.
            AddNlpSlpStartCallback(cb, data, 1);
        }

        internal virtual void AddNlpSlpStartCallback(NlpSlpStartCallback cb)
        {
            // Null data and priority 1.
            AddNlpSlpStartCallback(cb, null, 1);
        }

        internal virtual void RemoveNlpSlpStartCallback(NlpSlpStartCallback cb)
        {
            // The object check runs first.
            CheckNullObject();
            int err, numCallbacks;
            // The first query counts SLP-start registrations.
            err = DLLImports.XPRSgetcbarraynlpslpstart_witharraysizes(
                objPtr,
                NlpSlpStartDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // One slot each.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // The second query fills the slots.
                err = DLLImports.XPRSgetcbarraynlpslpstart_witharraysizes(
                    objPtr,
                    NlpSlpStartDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Loop stops at first failure.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null removes everything. Otherwise each dispatcher whose userDelegate equals cb
                // is removed.
                if (cb == null ||
                    ((NlpSlpStartDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Unregisters this handle.
                    err = DLLImports.XPRSremovecbnlpslpstart(
                       objPtr,
                       NlpSlpStartDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Throws the first error code.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        internal virtual void RemoveNlpSlpStartCallbacks()
        {
            // Null clears all SLP-start callbacks.
            RemoveNlpSlpStartCallback(null);
        }

        #endregion NlpSlpStartCallback

        #region SlpDrColCallback

        /// <param name="cb">The function to call in case the decomposition of the basis function returns a column with reduced costs of improper sign.</param>
        /// <param name="data">User data</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpDrColCallback(SlpDrColCallback cb, object data, int priority)
        {
            // The object check runs before the column dispatcher is built.
            CheckNullObject();
            // Wraps cb, data and this problem in an SlpDrColDispatcherXPRSprob.
            var dispatcher = new SlpDrColDispatcherXPRSprob(cb, data, this);
            // The handle is later matched by the remove method through DereferenceHandle.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers at the given priority.
            int retval = DLLImports.XPRSaddcbslpdrcol(objPtr, SlpDrColDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // The creation reference was released above, before this throw.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        /// <param name="cb">The function to call in case the decomposition of the basis function returns a column with reduced costs of improper sign.</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddSlpDrColCallback(SlpDrColCallback cb, int priority)
        {
            // Null data.
            AddSlpDrColCallback(cb, null, priority);
        }

        /// <param name="cb">The function to call in case the decomposition of the basis function returns a column with reduced costs of improper sign.</param>
        /// <param name="data">User data</param>
        public virtual void AddSlpDrColCallback(SlpDrColCallback cb, object data)
        {
            // Priority 1.
            AddSlpDrColCallback(cb, data, 1);
        }

        /// <param name="cb">The function to call in case the decomposition of the basis function returns a column with reduced costs of improper sign.</param>
        public virtual void AddSlpDrColCallback(SlpDrColCallback cb)
        {
            // Null data and priority 1.
            AddSlpDrColCallback(cb, null, 1);
        }

        /// <param name="cb">The function to call in case the decomposition of the basis function returns a column with reduced costs of improper sign.  If 
        /// <see langword="null"/> then all callbacks are removed.</param>
        public virtual void RemoveSlpDrColCallback(SlpDrColCallback cb)
        {
            // The object check runs first.
            CheckNullObject();
            int err, numCallbacks;
            // Count-only query for column callbacks.
            err = DLLImports.XPRSgetcbarrayslpdrcol_witharraysizes(
                objPtr,
                SlpDrColDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // Sized by that count.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills userptrs with handles.
                err = DLLImports.XPRSgetcbarrayslpdrcol_witharraysizes(
                    objPtr,
                    SlpDrColDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // The loop ends on the first error.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null matches all entries. Otherwise removal is based on delegate equality of
                // userDelegate and cb, so duplicates are all removed.
                if (cb == null ||
                    ((SlpDrColDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Removes by static delegate and handle.
                    err = DLLImports.XPRSremovecbslpdrcol(
                       objPtr,
                       SlpDrColDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // The first error is thrown, and prior removals persist.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        public virtual void RemoveSlpDrColCallbacks()
        {
            // Null removes every column callback.
            RemoveSlpDrColCallback(null);
        }

        #endregion SlpDrColCallback

        #region MsJobStartCallback

        /// <param name="cb">The function to call in case the multistarting process starts a new thread.</param>
        /// <param name="data">User data</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddMsJobStartCallback(MsJobStartCallback cb, object data, int priority)
        {
            // The object check runs before the job-start dispatcher is created.
            CheckNullObject();
            // Bundles the delegate, data and this problem for MsJobStartDispatcher.DllDelegate.
            var dispatcher = new MsJobStartDispatcherXPRSprob(cb, data, this);
            // The handle is stored by the library as this registration's user pointer.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
            // Registers at the given priority.
            int retval = DLLImports.XPRSaddcbmsjobstart(objPtr, MsJobStartDispatcher.DllDelegate,
                handle, priority);
            // Taking care of preventing memory leaks
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
            // Throws only after the creation reference has been released above.
            if (retval != 0)
                throw XPRSException.FromRetCode(this, retval);
        }

        /// <param name="cb">The function to call in case the multistarting process starts a new thread.</param>
        /// <param name="priority">The priority of the callback relative to other callbacks</param>
        public virtual void AddMsJobStartCallback(MsJobStartCallback cb, int priority)
        {
            // Null data.
            AddMsJobStartCallback(cb, null, priority);
        }

        /// <param name="cb">The function to call in case the multistarting process starts a new thread.</param>
        /// <param name="data">User data</param>
        public virtual void AddMsJobStartCallback(MsJobStartCallback cb, object data)
        {
            // Priority 1.
            AddMsJobStartCallback(cb, data, 1);
        }

        /// <param name="cb">The function to call in case the multistarting process starts a new thread.</param>
        public virtual void AddMsJobStartCallback(MsJobStartCallback cb)
        {
            // Null data and priority 1.
            AddMsJobStartCallback(cb, null, 1);
        }

        /// <param name="cb">The function to call in case the multistarting process starts a new thread.  If 
        /// <see langword="null"/> then all callbacks are removed.</param>
        public virtual void RemoveMsJobStartCallback(MsJobStartCallback cb)
        {
            // The object check runs before the queries.
            CheckNullObject();
            int err, numCallbacks;
            // The first query returns only the number of job-start registrations.
            err = DLLImports.XPRSgetcbarraymsjobstart_witharraysizes(
                objPtr,
                MsJobStartDispatcher.DllDelegate,
                IntPtr.Zero, out numCallbacks, 0,
                null, 0,
                null, 0,
                null, 0);
            // Allocates that many handle slots.
            var userptrs = new IntPtr[numCallbacks];
            if (err == 0)
            {
                // Fills the slots when the count query succeeded.
                err = DLLImports.XPRSgetcbarraymsjobstart_witharraysizes(
                    objPtr,
                    MsJobStartDispatcher.DllDelegate,
                    IntPtr.Zero, out numCallbacks, numCallbacks,
                    null, 0,
                    userptrs, numCallbacks,
                    null, 0);
            }
            // Stops at the first failed removal.
            for (var i = 0; i < numCallbacks && err == 0; ++i)
            {
                // Null removes all. Otherwise only handles whose MsJobStartDispatcherXPRSprob
                // holds a delegate equal to cb are removed.
                if (cb == null ||
                    ((MsJobStartDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(userptrs[i]))
                        .userDelegate == cb)
                {
                    // Unregisters the pair of static delegate and handle.
                    err = DLLImports.XPRSremovecbmsjobstart(
                       objPtr,
                       MsJobStartDispatcher.DllDelegate, userptrs[i]);
                }
            }
            // Throws the first nonzero return code.
            if (err != 0)
                throw XPRSException.FromRetCode(this, err);
        }

        public virtual void RemoveMsJobStartCallbacks()
        {
            // Null removes every job-start callback on this problem.
            RemoveMsJobStartCallback(null);
        }

        #endregion MsJobStartCallback
    }
}
