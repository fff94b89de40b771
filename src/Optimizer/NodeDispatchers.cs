/*
 * Bridges native callbacks into managed delegates for node, branching and revise-module events.
 * Each dispatcher class pairs a user delegate with a user context object. It registers itself with
 * XPRS.CbDispatchersRefCounter to get a handle, and native code hands that handle back as
 * vContext. A static DllDelegate points at DispatchFromDll, which resolves the handle back to the
 * dispatcher and calls its instance Dispatch. Dispatch converts native arguments to managed ones,
 * runs the user delegate and writes outputs back to native memory; callbacks that carry arrays or
 * a message buffer first ask XPRScf_getarraysizes how long those buffers are.
 */
using System;
using System.Runtime.InteropServices;

namespace Optimizer
{
	// Globallog
	internal class GloballogDispatcher
	{
		/// <summary>
		/// Set once by the constructor and read by Dispatch on every native call; the context is
		/// handed to the user callback unchanged, whatever object it is.
		/// </summary>
		internal GloballogCallback userDelegate;
		internal object userContext;
		/// <summary>
		/// Zero means no handle has been registered yet; it becomes nonzero once
		/// CreateReferenceCounterHandle stores a result and is never reset in this class.
		/// </summary>
		private IntPtr refCounterHandle;

		/// <summary>
		/// Registration is deferred, so building a dispatcher does not touch the shared reference
		/// counter.
		/// </summary>
		internal GloballogDispatcher(GloballogCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		/// <summary>
		/// Registers this dispatcher with the shared reference counter at most once; a second call
		/// throws rather than making another handle, so a dispatcher never holds two handles.
		/// </summary>
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for GloballogDispatcher");
			}
			// The handle is stored before it is returned, which is what the guard above and the
			// property's zero test depend on.
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		/// <summary>
		/// Registers on first read, so callers need not know whether CreateReferenceCounterHandle
		/// already ran; calling CreateReferenceCounterHandle after this property has been read
		/// throws.
		/// </summary>
		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		/// <summary>
		/// The user's int result goes back to native code unchanged, with no conversion or outputs
		/// to copy.
		/// </summary>
		private int Dispatch(IntPtr dll_prob)
		{
			// We need to create the right XPRSprob object
			XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
			object vContext = userContext;
		
			int ret = userDelegate(prob, vContext);
		
			// Get the right return values and objects
		
			return ret;
		}

		/// <summary>
		/// Entry point reached from native code: dll_vContext must resolve to a
		/// GloballogDispatcher, and if it resolves to an object of another type the cast throws.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext)
		{
			// Get the Dispatcher object
			GloballogDispatcher dispatcher = (GloballogDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			return dispatcher.Dispatch(dll_prob);
		}

		/// <summary>
		/// Because the field is static, the delegate object stays reachable for the life of the
		/// type, so a function pointer made from it is not invalidated by garbage collection.
		/// </summary>
		internal static DLLImports.GloballogDllDelegate DllDelegate = DispatchFromDll;	
	}

