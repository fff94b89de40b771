using System;

namespace Optimizer
{
  /* BeforeObjectiveDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class BeforeObjectiveDispatcherXPRSprob : BeforeObjectiveDispatcher
  {
    internal BeforeObjectiveCallback userDelegate;
    internal object userContext;

    /// <summary>
    /// Keeps the callback and its context. The context is handed back unchanged on every call, and
    /// userObj goes to the base for storing exceptions.
    /// </summary>
    internal BeforeObjectiveDispatcherXPRSprob(BeforeObjectiveCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    protected override void Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          // The native problem handle becomes the managed XPRSprob passed to the callback. If the
          // cast fails, the exception is handled by the catch below like any callback failure.
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          // This interrupt code is the same in every dispatcher in this file.
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
        }
    }
  }



  /* AfterObjectiveDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class AfterObjectiveDispatcherXPRSprob : AfterObjectiveDispatcher
  {
    internal AfterObjectiveCallback userDelegate;
    internal object userContext;

    internal AfterObjectiveDispatcherXPRSprob(AfterObjectiveCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    protected override void Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
        }
    }
  }

  /* AfterObjectiveDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class AfterObjectiveDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract void Dispatch(IntPtr dll_cbprob);

    internal AfterObjectiveDispatcher(XPRSobject userObj)
    {
      // IntPtr.Zero is the "not yet registered" marker that both CreateReferenceCounterHandle and
      // ReferenceCounterHandle test.
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    /// <summary>
    /// Registers this dispatcher with the shared reference counter. A second call throws rather
    /// than creating a second handle for the same instance.
    /// </summary>
    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for AfterObjectiveDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    /// <summary>
    /// Returns the handle, registering the dispatcher on first access. Callers can use this without
    /// knowing whether registration has already happened.
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      // dll_cbdata is the handle from CreateReferenceCounterHandle. The cast succeeds only if that
      // handle was created by an AfterObjectiveDispatcher. This lookup runs outside Dispatch's try
      // block.
      var dispatcher = (AfterObjectiveDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      dispatcher.Dispatch(dll_cbprob);
    }

    /// <summary>
    /// The delegate is held in a static field so it stays reachable while native code holds a
    /// function pointer to it. One delegate serves every instance, and the instance is recovered
    /// from the handle.
    /// </summary>
    internal static DLLImports.AfterObjectiveDllDelegate DllDelegate = new DLLImports.AfterObjectiveDllDelegate(DispatchFromDll);
  }



  /* AfterInvertDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class AfterInvertDispatcherXPRSprob : AfterInvertDispatcher
  {
    internal AfterInvertCallback userDelegate;
    internal object userContext;

    internal AfterInvertDispatcherXPRSprob(AfterInvertCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    protected override void Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          // The native handle is mapped to the managed XPRSprob before the callback sees it. A
          // failed cast is caught and reported like any callback exception.
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
        }
    }
  }

  /* AfterInvertDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class AfterInvertDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract void Dispatch(IntPtr dll_cbprob);

    internal AfterInvertDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    /// <summary>
    /// Each AfterInvertDispatcher owns at most one reference counter handle. Asking for a second
    /// one is an error, not a no-op.
    /// </summary>
    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for AfterInvertDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    /// <summary>
    /// Lazily registers on first read, so code that only passes the handle to native registration
    /// does not need a separate create step.
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext)
    {
      // dll_vContext is the handle this dispatcher registered. It arrives second, as in the other
      // void dispatchers, and must come from an AfterInvertDispatcher for the cast to succeed.
      var dispatcher = (AfterInvertDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      dispatcher.Dispatch(dll_cbprob);
    }

    /// <summary>
    /// The static field keeps this delegate alive for as long as native code may call it through
    /// its function pointer.
    /// </summary>
    internal static DLLImports.AfterInvertDllDelegate DllDelegate = new DLLImports.AfterInvertDllDelegate(DispatchFromDll);
  }



  /* CheckTimeDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class CheckTimeDispatcherXPRSprob : CheckTimeDispatcher
  {
    internal CheckTimeCallback userDelegate;
    internal object userContext;

    internal CheckTimeDispatcherXPRSprob(CheckTimeCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    protected override int Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          // The callback's return value goes straight back to the native caller without any check
          // or mapping.
          return userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          // The failure value here is 1, while most int-returning dispatchers in this file return
          // 0. The native caller receives it directly, after the interrupt request.
          return 1;
        }
    }
  }

  /* CheckTimeDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class CheckTimeDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal CheckTimeDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    /// <summary>
    /// A dispatcher registers with CbDispatchersRefCounter once. The field is set in the same
    /// expression that returns it, so the getter sees it from then on.
    /// </summary>
    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for CheckTimeDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      // The handle must belong to a CheckTimeDispatcher. The int returned by Dispatch, including
      // the failure value 1, is passed back unchanged.
      var dispatcher = (CheckTimeDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    /// <summary>
    /// Held statically so the delegate cannot be collected while native code still holds a pointer
    /// to it.
    /// </summary>
    internal static DLLImports.CheckTimeDllDelegate DllDelegate = new DLLImports.CheckTimeDllDelegate(DispatchFromDll);
  }




  /* TreeRestartDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class TreeRestartDispatcherXPRSprob : TreeRestartDispatcher
  {
    internal TreeRestartCallback userDelegate;
    internal object userContext;

    internal TreeRestartDispatcherXPRSprob(TreeRestartCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// A void callback, so on failure the only signals are the stored exception and the interrupt
    /// request.
    /// </summary>
    protected override void Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
        }
    }
  }

  /* TreeRestartDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class TreeRestartDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract void Dispatch(IntPtr dll_cbprob);

    internal TreeRestartDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    /// <summary>
    /// Throws if this instance already holds a handle, so one dispatcher never has two live handles
    /// in the reference counter.
    /// </summary>
    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for TreeRestartDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext)
    {
      // dll_vContext must be the handle created by a TreeRestartDispatcher, or the cast throws
      // before Dispatch's try block is reached.
      var dispatcher = (TreeRestartDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      dispatcher.Dispatch(dll_cbprob);
    }

    /// <summary>
    /// Kept in a static field so the function pointer given to native code stays valid.
    /// </summary>
    internal static DLLImports.TreeRestartDllDelegate DllDelegate = new DLLImports.TreeRestartDllDelegate(DispatchFromDll);
  }



  /* CutRoundDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class CutRoundDispatcherXPRSprob : CutRoundDispatcher
  {
    internal CutRoundCallback userDelegate;
    internal object userContext;

    internal CutRoundDispatcherXPRSprob(CutRoundCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// Copies the native arguments into the callback's types and passes the cut-round action back
    /// to the caller by reference.
    /// </summary>
    protected override void Dispatch(IntPtr dll_cbprob, int dll_ifxpresscuts, ref int dll_p_action)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;
          System.Int32 ifxpresscuts = dll_ifxpresscuts;
          // The callback starts from the incoming action and may change it through ref. The native
          // side sees the result only through dll_p_action.
          System.Int32 action = dll_p_action;

          userDelegate(prob, context, ifxpresscuts, ref action);

          // The action is written back only after the callback returns normally. The callback
          // works on a local copy, so a throw leaves dll_p_action unchanged until the catch block
          // sets it.
          dll_p_action = action;
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          // On failure the action is reset to 0 before the interrupt is requested. A value the
          // callback wrote to its local copy before throwing therefore never reaches the native
          // caller.
          dll_p_action = 0;
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
        }
    }
  }

  /* CutRoundDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class CutRoundDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract void Dispatch(IntPtr dll_cbprob, int dll_ifxpresscuts, ref int dll_p_action);

    internal CutRoundDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for CutRoundDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    /// <summary>
    /// The parameter order must match DLLImports.CutRoundDllDelegate. The reference counter handle
    /// arrives second, before the cut flag and the action reference.
    /// </summary>
    private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, int dll_ifxpresscuts, ref int dll_p_action)
    {
      var dispatcher = (CutRoundDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      // dll_p_action is forwarded by ref, so the value Dispatch leaves in it is what the native
      // caller reads.
      dispatcher.Dispatch(dll_cbprob, dll_ifxpresscuts, ref dll_p_action);
    }

    internal static DLLImports.CutRoundDllDelegate DllDelegate = new DLLImports.CutRoundDllDelegate(DispatchFromDll);
  }




  /* NlpUFCallWrapperDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class NlpUFCallWrapperDispatcherXPRSprob : NlpUFCallWrapperDispatcher
  {
    internal NlpUFCallWrapperCallback userDelegate;
    internal object userContext;

    internal NlpUFCallWrapperDispatcherXPRSprob(NlpUFCallWrapperCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// Both the problem handle and the call package come from native code. Only the problem handle
    /// is converted.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob, IntPtr dll_UFCallPackage)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          // The call package reaches the callback as the same raw pointer, with no conversion or
          // copy of what it points to.
          var UFCallPackage = dll_UFCallPackage;
          var context = userContext;

          return userDelegate(prob, UFCallPackage, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          // After an exception the native caller gets 0, and an interrupt has already been
          // requested.
          return 0;
        }
    }
  }

  /* NlpUFCallWrapperDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class NlpUFCallWrapperDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob, IntPtr dll_UFCallPackage);

    internal NlpUFCallWrapperDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    /// <summary>
    /// Registers this dispatcher once. The returned handle is what DispatchFromDll later receives
    /// as dll_vContext.
    /// </summary>
    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for NlpUFCallWrapperDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    /// <summary>
    /// Unlike most dispatchers in this file, the reference counter handle arrives last, after the
    /// call package. This order must match DLLImports.NlpUFCallWrapperDllDelegate.
    /// </summary>
    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_UFCallPackage, IntPtr dll_vContext)
    {
      var dispatcher = (NlpUFCallWrapperDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      return dispatcher.Dispatch(dll_cbprob, dll_UFCallPackage);
    }

    internal static DLLImports.NlpUFCallWrapperDllDelegate DllDelegate = new DLLImports.NlpUFCallWrapperDllDelegate(DispatchFromDll);
  }




  /* SlpCascadeEndDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class SlpCascadeEndDispatcherXPRSprob : SlpCascadeEndDispatcher
  {
    internal SlpCascadeEndCallback userDelegate;
    internal object userContext;

    internal SlpCascadeEndDispatcherXPRSprob(SlpCascadeEndCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// Returns the callback's int to the native caller. After an exception it returns 0 instead.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          return userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          return 0;
        }
    }
  }

  /* SlpCascadeEndDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpCascadeEndDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal SlpCascadeEndDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpCascadeEndDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      // The handle must come from a SlpCascadeEndDispatcher for the cast to succeed.
      var dispatcher = (SlpCascadeEndDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    internal static DLLImports.SlpCascadeEndDllDelegate DllDelegate = new DLLImports.SlpCascadeEndDllDelegate(DispatchFromDll);
  }



  /* SlpCascadeStartDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class SlpCascadeStartDispatcherXPRSprob : SlpCascadeStartDispatcher
  {
    internal SlpCascadeStartCallback userDelegate;
    internal object userContext;

    internal SlpCascadeStartDispatcherXPRSprob(SlpCascadeStartCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// Same contract as the cascade-end dispatcher: the callback's value is passed through, and 0
    /// is returned after an exception.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          return userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          return 0;
        }
    }
  }

  /* SlpCascadeStartDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpCascadeStartDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal SlpCascadeStartDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpCascadeStartDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      // The handle must have been created by a SlpCascadeStartDispatcher.
      var dispatcher = (SlpCascadeStartDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    internal static DLLImports.SlpCascadeStartDllDelegate DllDelegate = new DLLImports.SlpCascadeStartDllDelegate(DispatchFromDll);
  }




  /* SlpCascadeVarDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class SlpCascadeVarDispatcherXPRSprob : SlpCascadeVarDispatcher
  {
    internal SlpCascadeVarCallback userDelegate;
    internal object userContext;

    internal SlpCascadeVarDispatcherXPRSprob(SlpCascadeVarCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// The column index is passed to the callback unchanged. No range check is made here.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob, int dll_col)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;
          System.Int32 col = dll_col;

          return userDelegate(prob, context, col);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          return 0;
        }
    }
  }

  /* SlpCascadeVarDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpCascadeVarDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob, int dll_col);

    internal SlpCascadeVarDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpCascadeVarDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, int dll_col)
    {
      // The column argument comes after the handle, matching DLLImports.SlpCascadeVarDllDelegate.
      var dispatcher = (SlpCascadeVarDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob, dll_col);
    }

    internal static DLLImports.SlpCascadeVarDllDelegate DllDelegate = new DLLImports.SlpCascadeVarDllDelegate(DispatchFromDll);
  }




  /* SlpCascadeVarFailDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class SlpCascadeVarFailDispatcherXPRSprob : SlpCascadeVarFailDispatcher
  {
    internal SlpCascadeVarFailCallback userDelegate;
    internal object userContext;

    internal SlpCascadeVarFailDispatcherXPRSprob(SlpCascadeVarFailCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// Same shape as the cascade-var dispatcher. The column is forwarded without validation, and 0
    /// is returned after an exception.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob, int dll_col)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;
          System.Int32 col = dll_col;

          return userDelegate(prob, context, col);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          return 0;
        }
    }
  }

  /* SlpCascadeVarFailDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpCascadeVarFailDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob, int dll_col);

    internal SlpCascadeVarFailDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpCascadeVarFailDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, int dll_col)
    {
      // The handle must belong to a SlpCascadeVarFailDispatcher. The column is forwarded as
      // received.
      var dispatcher = (SlpCascadeVarFailDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob, dll_col);
    }

    internal static DLLImports.SlpCascadeVarFailDllDelegate DllDelegate = new DLLImports.SlpCascadeVarFailDllDelegate(DispatchFromDll);
  }



  /* SlpConstructDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class SlpConstructDispatcherXPRSprob : SlpConstructDispatcher
  {
    internal SlpConstructCallback userDelegate;
    internal object userContext;

    internal SlpConstructDispatcherXPRSprob(SlpConstructCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// The callback's int is returned as is. After an exception, 0 is returned once the exception
    /// is stored and the interrupt is requested.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          return userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          return 0;
        }
    }
  }

  /* SlpConstructDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpConstructDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal SlpConstructDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpConstructDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      var dispatcher = (SlpConstructDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    internal static DLLImports.SlpConstructDllDelegate DllDelegate = new DLLImports.SlpConstructDllDelegate(DispatchFromDll);
  }




  /* NlpDestroyDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class NlpDestroyDispatcherXPRSprob : NlpDestroyDispatcher
  {
    internal NlpDestroyCallback userDelegate;
    internal object userContext;

    internal NlpDestroyDispatcherXPRSprob(NlpDestroyCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// After an exception the exception is stored on userObj, so it remains available after this
    /// callback returns 0.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          return userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          return 0;
        }
    }
  }

  /* NlpDestroyDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class NlpDestroyDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal NlpDestroyDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for NlpDestroyDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      // The handle must belong to a NlpDestroyDispatcher for the cast to succeed.
      var dispatcher = (NlpDestroyDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    internal static DLLImports.NlpDestroyDllDelegate DllDelegate = new DLLImports.NlpDestroyDllDelegate(DispatchFromDll);
  }



  /* SlpIntSolDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class SlpIntSolDispatcherXPRSprob : SlpIntSolDispatcher
  {
    internal SlpIntSolCallback userDelegate;
    internal object userContext;

    internal SlpIntSolDispatcherXPRSprob(SlpIntSolCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// Passes the callback's int through unchanged, and 0 after an exception.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          return userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          return 0;
        }
    }
  }

  /* SlpIntSolDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpIntSolDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal SlpIntSolDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpIntSolDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      var dispatcher = (SlpIntSolDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    internal static DLLImports.SlpIntSolDllDelegate DllDelegate = new DLLImports.SlpIntSolDllDelegate(DispatchFromDll);
  }




  /* SlpIterEndDispatcherXPRSprob - facility to dispatch callback functions attached
   * directly to an XPRSprob instance.
   */
  internal sealed class SlpIterEndDispatcherXPRSprob : SlpIterEndDispatcher
  {
    internal SlpIterEndCallback userDelegate;
    internal object userContext;

