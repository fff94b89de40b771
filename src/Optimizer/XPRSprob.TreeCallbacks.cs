using System;

/// <summary>
/// CLASS XPRSprob
/// </summary>

namespace Optimizer
{
  public partial class XPRSprob : XPRSobject, ICloneable
  {
    /// <summary>
    /// Remove one or all message callback functions that have been added
    /// with {@link #AddMessageCallback(MessageCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link MessageCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveMessageCallback(MessageCallback cb)
    {
      // objPtr is handed straight to the native calls below, so the problem object is checked
      // first.
      CheckNullObject();
      int num;
      // First pass: every size is zero and no arrays are given, so the call only reports in num
      // how many message callbacks are registered with this dispatcher delegate.
      int rc = DLLImports.XPRSgetcbarraymessage_witharraysizes
	(objPtr, MessageDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      // Sized from the first pass. With nothing registered num is 0, the array is empty, the loop
      // never runs and the method has no effect.
      IntPtr[] arr = new IntPtr[num];
      // Second pass fills arr with the handle of each registration. It writes num again, and the
      // loop below uses that value.
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraymessage_witharraysizes
	  (objPtr, MessageDispatcher.DllDelegate, System.IntPtr.Zero,
	   out num, num, null, 0, arr, num, null, 0);
      // The loop walks this snapshot, not the live native list, so removing entries does not shift
      // which handles are visited. It stops at the first non-zero rc: registrations already
      // removed stay removed and the rest remain. Example: with 3 handles where entries 0 and 2
      // wrap cb, two removals are attempted; if the first fails, entry 2 is left registered and an
      // exception follows.
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // A null cb matches every entry. Otherwise the handle is resolved back to its dispatcher
        // and the user delegate is compared with ==, which for delegates compares target and
        // method. So every registration of an equal delegate is removed, whatever data or priority
        // it was added with. The cast expects each handle registered under
        // MessageDispatcher.DllDelegate to belong to a MessageDispatcherXPRSprob.
        if (cb == null ||
	    ((MessageDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          // Removal passes back both the dispatcher delegate and the handle read above, which
          // together identify the registration.
          rc = DLLImports.XPRSremovecbmessage
	    (objPtr, MessageDispatcher.DllDelegate, arr[i]);
        }
      }
      // A failure in either query or in any removal surfaces here as one exception built from the
      // last return code.
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all message callback functions that have been added
    /// with {@link #AddMessageCallback(MessageCallback)}.
    /// </summary>
    public virtual void RemoveMessageCallbacks()
    {
      // Null is the wildcard that RemoveMessageCallback treats as matching every registration.
      RemoveMessageCallback(null);
    }

    /// <summary>
    /// Add a MIP thread callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link MipThreadCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddMipThreadCallback
      (MipThreadCallback cb, object data, int priority)
    {
      CheckNullObject();
      // The dispatcher bundles cb, data and this problem; the native side is given a handle to it,
      // not the delegate itself.
      MipThreadDispatcherXPRSprob disp = new MipThreadDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      // The static DllDelegate is shared by every registration of this kind; the handle tells
      // registrations apart and is what the remove method later reads back and resolves.
      int rc = DLLImports.XPRSaddcbmipthread
	(objPtr, MipThreadDispatcher.DllDelegate, objHandle, priority);
      // Drops the reference taken when the handle was created. It must come after the native call,
      // which needs the handle, and before the rc check, so a failed registration does not leave
      // that reference behind.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Convenience overloads: data defaults to null and priority to 1.
    /// </summary>
    public virtual void AddMipThreadCallback(MipThreadCallback cb, int priority)
    {
      AddMipThreadCallback(cb, null, priority);
    }
    public virtual void AddMipThreadCallback(MipThreadCallback cb, object data)
    {
      AddMipThreadCallback(cb, data, 1);
    }
    public virtual void AddMipThreadCallback(MipThreadCallback cb)
    {
      AddMipThreadCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all MIP thread callback functions that have been added
    /// with {@link #AddMipThreadCallback(MipThreadCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link MipThreadCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveMipThreadCallback(MipThreadCallback cb)
    {
      CheckNullObject();
      int num;
      // Count query, then a snapshot of that size, then the fill, in the same order as
      // RemoveMessageCallback; an empty snapshot makes this a no-op.
      int rc = DLLImports.XPRSgetcbarraymipthread_witharraysizes
	(objPtr, MipThreadDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraymipthread_witharraysizes
	  (objPtr, MipThreadDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      // Stops at the first failed removal; earlier removals are kept.
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // AddMipThreadCallback always pairs MipThreadDispatcher.DllDelegate with a
        // MipThreadDispatcherXPRSprob handle, which is what this cast relies on. Null matches all;
        // otherwise == on the delegate removes every equal registration.
        if (cb == null ||
	    ((MipThreadDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbmipthread
	    (objPtr, MipThreadDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all MIP thread callback functions that have been added
    /// with {@link #AddMipThreadCallback(MipThreadCallback)}.
    /// </summary>
    public virtual void RemoveMipThreadCallbacks()
    {
      // Null removes every MIP thread registration.
      RemoveMipThreadCallback(null);
    }

    /// <summary>
    /// Add a MIP thread destroy callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link MipThreadDestroyCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddMipThreadDestroyCallback
      (MipThreadDestroyCallback cb, object data, int priority)
    {
      CheckNullObject();
      // One dispatcher per registration, so adding the same cb twice yields two handles, both
      // later matched by RemoveMipThreadDestroyCallback.
      MipThreadDestroyDispatcherXPRSprob disp = new MipThreadDestroyDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbdestroymt
	(objPtr, MipThreadDestroyDispatcher.DllDelegate, objHandle, priority);
      // Released after the native call and before the rc check, so this method never keeps its own
      // reference on either path.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    public virtual void AddMipThreadDestroyCallback
      (MipThreadDestroyCallback cb, int priority)
    {
      // Defaults: no data, priority 1.
      AddMipThreadDestroyCallback(cb, null, priority);
    }
    public virtual void AddMipThreadDestroyCallback
      (MipThreadDestroyCallback cb, object data)
    {
      AddMipThreadDestroyCallback(cb, data, 1);
    }
    public virtual void AddMipThreadDestroyCallback
      (MipThreadDestroyCallback cb)
    {
      AddMipThreadDestroyCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all MIP thread destroy callback functions that have been added
    /// with {@link #AddMipThreadDestroyCallback(MipThreadDestroyCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link MipThreadDestroyCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveMipThreadDestroyCallback
      (MipThreadDestroyCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: the first call yields only the count, the second fills arr.
      int rc = DLLImports.XPRSgetcbarraydestroymt_witharraysizes
	(objPtr, MipThreadDestroyDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraydestroymt_witharraysizes
	  (objPtr, MipThreadDestroyDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      // Stops at the first failed removal, leaving later matches registered.
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Every handle under MipThreadDestroyDispatcher.DllDelegate comes from
        // AddMipThreadDestroyCallback as a MipThreadDestroyDispatcherXPRSprob, matching this cast.
        if (cb == null ||
	    ((MipThreadDestroyDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbdestroymt
	    (objPtr, MipThreadDestroyDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all MIP thread destroy callback functions that have been added
    /// with {@link #AddMipThreadDestroyCallback(MipThreadDestroyCallback)}.
    /// </summary>
    public virtual void RemoveMipThreadDestroyCallbacks()
    {
      RemoveMipThreadDestroyCallback(null);
    }

    /// <summary>
    /// Add a new node callback function from global tree search.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link NewnodeCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddNewnodeCallback
      (NewnodeCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each call builds its own dispatcher, so adding the same cb twice produces two handles.
      NewnodeDispatcherXPRSprob disp = new NewnodeDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbnewnode
	(objPtr, NewnodeDispatcher.DllDelegate, objHandle, priority);
      // Dropped after registration and before throwing, so a rejected registration does not keep
      // this reference.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddNewnodeCallback(NewnodeCallback cb, int priority)
    {
      AddNewnodeCallback(cb, null, priority);
    }
    public virtual void AddNewnodeCallback(NewnodeCallback cb, object data)
    {
      AddNewnodeCallback(cb, data, 1);
    }
    public virtual void AddNewnodeCallback(NewnodeCallback cb)
    {
      AddNewnodeCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all new node callback functions that have been added
    /// with {@link #AddNewnodeCallback(NewnodeCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link NewnodeCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveNewnodeCallback(NewnodeCallback cb)
    {
      CheckNullObject();
      int num;
      // The count comes first so arr can be sized exactly; num stays 0 when nothing is registered.
      int rc = DLLImports.XPRSgetcbarraynewnode_witharraysizes
	(objPtr, NewnodeDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraynewnode_witharraysizes
	  (objPtr, NewnodeDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      // A failed removal ends the loop; earlier matches are already gone.
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Matches by delegate equality on the stored user delegate; the cast fits because
        // AddNewnodeCallback registers only NewnodeDispatcherXPRSprob handles with this delegate.
        if (cb == null ||
	    ((NewnodeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbnewnode
	    (objPtr, NewnodeDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all new node callback functions that have been added
    /// with {@link #AddNewnodeCallback(NewnodeCallback)}.
    /// </summary>
    public virtual void RemoveNewnodeCallbacks()
    {
      RemoveNewnodeCallback(null);
    }

    /// <summary>
    /// Add a barrier iteration callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link BarIterationCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddBarIterationCallback
      (BarIterationCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      BarIterationDispatcherXPRSprob disp = new BarIterationDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbbariteration
	(objPtr, BarIterationDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddBarIterationCallback(BarIterationCallback cb, int priority)
    {
      AddBarIterationCallback(cb, null, priority);
    }
    public virtual void AddBarIterationCallback(BarIterationCallback cb, object data)
    {
      AddBarIterationCallback(cb, data, 1);
    }
    public virtual void AddBarIterationCallback(BarIterationCallback cb)
    {
      AddBarIterationCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all barrier iteration callback functions that have been added
    /// with {@link #AddBarIterationCallback(BarIterationCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link BarIterationCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveBarIterationCallback(BarIterationCallback cb)
    {
      CheckNullObject();
      int num;
      // First call reports the count only; the second fills the handle snapshot.
      int rc = DLLImports.XPRSgetcbarraybariteration_witharraysizes
	(objPtr, BarIterationDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraybariteration_witharraysizes
	  (objPtr, BarIterationDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Delegate equality on the stored user delegate, or any entry when cb is null;
        // AddBarIterationCallback guarantees the handle type for this cast.
        if (cb == null ||
	    ((BarIterationDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbbariteration
	    (objPtr, BarIterationDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all barrier iteration callback functions that have been added
    /// with {@link #AddBarIterationCallback(BarIterationCallback)}.
    /// </summary>
    public virtual void RemoveBarIterationCallbacks()
    {
      RemoveBarIterationCallback(null);
    }

    /// <summary>
    /// Add a presolve callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link PresolveCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddPresolveCallback
      (PresolveCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      PresolveDispatcherXPRSprob disp = new PresolveDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbpresolve
	(objPtr, PresolveDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddPresolveCallback(PresolveCallback cb, int priority)
    {
      AddPresolveCallback(cb, null, priority);
    }
    public virtual void AddPresolveCallback(PresolveCallback cb, object data)
    {
      AddPresolveCallback(cb, data, 1);
    }
    public virtual void AddPresolveCallback(PresolveCallback cb)
    {
      AddPresolveCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all presolve callback functions that have been added
    /// with {@link #AddPresolveCallback(PresolveCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link PresolveCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemovePresolveCallback(PresolveCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraypresolve_witharraysizes
	(objPtr, PresolveDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraypresolve_witharraysizes
	  (objPtr, PresolveDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddPresolveCallback guarantees the handle
        // type for this cast.
        if (cb == null ||
	    ((PresolveDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbpresolve
	    (objPtr, PresolveDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all presolve callback functions that have been added
    /// with {@link #AddPresolveCallback(PresolveCallback)}.
    /// </summary>
    public virtual void RemovePresolveCallbacks()
    {
      RemovePresolveCallback(null);
    }

    /// <summary>
    /// Add a change branch object callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link ChangeBranchObjectCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddChangeBranchObjectCallback
      (ChangeBranchObjectCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      ChangeBranchObjectDispatcherXPRSprob disp = new ChangeBranchObjectDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbchgbranchobject
	(objPtr, ChangeBranchObjectDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddChangeBranchObjectCallback
      (ChangeBranchObjectCallback cb, int priority)
    {
      AddChangeBranchObjectCallback(cb, null, priority);
    }
    public virtual void AddChangeBranchObjectCallback
      (ChangeBranchObjectCallback cb, object data)
    {
      AddChangeBranchObjectCallback(cb, data, 1);
    }
    public virtual void AddChangeBranchObjectCallback
      (ChangeBranchObjectCallback cb)
    {
      AddChangeBranchObjectCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all change branch object callback functions that have been added
    /// with {@link #AddChangeBranchObjectCallback(ChangeBranchObjectCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link ChangeBranchObjectCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveChangeBranchObjectCallback
      (ChangeBranchObjectCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraychgbranchobject_witharraysizes
	(objPtr, ChangeBranchObjectDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraychgbranchobject_witharraysizes
	  (objPtr, ChangeBranchObjectDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddChangeBranchObjectCallback guarantees
        // the handle type for this cast.
        if (cb == null ||
	    ((ChangeBranchObjectDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbchgbranchobject
	    (objPtr, ChangeBranchObjectDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all change branch object callback functions that have been added
    /// with {@link #AddChangeBranchObjectCallback(ChangeBranchObjectCallback)}.
    /// </summary>
    public virtual void RemoveChangeBranchObjectCallbacks()
    {
      RemoveChangeBranchObjectCallback(null);
    }

    /// <summary>
    /// Add a compute restart callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link ComputeRestartCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddComputeRestartCallback
      (ComputeRestartCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      ComputeRestartDispatcherXPRSprob disp = new ComputeRestartDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbcomputerestart
	(objPtr, ComputeRestartDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddComputeRestartCallback
      (ComputeRestartCallback cb, int priority)
    {
      AddComputeRestartCallback(cb, null, priority);
    }
    public virtual void AddComputeRestartCallback
      (ComputeRestartCallback cb, object data)
    {
      AddComputeRestartCallback(cb, data, 1);
    }
    public virtual void AddComputeRestartCallback
      (ComputeRestartCallback cb)
    {
      AddComputeRestartCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all compute restart callback functions that have been added
    /// with {@link #AddComputeRestartCallback(ComputeRestartCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link ComputeRestartCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveComputeRestartCallback
      (ComputeRestartCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraycomputerestart_witharraysizes
	(objPtr, ComputeRestartDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraycomputerestart_witharraysizes
	  (objPtr, ComputeRestartDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddComputeRestartCallback guarantees the
        // handle type for this cast.
        if (cb == null ||
	    ((ComputeRestartDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbcomputerestart
	    (objPtr, ComputeRestartDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all compute restart callback functions that have been added
    /// with {@link #AddComputeRestartCallback(ComputeRestartCallback)}.
    /// </summary>
    public virtual void RemoveComputeRestartCallbacks()
    {
      RemoveComputeRestartCallback(null);
    }

    /// <summary>
    /// Add a tree start callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link TreeStartCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    internal virtual void AddTreeStartCallback
      (TreeStartCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      TreeStartDispatcherXPRSprob disp = new TreeStartDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbtreestart
	(objPtr, TreeStartDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    internal virtual void AddTreeStartCallback
      (TreeStartCallback cb, int priority)
    {
      AddTreeStartCallback(cb, null, priority);
    }
    internal virtual void AddTreeStartCallback
      (TreeStartCallback cb, object data)
    {
      AddTreeStartCallback(cb, data, 1);
    }
    internal virtual void AddTreeStartCallback
      (TreeStartCallback cb)
    {
      AddTreeStartCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all tree start callback functions that have been added
    /// with {@link #AddTreeStartCallback(TreeStartCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link TreeStartCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    internal virtual void RemoveTreeStartCallback
      (TreeStartCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraytreestart_witharraysizes
	(objPtr, TreeStartDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraytreestart_witharraysizes
	  (objPtr, TreeStartDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddTreeStartCallback guarantees the
        // handle type for this cast.
        if (cb == null ||
	    ((TreeStartDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbtreestart
	    (objPtr, TreeStartDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all tree start callback functions that have been added
    /// with {@link #AddTreeStartCallback(TreeStartCallback)}.
    /// </summary>
    internal virtual void RemoveTreeStartCallbacks()
    {
      RemoveTreeStartCallback(null);
    }

    /// <summary>
    /// Add a tree saving memory callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link TreeSavingMemoryCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    internal virtual void AddTreeSavingMemoryCallback
      (TreeSavingMemoryCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      TreeSavingMemoryDispatcherXPRSprob disp = new TreeSavingMemoryDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbtreesavingmemory
	(objPtr, TreeSavingMemoryDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    internal virtual void AddTreeSavingMemoryCallback
      (TreeSavingMemoryCallback cb, int priority)
    {
      AddTreeSavingMemoryCallback(cb, null, priority);
    }
    internal virtual void AddTreeSavingMemoryCallback
      (TreeSavingMemoryCallback cb, object data)
    {
      AddTreeSavingMemoryCallback(cb, data, 1);
    }
    internal virtual void AddTreeSavingMemoryCallback
      (TreeSavingMemoryCallback cb)
    {
      AddTreeSavingMemoryCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all tree saving memory callback functions that have been added
    /// with {@link #AddTreeSavingMemoryCallback(TreeSavingMemoryCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link TreeSavingMemoryCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    internal virtual void RemoveTreeSavingMemoryCallback
      (TreeSavingMemoryCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraytreesavingmemory_witharraysizes
	(objPtr, TreeSavingMemoryDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraytreesavingmemory_witharraysizes
	  (objPtr, TreeSavingMemoryDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddTreeSavingMemoryCallback guarantees
        // the handle type for this cast.
        if (cb == null ||
	    ((TreeSavingMemoryDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbtreesavingmemory
	    (objPtr, TreeSavingMemoryDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all tree saving memory callback functions that have been added
    /// with {@link #AddTreeSavingMemoryCallback(TreeSavingMemoryCallback)}.
    /// </summary>
    internal virtual void RemoveTreeSavingMemoryCallbacks()
    {
      RemoveTreeSavingMemoryCallback(null);
    }

    /// <summary>
    /// Add a tree saved memory callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link TreeSavedMemoryCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    internal virtual void AddTreeSavedMemoryCallback
      (TreeSavedMemoryCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      TreeSavedMemoryDispatcherXPRSprob disp = new TreeSavedMemoryDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbtreesavedmemory
	(objPtr, TreeSavedMemoryDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    internal virtual void AddTreeSavedMemoryCallback
      (TreeSavedMemoryCallback cb, int priority)
    {
      AddTreeSavedMemoryCallback(cb, null, priority);
    }
    internal virtual void AddTreeSavedMemoryCallback
      (TreeSavedMemoryCallback cb, object data)
    {
      AddTreeSavedMemoryCallback(cb, data, 1);
    }
    internal virtual void AddTreeSavedMemoryCallback
      (TreeSavedMemoryCallback cb)
    {
      AddTreeSavedMemoryCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all tree saved memory callback functions that have been added
    /// with {@link #AddTreeSavedMemoryCallback(TreeSavedMemoryCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link TreeSavedMemoryCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    internal virtual void RemoveTreeSavedMemoryCallback
      (TreeSavedMemoryCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraytreesavedmemory_witharraysizes
	(objPtr, TreeSavedMemoryDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraytreesavedmemory_witharraysizes
	  (objPtr, TreeSavedMemoryDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddTreeSavedMemoryCallback guarantees the
        // handle type for this cast.
        if (cb == null ||
	    ((TreeSavedMemoryDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbtreesavedmemory
	    (objPtr, TreeSavedMemoryDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all tree saved memory callback functions that have been added
    /// with {@link #AddTreeSavedMemoryCallback(TreeSavedMemoryCallback)}.
    /// </summary>
    internal virtual void RemoveTreeSavedMemoryCallbacks()
    {
      RemoveTreeSavedMemoryCallback(null);
    }

    /// <summary>
    /// Add a node LP solved callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link NodeLPSolvedCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddNodeLPSolvedCallback
      (NodeLPSolvedCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      NodeLPSolvedDispatcherXPRSprob disp = new NodeLPSolvedDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbnodelpsolved
	(objPtr, NodeLPSolvedDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddNodeLPSolvedCallback(NodeLPSolvedCallback cb, int priority)
    {
      AddNodeLPSolvedCallback(cb, null, priority);
    }
    public virtual void AddNodeLPSolvedCallback(NodeLPSolvedCallback cb, object data)
    {
      AddNodeLPSolvedCallback(cb, data, 1);
    }
    public virtual void AddNodeLPSolvedCallback(NodeLPSolvedCallback cb)
    {
      AddNodeLPSolvedCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all node LP solved callback functions that have been added
    /// with {@link #AddNodeLPSolvedCallback(NodeLPSolvedCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link NodeLPSolvedCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveNodeLPSolvedCallback(NodeLPSolvedCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraynodelpsolved_witharraysizes
	(objPtr, NodeLPSolvedDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraynodelpsolved_witharraysizes
	  (objPtr, NodeLPSolvedDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddNodeLPSolvedCallback guarantees the
        // handle type for this cast.
        if (cb == null ||
	    ((NodeLPSolvedDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbnodelpsolved
	    (objPtr, NodeLPSolvedDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all node LP solved callback functions that have been added
    /// with {@link #AddNodeLPSolvedCallback(NodeLPSolvedCallback)}.
    /// </summary>
    public virtual void RemoveNodeLPSolvedCallbacks()
    {
      RemoveNodeLPSolvedCallback(null);
    }

    /// <summary>
    /// Add a gap notify callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link GapNotifyCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddGapNotifyCallback
      (GapNotifyCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      GapNotifyDispatcherXPRSprob disp = new GapNotifyDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbgapnotify
	(objPtr, GapNotifyDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddGapNotifyCallback(GapNotifyCallback cb, int priority)
    {
      AddGapNotifyCallback(cb, null, priority);
    }
    public virtual void AddGapNotifyCallback(GapNotifyCallback cb, object data)
    {
      AddGapNotifyCallback(cb, data, 1);
    }
    public virtual void AddGapNotifyCallback(GapNotifyCallback cb)
    {
      AddGapNotifyCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all gap notify callback functions that have been added
    /// with {@link #AddGapNotifyCallback(GapNotifyCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link GapNotifyCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveGapNotifyCallback(GapNotifyCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarraygapnotify_witharraysizes
	(objPtr, GapNotifyDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarraygapnotify_witharraysizes
	  (objPtr, GapNotifyDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddGapNotifyCallback guarantees the
        // handle type for this cast.
        if (cb == null ||
	    ((GapNotifyDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbgapnotify
	    (objPtr, GapNotifyDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all gap notify callback functions that have been added
    /// with {@link #AddGapNotifyCallback(GapNotifyCallback)}.
    /// </summary>
    public virtual void RemoveGapNotifyCallbacks()
    {
      RemoveGapNotifyCallback(null);
    }

    /// <summary>
    /// Add a user solution notify callback function.  You can have several callback functions.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link UserSolNotifyCallback} function you want to call.
    /// </param>
    /// <param name="data"><b>data</b> is a user data object that will be passed
    /// to the callback function verbatim.
    /// </param>
    /// <param name="priority"><b>priority</b> is a priority: The callbacks added with higher
    /// <b>priority</b> will be called first. The order is not specified for callbacks added
    /// with the same <b>priority</b>.
    /// </param>
    public virtual void AddUserSolNotifyCallback
      (UserSolNotifyCallback cb, object data, int priority)
    {
      CheckNullObject();
      // Each registration gets a fresh dispatcher and handle.
      UserSolNotifyDispatcherXPRSprob disp = new UserSolNotifyDispatcherXPRSprob(cb, data, this);
      IntPtr objHandle = disp.CreateReferenceCounterHandle();
      int rc = DLLImports.XPRSaddcbusersolnotify
	(objPtr, UserSolNotifyDispatcher.DllDelegate, objHandle, priority);
      // Dropped after the native call, before the rc check, on both paths.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(objHandle);
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }
    /// <summary>
    /// Defaults: no data, priority 1.
    /// </summary>
    public virtual void AddUserSolNotifyCallback(UserSolNotifyCallback cb, int priority)
    {
      AddUserSolNotifyCallback(cb, null, priority);
    }
    public virtual void AddUserSolNotifyCallback(UserSolNotifyCallback cb, object data)
    {
      AddUserSolNotifyCallback(cb, data, 1);
    }
    public virtual void AddUserSolNotifyCallback(UserSolNotifyCallback cb)
    {
      AddUserSolNotifyCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all user solution notify callback functions that have been added
    /// with {@link #AddUserSolNotifyCallback(UserSolNotifyCallback)}.
    /// Has no effect if the callback function wasn't already registered.
    /// </summary>
    /// <param name="cb"><b>cb</b> is a {@link UserSolNotifyCallback} callback function
    /// that has created and is to be removed, or <i>null</i> to remove
    /// all created callbacks.
    /// </param>
    public virtual void RemoveUserSolNotifyCallback(UserSolNotifyCallback cb)
    {
      CheckNullObject();
      int num;
      // Two-pass read: count, then handles.
      int rc = DLLImports.XPRSgetcbarrayusersolnotify_witharraysizes
	(objPtr, UserSolNotifyDispatcher.DllDelegate,
	 System.IntPtr.Zero, out num, 0, null, 0, null, 0, null, 0);
      IntPtr[] arr = new IntPtr[num];
      if (rc == 0)
        rc = DLLImports.XPRSgetcbarrayusersolnotify_witharraysizes
	  (objPtr, UserSolNotifyDispatcher.DllDelegate,
	   System.IntPtr.Zero, out num, num, null, 0, arr, num, null, 0);
      // A failed removal ends the loop; matches already removed stay removed.
      for (int i = 0; (i < num) && (rc == 0); i++)
      {
        // Null matches all; otherwise delegate equality. AddUserSolNotifyCallback guarantees the
        // handle type for this cast.
        if (cb == null ||
	    ((UserSolNotifyDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.
	     DereferenceHandle(arr[i])).userDelegate == cb)
        {
          rc = DLLImports.XPRSremovecbusersolnotify
	    (objPtr, UserSolNotifyDispatcher.DllDelegate, arr[i]);
        }
      }
      if (rc != 0)
        throw XPRSException.FromRetCode(this, rc);
    }

    /// <summary>
    /// Remove all user solution notify callback functions that have been added
    /// with {@link #AddUserSolNotifyCallback(UserSolNotifyCallback)}.
    /// </summary>
    public virtual void RemoveUserSolNotifyCallbacks()
    {
      RemoveUserSolNotifyCallback(null);
    }
  }
}
