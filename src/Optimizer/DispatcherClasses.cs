/*
 * Connects callbacks from native solver code to managed delegates, with one abstract dispatcher
 * and one sealed XPRSprob subclass for each callback kind. A dispatcher registers itself with
 * XPRS.CbDispatchersRefCounter to get a handle, and that handle travels to native code as callback
 * data. When native code calls the static DllDelegate, DispatchFromDll maps the handle back to the
 * dispatcher and calls its Dispatch override. The override maps native pointers to managed objects
 * with XPRSobject.findOrMakeObject, calls the user's delegate with the stored context, and copies
 * any out or ref results back. An exception raised inside an override's try block is stored on the
 * owning object rather than rethrown.
 */
namespace Optimizer
{
	using System;                // For IntPtr.

	// DLL Handlers

	// Abstract classes to dispatch called
	//   Managed code (--> calls here from --> Native code),

	internal abstract class LplogDispatcher
	{
		/// <summary>
		/// Zero means no handle has been made yet; CreateReferenceCounterHandle sets it once and
		/// none of the classes here reset it.
		/// </summary>
		protected IntPtr refCounterHandle;
		/// <summary>
		/// Owner that receives, through StoreCBException, any exception caught while dispatching;
		/// being readonly, it stays the same for the dispatcher's whole life.
		/// </summary>
		protected readonly XPRSobject userObj;

		/// <summary>
		/// Called by DispatchFromDll with the native problem pointer; its int result goes straight
		/// back to native code as the callback's return value.
		/// </summary>
		protected abstract int Dispatch(IntPtr dll_cbprob);