    internal SlpIterEndDispatcherXPRSprob(SlpIterEndCallback del, object ctx, XPRSobject userObj)
      : base(userObj)
    {
      userDelegate = del;
      userContext = ctx;
    }

    /// <summary>
    /// Unlike the other SLP dispatchers here, this one returns 1 after an exception.
    /// </summary>
    protected override int Dispatch(IntPtr dll_cbprob)
    {
      try
        {
          var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
          var context = userContext;

          return userDelegate(prob, context);
        }
      catch(Exception e)
        {
          userObj.StoreCBException(e);
          DLLImports.XPRSinterrupt(dll_cbprob, 7);
          // As in CheckTimeDispatcherXPRSprob, the failure value is 1 rather than the 0 used by
          // the cascade, construct, destroy and integer-solution dispatchers.
          return 1;
        }
    }
  }

  /* SlpIterEndDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpIterEndDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal SlpIterEndDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpIterEndDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      // The handle must belong to a SlpIterEndDispatcher. Its int result, including the failure
      // value, goes back to native code unchanged.
      var dispatcher = (SlpIterEndDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    internal static DLLImports.SlpIterEndDllDelegate DllDelegate = new DLLImports.SlpIterEndDllDelegate(DispatchFromDll);
  }



  /* SlpIterStartDispatcher - abstract base class/duck type to get rid of duplication */
  internal abstract class SlpIterStartDispatcher
  {
    /**
     * Refcounter handle for this dispatcher. Created lazily if not already created.
     */
    protected IntPtr refCounterHandle;

