using System;

namespace Optimizer
{
  public partial class XPRSprob : XPRSobject, ICloneable 
  {
        // <summary>
        /// Used for refactorization frequency
        /// </summary>
        public int KnitroParamBarMaxRefactor
        {
            // There is no backing field: every read calls GetIntControl for
            // XPRS_KN_PARAM_BAR_MAXREFACTOR, so the property holds no value of its own. The same
            // holds for every Knitro property below.
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_MAXREFACTOR); }
            // The value is forwarded as given. This property does no range or sign check of its
            // own, and neither do the other setters in this group.
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_MAXREFACTOR, value); }
        }
        // <summary>
        /// Used for maximum # of line searches for non-monotone step 
        /// </summary>
        public int KnitroParamBarMaxBacktrack
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_MAXBACKTRACK); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_MAXBACKTRACK, value); }
        }
	    // <summary>
        /// Used for controlling penalty updates
        /// </summary>
        public int KnitroParamBarPenRule
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_PENRULE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_PENRULE, value); }
        }
	    // <summary>
        /// Controls the use of a penalty for constraints
        /// </summary>
        public int KnitroParamBarPenCons
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_PENCONS); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_PENCONS, value); }
        }
	    // <summary>
        /// maximum # multistart points with different objective values to save
        /// </summary>
        public int KnitroParamMSNumToSave
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_NUMTOSAVE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_NUMTOSAVE, value); }
        }
	    // <summary>
        /// tolerance for saving similar multi-start points
        /// </summary>
        public double KnitroParamMSSaveTol
        {
            // This is a double control, so it goes through GetDblControl and SetDblControl. Each
            // identifier must be paired with the accessor that matches the property's type; an int
            // property here uses the Int pair.
            get { return GetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_SAVETOL); }
            // There is no NaN or range check here; whatever double is given reaches SetDblControl
            // unchanged.
            set { SetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_SAVETOL, value); }
        }
	    // <summary>
        /// multi-start termination criteria
        /// </summary>
        public int KnitroParamMSTerminate
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_TERMINATE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_TERMINATE, value); }
        }
	    // <summary>
        /// range for choosing multi-start initial points
        /// </summary>
        public double KnitroParamMSStartPtRange
        {
            get { return GetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_STARTPTRANGE); }
            set { SetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_STARTPTRANGE, value); }
        }
	    // <summary>
        /// amount constraints allowed to be infeasible
        /// </summary>
        public double KnitroParamInfeasTol
        {
            // This is a double control like KnitroParamMSSaveTol. Keep the Dbl accessors if it is
            // moved or copied.
            get { return GetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_INFEASTOL); }
            set { SetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_INFEASTOL, value); }
        }
	    // <summary>
        /// linear equation solver option (direct/ cg / cr)
        /// </summary>
        public int KnitroParamLinSolver
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_LINSOLVER); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_LINSOLVER, value); }
        }
	    // <summary>
        /// how often Knitro takes a direct step
        /// </summary>
        public int KnitroParamBarDirectInterval
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_DIRECTINTERVAL); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_DIRECTINTERVAL, value); }
        }
	    // <summary>
        /// indicates whether to use presolve routines
        /// </summary>
        public int KnitroParamPresolve
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_PRESOLVE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_PRESOLVE, value); }
        }
	    // <summary>
        /// tolerance for whether constraints are satisfied at end of presolve
        /// </summary>
        public double KnitroParamPresolveTol
        {
            // This is a double control that reads XPRS_KN_PARAM_PRESOLVE_TOL. It is separate from
            // the int control KnitroParamPresolve above.
            get { return GetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_PRESOLVE_TOL); }
            set { SetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_PRESOLVE_TOL, value); }
        }
	    // <summary>
        /// indicates how the barrier method switches to pure CG method
        /// </summary>
        public int KnitroParamBarSwitchRule
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_SWITCHRULE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_SWITCHRULE, value); }
        }
	    // <summary>
        /// multi-algorithm termination criteria
        /// </summary>
        public int KnitroParamMATerminate
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MA_TERMINATE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MA_TERMINATE, value); }
        }
	    // <summary>
        /// Seed for random perturbations when perturbing the initial point
        /// </summary>
        public int KnitroParamMSSeed
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_SEED); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MS_SEED, value); }
        }
	    // <summary>
        /// allow relaxation of infeasible constraints
        /// </summary>
        public int KnitroParamBarRelaxCons
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_RELAXCONS); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_BAR_RELAXCONS, value); }
        }
        // <summary>
        /// Indicates which solution is returned to user: best feasibility or best obj 
        /// </summary> 
        public int KnitroParamSoltype
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_SOLTYPE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_SOLTYPE, value); }
        }
        // <summary>
        /// indicates the MIP method to use 
        /// </summary>
        public int KnitroParamMIPMethod
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_METHOD); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_METHOD, value); }
        }
	    // <summary>
        /// The branching rule used by Knitro
        /// </summary>
        public int KnitroParamMIPBranchRule
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_BRANCHRULE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_BRANCHRULE, value); }
        }
	    // <summary>
        /// branch selection rule
        /// </summary>
        public int KnitroParamMIPSelectRule
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_SELECTRULE); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_SELECTRULE, value); }
        }
	    // <summary>
        /// optimality absolute gap
        /// </summary>
        public double KnitroParamMIPIntGapAbs
        {
            // Both MIP gap properties, absolute and relative, are doubles and use the Dbl
            // accessors.
            get { return GetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_INTGAPABS); }
            set { SetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_INTGAPABS, value); }
        }
	    // <summary>
        /// optimality relative gap
        /// </summary>
        public double KnitroParamMIPIntGapRel
        {
            get { return GetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_INTGAPREL); }
            set { SetDblControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_INTGAPREL, value); }
        }
        /// <summary>
        /// This int control maps directly to XPRS_KN_PARAM_MIP_OUTLEVEL with no further handling.
        /// It behaves like the documented properties around it.
        /// </summary>
        public int KnitroParamMIPOutLevel
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_OUTLEVEL); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_OUTLEVEL, value); }
        }
	    // <summary>
        /// how often branch&amp;bound log should be printed
        /// </summary>
        public int KnitroParamMIPOutInterval
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_OUTINTERVAL); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_OUTINTERVAL, value); }
        }
	    // <summary>
        /// debugging level for the MIP solver
        /// </summary>
        public int KnitroParamMIPDebug
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_DEBUG); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_DEBUG, value); }
        }
	    // <summary>
        /// whether to search for implications between variables
        /// </summary>
        public int KnitroParamMIPImplicatns
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_IMPLICATNS); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_IMPLICATNS, value); }
        }
	    // <summary>
        /// allowed to branch on generalized upper bound constraints 
        /// </summary>
        public int KnitroParamMIPGUBBranch
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_GUBBRANCH); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_GUBBRANCH, value); }
        }
	    // <summary>
        /// knapsack implications in any MIP level including root
        /// </summary>
        public int KnitroParamMIPKnapsack
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_KNAPSACK); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_KNAPSACK, value); }
        }
	    // <summary>
        /// method to use to obtain integer-feasible point using "rounding"
        /// </summary>
        public int KnitroParamMIPRounding
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_ROUNDING); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_ROUNDING, value); }
        }
	    // <summary>
        /// choice of algorithm used when solving the root node relaxation
        /// </summary>
        public int KnitroParamMIPRootAlg
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_ROOTALG); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_ROOTALG, value); }
        }
	    // <summary>
        /// algorithm used to solve the node relaxations
        /// </summary>
        public int KnitroParamMIPLPAlg
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_LPALG); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_LPALG, value); }
        }
	    // <summary>
        /// maximum number of nodes to be explored during the branch and bound 
        /// </summary>
        public int KnitroParamMIPMaxNodes
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_MAXNODES); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_MAXNODES, value); }
        }
	    // <summary>
        /// Knitro heuristic used to find a feasible point
        /// </summary>
        public int KnitroParamMIPHeuristic
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_HEURISTIC); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_HEURISTIC, value); }
        }
	    // <summary>
        /// maximum number of iterations each heuristics uses per node 
        /// </summary>
        public int KnitroParamMIPHeurMaxIt
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_HEURMAXIT); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_HEURMAXIT, value); }
        }
	    // <summary>
        /// method used to initialize pseudo-costs in the MIP
        /// </summary>
        public int KnitroParamMIPPseudoint
        {
            // The property name and the control identifier are spelled differently. The identifier
            // passed here decides which control is read and written.
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_PSEUDOINIT); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_PSEUDOINIT, value); }
        }
	    // <summary>
        /// maximum number of iterations allowed when strong branching
        /// </summary>
        public int KnitroParamMIPStringMaxIt
        {
            // This reads and writes XPRS_KN_PARAM_MIP_STRINGMAXIT exactly as named. Renaming the
            // property leaves the control unchanged.
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_STRINGMAXIT); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_STRINGMAXIT, value); }
        }
	    // <summary>
        /// candidate limit used in strong branching
        /// </summary>
        public int KnitroParamMIPStrongCandLim
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_STRONGCANDLIM); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_STRONGCANDLIM, value); }
        }
	    // <summary>
        /// a level set in Knitro that determines strong branching
        /// </summary>
        public int KnitroParamMIPStrongLevel
        {
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_STRONGLEVEL); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_MIP_STRONGLEVEL, value); }
        }
	    // <summary>
        /// Used to specify the number of threads to use in parallel 
        /// </summary>
        public int KnitroParamParNumThreads
        {
            // The thread count is passed as given. Zero or a negative value is not filtered here.
            get { return GetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_PAR_NUMTHREADS); }
            set { SetIntControl(XPRS_CONTROLS.XPRS_KN_PARAM_PAR_NUMTHREADS, value); }
        }
        #region Helper properties and functions

        /// <summary>
        /// Returns the direction of optimization of the current (continuous) 
        /// linear problem.
        /// </summary>
        /// <seealso cref="OBJSense"/>
        public ObjSense ObjSense { get { return (OBJSense != -1.0) ? ObjSense.Minimize : ObjSense.Maximize; } }
        #endregion

        #region IP solution process callbacks

		/// <summary>
		/// Adds a callback function that is called after each time the LP
		/// solution has been updated.
		/// The callback then has access to that solution and can also access
		/// MIP problem information.
		/// This callback function is only called at a node (i.e. not already
		/// for the root), immediately after an LP relaxation has been solved.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// This function is executed even if the LP relaxation is infeasible.
		/// Use the callback function of optimization event LPFINISH if the
		/// function needs to be called regardless of the state of an LP
		/// relaxation solution.
		/// If the callback function wants to manipulate the search tree based
		/// on the result of an optimization it should use the control
		/// NODELPSOLVED.
		/// The integer/real nature of the variables is not forced.
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbCutlog, and before cbOptnode.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddLplogCallback(LplogCallback, int)"/>
		public virtual void AddLplogCallback(LplogCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            LplogDispatcherXPRSprob dispatcher = new LplogDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcblplog(objPtr, LplogDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The reference count is decremented before this check, so it drops on both the
			// success and the failure path. A failed registration therefore keeps no extra count
			// from CreateReferenceCounterHandle. Every registration for this event passes the same
			// LplogDispatcher.DllDelegate, so the handle is the only thing that tells two
			// registrations apart. RemoveLplogCallback later looks registrations up by that
			// handle.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after each time the LP
		/// solution has been updated.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddLplogCallback(LplogCallback, object, int)"/>
		public virtual void AddLplogCallback(LplogCallback cb, int priority) { AddLplogCallback(cb, null, priority); }


		/// <summary>
		/// Adds a callback function that is called after each time the LP
		/// solution has been updated.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddLplogCallback(LplogCallback, object, int)"/>
		public virtual void AddLplogCallback(LplogCallback cb, object data) { AddLplogCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after each time the LP
		/// solution has been updated.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddLplogCallback(LplogCallback, object, int)"/>
		public virtual void AddLplogCallback(LplogCallback cb) { AddLplogCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveLplogCallbacks"/>
		public virtual void RemoveLplogCallback(LplogCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // This is a two-pass query. The first call passes zero sizes and null arrays, so only
            // the count comes back through numHandles. The second call passes an array of that
            // size.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarraylplog_witharraysizes(objPtr,  LplogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // The array is allocated before rc is tested. With nothing registered it is empty, the
            // loop below does not run, rc stays OK and no exception is raised, so removing from an
            // empty list does nothing.
            IntPtr[] handles = new IntPtr[numHandles];
            // The handle list is fetched only when the count query succeeded. numHandles is passed
            // as the capacity of the handles array. The other arrays are null with size zero, so
            // only handles are returned.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarraylplog_witharraysizes(objPtr, LplogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // The loop also tests rc, so it stops at the first failed removal. Handles already
            // removed stay removed, and those after the failure stay registered. The error is then
            // raised below.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // With cb null, short-circuit skips the dereference and every handle matches.
                // Otherwise the handle is mapped back to its dispatcher, cast to
                // LplogDispatcherXPRSprob and compared by delegate equality. The data and priority
                // given at registration play no part, so a delegate registered several times is
                // removed every time.
                if (cb == null || ((LplogDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecblplog(objPtr,  LplogDispatcher.DllDelegate, handles[i]);

            }
            // One exception covers all three native steps: the count query, the handle query and
            // each single removal.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);

		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveLplogCallback(LplogCallback)"/>
		public virtual void RemoveLplogCallbacks() { RemoveLplogCallback(null); }
        
		/// <summary>
		/// Adds a callback function that is called after each time the MIP
		/// solution has been updated.
		/// The callback then has access to that solution and can also access
		/// MIP problem information.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// the last callback called in a current optimization, a solution
		/// update does not trigger other callback routines.
		/// The integer/real nature of the variables is not forced.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddMiplogCallback(MiplogCallback, int)"/>
		public virtual void AddMiplogCallback(MiplogCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            MiplogDispatcherXPRSprob dispatcher = new MiplogDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbmiplog(objPtr, MiplogDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// As with Lplog, the count taken for the handle is released before this check, whether
			// or not XPRSaddcbmiplog succeeded. The shared MiplogDispatcher.DllDelegate is the
			// same for every registration; only the handle differs.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after each time the MIP
		/// solution has been updated.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddMiplogCallback(MiplogCallback, object, int)"/>
		public virtual void AddMiplogCallback(MiplogCallback cb, int priority) { AddMiplogCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after each time the MIP
		/// solution has been updated.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddMiplogCallback(MiplogCallback, object, int)"/>
		public virtual void AddMiplogCallback(MiplogCallback cb, object data) { AddMiplogCallback(cb, data, 1); }

        /// <summary>
		/// Adds a callback function that is called after each time the MIP
		/// solution has been updated.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddMiplogCallback(MiplogCallback, object, int)"/>
		public virtual void AddMiplogCallback(MiplogCallback cb) { AddMiplogCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveMiplogCallbacks"/>
		public virtual void RemoveMiplogCallback(MiplogCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // First pass: sizes of zero ask only how many miplog handles are registered.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarraymiplog_witharraysizes(objPtr,  MiplogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // The array is sized from the first count. If no callback is registered it is empty,
            // and the method ends without calling the native removal.
            IntPtr[] handles = new IntPtr[numHandles];
            // The second pass runs only after a successful count. It fills handles up to
            // numHandles entries and nothing else.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarraymiplog_witharraysizes(objPtr, MiplogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // The loop ends at the first non-OK code, so a partial removal is possible. Earlier
            // handles are gone, later ones remain.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // A null cb removes every registration without touching the reference counter. A
                // non-null cb is matched by delegate equality against each dispatcher's
                // userDelegate, whatever data it was added with. The cast assumes every handle for
                // this DllDelegate came from a MiplogDispatcherXPRSprob.
                if (cb == null || ((MiplogDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbmiplog(objPtr,  MiplogDispatcher.DllDelegate, handles[i]);

            }
            // The same exception is raised whether the count, the fetch or a removal failed.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveMiplogCallback(MiplogCallback)"/>
		public virtual void RemoveMiplogCallbacks() { RemoveMiplogCallback(null); }
        
		/// <summary>
		/// Adds a callback function that is called after each round of cuts
		/// created.
		/// The callback then has access to the updated problem and the LP
		/// solution and can also access the MIP problem information.
		/// This callback is available when working with cuts in the global
		/// context.
		/// This callback is not called if no cuts were created during the
		/// previous round.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// If the callback function wants to manipulate the search tree based
		/// on the result of an optimization is should use the control
		/// NODELPSOLVED.
		/// The integer/real nature of the variables is not forced.
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbLpLog and before cbOptNode.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddCutlogCallback(CutlogCallback, int)"/>
		public virtual void AddCutlogCallback(CutlogCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            CutlogDispatcherXPRSprob dispatcher = new CutlogDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbcutlog(objPtr, CutlogDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The decrement precedes the rc test, so the handle's extra count is released even
			// when XPRSaddcbcutlog fails and an exception follows.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after each round of cuts
		/// created.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddCutlogCallback(CutlogCallback, object, int)"/>
		public virtual void AddCutlogCallback(CutlogCallback cb, int priority) { AddCutlogCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after each round of cuts
		/// created.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddCutlogCallback(CutlogCallback, object, int)"/>
		public virtual void AddCutlogCallback(CutlogCallback cb, object data) { AddCutlogCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after each round of cuts
		/// created.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddCutlogCallback(CutlogCallback, object, int)"/>
		public virtual void AddCutlogCallback(CutlogCallback cb) { AddCutlogCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveCutlogCallbacks"/>
		public virtual void RemoveCutlogCallback(CutlogCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // The count query comes first, with every array argument null and every size zero.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarraycutlog_witharraysizes(objPtr,  CutlogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // If the count is zero this is an empty array, and the method returns quietly after
            // the loop is skipped.
            IntPtr[] handles = new IntPtr[numHandles];
            // Only the handles array is requested, with its length passed as the size; the other
            // outputs stay null.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarraycutlog_witharraysizes(objPtr, CutlogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // rc is part of the loop condition, so the first failing XPRSremovecbcutlog stops the
            // walk. Nothing already removed is restored.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // Null selects all handles. Otherwise only dispatchers whose userDelegate equals
                // cb are removed, so duplicates of the same delegate all go, regardless of their
                // data.
                if (cb == null || ((CutlogDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbcutlog(objPtr,  CutlogDispatcher.DllDelegate, handles[i]);

            }
            // The error code from whichever step failed last is what the exception reports.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveCutlogCallback(CutlogCallback)"/>
		public virtual void RemoveCutlogCallbacks() { RemoveCutlogCallback(null); }
        
        
        /// <summary>
		/// Adds a callback function that is called after the Barrier
		/// algorithm interation has been performed.
		/// The callback then has access to all barrier algorithm quantities.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbMessage.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddBarlogCallback(BarlogCallback, int)"/>
		public virtual void AddBarlogCallback(BarlogCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            BarlogDispatcherXPRSprob dispatcher = new BarlogDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbbarlog(objPtr, BarlogDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The decrement is unconditional and happens before the throw. Each Add call creates
			// its own dispatcher and handle, so adding the same delegate twice gives two separate
			// registrations.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after the Barrier
		/// algorithm interation has been performed.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddBarlogCallback(BarlogCallback, object, int)"/>
		public virtual void AddBarlogCallback(BarlogCallback cb, int priority) { AddBarlogCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after the Barrier
		/// algorithm interation has been performed.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddBarlogCallback(BarlogCallback, object, int)"/>
		public virtual void AddBarlogCallback(BarlogCallback cb, object data) { AddBarlogCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after the Barrier
		/// algorithm interation has been performed.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddBarlogCallback(BarlogCallback, object, int)"/>
		public virtual void AddBarlogCallback(BarlogCallback cb) { AddBarlogCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveBarlogCallbacks"/>
		public virtual void RemoveBarlogCallback(BarlogCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // The number of registered barlog handles is read first; no arrays are passed yet.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarraybarlog_witharraysizes(objPtr,  BarlogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // The array is allocated even when the first query failed. The loop condition on rc
            // keeps it from being used in that case.
            IntPtr[] handles = new IntPtr[numHandles];
            // This fetch uses numHandles as both the expected count and the array capacity.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarraybarlog_witharraysizes(objPtr, BarlogDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // Removal stops at the first failure, so a thrown error may leave some barlog
            // callbacks still registered.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // Registrations are compared by delegate equality, not by handle or data. Passing
                // null matches every handle without dereferencing any of them.
                if (cb == null || ((BarlogDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbbarlog(objPtr,  BarlogDispatcher.DllDelegate, handles[i]);

            }
            // Any non-OK code from the queries or removals ends in this exception.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveBarlogCallback(BarlogCallback)"/>
		public virtual void RemoveBarlogCallbacks() { RemoveBarlogCallback(null); }
        
        
        /// <summary>
		/// Adds a callback function that is called after a node has been
		/// solved during the branch phase.
		/// Additional processing of the node or its subproblem can be
		/// made by the callback function; the node's subproblem attributes
		/// can be read directly by use of Optimizer's getting attribute routines.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbPrenode and cbLpLog, before cbIntsol.
		/// The integer/real nature of the variables is not forced.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddOptnodeCallback(OptnodeCallback, int)"/>
		public virtual void AddOptnodeCallback(OptnodeCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            OptnodeDispatcherXPRSprob dispatcher = new OptnodeDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcboptnode(objPtr, OptnodeDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The reference count is released before this check in every case, and the same
			// DllDelegate is registered for all optnode callbacks.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after a node has been
		/// solved during the branch phase.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddOptnodeCallback(OptnodeCallback, object, int)"/>
		public virtual void AddOptnodeCallback(OptnodeCallback cb, int priority) { AddOptnodeCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after a node has been
		/// solved during the branch phase.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddOptnodeCallback(OptnodeCallback, object, int)"/>
		public virtual void AddOptnodeCallback(OptnodeCallback cb, object data) { AddOptnodeCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after a node has been
		/// solved during the branch phase.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddOptnodeCallback(OptnodeCallback, object, int)"/>
		public virtual void AddOptnodeCallback(OptnodeCallback cb) { AddOptnodeCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveOptnodeCallbacks"/>
		public virtual void RemoveOptnodeCallback(OptnodeCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // The first query returns only the count of optnode registrations.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarrayoptnode_witharraysizes(objPtr,  OptnodeDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // The array is empty when nothing is registered, which makes removal a no-op with no
            // error.
            IntPtr[] handles = new IntPtr[numHandles];
            // Handles are fetched only after a successful count; the size passed matches the array
            // just allocated.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarrayoptnode_witharraysizes(objPtr, OptnodeDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // The loop stops at the first failed removal and keeps no record of which handles were
            // already removed.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // The cast to OptnodeDispatcherXPRSprob assumes every handle under this
                // DllDelegate was created by AddOptnodeCallback. Matching ignores the data
                // argument.
                if (cb == null || ((OptnodeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecboptnode(objPtr,  OptnodeDispatcher.DllDelegate, handles[i]);

            }
            // A single exception reports failure of any of the native steps.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveOptnodeCallback(OptnodeCallback)"/>
		public virtual void RemoveOptnodeCallbacks() { RemoveOptnodeCallback(null); }


        /// <summary>
		/// Adds a callback function that is called after a node has been
		/// selected in branch and bound, prior to solving.
		/// Additional processing of the node or its subproblem can be
		/// made by the callback function; the node's subproblem attributes
		/// can be read directly by use of Optimizer's getting attribute routines.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbDropNode and before cbLpLog.
		/// The integer/real nature of the variables is not forced.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddPrenodeCallback(PrenodeCallback, int)"/>
		public virtual void AddPrenodeCallback(PrenodeCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            PrenodeDispatcherXPRSprob dispatcher = new PrenodeDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbprenode(objPtr, PrenodeDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The handle's count is decremented whether or not XPRSaddcbprenode succeeded, and
			// before the possible throw.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after a node has been
		/// selected in branch and bound, prior to solving.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddPrenodeCallback(PrenodeCallback, object, int)"/>
		public virtual void AddPrenodeCallback(PrenodeCallback cb, int priority) { AddPrenodeCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after a node has been
		/// selected in branch and bound, prior to solving.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddPrenodeCallback(PrenodeCallback, object, int)"/>
		public virtual void AddPrenodeCallback(PrenodeCallback cb, object data) { AddPrenodeCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after a node has been
		/// selected in branch and bound, prior to solving.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddPrenodeCallback(PrenodeCallback, object, int)"/>
		public virtual void AddPrenodeCallback(PrenodeCallback cb) { AddPrenodeCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemovePrenodeCallbacks"/>
		public virtual void RemovePrenodeCallback(PrenodeCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // First pass for prenode: zero sizes, count only.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarrayprenode_witharraysizes(objPtr,  PrenodeDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // An empty array means no prenode registrations; the loop is skipped and the method
            // returns.
            IntPtr[] handles = new IntPtr[numHandles];
            // The second pass fills only the handles array, bounded by the count from the first
            // pass.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarrayprenode_witharraysizes(objPtr, PrenodeDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // On the first non-OK code the loop ends, leaving later prenode handles registered.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // Null removes all. Otherwise every registration whose delegate equals cb is
                // removed, including repeated ones.
                if (cb == null || ((PrenodeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbprenode(objPtr,  PrenodeDispatcher.DllDelegate, handles[i]);

            }
            // The error code that stopped the sequence is turned into the exception here.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemovePrenodeCallback(PrenodeCallback)"/>
		public virtual void RemovePrenodeCallbacks() { RemovePrenodeCallback(null); }


        /// <summary>
		/// Adds a callback function that is called after a node problem
		/// is found to be infeasible.
		/// Additional processing of the node or its subproblem can be
		/// made by the callback function; the node's subproblem attributes
		/// can be read directly by use of Optimizer's getting attribute routines.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbPrenode and before cbLpLog.
		/// The integer/real nature of the variables is not forced.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddInfnodeCallback(InfnodeCallback, int)"/>
		public virtual void AddInfnodeCallback(InfnodeCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            InfnodeDispatcherXPRSprob dispatcher = new InfnodeDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbinfnode(objPtr, InfnodeDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// As in the other Add methods, the decrement runs before the rc test on both paths.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after a node problem
		/// is found to be infeasible.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddInfnodeCallback(InfnodeCallback, object, int)"/>
		public virtual void AddInfnodeCallback(InfnodeCallback cb, int priority) { AddInfnodeCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after a node problem
		/// is found to be infeasible.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddInfnodeCallback(InfnodeCallback, object, int)"/>
		public virtual void AddInfnodeCallback(InfnodeCallback cb, object data) { AddInfnodeCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after a node problem
		/// is found to be infeasible.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddInfnodeCallback(InfnodeCallback, object, int)"/>
		public virtual void AddInfnodeCallback(InfnodeCallback cb) { AddInfnodeCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveInfnodeCallbacks"/>
		public virtual void RemoveInfnodeCallback(InfnodeCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Only the number of infnode handles is requested first.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarrayinfnode_witharraysizes(objPtr,  InfnodeDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // The array size comes from the count. With zero handles the method makes no removal
            // call.
            IntPtr[] handles = new IntPtr[numHandles];
            // The fetch runs only if the count succeeded, and it asks for the handles array alone.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarrayinfnode_witharraysizes(objPtr, InfnodeDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // Because the loop checks rc, a failure part-way leaves earlier handles removed and
            // later ones still present.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // The comparison is on the user delegate held by each dispatcher, so the data
                // passed to AddInfnodeCallback does not affect which entries go.
                if (cb == null || ((InfnodeDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbinfnode(objPtr,  InfnodeDispatcher.DllDelegate, handles[i]);

            }
            // All native failures in this method surface as the same exception type.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveInfnodeCallback(InfnodeCallback)"/>
		public virtual void RemoveInfnodeCallbacks() { RemoveInfnodeCallback(null); }


        /// <summary>
		/// Adds a callback function that is called after a node was
		/// cutoff from the tree, either because of a bound update due to
		/// global LP updates, or a bound given by cbOptNode on
		/// its direct children (and before the children were created).
		/// Additional processing of the node or its subproblem can be
		/// made by the callback function; the node's subproblem attributes
		/// can be read directly by use of Optimizer's getting attribute routines.
		/// This callback is useful to allow the post-processing of
		/// nodes which have been allowed to reduce the scope of
		/// exploration of the search tree
		/// (e.g. through cbOptNode setting bounds on
		/// the direct children created), but that may have progressed properly
		/// by a probably indirect route to provide a new global LP bound.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Note that in the case of the children of a node which has
		/// been outlawed through cbOptNode setting bounds 
		/// on its direct children, the effects may be magnified due
		/// to the node's children's (and subsequent) descendents being 
		/// pruned from the tree because of knowledge derived from
		/// the children's cutoff.
		/// Note that this requires careful consideration in spatial
		/// discretization based recombination implementations, as effectively
		/// whole solutions disappear from the tree.
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbNodeLp log and cbOptNode, before cbIntSol.
		/// The integer/real nature of the variables is not forced.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddNodecutoffCallback(NodecutoffCallback, int)"/>
		public virtual void AddNodecutoffCallback(NodecutoffCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            NodecutoffDispatcherXPRSprob dispatcher = new NodecutoffDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbnodecutoff(objPtr, NodecutoffDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The extra count from CreateReferenceCounterHandle is released here regardless of rc,
			// before any exception is thrown.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after a node was
		/// cutoff from the tree, either because of a bound update due to
		/// global LP updates, or a bound given by cbOptNode on
		/// its direct children (and before the children were created).
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddNodecutoffCallback(NodecutoffCallback, object, int)"/>
		public virtual void AddNodecutoffCallback(NodecutoffCallback cb, int priority) { AddNodecutoffCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after a node was
		/// cutoff from the tree, either because of a bound update due to
		/// global LP updates, or a bound given by cbOptNode on
		/// its direct children (and before the children were created).
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddNodecutoffCallback(NodecutoffCallback, object, int)"/>
		public virtual void AddNodecutoffCallback(NodecutoffCallback cb, object data) { AddNodecutoffCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after a node was
		/// cutoff from the tree, either because of a bound update due to
		/// global LP updates, or a bound given by cbOptNode on
		/// its direct children (and before the children were created).
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddNodecutoffCallback(NodecutoffCallback, object, int)"/>
		public virtual void AddNodecutoffCallback(NodecutoffCallback cb) { AddNodecutoffCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveNodecutoffCallbacks"/>
		public virtual void RemoveNodecutoffCallback(NodecutoffCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // First pass: request how many nodecutoff handles exist.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarraynodecutoff_witharraysizes(objPtr,  NodecutoffDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // An empty result gives an empty array, and the remove loop never starts.
            IntPtr[] handles = new IntPtr[numHandles];
            // The second pass passes the count as the capacity of the handles array only.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarraynodecutoff_witharraysizes(objPtr, NodecutoffDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // The first failed XPRSremovecbnodecutoff stops the loop, and no rollback is done.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // A null cb matches every entry without dereferencing. A non-null cb removes every
                // entry with an equal delegate.
                if (cb == null || ((NodecutoffDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbnodecutoff(objPtr,  NodecutoffDispatcher.DllDelegate, handles[i]);

            }
            // The exception carries the code from the step that failed.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveNodecutoffCallback(NodecutoffCallback)"/>
		public virtual void RemoveNodecutoffCallbacks() { RemoveNodecutoffCallback(null); }


        /// <summary>
		/// Adds a callback function that is called when a node was
		/// 'dropped', because of exceeding the current maximum memory
		/// approval, in an attempt to reduce the active memory usage.
		/// Additional processing of the node or its subproblem can be
		/// made by the callback function; the node's subproblem attributes
		/// can be read directly by use of Optimizer's getting attribute routines.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called before cbPrenode.
		/// The integer/real nature of the variables is not forced.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddNodeDropCallback(NodeDropCallback, int)"/>
		internal virtual void AddNodeDropCallback(NodeDropCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            NodeDropDispatcherXPRSprob dispatcher = new NodeDropDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbnodedrop(objPtr, NodeDropDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// These NodeDrop methods are internal, unlike the other Add methods in this file. The
			// count is released before this check on both paths.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called when a node was
		/// 'dropped', because of exceeding the current maximum memory
		/// approval, in an attempt to reduce the active memory usage.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddNodeDropCallback(NodeDropCallback, object, int)"/>
		internal virtual void AddNodeDropCallback(NodeDropCallback cb, int priority) { AddNodeDropCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called when a node was
		/// 'dropped', because of exceeding the current maximum memory
		/// approval, in an attempt to reduce the active memory usage.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddNodeDropCallback(NodeDropCallback, object, int)"/>
		internal virtual void AddNodeDropCallback(NodeDropCallback cb, object data) { AddNodeDropCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called when a node was
		/// 'dropped', because of exceeding the current maximum memory
		/// approval, in an attempt to reduce the active memory usage.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddNodeDropCallback(NodeDropCallback, object, int)"/>
		internal virtual void AddNodeDropCallback(NodeDropCallback cb) { AddNodeDropCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveNodeDropCallbacks"/>
		internal virtual void RemoveNodeDropCallback(NodeDropCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // The first query returns only the nodedrop handle count.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarraynodedrop_witharraysizes(objPtr,  NodeDropDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // With zero handles registered, the method returns after skipping the loop, with no
            // error.
            IntPtr[] handles = new IntPtr[numHandles];
            // Handles are fetched only after the count query returns OK.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarraynodedrop_witharraysizes(objPtr, NodeDropDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // The loop ends at the first non-OK removal, so removal can be partial.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // The cast assumes NodeDropDispatcherXPRSprob for every handle under this
                // DllDelegate. Matching is by delegate equality, and null matches all.
                if (cb == null || ((NodeDropDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbnodedrop(objPtr,  NodeDropDispatcher.DllDelegate, handles[i]);

            }
            // Any failing step raises this exception.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveNodeDropCallback(NodeDropCallback)"/>
		internal virtual void RemoveNodeDropCallbacks() { RemoveNodeDropCallback(null); }


        /// <summary>
		/// Adds a callback function that is called after a new integer
		/// solution has been found but before it is accepted.
		/// The callback then has access to the new solution and can also
		/// access MIP problem information.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbNodecutoff and before cbMipLog.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddIntsolCallback(IntsolCallback, int)"/>
		public virtual void AddIntsolCallback(IntsolCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            IntsolDispatcherXPRSprob dispatcher = new IntsolDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbintsol(objPtr, IntsolDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The handle's count is released before the rc test, and every intsol registration
			// shares IntsolDispatcher.DllDelegate.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after a new integer
		/// solution has been found but before it is accepted.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddIntsolCallback(IntsolCallback, object, int)"/>
		public virtual void AddIntsolCallback(IntsolCallback cb, int priority) { AddIntsolCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called after a new integer
		/// solution has been found but before it is accepted.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddIntsolCallback(IntsolCallback, object, int)"/>
		public virtual void AddIntsolCallback(IntsolCallback cb, object data) { AddIntsolCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called after a new integer
		/// solution has been found but before it is accepted.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddIntsolCallback(IntsolCallback, object, int)"/>
		public virtual void AddIntsolCallback(IntsolCallback cb) { AddIntsolCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemoveIntsolCallbacks"/>
		public virtual void RemoveIntsolCallback(IntsolCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // The intsol handle count is requested first, with no arrays.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarrayintsol_witharraysizes(objPtr,  IntsolDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // The array is empty when nothing is registered, so the method then does nothing.
            IntPtr[] handles = new IntPtr[numHandles];
            // This fetch runs only after a successful count and returns only handles.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarrayintsol_witharraysizes(objPtr, IntsolDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // Removal halts at the first failure, and earlier removals stay in effect.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // Every registration whose userDelegate equals cb is removed, whatever data it
                // carries; null removes all of them.
                if (cb == null || ((IntsolDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbintsol(objPtr,  IntsolDispatcher.DllDelegate, handles[i]);

            }
            // One exception covers count, fetch and removal failures.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemoveIntsolCallback(IntsolCallback)"/>
		public virtual void RemoveIntsolCallbacks() { RemoveIntsolCallback(null); }


        /// <summary>
		/// Adds a callback function that is called before a new integer
		/// solution has been found but before it is accepted.
		/// The callback then has access to the new solution and can also
		/// access MIP problem information.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// called after cbNodecutoff and before cbMipLog.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddIntsolCallback(IntsolCallback, int)"/>
		public virtual void AddPreIntsolCallback(PreIntsolCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            PreIntsolDispatcherXPRSprob dispatcher = new PreIntsolDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbpreintsol(objPtr, PreIntsolDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// PreIntsol uses its own native list, XPRSaddcbpreintsol, separate from the intsol
			// callbacks. The count is released before this check.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called before a new integer
		/// solution has been found but before it is accepted.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddPreIntsolCallback(PreIntsolCallback, object, int)"/>
		public virtual void AddPreIntsolCallback(PreIntsolCallback cb, int priority) { AddPreIntsolCallback(cb, null, priority); }

		/// <summary>
		/// Adds a callback function that is called before a new integer
		/// solution has been found but before it is accepted.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddPreIntsolCallback(PreIntsolCallback, object, int)"/>
		public virtual void AddPreIntsolCallback(PreIntsolCallback cb, object data) { AddPreIntsolCallback(cb, data, 1); }

		/// <summary>
		/// Adds a callback function that is called before a new integer
		/// solution has been found but before it is accepted.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddPreIntsolCallback(PreIntsolCallback, object, int)"/>
		public virtual void AddPreIntsolCallback(PreIntsolCallback cb) { AddPreIntsolCallback(cb, null, 1); }

		/// <summary>
		/// Removes the referenced callback function(s), so setting this
		/// callback to inactive.
		/// </summary>
		/// <param name="cb">The callback function to be removed (if null,
		/// remove all functions).</param>
		/// <remarks>
		/// Callback(s) are removed only from the current optimization.
		/// Their priorities are not changed.
		/// </remarks>
		/// <seealso cref="RemovePreIntsolCallbacks"/>
		public virtual void RemovePreIntsolCallback(PreIntsolCallback cb)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // First pass: count the preintsol handles only.
            int numHandles = 0;
            // First request the number of registered handles.
            int rc = DLLImports.XPRSgetcbarraypreintsol_witharraysizes(objPtr,  PreIntsolDispatcher.DllDelegate, IntPtr.Zero, out numHandles, 0, null, 0, null, 0, null, 0);
            // An empty list gives an empty array, and no removal call is made.
            IntPtr[] handles = new IntPtr[numHandles];
            // The handles are fetched only if counting succeeded, sized by numHandles.
            if (rc == (int)XPRS_RETURNCODES.OK)
                // Now request the registered handles.
                 rc = DLLImports.XPRSgetcbarraypreintsol_witharraysizes(objPtr, PreIntsolDispatcher.DllDelegate, IntPtr.Zero, out numHandles, numHandles, null, 0, handles, numHandles, null, 0);
            // The first failed XPRSremovecbpreintsol ends the loop, with no rollback.
            for (int i = 0; i < numHandles && rc == (int)XPRS_RETURNCODES.OK; ++i)
            {
                // Only preintsol registrations are examined here, so intsol callbacks with the
                // same delegate are not touched.
                if (cb == null || ((PreIntsolDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(handles[i])).userDelegate == cb)
                    rc = DLLImports.XPRSremovecbpreintsol(objPtr,  PreIntsolDispatcher.DllDelegate, handles[i]);

            }
            // Whichever native step failed, the result is this exception.
            if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Removes all callback(s) the current problem has registered.
		/// </summary>
		/// <seealso cref="RemovePreIntsolCallback(PreIntsolCallback)"/>
		public virtual void RemovePreIntsolCallbacks() { RemovePreIntsolCallback(null); }


        /// <summary>
		/// Adds a callback function that is called after a message is generated
		/// by the Optimizer.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <remarks>
		/// Among the available XPRESS-Optimizer callback routines this is
		/// the first callback called in a current optimization.
		/// </remarks>
		/// <seealso cref="XPRSprob.AddMessageCallback(MessageCallback, int)"/>
		public virtual void AddMessageCallback(MessageCallback cb, object data, int priority)
		{
            // This object must exist (you cannot add a callback to a problem that is not open).
            CheckNullObject();
            // Create a delegate that will dispatch calls to the user callback in an
            // appropriate form (on demand).
            MessageDispatcherXPRSprob dispatcher = new MessageDispatcherXPRSprob(cb, data, this);
            // Keep track of this delegate instance so that we can always pass the same unmanaged address to XPRESS libraries.
            IntPtr handle = dispatcher.CreateReferenceCounterHandle();
			// Add the callback.
            int rc = DLLImports.XPRSaddcbmessage(objPtr, MessageDispatcher.DllDelegate, handle, priority);
			// Decrease the reference count, this object is now referenced by the callback and data parameter (and no longer by the local dispatcher variable).
			XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle);
			// The decrement precedes the throw, so the count is released on failure too. Every
			// message registration passes the shared MessageDispatcher.DllDelegate and is told
			// apart only by its handle.
			if (rc != (int)XPRS_RETURNCODES.OK)
                throw XPRSException.FromRetCode(this, rc);
		}

		/// <summary>
		/// Adds a callback function that is called after a message is generated
		/// by the Optimizer.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="priority">The priority of the callback.</param>
		/// <seealso cref="AddMessageCallback(MessageCallback, object, int)"/>
		public virtual void AddMessageCallback(MessageCallback cb, int priority) { AddMessageCallback(cb, null, priority); }
        
		/// <summary>
		/// Adds a callback function that is called after a message is generated
		/// by the Optimizer.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <param name="data">User data (object) to pass to the callback.</param>
		/// <seealso cref="AddMessageCallback(MessageCallback, object, int)"/>
		public virtual void AddMessageCallback(MessageCallback cb, object data) { AddMessageCallback(cb, data, 1); }
        
		/// <summary>
		/// Adds a callback function that is called after a message is generated
		/// by the Optimizer.
		/// </summary>
		/// <param name="cb">The callback function to execute.</param>
		/// <seealso cref="AddMessageCallback(MessageCallback, object, int)"/>
		public virtual void AddMessageCallback(MessageCallback cb) { AddMessageCallback(cb, null, 1); }
        #endregion
  }
}