		/// <summary>
		/// Starts without a handle, so constructing a dispatcher does not register it with the
		/// reference counter; registration waits until a handle is asked for.
		/// </summary>
		internal LplogDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		/// <summary>
		/// Registers this instance with CbDispatchersRefCounter and caches the handle. Only one
		/// handle is allowed per dispatcher, so a second call throws rather than registering the
		/// instance twice. Calling this after ReferenceCounterHandle has been read also throws,
		/// because the getter has already created the handle.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for LplogDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		/// <summary>
		/// Lazy accessor: the first read creates the handle and later reads return the cached
		/// value, so this is the call to use when a caller only needs the handle and may not be the
		/// first to ask.
		/// </summary>
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		/// <summary>
		/// Static entry point for native calls. dll_cbdata carries the handle from
		/// ReferenceCounterHandle, and DereferenceHandle maps it back to the dispatcher. The cast
		/// throws InvalidCastException if the handle belongs to a dispatcher of another kind.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			var dispatcher = (LplogDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			return dispatcher.Dispatch(dll_cbprob);
		}
		/// <summary>
		/// One delegate to DispatchFromDll is shared by all instances, and native code tells the
		/// instances apart only by the callback data handle. Keeping it in a static field keeps the
		/// delegate reachable for as long as the type is loaded, which native code calling back
		/// through it relies on.
		/// </summary>
		internal static DLLImports.LplogDllDelegate DllDelegate = DispatchFromDll;
	}

	/// <summary>
	/// Adapts an LplogCallback: it holds the user's delegate and context and calls the delegate
	/// with the problem object that matches the native pointer.
	/// </summary>
	internal sealed class LplogDispatcherXPRSprob : LplogDispatcher
	{
		/// <summary>
		/// Internal and not readonly. Dispatch reads both fields on each call, so a reassignment
		/// takes effect at the next callback.
		/// </summary>
		internal LplogCallback userDelegate;
		internal object userContext;

		internal LplogDispatcherXPRSprob(LplogCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// Everything, including the pointer lookup and the cast, sits inside the try, so a failure
		/// there is reported the same way as an exception from the user's code.
		/// </summary>
		protected override int Dispatch(IntPtr dll_cbprob)
		{
			try
			{
				// Maps the native pointer to its managed object; the cast throws if that object is
				// not an XPRSprob, and the catch below handles it like any other exception.
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				// The user delegate's int is passed back to native code unchanged.
				return this.userDelegate(prob, ctx);
			}

			catch (Exception exc)
			{
				// Keeps the exception on the owning object instead of letting it propagate out
				// through the native caller.
				this.userObj.StoreCBException(exc);
				// Calls XPRSinterrupt with the fixed code 7 on the same problem pointer that
				// raised the callback.
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
				// After a failure, the Lplog callback hands 1 back to native code; the Cutlog
				// dispatcher returns 0 in the same case.
				return 1;
			}
		}
	}


	/// <summary>
	/// Same handle and dispatch scheme as LplogDispatcher, bound to MiplogDllDelegate. Each kind
	/// below repeats this scheme, and the Dispatch signature is what varies.
	/// </summary>
	internal abstract class MiplogDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract int Dispatch(IntPtr dll_cbprob);

		internal MiplogDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for MiplogDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			// The cast is to MiplogDispatcher, so a handle registered by another kind fails here.
			var dispatcher = (MiplogDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			return dispatcher.Dispatch(dll_cbprob);
		}
		internal static DLLImports.MiplogDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class MiplogDispatcherXPRSprob : MiplogDispatcher
	{
		internal MiplogCallback userDelegate;
		internal object userContext;

		internal MiplogDispatcherXPRSprob(MiplogCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// Same flow as the Lplog version: look up the problem, call the user, and on failure store
		/// the exception, interrupt and return 1.
		/// </summary>
		protected override int Dispatch(IntPtr dll_cbprob)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				return this.userDelegate(prob, ctx);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
				return 1;
			}
		}
	}


	/// <summary>
	/// Dispatcher for CutlogDllDelegate; the handle and lookup logic match the Lplog one.
	/// </summary>
	internal abstract class CutlogDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract int Dispatch(IntPtr dll_cbprob);

		internal CutlogDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for CutlogDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			var dispatcher = (CutlogDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			return dispatcher.Dispatch(dll_cbprob);
		}
		internal static DLLImports.CutlogDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class CutlogDispatcherXPRSprob : CutlogDispatcher
	{
		internal CutlogCallback userDelegate;
		internal object userContext;

		internal CutlogDispatcherXPRSprob(CutlogCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// Differs from the Lplog, Miplog and Barlog overrides only in the value returned after an
		/// exception.
		/// </summary>
		protected override int Dispatch(IntPtr dll_cbprob)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				return this.userDelegate(prob, ctx);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
				// Returns 0 after a stored exception, not the 1 used by Lplog, Miplog and Barlog;
				// changing either value changes what native code receives when the user delegate
				// throws.
				return 0;
			}
		}
	}


	/// <summary>
	/// Dispatcher for BarlogDllDelegate, built like the other int-returning kinds.
	/// </summary>
	internal abstract class BarlogDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract int Dispatch(IntPtr dll_cbprob);

		internal BarlogDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for BarlogDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			var dispatcher = (BarlogDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			return dispatcher.Dispatch(dll_cbprob);
		}
		internal static DLLImports.BarlogDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class BarlogDispatcherXPRSprob : BarlogDispatcher
	{
		internal BarlogCallback userDelegate;
		internal object userContext;

		internal BarlogDispatcherXPRSprob(BarlogCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// A failure here returns 1, the same as Lplog and Miplog.
		/// </summary>
		protected override int Dispatch(IntPtr dll_cbprob)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				return this.userDelegate(prob, ctx);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
				return 1;
			}
		}
	}


	/// <summary>
	/// Dispatch returns nothing here; the result goes back through an out int that native code
	/// reads after the call.
	/// </summary>
	internal abstract class OptnodeDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		/// <summary>
		/// Every override must assign the out value on every path, including the exception path.
		/// </summary>
		protected abstract void Dispatch(IntPtr dll_cbprob, out int dll_p_infeasible);

		internal OptnodeDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for OptnodeDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		/// <summary>
		/// The out parameter is passed straight through, so whatever the override assigns is what
		/// native code receives.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, out int dll_p_infeasible)
		{
			var dispatcher = (OptnodeDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob, out dll_p_infeasible);
		}
		internal static DLLImports.OptnodeDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class OptnodeDispatcherXPRSprob : OptnodeDispatcher
	{
		internal OptnodeCallback userDelegate;
		internal object userContext;

		internal OptnodeDispatcherXPRSprob(OptnodeCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// The user's out value is held in a local and copied to dll_p_infeasible only once the
		/// delegate returns normally.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, out int dll_p_infeasible)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				this.userDelegate(prob, ctx, out var p_infeasible);
				dll_p_infeasible = p_infeasible;
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				// The language requires the out value to be assigned before leaving. If the
				// delegate sets its own out to 1 and then throws, the copy above never runs and
				// native code receives 0.
				dll_p_infeasible = 0;
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for PrenodeDllDelegate, with the same out-int shape as OptnodeDispatcher.
	/// </summary>
	internal abstract class PrenodeDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob, out int dll_p_infeasible);

		internal PrenodeDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for PrenodeDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, out int dll_p_infeasible)
		{
			var dispatcher = (PrenodeDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob, out dll_p_infeasible);
		}
		internal static DLLImports.PrenodeDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class PrenodeDispatcherXPRSprob : PrenodeDispatcher
	{
		internal PrenodeCallback userDelegate;
		internal object userContext;

		internal PrenodeDispatcherXPRSprob(PrenodeCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// Same as the Optnode override: copy the out value on success, force 0 on failure.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, out int dll_p_infeasible)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				this.userDelegate(prob, ctx, out var p_infeasible);
				dll_p_infeasible = p_infeasible;
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				// The out value is set to 0 before the interrupt, so it is assigned even if
				// XPRSinterrupt throws.
				dll_p_infeasible = 0;
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for InfnodeDllDelegate; the callback has no result and no extra arguments.
	/// </summary>
	internal abstract class InfnodeDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob);

		internal InfnodeDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for InfnodeDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			var dispatcher = (InfnodeDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob);
		}
		internal static DLLImports.InfnodeDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class InfnodeDispatcherXPRSprob : InfnodeDispatcher
	{
		internal InfnodeCallback userDelegate;
		internal object userContext;

		internal InfnodeDispatcherXPRSprob(InfnodeCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// With nothing to return, the stored exception and the interrupt are the only effects of a
		/// failure.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				this.userDelegate(prob, ctx);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for NodecutoffDllDelegate, which passes one extra int, dll_node, by value.
	/// </summary>
	internal abstract class NodecutoffDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob, int dll_node);

		internal NodecutoffDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for NodecutoffDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, int dll_node)
		{
			var dispatcher = (NodecutoffDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob, dll_node);
		}
		internal static DLLImports.NodecutoffDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class NodecutoffDispatcherXPRSprob : NodecutoffDispatcher
	{
		internal NodecutoffCallback userDelegate;
		internal object userContext;

		internal NodecutoffDispatcherXPRSprob(NodecutoffCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// dll_node is handed to the user delegate unchanged.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, int dll_node)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				var node = dll_node;
				this.userDelegate(prob, ctx, node);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for NodeDropDllDelegate, which passes one int, dll_nodnum, by value.
	/// </summary>
	internal abstract class NodeDropDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob, int dll_nodnum);

		internal NodeDropDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for NodeDropDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		/// <summary>
		/// dll_vContext plays the role that dll_cbdata plays in the other dispatchers: it carries
		/// the reference-counter handle.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext, int dll_nodnum)
		{
			var dispatcher = (NodeDropDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
			dispatcher.Dispatch(dll_cbprob, dll_nodnum);
		}
		internal static DLLImports.NodeDropDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class NodeDropDispatcherXPRSprob : NodeDropDispatcher
	{
		internal NodeDropCallback userDelegate;
		internal object userContext;

		internal NodeDropDispatcherXPRSprob(NodeDropCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		protected override void Dispatch(IntPtr dll_cbprob, int dll_nodnum)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				var nodnum = dll_nodnum;
				this.userDelegate(prob, ctx, nodnum);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for IntsolDllDelegate, with the same shape as InfnodeDispatcher.
	/// </summary>
	internal abstract class IntsolDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob);

		internal IntsolDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for IntsolDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			var dispatcher = (IntsolDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob);
		}
		internal static DLLImports.IntsolDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class IntsolDispatcherXPRSprob : IntsolDispatcher
	{
		internal IntsolCallback userDelegate;
		internal object userContext;

		internal IntsolDispatcherXPRSprob(IntsolCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// Failure handling matches the other void dispatchers: store, then interrupt.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				this.userDelegate(prob, ctx);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for PreIntsolDllDelegate: soltype comes in by value, while reject and cutoff are
	/// read and written by ref.
	/// </summary>
	internal abstract class PreIntsolDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob, int dll_soltype, ref int dll_p_reject, ref double dll_p_cutoff);

		internal PreIntsolDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for PreIntsolDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		/// <summary>
		/// Both ref parameters pass through, so values the override writes are the ones native code
		/// sees.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, int dll_soltype, ref int dll_p_reject, ref double dll_p_cutoff)
		{
			var dispatcher = (PreIntsolDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob, dll_soltype, ref dll_p_reject, ref dll_p_cutoff);
		}
		internal static DLLImports.PreIntsolDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class PreIntsolDispatcherXPRSprob : PreIntsolDispatcher
	{
		internal PreIntsolCallback userDelegate;
		internal object userContext;

		internal PreIntsolDispatcherXPRSprob(PreIntsolCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		protected override void Dispatch(IntPtr dll_cbprob, int dll_soltype, ref int dll_p_reject, ref double dll_p_cutoff)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				var soltype = dll_soltype;
				// The incoming values are copied into locals, so anything the user delegate writes
				// reaches native code only if it returns normally.
				var p_reject = dll_p_reject;
				var p_cutoff = dll_p_cutoff;
				this.userDelegate(prob, ctx, soltype, ref p_reject, ref p_cutoff);
				// Both values are copied back only after a normal return.
				dll_p_reject = p_reject;
				dll_p_cutoff = p_cutoff;
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				// On failure both values are overwritten, whatever came in. If native code passed
				// a cutoff of 12.5 and the delegate threw, native code reads 0.0 and a reject of
				// 0.
				dll_p_reject = 0;
				dll_p_cutoff = 0.0;
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for MessageDllDelegate, which passes a string, its length and a type code.
	/// </summary>
	internal abstract class MessageDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		/// <summary>
		/// The message and its length arrive as separate arguments; msglen is passed through as
		/// given, not computed from msg.
		/// </summary>
		protected abstract void Dispatch(IntPtr dll_cbprob, string dll_msg, int dll_msglen, int dll_msgtype);

		internal MessageDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for MessageDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, string dll_msg, int dll_msglen, int dll_msgtype)
		{
			var dispatcher = (MessageDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob, dll_msg, dll_msglen, dll_msgtype);
		}
		internal static DLLImports.MessageDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class MessageDispatcherXPRSprob : MessageDispatcher
	{
		internal MessageCallback userDelegate;
		internal object userContext;

		internal MessageDispatcherXPRSprob(MessageCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// All three message arguments reach the user unchanged; only the problem pointer is mapped
		/// to an object.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob, string dll_msg, int dll_msglen, int dll_msgtype)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				var msg = dll_msg;
				var msglen = dll_msglen;
				var msgtype = dll_msgtype;
				this.userDelegate(prob, ctx, msg, msglen, msgtype);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for MipThreadDllDelegate, which passes a second problem pointer, dll_threadprob.
	/// </summary>
	internal abstract class MipThreadDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob, IntPtr dll_threadprob);

		internal MipThreadDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for MipThreadDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata, IntPtr dll_threadprob)
		{
			var dispatcher = (MipThreadDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob, dll_threadprob);
		}
		internal static DLLImports.MipThreadDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class MipThreadDispatcherXPRSprob : MipThreadDispatcher
	{
		internal MipThreadCallback userDelegate;
		internal object userContext;

		internal MipThreadDispatcherXPRSprob(MipThreadCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		protected override void Dispatch(IntPtr dll_cbprob, IntPtr dll_threadprob)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				// The thread pointer is mapped the same way as the main one, and a failed cast
				// here is also caught below.
				var threadprob = (XPRSprob)XPRSobject.findOrMakeObject(dll_threadprob);
				this.userDelegate(prob, ctx, threadprob);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				// The interrupt targets dll_cbprob, the pointer that raised the callback, not the
				// thread problem.
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for MipThreadDestroyDllDelegate, with the same shape as InfnodeDispatcher.
	/// </summary>
	internal abstract class MipThreadDestroyDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract void Dispatch(IntPtr dll_cbprob);

		internal MipThreadDestroyDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for MipThreadDestroyDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		private static void DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
		{
			var dispatcher = (MipThreadDestroyDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			dispatcher.Dispatch(dll_cbprob);
		}
		internal static DLLImports.MipThreadDestroyDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class MipThreadDestroyDispatcherXPRSprob : MipThreadDestroyDispatcher
	{
		internal MipThreadDestroyCallback userDelegate;
		internal object userContext;

		internal MipThreadDestroyDispatcherXPRSprob(MipThreadDestroyCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// Same store-then-interrupt failure handling as the other void dispatchers.
		/// </summary>
		protected override void Dispatch(IntPtr dll_cbprob)
		{
			try
			{
				var prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
				var ctx = this.userContext;
				this.userDelegate(prob, ctx);
			}

			catch (Exception exc)
			{
				this.userObj.StoreCBException(exc);
				DLLImports.XPRSinterrupt(dll_cbprob, 7);
			}
		}
	}


	/// <summary>
	/// Dispatcher for MsgHandlerDllDelegate. Its first argument is a general object pointer rather
	/// than a problem, and the callback returns an int.
	/// </summary>
	internal abstract class MsgHandlerDispatcher
	{
		protected IntPtr refCounterHandle;
		protected readonly XPRSobject userObj;

		protected abstract int Dispatch(IntPtr dll_xprsobj, IntPtr dll_thread, string dll_msg, int dll_msgtype, int dll_msgcode);

		internal MsgHandlerDispatcher(XPRSobject userObj)
		{
			this.refCounterHandle = IntPtr.Zero;
			this.userObj = userObj;
		}

		internal IntPtr CreateReferenceCounterHandle() {
			if (this.refCounterHandle != IntPtr.Zero)
				throw new XPRSException("Cannot re-create reference counter handle for MsgHandlerDispatcher");
			return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (this.refCounterHandle == IntPtr.Zero)
					this.CreateReferenceCounterHandle();
				return this.refCounterHandle;
			}
		}

		/// <summary>
		/// The callback data is the second parameter here as well; dll_thread, dll_msg, dll_msgtype
		/// and dll_msgcode follow it.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_xprsobj, IntPtr dll_cbdata, IntPtr dll_thread, string dll_msg, int dll_msgtype, int dll_msgcode)
		{
			var dispatcher = (MsgHandlerDispatcher)XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
			return dispatcher.Dispatch(dll_xprsobj, dll_thread, dll_msg, dll_msgtype, dll_msgcode);
		}
		internal static DLLImports.MsgHandlerDllDelegate DllDelegate = DispatchFromDll;
	}

	internal sealed class MsgHandlerDispatcherXPRSprob : MsgHandlerDispatcher
	{
		internal MsgHandlerCallback userDelegate;
		internal object userContext;

		internal MsgHandlerDispatcherXPRSprob(MsgHandlerCallback del, object ctx, XPRSobject userObj)
			: base(userObj)
		{
			this.userDelegate = del;
			this.userContext = ctx;
		}

		/// <summary>
		/// Two levels of catch: the inner one handles XPRSException and the outer one handles every
		/// other exception.
		/// </summary>
		protected override int Dispatch(IntPtr dll_xprsobj, IntPtr dll_thread, string dll_msg, int dll_msgtype, int dll_msgcode)
		{
			try
			{
				try
				{
					// No cast to XPRSprob, so any XPRSobject is passed on; dll_thread stays a raw
					// pointer rather than being mapped.
					var prob = XPRSobject.findOrMakeObject(dll_xprsobj);
					var ctx = this.userContext;
					var thread = dll_thread;
					var msg = dll_msg;
					var msgtype = dll_msgtype;
					var msgcode = dll_msgcode;
					// The user's int is returned to native code unchanged.
					return this.userDelegate(prob, ctx, thread, msg, msgtype, msgcode);
				}

				catch (XPRSException)
				{
					// An XPRSException, whether from the lookup or from the user delegate, yields
					// 0 without being stored.
					return 0;
				}
			}

			catch (Exception exc)
			{
				// Other exceptions are stored and 0 is returned. Unlike every other dispatcher
				// here, this one makes no XPRSinterrupt call.
				this.userObj.StoreCBException(exc);
				return 0;
			}
		}
	}
}
