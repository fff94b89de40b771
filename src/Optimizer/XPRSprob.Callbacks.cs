/*
 * Registers and removes managed callback delegates on a native solver problem, with one region per
 * event kind, all built the same way. An Add method wraps the delegate, its user data and this
 * problem in an event-specific dispatcher. It turns the dispatcher into a reference-counted handle
 * and passes that handle, with the event's static DllDelegate, to the native add function. A
 * Remove method asks the native side for the handles registered under that DllDelegate, resolves
 * each one back to its dispatcher, and removes those whose userDelegate matches. Shorter overloads
 * supply null data and priority 1, and any nonzero native return code is thrown as an
 * XPRSException.
 */
using System;

namespace Optimizer {
	/// <summary>
	/// Class <c>XPRSprob</c> models a problem.
	/// </summary>	
	public partial class XPRSprob: XPRSobject, ICloneable {
		#region Callbacks
		#region Input
		/// <summary>
		/// All INPUT overloads end here. The native side never sees cb itself: it receives
		/// InputDispatcher.DllDelegate as the single entry point for every INPUT registration, plus
		/// this dispatcher's handle as the user-data pointer that identifies which registration is
		/// firing.
		/// </summary>
		internal virtual void AddInputCallback(InputCallback cb, object data, int priority) {
			CheckNullObject();
			// The dispatcher keeps cb, data and this problem together, so the handle alone is
			// enough to reach all three later; RemoveInputCallback reads userDelegate back from
			// this same object.
			InputDispatcherXPRSprob idsp = new InputDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbinput(objPtr, InputDispatcher.DllDelegate,cbHandle, priority);
      // The local reference is released right after the native call and before dc is checked, so
      // it is dropped on success and failure alike. A registration that outlives this method
      // depends on a count held elsewhere, not on this local.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);

			// The check comes after the release, so throwing here cannot skip the decrement.
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}

		/// <summary>
		/// Adds an INPUT callback routine.
		/// </summary>
		/// <param name="cb">Object that encapsulates the callback function pointer</param>
		/// <param name="priority">Priority of the callback</param>
		internal virtual void AddInputCallback(InputCallback cb,int priority)
		{
			// Same registration with no user data; the dispatcher stores null as data.
			AddInputCallback(cb,null,priority);
		}

		/// <summary>
		/// Adds an INPUT callback routine.
		/// </summary>
		/// <param name="cb">Object that encapsulates the callback function pointer</param>
		/// <param name="data">Data to provide to the callback function when it is called</param>
		internal virtual void AddInputCallback(InputCallback cb, object data) {
			// Priority falls back to 1 when only data is supplied.
			AddInputCallback(cb,data,1);
		}

		/// <summary>
		/// Adds an INPUT callback routine.
		/// </summary>
		/// <param name="cb">Object that encapsulates the callback function pointer</param>
		internal virtual void AddInputCallback(InputCallback cb) {
			// Both defaults apply: null data and priority 1.
			AddInputCallback(cb,null,1);
		}

