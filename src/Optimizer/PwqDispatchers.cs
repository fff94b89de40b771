using System;

namespace Optimizer
{
  /// <summary>
  /// Class PWQ_WorkerDispatcher
  /// Dispatcher for Worker Procedure
  /// </summary>
  internal class PWQ_WorkerDispatcher
  {
    /// <summary>
    /// PWQ_WorkerCallback
    /// </summary>
    internal PWQ_WorkerCallback userDelegate;
    /// <summary>
    /// userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// The constructor
    /// </summary>
    internal PWQ_WorkerDispatcher (PWQ_WorkerCallback del, Object ctx)
    {
      // The callback and the context are stored as given. A null callback is not rejected here and
      // would only fail when a dispatch calls it.
      userDelegate = del;
      userContext = ctx;
      // Zero marks that no reference counter handle exists yet. Both CreateReferenceCounterHandle
      // and ReferenceCounterHandle test for it.
      refCounterHandle = IntPtr.Zero;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      // Zero means no handle exists yet. refCounterHandle is only assigned here and in the
      // constructor, so once set it is never replaced. Each dispatcher owns at most one handle.
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_WorkerDispatcher");
      }
      // The handle is stored before it is returned, so later reads of ReferenceCounterHandle reuse
      // it instead of registering this dispatcher a second time.
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        // Lazy registration: the first read creates the handle, and every later read returns the
        // same value.
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }

