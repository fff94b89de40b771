using System;
using System.Text;

namespace Optimizer
{
    /// <summary>
    /// This class represents a pool of solutions
    /// </summary>
    public class XPRSmipsolpool : XPRSobject
    {
        /// <summary> This constructor is used to create a new solution pool</summary>
        public XPRSmipsolpool() : base(true)
        {
            // base(true) marks a pool this wrapper creates itself, unlike the internal
            // constructor, which passes false.
            IntPtr pool;
            int returncode = DLLImports.XPRS_msp_create(out pool);

            // Either signal counts as failure, so a zero handle with a zero return code still
            // throws.
            if (pool.Equals(IntPtr.Zero) || returncode != 0)
                throw new XPRSException("XPRS_msp_create failed, returned " + returncode);

            // Assigned only after both checks pass, so a failed create throws before the instance
            // is registered with addObject.
            objPtr = pool;

            XPRSobject.addObject(this);
        }

        /* Wraps an existing native solution pool without taking ownership of it. */
        internal XPRSmipsolpool(IntPtr prob) : base(false)    
        {
            // No create and no addObject here. The handle comes from the caller and this wrapper
            // is not registered.
            objPtr = prob;
        }

        
        /// <summary>
        /// Holds strong references to every problem attached through ProbAttach, so those XPRSprob
        /// objects stay reachable at least as long as this pool. A problem attached twice appears
        /// twice, and each ProbDetach removes one entry.
        /// </summary>
        private System.Collections.IList attachedProbs = new System.Collections.ArrayList () ;

        /// <summary>Attach a problem.</summary>
        /// <param name="prob">The problem that should share the solutions stored in this pool.</param>
        public void ProbAttach(XPRSprob prob)
        {
            CheckNullObject();
            // A null prob throws NullReferenceException here, before any native call.
            IntPtr probPtr = prob.objPtr;

            // attachedProbs changes only after the native attach succeeds, so the list never holds
            // a problem the pool refused.
            int returncode = DLLImports.XPRS_msp_probattach(objPtr, probPtr);
            if (returncode != 0)
                throw XPRSException.FromRetCode(this, returncode);
            attachedProbs.Add(prob);
        }
        
        /// <summary> 
        /// Detach a problem that was previously attached to this pool.
        /// </summary>
        public void ProbDetach(XPRSprob prob)
        {
            CheckNullObject();
            // A null prob throws NullReferenceException here, before any native call.
            IntPtr probPtr = prob.objPtr;

            int returncode = DLLImports.XPRS_msp_probdetach(objPtr, probPtr);

            if (returncode != 0)
                throw XPRSException.FromRetCode(this, returncode);

            // Runs only after a successful native detach. Removing a problem that is not in the
            // list leaves the list unchanged.
            attachedProbs.Remove(prob);
        }
        /// <summary>
        /// Controls what happens when a loaded solution duplicates a solution already stored in the pool.
        /// </summary>
        public int DuplicateSolutionsPolicy
        {
            // Each pool-level property maps to one fixed id and goes through the matching accessor
            // below, so a nonzero native return code surfaces as XPRSException from the property
            // itself.
            get { return GetIntControl(6203); }
            set { SetIntControl(6203, value); }
        }

        /// <summary>
        /// Number of solutions stored in the pool.
        /// </summary>
        public int Solutions
        {
            // Getter only: it is read through GetIntAttrib, and there is no setter.
            get { return GetIntAttrib(6208); }
        }

        /// <summary>
        /// Default feasibility tolerance used for user solutions.
        /// </summary>
        public double DefaultUserSolFeasTol
        {
            get { return GetDblControl(6209); }
            set { SetDblControl(6209, value); }
        }

        /// <summary>
        /// Default integrality tolerance used for user solutions.
        /// </summary>
        public double DefaultUserSolMipTol
        {
            get { return GetDblControl(6210); }
            set { SetDblControl(6210, value); }
        }

        /// <summary>
        /// Controls whether logging output should be preceded with the problem name or not.
        /// </summary>
        public int IncludeProbNameInLogging
        {
            get { return GetIntControl(6211); }
            set { SetIntControl(6211, value); }
        }

        /// <summary>
        /// Controls whether logging output should include the .slx form of
        /// each solution loaded into the pool.
        /// </summary>
        public int WriteSlxSolLogging
        {
            get { return GetIntControl(6212); }
            set { SetIntControl(6212, value); }
        }

        /// <summary>
        /// Controls whether the pool stores row slacks for each solution loaded into it.
        /// </summary>
        public int EnableSlackStorage
        {
            get { return GetIntControl(6213); }
            set { SetIntControl(6213, value); }
        }


        /// <summary>
        /// Controls logging of solution events.
        /// </summary>
        public int OutputLog
        {
            get { return GetIntControl(6214); }
            set { SetIntControl(6214, value); }
        }

        /// <summary>
        /// Number of valid solutions for the attached problem.
        /// </summary>
        public int Prb_ValidSols
        {
            get { return GetIntAttrib(6300); }
        }

        /// <summary>
        /// Number of solutions that are feasible for the attached problem.
        /// </summary>
		public int Prb_FeasibleSols
		{
			get { return GetIntAttrib(6301); }
		}

        /// <summary>
        /// Number of column values stored per MIP solution in the pool.
        /// </summary>
        public int Sol_Cols
        {
            get { return GetIntAttrib(6400); }
        }

        /// <summary>
        /// Number of column values in solution differing from zero.
        /// </summary>
        public int Sol_NonZeros
        {
            get { return GetIntAttrib(6401); }
        }

        /// <summary>
        /// Feasibility tolerance of a solution.
        /// </summary>
        public double Sol_FeasTol
        {
            // Like the other Sol_ properties, this uses the pool-level accessor and takes no
            // solution id. Per-solution values go through GetDblControlSol and SetDblControlSol.
            get { return GetDblControl(6402); }
            set { SetDblControl(6402, value); }
        }

        /// <summary>
        /// Integrality tolerance of a solution.
        /// </summary>
        public double Sol_MipTol
        {
            get { return GetDblControl(6403); }
            set { SetDblControl(6403, value); }
        }

        /// <summary>
        /// Indicates whether the solution is one supplied by the user.
        /// </summary>
        public int Sol_IsUserSolution
        {
            get { return GetIntAttrib(6404); }
        }

        /// <summary>
        /// Indicates whether the solution is a reprocessed user solution.
        /// </summary>
        public int Sol_IsReProcessedUserSolution
        {
            get { return GetIntAttrib(6405); }
        }

		/// <summary>
		/// User bit-field of a solution.
		/// </summary>
		public int Sol_BitFieldsUsr 
		{
			// Pool-level accessor with no solution id. Per-solution values go through
			// GetIntControlSol and SetIntControlSol.
			get {return GetIntControl(6406); }
			set {SetIntControl(6406, value); }
		}