		/// <summary>
		/// Runs two native queries in sequence. The first passes zero capacity and null arrays only
		/// to learn how many handles are registered; the second fills an array of exactly that
		/// size. Example: with three registrations, two of them wrapping cb, the first call sets
		/// arraysize to 3, the second fills three handles, and the loop issues two native removes.
		/// </summary>
		internal virtual void RemoveInputCallback(InputCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// If this count query fails, the array below is still sized from arraysize, but the
			// loop is skipped and the code is thrown.
			int dc=DLLImports.XPRSgetcbarrayinput_witharraysizes(objPtr,InputDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];
			if(dc==0)
				dc=DLLImports.XPRSgetcbarrayinput_witharraysizes(objPtr,InputDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			// The loop stops at the first native remove that fails, leaving later matches
			// registered, and that failure code is what gets thrown.
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// With a null cb the || short-circuits, so no handle is dereferenced or cast and
				// every entry is removed. Otherwise each handle is resolved to its dispatcher,
				// cast to the INPUT dispatcher type, and only its stored userDelegate is compared.
				if(cb==null || ((InputDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbinput(objPtr,InputDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// dc is zero only when both queries and every attempted remove succeeded.
			if (dc != 0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Passing null as the match removes every INPUT registration listed under
		/// InputDispatcher.DllDelegate.
		/// </summary>
		internal virtual void RemoveInputCallbacks() {
			RemoveInputCallback(null);
		}
		#endregion
		#region BeforeSolve
		/// <summary>
		/// Same sequence as the INPUT add, using the BeforeSolve dispatcher and its DllDelegate;
		/// the handle passed as user data is what RemoveBeforeSolveCallback later resolves.
		/// </summary>
		internal virtual void AddBeforeSolveCallback(BeforeSolveCallback cb, object data, int priority) {
			CheckNullObject();
			BeforeSolveDispatcherXPRSprob idsp = new BeforeSolveDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbbeforesolve(objPtr, BeforeSolveDispatcher.DllDelegate,cbHandle, priority);
      // The reference is released before the return code is looked at, as in every Add method
      // here.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data with a caller-chosen priority.
		/// </summary>
		internal virtual void AddBeforeSolveCallback(BeforeSolveCallback cb,int priority) {
			AddBeforeSolveCallback(cb,null,priority);
		}
		/// <summary>
		/// Caller's data with priority 1.
		/// </summary>
		internal virtual void AddBeforeSolveCallback(BeforeSolveCallback cb, object data) {
			AddBeforeSolveCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		internal virtual void AddBeforeSolveCallback(BeforeSolveCallback cb) {
			AddBeforeSolveCallback(cb,null,1);
		}

		/// <summary>
		/// Uses the same count, fill and match steps as RemoveInputCallback, applied to BeforeSolve
		/// handles; a null cb removes them all.
		/// </summary>
		internal virtual void RemoveBeforeSolveCallback(BeforeSolveCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// Zero capacity and null arrays: this call only reports the count.
			int dc=DLLImports.XPRSgetcbarraybeforesolve_witharraysizes(objPtr,BeforeSolveDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];
			if(dc==0)
				dc=DLLImports.XPRSgetcbarraybeforesolve_witharraysizes(objPtr,BeforeSolveDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			// Empty case: with no registrations arraysize stays 0, the loop never runs, and
			// nothing is thrown.
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// The cast expects every handle listed for BeforeSolveDispatcher.DllDelegate to
				// resolve to a BeforeSolveDispatcherXPRSprob, which is the type this region's Add
				// method creates.
				if(cb==null || ((BeforeSolveDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbbeforesolve(objPtr,BeforeSolveDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Carries the failing code from either query or from the first failed remove.
			if (dc != 0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// The null match selects every BeforeSolve entry.
		/// </summary>
		internal virtual void RemoveBeforeSolveCallbacks() {
			RemoveBeforeSolveCallback(null);
		}
		#endregion
		#region BeforeObjective
		/// <summary>
		/// Public entry point for BeforeObjective events. It follows the same steps: create the
		/// dispatcher, create the handle, call the native add with
		/// BeforeObjectiveDispatcher.DllDelegate, release the local reference, then check the code.
		/// </summary>
		public virtual void AddBeforeObjectiveCallback(BeforeObjectiveCallback cb, object data, int priority) {
			CheckNullObject();
			BeforeObjectiveDispatcherXPRSprob idsp = new BeforeObjectiveDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbbeforeobjective(objPtr, BeforeObjectiveDispatcher.DllDelegate,cbHandle, priority);
      // Dropped before the error check, so a failed add leaves no extra local reference behind.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddBeforeObjectiveCallback(BeforeObjectiveCallback cb,int priority) {
			AddBeforeObjectiveCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddBeforeObjectiveCallback(BeforeObjectiveCallback cb, object data) {
			AddBeforeObjectiveCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddBeforeObjectiveCallback(BeforeObjectiveCallback cb) {
			AddBeforeObjectiveCallback(cb,null,1);
		}
		/// <summary>
		/// Matches on the stored delegate only, so registrations of cb made with different data or
		/// priorities are all removed together.
		/// </summary>
		public virtual void RemoveBeforeObjectiveCallback(BeforeObjectiveCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// Count-only query; no arrays are filled.
			int dc=DLLImports.XPRSgetcbarraybeforeobjective_witharraysizes(objPtr,BeforeObjectiveDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];
			if(dc==0)
				dc=DLLImports.XPRSgetcbarraybeforeobjective_witharraysizes(objPtr,BeforeObjectiveDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// A null cb removes every entry without resolving any handle.
				if(cb==null || ((BeforeObjectiveDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbbeforeobjective(objPtr,BeforeObjectiveDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Nonzero dc means at least one step failed; removals that already succeeded are not
			// undone.
			if (dc != 0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Clears all BeforeObjective registrations.
		/// </summary>
		public virtual void RemoveBeforeObjectiveCallbacks() {
			RemoveBeforeObjectiveCallback(null);
		}
		#endregion
		#region AfterObjective
		/// <summary>
		/// Registering the same delegate twice is not rejected: each call builds a new dispatcher
		/// and handle, so the native side holds two entries. A single
		/// RemoveAfterObjectiveCallback(cb) then removes both, because both dispatchers store the
		/// same cb.
		/// </summary>
		public virtual void AddAfterObjectiveCallback(AfterObjectiveCallback cb, object data, int priority) {
			CheckNullObject();
			AfterObjectiveDispatcherXPRSprob idsp = new AfterObjectiveDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbafterobjective(objPtr, AfterObjectiveDispatcher.DllDelegate,cbHandle, priority);		
      // Released whether or not the native add succeeded.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddAfterObjectiveCallback(AfterObjectiveCallback cb,int priority) {
			AddAfterObjectiveCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddAfterObjectiveCallback(AfterObjectiveCallback cb, object data) {
			AddAfterObjectiveCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddAfterObjectiveCallback(AfterObjectiveCallback cb) {
			AddAfterObjectiveCallback(cb,null,1);
		}
		/// <summary>
		/// Count query, then fill, then remove each AfterObjective handle whose dispatcher wraps
		/// cb.
		/// </summary>
		public virtual void RemoveAfterObjectiveCallback(AfterObjectiveCallback cb) {
			CheckNullObject();
			int arraysize=0;
			int dc=DLLImports.XPRSgetcbarrayafterobjective_witharraysizes(objPtr,AfterObjectiveDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			// Sized from the first query; the second query fills it with the user-data handles
			// that were passed at add time.
			IntPtr[] callbacks=new IntPtr[arraysize];			
			if(dc==0)
				dc=DLLImports.XPRSgetcbarrayafterobjective_witharraysizes(objPtr,AfterObjectiveDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// Each match triggers its own native remove, keyed by that handle, so only the
				// matching registrations go.
				if(cb==null || ((AfterObjectiveDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbafterobjective(objPtr,AfterObjectiveDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Throws the first failing code.
			if (dc != 0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Null matches every AfterObjective registration.
		/// </summary>
		public virtual void RemoveAfterObjectiveCallbacks() {
			RemoveAfterObjectiveCallback(null);
		}
		#endregion
		#region AfterInvert
	/// <summary>
	/// Internal, like the INPUT region. The handle passed here is the user data that
	/// AfterInvertDispatcher.DllDelegate receives on each native call.
	/// </summary>
	internal virtual void AddAfterInvertCallback(AfterInvertCallback cb, object data, int priority) {
	        CheckNullObject();
	        AfterInvertDispatcherXPRSprob idsp = new AfterInvertDispatcherXPRSprob(cb, data, this);
	    IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
	        int dc = DLLImports.XPRSaddcbafterinvert(objPtr, AfterInvertDispatcher.DllDelegate,cbHandle, priority);
        // Released before the return code is examined.
        XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);
	        // Only a nonzero code throws; zero means the registration was accepted.
	        if (dc != 0) {
	            throw XPRSException.FromRetCode(this,dc);
	        }
	    }
		 /// <summary>
		 /// Null data, chosen priority.
		 /// </summary>
		 internal virtual void AddAfterInvertCallback(AfterInvertCallback cb,int priority) {
	        AddAfterInvertCallback(cb,null,priority);
	    }
		 /// <summary>
		 /// Priority 1.
		 /// </summary>
		 internal virtual void AddAfterInvertCallback(AfterInvertCallback cb, object data) {
	        AddAfterInvertCallback(cb,data,1);
	    }
		 /// <summary>
		 /// Null data and priority 1.
		 /// </summary>
		 internal virtual void AddAfterInvertCallback(AfterInvertCallback cb) {
	        AddAfterInvertCallback(cb,null,1);
	    }	
		 /// <summary>
		 /// Removes AfterInvert registrations wrapping cb, or all of them when cb is null.
		 /// </summary>
		 internal virtual void RemoveAfterInvertCallback(AfterInvertCallback cb) {
	        CheckNullObject();
	        int arraysize=0;
	        // First pass: learn the count.
	        int dc=DLLImports.XPRSgetcbarrayafterinvert_witharraysizes(objPtr,AfterInvertDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
	        IntPtr[] callbacks=new IntPtr[arraysize];
	        if(dc==0)
	            dc=DLLImports.XPRSgetcbarrayafterinvert_witharraysizes(objPtr,AfterInvertDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
	                   // Stops early on the first failed remove.
	                   for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
	            // The cast targets AfterInvertDispatcherXPRSprob, the type built by
	            // AddAfterInvertCallback.
	            if(cb==null || ((AfterInvertDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
	                dc=DLLImports.XPRSremovecbafterinvert(objPtr,AfterInvertDispatcher.DllDelegate,callbacks[cbInd]);
	        }
	        // Reports a failure from the queries or the removes.
	        if (dc != 0)
	            throw XPRSException.FromRetCode(this,dc);
	    }
	    /// <summary>
	    /// Null match removes every AfterInvert entry.
	    /// </summary>
	    internal virtual void RemoveAfterInvertCallbacks() {
	        RemoveAfterInvertCallback(null);
	    }
	#endregion
		#region CheckTime
		/// <summary>
		/// Builds a CheckTime dispatcher and registers its handle with
		/// CheckTimeDispatcher.DllDelegate; priority is passed to the native add unchanged.
		/// </summary>
		public virtual void AddCheckTimeCallback(CheckTimeCallback cb, object data, int priority) {
			CheckNullObject();
			CheckTimeDispatcherXPRSprob idsp = new CheckTimeDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbchecktime(objPtr, CheckTimeDispatcher.DllDelegate,cbHandle, priority);
      // Local reference released before the error check.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddCheckTimeCallback(CheckTimeCallback cb, int priority) {
			AddCheckTimeCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddCheckTimeCallback(CheckTimeCallback cb, object data) {
			AddCheckTimeCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddCheckTimeCallback(CheckTimeCallback cb) {
			AddCheckTimeCallback(cb,null,1);
		}
		/// <summary>
		/// Removes matching CheckTime registrations in two native passes plus one remove per match.
		/// </summary>
		public virtual void RemoveCheckTimeCallback(CheckTimeCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// Count query with zero capacity.
			int dc=DLLImports.XPRSgetcbarraychecktime_witharraysizes(objPtr,CheckTimeDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];
			if(dc==0)
				dc=DLLImports.XPRSgetcbarraychecktime_witharraysizes(objPtr,CheckTimeDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			// Example: if the second remove fails out of three matches, the third is never
			// attempted and the second one's code is thrown.
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// Only userDelegate is compared; the data stored with the dispatcher is ignored.
				if(cb==null || ((CheckTimeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbchecktime(objPtr,CheckTimeDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Nonzero dc from any step raises XPRSException.
			if (dc != 0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Clears all CheckTime registrations.
		/// </summary>
		public virtual void RemoveCheckTimeCallbacks() {
			RemoveCheckTimeCallback(null);
		}
		#endregion
		#region TreeRestart
	/// <summary>
	/// Internal registration of a TreeRestart callback using the shared pattern: dispatcher,
	/// handle, native add with TreeRestartDispatcher.DllDelegate, release, check.
	/// </summary>
	internal virtual void AddTreeRestartCallback(TreeRestartCallback cb, object data, int priority) {
	        CheckNullObject();
	        TreeRestartDispatcherXPRSprob idsp = new TreeRestartDispatcherXPRSprob(cb, data, this);
	    IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
	        int dc = DLLImports.XPRSaddcbtreerestart(objPtr, TreeRestartDispatcher.DllDelegate,cbHandle, priority);
      // Released before dc is tested.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
	        // Throws only on a nonzero code.
	        if (dc != 0) {
	            throw XPRSException.FromRetCode(this,dc);
	        }
	    }
	    /// <summary>
	    /// Null data, chosen priority.
	    /// </summary>
	    internal virtual void AddTreeRestartCallback(TreeRestartCallback cb, int priority) {
	        AddTreeRestartCallback(cb,null,priority);
	    }
	    /// <summary>
	    /// Priority 1.
	    /// </summary>
	    internal virtual void AddTreeRestartCallback(TreeRestartCallback cb, object data) {
	        AddTreeRestartCallback(cb,data,1);
	    }
	    /// <summary>
	    /// Null data and priority 1.
	    /// </summary>
	    internal virtual void AddTreeRestartCallback(TreeRestartCallback cb) {
	        AddTreeRestartCallback(cb,null,1);
	    }
	    /// <summary>
	    /// Removes TreeRestart registrations that wrap cb, or all of them for null.
	    /// </summary>
	    internal virtual void RemoveTreeRestartCallback(TreeRestartCallback cb) {
	        CheckNullObject();
	        int arraysize=0;
	        // Count query; the arrays are null and zero-sized.
	        int dc=DLLImports.XPRSgetcbarraytreerestart_witharraysizes(objPtr,TreeRestartDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
	        IntPtr[] callbacks=new IntPtr[arraysize];
	        if(dc==0)
	            dc=DLLImports.XPRSgetcbarraytreerestart_witharraysizes(objPtr,TreeRestartDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
	        // Loop bound is the count written by the second query.
	        for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
	            // The short-circuit on null avoids dereferencing any handle.
	            if(cb==null || ((TreeRestartDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb) {
	                dc=DLLImports.XPRSremovecbtreerestart(objPtr,TreeRestartDispatcher.DllDelegate,callbacks[cbInd]);
	            }
	        }
	        // The first failure is thrown; earlier removals stay in effect.
	        if (dc != 0)
	            throw XPRSException.FromRetCode(this,dc);
	    }	
	    /// <summary>
	    /// Clears every TreeRestart registration.
	    /// </summary>
	    internal virtual void RemoveTreeRestartCallbacks() {
	        RemoveTreeRestartCallback(null);
	    }
			/// <summary>
			/// Public CutRound registration; the dispatcher carries cb, data and this problem, and
			/// its handle is the native user data.
			/// </summary>
			public virtual void AddCutRoundCallback(CutRoundCallback cb, object data, int priority) {
							CheckNullObject();
							CutRoundDispatcherXPRSprob idsp = new CutRoundDispatcherXPRSprob(cb, data, this);
            				IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
							int dc = DLLImports.XPRSaddcbcutround(objPtr, CutRoundDispatcher.DllDelegate,cbHandle, priority);
				// Released before the error check, on both paths.
				XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
							// A nonzero native code becomes an XPRSException built for this
							// problem.
							if (dc != 0) {
									throw XPRSException.FromRetCode(this,dc);
							}
					}
			 /// <summary>
			 /// Null data, chosen priority.
			 /// </summary>
			 public virtual void AddCutRoundCallback(CutRoundCallback cb,int priority) {
							AddCutRoundCallback(cb,null,priority);
					}
			 /// <summary>
			 /// Priority 1.
			 /// </summary>
			 public virtual void AddCutRoundCallback(CutRoundCallback cb, object data) {
							AddCutRoundCallback(cb,data,1);
					}
			 /// <summary>
			 /// Null data and priority 1.
			 /// </summary>
			 public virtual void AddCutRoundCallback(CutRoundCallback cb) {
							AddCutRoundCallback(cb,null,1);
					}
			 /// <summary>
			 /// Removes CutRound registrations matching cb, or all of them when cb is null.
			 /// </summary>
			 public virtual void RemoveCutRoundCallback(CutRoundCallback cb) {
							CheckNullObject();
							int arraysize=0;
							// Count-only pass.
							int dc=DLLImports.XPRSgetcbarraycutround_witharraysizes(objPtr,CutRoundDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
							IntPtr[] callbacks=new IntPtr[arraysize];
							if(dc==0)
									dc=DLLImports.XPRSgetcbarraycutround_witharraysizes(objPtr,CutRoundDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
							// Ends at the count or at the first failed remove.
							for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
									// Each handle is resolved back to a CutRoundDispatcherXPRSprob
									// so its userDelegate can be compared.
									if(cb==null || ((CutRoundDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
											dc=DLLImports.XPRSremovecbcutround(objPtr,CutRoundDispatcher.DllDelegate,callbacks[cbInd]);
							}
							// Reports the failing code.
							if (dc != 0) {
									throw XPRSException.FromRetCode(this,dc);
							}
					}
			 /// <summary>
			 /// Removes all CutRound registrations.
			 /// </summary>
			 public virtual void RemoveCutRoundCallbacks() {
							RemoveCutRoundCallback(null);
					}
		#endregion
		#region NlpUFcallwrapper
	/// <summary>
	/// Internal registration through NlpUFCallWrapperDispatcher.DllDelegate, following the same
	/// dispatcher and handle steps as the other Add methods.
	/// </summary>
	internal virtual void AddNlpUFcallwrapperCallback(NlpUFCallWrapperCallback cb, object data, int priority) {
	        CheckNullObject();
	        NlpUFCallWrapperDispatcherXPRSprob idsp = new NlpUFCallWrapperDispatcherXPRSprob(cb, data, this);
	    IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
	        int dc = DLLImports.XPRSaddcbnlpUFcallwrapper(objPtr, NlpUFCallWrapperDispatcher.DllDelegate,cbHandle, priority);
      // Local reference dropped before the code is checked.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
	        // Nonzero code throws.
	        if (dc != 0) {
	            throw XPRSException.FromRetCode(this,dc);
	        }
	    }
	    /// <summary>
	    /// Null data, chosen priority.
	    /// </summary>
	    internal virtual void AddNlpUFcallwrapperCallback(NlpUFCallWrapperCallback cb,int priority) {
	        AddNlpUFcallwrapperCallback(cb,null,priority);
	    }
	    /// <summary>
	    /// Priority 1.
	    /// </summary>
	    internal virtual void AddNlpUFcallwrapperCallback(NlpUFCallWrapperCallback cb, object data) {
	        AddNlpUFcallwrapperCallback(cb,data,1);
	    }
	    /// <summary>
	    /// Null data and priority 1.
	    /// </summary>
	    internal virtual void AddNlpUFcallwrapperCallback(NlpUFCallWrapperCallback cb) {
	        AddNlpUFcallwrapperCallback(cb,null,1);
	    }
	    /// <summary>
	    /// Removes matching registrations of this kind; a null cb removes all of them.
	    /// </summary>
	    internal virtual void RemoveNlpUFcallwrapperCallback(NlpUFCallWrapperCallback cb) {
	        CheckNullObject();
	        int arraysize=0;
	        // First pass reports the count only.
	        int dc=DLLImports.XPRSgetcbarraynlpUFcallwrapper_witharraysizes(objPtr,NlpUFCallWrapperDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
	        IntPtr[] callbacks=new IntPtr[arraysize];
	        if(dc==0)
	            dc=DLLImports.XPRSgetcbarraynlpUFcallwrapper_witharraysizes(objPtr,NlpUFCallWrapperDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
	        // Stops at the first failure.
	        for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
	            // The cast targets NlpUFCallWrapperDispatcherXPRSprob, matching the Add method
	            // above.
	            if(cb==null || ((NlpUFCallWrapperDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
	                dc=DLLImports.XPRSremovecbnlpUFcallwrapper(objPtr,NlpUFCallWrapperDispatcher.DllDelegate,callbacks[cbInd]);
	        }
	        // Throws the first failing code.
	        if (dc != 0)
	            throw XPRSException.FromRetCode(this,dc);
	    }	
	    /// <summary>
	    /// Null match removes every registration of this kind.
	    /// </summary>
	    internal virtual void RemoveNlpUFcallwrapperCallbacks() {
	        RemoveNlpUFcallwrapperCallback(null);
	    }
		#endregion
		#region SlpCascadeEnd
		/// <summary>
		/// Public SlpCascadeEnd registration; each call creates a new dispatcher, so repeated
		/// registrations of one delegate coexist.
		/// </summary>
		public virtual void AddSlpCascadeEndCallback(SlpCascadeEndCallback cb, object data, int priority) {
			CheckNullObject();
			SlpCascadeEndDispatcherXPRSprob idsp = new SlpCascadeEndDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbslpcascadeend(objPtr, SlpCascadeEndDispatcher.DllDelegate,cbHandle, priority);
      // Released before the check.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
			// Nonzero code throws.
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddSlpCascadeEndCallback(SlpCascadeEndCallback cb, int priority) {
			AddSlpCascadeEndCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddSlpCascadeEndCallback(SlpCascadeEndCallback cb, object data) {
			AddSlpCascadeEndCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddSlpCascadeEndCallback(SlpCascadeEndCallback cb) {
			AddSlpCascadeEndCallback(cb,null,1);
		}
		/// <summary>
		/// Removes SlpCascadeEnd registrations wrapping cb, or all of them for null.
		/// </summary>
		public virtual void RemoveSlpCascadeEndCallback(SlpCascadeEndCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// Count query.
			int dc=DLLImports.XPRSgetcbarrayslpcascadeend_witharraysizes(objPtr,SlpCascadeEndDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];
			if(dc==0)
				dc=DLLImports.XPRSgetcbarrayslpcascadeend_witharraysizes(objPtr,SlpCascadeEndDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			// Loop runs zero times when nothing is registered.
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// Compares only the stored delegate.
				if(cb==null || ((SlpCascadeEndDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbslpcascadeend(objPtr,SlpCascadeEndDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Throws on any failure.
			if (dc != 0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Clears all SlpCascadeEnd registrations.
		/// </summary>
		public virtual void RemoveSlpCascadeEndCallbacks() {
			RemoveSlpCascadeEndCallback(null);
		}
		#endregion
		#region SlpCascadeStart
		/// <summary>
		/// Public SlpCascadeStart registration with the usual dispatcher, handle, add, release and
		/// check steps.
		/// </summary>
		public virtual void AddSlpCascadeStartCallback(SlpCascadeStartCallback cb, object data, int priority) {
			CheckNullObject();
			SlpCascadeStartDispatcherXPRSprob idsp = new SlpCascadeStartDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbslpcascadestart(objPtr, SlpCascadeStartDispatcher.DllDelegate, cbHandle, priority);		
      // Released before dc is examined.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
			// Nonzero code throws.
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddSlpCascadeStartCallback(SlpCascadeStartCallback cb,int priority) {
			AddSlpCascadeStartCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddSlpCascadeStartCallback(SlpCascadeStartCallback cb, object data) {
			AddSlpCascadeStartCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddSlpCascadeStartCallback(SlpCascadeStartCallback cb) {
			AddSlpCascadeStartCallback(cb,null,1);
		}
		/// <summary>
		/// Removes SlpCascadeStart registrations that match cb.
		/// </summary>
		public virtual void RemoveSlpCascadeStartCallback(SlpCascadeStartCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// Count-only pass.
			int dc=DLLImports.XPRSgetcbarrayslpcascadestart_witharraysizes(objPtr,SlpCascadeStartDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];		
			if(dc==0)
				dc=DLLImports.XPRSgetcbarrayslpcascadestart_witharraysizes(objPtr,SlpCascadeStartDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			// Stops at the first failed remove.
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// Null cb matches every entry without resolving its handle.
				if(cb==null || ((SlpCascadeStartDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbslpcascadestart(objPtr,SlpCascadeStartDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Throws the first failing code.
			if (dc!=0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Clears all SlpCascadeStart registrations.
		/// </summary>
		public virtual void RemoveSlpCascadeStartCallbacks() {
			RemoveSlpCascadeStartCallback(null);
		}
		#endregion
		#region SlpCascadeVar
		/// <summary>
		/// Public SlpCascadeVar registration through SlpCascadeVarDispatcher.DllDelegate.
		/// </summary>
		public virtual void AddSlpCascadeVarCallback(SlpCascadeVarCallback cb, object data, int priority) {
			CheckNullObject();
			SlpCascadeVarDispatcherXPRSprob idsp = new SlpCascadeVarDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbslpcascadevar(objPtr, SlpCascadeVarDispatcher.DllDelegate,cbHandle, priority);
      // Released before the check.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
			// Nonzero code throws.
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddSlpCascadeVarCallback(SlpCascadeVarCallback cb,int priority) {
			AddSlpCascadeVarCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddSlpCascadeVarCallback(SlpCascadeVarCallback cb, object data) {
			AddSlpCascadeVarCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddSlpCascadeVarCallback(SlpCascadeVarCallback cb) {
			AddSlpCascadeVarCallback(cb,null,1);
		}
		/// <summary>
		/// Removes SlpCascadeVar registrations that match cb.
		/// </summary>
		public virtual void RemoveSlpCascadeVarCallback(SlpCascadeVarCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// First pass gives the count.
			int dc=DLLImports.XPRSgetcbarrayslpcascadevar_witharraysizes(objPtr,SlpCascadeVarDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];
			if(dc==0)
				dc=DLLImports.XPRSgetcbarrayslpcascadevar_witharraysizes(objPtr,SlpCascadeVarDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			// Ends early on failure.
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// The cast targets SlpCascadeVarDispatcherXPRSprob.
				if(cb==null || ((SlpCascadeVarDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbslpcascadevar(objPtr,SlpCascadeVarDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Throws on any failure.
			if (dc!=0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Clears all SlpCascadeVar registrations.
		/// </summary>
		public virtual void RemoveSlpCascadeVarCallbacks() {
			RemoveSlpCascadeVarCallback(null);
		}
		#endregion
		#region SlpCascadeVarFail
		/// <summary>
		/// Public SlpCascadeVarFail registration using the same steps as the other Add methods.
		/// </summary>
		public virtual void AddSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb, object data, int priority) {
			CheckNullObject();
			SlpCascadeVarFailDispatcherXPRSprob idsp = new SlpCascadeVarFailDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbslpcascadevarfail(objPtr, SlpCascadeVarFailDispatcher.DllDelegate, cbHandle, priority);
      // Released before dc is tested.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
			// Nonzero code throws.
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb,int priority) {
			AddSlpCascadeVarFailCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb, object data) {
			AddSlpCascadeVarFailCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb) {
			AddSlpCascadeVarFailCallback(cb,null,1);
		}
		/// <summary>
		/// Removes SlpCascadeVarFail registrations that match cb.
		/// </summary>
		public virtual void RemoveSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb) {
			CheckNullObject();
			int arraysize=0;
			// Count-only pass.
			int dc=DLLImports.XPRSgetcbarrayslpcascadevarfail_witharraysizes(objPtr,SlpCascadeVarFailDispatcher.DllDelegate,IntPtr.Zero,out arraysize,0,null,0,null,0,null,0);
			IntPtr[] callbacks=new IntPtr[arraysize];
			if(dc==0)
				dc=DLLImports.XPRSgetcbarrayslpcascadevarfail_witharraysizes(objPtr,SlpCascadeVarFailDispatcher.DllDelegate,IntPtr.Zero,out arraysize,arraysize,null,0,callbacks,arraysize,null,0);
			// Stops at the first failure.
			for(int cbInd=0;cbInd<arraysize && dc==0;cbInd++) {
				// Only userDelegate is compared.
				if(cb==null || ((SlpCascadeVarFailDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(callbacks[cbInd])).userDelegate==cb)
					dc=DLLImports.XPRSremovecbslpcascadevarfail(objPtr,SlpCascadeVarFailDispatcher.DllDelegate,callbacks[cbInd]);
			}
			// Throws the failing code.
			if (dc!=0)
				throw XPRSException.FromRetCode(this,dc);
		}
		/// <summary>
		/// Clears all SlpCascadeVarFail registrations.
		/// </summary>
		public virtual void RemoveSlpCascadeVarFailCallbacks() {
			RemoveSlpCascadeVarFailCallback(null);
		}
		#endregion
		#region SlpConstruct
		/// <summary>
		/// Public SlpConstruct registration: the dispatcher's handle goes to the native add with
		/// SlpConstructDispatcher.DllDelegate.
		/// </summary>
		public virtual void AddSlpConstructCallback(SlpConstructCallback cb, object data, int priority) {
			CheckNullObject();
			SlpConstructDispatcherXPRSprob idsp = new SlpConstructDispatcherXPRSprob(cb, data, this);
      IntPtr cbHandle = idsp.CreateReferenceCounterHandle();
			int dc = DLLImports.XPRSaddcbslpconstruct(objPtr, SlpConstructDispatcher.DllDelegate,cbHandle, priority);
      // Local reference released before the error check.
      XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cbHandle);				
			// Nonzero code throws.
			if (dc != 0) {
				throw XPRSException.FromRetCode(this,dc);
			}
		}
		/// <summary>
		/// Null data, chosen priority.
		/// </summary>
		public virtual void AddSlpConstructCallback(SlpConstructCallback cb,int priority) {
			AddSlpConstructCallback(cb,null,priority);
		}
		/// <summary>
		/// Priority 1.
		/// </summary>
		public virtual void AddSlpConstructCallback(SlpConstructCallback cb, object data) {
			AddSlpConstructCallback(cb,data,1);
		}
		/// <summary>
		/// Null data and priority 1.
		/// </summary>
		public virtual void AddSlpConstructCallback(SlpConstructCallback cb) {
			AddSlpConstructCallback(cb,null,1);
		}
		#endregion
		#endregion
	}
}