	// SolveNode
	internal class SolveNodeDispatcher
	{
		/// <summary>
		/// Same layout as the other dispatchers: delegate and context are fixed at construction,
		/// and the handle is created lazily.
		/// </summary>
		internal SolveNodeCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal SolveNodeDispatcher(SolveNodeCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for SolveNodeDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		
		/// <summary>
		/// Works in two phases: first it asks XPRScf_getarraysizes, with function ID 712, how many
		/// doubles each of the four array arguments holds, then it runs the user callback on
		/// managed arrays of those sizes and copies them back.
		/// </summary>
		private int Dispatch(IntPtr dll_prob, out int dll_status, out int dll_ifbasisloaded, IntPtr dll_solution, IntPtr dll_slacks, IntPtr dll_duals, IntPtr dll_reducedcosts, int dll_IfHeuristic)
		{
			// Need to resolve which arrays should be passed to user Dispatch
						Cf_Args_XPRSCallbackFcn_solvenode cf_args;
						cf_args = new Cf_Args_XPRSCallbackFcn_solvenode();
						Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode cf_arrAttr;
						cf_arrAttr = new Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode();
			
						// The same ID, 712, is set in both structs and passed to the sizing call;
						// each structSize records that struct's unmanaged size as Marshal.SizeOf
						// reports it.
						cf_args.functionID = 712;
						cf_args.structSize = Marshal.SizeOf(cf_args);
						cf_arrAttr.functionID = 712;
						cf_arrAttr.structSize = Marshal.SizeOf(cf_arrAttr);
			
						cf_args.prob = dll_prob;
						// vContext is set to this dispatcher's own handle, created here on first
						// use, rather than to any value native code passed in.
						cf_args.vContext = ReferenceCounterHandle;
			
									// out int
						dll_status = 0;
						// GCHandle.Alloc boxes the int, so the pinned address points at a boxed
						// copy of 0 and not at dll_status itself; the address is valid only until
						// Free below.
						GCHandle hDll_status = GCHandle.Alloc(dll_status, GCHandleType.Pinned);
						cf_args.status = hDll_status.AddrOfPinnedObject();
						// out int
						dll_ifbasisloaded = 0;
						GCHandle hDll_ifbasisloaded = GCHandle.Alloc(dll_ifbasisloaded, GCHandleType.Pinned);
						cf_args.ifbasisloaded = hDll_ifbasisloaded.AddrOfPinnedObject();
						cf_args.solution = dll_solution;
						cf_args.slacks = dll_slacks;
						cf_args.duals = dll_duals;
						cf_args.reducedcosts = dll_reducedcosts;
						cf_args.IfHeuristic = dll_IfHeuristic;
			
			
						// Both structs are copied into fresh unmanaged blocks because the sizing
						// function takes pointers; fDeleteOld is false since the new blocks hold
						// no earlier structure to release.
						IntPtr ptr_cf_args = Marshal.AllocHGlobal(Marshal.SizeOf(cf_args));
						Marshal.StructureToPtr(cf_args, ptr_cf_args, false);
			
						IntPtr ptr_cf_arrAttr = Marshal.AllocHGlobal(Marshal.SizeOf(cf_arrAttr));
						Marshal.StructureToPtr(cf_arrAttr, ptr_cf_arrAttr, false);
						
						// Fills the length fields of the sizes struct. Its return code is checked
						// only after cleanup, so the handles and memory are released on both the
						// success and the error path.
						int rc_cf = DLLImports.XPRScf_getarraysizes(712, false, ptr_cf_args, ptr_cf_arrAttr);
						// Reads the filled sizes back, replacing the managed cf_arrAttr built
						// above; every .len used below comes from this copy.
						cf_arrAttr = (Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode)Marshal.PtrToStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode));
			
						// Unpinning is possible here because nothing later reads the addresses
						// stored in cf_args.
						hDll_status.Free();
						hDll_ifbasisloaded.Free();
			
						// DestroyStructure frees anything StructureToPtr allocated for the
						// structs' fields; it must run before FreeHGlobal, while the blocks still
						// exist.
						Marshal.DestroyStructure(ptr_cf_args, typeof(Cf_Args_XPRSCallbackFcn_solvenode));
						Marshal.DestroyStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode));
			
						Marshal.FreeHGlobal(ptr_cf_args);
						Marshal.FreeHGlobal(ptr_cf_arrAttr);
			
						// On a nonzero code the user callback is not called and no native buffer
						// is written; the exception propagates to the caller.
						if (rc_cf != 0)
							throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer solvenode");
			
						// We need to create the right XPRSprob object
						XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
						// The user receives the context given at construction, not the raw
						// vContext pointer.
						object vContext = userContext;
						int status;
						int ifbasisloaded;
			
						// A null native pointer gives a null managed array; otherwise a new array
						// of the reported length is made. Being new, it starts as all zeros,
						// because the native buffer's contents are not read before the callback.
						double[] solution = null;
						if (dll_solution == IntPtr.Zero)
							solution = null;
						else
							solution = new double[cf_arrAttr.solution.len];
						double[] slacks = null;
						if (dll_slacks == IntPtr.Zero)
							slacks = null;
						else
							slacks = new double[cf_arrAttr.slacks.len];
						double[] duals = null;
						if (dll_duals == IntPtr.Zero)
							duals = null;
						else
							duals = new double[cf_arrAttr.duals.len];
						double[] reducedcosts = null;
						if (dll_reducedcosts == IntPtr.Zero)
							reducedcosts = null;
						else
							reducedcosts = new double[cf_arrAttr.reducedcosts.len];
						int IfHeuristic = dll_IfHeuristic;
				
