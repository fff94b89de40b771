/*
 * Routes calls from the native optimizer library into managed user delegates, one pair of classes
 * per callback event. Each abstract dispatcher registers itself with the shared
 * XPRS.CbDispatchersRefCounter to obtain an IntPtr handle, and the native side hands that handle
 * back as the context argument. The static DllDelegate of each event type receives the native
 * call, turns the context handle back into the dispatcher instance and calls its abstract
 * Dispatch. The sealed XPRSprob subclasses hold the user's delegate and context object, wrap raw
 * pointers into managed objects through XPRSobject.findOrMakeObject, invoke the delegate and copy
 * any results back. Exceptions from the delegate are caught and stored on the owning object, and
 * callbacks that receive a problem pointer also interrupt that problem.
 */
using System;

namespace Optimizer
{
	/// <summary>
	/// Base for the callback-removed event; it owns the reference-counter handle for one
	/// registration and the object that collects exceptions thrown by the user's delegate.
	/// </summary>
	internal abstract class CallbackRemovedDispatcher
	{
		/// <summary>
		/// IntPtr.Zero means this dispatcher is not yet registered with the reference counter; once
		/// set it is never reset here, so a dispatcher maps to at most one handle.
		/// </summary>
		protected IntPtr refCounterHandle;
		/// <summary>
		/// Object on which exceptions raised inside the user's delegate are stored, since they are
		/// caught and not rethrown into native code.
		/// </summary>
		protected readonly XPRSobject userObj;
		internal CallbackRemovedDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Registers this dispatcher with the shared reference counter and returns the new handle;
		/// a second call throws XPRSException instead of creating a second handle for the same
		/// instance.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for CallbackRemovedDispatcher");
			}
			// The assignment stores the handle in the field and also supplies the return value, so
			// later reads of ReferenceCounterHandle see the same pointer.
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		/// <summary>
		/// Lazily registers on first read, so callers can take the handle without knowing whether
		/// CreateReferenceCounterHandle already ran; after that each read returns the stored value.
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
		/// Implemented by the subclass that knows the user's delegate type; it receives the native
		/// arguments with the context handle already removed.
		/// </summary>
		protected abstract void Dispatch(IntPtr dll_globenv, IntPtr dll_src_obj, string dll_callback_name, IntPtr dll_old_function_pointer, IntPtr dll_old_user_context);
		/// <summary>
		/// Static entry point whose signature matches the native callback; because it is static, a
		/// single delegate serves every instance and the context handle picks which one runs.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_globenv, IntPtr dll_vContext, IntPtr dll_src_obj, string dll_callback_name, IntPtr dll_old_function_pointer, IntPtr dll_old_user_context)
		{
			// The handle must have been produced by CreateReferenceCounterHandle on a
			// CallbackRemovedDispatcher; a handle for another dispatcher type would make this cast
			// throw.
			CallbackRemovedDispatcher cbObj = (CallbackRemovedDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
			cbObj.Dispatch(dll_globenv, dll_src_obj, dll_callback_name, dll_old_function_pointer, dll_old_user_context);
		}
		/// <summary>
		/// Held in a static field so the delegate stays reachable for the life of the type, which a
		/// function pointer passed to native code requires.
		/// </summary>
		internal static DLLImports.CallbackRemovedDllDelegate DllDelegate = new DLLImports.CallbackRemovedDllDelegate(DispatchFromDll);
	}
	sealed internal class CallbackRemovedDispatcherXPRSprob : CallbackRemovedDispatcher
	{
		/// <summary>
		/// Delegate supplied by the user; Dispatch calls it with the wrapped arguments and the
		/// stored context.
		/// </summary>
		internal CallbackRemovedCallback userDelegate;
		/// <summary>
		/// Arbitrary object given at registration and handed back unchanged on every call.
		/// </summary>
		internal object userContext;
		internal CallbackRemovedDispatcherXPRSprob(CallbackRemovedCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Wraps the global environment and source object pointers into managed objects, passes the
		/// callback name and the old function pointer and user context through unchanged, and
		/// stores any exception from the user delegate on userObj; no problem pointer is available
		/// here, so nothing is interrupted.
		/// </summary>
		protected override void Dispatch(IntPtr dll_globenv, IntPtr dll_src_obj, string dll_callback_name, IntPtr dll_old_function_pointer, IntPtr dll_old_user_context)
		{ try { XPRSglobalenv globenv = (XPRSglobalenv)XPRSobject.findOrMakeObject(dll_globenv); var localvar_context = this.userContext;XPRSobject src_obj = XPRSobject.findOrMakeObject(dll_src_obj); var localvar_callback_name = dll_callback_name;var localvar_old_function_pointer = dll_old_function_pointer;var localvar_old_user_context = dll_old_user_context;userDelegate(globenv, localvar_context, src_obj, localvar_callback_name, localvar_old_function_pointer, localvar_old_user_context);  } catch (System.Exception ex) { userObj.StoreCBException(ex); }
		}
	}
	/// <summary>
	/// Base for the object-destroyed event, built the same way as the other dispatchers: a one-time
	/// handle, a static native entry point and an abstract Dispatch.
	/// </summary>
	internal abstract class ObjectDestroyedDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal ObjectDestroyedDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Throws if a handle already exists; otherwise registers this instance and keeps the
		/// returned handle.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for ObjectDestroyedDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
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
		/// Receives the destroyed object's old pointer and the native integer flag saying whether
		/// it was a user object.
		/// </summary>
		protected abstract void Dispatch(IntPtr dll_globenv, IntPtr dll_old_obj_pointer, int dll_was_user_object);
		/// <summary>
		/// Recovers the dispatcher from the context handle and forwards the remaining arguments in
		/// their native order.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_globenv, IntPtr dll_vContext, IntPtr dll_old_obj_pointer, int dll_was_user_object)
		{
			ObjectDestroyedDispatcher cbObj = (ObjectDestroyedDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
			cbObj.Dispatch(dll_globenv, dll_old_obj_pointer, dll_was_user_object);
		}
		/// <summary>
		/// Static field keeps this entry point alive while native code can still call it.
		/// </summary>
		internal static DLLImports.ObjectDestroyedDllDelegate DllDelegate = new DLLImports.ObjectDestroyedDllDelegate(DispatchFromDll);
	}
	sealed internal class ObjectDestroyedDispatcherXPRSprob : ObjectDestroyedDispatcher
	{
		internal ObjectDestroyedCallback userDelegate;
		internal object userContext;
		internal ObjectDestroyedDispatcherXPRSprob(ObjectDestroyedCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// The old object pointer is passed through as a raw IntPtr rather than wrapped, and the
		/// integer flag becomes a bool by comparing with zero, so 1 or any other nonzero value
		/// gives true and 0 gives false; exceptions are stored on userObj without interrupting
		/// anything.
		/// </summary>
		protected override void Dispatch(IntPtr dll_globenv, IntPtr dll_old_obj_pointer, int dll_was_user_object)
		{ try { XPRSglobalenv globenv = (XPRSglobalenv)XPRSobject.findOrMakeObject(dll_globenv); var localvar_context = this.userContext;var localvar_old_obj_pointer = dll_old_obj_pointer;bool localvar_was_user_object = dll_was_user_object!=0;userDelegate(globenv, localvar_context, localvar_old_obj_pointer, localvar_was_user_object);  } catch (System.Exception ex) { userObj.StoreCBException(ex); }
		}
	}
	/// <summary>
	/// Base for thread start and stop notifications; it holds the one-time handle and the object
	/// that receives exceptions from the user's delegate.
	/// </summary>
	internal abstract class ThreadEventDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal ThreadEventDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// A dispatcher can be registered only once; repeating the call throws XPRSException.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for ThreadEventDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		/// <summary>
		/// First read registers the dispatcher; later reads return the cached handle.
		/// </summary>
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_globenv, IntPtr dll_thread_owner, int dll_isThreadStart);
		/// <summary>
		/// Native entry point: the second argument is the context handle, which is turned back into
		/// the ThreadEventDispatcher before Dispatch runs.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_globenv, IntPtr dll_vContext, IntPtr dll_thread_owner, int dll_isThreadStart)
		{
			ThreadEventDispatcher cbObj = (ThreadEventDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
			cbObj.Dispatch(dll_globenv, dll_thread_owner, dll_isThreadStart);
		}
		internal static DLLImports.ThreadEventDllDelegate DllDelegate = new DLLImports.ThreadEventDllDelegate(DispatchFromDll);
	}
	sealed internal class ThreadEventDispatcherXPRSprob : ThreadEventDispatcher
	{
		internal ThreadEventCallback userDelegate;
		internal object userContext;
		internal ThreadEventDispatcherXPRSprob(ThreadEventCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// The owning object pointer is wrapped through findOrMakeObject, and isThreadStart is true
		/// for any nonzero value, so a native 0 reports the end of a thread event and 1 its start;
		/// exceptions are stored and not rethrown.
		/// </summary>
		protected override void Dispatch(IntPtr dll_globenv, IntPtr dll_thread_owner, int dll_isThreadStart)
		{ try { XPRSglobalenv globenv = (XPRSglobalenv)XPRSobject.findOrMakeObject(dll_globenv); var localvar_context = this.userContext;XPRSobject thread_owner = XPRSobject.findOrMakeObject(dll_thread_owner); var localvar_isThreadStart = dll_isThreadStart!=0;userDelegate(globenv, localvar_context, thread_owner, localvar_isThreadStart);  } catch (System.Exception ex) { userObj.StoreCBException(ex); }
		}
	}
	/// <summary>
	/// Base for the callback that lets user code replace the branching object at a node; unlike the
	/// notification dispatchers, it returns a pointer to native code through an out parameter.
	/// </summary>
	internal abstract class ChangeBranchObjectDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal ChangeBranchObjectDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Registers this dispatcher once; an existing handle makes the call throw.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for ChangeBranchObjectDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		/// <summary>
		/// dll_p_newbranch carries the replacement branch object pointer back to native code;
		/// IntPtr.Zero stands for no replacement.
		/// </summary>
		protected abstract void Dispatch(IntPtr dll_cbprob, IntPtr dll_branch, out IntPtr dll_p_newbranch);
		/// <summary>
		/// The out parameter must be assigned on every path, which the subclass Dispatch does in
		/// both its normal and its exception branch.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, IntPtr dll_branch, out IntPtr dll_p_newbranch)
		{
			ChangeBranchObjectDispatcher cbObj = (ChangeBranchObjectDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			cbObj.Dispatch(dll_cbprob, dll_branch, out dll_p_newbranch);
		}
		/// <summary>
		/// Static so the native function pointer built from it stays valid as long as the type is
		/// loaded.
		/// </summary>
		internal static DLLImports.ChangeBranchObjectDllDelegate DllDelegate = new DLLImports.ChangeBranchObjectDllDelegate(DispatchFromDll);
	}
	sealed internal class ChangeBranchObjectDispatcherXPRSprob : ChangeBranchObjectDispatcher
	{
		internal ChangeBranchObjectCallback userDelegate;
		internal object userContext;
		internal ChangeBranchObjectDispatcherXPRSprob(ChangeBranchObjectCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Wraps the problem and the current branch, lets the user delegate produce a new branch,
		/// and returns its objPtr or IntPtr.Zero when the delegate gives null; the returned object
		/// then has isUserObject cleared. On an exception the out value becomes IntPtr.Zero, the
		/// exception is stored and the problem is interrupted with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, IntPtr dll_branch, out IntPtr dll_p_newbranch)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;XPRSbranchobject localvar_branch = (XPRSbranchobject)XPRSobject.findOrMakeObject(dll_branch); XPRSbranchobject localvar_p_newbranch;userDelegate(cbprob, localvar_p_context, localvar_branch, out localvar_p_newbranch); dll_p_newbranch =(localvar_p_newbranch==null)? IntPtr.Zero: localvar_p_newbranch.objPtr; if(localvar_p_newbranch != null){localvar_p_newbranch.isUserObject = false;}  } catch (System.Exception ex) { userObj.StoreCBException(ex); dll_p_newbranch = default(IntPtr); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the gap-notify callback, whose four targets are passed by reference so user code
	/// can read and change them.
	/// </summary>
	internal abstract class GapNotifyDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal GapNotifyDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Single registration per instance; a second attempt throws.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for GapNotifyDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		/// <summary>
		/// Each ref double is both input and output: native code supplies the current target and
		/// reads back whatever the subclass leaves in it.
		/// </summary>
		protected abstract void Dispatch(IntPtr dll_cbprob, ref double dll_p_relgapnotifytarget, ref double dll_p_absgapnotifytarget, ref double dll_p_absgapnotifyobjtarget, ref double dll_p_absgapnotifyboundtarget);
		/// <summary>
		/// Forwards the ref parameters straight through, so changes made by Dispatch reach the
		/// native caller's storage.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, ref double dll_p_relgapnotifytarget, ref double dll_p_absgapnotifytarget, ref double dll_p_absgapnotifyobjtarget, ref double dll_p_absgapnotifyboundtarget)
		{
			GapNotifyDispatcher cbObj = (GapNotifyDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			cbObj.Dispatch(dll_cbprob, ref dll_p_relgapnotifytarget, ref dll_p_absgapnotifytarget, ref dll_p_absgapnotifyobjtarget, ref dll_p_absgapnotifyboundtarget);
		}
		internal static DLLImports.GapNotifyDllDelegate DllDelegate = new DLLImports.GapNotifyDllDelegate(DispatchFromDll);
	}
	sealed internal class GapNotifyDispatcherXPRSprob : GapNotifyDispatcher
	{
		internal GapNotifyCallback userDelegate;
		internal object userContext;
		internal GapNotifyDispatcherXPRSprob(GapNotifyCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Copies the four targets into locals, lets the delegate change them by ref and writes all
		/// four back only after it returns; if the delegate sets the relative target to 0.05 and
		/// leaves the others, 0.05 and the three original values go back. If it throws, all four
		/// are set to 0, the exception is stored and the problem is interrupted with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, ref double dll_p_relgapnotifytarget, ref double dll_p_absgapnotifytarget, ref double dll_p_absgapnotifyobjtarget, ref double dll_p_absgapnotifyboundtarget)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;double localvar_p_relgapnotifytarget = dll_p_relgapnotifytarget;double localvar_p_absgapnotifytarget = dll_p_absgapnotifytarget;double localvar_p_absgapnotifyobjtarget = dll_p_absgapnotifyobjtarget;double localvar_p_absgapnotifyboundtarget = dll_p_absgapnotifyboundtarget;userDelegate(cbprob, localvar_p_context, ref localvar_p_relgapnotifytarget, ref localvar_p_absgapnotifytarget, ref localvar_p_absgapnotifyobjtarget, ref localvar_p_absgapnotifyboundtarget); dll_p_relgapnotifytarget=localvar_p_relgapnotifytarget;dll_p_absgapnotifytarget=localvar_p_absgapnotifytarget;dll_p_absgapnotifyobjtarget=localvar_p_absgapnotifyobjtarget;dll_p_absgapnotifyboundtarget=localvar_p_absgapnotifyboundtarget;  } catch (System.Exception ex) { userObj.StoreCBException(ex); dll_p_relgapnotifytarget = 0;dll_p_absgapnotifytarget = 0;dll_p_absgapnotifyobjtarget = 0;dll_p_absgapnotifyboundtarget = 0;DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the notification that reports a user solution by name together with a native status
	/// code.
	/// </summary>
	internal abstract class UserSolNotifyDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal UserSolNotifyDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Creates the handle at most once; a repeated call throws XPRSException.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for UserSolNotifyDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob, string dll_solname, int dll_status);
		/// <summary>
		/// The solution name arrives already marshalled as a managed string and is forwarded
		/// unchanged with the status.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, string dll_solname, int dll_status)
		{
			UserSolNotifyDispatcher cbObj = (UserSolNotifyDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			cbObj.Dispatch(dll_cbprob, dll_solname, dll_status);
		}
		internal static DLLImports.UserSolNotifyDllDelegate DllDelegate = new DLLImports.UserSolNotifyDllDelegate(DispatchFromDll);
	}
	sealed internal class UserSolNotifyDispatcherXPRSprob : UserSolNotifyDispatcher
	{
		internal UserSolNotifyCallback userDelegate;
		internal object userContext;
		internal UserSolNotifyDispatcherXPRSprob(UserSolNotifyCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Passes the solution name and the integer status to the delegate without interpretation;
		/// an exception is stored on userObj and the problem is interrupted with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, string dll_solname, int dll_status)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;var localvar_solname = dll_solname;int localvar_status = dll_status;userDelegate(cbprob, localvar_p_context, localvar_solname, localvar_status);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the tree-start callback, which carries the number of tree threads as an int.
	/// </summary>
	internal abstract class TreeStartDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal TreeStartDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Registers with the shared reference counter; calling it twice throws.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for TreeStartDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob, int dll_num_tree_threads);
		/// <summary>
		/// The context handle is the value returned by CreateReferenceCounterHandle for this
		/// dispatcher.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext, int dll_num_tree_threads)
		{
			TreeStartDispatcher cbObj = (TreeStartDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
			cbObj.Dispatch(dll_cbprob, dll_num_tree_threads);
		}
		internal static DLLImports.TreeStartDllDelegate DllDelegate = new DLLImports.TreeStartDllDelegate(DispatchFromDll);
	}
	sealed internal class TreeStartDispatcherXPRSprob : TreeStartDispatcher
	{
		internal TreeStartCallback userDelegate;
		internal object userContext;
		internal TreeStartDispatcherXPRSprob(TreeStartCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Forwards the thread count unchanged; a failing delegate leads to a stored exception and
		/// an interrupt with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, int dll_num_tree_threads)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;int localvar_num_tree_threads = dll_num_tree_threads;userDelegate(cbprob, localvar_p_context, localvar_num_tree_threads);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the tree-saving-memory callback, which receives only the problem pointer and the
	/// context handle.
	/// </summary>
	internal abstract class TreeSavingMemoryDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal TreeSavingMemoryDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// One handle per instance; re-registration throws.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for TreeSavingMemoryDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob);
		/// <summary>
		/// Looks up the dispatcher from the context handle and passes just the problem pointer on.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext)
		{
			TreeSavingMemoryDispatcher cbObj = (TreeSavingMemoryDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
			cbObj.Dispatch(dll_cbprob);
		}
		internal static DLLImports.TreeSavingMemoryDllDelegate DllDelegate = new DLLImports.TreeSavingMemoryDllDelegate(DispatchFromDll);
	}
	sealed internal class TreeSavingMemoryDispatcherXPRSprob : TreeSavingMemoryDispatcher
	{
		internal TreeSavingMemoryCallback userDelegate;
		internal object userContext;
		internal TreeSavingMemoryDispatcherXPRSprob(TreeSavingMemoryCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Wraps the problem pointer and calls the delegate with it and the stored context; an
		/// exception is stored and interrupts the problem with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;userDelegate(cbprob, localvar_p_context);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the tree-saved-memory callback, with the same two-argument shape as the
	/// saving-memory dispatcher.
	/// </summary>
	internal abstract class TreeSavedMemoryDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal TreeSavedMemoryDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Throws if this dispatcher already holds a handle.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for TreeSavedMemoryDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob);
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext)
		{
			TreeSavedMemoryDispatcher cbObj = (TreeSavedMemoryDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
			cbObj.Dispatch(dll_cbprob);
		}
		internal static DLLImports.TreeSavedMemoryDllDelegate DllDelegate = new DLLImports.TreeSavedMemoryDllDelegate(DispatchFromDll);
	}
	sealed internal class TreeSavedMemoryDispatcherXPRSprob : TreeSavedMemoryDispatcher
	{
		internal TreeSavedMemoryCallback userDelegate;
		internal object userContext;
		internal TreeSavedMemoryDispatcherXPRSprob(TreeSavedMemoryCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Same flow as the saving-memory case: wrap, call with the context, and on an exception
		/// store it and interrupt with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;userDelegate(cbprob, localvar_p_context);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the node-LP-solved callback; the native context argument here is named cbdata but
	/// plays the same role as vContext elsewhere.
	/// </summary>
	internal abstract class NodeLPSolvedDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal NodeLPSolvedDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Registers once and caches the handle; a second call throws.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for NodeLPSolvedDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob);
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			NodeLPSolvedDispatcher cbObj = (NodeLPSolvedDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			cbObj.Dispatch(dll_cbprob);
		}
		internal static DLLImports.NodeLPSolvedDllDelegate DllDelegate = new DLLImports.NodeLPSolvedDllDelegate(DispatchFromDll);
	}
	sealed internal class NodeLPSolvedDispatcherXPRSprob : NodeLPSolvedDispatcher
	{
		internal NodeLPSolvedCallback userDelegate;
		internal object userContext;
		internal NodeLPSolvedDispatcherXPRSprob(NodeLPSolvedCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Calls the delegate with the wrapped problem and stored context; any exception is stored
		/// and the problem interrupted with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;userDelegate(cbprob, localvar_p_context);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the compute-restart callback, again receiving only the problem pointer and context
	/// handle.
	/// </summary>
	internal abstract class ComputeRestartDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal ComputeRestartDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Re-creating the handle is refused with an XPRSException.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for ComputeRestartDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob);
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			ComputeRestartDispatcher cbObj = (ComputeRestartDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			cbObj.Dispatch(dll_cbprob);
		}
		internal static DLLImports.ComputeRestartDllDelegate DllDelegate = new DLLImports.ComputeRestartDllDelegate(DispatchFromDll);
	}
	sealed internal class ComputeRestartDispatcherXPRSprob : ComputeRestartDispatcher
	{
		internal ComputeRestartCallback userDelegate;
		internal object userContext;
		internal ComputeRestartDispatcherXPRSprob(ComputeRestartCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Wraps the problem, runs the delegate, and on an exception stores it and interrupts with
		/// code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;userDelegate(cbprob, localvar_p_context);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the strong-branch-solve callback, the only dispatcher in this file whose native
	/// entry point returns a value.
	/// </summary>
	internal abstract class StrongBranchSolveDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal StrongBranchSolveDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Registers at most once per instance; a second call throws.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for StrongBranchSolveDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		/// <summary>
		/// Returns the int that native code receives for the bound index being solved.
		/// </summary>
		protected abstract int Dispatch(IntPtr dll_cbprob, int dll_bndidx);
		/// <summary>
		/// Passes the subclass's int result straight back to the native caller.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, int dll_bndidx)
		{
			StrongBranchSolveDispatcher cbObj = (StrongBranchSolveDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			return cbObj.Dispatch(dll_cbprob, dll_bndidx);
		}
		internal static DLLImports.StrongBranchSolveDllDelegate DllDelegate = new DLLImports.StrongBranchSolveDllDelegate(DispatchFromDll);
	}
	sealed internal class StrongBranchSolveDispatcherXPRSprob : StrongBranchSolveDispatcher
	{
		internal StrongBranchSolveCallback userDelegate;
		internal object userContext;
		internal StrongBranchSolveDispatcherXPRSprob(StrongBranchSolveCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Returns the delegate's int unchanged; if the delegate throws, the exception is stored,
		/// the problem is interrupted with code 7 and 0 is returned, so native code still receives
		/// a value.
		/// </summary>
		protected override int Dispatch(IntPtr dll_cbprob, int dll_bndidx)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;int localvar_bndidx = dll_bndidx;return userDelegate(cbprob, localvar_p_context, localvar_bndidx);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); return 0; }
		}
	}
	/// <summary>
	/// Base for the before-solve callback, taking the problem pointer and the context handle.
	/// </summary>
	internal abstract class BeforeSolveDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal BeforeSolveDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Throws instead of replacing an existing handle.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for BeforeSolveDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob);
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			BeforeSolveDispatcher cbObj = (BeforeSolveDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			cbObj.Dispatch(dll_cbprob);
		}
		internal static DLLImports.BeforeSolveDllDelegate DllDelegate = new DLLImports.BeforeSolveDllDelegate(DispatchFromDll);
	}
	sealed internal class BeforeSolveDispatcherXPRSprob : BeforeSolveDispatcher
	{
		internal BeforeSolveCallback userDelegate;
		internal object userContext;
		internal BeforeSolveDispatcherXPRSprob(BeforeSolveCallback del, object ctx, XPRSobject userObj) : base(userObj)
		{
			userDelegate = del;
			userContext = ctx;
		}
		/// <summary>
		/// Wraps the problem and runs the delegate; on an exception it stores the exception and
		/// interrupts the problem with code 7.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{ try { XPRSprob cbprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob); var localvar_p_context = this.userContext;userDelegate(cbprob, localvar_p_context);  } catch (System.Exception ex) { userObj.StoreCBException(ex); DLLImports.XPRSinterrupt(dll_cbprob, 7); }
		}
	}
	/// <summary>
	/// Base for the before-objective callback, with the same handle bookkeeping and problem-only
	/// signature as the before-solve dispatcher.
	/// </summary>
	internal abstract class BeforeObjectiveDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;
		internal BeforeObjectiveDispatcher(XPRSobject userObj)
		{
			refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}
		/// <summary>
		/// Registers this dispatcher once; later calls throw XPRSException.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero)
			{
				throw new XPRSException("Cannot re-create reference counter handle for BeforeObjectiveDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle((object)this);
		}
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero)
				{
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}
		protected abstract void Dispatch(IntPtr dll_cbprob);
		/// <summary>
		/// Turns the context handle back into the BeforeObjectiveDispatcher and forwards the
		/// problem pointer to Dispatch.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			BeforeObjectiveDispatcher cbObj = (BeforeObjectiveDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			cbObj.Dispatch(dll_cbprob);
		}
		/// <summary>
		/// Static so the native function pointer derived from it remains valid for the life of the
		/// type.
		/// </summary>
		internal static DLLImports.BeforeObjectiveDllDelegate DllDelegate = new DLLImports.BeforeObjectiveDllDelegate(DispatchFromDll);
	}
}