    /** XPRSobject that we attached this callback to; important to hold a reference to XPRSobject to
     * keep dispatcher alive as long as the XPRSobject object is alive. */
    protected readonly XPRSobject userObj;

    /* Dispatches a callback given an XPRSprob handle */
    protected abstract int Dispatch(IntPtr dll_cbprob);

    internal SlpIterStartDispatcher(XPRSobject userObj)
    {
      refCounterHandle = IntPtr.Zero;
      this.userObj = userObj;
    }

    /// <summary>
    /// One handle per dispatcher. A repeat call throws so that the instance is never registered
    /// twice.
    /// </summary>
    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
        throw new XPRSException("Cannot re-create reference counter handle for SlpIterStartDispatcher");
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }

    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
          CreateReferenceCounterHandle();

        return refCounterHandle;
      }
    }

    private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
    {
      // The handle must have been created by a SlpIterStartDispatcher. The concrete Dispatch
      // decides the int returned to native code.
      var dispatcher = (SlpIterStartDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
      return dispatcher.Dispatch(dll_cbprob);
    }

    /// <summary>
    /// Static so the delegate stays reachable while native code holds its function pointer.
    /// </summary>
    internal static DLLImports.SlpIterStartDllDelegate DllDelegate = new DLLImports.SlpIterStartDllDelegate(DispatchFromDll);
  }


}