		/// <summary>
		/// System bit-field of a solution.
	    /// Read-Only attribute.
		/// </summary>
		public int Sol_BitFieldsSys
		{
			get { return GetIntAttrib(6407); }
		}


        /// <summary>
        /// Objective value of the solution for the attached problem.
        /// Read-Only attribute.
        /// </summary>
        public double SolPrb_Obj
        {
            get { return GetDblAttrib(6500); }
        }
        /// <summary>
        /// Overall number of infeasibilities detected.
        /// Read-Only attribute.
        /// </summary>
        public int SolPrb_InfeasCount
        {
            get { return GetIntAttrib(6501); }
        }
        /// <summary>
        /// Sum of primal infeasibilities.
        /// Read-Only attribute.
        /// </summary>
        public double SolPrb_InfSum_Primal
        {
            get { return GetDblAttrib(6502); }
        }
        /// <summary>
        /// Number of primal infeasibilities.
        /// Read-Only attribute.
        /// </summary>
        public int SolPrb_InfCnt_Primal
        {
            get { return GetIntAttrib(6503); }
        }
        /// <summary>
        /// Sum of infeasibilities in discreteness of integer/sets variables.
        /// Read-Only attribute.
        /// </summary>
        public double SolPrb_InfSum_Mip
        {
            get { return GetDblAttrib(6504); }
        }
        /// <summary>
        /// Number of integer/set variables that are not integral.
        /// Read-Only attribute.
        /// </summary>
        public int SolPrb_InfCnt_Mip
        {
            get { return GetIntAttrib(6505); }
        }

        /// <summary>
        /// Add a callback for messages, with user data and a priority.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data, int priority)
        {
            CheckNullObject();

            MsgHandlerDispatcherXPRSprob dispatcher;
            dispatcher = new MsgHandlerDispatcherXPRSprob(cb, data, this);
            // The dispatcher reaches native code only as this counted handle, never as a managed
            // reference. The native side stores the handle, and RemoveMsgHandlerCallback later
            // gets it back and dereferences it to find the user delegate.
            IntPtr parameter = dispatcher.CreateReferenceCounterHandle();

            int returncode = DLLImports.XPRS_msp_addcbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, parameter, priority);

            // Releases the count taken by CreateReferenceCounterHandle above. It runs before the
            // return code is checked, so the count is released when XPRS_msp_addcbmsghandler fails
            // as well; placing it after the throw would leave the count held on every failed
            // registration.
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(parameter);

            if (returncode != 0)
                	throw XPRSException.FromRetCode(this, returncode);
        }  

        /// <summary>
        /// Add a callback for messages.
        /// </summary>
        /// <param name="cb">A static method or a delegate that will receive the calls from the optimizer callbacks system.</param>
        /// <param name="priority">
        /// Defines the order of execution of callbacks. See the Xpress-Optimizer Reference Manual for
        /// further details.
        /// </param>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, int priority)
        {
            // Passes null user data and keeps the caller's priority.
            AddMsgHandlerCallback(cb, null, priority);
        }

        /// <summary>
        /// Add a callback for messages.
        /// </summary>
        /// <param name="cb">A static method or delegate.</param>
        /// <param name="data">
        /// Data provided as an argument to the callback. 
        /// </param>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data)
        {
            // Uses priority 1, the same default as the single-argument overload.
            AddMsgHandlerCallback(cb, data, 1);
        }

        /// <summary>
        /// Add a callback for messages.
        /// </summary>
        /// <param name="cb">A static method or a delegate that will receive the calls from the optimizer callbacks system.</param>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb)
        {
            AddMsgHandlerCallback(cb, null, 1);
        }