						// out parameters force the user callback to assign both status and
						// ifbasisloaded; the arrays are passed by reference type, so the callback
						// fills them in place.
						int ret = userDelegate(prob, vContext, out status, out ifbasisloaded, solution, slacks, duals, reducedcosts, IfHeuristic);

						// Get the right return values and objects
						
						dll_status = status;
						// These writes happen only if the user delegate returns normally.
						dll_ifbasisloaded = ifbasisloaded;
						
						// Each non-null native buffer is overwritten with exactly the reported
						// count, whether or not the callback changed the array; for example, a
						// solution.len of 5 copies 5 doubles starting at dll_solution.
						if (dll_solution != IntPtr.Zero)
							Marshal.Copy(solution, 0, dll_solution, (int)cf_arrAttr.solution.len);
						if (dll_slacks != IntPtr.Zero)
							Marshal.Copy(slacks, 0, dll_slacks, (int)cf_arrAttr.slacks.len);
						if (dll_duals != IntPtr.Zero)
							Marshal.Copy(duals, 0, dll_duals, (int)cf_arrAttr.duals.len);
						if (dll_reducedcosts != IntPtr.Zero)
							Marshal.Copy(reducedcosts, 0, dll_reducedcosts, (int)cf_arrAttr.reducedcosts.len);

