using System;
using System.Text;
using System.Diagnostics;

namespace Optimizer
{
	/// <summary>
	/// Class providing methods to manage parallel solving.
	/// </summary>
	internal class XPRSparman : XPRSobject
	{
		/// <summary>
		/// Construct a XPRSparman object.
		/// </summary>
		/// <param name="ptr">A pointer to instance of XPRSparman.</param>
		internal XPRSparman(IntPtr ptr)
			: base(false)
		{
			// This is a non-user object, so Dispose and the finalizer never destroy it; only an
			// explicit Destroy does. Assigning objPtr registers it so that a lookup by pointer
			// finds this wrapper.
			this.objPtr = ptr;
		}
		/// <summary>
		/// Adds a PWQ_Worker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkerCallback(PWQ_WorkerCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_WorkerDispatcher cbWrapper = new PWQ_WorkerDispatcher(cb, data);
			// The dispatcher reaches native code as a reference-counted handle, and that handle is
			// what the native side stores per registration.
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_worker(
				objPtr, PWQ_WorkerDispatcher.DllDelegate, dispatcherRefHandle, priority);
			// The count taken by CreateReferenceCounterHandle is released right after the add, on
			// success and on failure alike. This method holds no reference once it returns.
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_Worker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkerCallback(PWQ_WorkerCallback cb, int priority) {
			AddPWQ_WorkerCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_Worker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkerCallback(PWQ_WorkerCallback cb, object data) {
			// The default priority is 1. The other short overloads and the event add use the same
			// value.
			AddPWQ_WorkerCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_Worker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkerCallback(PWQ_WorkerCallback cb) {
			AddPWQ_WorkerCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_Worker callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkerCallback(PWQ_WorkerCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// The first call passes size 0 and only reads how many callbacks are registered, so
			// the array can be sized.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_worker_witharraysizes(objPtr, PWQ_WorkerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				// The second call fills the handles and writes cbCnt again. The loop uses that
				// second value.
				retval = DLLImports.XPRS_pwq_getcbarraypwq_worker_witharraysizes(objPtr, PWQ_WorkerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			// The loop stops at the first failed removal. Entries after it stay registered, and
			// the failure is thrown below.
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				// A null cb matches every entry. Otherwise delegate equality decides, so every
				// registration of an equal delegate is removed, duplicates included.
				if (cb == null || ((PWQ_WorkerDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_worker(objPtr, PWQ_WorkerDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			// Also reached when the count or the fetch failed, in which case nothing was removed.
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_Worker callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkerCallbacks() {
			RemovePWQ_WorkerCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_Worker callbacks.
		/// </summary>
		internal virtual event PWQ_WorkerCallback PWQ_WorkerCallbacks {
			[DebuggerHidden]
			add {
				// The event adds with null data and priority 1. Removing through the event drops
				// every registration equal to the delegate, not just one.
				AddPWQ_WorkerCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_WorkerCallback( value);
			}
		} 
		/// <summary>
		/// Adds a PWQ_WorkCheck callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkCheckCallback(PWQ_WorkCheckCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_WorkCheckDispatcher cbWrapper = new PWQ_WorkCheckDispatcher(cb, data);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_workcheck(
				objPtr, PWQ_WorkCheckDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_WorkCheck callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkCheckCallback(PWQ_WorkCheckCallback cb, int priority) {
			AddPWQ_WorkCheckCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_WorkCheck callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkCheckCallback(PWQ_WorkCheckCallback cb, object data) {
			AddPWQ_WorkCheckCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_WorkCheck callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkCheckCallback(PWQ_WorkCheckCallback cb) {
			AddPWQ_WorkCheckCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_WorkCheck callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkCheckCallback(PWQ_WorkCheckCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_workcheck_witharraysizes(objPtr, PWQ_WorkCheckDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_workcheck_witharraysizes(objPtr, PWQ_WorkCheckDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((PWQ_WorkCheckDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_workcheck(objPtr, PWQ_WorkCheckDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_WorkCheck callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkCheckCallbacks() {
			RemovePWQ_WorkCheckCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_WorkCheck callbacks.
		/// </summary>
		internal virtual event PWQ_WorkCheckCallback PWQ_WorkCheckCallbacks {
			[DebuggerHidden]
			add {
				AddPWQ_WorkCheckCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_WorkCheckCallback( value);
			}
		} 
		/// <summary>
		/// Adds a PWQ_WorkRequest callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkRequestCallback(PWQ_WorkRequestCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_WorkRequestDispatcher cbWrapper = new PWQ_WorkRequestDispatcher(cb, data);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_workrequest(
				objPtr, PWQ_WorkRequestDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_WorkRequest callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkRequestCallback(PWQ_WorkRequestCallback cb, int priority) {
			AddPWQ_WorkRequestCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_WorkRequest callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkRequestCallback(PWQ_WorkRequestCallback cb, object data) {
			AddPWQ_WorkRequestCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_WorkRequest callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkRequestCallback(PWQ_WorkRequestCallback cb) {
			AddPWQ_WorkRequestCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_WorkRequest callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkRequestCallback(PWQ_WorkRequestCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_workrequest_witharraysizes(objPtr, PWQ_WorkRequestDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_workrequest_witharraysizes(objPtr, PWQ_WorkRequestDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((PWQ_WorkRequestDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_workrequest(objPtr, PWQ_WorkRequestDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_WorkRequest callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkRequestCallbacks() {
			RemovePWQ_WorkRequestCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_WorkRequest callbacks.
		/// </summary>
		internal virtual event PWQ_WorkRequestCallback PWQ_WorkRequestCallbacks {
			[DebuggerHidden]
			add {
				AddPWQ_WorkRequestCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_WorkRequestCallback( value);
			}
		} 
		/// <summary>
		/// Adds a PWQ_WorkDone callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkDoneCallback(PWQ_WorkDoneCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_WorkDoneDispatcher cbWrapper = new PWQ_WorkDoneDispatcher(cb, data);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_workdone(
				objPtr, PWQ_WorkDoneDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_WorkDone callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkDoneCallback(PWQ_WorkDoneCallback cb, int priority) {
			AddPWQ_WorkDoneCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_WorkDone callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkDoneCallback(PWQ_WorkDoneCallback cb, object data) {
			AddPWQ_WorkDoneCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_WorkDone callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_WorkDoneCallback(PWQ_WorkDoneCallback cb) {
			AddPWQ_WorkDoneCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_WorkDone callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkDoneCallback(PWQ_WorkDoneCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_workdone_witharraysizes(objPtr, PWQ_WorkDoneDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_workdone_witharraysizes(objPtr, PWQ_WorkDoneDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((PWQ_WorkDoneDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_workdone(objPtr, PWQ_WorkDoneDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_WorkDone callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_WorkDoneCallbacks() {
			RemovePWQ_WorkDoneCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_WorkDone callbacks.
		/// </summary>
		internal virtual event PWQ_WorkDoneCallback PWQ_WorkDoneCallbacks {
			[DebuggerHidden]
			add {
				AddPWQ_WorkDoneCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_WorkDoneCallback( value);
			}
		} 
		/// <summary>
		/// Adds a PWQ_Error callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_ErrorCallback(PWQ_ErrorCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_ErrorDispatcher cbWrapper = new PWQ_ErrorDispatcher(cb, data);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_error(
				objPtr, PWQ_ErrorDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_Error callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_ErrorCallback(PWQ_ErrorCallback cb, int priority) {
			AddPWQ_ErrorCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_Error callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_ErrorCallback(PWQ_ErrorCallback cb, object data) {
			AddPWQ_ErrorCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_Error callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_ErrorCallback(PWQ_ErrorCallback cb) {
			AddPWQ_ErrorCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_Error callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_ErrorCallback(PWQ_ErrorCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_error_witharraysizes(objPtr, PWQ_ErrorDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_error_witharraysizes(objPtr, PWQ_ErrorDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((PWQ_ErrorDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_error(objPtr, PWQ_ErrorDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_Error callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_ErrorCallbacks() {
			RemovePWQ_ErrorCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_Error callbacks.
		/// </summary>
		internal virtual event PWQ_ErrorCallback PWQ_ErrorCallbacks {
			[DebuggerHidden]
			add {
				AddPWQ_ErrorCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_ErrorCallback( value);
			}
		} 
		/// <summary>
		/// Adds a PWQ_SetupWorkerInParent callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInParentCallback(PWQ_SetupWorkerInParentCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_SetupWorkerInParentDispatcher cbWrapper = new PWQ_SetupWorkerInParentDispatcher(cb, data);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_setupworkerinparent(
				objPtr, PWQ_SetupWorkerInParentDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_SetupWorkerInParent callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInParentCallback(PWQ_SetupWorkerInParentCallback cb, int priority) {
			AddPWQ_SetupWorkerInParentCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_SetupWorkerInParent callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInParentCallback(PWQ_SetupWorkerInParentCallback cb, object data) {
			AddPWQ_SetupWorkerInParentCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_SetupWorkerInParent callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInParentCallback(PWQ_SetupWorkerInParentCallback cb) {
			AddPWQ_SetupWorkerInParentCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_SetupWorkerInParent callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_SetupWorkerInParentCallback(PWQ_SetupWorkerInParentCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinparent_witharraysizes(objPtr, PWQ_SetupWorkerInParentDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinparent_witharraysizes(objPtr, PWQ_SetupWorkerInParentDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((PWQ_SetupWorkerInParentDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_setupworkerinparent(objPtr, PWQ_SetupWorkerInParentDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_SetupWorkerInParent callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_SetupWorkerInParentCallbacks() {
			RemovePWQ_SetupWorkerInParentCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_SetupWorkerInParent callbacks.
		/// </summary>
		internal virtual event PWQ_SetupWorkerInParentCallback PWQ_SetupWorkerInParentCallbacks {
			[DebuggerHidden]
			add {
				AddPWQ_SetupWorkerInParentCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_SetupWorkerInParentCallback( value);
			}
		} 
		/// <summary>
		/// Adds a PWQ_SetupWorkerInThread callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInThreadCallback(PWQ_SetupWorkerInThreadCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_SetupWorkerInThreadDispatcher cbWrapper = new PWQ_SetupWorkerInThreadDispatcher(cb, data);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_setupworkerinthread(
				objPtr, PWQ_SetupWorkerInThreadDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_SetupWorkerInThread callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInThreadCallback(PWQ_SetupWorkerInThreadCallback cb, int priority) {
			AddPWQ_SetupWorkerInThreadCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_SetupWorkerInThread callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInThreadCallback(PWQ_SetupWorkerInThreadCallback cb, object data) {
			AddPWQ_SetupWorkerInThreadCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_SetupWorkerInThread callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_SetupWorkerInThreadCallback(PWQ_SetupWorkerInThreadCallback cb) {
			AddPWQ_SetupWorkerInThreadCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_SetupWorkerInThread callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_SetupWorkerInThreadCallback(PWQ_SetupWorkerInThreadCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinthread_witharraysizes(objPtr, PWQ_SetupWorkerInThreadDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinthread_witharraysizes(objPtr, PWQ_SetupWorkerInThreadDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((PWQ_SetupWorkerInThreadDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_setupworkerinthread(objPtr, PWQ_SetupWorkerInThreadDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_SetupWorkerInThread callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_SetupWorkerInThreadCallbacks() {
			RemovePWQ_SetupWorkerInThreadCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_SetupWorkerInThread callbacks.
		/// </summary>
		internal virtual event PWQ_SetupWorkerInThreadCallback PWQ_SetupWorkerInThreadCallbacks {
			[DebuggerHidden]
			add {
				AddPWQ_SetupWorkerInThreadCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_SetupWorkerInThreadCallback( value);
			}
		} 
		/// <summary>
		/// Adds a PWQ_DeleteWorker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_DeleteWorkerCallback(PWQ_DeleteWorkerCallback cb, object data, int priority) {
			
			CheckNullObject();
			PWQ_DeleteWorkerDispatcher cbWrapper = new PWQ_DeleteWorkerDispatcher(cb, data);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbpwq_deleteworker(
				objPtr, PWQ_DeleteWorkerDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a PWQ_DeleteWorker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_DeleteWorkerCallback(PWQ_DeleteWorkerCallback cb, int priority) {
			AddPWQ_DeleteWorkerCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a PWQ_DeleteWorker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_DeleteWorkerCallback(PWQ_DeleteWorkerCallback cb, object data) {
			AddPWQ_DeleteWorkerCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a PWQ_DeleteWorker callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		internal virtual void AddPWQ_DeleteWorkerCallback(PWQ_DeleteWorkerCallback cb) {
			AddPWQ_DeleteWorkerCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a PWQ_DeleteWorker callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		internal virtual void RemovePWQ_DeleteWorkerCallback(PWQ_DeleteWorkerCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_deleteworker_witharraysizes(objPtr, PWQ_DeleteWorkerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_deleteworker_witharraysizes(objPtr, PWQ_DeleteWorkerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((PWQ_DeleteWorkerDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbpwq_deleteworker(objPtr, PWQ_DeleteWorkerDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all PWQ_DeleteWorker callbacks.
		/// </summary>
		[DebuggerHidden]
		internal virtual void RemovePWQ_DeleteWorkerCallbacks() {
			RemovePWQ_DeleteWorkerCallback(null);
		}

		/// <summary>
		/// Event wrapping the PWQ_DeleteWorker callbacks.
		/// </summary>
		internal virtual event PWQ_DeleteWorkerCallback PWQ_DeleteWorkerCallbacks {
			[DebuggerHidden]
			add {
				AddPWQ_DeleteWorkerCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemovePWQ_DeleteWorkerCallback( value);
			}
		} 
		/// <summary>
		/// Adds a message handler callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data, int priority) {
			
			CheckNullObject();
			// Message handlers are wrapped in MsgHandlerDispatcherXPRSprob, and the removal below
			// casts every registered handle back to that type to compare delegates.
			MsgHandlerDispatcher cbWrapper = new MsgHandlerDispatcherXPRSprob(cb, data, this);
			IntPtr dispatcherRefHandle = cbWrapper.CreateReferenceCounterHandle();
			int retval = DLLImports.XPRS_pwq_addcbmsghandler(
				objPtr, MsgHandlerDispatcher.DllDelegate, dispatcherRefHandle, priority);
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherRefHandle);
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Adds a message handler callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="priority">The priority of this callback.</param>
		[DebuggerHidden]
		public override void AddMsgHandlerCallback(MsgHandlerCallback cb, int priority) {
			AddMsgHandlerCallback(cb, null, priority);
		}
		/// <summary>
		/// Adds a message handler callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		/// <param name="data">User data passed to the callback.</param>
		[DebuggerHidden]
		public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data) {
			AddMsgHandlerCallback(cb, data, 1);
		}
		/// <summary>
		/// Adds a message handler callback.
		/// </summary>
		/// <param name="cb">The callback to add.</param>
		[DebuggerHidden]
		public override void AddMsgHandlerCallback(MsgHandlerCallback cb) {
			AddMsgHandlerCallback(cb, null, 1);
		}

		/// <summary>
		/// Removes a message handler callback, or all of them when cb is null.
		/// </summary>
		/// <param name="cb">The callback to remove.</param>
		[DebuggerHidden]
		public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// Same count-then-fetch-then-remove steps as the PWQ_Worker removal, with handles cast
			// to MsgHandlerDispatcherXPRSprob.
			int retval = DLLImports.XPRS_pwq_getcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters = new IntPtr[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters, (long)cbCnt, null, (long)0);
			}
			for (int i = 0; i<cbCnt && retval == 0; ++i)
			{
				if (cb == null || ((MsgHandlerDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(allRefCounters[i])).userDelegate == cb)
				{
					retval = DLLImports.XPRS_pwq_removecbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, allRefCounters[i]);
				}
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			
		}

		/// <summary>
		/// Removes all message handler callbacks.
		/// </summary>
		[DebuggerHidden]
		public override void RemoveMsgHandlerCallbacks() {
			RemoveMsgHandlerCallback(null);
		}

		/// <summary>
		/// Event wrapping the message handler callbacks.
		/// </summary>
		public override event MsgHandlerCallback MsgHandlerCallbacks {
			[DebuggerHidden]
			add {
				AddMsgHandlerCallback(value, null);
			}
			[DebuggerHidden]
			remove {
				RemoveMsgHandlerCallback( value);
			}
		} 
		/// <summary>
		/// Destroys a <see cref="XPRSparman" /> object.
		/// </summary>
		public override void Destroy() {
			// An already destroyed object returns here, so repeated calls do nothing.
			if(objPtr == IntPtr.Zero) {
				return;
			}
			// Holding the init lock keeps destruction from interleaving with library
			// initialisation or shutdown.
			lock(XPRS.XPRS_INIT_SYNC_OBJECT) {
				// After shutdown the native object is not touched, and objPtr keeps its value.
				if(XPRS.IsInitialized == false) {
					return;
				}
				// Unregistered before the native destroy, so findObject cannot return this wrapper
				// while destruction runs.
				removeObject(this);
				DLLImports.XPRS_pwq_destroy(objPtr);
				removeObject(this);
				// Zero makes CheckNullObject reject later calls and makes the next Destroy return
				// at once.
				objPtr = IntPtr.Zero;
			}
		}

		/// <summary>
		/// Retrieves the last error code and message into a buffer of the given size.
		/// </summary>
		[DebuggerHidden]
		internal void GetLastError(out int iMsgCode, out String _msg, int _iStringBufferBytes, out int _iBytesInInternalString) {
			CheckNullObject();

			int retCode;
			// The builder's capacity is the byte count handed to the native call alongside it.
			StringBuilder _FmtMsgSB = new StringBuilder(_iStringBufferBytes); // memory allocated by user, msg contents posted there
			int iFmtMsgBufferBytes = _iStringBufferBytes; // says how many bytes was allocated by user for message contents, FmtMsg can get up to this size
			int iReqFmtMsgBufferBytes; // number of bytes required to store _Msg; 

			retCode = DLLImports.XPRS_pwq_getlasterror_witharraysizes(
				objPtr,
				out iMsgCode,
				_FmtMsgSB, _FmtMsgSB==null ? 0 : _FmtMsgSB.Capacity,
				iFmtMsgBufferBytes,
				out iReqFmtMsgBufferBytes);
			if (retCode != 0)
			{
				throw new XPRSException("Error " + retCode + " returned by XPRS_pwq_getlasterror");
			}

			_msg = _FmtMsgSB.ToString();
			// This is the size the native message needs, which can exceed the buffer supplied. A
			// caller can compare the two.
			_iBytesInInternalString = iReqFmtMsgBufferBytes;
		}

		/// <summary>
		/// Retrieves the last error message.
		/// </summary>
		[DebuggerHidden]
		public override String GetLastError() {
			String _msg;
			int iMsgCode = 0;
			
			// Fixed buffer of 2048. The required size is discarded, so no retry with a larger
			// buffer is made.
			int iMaxBytesInMsg = 2048;
			int iBytesInInternalString = 0;
			this.GetLastError(out iMsgCode, out _msg, iMaxBytesInMsg, out iBytesInInternalString);
			return _msg;
		}

		/// <summary>
		/// Retrieves the last error message and its code.
		/// </summary>
		/// <param name="iMsgCode">Receives the code of the last error.</param>
		[DebuggerHidden]
		public String GetLastError(out int iMsgCode) {
			String _msg;
			// Same fixed 2048 buffer as the parameterless overload. The required size is discarded
			// here too.
			int iMaxBytes = 2048;
			int iBytesInInternalString = 0;
			this.GetLastError(out iMsgCode, out _msg, iMaxBytes, out iBytesInInternalString);
			return _msg;
		}

		/// <summary>
		/// Sets the maximum number of workers.
		/// </summary>
		[DebuggerHidden]
		internal void ParManSetMaxWorkers(int maxWorkers) {
			CheckNullObject();
			int iInMaxWorkers = maxWorkers;
			int retCode = DLLImports.XPRS_pwq_parmansetmaxworkers(objPtr, iInMaxWorkers);
			if (retCode != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Runs the parallel manager.
		/// </summary>
		[DebuggerHidden]
		internal void ParManRun() {
			CheckNullObject();

			int retCode = DLLImports.XPRS_pwq_parmanrun(objPtr);
			if (retCode != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Signals that work is available.
		/// </summary>
		[DebuggerHidden]
		internal void ParManSignalWork() {
			CheckNullObject();

			int retCode = DLLImports.XPRS_pwq_parmansignalwork(objPtr);
			if (retCode != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Signals an error to the parallel manager.
		/// </summary>
		[DebuggerHidden]
		internal void ParManSignalError() {
			CheckNullObject();

			int retCode = DLLImports.XPRS_pwq_parmansignalerror(objPtr);
			if (retCode != 0)
			{
				throw new XPRSException(this);
			}
		}
		/// <summary>
		/// Waits on the parallel work queue.
		/// </summary>
		/// <param name="iIfStop">Receives the stop flag reported by the wait.</param>
		/// <param name="iTimed">The timed-wait argument passed to the wait.</param>
		[DebuggerHidden]
		internal void Wait(out int iIfStop, int iTimed) {
			CheckNullObject();
			int outiIfStop;
			int iInTimed = iTimed;
			int retCode = DLLImports.XPRS_pwq_wait(objPtr, out outiIfStop, iInTimed);
			if (retCode != 0)
			{
				throw new XPRSException(this);
			}
			// Assigned only after a successful wait. On failure the exception is thrown first.
			iIfStop = outiIfStop;
		}

		/// <summary>
		/// Copies the callbacks from another XPRSparman object.
		/// </summary>
		/// <param name="src">Source from which to copy the callbacks.</param>
		[DebuggerHidden]
		public void CopyCallbacks(XPRSparman src) {
			CheckNullObject();
			
			/* call version with array sizes */
			int cbCnt=0;
			// For each callback kind, src's handles and priorities are read first. This object's
			// registrations of that kind are then replaced with the same handles at the same
			// priorities, so both objects share those dispatchers.
			int retval = DLLImports.XPRS_pwq_getcbarraypwq_worker_witharraysizes(src.objPtr, PWQ_WorkerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters1 = new IntPtr[cbCnt];
			int[] cbPriorities1 = new int[cbCnt];
			if (retval == 0)
			{
				// Unlike the removal methods, this fetch also reads priorities, so each copy is
				// registered with its source priority.
				retval = DLLImports.XPRS_pwq_getcbarraypwq_worker_witharraysizes(src.objPtr, PWQ_WorkerDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters1, (long)cbCnt, cbPriorities1, (long)cbCnt);
			}
			// A failed read throws before this object's callbacks of this kind are changed.
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			// Removal happens only after src has been read. Copying an object onto itself
			// therefore re-adds the handles just read instead of losing them.
			this.RemovePWQ_WorkerCallbacks();
			int i1=0;
			// The loop stops at the first failed add, and handles after it are not registered.
			for (; i1 < cbCnt && retval == 0; ++i1)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_worker(this.objPtr, PWQ_WorkerDispatcher.DllDelegate, allRefCounters1[i1], cbPriorities1[i1]);
			}
			// Kinds are processed in sequence. A failure here leaves earlier kinds already
			// replaced and later kinds untouched.
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for PWQ_WorkCheck callbacks.
			retval = DLLImports.XPRS_pwq_getcbarraypwq_workcheck_witharraysizes(src.objPtr, PWQ_WorkCheckDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters2 = new IntPtr[cbCnt];
			int[] cbPriorities2 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_workcheck_witharraysizes(src.objPtr, PWQ_WorkCheckDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters2, (long)cbCnt, cbPriorities2, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemovePWQ_WorkCheckCallbacks();
			int i2=0;
			for (; i2 < cbCnt && retval == 0; ++i2)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_workcheck(this.objPtr, PWQ_WorkCheckDispatcher.DllDelegate, allRefCounters2[i2], cbPriorities2[i2]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for PWQ_WorkRequest callbacks.
			retval = DLLImports.XPRS_pwq_getcbarraypwq_workrequest_witharraysizes(src.objPtr, PWQ_WorkRequestDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters3 = new IntPtr[cbCnt];
			int[] cbPriorities3 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_workrequest_witharraysizes(src.objPtr, PWQ_WorkRequestDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters3, (long)cbCnt, cbPriorities3, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemovePWQ_WorkRequestCallbacks();
			int i3=0;
			for (; i3 < cbCnt && retval == 0; ++i3)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_workrequest(this.objPtr, PWQ_WorkRequestDispatcher.DllDelegate, allRefCounters3[i3], cbPriorities3[i3]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for PWQ_WorkDone callbacks.
			retval = DLLImports.XPRS_pwq_getcbarraypwq_workdone_witharraysizes(src.objPtr, PWQ_WorkDoneDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters4 = new IntPtr[cbCnt];
			int[] cbPriorities4 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_workdone_witharraysizes(src.objPtr, PWQ_WorkDoneDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters4, (long)cbCnt, cbPriorities4, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemovePWQ_WorkDoneCallbacks();
			int i4=0;
			for (; i4 < cbCnt && retval == 0; ++i4)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_workdone(this.objPtr, PWQ_WorkDoneDispatcher.DllDelegate, allRefCounters4[i4], cbPriorities4[i4]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for PWQ_Error callbacks.
			retval = DLLImports.XPRS_pwq_getcbarraypwq_error_witharraysizes(src.objPtr, PWQ_ErrorDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters5 = new IntPtr[cbCnt];
			int[] cbPriorities5 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_error_witharraysizes(src.objPtr, PWQ_ErrorDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters5, (long)cbCnt, cbPriorities5, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemovePWQ_ErrorCallbacks();
			int i5=0;
			for (; i5 < cbCnt && retval == 0; ++i5)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_error(this.objPtr, PWQ_ErrorDispatcher.DllDelegate, allRefCounters5[i5], cbPriorities5[i5]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for PWQ_SetupWorkerInParent callbacks.
			retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinparent_witharraysizes(src.objPtr, PWQ_SetupWorkerInParentDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters6 = new IntPtr[cbCnt];
			int[] cbPriorities6 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinparent_witharraysizes(src.objPtr, PWQ_SetupWorkerInParentDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters6, (long)cbCnt, cbPriorities6, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemovePWQ_SetupWorkerInParentCallbacks();
			int i6=0;
			for (; i6 < cbCnt && retval == 0; ++i6)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_setupworkerinparent(this.objPtr, PWQ_SetupWorkerInParentDispatcher.DllDelegate, allRefCounters6[i6], cbPriorities6[i6]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for PWQ_SetupWorkerInThread callbacks.
			retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinthread_witharraysizes(src.objPtr, PWQ_SetupWorkerInThreadDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters7 = new IntPtr[cbCnt];
			int[] cbPriorities7 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_setupworkerinthread_witharraysizes(src.objPtr, PWQ_SetupWorkerInThreadDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters7, (long)cbCnt, cbPriorities7, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemovePWQ_SetupWorkerInThreadCallbacks();
			int i7=0;
			for (; i7 < cbCnt && retval == 0; ++i7)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_setupworkerinthread(this.objPtr, PWQ_SetupWorkerInThreadDispatcher.DllDelegate, allRefCounters7[i7], cbPriorities7[i7]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for PWQ_DeleteWorker callbacks.
			retval = DLLImports.XPRS_pwq_getcbarraypwq_deleteworker_witharraysizes(src.objPtr, PWQ_DeleteWorkerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters8 = new IntPtr[cbCnt];
			int[] cbPriorities8 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraypwq_deleteworker_witharraysizes(src.objPtr, PWQ_DeleteWorkerDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters8, (long)cbCnt, cbPriorities8, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemovePWQ_DeleteWorkerCallbacks();
			int i8=0;
			for (; i8 < cbCnt && retval == 0; ++i8)
			{
				retval = DLLImports.XPRS_pwq_addcbpwq_deleteworker(this.objPtr, PWQ_DeleteWorkerDispatcher.DllDelegate, allRefCounters8[i8], cbPriorities8[i8]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
			/* call version with array sizes */
			cbCnt=0;
			// Same read, replace and re-add steps for message handler callbacks, which are copied
			// last.
			retval = DLLImports.XPRS_pwq_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out cbCnt, 0, null, (long)0, null, (long)0, null, (long)0);
			IntPtr[] allRefCounters9 = new IntPtr[cbCnt];
			int[] cbPriorities9 = new int[cbCnt];
			if (retval == 0)
			{
				retval = DLLImports.XPRS_pwq_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, System.IntPtr.Zero, out cbCnt, cbCnt, null, (long)0, allRefCounters9, (long)cbCnt, cbPriorities9, (long)cbCnt);
			}
			if (retval != 0)
			{
				throw new XPRSException(src);
			}

			this.RemoveMsgHandlerCallbacks();
			for (int i9=0; i9 < cbCnt && retval == 0; ++i9)
			{
				retval = DLLImports.XPRS_pwq_addcbmsghandler(this.objPtr, MsgHandlerDispatcher.DllDelegate, allRefCounters9[i9], cbPriorities9[i9]);
			}
			if (retval != 0)
			{
				throw new XPRSException(this);
			}
		}
	}
}