        /// <summary>
        /// Remove the callback with the given delegate.
        /// </summary>
        /// <remarks>
        /// If the handle is null, then all message handling callbacks
        /// of this pool shall be removed.
        /// </remarks>
        public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
        {
            CheckNullObject();

            int count;
            int returncode;
            // Two passes. This call passes zero-sized arrays only to learn count, and the second
            // call fills depObjParams with the handler handles.
            returncode = DLLImports.XPRS_msp_getcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, 0,
                    null, 0, null, 0, null, 0);
            // If the first call fails, the second call is skipped and the loop below does not run
            // because returncode is nonzero, so the error is thrown with nothing removed.
            IntPtr[] depObjParams = new IntPtr[count];
            if (returncode == 0)
                returncode = DLLImports.XPRS_msp_getcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count,
                        count, null, 0, depObjParams, count, null, 0);
                    

            // Works on the snapshot in depObjParams, so a removal cannot shift the entries still
            // to visit. The loop stops at the first failed removal, and handlers removed before it
            // stay removed.
            for (int i = 0; i < count && returncode == 0; i++)
            {
                // A null cb matches every handler. Otherwise the handle is turned back into its
                // dispatcher and compared on userDelegate with delegate equality. Example: with
                // three handlers where only the second wraps cb, only the second handle is
                // removed. With cb added twice, both registrations are removed.
                if (cb == null ||
                    (((MsgHandlerDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(depObjParams[i])).userDelegate == cb))
                {
                    returncode = DLLImports.XPRS_msp_removecbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, depObjParams[i]);
                }
                
            }       
            	if (returncode != 0)
                throw XPRSException.FromRetCode(this, returncode);

        }

        /// <summary>
        /// Flush all the message handling callbacks.
        /// </summary>
        public override void RemoveMsgHandlerCallbacks()
        {
            // Passing null makes RemoveMsgHandlerCallback match every handler.
            RemoveMsgHandlerCallback(null);
        }

        /// <summary> Destroy a solution pool.
        /// </summary>
        public override void Destroy()
        {
            // Nothing to do once the pool is destroyed
            if (objPtr == IntPtr.Zero)
                return;

            // Serialised with all other code that locks XPRS.XPRS_INIT_SYNC_OBJECT. If the library
            // is no longer initialised, the method returns with objPtr still set and makes no
            // native call.
            lock (XPRS.XPRS_INIT_SYNC_OBJECT)
            {
                if (!XPRS.IsInitialized)
                    return;

                removeObject(this);

                try
                {
                    int returncode;
                    returncode = DLLImports.XPRS_msp_destroy(objPtr);
                    
                    removeObject(this);
                    // objPtr is cleared before the return code is checked, so even after a failed
                    // XPRS_msp_destroy the pool counts as destroyed and a second Destroy returns
                    // at once.
                    objPtr = IntPtr.Zero;

                    if (returncode != 0)
                            throw new XPRSException("Error " + returncode + " returned by XPRS_msp_destroy");
                }
                finally{
                    // Keeps this wrapper from being collected until XPRS_msp_destroy has returned
                    // with the handle it was given.
                    GC.KeepAlive(this);
                }
             } // lock
        }

        // ---------------------
        // Plain strict wrappers

        /// <summary>
        /// Obtains a list of solutions sorted on the value of an attribute.
        /// </summary>
        /// <param name="prob_to_rank_against">
        /// Problem to rank against, or null.
        /// </param>
        /// <param name="iRankAttrib">
        /// Attribute to rank by.
        /// </param>
        /// <param name="bRankAscending">
        /// Nonzero to rank in ascending order.
        /// </param>
        /// <param name="iRankFirstIndex_Ob">
        /// First rank position to return.
        /// </param>
        /// <param name="iRankLastIndex_Ob">
        /// Last rank position to return.
        /// </param>
        /// <param name="iSolutionIds_Zb">
        /// Array receiving the ranked solution ids.
        /// </param>
        /// <param name="nReturnedSolIds">
        /// Returned number of solution ids.
        /// </param>
        /// <param name="nSols">
        /// Number of solutions in the pool.
        /// </param>
        public void GetSolList(XPRSprob prob_to_rank_against, int iRankAttrib, int bRankAscending, int iRankFirstIndex_Ob, int iRankLastIndex_Ob, int[] iSolutionIds_Zb, out int nReturnedSolIds, out int nSols)
        {
            CheckNullObject();
            // The ranking problem is optional. When given, it is checked before the native call
            // and passed as its objPtr; otherwise IntPtr.Zero is passed.
            if (prob_to_rank_against != null)
                prob_to_rank_against.CheckNullObject();
            IntPtr d_pProbToRankAgainst;
            int d_iRankAttrib;
            int d_bRankAscending;
            int d_iRankFirstIndex_Ob;
            int d_iRankLastIndex_Ob;
            int[] d_iSolutionIds_Zb = null;
            try
            {
                d_pProbToRankAgainst = prob_to_rank_against == null ? IntPtr.Zero : prob_to_rank_against.objPtr;
                d_iRankAttrib = iRankAttrib;
                d_bRankAscending = bRankAscending;
                d_iRankFirstIndex_Ob = iRankFirstIndex_Ob;
                d_iRankLastIndex_Ob = iRankLastIndex_Ob;
                d_iSolutionIds_Zb = iSolutionIds_Zb;
                int d_nReturnedSolIds;
                int d_nSols;
                // The array length goes along with the array so the native side knows how many ids
                // it may write. A null array is sent with size 0. nReturnedSolIds gives how many
                // entries were filled and nSols how many solutions the pool holds.
                int _retval = DLLImports.XPRS_msp_getsollist_witharraysizes(
                    objPtr,
                    d_pProbToRankAgainst,
                    d_iRankAttrib,
                    d_bRankAscending,
                    d_iRankFirstIndex_Ob,
                    d_iRankLastIndex_Ob,
                    d_iSolutionIds_Zb,
                    d_iSolutionIds_Zb == null ? 0 : d_iSolutionIds_Zb.Length,
                    out d_nReturnedSolIds,
                    out d_nSols
                );
                // Called before _retval is checked, so if it throws, that exception takes the
                // place of the one for the return code. Every wrapper below keeps this same order.
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                // Changes only the local parameter. Callers see the ids because the native call
                // wrote into the array they passed in.
                iSolutionIds_Zb = d_iSolutionIds_Zb;
                nReturnedSolIds = d_nReturnedSolIds;
                nSols = d_nSols;
            }
            finally {
                // Keeps the pool and the ranking problem reachable until the native call has
                // finished with their handles.
                GC.KeepAlive(this);
                if (prob_to_rank_against != null)
                    GC.KeepAlive(prob_to_rank_against);
            }
        }

        /// <summary>
        /// Obtains a list of solutions sorted on the value of an attribute,
        /// filtered by user and internal bit-field patterns.
        /// </summary>
        public void GetSolList2(XPRSprob prob_to_rank_against, int iRankAttrib, int bRankAscending, int iRankFirstIndex_Ob, int iRankLastIndex_Ob, int bUseUserBitFilter, int iUserBitMask, int iUserBitPattern, int bUseInternalBitFilter, int iInternalBitMask, int iInternalBitPattern, int[] iSolutionIds_Zb, out int nReturnedSolIds, out int nSols)
        {
            CheckNullObject();
            if (prob_to_rank_against != null)
                prob_to_rank_against.CheckNullObject();
            IntPtr d_pProbToRankAgainst;
            int d_iRankAttrib;
            int d_bRankAscending;
            int d_iRankFirstIndex_Ob;
            int d_iRankLastIndex_Ob;
            int d_bUseUserBitFilter;
            int d_iUserBitMask;
            int d_iUserBitPattern;
            int d_bUseInternalBitFilter;
            int d_iInternalBitMask;
            int d_iInternalBitPattern;
            int[] d_iSolutionIds_Zb = null;
            try
            {
                d_pProbToRankAgainst = prob_to_rank_against == null ? IntPtr.Zero : prob_to_rank_against.objPtr;
                d_iRankAttrib = iRankAttrib;
                d_bRankAscending = bRankAscending;
                d_iRankFirstIndex_Ob = iRankFirstIndex_Ob;
                d_iRankLastIndex_Ob = iRankLastIndex_Ob;
                d_bUseUserBitFilter = bUseUserBitFilter;
                d_iUserBitMask = iUserBitMask;
                d_iUserBitPattern = iUserBitPattern;
                d_bUseInternalBitFilter = bUseInternalBitFilter;
                d_iInternalBitMask = iInternalBitMask;
                d_iInternalBitPattern = iInternalBitPattern;
                d_iSolutionIds_Zb = iSolutionIds_Zb;
                int d_nReturnedSolIds;
                int d_nSols;
                // Same array handling and optional problem as GetSolList. The user and internal
                // bit filter arguments are passed through unchanged.
                int _retval = DLLImports.XPRS_msp_getsollist2_witharraysizes(
                    objPtr,
                    d_pProbToRankAgainst,
                    d_iRankAttrib,
                    d_bRankAscending,
                    d_iRankFirstIndex_Ob,
                    d_iRankLastIndex_Ob,
                    d_bUseUserBitFilter,
                    d_iUserBitMask,
                    d_iUserBitPattern,
                    d_bUseInternalBitFilter,
                    d_iInternalBitMask,
                    d_iInternalBitPattern,
                    d_iSolutionIds_Zb,
                    d_iSolutionIds_Zb == null ? 0 : d_iSolutionIds_Zb.Length,
                    out d_nReturnedSolIds,
                    out d_nSols
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIds_Zb = d_iSolutionIds_Zb;
                nReturnedSolIds = d_nReturnedSolIds;
                nSols = d_nSols;
            }
            finally {
                GC.KeepAlive(this);
                if (prob_to_rank_against != null)
                    GC.KeepAlive(prob_to_rank_against);
            }
        }

        /// <summary> Gets the column values of one solution.
        /// </summary>
        /// <param name="iSolutionId">
        /// The id of the solution that you want to retrieve.
        /// </param>
        /// <param name="x">
        /// Array receiving the column values.
        /// </param>             
        /// <param name="iColFirst">
        /// First column to retrieve.
        /// </param>  
        /// <param name="iColLast">
        /// Last column to retrieve.
        /// </param>  
        public void GetSol(int iSolutionId, out int iSolutionIdStatus_, double[] x, int iColFirst, int iColLast, out int nValuesReturned)
        {
            CheckNullObject();
            int d_iSolutionId;
            int d_iSolutionIdStatus_;
            double[] d_x = null;
            try
            {
                d_iSolutionId = iSolutionId;
                d_x = x;
                int d_iColFirst = iColFirst;
                int d_iColLast = iColLast;
                int d_nValuesReturned;
                // x may be null and is then sent with size 0. iColFirst and iColLast select the
                // columns, and nValuesReturned says how many values were written into x. On
                // failure the method throws and none of the out values are set.
                int _retval = DLLImports.XPRS_msp_getsol_witharraysizes(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_x,
                    d_x == null ? 0 : d_x.Length,
                    d_iColFirst,
                    d_iColLast,
                    out d_nValuesReturned
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                // Changes only the local parameter; the values are already in the caller's array.
                x = d_x;
                nValuesReturned = d_nValuesReturned;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Gets the row slacks of one solution.
        /// </summary>
        /// <param name="prob_to_rank_against">
        /// Problem to compute the slacks against, or null.
        /// </param>             
        /// <param name="iSolutionId">
        /// The id of the solution.
        /// </param>  
        /// <param name="slack">
        /// Array receiving the slack values.
        /// </param>
        /// <param name="iRowFirst">
        /// First row to retrieve.
        /// </param>  
        /// <param name="iRowLast">
        /// Last row to retrieve.
        /// </param>  
        public void GetSlack(XPRSprob prob_to_rank_against, int iSolutionId, out int iSolutionIdStatus_, double[] slack, int iRowFirst, int iRowLast, out int nValuesReturned)
        {
            CheckNullObject();
            if (prob_to_rank_against != null)
                prob_to_rank_against.CheckNullObject();
            IntPtr d_pProbToRankAgainst;
            int d_iSolutionId;
            int d_iSolutionIdStatus_;
            double[] d_slack = null;
            try
            {
                d_pProbToRankAgainst = prob_to_rank_against == null ? IntPtr.Zero : prob_to_rank_against.objPtr;
                d_iSolutionId = iSolutionId;
                d_slack = slack;
                int d_iRowFirst = iRowFirst;
                int d_iRowLast = iRowLast;
                int d_nValuesReturned;
                // Same pattern as GetSol, with the slacks taken with respect to
                // prob_to_rank_against when one is given.
                int _retval = DLLImports.XPRS_msp_getslack_witharraysizes(
                    objPtr,
                    d_pProbToRankAgainst,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_slack,
                    d_slack == null ? 0 : d_slack.Length,
                    d_iRowFirst,
                    d_iRowLast,
                    out d_nValuesReturned
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                // Changes only the local parameter; the slacks are already in the caller's array.
                slack = d_slack;
                nValuesReturned = d_nValuesReturned;
            }
            finally {
                GC.KeepAlive(this);
                if (prob_to_rank_against != null)
                    GC.KeepAlive(prob_to_rank_against);
            }
        }

        internal void FindDuplicate(double[] x, int nCols, out int iSolutionId)
        {
            CheckNullObject();
            double[] d_x = null;
            try
            {
                d_x = x;
                int d_nCols = nCols;
                int d_iSolutionId;
                // nCols is passed separately from x.Length, so the native side receives both the
                // declared column count and the real buffer size.
                int _retval = DLLImports.XPRS_msp_findduplicate_witharraysizes(
                    objPtr,
                    d_x,
                    d_x == null ? 0 : d_x.Length,
                    d_nCols,
                    out d_iSolutionId
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionId = d_iSolutionId;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary>Try load a solution.
        /// </summary>
        /// <param name="x">
        /// Values of the columns of the solution.
        /// </param>
        /// <param name="nCols">
        /// Number of columns in the solution.
        /// </param>
        /// <param name="sSolutionName">
        /// Name of the solution.
        /// </param>
        public void LoadSol(out int iSolutionId, double[] x, int nCols, string sSolutionName, out int bNameModifiedForUniqueness, out int iSolutionIdOfExistingDuplicatePreventedLoad)
        {
            CheckNullObject();
            int d_iSolutionId;
            double[] d_x = null;
            try
            {
                d_x = x;
                int d_nCols = nCols;
                string d_sSolutionName = sSolutionName;
                int d_bNameModifiedForUniqueness;
                int d_iSolutionIdOfExistingDuplicatePreventedLoad;
                // nCols and x.Length are both passed, as in FindDuplicate. The name flag and the
                // id of an existing duplicate are returned only when the call succeeds.
                int _retval = DLLImports.XPRS_msp_loadsol_witharraysizes(
                    objPtr,
                    out d_iSolutionId,
                    d_x,
                    d_x == null ? 0 : d_x.Length,
                    d_nCols,
                    d_sSolutionName,
                    out d_bNameModifiedForUniqueness,
                    out d_iSolutionIdOfExistingDuplicatePreventedLoad
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionId = d_iSolutionId;
                bNameModifiedForUniqueness = d_bNameModifiedForUniqueness;
                iSolutionIdOfExistingDuplicatePreventedLoad = d_iSolutionIdOfExistingDuplicatePreventedLoad;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Delete solution from the pool.
        /// </summary>
        public void DelSol(int iSolutionId, out int iSolutionIdStatus_)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                // iSolutionIdStatus_ is set only on success; a nonzero return code throws instead.
                int _retval = DLLImports.XPRS_msp_delsol(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Gets an integer attribute of a solution with respect to a problem.
        /// </summary>
        /// <param name="prob_to_rank_against">
        /// Problem the attribute refers to.
        /// </param>
        /// <param name="iSolutionId">
        /// The id of the solution.
        /// </param>
        /// <param name="iAttribId">
        /// Attribute id.
        /// </param>
        /// <param name="Dst">
        /// Receives the value.
        /// </param>
        public void GetIntAttribProbSol(XPRSprob prob_to_rank_against, int iSolutionId, out int iSolutionIdStatus_, int iAttribId, out int Dst)
        {
            CheckNullObject();
            if (prob_to_rank_against != null)
                prob_to_rank_against.CheckNullObject();
            try
            {
                // The ranking problem is optional and is passed as IntPtr.Zero when null. The
                // status and Dst are set only on success.
                IntPtr d_pProbToRankAgainst = prob_to_rank_against == null ? IntPtr.Zero : prob_to_rank_against.objPtr;
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iAttribId = iAttribId;
                int d_Dst;
                int _retval = DLLImports.XPRS_msp_getintattribprobsol(
                    objPtr,
                    d_pProbToRankAgainst,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iAttribId,
                    out d_Dst
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                Dst = d_Dst;
            }
            finally {
                GC.KeepAlive(this);
                if (prob_to_rank_against != null)
                    GC.KeepAlive(prob_to_rank_against);
            }
        }


        /// <summary> Gets a double attribute of a solution with respect to a problem.
        /// </summary>
        /// <param name="prob_to_rank_against">
        /// Problem the attribute refers to.
        /// </param>
        /// <param name="iSolutionId">
        /// The id of the solution.
        /// </param>
        /// <param name="iAttribId">
        /// Attribute id.
        /// </param>
        /// <param name="Dst">
        /// Receives the value.
        /// </param>
        public void GetDblAttribProbSol(XPRSprob prob_to_rank_against, int iSolutionId, out int iSolutionIdStatus_, int iAttribId, out double Dst)
        {
            CheckNullObject();
            if (prob_to_rank_against != null)
                prob_to_rank_against.CheckNullObject();
            try
            {
                IntPtr d_pProbToRankAgainst = prob_to_rank_against == null ? IntPtr.Zero : prob_to_rank_against.objPtr;
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iAttribId = iAttribId;
                double d_Dst;
                int _retval = DLLImports.XPRS_msp_getdblattribprobsol(
                    objPtr,
                    d_pProbToRankAgainst,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iAttribId,
                    out d_Dst
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                Dst = d_Dst;
            }
            finally {
                GC.KeepAlive(this);
                if (prob_to_rank_against != null)
                    GC.KeepAlive(prob_to_rank_against);
            }
        }


        /// <summary> Gets an integer attribute of the pool with respect to a problem.
        /// </summary>
        /// <param name="prob">
        /// Problem the attribute refers to.
        /// </param>
        /// <param name="iAttribId">
        /// Attribute id.
        /// </param>
        /// <param name="Dst">
        /// Receives the value.
        /// </param>
        public void GetIntAttribProb(XPRSprob prob, int iAttribId, out int Dst)
        {
            CheckNullObject();
            if (prob != null)
                prob.CheckNullObject();
            try
            {
                // prob is optional and is passed as IntPtr.Zero when null. It is checked and kept
                // reachable only when given.
                IntPtr d_pProb = prob == null ? IntPtr.Zero : prob.objPtr;
                int d_iAttribId = iAttribId;
                int d_Dst;
                int _retval = DLLImports.XPRS_msp_getintattribprob(
                    objPtr,
                    d_pProb,
                    d_iAttribId,
                    out d_Dst
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                Dst = d_Dst;
            }
            finally {
                GC.KeepAlive(this);
                if (prob != null)
                    GC.KeepAlive(prob);
            }
        }


        /// <summary> Gets a double attribute of the pool with respect to a problem.
        /// </summary>
        /// <param name="prob">
        /// Problem the attribute refers to.
        /// </param>
        /// <param name="iAttribId">
        /// Attribute id.
        /// </param>
        /// <param name="Dst">
        /// Receives the value.
        /// </param>
        public void GetDblAttribProb(XPRSprob prob, int iAttribId, out double Dst)
        {
            CheckNullObject();
            if (prob != null)
                prob.CheckNullObject();
            try
            {
                IntPtr d_pProb = prob == null ? IntPtr.Zero : prob.objPtr;
                int d_iAttribId = iAttribId;
                double d_Dst;
                int _retval = DLLImports.XPRS_msp_getdblattribprob(
                    objPtr,
                    d_pProb,
                    d_iAttribId,
                    out d_Dst
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                Dst = d_Dst;
            }
            finally {
                GC.KeepAlive(this);
                if (prob != null)
                    GC.KeepAlive(prob);
            }
        }


        /// <summary>  Get single integer solution attribute.
        /// </summary>
        public void GetIntAttribSol(int iSolutionId, out int iSolutionIdStatus_, int iAttribId, out int Dst)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iAttribId = iAttribId;
                int d_Dst;
                int _retval = DLLImports.XPRS_msp_getintattribsol(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iAttribId,
                    out d_Dst
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                Dst = d_Dst;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary>  Get single integer solution attribute.
        /// </summary>
        public int GetIntAttribSol(int iSolutionId, out int iSolutionIdStatus_, int iAttribId) {int _dst; GetIntAttribSol(iSolutionId, out iSolutionIdStatus_, iAttribId, out _dst); return _dst;}

        /// <summary>  Get single integer solution attribute.
        /// </summary>
        public int GetIntAttribSol(int iSolutionId, int iAttribId) {int _dst; int _sol; GetIntAttribSol(iSolutionId, out _sol, iAttribId, out _dst); return _dst;}

        /// <summary>  Get single double solution attribute.
        /// </summary>
        public void GetDblAttribSol(int iSolutionId, out int iSolutionIdStatus_, int iAttribId, out double Dst)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iAttribId = iAttribId;
                double d_Dst;
                int _retval = DLLImports.XPRS_msp_getdblattribsol(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iAttribId,
                    out d_Dst
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                Dst = d_Dst;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary>  Get single double solution attribute.
        /// </summary>
        public double GetDblAttribSol(int iSolutionId, out int iSolutionIdStatus_, int iAttribId) {double _dst; GetDblAttribSol(iSolutionId, out iSolutionIdStatus_, iAttribId, out _dst); return _dst;}

        /// <summary>  Get single double solution attribute.
        /// </summary>
        public double GetDblAttribSol(int iSolutionId, int iAttribId) {double _dst; int _sol; GetDblAttribSol(iSolutionId, out _sol, iAttribId, out _dst); return _dst;}

        /// <summary>  Get single integer solution control.
        /// </summary>
        public void GetIntControlSol(int iSolutionId, out int iSolutionIdStatus_, int iControlId, out int Val)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iControlId = iControlId;
                int d_Val;
                int _retval = DLLImports.XPRS_msp_getintcontrolsol(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iControlId,
                    out d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                Val = d_Val;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary>  Get single integer solution control.
        /// </summary>
        public int GetIntControlSol(int iSolutionId, out int iSolutionIdStatus_, int iControlId) {int _dst; GetIntControlSol(iSolutionId, out iSolutionIdStatus_, iControlId, out _dst); return _dst;}

        /// <summary>  Get single integer solution control.
        /// </summary>
        public int GetIntControlSol(int iSolutionId, int iControlId) {int _dst; int _sol; GetIntControlSol(iSolutionId, out _sol, iControlId, out _dst); return _dst;}

        /// <summary>  Get single double solution control.
        /// </summary>
        public void GetDblControlSol(int iSolutionId, out int iSolutionIdStatus_, int iControlId, out double Val)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iControlId = iControlId;
                double d_Val;
                int _retval = DLLImports.XPRS_msp_getdblcontrolsol(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iControlId,
                    out d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
                Val = d_Val;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary>  Get single double solution control.
        /// </summary>
        public double GetDblControlSol(int iSolutionId, out int iSolutionIdStatus_, int iControlId) {double _dst; GetDblControlSol(iSolutionId, out iSolutionIdStatus_, iControlId, out _dst); return _dst;}

        /// <summary>  Get single double solution control.
        /// </summary>
        public double GetDblControlSol(int iSolutionId, int iControlId) {double _dst; int _sol; GetDblControlSol(iSolutionId, out _sol, iControlId, out _dst); return _dst;}

        /// <summary>  Set single integer solution control.
        /// </summary>
        public void SetIntControlSol(int iSolutionId, out int iSolutionIdStatus_, int iControlId, int Val)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iControlId = iControlId;
                int d_Val = Val;
                // Only the solution status comes back. On failure the method throws and the status
                // is not set.
                int _retval = DLLImports.XPRS_msp_setintcontrolsol(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iControlId,
                    d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary>  Set single double solution control.
        /// </summary>
        public void SetDblControlSol(int iSolutionId, out int iSolutionIdStatus_, int iControlId, double Val)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                int d_iControlId = iControlId;
                double d_Val = Val;
                int _retval = DLLImports.XPRS_msp_setdblcontrolsol(
                    objPtr,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_iControlId,
                    d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Finds the solution with the maximum or minimum value of an integer attribute.
        /// </summary>
        /// <param name="prob_to_rank_against">
        /// Problem the attribute refers to.
        /// </param>
        /// <param name="bGet_Max_Otherwise_Min">
        /// Nonzero to get the maximum, otherwise the minimum.
        /// </param>
        /// <param name="iSolutionId">
        /// Receives the id of the solution found.
        /// </param>
        /// <param name="iAttribId">
        /// Attribute id.
        /// </param>
        /// <param name="ExtremeVal">
        /// Receives the extreme value.
        /// </param>
        public void GetIntAttribProbExtreme(XPRSprob prob_to_rank_against, int bGet_Max_Otherwise_Min, out int iSolutionId, int iAttribId, out int ExtremeVal)
        {
            CheckNullObject();
            if (prob_to_rank_against != null)
                prob_to_rank_against.CheckNullObject();
            try
            {
                // The ranking problem is optional and is passed as IntPtr.Zero when null.
                // iSolutionId and ExtremeVal are set only on success.
                IntPtr d_pProbToRankAgainst = prob_to_rank_against == null ? IntPtr.Zero : prob_to_rank_against.objPtr;
                int d_bGet_Max_Otherwise_Min = bGet_Max_Otherwise_Min;
                int d_iSolutionId;
                int d_iAttribId = iAttribId;
                int d_ExtremeVal;
                int _retval = DLLImports.XPRS_msp_getintattribprobextreme(
                    objPtr,
                    d_pProbToRankAgainst,
                    d_bGet_Max_Otherwise_Min,
                    out d_iSolutionId,
                    d_iAttribId,
                    out d_ExtremeVal
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionId = d_iSolutionId;
                ExtremeVal = d_ExtremeVal;
            }
            finally {
                GC.KeepAlive(this);
                if (prob_to_rank_against != null)
                    GC.KeepAlive(prob_to_rank_against);
            }
        }


        /// <summary>
        /// Finds the solution with the maximum or minimum value of a double attribute.
        /// </summary>
        /// <param name="prob_to_rank_against">
        /// Problem the attribute refers to.
        /// </param>
        /// <param name="bGet_Max_Otherwise_Min">
        /// Nonzero to get the maximum, otherwise the minimum.
        /// </param>
        /// <param name="iSolutionId">
        /// Receives the id of the solution found.
        /// </param>
        /// <param name="iAttribId">
        /// Attribute id.
        /// </param>
        /// <param name="ExtremeVal">
        /// Receives the extreme value.
        /// </param>
        public void GetDblAttribProbExtreme(XPRSprob prob_to_rank_against, int bGet_Max_Otherwise_Min, out int iSolutionId, int iAttribId, out double ExtremeVal)
        {
            CheckNullObject();
            if (prob_to_rank_against != null)
                prob_to_rank_against.CheckNullObject();
            try
            {
                // Same contract as GetIntAttribProbExtreme, with a double result.
                IntPtr d_pProbToRankAgainst = prob_to_rank_against == null ? IntPtr.Zero : prob_to_rank_against.objPtr;
                int d_bGet_Max_Otherwise_Min = bGet_Max_Otherwise_Min;
                int d_iSolutionId;
                int d_iAttribId = iAttribId;
                double d_ExtremeVal;
                int _retval = DLLImports.XPRS_msp_getdblattribprobextreme(
                    objPtr,
                    d_pProbToRankAgainst,
                    d_bGet_Max_Otherwise_Min,
                    out d_iSolutionId,
                    d_iAttribId,
                    out d_ExtremeVal
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionId = d_iSolutionId;
                ExtremeVal = d_ExtremeVal;
            }
            finally {
                GC.KeepAlive(this);
                if (prob_to_rank_against != null)
                    GC.KeepAlive(prob_to_rank_against);
            }
        }


        /// <summary> Gets an integer attribute of the pool.
        /// </summary>
        public void GetIntAttrib(int iAttribId, out int Val)
        {
            CheckNullObject();
            try
            {
                int d_iAttribId = iAttribId;
                int d_Val;
                int _retval = DLLImports.XPRS_msp_getintattrib(
                    objPtr,
                    d_iAttribId,
                    out d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                Val = d_Val;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Gets an integer attribute of the pool.
        /// </summary>
        public int GetIntAttrib(int iAttribId) {int _val; GetIntAttrib(iAttribId, out _val); return _val;}


        /// <summary> Gets a double attribute of the pool.
        /// </summary>
        public void GetDblAttrib(int iAttribId, out double Val)
        {
            CheckNullObject();
            try
            {
                int d_iAttribId = iAttribId;
                double d_Val;
                int _retval = DLLImports.XPRS_msp_getdblattrib(
                    objPtr,
                    d_iAttribId,
                    out d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                Val = d_Val;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Gets a double attribute of the pool.
        /// </summary>
        public double GetDblAttrib(int iAttribId) {double _val; GetDblAttrib(iAttribId, out _val); return _val;}


        /// <summary> Gets an integer control of the pool.
        /// </summary>
        public void GetIntControl(int iControlId, out int Val)
        {
            CheckNullObject();
            try
            {
                int d_iControlId = iControlId;
                int d_Val;
                int _retval = DLLImports.XPRS_msp_getintcontrol(
                    objPtr,
                    d_iControlId,
                    out d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                Val = d_Val;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Gets an integer control of the pool.
        /// </summary>
        public int GetIntControl(int iControlId) {int _val; GetIntControl(iControlId, out _val); return _val;}


        /// <summary> Gets a double control of the pool.
        /// </summary>
        public void GetDblControl(int iControlId, out double Val)
        {
            CheckNullObject();
            try
            {
                int d_iControlId = iControlId;
                double d_Val;
                int _retval = DLLImports.XPRS_msp_getdblcontrol(
                    objPtr,
                    d_iControlId,
                    out d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                Val = d_Val;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Gets a double control of the pool.
        /// </summary>
        public double GetDblControl(int iControlId) {double _val; GetDblControl(iControlId, out _val); return _val;}


        /// <summary> Sets an integer control of the pool.
        /// </summary>
        public void SetIntControl(int iControlId, int Val)
        {
            CheckNullObject();
            try
            {
                int d_iControlId = iControlId;
                int d_Val = Val;
                int _retval = DLLImports.XPRS_msp_setintcontrol(
                    objPtr,
                    d_iControlId,
                    d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Sets a double control of the pool.
        /// </summary>
        public void SetDblControl(int iControlId, double Val)
        {
            CheckNullObject();
            try
            {
                int d_iControlId = iControlId;
                double d_Val = Val;
                int _retval = DLLImports.XPRS_msp_setdblcontrol(
                    objPtr,
                    d_iControlId,
                    d_Val
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary> Sets or changes the name of a solution.
        /// </summary>
        public void SetSolName(int iSolutionId, string sNewSolutionBaseName, out int bNameModifiedForUniqueness, out int iSolutionIdStatus_)
        {
            CheckNullObject();
            try
            {
                int d_iSolutionId = iSolutionId;
                string d_sNewSolutionBaseName = sNewSolutionBaseName;
                int d_bNameModifiedForUniqueness;
                int d_iSolutionIdStatus_;
                // bNameModifiedForUniqueness reports whether the stored name differs from
                // sNewSolutionBaseName. Both outputs are set only on success.
                int _retval = DLLImports.XPRS_msp_setsolname(
                    objPtr,
                    d_iSolutionId,
                    d_sNewSolutionBaseName,
                    out d_bNameModifiedForUniqueness,
                    out d_iSolutionIdStatus_
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                bNameModifiedForUniqueness = d_bNameModifiedForUniqueness;
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary> Get the name of a solution.
        /// </summary>
        /// <param name="iSolutionId">
        /// The id of the solution.
        /// </param>
        /// <param name="_sname">
        /// Receives the solution name.
        /// </param>
        /// <param name="_iStringBufferBytes">
        /// Size of the buffer used for the name.
        /// </param>
        /// <param name="_iBytesInInternalString">
        /// Receives the length of the stored name.
        /// </param>
        public void GetSolName(int iSolutionId, out string _sname, int _iStringBufferBytes, out int _iBytesInInternalString, out int iSolutionIdStatus_)
        {
            CheckNullObject();
            int d_iSolutionId;
            // Capacity comes from _iStringBufferBytes and is sent both as the buffer size and as
            // the separate byte count. A negative _iStringBufferBytes makes the StringBuilder
            // constructor throw ArgumentOutOfRangeException before any native call.
            System.Text.StringBuilder _stemp_sname = new System.Text.StringBuilder(_iStringBufferBytes);
            try
            {
                d_iSolutionId = iSolutionId;
                int d_iStringBufferBytes = _iStringBufferBytes;
                int d_iBytesInInternalString;
                int d_iSolutionIdStatus_;
                int _retval = DLLImports.XPRS_msp_getsolname_witharraysizes(
                    objPtr,
                    d_iSolutionId,
                    _stemp_sname,
                    _stemp_sname == null ? 0 : _stemp_sname.Capacity,
                    d_iStringBufferBytes,
                    out d_iBytesInInternalString,
                    out d_iSolutionIdStatus_
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                // Read only after success. _iBytesInInternalString reports the length of the
                // stored name, which a caller can compare with the buffer size it passed.
                _sname = _stemp_sname.ToString();
                _iBytesInInternalString = d_iBytesInInternalString;
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary> Get the name of a solution.
        /// </summary>
        public string GetSolName(int iSolutionId, out int iSolutionIdStatus_)
        {
            // This overload uses a 2048-byte buffer and drops the reported length.
            string _sname; int _iBytes_Net_I_String_ = 2048;
            int _iBytesInInternalString = 0; GetSolName(iSolutionId, out _sname, _iBytes_Net_I_String_ , out _iBytesInInternalString, out iSolutionIdStatus_); return _sname;
        }

        /// <summary> Get the name of a solution.
        /// </summary>
        public string GetSolName(int iSolutionId)
        {
            // This overload uses a 2048-byte buffer and drops both the reported length and the
            // solution status.
            string _sname; int _iBytes_Net_I_String_ = 2048; int _iBytesInInternalString = 0;
            int _sol = 0; GetSolName(iSolutionId, out _sname, _iBytes_Net_I_String_ , out _iBytesInInternalString, out _sol); return _sname;
        }

        /// <summary> Get the name of a problem-solution attribute.
        /// </summary>
        /// <param name="iAttribId">
        /// Attribute id.
        /// </param>
        /// <param name="_iStringBufferBytes">
        /// Size of the buffer used for the name.
        /// </param>
        /// <param name="_iBytesInInternalString">
        /// Receives the length of the stored name.
        /// </param>
        internal void GetProbSolAttribName(int iAttribId, out string _sname, int _iStringBufferBytes, out int _iBytesInInternalString)
        {
            CheckNullObject();
            int d_iAttribId;
            // Same buffer handling as GetSolName, including the exception for a negative size.
            System.Text.StringBuilder _stemp_sname = new System.Text.StringBuilder(_iStringBufferBytes);
            try
            {
                d_iAttribId = iAttribId;
                int d_iStringBufferBytes = _iStringBufferBytes;
                int d_iBytesInInternalString;
                int _retval = DLLImports.XPRS_msp_getprobsolattribname_witharraysizes(
                    objPtr,
                    d_iAttribId,
                    _stemp_sname,
                    _stemp_sname == null ? 0 : _stemp_sname.Capacity,
                    d_iStringBufferBytes,
                    out d_iBytesInInternalString
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                _sname = _stemp_sname.ToString();
                _iBytesInInternalString = d_iBytesInInternalString;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Find a solution by its name.
        /// </summary>
        public int FindSolByName(string sSolutionName) {int _iSolutionId; FindSolByName(sSolutionName, out _iSolutionId); return _iSolutionId;}


        /// <summary>
        /// Throws XPRSException when the native lookup returns nonzero. iSolutionId is set only on
        /// success.
        /// </summary>
        public void FindSolByName(string sSolutionName, out int iSolutionId)
        {
            CheckNullObject();
            try
            {
                string d_sSolutionName = sSolutionName;
                int d_iSolutionId;
                int _retval = DLLImports.XPRS_msp_findsolbyname(
                    objPtr,
                    d_sSolutionName,
                    out d_iSolutionId
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionId = d_iSolutionId;
            }
            finally {
                GC.KeepAlive(this);
            }
        }


        /// <summary> Write a solution to a file in .slx format.
        /// </summary>
        public void WriteSlxSol(XPRSprob prob_context, int iSolutionId, out int iSolutionIdStatus_, string sFileName, string sFlags)
        {
            CheckNullObject();
            if (prob_context != null)
                prob_context.CheckNullObject();
            try
            {
                // prob_context is optional and is passed as IntPtr.Zero when null. It is kept
                // reachable until the file has been written.
                IntPtr d_pProb = prob_context == null ? IntPtr.Zero : prob_context.objPtr;
                int d_iSolutionId = iSolutionId;
                int d_iSolutionIdStatus_;
                string d_sFileName = sFileName;
                string d_sFlags = sFlags;
                int _retval = DLLImports.XPRS_msp_writeslxsol(
                    objPtr,
                    d_pProb,
                    d_iSolutionId,
                    out d_iSolutionIdStatus_,
                    d_sFileName,
                    d_sFlags
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionIdStatus_ = d_iSolutionIdStatus_;
            }
            finally {
                GC.KeepAlive(this);
                if (prob_context != null)
                    GC.KeepAlive(prob_context);
            }
        }


        /// <summary> Read solutions from a file in .slx format.
        /// </summary>
        public void ReadSlxSol(XPRSnamelist col_name_list, string sFileName, string sFlags, out int iSolutionId_Beg, out int iSolutionId_End)
        {
            CheckNullObject();
            if (col_name_list != null)
                col_name_list.CheckNullObject();
            try
            {
                // col_name_list is optional and is passed as IntPtr.Zero when null.
                // iSolutionId_Beg and iSolutionId_End report the ids assigned to the solutions
                // read, and they are set only on success.
                IntPtr d_pCol_NameList_p = col_name_list == null ? IntPtr.Zero : col_name_list.objPtr;
                string d_sFileName = sFileName;
                string d_sFlags = sFlags;
                int d_iSolutionId_Beg;
                int d_iSolutionId_End;
                int _retval = DLLImports.XPRS_msp_readslxsol(
                    objPtr,
                    d_pCol_NameList_p,
                    d_sFileName,
                    d_sFlags,
                    out d_iSolutionId_Beg,
                    out d_iSolutionId_End
                );
                ConsumeCBException();
                if (_retval != 0)
                    throw XPRSException.FromRetCode(this, _retval);
                iSolutionId_Beg = d_iSolutionId_Beg;
                iSolutionId_End = d_iSolutionId_End;
            }
            finally {
                GC.KeepAlive(this);
                if (col_name_list != null)
                    GC.KeepAlive(col_name_list);
            }
        }


        /// <summary> Get string from latest error event.
        /// </summary>
        internal void GetLastError(out int iMsgCode, out string _msg, int _iStringBufferBytes, out int _iBytesInInternalString)
        {
            CheckNullObject();
            int d_iMsgCode;
            // Same buffer handling as GetSolName, including the exception for a negative size.
            System.Text.StringBuilder _stemp__msg = new System.Text.StringBuilder(_iStringBufferBytes);
            try
            {
                int d_iStringBufferBytes = _iStringBufferBytes;
                int d_iBytesInInternalString;
                int _retval = DLLImports.XPRS_msp_getlasterror_witharraysizes(
                    objPtr,
                    out d_iMsgCode,
                    _stemp__msg,
                    _stemp__msg == null ? 0 : _stemp__msg.Capacity,
                    d_iStringBufferBytes,
                    out d_iBytesInInternalString
                );
                ConsumeCBException();
                // Reported with the raw return code through the plain XPRSException constructor,
                // not through FromRetCode.
                if (_retval != 0)
                    throw new XPRSException("Error " + _retval + " returned by XPRS_msp_getlasterror");
                iMsgCode = d_iMsgCode;
                _msg = _stemp__msg.ToString();
                _iBytesInInternalString = d_iBytesInInternalString;
            }
            finally {
                GC.KeepAlive(this);
            }
        }

        /// <summary> Get string from latest error event.
        /// </summary>
        public override string GetLastError()
        {
            // Uses a 2048-byte buffer and discards both the message code and the reported length.
            string _msg; int _iBytes_Net_I_String_ = 2048; int _iBytesInInternalString = 0;  int _iMsgCode=0; GetLastError(out _iMsgCode, out _msg, _iBytes_Net_I_String_ , out _iBytesInInternalString); return _msg;
        }

        /// <summary> Get string and code from latest error event.
        /// </summary>
        public string GetLastError(out int iMsgCode)
        {
            // Uses a 2048-byte buffer and discards the reported length, but returns the message
            // code.
            string _msg; int _iBytes_Net_I_String_ = 2048; int _iBytesInInternalString = 0;GetLastError(out iMsgCode, out _msg, _iBytes_Net_I_String_ , out _iBytesInInternalString); return _msg;
        }

        /// <summary>
        /// Copy all the callbacks from another solution pool.
        /// </summary>
        public void CopyCallbacks(XPRSmipsolpool src)
        {
            CheckNullObject();

            int count;
            // Two passes, as in RemoveMsgHandlerCallback. The first call only gets the count, and
            // the second fills the handles and their priorities so the copies keep src's
            // priorities. A null src throws NullReferenceException here, before anything is read
            // or removed.
            int returncode = DLLImports.XPRS_msp_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, 0,
                    null, 0, null, 0, null, 0); 
            IntPtr[] depObjParams = new IntPtr[count];
            int[] priorities = new int[count];
            if (returncode == 0)
                returncode = DLLImports.XPRS_msp_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count,
                        count, null, 0, depObjParams, count, priorities, count);

            // Thrown before this pool is touched, so a failed read of src leaves this pool's own
            // handlers in place. The error is reported against src because the failing calls used
            // src.objPtr.
            if (returncode != 0)
                throw XPRSException.FromRetCode(src, returncode);

            // Remove our callbacks before copying
            RemoveMsgHandlerCallbacks();

            // These are the same handles read from src, added here without a new
            // CreateReferenceCounterHandle, so both pools call into the same dispatcher objects. A
            // failed add stops the loop. Handlers added before it stay, and the handlers removed
            // above are not restored.
            for (int i = 0; i < count && returncode == 0; i++)
                returncode = DLLImports.XPRS_msp_addcbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, depObjParams[i], priorities[i]);

            if (returncode != 0)
                throw XPRSException.FromRetCode(this, returncode);
        }
    }
}