						return ret;		
		}

		
		/// <summary>
		/// The array pointers arrive as raw native addresses and pass through untouched; only
		/// Dispatch sizes and fills them.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, out int dll_status, out int dll_ifbasisloaded, IntPtr dll_solution, IntPtr dll_slacks, IntPtr dll_duals, IntPtr dll_reducedcosts, int dll_IfHeuristic)
		{
			// Get the Dispatcher object
			SolveNodeDispatcher dispatcher = (SolveNodeDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			return dispatcher.Dispatch(dll_prob, out dll_status, out dll_ifbasisloaded, dll_solution, dll_slacks, dll_duals, dll_reducedcosts, dll_IfHeuristic);
		}

		/// <summary>
		/// Kept in a static field for the same reachability reason as the other DllDelegate fields.
		/// </summary>
		internal static DLLImports.SolveNodeDllDelegate DllDelegate = DispatchFromDll;	
	}

    // ReSolveNode
	internal class ReSolveNodeDispatcher
	{
		internal ReSolveNodeCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal ReSolveNodeDispatcher(ReSolveNodeCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for ReSolveNodeDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		
		/// <summary>
		/// Follows the same two-phase flow as SolveNodeDispatcher.Dispatch, but with function ID
		/// 713, an extra reoptRound input passed through unchanged, and a third output value,
		/// ifchanged.
		/// </summary>
		private int Dispatch(IntPtr dll_prob, int dll_reoptRound, out int dll_status, out int dll_ifchanged, out int dll_ifbasisloaded, IntPtr dll_solution, IntPtr dll_slacks, IntPtr dll_duals, IntPtr dll_reducedcosts, int dll_IfHeuristic)
		{
			// Need to resolve which arrays should be passed to user Dispatch
						Cf_Args_XPRSCallbackFcn_resolvenode cf_args;
						cf_args = new Cf_Args_XPRSCallbackFcn_resolvenode();
						Cf_ArrayArgSizes_XPRSCallbackFcn_resolvenode cf_arrAttr;
						cf_arrAttr = new Cf_ArrayArgSizes_XPRSCallbackFcn_resolvenode();
			
						cf_args.functionID = 713;
						cf_args.structSize = Marshal.SizeOf(cf_args);
						cf_arrAttr.functionID = 713;
						cf_arrAttr.structSize = Marshal.SizeOf(cf_arrAttr);
			
						cf_args.prob = dll_prob;
						cf_args.vContext = ReferenceCounterHandle;
						// Unlike the output ints, reoptRound is an input, so its real value goes
						// into the sizing arguments.
						cf_args.reoptRound = dll_reoptRound;
			
									// out int
						dll_status = 0;
						GCHandle hDll_status = GCHandle.Alloc(dll_status, GCHandleType.Pinned);
						cf_args.status = hDll_status.AddrOfPinnedObject();
						// out int
						dll_ifchanged = 0;
						// As with status, the int is boxed before pinning, so the address refers
						// to a boxed zero and not to dll_ifchanged.
						GCHandle hDll_ifchanged = GCHandle.Alloc(dll_ifchanged, GCHandleType.Pinned);
						cf_args.ifchanged = hDll_ifchanged.AddrOfPinnedObject();
						// out int
						dll_ifbasisloaded = 0;
						GCHandle hDll_ifbasisloaded = GCHandle.Alloc(dll_ifbasisloaded, GCHandleType.Pinned);
						cf_args.ifbasisloaded = hDll_ifbasisloaded.AddrOfPinnedObject();
						cf_args.solution = dll_solution;
						cf_args.slacks = dll_slacks;
						cf_args.duals = dll_duals;
						cf_args.reducedcosts = dll_reducedcosts;
						cf_args.IfHeuristic = dll_IfHeuristic;
			
			
						IntPtr ptr_cf_args = Marshal.AllocHGlobal(Marshal.SizeOf(cf_args));
						Marshal.StructureToPtr(cf_args, ptr_cf_args, false);
			
						IntPtr ptr_cf_arrAttr = Marshal.AllocHGlobal(Marshal.SizeOf(cf_arrAttr));
						Marshal.StructureToPtr(cf_arrAttr, ptr_cf_arrAttr, false);
						
						int rc_cf = DLLImports.XPRScf_getarraysizes(713, false, ptr_cf_args, ptr_cf_arrAttr);
						cf_arrAttr = (Cf_ArrayArgSizes_XPRSCallbackFcn_resolvenode)Marshal.PtrToStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_resolvenode));
			
						// All three pins are released before the return code is checked, so a
						// failing sizing call leaves nothing pinned.
						hDll_status.Free();
						hDll_ifchanged.Free();
						hDll_ifbasisloaded.Free();
			
						Marshal.DestroyStructure(ptr_cf_args, typeof(Cf_Args_XPRSCallbackFcn_resolvenode));
						Marshal.DestroyStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_resolvenode));
			
						Marshal.FreeHGlobal(ptr_cf_args);
						Marshal.FreeHGlobal(ptr_cf_arrAttr);
			
						// The user callback is skipped on failure, so ifchanged and the other
						// outputs reach no caller.
						if (rc_cf != 0)
							throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer resolvenode");
			
						// We need to create the right XPRSprob object
						XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
						object vContext = userContext;
						int reoptRound = dll_reoptRound;
						int status;
						int ifchanged;
						int ifbasisloaded;
			
						// Null native pointers map to null arrays, and non-null ones to zeroed
						// arrays of the reported length, exactly as in the solve-node path.
						double[] solution = null;
						if (dll_solution == IntPtr.Zero)
							solution = null;
						else
							solution = new double[cf_arrAttr.solution.len];
						double[] slacks = null;
						if (dll_slacks == IntPtr.Zero)
							slacks = null;
						else
							slacks = new double[cf_arrAttr.slacks.len];
						double[] duals = null;
						if (dll_duals == IntPtr.Zero)
							duals = null;
						else
							duals = new double[cf_arrAttr.duals.len];
						double[] reducedcosts = null;
						if (dll_reducedcosts == IntPtr.Zero)
							reducedcosts = null;
						else
							reducedcosts = new double[cf_arrAttr.reducedcosts.len];
						int IfHeuristic = dll_IfHeuristic;
				
						// reoptRound is passed by value, so the user cannot change what native
						// code sees for it.
						int ret = userDelegate(prob, vContext, reoptRound, out status, out ifchanged, out ifbasisloaded, solution, slacks, duals, reducedcosts, IfHeuristic);

						// Get the right return values and objects
						
						dll_status = status;
						dll_ifchanged = ifchanged;
						// Copied back only after a normal return from the user delegate.
						dll_ifbasisloaded = ifbasisloaded;
						
						// Each non-null buffer receives exactly its reported number of doubles
						// from the managed array.
						if (dll_solution != IntPtr.Zero)
							Marshal.Copy(solution, 0, dll_solution, (int)cf_arrAttr.solution.len);
						if (dll_slacks != IntPtr.Zero)
							Marshal.Copy(slacks, 0, dll_slacks, (int)cf_arrAttr.slacks.len);
						if (dll_duals != IntPtr.Zero)
							Marshal.Copy(duals, 0, dll_duals, (int)cf_arrAttr.duals.len);
						if (dll_reducedcosts != IntPtr.Zero)
							Marshal.Copy(reducedcosts, 0, dll_reducedcosts, (int)cf_arrAttr.reducedcosts.len);

						return ret;		
		}

		
		/// <summary>
		/// Parameter order differs from Dispatch only by dll_vContext, which is consumed here to
		/// find the dispatcher.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, int dll_reoptRound, out int dll_status, out int dll_ifchanged, out int dll_ifbasisloaded, IntPtr dll_solution, IntPtr dll_slacks, IntPtr dll_duals, IntPtr dll_reducedcosts, int dll_IfHeuristic)
		{
			// Get the Dispatcher object
			ReSolveNodeDispatcher dispatcher = (ReSolveNodeDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			return dispatcher.Dispatch(dll_prob, dll_reoptRound, out dll_status, out dll_ifchanged, out dll_ifbasisloaded, dll_solution, dll_slacks, dll_duals, dll_reducedcosts, dll_IfHeuristic);
		}

		/// <summary>
		/// Static so that the delegate stays reachable while native code may call it.
		/// </summary>
		internal static DLLImports.ReSolveNodeDllDelegate DllDelegate = DispatchFromDll;	
	}

	// Estimate
	internal class EstimateDispatcher
	{
		internal EstimateCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal EstimateDispatcher(EstimateCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for EstimateDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		/// <summary>
		/// No arrays here, so there is no sizing call. Each of the nine by-reference values is
		/// copied into a local, handed to the user by ref and copied back, so if the user changes
		/// iprio from 0 to 3, native code reads 3 after the call.
		/// </summary>
		private int Dispatch(IntPtr dll_prob, ref int dll_iglsel, ref int dll_iprio, ref double dll_degbest, ref double dll_degworst, ref double dll_curval, ref int dll_ifupx, ref int dll_nglinf, ref double dll_degsum, ref int dll_nbr)
		{
			// We need to create the right XPRSprob object
			XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
			object vContext = userContext;
			int iglsel = dll_iglsel;
			int iprio = dll_iprio;
			double degbest = dll_degbest;
			double degworst = dll_degworst;
			double curval = dll_curval;
			int ifupx = dll_ifupx;
			int nglinf = dll_nglinf;
			double degsum = dll_degsum;
			int nbr = dll_nbr;

			// The copies back below run only if the user delegate returns normally; if it throws,
			// the native values keep what they held on entry.
			int ret = userDelegate(prob, vContext, ref iglsel, ref iprio, ref degbest, ref degworst, ref curval, ref ifupx, ref nglinf, ref degsum, ref nbr);

			// Get the right return values and objects

			dll_iglsel = iglsel;
			// Every value is written back even if the user left it unchanged, which simply stores
			// the original value again.
			dll_iprio = iprio;
			dll_degbest = degbest;
			dll_degworst = degworst;
			dll_curval = curval;
			dll_ifupx = ifupx;
			dll_nglinf = nglinf;
			dll_degsum = degsum;
			dll_nbr = nbr;
		
			// The int result is returned alongside the updated by-reference values.
			return ret;		
		}

		private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, ref int dll_iglsel, ref int dll_iprio, ref double dll_degbest, ref double dll_degworst, ref double dll_curval, ref int dll_ifupx, ref int dll_nglinf, ref double dll_degsum, ref int dll_nbr)
		{
			// Get the Dispatcher object
			EstimateDispatcher dispatcher = (EstimateDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			return dispatcher.Dispatch(dll_prob, ref dll_iglsel, ref dll_iprio, ref dll_degbest, ref dll_degworst, ref dll_curval, ref dll_ifupx, ref dll_nglinf, ref dll_degsum, ref dll_nbr);
		}

		internal static DLLImports.EstimateDllDelegate DllDelegate = DispatchFromDll;	
	}

	// Sepnode
	internal class SepnodeDispatcher
	{
		internal SepnodeCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal SepnodeDispatcher(SepnodeCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for SepnodeDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		/// <summary>
		/// Purely an input callback: nothing flows back to native code except the int result.
		/// </summary>
		private int Dispatch(IntPtr dll_prob, int dll_ibr, int dll_iglsel, int dll_ifup, double dll_curval)
		{
			// We need to create the right XPRSprob object
			XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
			object vContext = userContext;
			int ibr = dll_ibr;
			int iglsel = dll_iglsel;
			// The native int flag becomes a bool: any nonzero value, such as 1 or 2, is true, and
			// only 0 is false.
			bool ifup = dll_ifup != 0;
			double curval = dll_curval;
		
			// ibr, iglsel and curval are passed by value, so any change the user makes to them
			// stays local.
			int ret = userDelegate(prob, vContext, ibr, iglsel, ifup, curval);
		
			// Get the right return values and objects
		
			return ret;
		}

		private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, int dll_ibr, int dll_iglsel, int dll_ifup, double dll_curval)
		{
			// Get the Dispatcher object
			SepnodeDispatcher dispatcher = (SepnodeDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			return dispatcher.Dispatch(dll_prob, dll_ibr, dll_iglsel, dll_ifup, dll_curval);
		}

		internal static DLLImports.SepnodeDllDelegate DllDelegate = DispatchFromDll;	
	}

	// Deletenode
	internal class DeletenodeDispatcher
	{
		internal DeletenodeCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal DeletenodeDispatcher(DeletenodeCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for DeletenodeDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		/// <summary>
		/// A void callback, so native code gets no result from it.
		/// </summary>
		private void Dispatch(IntPtr dll_prob, IntPtr dll_node)
		{
			// We need to create the right XPRSprob object
			XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
			object vContext = userContext;
			// A new Node wrapper is built around dll_node on every call; this code does not look
			// up or reuse an earlier wrapper for the same pointer.
			Node node = new Node(dll_node);
		
			userDelegate(prob, vContext, node);
		}

		private static void DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, IntPtr dll_node)
		{
			// Get the Dispatcher object
			DeletenodeDispatcher dispatcher = (DeletenodeDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			dispatcher.Dispatch(dll_prob, dll_node);
		}

		/// <summary>
		/// Matches the void signature of DeletenodeDllDelegate; the field is static to keep the
		/// delegate reachable.
		/// </summary>
		internal static DLLImports.DeletenodeDllDelegate DllDelegate = DispatchFromDll;	
	}

	// BranchFilter
	internal class BranchFilterDispatcher
	{
		internal BranchFilterCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal BranchFilterDispatcher(BranchFilterCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for BranchFilterDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		/// <summary>
		/// Calls the user delegate with only the problem and the context; nothing is converted or
		/// copied back.
		/// </summary>
		private void Dispatch(IntPtr dll_prob)
		{
			// We need to create the right XPRSprob object
			XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
			object vContext = userContext;
		
			userDelegate(prob, vContext);
		}

		/// <summary>
		/// dll_vContext must resolve to a BranchFilterDispatcher, or the cast throws.
		/// </summary>
		private static void DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext)
		{
			// Get the Dispatcher object
			BranchFilterDispatcher dispatcher = (BranchFilterDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			dispatcher.Dispatch(dll_prob);
		}

		internal static DLLImports.BranchFilterDllDelegate DllDelegate = DispatchFromDll;	
	}

    // ReviseModule_IfAllowChange
	internal class ReviseModule_IfAllowChangeDispatcher
	{
		internal ReviseModule_IfAllowChangeCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal ReviseModule_IfAllowChangeDispatcher(ReviseModule_IfAllowChangeCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_IfAllowChangeDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		
		/// <summary>
		/// Sizing is needed only for the message buffer. XPRScf_getarraysizes, with ID 750, reports
		/// its capacity, and that capacity later caps how many bytes are written.
		/// </summary>
		private int Dispatch(IntPtr dll_prob, int dll_FunctionID, /* char*[1,1] */ IntPtr dll_MessageBuffer)
		{
			// Need to resolve which arrays should be passed to user Dispatch
						Cf_Args_XPRSCallbackFcn_revisemodule_ifallowchange cf_args;
						cf_args = new Cf_Args_XPRSCallbackFcn_revisemodule_ifallowchange();
						Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_ifallowchange cf_arrAttr;
						cf_arrAttr = new Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_ifallowchange();
			
						cf_args.functionID = 750;
						cf_args.structSize = Marshal.SizeOf(cf_args);
						cf_arrAttr.functionID = 750;
						cf_arrAttr.structSize = Marshal.SizeOf(cf_arrAttr);
			
						cf_args.prob = dll_prob;
						cf_args.vContext = ReferenceCounterHandle;
			
						// No output ints are pinned here; FunctionID and the buffer pointer are
						// the only callback-specific inputs to the sizing call.
						cf_args.FunctionID = dll_FunctionID;
						cf_args.MessageBuffer = dll_MessageBuffer;
			
						IntPtr ptr_cf_args = Marshal.AllocHGlobal(Marshal.SizeOf(cf_args));
						Marshal.StructureToPtr(cf_args, ptr_cf_args, false);
			
						IntPtr ptr_cf_arrAttr = Marshal.AllocHGlobal(Marshal.SizeOf(cf_arrAttr));
						Marshal.StructureToPtr(cf_arrAttr, ptr_cf_arrAttr, false);
						
						int rc_cf = DLLImports.XPRScf_getarraysizes(750, false, ptr_cf_args, ptr_cf_arrAttr);
						cf_arrAttr = (Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_ifallowchange)Marshal.PtrToStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_ifallowchange));
			
						// As in the node dispatchers, cleanup runs before the return code is
						// checked, so memory is freed on both paths.
						Marshal.DestroyStructure(ptr_cf_args, typeof(Cf_Args_XPRSCallbackFcn_revisemodule_ifallowchange));
						Marshal.DestroyStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_ifallowchange));
			
						Marshal.FreeHGlobal(ptr_cf_args);
						Marshal.FreeHGlobal(ptr_cf_arrAttr);
			
						if (rc_cf != 0)
							throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer revisemodule_ifallowchange");
			
						// We need to create the right XPRSprob object
						XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
						object vContext = userContext;
						int FunctionID = dll_FunctionID;
						char[] MessageBuffer;
						// MessageBuffer is an out char array, and the user may set it to null to
						// leave the native buffer untouched.
						int ret = userDelegate(prob, vContext, FunctionID, out MessageBuffer);

						// Get the right return values and objects
			
						if (dll_MessageBuffer != IntPtr.Zero && MessageBuffer != null) {
							// Characters are encoded with Encoding.Default, and the byte count,
							// not the character count, is clamped to the reported capacity. For
							// example, 10 encoded bytes with a len of 8 writes the first 8, and 3
							// bytes writes 3. This code adds no terminating zero, and bytes past
							// those written keep their prior content.
							byte[] msgBytes = System.Text.Encoding.Default.GetBytes(MessageBuffer);
							Marshal.Copy(msgBytes, 0, dll_MessageBuffer, Math.Min(msgBytes.Length, (int)cf_arrAttr.MessageBuffer.len));
						}

			// The user's int result is returned whether or not a message was written.
			return ret;		
		}

		
		/// <summary>
		/// The buffer pointer is forwarded unchanged; a zero pointer makes Dispatch skip the copy.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, int dll_FunctionID, /* char*[1,1] */ IntPtr dll_MessageBuffer)
		{
			// Get the Dispatcher object
			ReviseModule_IfAllowChangeDispatcher dispatcher = (ReviseModule_IfAllowChangeDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			return dispatcher.Dispatch(dll_prob, dll_FunctionID, dll_MessageBuffer);
		}

		internal static DLLImports.ReviseModule_IfAllowChangeDllDelegate DllDelegate = DispatchFromDll;	
	}

    // ReviseModule_AddCols
	internal class ReviseModule_AddColsDispatcher
	{
		internal ReviseModule_AddColsCallback userDelegate;
		internal object userContext;
		private IntPtr refCounterHandle;

		internal ReviseModule_AddColsDispatcher(ReviseModule_AddColsCallback del, object ctx)
		{
			userDelegate = del;
			userContext = ctx;
			refCounterHandle = IntPtr.Zero;
		}

		
		internal IntPtr CreateReferenceCounterHandle()
		{
			if (refCounterHandle != IntPtr.Zero) {
				throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_AddColsDispatcher");
			}
			return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
		}

		internal IntPtr ReferenceCounterHandle
		{
			get {
				if (refCounterHandle == IntPtr.Zero) {
					CreateReferenceCounterHandle();
				}
				return refCounterHandle;
			}
		}

		
		/// <summary>
		/// Mirrors ReviseModule_IfAllowChangeDispatcher.Dispatch, with function ID 751 and nCol in
		/// place of FunctionID.
		/// </summary>
		private int Dispatch(IntPtr dll_prob, int dll_nCol, /* char*[1,1] */ IntPtr dll_MessageBuffer)
		{
			// Need to resolve which arrays should be passed to user Dispatch
						Cf_Args_XPRSCallbackFcn_revisemodule_addcols cf_args;
						cf_args = new Cf_Args_XPRSCallbackFcn_revisemodule_addcols();
						Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addcols cf_arrAttr;
						cf_arrAttr = new Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addcols();
			
						cf_args.functionID = 751;
						cf_args.structSize = Marshal.SizeOf(cf_args);
						cf_arrAttr.functionID = 751;
						cf_arrAttr.structSize = Marshal.SizeOf(cf_arrAttr);
			
						cf_args.prob = dll_prob;
						cf_args.vContext = ReferenceCounterHandle;
			
						// nCol is a by-value input, so its real value goes into the sizing
						// arguments and then to the user unchanged.
						cf_args.nCol = dll_nCol;
						cf_args.MessageBuffer = dll_MessageBuffer;
			
						IntPtr ptr_cf_args = Marshal.AllocHGlobal(Marshal.SizeOf(cf_args));
						Marshal.StructureToPtr(cf_args, ptr_cf_args, false);
			
						IntPtr ptr_cf_arrAttr = Marshal.AllocHGlobal(Marshal.SizeOf(cf_arrAttr));
						Marshal.StructureToPtr(cf_arrAttr, ptr_cf_arrAttr, false);
						
						int rc_cf = DLLImports.XPRScf_getarraysizes(751, false, ptr_cf_args, ptr_cf_arrAttr);
						cf_arrAttr = (Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addcols)Marshal.PtrToStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addcols));
			
						Marshal.DestroyStructure(ptr_cf_args, typeof(Cf_Args_XPRSCallbackFcn_revisemodule_addcols));
						Marshal.DestroyStructure(ptr_cf_arrAttr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addcols));
			
						Marshal.FreeHGlobal(ptr_cf_args);
						Marshal.FreeHGlobal(ptr_cf_arrAttr);
			
						// On failure the user callback is not called and the message buffer is not
						// written.
						if (rc_cf != 0)
							throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer revisemodule_addcols");
			
						// We need to create the right XPRSprob object
						XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_prob);
						object vContext = userContext;
						int nCol = dll_nCol;
						char[] MessageBuffer;
						// The user returns its message through an out char array, and null means
						// no message.
						int ret = userDelegate(prob, vContext, nCol, out MessageBuffer);

						// Get the right return values and objects
			
						if (dll_MessageBuffer != IntPtr.Zero && MessageBuffer != null) {
							byte[] msgBytes = System.Text.Encoding.Default.GetBytes(MessageBuffer);
							// Copies at most the reported capacity in encoded bytes: a 12-byte
							// encoding with a len of 4 writes 4 bytes, with no terminator added by
							// this code.
							Marshal.Copy(msgBytes, 0, dll_MessageBuffer, Math.Min(msgBytes.Length, (int)cf_arrAttr.MessageBuffer.len));
						}

			return ret;		
		}

		
		/// <summary>
		/// dll_vContext must resolve to a ReviseModule_AddColsDispatcher, or the cast throws.
		/// </summary>
		private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, int dll_nCol, /* char*[1,1] */ IntPtr dll_MessageBuffer)
		{
			// Get the Dispatcher object
			ReviseModule_AddColsDispatcher dispatcher = (ReviseModule_AddColsDispatcher)(XPRS.CbDispatchersRefCounter.DereferenceHandle( dll_vContext));
			return dispatcher.Dispatch(dll_prob, dll_nCol, dll_MessageBuffer);
		}

		/// <summary>
		/// Static so that the delegate, and any function pointer made from it, stays valid while
		/// native code may call it.
		/// </summary>
		internal static DLLImports.ReviseModule_AddColsDllDelegate DllDelegate = DispatchFromDll;	
	}
}
