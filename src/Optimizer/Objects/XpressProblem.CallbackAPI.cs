namespace Optimizer.Objects
{
    using System;
    using System.Diagnostics.Contracts;

    public partial class XpressProblem : XPRSprob
    {

            public sealed partial class CallbackAPI
            {
                // ******** OPTNODE CALLBACK METHODS ********
                /// <summary>
                /// Removes 1 or more Optnode callbacks registered with <see cref="AddOptnodeCallback(OptnodeCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered optnode callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddOptnodeCallback(OptnodeCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecboptnode.html">xprsremovecboptnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveOptnodeCallback(OptnodeCallback cb)
                {
                    // Removal runs in three steps: count the registered optnode handles, copy them
                    // out, then remove the matching ones one at a time. All handles are copied
                    // before any removal, so removing entries never changes the list being walked.
                    // This check runs before any native call.
                    prob.CheckNullObject();

                    // retCode holds the first nonzero status. Each later step runs only while it
                    // is still 0, and the single throw at the end reports it.
                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarrayoptnode_witharraysizes(prob.objPtr, 
                            OptnodeDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // The count query passes zero sizes and null arrays, so it only reports how
                    // many handles exist. The array is sized from that count. A count of 0 gives
                    // an empty array, the loop does nothing, and removing from a problem with no
                    // optnode callbacks is a no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    // This query runs only if the count query succeeded. It fills callbackHandles
                    // up to a capacity of ptrCountInitial and overwrites ptrCountInitial with the
                    // count it returned, which is the bound the loop walks. Only the handle array
                    // is requested; the other array arguments stay null with size 0.
                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarrayoptnode_witharraysizes(prob.objPtr, 
                            OptnodeDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // The loop stops at the first failed removal. Handles after it stay
                    // registered, and the exception below carries that failure's code. For
                    // example, with three matching handles and a failure on the second, the first
                    // is removed and the third is left in place.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // When cb is null, || short-circuits: no handle is dereferenced and every
                        // handle is removed. Otherwise the handle is resolved back to its
                        // dispatcher, and the stored userDelegate is compared using Delegate
                        // equality. That equality matches on target and method, not on instance,
                        // so a separately created delegate for the same method also matches. A
                        // delegate added twice loses both registrations, and a cb that matches
                        // nothing removes nothing and raises no error. The cast assumes every
                        // handle returned for OptnodeDispatcher.DllDelegate wraps an
                        // OptnodeDispatcherXpressProblem; any other object throws
                        // InvalidCastException.
                        if (cb == null || ((OptnodeDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            // The registration is identified by the shared dispatcher delegate
                            // together with its handle, so only the entry made with that key is
                            // targeted.
                            retCode = DLLImports.XPRSremovecboptnode(prob.objPtr, 
                                OptnodeDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Failures from either query or from any removal all end here, because nothing
                    // is thrown earlier. A failed count query skips both the second query and the
                    // loop, and is reported by this throw.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Optnode callbacks registered with <see cref="AddOptnodeCallback(OptnodeCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecboptnode.html">xprsremovecboptnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveOptnodeCallbacks()
                {
                    // Passing null takes the remove-all branch, so this method shares the same
                    // query-and-remove path and the same failure behaviour.
                    RemoveOptnodeCallback(null);
                }

                // ******** PRENODE CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after a MIP node is selected for solution.
                /// </summary>
                /// <param name="cb">The method to call after a MIP node is selected for solution.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbprenode.html">xprsaddcbprenode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddPrenodeCallback(PrenodeCallback cb,  int priority)
                {
                    // This check runs before the dispatcher and its handle are created, so when it
                    // rejects the problem, no reference-counted handle is left behind.
                    prob.CheckNullObject();

                    // The dispatcher pairs the user delegate with this problem. Removal later
                    // resolves the handle to this object and reads userDelegate from it to decide
                    // whether it matches.
                    var cbData = new PrenodeDispatcherXpressProblem(cb, prob);

                    // The handle, not cb itself, is the callback data given to the native library.
                    // It is the key that RemovePrenodeCallback receives back from its query.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Every prenode registration uses the same static
                    // PrenodeDispatcher.DllDelegate, and only the handle tells registrations
                    // apart. This is why removal filters first by that delegate and then by
                    // handle. Higher priority values run first.
                    int retCode = DLLImports.XPRSaddcbprenode(prob.objPtr, 
                            PrenodeDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // The decrement above runs before this check, so the count is adjusted whether
                    // or not registration succeeded. The exception is raised only after that
                    // adjustment.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after a MIP node is selected for solution.
                /// </summary>
                /// <param name="cb">The method to call after a MIP node is selected for solution.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbprenode.html">xprsaddcbprenode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddPrenodeCallback(PrenodeCallback cb)
                {
                    // This overload registers at priority 0. Callbacks added with a higher
                    // priority run before this one, and callbacks with a lower priority run after
                    // it.
                    this.AddPrenodeCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Prenode callbacks registered with <see cref="AddPrenodeCallback(PrenodeCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered prenode callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddPrenodeCallback(PrenodeCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbprenode.html">xprsremovecbprenode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemovePrenodeCallback(PrenodeCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback, applied to
                    // handles registered through PrenodeDispatcher.DllDelegate.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarrayprenode_witharraysizes(prob.objPtr, 
                            PrenodeDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Sized from the count query. No prenode registrations gives an empty array
                    // and a no-op removal.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    // Skipped when counting failed. Otherwise it refreshes ptrCountInitial with
                    // the count actually returned.
                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarrayprenode_witharraysizes(prob.objPtr, 
                            PrenodeDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Halts at the first failing removal, leaving any later matching handles
                    // registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes every handle without dereferencing it. Otherwise every
                        // handle whose stored delegate equals cb by target and method is removed,
                        // including duplicates.
                        if (cb == null || ((PrenodeDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbprenode(prob.objPtr, 
                                PrenodeDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Raises the first nonzero code from either query or from a removal.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Prenode callbacks registered with <see cref="AddPrenodeCallback(PrenodeCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbprenode.html">xprsremovecbprenode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemovePrenodeCallbacks()
                {
                    // Null selects the remove-all branch of RemovePrenodeCallback.
                    RemovePrenodeCallback(null);
                }

                // ******** INFNODE CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after an infeasible node has been solved.
                /// Note that there are no restrictions as to what operations can be performed from within an infnode callback.
                /// </summary>
                /// <param name="cb">The method to call after an infeasible node has been solved.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbinfnode.html">xprsaddcbinfnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddInfnodeCallback(InfnodeCallback cb,  int priority)
                {
                    // Rejects an unusable problem before any handle exists, so nothing needs
                    // releasing on that path.
                    prob.CheckNullObject();

                    var cbData = new InfnodeDispatcherXpressProblem(cb, prob);

                    // The handle is the callback data stored natively and later matched by
                    // RemoveInfnodeCallback.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // All infnode registrations share InfnodeDispatcher.DllDelegate, and only the
                    // handle distinguishes them.
                    int retCode = DLLImports.XPRSaddcbinfnode(prob.objPtr, 
                            InfnodeDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // The reference count was already decremented above, on success and on failure
                    // alike.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after an infeasible node has been solved.
                /// Note that there are no restrictions as to what operations can be performed from within an infnode callback.
                /// </summary>
                /// <param name="cb">The method to call after an infeasible node has been solved.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbinfnode.html">xprsaddcbinfnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddInfnodeCallback(InfnodeCallback cb)
                {
                    // Registers at the default priority 0.
                    this.AddInfnodeCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Infnode callbacks registered with <see cref="AddInfnodeCallback(InfnodeCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered infnode callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddInfnodeCallback(InfnodeCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbinfnode.html">xprsremovecbinfnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveInfnodeCallback(InfnodeCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarrayinfnode_witharraysizes(prob.objPtr, 
                            InfnodeDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Empty when no infnode callbacks are registered, which makes the call a
                    // no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarrayinfnode_witharraysizes(prob.objPtr, 
                            InfnodeDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Stops at the first failed removal, so later handles stay registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes all handles without dereferencing any. Otherwise every
                        // registration of an equal delegate is removed.
                        if (cb == null || ((InfnodeDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbinfnode(prob.objPtr, 
                                InfnodeDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Reports the first nonzero code from querying or removing.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Infnode callbacks registered with <see cref="AddInfnodeCallback(InfnodeCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbinfnode.html">xprsremovecbinfnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveInfnodeCallbacks()
                {
                    RemoveInfnodeCallback(null);
                }

                // ******** NODECUTOFF CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after a node was cut off because its bound 
                /// rose above the cutoff bound (most commonly the best known bound).
                /// Note that there are no restrictions as to what operations can be performed from within a nodecutoff callback.
                /// </summary>
                /// <param name="cb">The method to call after a node was cut off because its bound 
                /// rose above the cutoff bound (most commonly the best known bound).</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbnodecutoff.html">xprsaddcbnodecutoff</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddNodecutoffCallback(NodecutoffCallback cb,  int priority)
                {
                    // Checked before the handle is created, so a rejected problem leaves no handle
                    // to release.
                    prob.CheckNullObject();

                    var cbData = new NodecutoffDispatcherXpressProblem(cb, prob);

                    // This handle, not cb, is what RemoveNodecutoffCallback later finds and
                    // compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Nodecutoff registrations all use NodecutoffDispatcher.DllDelegate and differ
                    // only by handle.
                    int retCode = DLLImports.XPRSaddcbnodecutoff(prob.objPtr, 
                            NodecutoffDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Thrown only after the reference count was decremented, whether the add
                    // succeeded or failed.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after a node was cut off because its bound 
                /// rose above the cutoff bound (most commonly the best known bound).
                /// Note that there are no restrictions as to what operations can be performed from within a nodecutoff callback.
                /// </summary>
                /// <param name="cb">The method to call after a node was cut off because its bound 
                /// rose above the cutoff bound (most commonly the best known bound).</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbnodecutoff.html">xprsaddcbnodecutoff</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddNodecutoffCallback(NodecutoffCallback cb)
                {
                    this.AddNodecutoffCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Nodecutoff callbacks registered with <see cref="AddNodecutoffCallback(NodecutoffCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered nodecutoff callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddNodecutoffCallback(NodecutoffCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbnodecutoff.html">xprsremovecbnodecutoff</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveNodecutoffCallback(NodecutoffCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraynodecutoff_witharraysizes(prob.objPtr, 
                            NodecutoffDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // No nodecutoff registrations gives an empty array, so nothing is removed and
                    // no error is raised.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraynodecutoff_witharraysizes(prob.objPtr, 
                            NodecutoffDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // The first failed removal ends the loop, and any remaining handles stay
                    // registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // With a null cb nothing is dereferenced and all handles go. Otherwise
                        // matching uses Delegate equality, so duplicates of cb are all removed.
                        if (cb == null || ((NodecutoffDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbnodecutoff(prob.objPtr, 
                                NodecutoffDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Carries the first nonzero code from either query or any removal.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Nodecutoff callbacks registered with <see cref="AddNodecutoffCallback(NodecutoffCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbnodecutoff.html">xprsremovecbnodecutoff</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveNodecutoffCallbacks()
                {
                    RemoveNodecutoffCallback(null);
                }

                // ******** INTSOL CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after an integer solution is found.
                /// </summary>
                /// <param name="cb">The method to call after an integer solution is found.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbintsol.html">xprsaddcbintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddIntsolCallback(IntsolCallback cb,  int priority)
                {
                    // Rejects an unusable problem before a dispatcher or handle exists.
                    prob.CheckNullObject();

                    var cbData = new IntsolDispatcherXpressProblem(cb, prob);

                    // The handle is the key the native library stores, and the one
                    // RemoveIntsolCallback compares later.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Intsol registrations share IntsolDispatcher.DllDelegate, and only the handle
                    // separates them.
                    int retCode = DLLImports.XPRSaddcbintsol(prob.objPtr, 
                            IntsolDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // The decrement above has already run on both the success and failure paths.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback after an integer solution is found.
                /// </summary>
                /// <param name="cb">The method to call after an integer solution is found.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbintsol.html">xprsaddcbintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddIntsolCallback(IntsolCallback cb)
                {
                    this.AddIntsolCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Intsol callbacks registered with <see cref="AddIntsolCallback(IntsolCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered intsol callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddIntsolCallback(IntsolCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbintsol.html">xprsremovecbintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveIntsolCallback(IntsolCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarrayintsol_witharraysizes(prob.objPtr, 
                            IntsolDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Empty when no intsol callbacks exist, so the loop is skipped and the call is
                    // a no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarrayintsol_witharraysizes(prob.objPtr, 
                            IntsolDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Halts on the first failing removal, leaving later handles registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // Null removes everything without a dereference. Otherwise every handle
                        // whose delegate equals cb by target and method is removed.
                        if (cb == null || ((IntsolDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbintsol(prob.objPtr, 
                                IntsolDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Reports the first nonzero code from any native step above.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Intsol callbacks registered with <see cref="AddIntsolCallback(IntsolCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbintsol.html">xprsremovecbintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveIntsolCallbacks()
                {
                    RemoveIntsolCallback(null);
                }

                // ******** PREINTSOL CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback before a new MIP solution is found.
                /// </summary>
                /// <param name="cb">The method to call before a new MIP solution is found.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbpreintsol.html">xprsaddcbpreintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddPreIntsolCallback(PreIntsolCallback cb,  int priority)
                {
                    // Checked before any handle is created, so a rejected problem leaves nothing
                    // behind.
                    prob.CheckNullObject();

                    var cbData = new PreIntsolDispatcherXpressProblem(cb, prob);

                    // The handle is the callback data later matched by RemovePreIntsolCallback.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // All preintsol registrations use PreIntsolDispatcher.DllDelegate and are told
                    // apart only by handle.
                    int retCode = DLLImports.XPRSaddcbpreintsol(prob.objPtr, 
                            PreIntsolDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Raised only after the reference count was decremented, on either outcome of
                    // the add.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback before a new MIP solution is found.
                /// </summary>
                /// <param name="cb">The method to call before a new MIP solution is found.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbpreintsol.html">xprsaddcbpreintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddPreIntsolCallback(PreIntsolCallback cb)
                {
                    this.AddPreIntsolCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Preintsol callbacks registered with <see cref="AddPreIntsolCallback(PreIntsolCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered preintsol callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddPreIntsolCallback(PreIntsolCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbpreintsol.html">xprsremovecbpreintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemovePreIntsolCallback(PreIntsolCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraypreintsol_witharraysizes(prob.objPtr, 
                            PreIntsolDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // An empty array when nothing is registered, making removal a no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraypreintsol_witharraysizes(prob.objPtr, 
                            PreIntsolDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // The first failed removal ends the loop, and later matches stay registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes all handles unexamined. Otherwise every registration
                        // of an equal delegate is removed.
                        if (cb == null || ((PreIntsolDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbpreintsol(prob.objPtr, 
                                PreIntsolDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Carries the first nonzero code from the queries or removals.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Preintsol callbacks registered with <see cref="AddPreIntsolCallback(PreIntsolCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbpreintsol.html">xprsremovecbpreintsol</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemovePreIntsolCallbacks()
                {
                    RemovePreIntsolCallback(null);
                }

                // ******** MESSAGE CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback each time an output is generated by an optimization job. 
                /// Only one callback can be registered with each problem but the callback can be invoked from multiple threads.
                /// </summary>
                /// <param name="cb">The method to call each time an output is generated by an optimization job.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbmessage.html">xprsaddcbmessage</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddMessageCallback(MessageCallback cb,  int priority)
                {
                    // Rejects an unusable problem before the dispatcher and handle are built.
                    prob.CheckNullObject();

                    var cbData = new MessageDispatcherXpressProblem(cb, prob);

                    // The handle, not cb, is what RemoveMessageCallback later finds and compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Message registrations share MessageDispatcher.DllDelegate and differ only by
                    // handle.
                    int retCode = DLLImports.XPRSaddcbmessage(prob.objPtr, 
                            MessageDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Thrown only after the count was decremented, whether or not the add
                    // succeeded.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback each time an output is generated by an optimization job. 
                /// Only one callback can be registered with each problem but the callback can be invoked from multiple threads.
                /// </summary>
                /// <param name="cb">The method to call each time an output is generated by an optimization job.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbmessage.html">xprsaddcbmessage</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddMessageCallback(MessageCallback cb)
                {
                    this.AddMessageCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Message callbacks registered with <see cref="AddMessageCallback(MessageCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered message callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddMessageCallback(MessageCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbmessage.html">xprsremovecbmessage</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveMessageCallback(MessageCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraymessage_witharraysizes(prob.objPtr, 
                            MessageDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Empty when no message callbacks are registered, which leaves nothing to
                    // remove.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraymessage_witharraysizes(prob.objPtr, 
                            MessageDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Stops at the first failed removal, so later handles stay registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes every handle without dereferencing any. Otherwise all
                        // handles whose delegate equals cb are removed.
                        if (cb == null || ((MessageDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbmessage(prob.objPtr, 
                                MessageDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Reports the first nonzero code from querying or removing.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Message callbacks registered with <see cref="AddMessageCallback(MessageCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbmessage.html">xprsremovecbmessage</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveMessageCallbacks()
                {
                    RemoveMessageCallback(null);
                }

                // ******** MIPTHREAD CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback when a MIP worker thread is started.
                /// </summary>
                /// <param name="cb">The method to call when a MIP worker thread is started.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbmipthread.html">xprsaddcbmipthread</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddMipThreadCallback(MipThreadCallback cb,  int priority)
                {
                    // Checked before any handle exists, so a rejected problem needs no cleanup.
                    prob.CheckNullObject();

                    var cbData = new MipThreadDispatcherXpressProblem(cb, prob);

                    // The handle is the key RemoveMipThreadCallback later compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // All mipthread registrations use MipThreadDispatcher.DllDelegate and are
                    // distinguished only by handle.
                    int retCode = DLLImports.XPRSaddcbmipthread(prob.objPtr, 
                            MipThreadDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // The decrement above ran regardless of retCode, so this throw releases
                    // nothing further.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback when a MIP worker thread is started.
                /// </summary>
                /// <param name="cb">The method to call when a MIP worker thread is started.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbmipthread.html">xprsaddcbmipthread</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddMipThreadCallback(MipThreadCallback cb)
                {
                    this.AddMipThreadCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Mipthread callbacks registered with <see cref="AddMipThreadCallback(MipThreadCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered mipthread callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddMipThreadCallback(MipThreadCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbmipthread.html">xprsremovecbmipthread</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveMipThreadCallback(MipThreadCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraymipthread_witharraysizes(prob.objPtr, 
                            MipThreadDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // No registrations gives an empty array and a no-op call.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraymipthread_witharraysizes(prob.objPtr, 
                            MipThreadDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Halts at the first failing removal, leaving the rest registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // Null removes all handles without dereferencing them. Otherwise every
                        // registration of an equal delegate is removed.
                        if (cb == null || ((MipThreadDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbmipthread(prob.objPtr, 
                                MipThreadDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Carries the first nonzero code from any native step.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Mipthread callbacks registered with <see cref="AddMipThreadCallback(MipThreadCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbmipthread.html">xprsremovecbmipthread</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveMipThreadCallbacks()
                {
                    RemoveMipThreadCallback(null);
                }

                // ******** MIPTHREADDESTROY CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback when a MIP worker thread is finished.
                /// </summary>
                /// <param name="cb">The method to call when a MIP worker thread is finished.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbdestroymt.html">xprsaddcbdestroymt</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddMipThreadDestroyCallback(MipThreadDestroyCallback cb,  int priority)
                {
                    // Rejects an unusable problem before the dispatcher and handle are created.
                    prob.CheckNullObject();

                    var cbData = new MipThreadDestroyDispatcherXpressProblem(cb, prob);

                    // The handle is the key that RemoveMipThreadDestroyCallback later matches.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Registered through the destroymt entry point with
                    // MipThreadDestroyDispatcher.DllDelegate, so removal must use the destroymt
                    // query and remove calls with that delegate.
                    int retCode = DLLImports.XPRSaddcbdestroymt(prob.objPtr, 
                            MipThreadDestroyDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Thrown only after the count was decremented on either outcome.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback when a MIP worker thread is finished.
                /// </summary>
                /// <param name="cb">The method to call when a MIP worker thread is finished.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbdestroymt.html">xprsaddcbdestroymt</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddMipThreadDestroyCallback(MipThreadDestroyCallback cb)
                {
                    this.AddMipThreadDestroyCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Mipthreaddestroy callbacks registered with <see cref="AddMipThreadDestroyCallback(MipThreadDestroyCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered mipthreaddestroy callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddMipThreadDestroyCallback(MipThreadDestroyCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbdestroymt.html">xprsremovecbdestroymt</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveMipThreadDestroyCallback(MipThreadDestroyCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraydestroymt_witharraysizes(prob.objPtr, 
                            MipThreadDestroyDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Empty when nothing is registered, so the call does nothing.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraydestroymt_witharraysizes(prob.objPtr, 
                            MipThreadDestroyDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // The first failed removal stops the loop, and later handles stay registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes all handles unexamined. Otherwise Delegate equality
                        // selects every matching registration.
                        if (cb == null || ((MipThreadDestroyDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbdestroymt(prob.objPtr, 
                                MipThreadDestroyDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Reports the first nonzero code from querying or removing.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Mipthreaddestroy callbacks registered with <see cref="AddMipThreadDestroyCallback(MipThreadDestroyCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbdestroymt.html">xprsremovecbdestroymt</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveMipThreadDestroyCallbacks()
                {
                    RemoveMipThreadDestroyCallback(null);
                }

                // ******** NEWNODE CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback when a new node has been added to the tree.
                /// </summary>
                /// <param name="cb">The method to call when a new node has been added to the tree.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbnewnode.html">xprsaddcbnewnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddNewnodeCallback(NewnodeCallback cb,  int priority)
                {
                    // Checked before any handle is created.
                    prob.CheckNullObject();

                    var cbData = new NewnodeDispatcherXpressProblem(cb, prob);

                    // The handle is the callback data RemoveNewnodeCallback later compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Newnode registrations share NewnodeDispatcher.DllDelegate and differ only by
                    // handle.
                    int retCode = DLLImports.XPRSaddcbnewnode(prob.objPtr, 
                            NewnodeDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Raised only after the reference count was decremented, on success or
                    // failure.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback when a new node has been added to the tree.
                /// </summary>
                /// <param name="cb">The method to call when a new node has been added to the tree.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbnewnode.html">xprsaddcbnewnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddNewnodeCallback(NewnodeCallback cb)
                {
                    this.AddNewnodeCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Newnode callbacks registered with <see cref="AddNewnodeCallback(NewnodeCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered newnode callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddNewnodeCallback(NewnodeCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbnewnode.html">xprsremovecbnewnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveNewnodeCallback(NewnodeCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraynewnode_witharraysizes(prob.objPtr, 
                            NewnodeDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // No newnode registrations gives an empty array and a no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraynewnode_witharraysizes(prob.objPtr, 
                            NewnodeDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Stops on the first failed removal, leaving later handles in place.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes everything without a dereference. Otherwise every
                        // handle whose delegate equals cb is removed.
                        if (cb == null || ((NewnodeDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbnewnode(prob.objPtr, 
                                NewnodeDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Carries the first nonzero code from the queries or removals.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Newnode callbacks registered with <see cref="AddNewnodeCallback(NewnodeCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbnewnode.html">xprsremovecbnewnode</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveNewnodeCallbacks()
                {
                    RemoveNewnodeCallback(null);
                }

                // ******** BARITERATION CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called whenever a barrier solve iteration ends.
                /// </summary>
                /// <param name="cb">The method to call when a barrier solve iteration ends.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbbariteration.html">xprsaddcbbariteration</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddBarIterationCallback(BarIterationCallback cb,  int priority)
                {
                    // Rejects an unusable problem before a handle exists.
                    prob.CheckNullObject();

                    var cbData = new BarIterationDispatcherXpressProblem(cb, prob);

                    // The handle is the key RemoveBarIterationCallback later finds and compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // All bariteration registrations use BarIterationDispatcher.DllDelegate and
                    // are separated only by handle.
                    int retCode = DLLImports.XPRSaddcbbariteration(prob.objPtr, 
                            BarIterationDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // The decrement above already ran whatever retCode holds.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called whenever a barrier solve iteration ends.
                /// </summary>
                /// <param name="cb">The method to call when a barrier solve iteration ends.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbbariteration.html">xprsaddcbbariteration</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddBarIterationCallback(BarIterationCallback cb)
                {
                    this.AddBarIterationCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Bariteration callbacks registered with <see cref="AddBarIterationCallback(BarIterationCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered bariteration callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddBarIterationCallback(BarIterationCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbbariteration.html">xprsremovecbbariteration</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveBarIterationCallback(BarIterationCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraybariteration_witharraysizes(prob.objPtr, 
                            BarIterationDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Empty when nothing is registered, making removal a no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraybariteration_witharraysizes(prob.objPtr, 
                            BarIterationDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Halts at the first failing removal, so later matches stay registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // Null removes all handles without dereferencing any. Otherwise every
                        // registration of an equal delegate is removed.
                        if (cb == null || ((BarIterationDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbbariteration(prob.objPtr, 
                                BarIterationDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Reports the first nonzero code from any native step above.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Bariteration callbacks registered with <see cref="AddBarIterationCallback(BarIterationCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbbariteration.html">xprsremovecbbariteration</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveBarIterationCallbacks()
                {
                    RemoveBarIterationCallback(null);
                }

                // ******** PRESOLVE CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called after each round of presolve.
                /// </summary>
                /// <param name="cb">The method to call.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbpresolve.html">xprsaddcbpresolve</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddPresolveCallback(PresolveCallback cb,  int priority)
                {
                    // Checked before the dispatcher and handle exist.
                    prob.CheckNullObject();

                    var cbData = new PresolveDispatcherXpressProblem(cb, prob);

                    // The handle is the key RemovePresolveCallback later compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Presolve registrations share PresolveDispatcher.DllDelegate and differ only
                    // by handle.
                    int retCode = DLLImports.XPRSaddcbpresolve(prob.objPtr, 
                            PresolveDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Thrown only after the count was decremented, whatever the add returned.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called after each round of presolve.
                /// </summary>
                /// <param name="cb">The method to call.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbpresolve.html">xprsaddcbpresolve</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddPresolveCallback(PresolveCallback cb)
                {
                    this.AddPresolveCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Presolve callbacks registered with <see cref="AddPresolveCallback(PresolveCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered presolve callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddPresolveCallback(PresolveCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbpresolve.html">xprsremovecbpresolve</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemovePresolveCallback(PresolveCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraypresolve_witharraysizes(prob.objPtr, 
                            PresolveDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // No presolve registrations gives an empty array and nothing to remove.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraypresolve_witharraysizes(prob.objPtr, 
                            PresolveDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // The first failed removal ends the loop, leaving later handles registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes every handle unexamined. Otherwise all registrations
                        // of an equal delegate are removed.
                        if (cb == null || ((PresolveDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbpresolve(prob.objPtr, 
                                PresolveDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Carries the first nonzero code from querying or removing.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Presolve callbacks registered with <see cref="AddPresolveCallback(PresolveCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbpresolve.html">xprsremovecbpresolve</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemovePresolveCallbacks()
                {
                    RemovePresolveCallback(null);
                }

                // ******** CHANGEBRANCHOBJECT CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called whenever a new set of branching objects for a node is created.
                /// </summary>
                /// <param name="cb">The method to call when a new set of branching objects for a node is created.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbchgbranchobject.html">xprsaddcbchgbranchobject</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddChangeBranchObjectCallback(ChangeBranchObjectCallback cb,  int priority)
                {
                    // Rejects an unusable problem before any handle is created.
                    prob.CheckNullObject();

                    var cbData = new ChangeBranchObjectDispatcherXpressProblem(cb, prob);

                    // The handle is the key that RemoveChangeBranchObjectCallback later matches.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Registered through the chgbranchobject entry point, so removal must use the
                    // chgbranchobject query and remove calls with
                    // ChangeBranchObjectDispatcher.DllDelegate.
                    int retCode = DLLImports.XPRSaddcbchgbranchobject(prob.objPtr, 
                            ChangeBranchObjectDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Raised only after the reference count was decremented on either outcome.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called whenever a new set of branching objects for a node is created.
                /// </summary>
                /// <param name="cb">The method to call when a new set of branching objects for a node is created.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbchgbranchobject.html">xprsaddcbchgbranchobject</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddChangeBranchObjectCallback(ChangeBranchObjectCallback cb)
                {
                    this.AddChangeBranchObjectCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Changebranchobject callbacks registered with <see cref="AddChangeBranchObjectCallback(ChangeBranchObjectCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered changebranchobject callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddChangeBranchObjectCallback(ChangeBranchObjectCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbchgbranchobject.html">xprsremovecbchgbranchobject</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveChangeBranchObjectCallback(ChangeBranchObjectCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraychgbranchobject_witharraysizes(prob.objPtr, 
                            ChangeBranchObjectDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Empty when nothing is registered, so the call is a no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraychgbranchobject_witharraysizes(prob.objPtr, 
                            ChangeBranchObjectDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Stops at the first failed removal, so later handles stay registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // Null removes all handles without dereferencing them. Otherwise Delegate
                        // equality picks every matching registration.
                        if (cb == null || ((ChangeBranchObjectDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbchgbranchobject(prob.objPtr, 
                                ChangeBranchObjectDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Reports the first nonzero code from the queries or removals.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Changebranchobject callbacks registered with <see cref="AddChangeBranchObjectCallback(ChangeBranchObjectCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbchgbranchobject.html">xprsremovecbchgbranchobject</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveChangeBranchObjectCallbacks()
                {
                    RemoveChangeBranchObjectCallback(null);
                }

                // ******** COMPUTERESTART CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called if computational problems were found at the current node and a
                /// restart was requested.
                /// </summary>
                /// <param name="cb">The method to call if computational problems were found at the current node and a
                /// restart was requested.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbcomputerestart.html">xprsaddcbcomputerestart</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddComputeRestartCallback(ComputeRestartCallback cb,  int priority)
                {
                    // Checked before any dispatcher or handle exists.
                    prob.CheckNullObject();

                    var cbData = new ComputeRestartDispatcherXpressProblem(cb, prob);

                    // The handle is the key RemoveComputeRestartCallback later compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Computerestart registrations share ComputeRestartDispatcher.DllDelegate and
                    // differ only by handle.
                    int retCode = DLLImports.XPRSaddcbcomputerestart(prob.objPtr, 
                            ComputeRestartDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // The decrement above ran on both the success and failure paths.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called if computational problems were found at the current node and a
                /// restart was requested.
                /// </summary>
                /// <param name="cb">The method to call if computational problems were found at the current node and a
                /// restart was requested.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbcomputerestart.html">xprsaddcbcomputerestart</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddComputeRestartCallback(ComputeRestartCallback cb)
                {
                    this.AddComputeRestartCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Computerestart callbacks registered with <see cref="AddComputeRestartCallback(ComputeRestartCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered computerestart callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddComputeRestartCallback(ComputeRestartCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbcomputerestart.html">xprsremovecbcomputerestart</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveComputeRestartCallback(ComputeRestartCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraycomputerestart_witharraysizes(prob.objPtr, 
                            ComputeRestartDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // No registrations gives an empty array and a no-op call.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraycomputerestart_witharraysizes(prob.objPtr, 
                            ComputeRestartDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // Halts at the first failing removal, leaving the remaining handles
                    // registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes everything unexamined. Otherwise every handle whose
                        // delegate equals cb is removed.
                        if (cb == null || ((ComputeRestartDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbcomputerestart(prob.objPtr, 
                                ComputeRestartDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Carries the first nonzero code from any native step.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Computerestart callbacks registered with <see cref="AddComputeRestartCallback(ComputeRestartCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbcomputerestart.html">xprsremovecbcomputerestart</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveComputeRestartCallbacks()
                {
                    RemoveComputeRestartCallback(null);
                }

                // ******** NODELPSOLVED CALLBACK METHODS ********
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called after each time the LP relaxation is solved in the tree.
                /// </summary>
                /// <param name="cb">The method to call after each time the LP relaxation is solved in the tree.</param>
                /// <param name="priority">The priority of the callback. The higher will be called first.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbnodelpsolved.html">xprsaddcbnodelpsolved</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddNodeLPSolvedCallback(NodeLPSolvedCallback cb,  int priority)
                {
                    // Rejects an unusable problem before a handle is created.
                    prob.CheckNullObject();

                    var cbData = new NodeLPSolvedDispatcherXpressProblem(cb, prob);

                    // The handle is the key RemoveNodeLPSolvedCallback later finds and compares.
                    IntPtr callbackKey = cbData.CreateReferenceCounterHandle();

                    // Nodelpsolved registrations share NodeLPSolvedDispatcher.DllDelegate and are
                    // distinguished only by handle.
                    int retCode = DLLImports.XPRSaddcbnodelpsolved(prob.objPtr, 
                            NodeLPSolvedDispatcher.DllDelegate, callbackKey, priority);
                    // after the callback has been added to the specific problem object we can decrement
                    // the reference counter as the problem object now holds the extra reference
                    XPRS.CbDispatchersRefCounter.DecrementReferenceCount(callbackKey);

                    // Thrown only after the reference count was decremented, whatever the add
                    // returned.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }
                
                /// <summary>
                /// Registers the method <paramref name="cb"/> as a callback which is called after each time the LP relaxation is solved in the tree.
                /// </summary>
                /// <param name="cb">The method to call after each time the LP relaxation is solved in the tree.</param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsaddcbnodelpsolved.html">xprsaddcbnodelpsolved</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void AddNodeLPSolvedCallback(NodeLPSolvedCallback cb)
                {
                    this.AddNodeLPSolvedCallback(cb, 0);
                }

                /// <summary>
                /// Removes 1 or more Nodelpsolved callbacks registered with <see cref="AddNodeLPSolvedCallback(NodeLPSolvedCallback)"/>. If the 
                /// <paramref name="cb"/> parameter is <see langword="null"/> all previously registered nodelpsolved callbacks will be
                /// removed from the problem.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <param name="cb">If not <see langword="null"/> removes only <paramref name="cb"/>, otherwise removes all
                /// callbacks registered with <see cref="AddNodeLPSolvedCallback(NodeLPSolvedCallback)"/></param>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbnodelpsolved.html">xprsremovecbnodelpsolved</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveNodeLPSolvedCallback(NodeLPSolvedCallback cb)
                {
                    // Same count, copy and remove sequence as RemoveOptnodeCallback.
                    prob.CheckNullObject();

                    int retCode = 0;

                    // might need to use a larger buffer, so query for exact size first.
                    retCode = DLLImports.XPRSgetcbarraynodelpsolved_witharraysizes(prob.objPtr, 
                            NodeLPSolvedDispatcher.DllDelegate,  IntPtr.Zero, out int ptrCountInitial, 0, null, 0, null, 0, null, 0);

                    // Empty when nothing is registered, making removal a no-op.
                    IntPtr[] callbackHandles = new IntPtr[ptrCountInitial];

                    if (retCode == 0)
                        retCode = DLLImports.XPRSgetcbarraynodelpsolved_witharraysizes(prob.objPtr, 
                            NodeLPSolvedDispatcher.DllDelegate, IntPtr.Zero, out ptrCountInitial, ptrCountInitial, null, 0, callbackHandles, ptrCountInitial, null, 0);



                    // The first failed removal stops the loop, and later matches stay registered.
                    for (int i = 0; i < ptrCountInitial && retCode == 0; ++i) 
                    {
                        // A null cb removes all handles without dereferencing them. Otherwise
                        // every registration of an equal delegate is removed.
                        if (cb == null || ((NodeLPSolvedDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbackHandles[i])).userDelegate == (Delegate)cb) 
                        {
                            retCode = DLLImports.XPRSremovecbnodelpsolved(prob.objPtr, 
                                NodeLPSolvedDispatcher.DllDelegate, callbackHandles[i]);
                        }
                    }

                    // Reports the first nonzero code from querying or removing.
                    if (retCode != 0)
                        throw XPRSException.FromRetCode(prob, retCode);
                }

                /// <summary>
                /// Removes all Nodelpsolved callbacks registered with <see cref="AddNodeLPSolvedCallback(NodeLPSolvedCallback)"/>.
                /// Note that if <see cref="XPRSprob"/> objects are garbage collected along side callback objects the results
                /// are undefined and the callbacks might still be invoked.
                /// </summary>
                /// <remarks>
                /// See <see href="../Reference Manual/xprsremovecbnodelpsolved.html">xprsremovecbnodelpsolved</see> in the Optimizer Reference Manual.
                /// </remarks>
                public void RemoveNodeLPSolvedCallbacks()
                {
                    // Null selects the remove-all branch, with the same failure behaviour as a
                    // targeted removal.
                    RemoveNodeLPSolvedCallback(null);
                }
            }
        }
}
