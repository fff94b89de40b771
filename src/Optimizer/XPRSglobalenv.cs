using System;
using System.Text;
using System.Runtime.CompilerServices;

namespace Optimizer
{
  /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="GLOBALENV"]/*' />
  public partial class XPRSglobalenv : XPRSobject
  {
    /// <summary>
    /// Construct a XPRSglobalenv object.
    /// </summary>
    internal XPRSglobalenv(): base(false)
    {
      // Asks the native library for the environment pointer. A nonzero return throws before objPtr
      // is assigned, so this constructor never reaches addObject with an unset pointer.
      try
      {
        IntPtr l_objPtr;
        if(DLLImports.XPRS_ge_getglobalenv(out l_objPtr) != 0)
          throw new XPRSException("ERROR getting XPRSglobalenv pointer!");
        objPtr = l_objPtr;
        // Registration with addObject comes only after objPtr holds the native pointer, so
        // whatever addObject records sees a set pointer.
        addObject(this);
      }
      finally
      {
      }
    }

    /// <summary>
    /// Construct a XPRSglobalenv object from a ptr to a XPRSglobalenv object.
    /// </summary>
    internal XPRSglobalenv(IntPtr ptr) : base(false)
    {
      // Wraps an existing pointer as given. Unlike the parameterless constructor, it makes no
      // native call and does not call addObject.
      objPtr = ptr;
    }

    /// <summary>
    /// Destructor of XPRSglobalenv object - not implemented.
    /// </summary>
    public override void Destroy()
    {
    }

    /// <summary>
    /// The global environment is never null, so there is nothing to check.
    /// </summary>
    internal override void CheckNullObject()
    {
    }

    // Callback registration and removal

    /// <summary>
    /// Add an onCallbackAdded callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddUserCallbackAddedCallback(CallbackAddedCallback cb, object data, int priority)
    {
      this.CheckNullObject();
      // The dispatcher bundles the user delegate, the optional data and this environment. The
      // native side only sees the shared static CallbackAddedDispatcher.DllDelegate plus the
      // handle made on the next line, so the handle is what tells registrations apart.
      CallbackAddedDispatcherXPRSprob callbackAddedDispatcherXPRSprob = new CallbackAddedDispatcherXPRSprob(cb, data, this);
      IntPtr userdataReferenceCounterHandle = callbackAddedDispatcherXPRSprob.CreateReferenceCounterHandle();
      int num = DLLImports.XPRS_ge_addcbuser_callback_added(CallbackAddedDispatcher.DllDelegate, userdataReferenceCounterHandle, priority);
      // The reference taken by CreateReferenceCounterHandle is released as soon as the native add
      // returns and before its code is checked, so the release happens on both success and
      // failure.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(userdataReferenceCounterHandle);
      if (num != 0)
      {
        // FromRetCode builds the exception from the native code, tied to this environment.
        throw XPRSException.FromRetCode(this, num);
      }
    }

    /// <summary>
    /// Add an onCallbackAdded callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddUserCallbackAddedCallback(CallbackAddedCallback cb, int priority)
    {
      this.AddUserCallbackAddedCallback(cb, null, priority);
    }

    /// <summary>
    /// Add an onCallbackAdded callback for the CALLBACK API at default priority.
    /// </summary>
    internal virtual void AddUserCallbackAddedCallback(CallbackAddedCallback cb, object data)
    {
      // In every shorter overload of the add methods, priority defaults to 1 and data defaults to
      // null.
      this.AddUserCallbackAddedCallback(cb, data, 1);
    }

    /// <summary>
    /// Add an onCallbackAdded callback for the CALLBACK API at default priority without data.
    /// </summary>
    internal virtual void AddUserCallbackAddedCallback(CallbackAddedCallback cb)
    {
      this.AddUserCallbackAddedCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all onCallbackAdded callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveUserCallbackAddedCallback(CallbackAddedCallback cb)
    {
      this.CheckNullObject();
      int num = 0;
      // First pass: all array arguments are null with size 0, so the call only writes into num how
      // many handles are registered for this dispatcher.
      int num2 = DLLImports.XPRS_ge_getcbarrayuser_callback_added_witharraysizes(CallbackAddedDispatcher.DllDelegate, IntPtr.Zero, out num, 0, null, 0L, null, 0L, null, 0L);
      // The array is sized from the count. If the first call failed, no removal happens: the loop
      // either does not run or breaks at once, and the error is thrown after it.
      IntPtr[] array = new IntPtr[num];
      if (num2 == 0)
      {
        // Second pass hands over the array and its length to receive the user-data handles. num is
        // written again with the count the native side reports.
        num2 = DLLImports.XPRS_ge_getcbarrayuser_callback_added_witharraysizes(CallbackAddedDispatcher.DllDelegate, IntPtr.Zero, out num, num, null, 0L, array, num, null, 0L);
      }
      for (int i = 0; i < num; i++)
      {
        // The first failing removal stops the loop, so later matching handles stay registered. The
        // error is thrown after the loop.
        if (num2 != 0)
        {
          break;
        }
        // A null cb matches every handle, which is how RemoveUserCallbackAddedCallbacks clears the
        // list. Otherwise the handle is turned back into its dispatcher and the stored delegate is
        // compared with ==, which for delegates compares targets and methods. A delegate of
        // another type becomes null through as and never matches a non-null cb. Example: with
        // three handles where only the second wraps cb, only array[1] is removed.
        if (cb == null || (((CallbackAddedDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(array[i])).userDelegate as CallbackAddedCallback) == cb)
        {
          num2 = DLLImports.XPRS_ge_removecbuser_callback_added(CallbackAddedDispatcher.DllDelegate, array[i]);
        }
      }
      if (num2 != 0)
      {
        throw XPRSException.FromRetCode(this, num2);
      }
    }

    /// <summary>
    /// Remove all onCallbackAdded callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveUserCallbackAddedCallbacks()
    {
      // Passing null takes the match-everything branch of the removal loop.
      this.RemoveUserCallbackAddedCallback(null);
    }

    /// <summary>
    /// Add an onCallbackRemoved callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb, object data, int priority)
    {
      this.CheckNullObject();
      // Same dispatcher, handle, native add and release sequence as AddUserCallbackAddedCallback,
      // for the callback-removed list.
      CallbackRemovedDispatcherXPRSprob callbackRemovedDispatcherXPRSprob = new CallbackRemovedDispatcherXPRSprob(cb, data, this);
      IntPtr userdataReferenceCounterHandle = callbackRemovedDispatcherXPRSprob.CreateReferenceCounterHandle();
      int num = DLLImports.XPRS_ge_addcbuser_callback_removed(CallbackRemovedDispatcher.DllDelegate, userdataReferenceCounterHandle, priority);
      // Released before the return code is checked, as in the other add methods.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(userdataReferenceCounterHandle);
      if (num != 0)
      {
        throw XPRSException.FromRetCode(this, num);
      }
    }

    /// <summary>
    /// Add an onCallbackRemoved callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb, int priority)
    {
      this.AddUserCallbackRemovedCallback(cb, null, priority);
    }

    /// <summary>
    /// Add an onCallbackRemoved callback for the CALLBACK API at default priority.
    /// </summary>
    internal virtual void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb, object data)
    {
      this.AddUserCallbackRemovedCallback(cb, data, 1);
    }

    /// <summary>
    /// Add an onCallbackRemoved callback for the CALLBACK API at default priority without data.
    /// </summary>
    internal virtual void AddUserCallbackRemovedCallback(CallbackRemovedCallback cb)
    {
      this.AddUserCallbackRemovedCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all onCallbackRemoved callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveUserCallbackRemovedCallback(CallbackRemovedCallback cb)
    {
      this.CheckNullObject();
      int num = 0;
      // Same two-pass count-then-fill query as RemoveUserCallbackAddedCallback, against the
      // callback-removed list.
      int num2 = DLLImports.XPRS_ge_getcbarrayuser_callback_removed_witharraysizes(CallbackRemovedDispatcher.DllDelegate, IntPtr.Zero, out num, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array = new IntPtr[num];
      if (num2 == 0)
      {
        num2 = DLLImports.XPRS_ge_getcbarrayuser_callback_removed_witharraysizes(CallbackRemovedDispatcher.DllDelegate, IntPtr.Zero, out num, num, null, 0L, array, num, null, 0L);
      }
      for (int i = 0; i < num; i++)
      {
        if (num2 != 0)
        {
          break;
        }
        // A null cb removes every handle; otherwise only handles whose dispatcher holds an equal
        // CallbackRemovedCallback are removed.
        if (cb == null || (((CallbackRemovedDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(array[i])).userDelegate as CallbackRemovedCallback) == cb)
        {
          num2 = DLLImports.XPRS_ge_removecbuser_callback_removed(CallbackRemovedDispatcher.DllDelegate, array[i]);
        }
      }
      if (num2 != 0)
      {
        throw XPRSException.FromRetCode(this, num2);
      }
    }

    /// <summary>
    /// Remove all onCallbackRemoved callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveUserCallbackRemovedCallbacks()
    {
      this.RemoveUserCallbackRemovedCallback(null);
    }

    /// <summary>
    /// Add an onObjectDestroyed callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddObjectDestroyedCallback(ObjectDestroyedCallback cb, object data, int priority)
    {
      this.CheckNullObject();
      // Same add sequence, for object-destroyed callbacks; priority and data come from the caller
      // or the shorter overloads.
      ObjectDestroyedDispatcherXPRSprob objectDestroyedDispatcherXPRSprob = new ObjectDestroyedDispatcherXPRSprob(cb, data, this);
      IntPtr userdataReferenceCounterHandle = objectDestroyedDispatcherXPRSprob.CreateReferenceCounterHandle();
      int num = DLLImports.XPRS_ge_addcbobject_destroyed(ObjectDestroyedDispatcher.DllDelegate, userdataReferenceCounterHandle, priority);
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(userdataReferenceCounterHandle);
      if (num != 0)
      {
        throw XPRSException.FromRetCode(this, num);
      }
    }

    /// <summary>
    /// Add an onObjectDestroyed callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddObjectDestroyedCallback(ObjectDestroyedCallback cb, int priority)
    {
      this.AddObjectDestroyedCallback(cb, null, priority);
    }

    /// <summary>
    /// Add an onObjectDestroyed callback for the CALLBACK API at default priority.
    /// </summary>
    internal virtual void AddObjectDestroyedCallback(ObjectDestroyedCallback cb, object data)
    {
      this.AddObjectDestroyedCallback(cb, data, 1);
    }

    /// <summary>
    /// Add an onObjectDestroyed callback for the CALLBACK API at default priority without data.
    /// </summary>
    internal virtual void AddObjectDestroyedCallback(ObjectDestroyedCallback cb)
    {
      this.AddObjectDestroyedCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all onObjectDestroyed callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveObjectDestroyedCallback(ObjectDestroyedCallback cb)
    {
      this.CheckNullObject();
      int num = 0;
      // Count-only first pass for the object-destroyed list; the handles are fetched by the second
      // call.
      int num2 = DLLImports.XPRS_ge_getcbarrayobject_destroyed_witharraysizes(ObjectDestroyedDispatcher.DllDelegate, IntPtr.Zero, out num, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array = new IntPtr[num];
      if (num2 == 0)
      {
        num2 = DLLImports.XPRS_ge_getcbarrayobject_destroyed_witharraysizes(ObjectDestroyedDispatcher.DllDelegate, IntPtr.Zero, out num, num, null, 0L, array, num, null, 0L);
      }
      for (int i = 0; i < num; i++)
      {
        if (num2 != 0)
        {
          break;
        }
        // The first nonzero removal code ends matching, and the exception is raised after the
        // loop.
        if (cb == null || (((ObjectDestroyedDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(array[i])).userDelegate as ObjectDestroyedCallback) == cb)
        {
          num2 = DLLImports.XPRS_ge_removecbobject_destroyed(ObjectDestroyedDispatcher.DllDelegate, array[i]);
        }
      }
      if (num2 != 0)
      {
        throw XPRSException.FromRetCode(this, num2);
      }
    }

    /// <summary>
    /// Remove all onObjectDestroyed callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveObjectDestroyedCallbacks()
    {
      this.RemoveObjectDestroyedCallback(null);
    }

    /// <summary>
    /// Add an onThreadEvent callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddThreadEventCallback(ThreadEventCallback cb, object data, int priority)
    {
      this.CheckNullObject();
      // Same add sequence, for thread-event callbacks.
      ThreadEventDispatcherXPRSprob threadEventDispatcherXPRSprob = new ThreadEventDispatcherXPRSprob(cb, data, this);
      IntPtr userdataReferenceCounterHandle = threadEventDispatcherXPRSprob.CreateReferenceCounterHandle();
      int num = DLLImports.XPRS_ge_addcbthread_event(ThreadEventDispatcher.DllDelegate, userdataReferenceCounterHandle, priority);
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(userdataReferenceCounterHandle);
      if (num != 0)
      {
        throw XPRSException.FromRetCode(this, num);
      }
    }

    /// <summary>
    /// Add an onThreadEvent callback for the CALLBACK API.
    /// </summary>
    internal virtual void AddThreadEventCallback(ThreadEventCallback cb, int priority)
    {
      this.AddThreadEventCallback(cb, null, priority);
    }

    /// <summary>
    /// Add an onThreadEvent callback for the CALLBACK API at default priority.
    /// </summary>
    internal virtual void AddThreadEventCallback(ThreadEventCallback cb, object data)
    {
      this.AddThreadEventCallback(cb, data, 1);
    }

    /// <summary>
    /// Add an onThreadEvent callback for the CALLBACK API at default priority without data.
    /// </summary>
    internal virtual void AddThreadEventCallback(ThreadEventCallback cb)
    {
      this.AddThreadEventCallback(cb, null, 1);
    }

    /// <summary>
    /// Remove one or all onThreadEvent callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveThreadEventCallback(ThreadEventCallback cb)
    {
      this.CheckNullObject();
      int num = 0;
      // Two-pass handle query for the thread-event list, then removal of matching handles.
      int num2 = DLLImports.XPRS_ge_getcbarraythread_event_witharraysizes(ThreadEventDispatcher.DllDelegate, IntPtr.Zero, out num, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array = new IntPtr[num];
      if (num2 == 0)
      {
        num2 = DLLImports.XPRS_ge_getcbarraythread_event_witharraysizes(ThreadEventDispatcher.DllDelegate, IntPtr.Zero, out num, num, null, 0L, array, num, null, 0L);
      }
      for (int i = 0; i < num; i++)
      {
        if (num2 != 0)
        {
          break;
        }
        // A null cb clears the thread-event list; a non-null cb removes every handle holding an
        // equal delegate, not just the first.
        if (cb == null || (((ThreadEventDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(array[i])).userDelegate as ThreadEventCallback) == cb)
        {
          num2 = DLLImports.XPRS_ge_removecbthread_event(ThreadEventDispatcher.DllDelegate, array[i]);
        }
      }
      if (num2 != 0)
      {
        throw XPRSException.FromRetCode(this, num2);
      }
    }

    /// <summary>
    /// Remove all onThreadEvent callbacks for the CALLBACK API.
    /// </summary>
    internal virtual void RemoveThreadEventCallbacks()
    {
      this.RemoveThreadEventCallback(null);
    }

    /// <summary>
    /// Public override, unlike the internal add methods above. Otherwise it runs the same
    /// dispatcher, handle, native add and release sequence, for message handlers.
    /// </summary>
    public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data, int priority)
    {
      this.CheckNullObject();
      MsgHandlerDispatcherXPRSprob msgHandlerDispatcherXPRSprob = new MsgHandlerDispatcherXPRSprob(cb, data, this);
      IntPtr userdataReferenceCounterHandle = msgHandlerDispatcherXPRSprob.CreateReferenceCounterHandle();
      int num = DLLImports.XPRS_ge_addcbmsghandler(MsgHandlerDispatcher.DllDelegate, userdataReferenceCounterHandle, priority);
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(userdataReferenceCounterHandle);
      if (num != 0)
      {
        throw XPRSException.FromRetCode(this, num);
      }
    }

    /// <summary>
    /// Shorter overloads forward with null data or the default priority 1.
    /// </summary>
    public override void AddMsgHandlerCallback(MsgHandlerCallback cb, int priority)
    {
      this.AddMsgHandlerCallback(cb, null, priority);
    }

    public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data)
    {
      this.AddMsgHandlerCallback(cb, data, 1);
    }

    public override void AddMsgHandlerCallback(MsgHandlerCallback cb)
    {
      this.AddMsgHandlerCallback(cb, null, 1);
    }

    public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
    {
      this.CheckNullObject();
      int num = 0;
      // Same two-pass query for the message-handler list; RemoveMsgHandlerCallbacks reaches this
      // with null to remove every handler.
      int num2 = DLLImports.XPRS_ge_getcbarraymsghandler_witharraysizes(MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out num, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array = new IntPtr[num];
      if (num2 == 0)
      {
        num2 = DLLImports.XPRS_ge_getcbarraymsghandler_witharraysizes(MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out num, num, null, 0L, array, num, null, 0L);
      }
      for (int i = 0; i < num; i++)
      {
        if (num2 != 0)
        {
          break;
        }
        if (cb == null || (((MsgHandlerDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(array[i])).userDelegate as MsgHandlerCallback) == cb)
        {
          num2 = DLLImports.XPRS_ge_removecbmsghandler(MsgHandlerDispatcher.DllDelegate, array[i]);
        }
      }
      if (num2 != 0)
      {
        throw XPRSException.FromRetCode(this, num2);
      }
    }

    public override void RemoveMsgHandlerCallbacks()
    {
      this.RemoveMsgHandlerCallback(null);
    }

    /// <preliminary />
    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="BEGINLICENSING"]/*' />
    static internal void BeginLicensing(out bool p_notyet)
    {
      int num;
      // The out value is a flag: any nonzero num makes p_notyet true. For example, 1 gives true
      // and 0 gives false.
      int num2 = DLLImports.XPRSbeginlicensing(out num);
      if (num2 != 0)
      {
        // Static members have no instance for FromRetCode, so the message carries the raw code,
        // for example "Error 5 returned by XPRSbeginlicensing".
        throw new XPRSException("Error " + num2 + " returned by XPRSbeginlicensing");
      }
      p_notyet = (num != 0);
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="BEGINLICENSING"]/*' />
    static public bool BeginLicensing()
    {
      bool flag;
      XPRSglobalenv.BeginLicensing(out flag);
      return flag;
    }

    /// <preliminary />
    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="ENDLICENSING"]/*' />
    static public void EndLicensing()
    {
      // Same error convention as BeginLicensing; no field of this class changes.
      int num = DLLImports.XPRSendlicensing();
      if (num != 0)
      {
        throw new XPRSException("Error " + num + " returned by XPRSendlicensing");
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="setCheckedMode"]/*' />
    /// <param name="checkedmode">0: turn off the checked mode; 1: turn on checked mode</param>
    public void SetCheckedMode(bool checkedmode)
    {
      this.CheckNullObject();
      try
      {
        // The bool is sent as the integer 1 or 0.
        int num = DLLImports.XPRSsetcheckedmode(checkedmode ? 1 : 0);
        // ConsumeCBException runs before the return code is checked. If it throws, that exception
        // is the one the caller sees, rather than one built from num.
        base.ConsumeCBException();
        if (num != 0)
        {
          throw XPRSException.FromRetCode(this, num);
        }
      }
      finally
      {
        // GC.KeepAlive keeps this wrapper reachable until the native call has returned, so it
        // cannot be collected or finalized mid-call. Being in finally, it also runs on the
        // throwing paths.
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getCheckedMode"]/*' />
    public void GetCheckedMode(out bool p_checkedmode)
    {
      this.CheckNullObject();
      try
      {
        int num;
        int num2 = DLLImports.XPRSgetcheckedmode(out num);
        base.ConsumeCBException();
        if (num2 != 0)
        {
          throw XPRSException.FromRetCode(this, num2);
        }
        // Any nonzero native value reads as true.
        p_checkedmode = (num != 0);
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getCheckedMode"]/*' />
    public bool GetCheckedMode()
    {
      bool flag;
      this.GetCheckedMode(out flag);
      return flag;
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getBanner"]/*' />
    public void GetBanner(out string banner)
    {
      this.CheckNullObject();
      // The builder's capacity of 512 is what is passed as the buffer size on the next line, so
      // the native side is told the buffer holds that many characters.
      StringBuilder stringBuilder = new StringBuilder(512);
      try
      {
        int num = DLLImports.XPRSgetbanner_witharraysizes(stringBuilder, (stringBuilder == null) ? 0 : stringBuilder.Capacity);
        base.ConsumeCBException();
        if (num != 0)
        {
          throw XPRSException.FromRetCode(this, num);
        }
        banner = stringBuilder.ToString();
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getBanner"]/*' />
    public string GetBanner()
    {
      string text;
      this.GetBanner(out text);
      return text;
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="xpersrv_getGitBanner"]/*' />
    internal void GetGitBanner(out string banner)
    {
      this.CheckNullObject();
      // Same pattern and 512 capacity as GetBanner, but it calls the git-banner native function
      // and is internal.
      StringBuilder stringBuilder = new StringBuilder(512);
      try
      {
        int num = DLLImports.XPRSgetgitbanner_witharraysizes(stringBuilder, (stringBuilder == null) ? 0 : stringBuilder.Capacity);
        base.ConsumeCBException();
        if (num != 0)
        {
          throw XPRSException.FromRetCode(this, num);
        }
        banner = stringBuilder.ToString();
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getVersion"]/*' />
    static public void GetVersion(out string version)
    {
      // Only 16 characters of capacity are given for the version string, much less than the banner
      // buffers.
      StringBuilder stringBuilder = new StringBuilder(16);
      int num = DLLImports.XPRSgetversion_witharraysizes(stringBuilder, (stringBuilder == null) ? 0 : stringBuilder.Capacity);
      if (num != 0)
      {
        throw new XPRSException("Error " + num + " returned by XPRSgetversion");
      }
      version = stringBuilder.ToString();
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getVersion"]/*' />
    static public string GetVersion()
    {
      string text;
      XPRSglobalenv.GetVersion(out text);
      return text;
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getVersionNumbers"]/*' />
    static public void GetVersionNumbers(out int p_major, out int p_minor, out int p_build)
    {
      int num;
      int num2;
      int num3;
      // Three integers come back in one call and are copied to the outputs only after the return
      // code is zero.
      int num4 = DLLImports.XPRSgetversionnumbers(out num, out num2, out num3);
      if (num4 != 0)
      {
        throw new XPRSException("Error " + num4 + " returned by XPRSgetversionnumbers");
      }
      p_major = num;
      p_minor = num2;
      p_build = num3;
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getDaysLeft"]/*' />
    public void GetDaysLeft(out int p_daysleft)
    {
      this.CheckNullObject();
      try
      {
        int num;
        // The count is returned as the native side reports it, with no range check here.
        int num2 = DLLImports.XPRSgetdaysleft(out num);
        base.ConsumeCBException();
        if (num2 != 0)
        {
          throw XPRSException.FromRetCode(this, num2);
        }
        p_daysleft = num;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getDaysLeft"]/*' />
    public int GetDaysLeft()
    {
      int num;
      this.GetDaysLeft(out num);
      return num;
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="featureQuery"]/*' />
    public void FeatureQuery(string feature, out int p_status)
    {
      this.CheckNullObject();
      try
      {
        int num;
        // feature is passed straight to the native call, and p_status is the raw native status,
        // not interpreted here.
        int num2 = DLLImports.XPRSfeaturequery(feature, out num);
        base.ConsumeCBException();
        if (num2 != 0)
        {
          throw XPRSException.FromRetCode(this, num2);
        }
        p_status = num;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getRecordingErrorMessage"]/*' />
    static internal void GetRecordingErrorMessage(out string msg, int len)
    {
      StringBuilder stringBuilder = new StringBuilder(1024);
      int num = len;
      // The builder capacity of 1024 and the caller's len are passed as separate arguments, so len
      // does not size the buffer.
      int num2 = DLLImports.XPRSgetrecordingerrmsg_witharraysizes(stringBuilder, (stringBuilder == null) ? 0 : stringBuilder.Capacity, num);
      if (num2 != 0)
      {
        throw new XPRSException("Error " + num2 + " returned by XPRSgetrecordingerrmsg");
      }
      msg = stringBuilder.ToString();
    }

    /// <summary>
    /// The attribute only makes the compiler warn callers; the call itself still goes through to
    /// the native function.
    /// </summary>
    [Obsolete("Obsolete since version 47.00")]
    // <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="xpersrv_setArchConsistency"]/*' />
    // <param name="consistent">0: turn off the audit mode; 1: turn on audit mode</param>
    public void SetArchConsistency(int consistent)
    {
      this.CheckNullObject();
      try
      {
        // consistent is forwarded unchanged, with no check of its value here.
        int num = DLLImports.XPRS_ge_setarchconsistency(consistent);
        base.ConsumeCBException();
        if (num != 0)
        {
          throw XPRSException.FromRetCode(this, num);
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="setDebugMode"]/*' />
    /// <param name="debugmode">0: turn off various controls; 1: turn on ...; 2: turn on ...; other values are ignored</param>
    public void SetDebugMode(int debugmode)
    {
      this.CheckNullObject();
      try
      {
        // debugmode is forwarded without validation; which values take effect is decided by the
        // native side.
        int num = DLLImports.XPRS_ge_setdebugmode(debugmode);
        base.ConsumeCBException();
        if (num != 0)
        {
          throw XPRSException.FromRetCode(this, num);
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getDebugMode"]/*' />
    public void GetDebugMode(out int p_debugmode)
    {
      this.CheckNullObject();
      try
      {
        int num;
        int num2 = DLLImports.XPRS_ge_getdebugmode(out num);
        base.ConsumeCBException();
        if (num2 != 0)
        {
          throw XPRSException.FromRetCode(this, num2);
        }
        p_debugmode = num;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="xpersrv_getLastError"]/*' />
    internal void GetLastError(out int p_msgcode, out string msg, int maxbytes, out int p_nbytes)
    {
      this.CheckNullObject();
      int num;
      // maxbytes sets the builder capacity and is passed again as its own argument, so both
      // describe the same limit. p_nbytes receives a byte count reported by the native side.
      StringBuilder stringBuilder = new StringBuilder(maxbytes);
      try
      {
        int num2 = maxbytes;
        int num3;
        int num4 = DLLImports.XPRS_ge_getlasterror_witharraysizes(out num, stringBuilder, (stringBuilder == null) ? 0 : stringBuilder.Capacity, num2, out num3);
        base.ConsumeCBException();
        if (num4 != 0)
        {
          // Unlike most instance wrappers, a failure here throws a plain exception with the code
          // in its text instead of going through FromRetCode.
          throw new XPRSException("Error " + num4 + " returned by XPRS_ge_getlasterror");
        }
        p_msgcode = num;
        msg = stringBuilder.ToString();
        p_nbytes = num3;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    public override string GetLastError()
    {
      string text;
      int num = 0;
      // 2048 is the message buffer size used by both public overloads; this one drops the message
      // code and byte count.
      int num2 = 2048;
      int num3 = 0;
      this.GetLastError(out num, out text, num2, out num3);
      return text;
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getLastError"]/*' />
    public string GetLastError(out int p_msgcode)
    {
      string text;
      // Same 2048 limit; only the message code is handed back to the caller, and the byte count is
      // dropped.
      int num = 2048;
      int num2 = 0;
      this.GetLastError(out p_msgcode, out text, num, out num2);
      return text;
    }

    /// <preliminary />
    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="setComputeAllowed"]/*' />
    public void SetComputeAllowed(AllowCompute allow)
    {
      this.CheckNullObject();
      try
      {
        // The enum is sent as its underlying int.
        int num = DLLImports.XPRS_ge_setcomputeallowed((int) allow);
        base.ConsumeCBException();
        if (num != 0)
        {
          throw XPRSException.FromRetCode(this, num);
        }
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <preliminary />
    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getComputeAllowed"]/*' />
    internal void GetComputeAllowed(out AllowCompute p_allow)
    {
      this.CheckNullObject();
      try
      {
        int num;
        int num2 = DLLImports.XPRS_ge_getcomputeallowed(out num);
        base.ConsumeCBException();
        if (num2 != 0)
        {
          throw XPRSException.FromRetCode(this, num2);
        }
        // The int is cast back to AllowCompute without a check, so a value with no named member
        // still becomes an AllowCompute.
        p_allow = (AllowCompute) num;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <preliminary />
    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="getComputeAllowed"]/*' />
    public AllowCompute GetComputeAllowed()
    {
      AllowCompute allowCompute;
      this.GetComputeAllowed(out allowCompute);
      return allowCompute;
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="nlpGetBanner"]/*' />
    internal void NlpGetBanner(out string banner)
    {
      this.CheckNullObject();
      // Uses a 256-character buffer, half the size used by GetBanner.
      StringBuilder stringBuilder = new StringBuilder(256);
      try
      {
        int num = DLLImports.XPRSnlpgetbanner_witharraysizes(stringBuilder, (stringBuilder == null) ? 0 : stringBuilder.Capacity);
        base.ConsumeCBException();
        if (num != 0)
        {
          throw XPRSException.FromRetCode(this, num);
        }
        banner = stringBuilder.ToString();
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <include file='Doc/xprssrv_glb.xml' path='XPRSSRV_GLB/DOC[@name="copyCallbacks"]/*' />
    public void CopyCallbacks(XPRSglobalenv src)
    {
      // Runs one block per callback kind, in the order added, removed, object-destroyed,
      // thread-event, message-handler. Each block reads the registered handles and their
      // priorities from the native list, throws if that fails, clears this environment's
      // registrations of that kind, then re-adds each handle with its recorded priority.
      this.CheckNullObject();
      int num = 0;
      // First pass returns only the count.
      int num2 = DLLImports.XPRS_ge_getcbarrayuser_callback_added_witharraysizes(CallbackAddedDispatcher.DllDelegate, IntPtr.Zero, out num, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array = new IntPtr[num];
      int[] array2 = new int[num];
      if (num2 == 0)
      {
        // Second pass fills array with handles and array2 with each handle's priority, index for
        // index.
        num2 = DLLImports.XPRS_ge_getcbarrayuser_callback_added_witharraysizes(CallbackAddedDispatcher.DllDelegate, IntPtr.Zero, out num, num, null, 0L, array, num, array2, num);
      }
      if (num2 != 0)
      {
        // A read failure throws before anything is removed, so this kind's registrations stay as
        // they were.
        throw XPRSException.FromRetCode(src, num2);
      }
      // Removal comes after the snapshot is taken, so the handles to re-add are already held in
      // array and array2.
      this.RemoveUserCallbackAddedCallbacks();
      int num3 = 0;
      // Re-adding stops at the first nonzero code. Example: with four handles and a failure on the
      // third, the first two are back, the rest are not, and the exception skips every later kind.
      while (num3 < num && num2 == 0)
      {
        // The stored handle is passed as is, with no new dispatcher and no
        // CreateReferenceCounterHandle call, unlike the add methods.
        num2 = DLLImports.XPRS_ge_addcbuser_callback_added(CallbackAddedDispatcher.DllDelegate, array[num3], array2[num3]);
        num3++;
      }
      if (num2 != 0)
      {
        throw XPRSException.FromRetCode(this, num2);
      }
      // Same read, clear and re-add block for callback-removed handles.
      int num4 = 0;
      int num5 = DLLImports.XPRS_ge_getcbarrayuser_callback_removed_witharraysizes(CallbackRemovedDispatcher.DllDelegate, IntPtr.Zero, out num4, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array3 = new IntPtr[num4];
      int[] array4 = new int[num4];
      if (num5 == 0)
      {
        num5 = DLLImports.XPRS_ge_getcbarrayuser_callback_removed_witharraysizes(CallbackRemovedDispatcher.DllDelegate, IntPtr.Zero, out num4, num4, null, 0L, array3, num4, array4, num4);
      }
      if (num5 != 0)
      {
        throw XPRSException.FromRetCode(src, num5);
      }
      this.RemoveUserCallbackRemovedCallbacks();
      for (int i = 0; i < num4 && num5 == 0; i++)
      {
        num5 = DLLImports.XPRS_ge_addcbuser_callback_removed(CallbackRemovedDispatcher.DllDelegate, array3[i], array4[i]);
      }
      if (num5 != 0)
      {
        throw XPRSException.FromRetCode(this, num5);
      }
      // Same block for object-destroyed handles, reached only if the two earlier kinds succeeded.
      int num6 = 0;
      int num7 = DLLImports.XPRS_ge_getcbarrayobject_destroyed_witharraysizes(ObjectDestroyedDispatcher.DllDelegate, IntPtr.Zero, out num6, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array5 = new IntPtr[num6];
      int[] array6 = new int[num6];
      if (num7 == 0)
      {
        num7 = DLLImports.XPRS_ge_getcbarrayobject_destroyed_witharraysizes(ObjectDestroyedDispatcher.DllDelegate, IntPtr.Zero, out num6, num6, null, 0L, array5, num6, array6, num6);
      }
      if (num7 != 0)
      {
        throw XPRSException.FromRetCode(src, num7);
      }
      this.RemoveObjectDestroyedCallbacks();
      int num8 = 0;
      while (num8 < num6 && num7 == 0)
      {
        num7 = DLLImports.XPRS_ge_addcbobject_destroyed(ObjectDestroyedDispatcher.DllDelegate, array5[num8], array6[num8]);
        num8++;
      }
      if (num7 != 0)
      {
        throw XPRSException.FromRetCode(this, num7);
      }
      // Same block for thread-event handles.
      int num9 = 0;
      int num10 = DLLImports.XPRS_ge_getcbarraythread_event_witharraysizes(ThreadEventDispatcher.DllDelegate, IntPtr.Zero, out num9, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array7 = new IntPtr[num9];
      int[] array8 = new int[num9];
      if (num10 == 0)
      {
        num10 = DLLImports.XPRS_ge_getcbarraythread_event_witharraysizes(ThreadEventDispatcher.DllDelegate, IntPtr.Zero, out num9, num9, null, 0L, array7, num9, array8, num9);
      }
      if (num10 != 0)
      {
        throw XPRSException.FromRetCode(src, num10);
      }
      this.RemoveThreadEventCallbacks();
      for (int j = 0; j < num9 && num10 == 0; j++)
      {
        num10 = DLLImports.XPRS_ge_addcbthread_event(ThreadEventDispatcher.DllDelegate, array7[j], array8[j]);
      }
      if (num10 != 0)
      {
        throw XPRSException.FromRetCode(this, num10);
      }
      // Last block, for message-handler handles, using the public RemoveMsgHandlerCallbacks to
      // clear before re-adding.
      int num11 = 0;
      int num12 = DLLImports.XPRS_ge_getcbarraymsghandler_witharraysizes(MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out num11, 0, null, 0L, null, 0L, null, 0L);
      IntPtr[] array9 = new IntPtr[num11];
      int[] array10 = new int[num11];
      if (num12 == 0)
      {
        num12 = DLLImports.XPRS_ge_getcbarraymsghandler_witharraysizes(MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out num11, num11, null, 0L, array9, num11, array10, num11);
      }
      if (num12 != 0)
      {
        throw XPRSException.FromRetCode(src, num12);
      }
      this.RemoveMsgHandlerCallbacks();
      for (int k = 0; k < num11 && num12 == 0; k++)
      {
        num12 = DLLImports.XPRS_ge_addcbmsghandler(MsgHandlerDispatcher.DllDelegate, array9[k], array10[k]);
      }
      if (num12 != 0)
      {
        throw XPRSException.FromRetCode(this, num12);
      }
    }
  }
}