    /// <summary>
    /// Dispatcher that wraps from dll types to public API types
    /// </summary>
    private int Dispatch(IntPtr dll_parman, IntPtr dll_cbWorkerData)
    {
      // Native code passes a raw manager pointer, which is turned into the managed XPRSparman
      // before the callback sees it. The cast throws if the object found for that pointer is not
      // an XPRSparman.
      XPRSparman parman = (XPRSparman)XPRSobject.findOrMakeObject(dll_parman);
      // The stored context goes to the callback as is on every call, including when it is null.
      var userData = userContext;
      IntPtr cbWorkerData = dll_cbWorkerData;
      // The callback's int result is returned unchanged to native code as the procedure's result.
      return userDelegate(parman, userData, cbWorkerData);
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_vContext">The reference handle</param>
    /// <param name="dll_parman">input prarameter Optimizer library manager</param>
    /// <param name="dll_cbWorkerData">input parameter Worker callback data</param>
    private static int DispatchFromDll(IntPtr dll_parman, IntPtr dll_vContext, IntPtr dll_cbWorkerData)
    {
      // dll_vContext must be the handle that CreateReferenceCounterHandle made for a
      // PWQ_WorkerDispatcher. A handle registered by any other dispatcher class makes this cast
      // throw InvalidCastException.
      var ctx = (PWQ_WorkerDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      return ctx.Dispatch(dll_parman, dll_cbWorkerData);
    }
    /// <summary>
    /// One static delegate instance serves every dispatcher of this class. Holding it in a static
    /// field keeps it reachable, so the function pointer given to native code stays valid.
    /// Per-instance state is reached through the context handle, not through this delegate.
    /// </summary>
    internal static DLLImports.PWQ_WorkerDllDelegate DllDelegate =
      new DLLImports.PWQ_WorkerDllDelegate(DispatchFromDll);
  }
  /// <summary>
  /// Class PWQ_WorkCheckDispatcher
  /// Dispatcher for Work Check Procedure
  /// </summary>
  internal class PWQ_WorkCheckDispatcher
  {
    /// <summary>
    /// PWQ_WorkCheckCallback
    /// </summary>
    internal PWQ_WorkCheckCallback userDelegate;
    /// <summary>
    /// userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// The constructor
    /// </summary>
    internal PWQ_WorkCheckDispatcher (PWQ_WorkCheckCallback del, Object ctx)
    {
      // The callback and the context are stored as given. Nothing here checks them for null.
      userDelegate = del;
      userContext = ctx;
      refCounterHandle = IntPtr.Zero;
    }

    /// <summary>
    /// Throws XPRSException on a second call, so each dispatcher registers with
    /// CbDispatchersRefCounter at most once.
    /// </summary>
    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_WorkCheckDispatcher");
      }
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }
    /// <summary>
    /// Dispatcher that wraps from dll types to public API types
    /// </summary>
    /// <param name="dll_parman">callback parameter</param>
    /// <returns>error code</returns>
    private int Dispatch(IntPtr dll_parman)
    {
      XPRSparman parman = (XPRSparman)XPRSobject.findOrMakeObject(dll_parman);
      var userData = userContext;
      // Unlike the other dispatchers, the work check callback receives no worker data pointer.
      return userDelegate(parman, userData);
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_parman">input prarameter Optimizer library manager</param>
    /// <param name="vContext">The reference handle</param>
    private static int DispatchFromDll(IntPtr dll_parman, IntPtr vContext)
    {
      // vContext must come from a PWQ_WorkCheckDispatcher. This procedure carries no worker data,
      // only the manager and the context handle.
      var ctx = (PWQ_WorkCheckDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(vContext);
      return ctx.Dispatch(dll_parman);
    }
    internal static DLLImports.PWQ_WorkCheckDllDelegate DllDelegate =
      new DLLImports.PWQ_WorkCheckDllDelegate(DispatchFromDll);
  }
  /// <summary>
  /// Class PWQ_WorkRequestDispatcher
  /// Dispatcher for Work Request Procedure
  /// </summary>
  internal class PWQ_WorkRequestDispatcher
  {
    /// <summary>
    /// PWQ_WorkRequestCallback
    /// </summary>
    internal PWQ_WorkRequestCallback userDelegate;
    /// <summary>
    /// userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// The constructor
    /// </summary>
    internal PWQ_WorkRequestDispatcher (PWQ_WorkRequestCallback del, Object ctx)
    {
      userDelegate = del;
      userContext = ctx;
      refCounterHandle = IntPtr.Zero;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_WorkRequestDispatcher");
      }
      // The handle is stored before being returned, so the ReferenceCounterHandle getter will not
      // create a second one.
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }
    /// <summary>
    /// The dispatcher
    /// </summary>
    private int Dispatch(IntPtr dll_parman, IntPtr dll_cbWorkerData, ref int dll_iHasJob)
    {
      XPRSparman parman = (XPRSparman)XPRSobject.findOrMakeObject(dll_parman);
      // The context is handed to the callback unchanged.
      var userData = userContext;
      IntPtr cbWorkerData = dll_cbWorkerData;
      // Seeding the copy with the incoming value means a delegate that leaves iHasJob untouched
      // hands back exactly what native code sent.
      int iHasJob = dll_iHasJob;
       
      // The user delegate writes to a local copy. If it throws, the next line never runs and
      // native code keeps the iHasJob value it passed in.
      var res = userDelegate(parman, userData, cbWorkerData, ref iHasJob);
      // Without this copy-back, native code would never see whether the callback reported a job.
      dll_iHasJob = iHasJob;
      return res;
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_vContext">The reference handle</param>
    /// <param name="dll_parman">input prarameter Optimizer library manager</param>
    /// <param name="dll_cbWorkerData">input parameter Worker callback data</param>
    /// <param name="dll_iHasJob">output parameter Work available from work request procedure</param>
    private static int DispatchFromDll(IntPtr dll_parman, IntPtr dll_vContext, IntPtr dll_cbWorkerData, ref int dll_iHasJob)
    {
      // The handle must belong to a PWQ_WorkRequestDispatcher, or the cast throws. dll_iHasJob is
      // passed by reference, so the callback's answer flows back to native code.
      var ctx = (PWQ_WorkRequestDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      return ctx.Dispatch(dll_parman, dll_cbWorkerData, ref dll_iHasJob);
    }

    internal static DLLImports.PWQ_WorkRequestDllDelegate DllDelegate =
      new DLLImports.PWQ_WorkRequestDllDelegate(DispatchFromDll);
  }
  /// <summary>
  /// Class PWQ_WorkDoneDispatcher
  /// Dispatcher for Work Done Procedure
  /// </summary>
  internal class PWQ_WorkDoneDispatcher
  {
    /// <summary>
    /// PWQ_WorkDoneCallback
    /// </summary>
    internal PWQ_WorkDoneCallback userDelegate;
    /// <summary>
    /// The userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// The constructor
    /// </summary>
    internal PWQ_WorkDoneDispatcher (PWQ_WorkDoneCallback del, Object ctx)
    {
      userDelegate = del;
      userContext = ctx;
      refCounterHandle = IntPtr.Zero;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_WorkDoneDispatcher");
      }
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }

    /// <summary>
    /// The dispatcher
    /// </summary>
    /// <param name="dll_parman">The Optimizer library manager</param>
    /// <param name="dll_cbWorkerData">The work callback data</param>
    private int Dispatch(IntPtr dll_parman, IntPtr dll_cbWorkerData)
    {
      // The manager pointer is wrapped before the callback runs. The worker data pointer is passed
      // through without conversion.
      XPRSparman parman = (XPRSparman)XPRSobject.findOrMakeObject(dll_parman);
      var userData = userContext;
      IntPtr cbWorkerData = dll_cbWorkerData;
      return userDelegate(parman, userData, cbWorkerData);
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_parman">input prarameter Optimizer library manager</param>
    /// <param name="vContext">The reference handle</param>
    /// <param name="dll_cbWorkerData">input parameter Worker callback data</param>
    private static int DispatchFromDll (IntPtr dll_parman, IntPtr vContext, IntPtr dll_cbWorkerData)
    {
      // The handle must belong to a PWQ_WorkDoneDispatcher, or the cast throws.
      var ctx = (PWQ_WorkDoneDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(vContext);
      return ctx.Dispatch(dll_parman, dll_cbWorkerData);
    }

    internal static DLLImports.PWQ_WorkDoneDllDelegate DllDelegate =
      new DLLImports.PWQ_WorkDoneDllDelegate(DispatchFromDll);
  }
  /// <summary>
  /// Class PWQ_ErrorDispatcher
  /// Dispatcher for Error Procedure
  /// </summary>
  internal class PWQ_ErrorDispatcher
  {
    /// <summary>
    /// PWQ_ErrorCallback
    /// </summary>
    internal PWQ_ErrorCallback userDelegate;
    /// <summary>
    /// userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// The constructor
    /// </summary>
    internal PWQ_ErrorDispatcher (PWQ_ErrorCallback del, Object ctx)
    {
      userDelegate = del;
      userContext = ctx;
      refCounterHandle = IntPtr.Zero;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_ErrorDispatcher");
      }
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }
    /// <summary>
    /// The dispatcher
    /// </summary>
    private int Dispatch(IntPtr dll_parman, IntPtr dll_cbWorkerData)
    {
      // The worker data pointer is passed through as a raw IntPtr. Only the manager is converted
      // to a managed type.
      XPRSparman parman = (XPRSparman)XPRSobject.findOrMakeObject(dll_parman);
      var userData = userContext;
      IntPtr cbWorkerData = dll_cbWorkerData;
      return userDelegate(parman, userData, cbWorkerData );
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_vContext">The reference handle</param>
    /// <param name="dll_parman">input prarameter Optimizer library manager</param>
    /// <param name="dll_cbWorkerData">input parameter Worker callback data</param>
    private static int DispatchFromDll(IntPtr dll_parman, IntPtr dll_vContext, IntPtr dll_cbWorkerData)
    {
      // The handle must belong to a PWQ_ErrorDispatcher, or the cast throws.
      var ctx = (PWQ_ErrorDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      return ctx.Dispatch(dll_parman, dll_cbWorkerData);
    }

    internal static DLLImports.PWQ_ErrorDllDelegate DllDelegate =
      new DLLImports.PWQ_ErrorDllDelegate(DispatchFromDll);
  }
  /// <summary>
  /// Class PWQ_SetupWorkerInParentDispatcher
  /// Dispatcher for Setup Worker In Parent Procedure
  /// </summary>
  internal class PWQ_SetupWorkerInParentDispatcher
  {
    /// <summary>
    /// PWQ_SetupWorkerInParentCallback
    /// </summary>
    internal PWQ_SetupWorkerInParentCallback userDelegate;
    /// <summary>
    /// userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// The constructor
    /// </summary>
    internal PWQ_SetupWorkerInParentDispatcher (PWQ_SetupWorkerInParentCallback del, Object ctx)
    {
      userDelegate = del;
      userContext = ctx;
      refCounterHandle = IntPtr.Zero;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_SetupWorkerInParentDispatcher");
      }
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }

    /// <summary>
    /// THe dispatcher
    /// </summary>
    /// <param name="dll_parman">XPRS library manager</param>
    /// <param name="dll_p_cbParentData">Pointer to Parent Callback Data</param>
    /// <param name="dll_p_cbChildData">Pointer to pointer to Child Callback Data</param>
    private int Dispatch(IntPtr dll_parman, IntPtr dll_p_cbParentData, ref IntPtr dll_p_cbChildData)
    {
      XPRSparman parman = (XPRSparman)XPRSobject.findOrMakeObject(dll_parman);
      var userData = userContext;
      IntPtr cbParentData = dll_p_cbParentData;
      // The child data pointer is seeded from native code and written back after the call. A
      // callback that does not assign it returns the original pointer unchanged.
      IntPtr cbChildData = dll_p_cbChildData;
      var ret = userDelegate(parman, userData, cbParentData, ref cbChildData);
      // The callback's new child data pointer only reaches native code through this assignment. An
      // exception in the callback skips it.
      dll_p_cbChildData = cbChildData;
      return ret;
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_vContext">userdefined context</param>
    /// <param name="dll_parman">XPRS library manager</param>
    /// <param name="dll_p_cbParentData">Pointer to Parent Callback Data</param>
    /// <param name="dll_p_cbChildData">Pointer to pointer to Child Callback Data</param>
    private static int DispatchFromDll(IntPtr dll_parman, IntPtr dll_vContext, IntPtr dll_p_cbParentData, ref IntPtr dll_p_cbChildData)
    {
      // The handle must belong to a PWQ_SetupWorkerInParentDispatcher. dll_p_cbChildData is
      // forwarded by reference so the child data chosen by the callback reaches native code.
      var ctx = (PWQ_SetupWorkerInParentDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      return ctx.Dispatch (dll_parman, dll_p_cbParentData, ref dll_p_cbChildData);
    }
    internal static DLLImports.PWQ_SetupWorkerInParentDllDelegate DllDelegate =
     new DLLImports.PWQ_SetupWorkerInParentDllDelegate(DispatchFromDll);
  }
  /// <summary>
  /// Class PWQ_SetupWorkerInThreadDispatcher
  /// Dispatcher for Setup Worker In Thread Procedure
  /// </summary>
  internal class PWQ_SetupWorkerInThreadDispatcher
  {
    /// <summary>
    /// PWQ_SetupWorkerInThreadCallback
    /// </summary>
    internal PWQ_SetupWorkerInThreadCallback userDelegate;
    /// <summary>
    /// userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// the constructor
    /// </summary>
    internal PWQ_SetupWorkerInThreadDispatcher (PWQ_SetupWorkerInThreadCallback del, Object ctx)
    {
      userDelegate = del;
      userContext = ctx;
      refCounterHandle = IntPtr.Zero;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_SetupWorkerInThreadDispatcher");
      }
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }

    /// <summary>
    /// The dispatcher
    /// </summary>
    /// <param name="dll_parman">XPRS library manager</param>
    /// <param name="dll_p_cbWorkerData">Pointer to Worker Callback Data</param>
    private int Dispatch(IntPtr dll_parman, ref IntPtr dll_p_cbWorkerData)
    {
      XPRSparman parman = (XPRSparman)XPRSobject.findOrMakeObject(dll_parman);
      var userData = userContext;
      // The worker data pointer makes a round trip. It is read from native code, possibly replaced
      // by the callback, then copied back on the next lines.
      IntPtr cbWorkerData = dll_p_cbWorkerData;
      var res =  userDelegate (parman, userData, ref cbWorkerData);
      // Skipped if the callback throws, so native code then keeps its original worker data
      // pointer.
      dll_p_cbWorkerData = cbWorkerData;
      return res;
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_vContext">userdefined context</param>
    /// <param name="dll_parman">XPRS library manager</param>
    /// <param name="dll_p_cbWorkerData">Pointer to Worker Callback Data</param>
    static int DispatchFromDll(IntPtr dll_parman, IntPtr dll_vContext, ref IntPtr dll_p_cbWorkerData)
    {
      // The handle must belong to a PWQ_SetupWorkerInThreadDispatcher. The worker data pointer is
      // forwarded by reference so the callback can replace it.
      var ctx = (PWQ_SetupWorkerInThreadDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      return ctx.Dispatch (dll_parman, ref dll_p_cbWorkerData);
    }

    internal static DLLImports.PWQ_SetupWorkerInThreadDllDelegate DllDelegate =
      new DLLImports.PWQ_SetupWorkerInThreadDllDelegate(DispatchFromDll);
  }
  /// <summary>
  /// Class PWQ_DeleteWorkerDispatcher
  /// Dispatcher for Delete Worker Procedure
  /// </summary>
  internal
  class PWQ_DeleteWorkerDispatcher
  {
    /// <summary>
    /// userdefined delegate
    /// </summary>
    internal PWQ_DeleteWorkerCallback userDelegate;
    /// <summary>
    /// userdefined context
    /// </summary>
    internal object userContext;
    /// <summary>
    /// refCounterHandle
    /// </summary>
    private IntPtr refCounterHandle;

    /// <summary>
    /// the constructor
    /// </summary>
    internal PWQ_DeleteWorkerDispatcher (PWQ_DeleteWorkerCallback del, Object ctx)
    {
      userDelegate = del;
      userContext = ctx;
      refCounterHandle = IntPtr.Zero;
    }

    internal IntPtr CreateReferenceCounterHandle()
    {
      if (refCounterHandle != IntPtr.Zero)
      {
        throw new XPRSException("Cannot re-create reference counter handle for PWQ_DeleteWorkerDispatcher");
      }
      return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
    }
    /// <summary>
    /// Reference counter handle
    /// </summary>
    internal IntPtr ReferenceCounterHandle
    {
      get
      {
        if (refCounterHandle == IntPtr.Zero)
        {
          CreateReferenceCounterHandle();
        }
        return refCounterHandle;
      }
    }

    /// <summary>
    /// Dispatcher to wrap from dll types to public API types
    /// </summary>
    int Dispatch(IntPtr dll_parman, IntPtr dll_cbWorkerData)
    {
      // The manager pointer is wrapped as for every other procedure. The worker data pointer is
      // passed through untouched.
      XPRSparman parman = (XPRSparman) XPRSobject.findOrMakeObject(dll_parman);
      var userData = userContext;
      IntPtr cbWorkerData = dll_cbWorkerData;

      return userDelegate(parman, userData, cbWorkerData);
    }

    /// <summary>
    /// Static method taking packing and unpacking userdefined callback context
    /// </summary>
    /// <param name="dll_vContext">userdefined context</param>
    /// <param name="dll_parman">XPRS library manager</param>
    static int DispatchFromDll(IntPtr dll_parman, IntPtr dll_vContext, IntPtr dll_cbWorkerData)
    {
      // The handle must belong to a PWQ_DeleteWorkerDispatcher, or the cast throws.
      var ctx = (PWQ_DeleteWorkerDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
      return ctx.Dispatch(dll_parman, dll_cbWorkerData);
    }
    internal static DLLImports.PWQ_DeleteWorkerDllDelegate DllDelegate =
      new DLLImports.PWQ_DeleteWorkerDllDelegate(DispatchFromDll);
  }
}
