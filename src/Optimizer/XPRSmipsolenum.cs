using System;
using System.Text;

namespace Optimizer
{
    /// <summary>
    /// Managed wrapper around a native mipsolenum handle kept in objPtr. Public calls check the
    /// handle with CheckNullObject first and turn a nonzero native return code into an
    /// XPRSException.
    /// </summary>
    public class XPRSmipsolenum : XPRSobject
    {
        /// <summary>
        /// Registers the object through addObject only after native creation succeeded. A nonzero
        /// return code or a zero handle throws XPRSException, and nothing is registered.
        /// </summary>
        public XPRSmipsolenum() : base(true)
        {
            IntPtr prob;
            int retCode = DLLImports.XPRS_mse_create(out prob);
            if (prob.Equals(IntPtr.Zero) || retCode != 0)
            {
                throw new XPRSException("XPRS_msp_create failed, returned " + retCode);
            }
            objPtr = prob;
            addObject(this);
        }
        /// <summary>
        /// Wraps an existing handle without calling XPRS_mse_create or addObject. base receives
        /// false here, unlike the public constructor.
        /// </summary>
        internal XPRSmipsolenum(IntPtr prob) : base(false)
        {
            objPtr = prob;
        }

        // ----------------------------------------
        // Output access functions
        // ----------------------------------------
        public int Solutions
        {
            // Read-only attribute. Each property in this block forwards a fixed id to the matching
            // attribute or control accessor, so it throws XPRSException on a nonzero return code
            // just as those methods do.
            get { return this.GetIntAttrib(6600); }
        }

        /// <summary>
        /// Control property. The getter and setter pass the same id to GetIntControl and
        /// SetIntControl.
        /// </summary>
        public int CallbackCullSols_MipObject
        {
            get { return this.GetIntControl(6601); }
            set { this.SetIntControl(6601, value); }
        }

        public int CallbackCullSols_Diversity
        {
            get { return this.GetIntControl(6602); }
            set { this.SetIntControl(6602, value); }
        }

        public int CallbackCullSols_ModObject
        {
            get { return this.GetIntControl(6603); }
            set { this.SetIntControl(6603, value); }
        }

        public int Metric_MipObject
        {
            get { return this.GetIntAttrib(6604); }
        }

        public int Metric_Diversity
        {
            get { return this.GetIntAttrib(6605); }
        }

        public int Metric_ModObject
        {
            get { return this.GetIntAttrib(6606); }
        }

        public int OptimizeDiversity
        {
            get { return this.GetIntControl(6607); }
            set { this.SetIntControl(6607, value); }
        }

        public double DiversitySum
        {
            get { return this.GetDblAttrib(6608); }
        }
        public double OutputTol
        {
            get { return this.GetDblControl(6609); }
            set { this.SetDblControl(6609, value); }
        }

        public int OutputLog
        {
            get { return this.GetIntControl(6610); }
            set { this.SetIntControl(6610, value); }
        }
        #region Callback functions

        /// <summary>
        /// Adds a callback for getting the difference between a new solution and an accepted solution.
        /// </summary>
        /// <param name="cb">Callback to add</param>
        /// <param name="data">User data to be passed to the callback function when called</param>
        /// <param name="priority">Priority with which to set off the callback functions. A higher number will invoke the corresponding callback earlier.</param>
        public virtual void AddGetSolutionDiffCallback(MseGetSolutionDiffCallback cb, object data, int priority)
        {
            this.CheckNullObject();
            MseGetSolutionDiffDispatcherXPRSprob dispatcherObj = new MseGetSolutionDiffDispatcherXPRSprob(cb, data, this);
            // The handle is created before the native add, and the local reference is dropped
            // right after it, before retCode is examined. A failed add therefore does not leave
            // the count raised by this method.
            IntPtr rch = dispatcherObj.CreateReferenceCounterHandle();
            int retCode = DLLImports.XPRS_mse_addcbgetsolutiondiff(this.objPtr, MseGetSolutionDiffDispatcher.DllDelegate, rch, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(rch);
            if (retCode != 0)
            {
                throw XPRSException.FromRetCode(this, retCode);
            }
        }

        /// <summary>
        /// Adds a callback for getting the difference between a new solution and an accepted solution.
        /// </summary>
        /// <param name="cb">Callback to add</param>
        /// <param name="priority">Priority with which to set off the callback functions. A higher number will invoke the corresponding callback earlier.</param>
        public virtual void AddGetSolutionDiffCallback(MseGetSolutionDiffCallback cb, int priority)
        {
            this.AddGetSolutionDiffCallback(cb, null, priority);
        }

        /// <summary>
        /// Adds a callback for getting the difference between a new solution and an accepted solution.
        /// </summary>
        /// <param name="cb">Callback to add</param>
        /// <param name="data">User data to be passed to the callback function when called</param>
        public virtual void AddGetSolutionDiffCallback(MseGetSolutionDiffCallback cb, object data)
        {
            // Omitting priority means priority 1, and omitting data passes null.
            this.AddGetSolutionDiffCallback(cb, data, 1);
        }

        /// <summary>
        /// Adds a callback for getting the difference between a new solution and an accepted solution.
        /// </summary>
        /// <param name="cb">Callback to add</param>
        public virtual void AddGetSolutionDiffCallback(MseGetSolutionDiffCallback cb)
        {
            this.AddGetSolutionDiffCallback(cb, null, 1);
        }

        /// <summary>
        /// Removes the specified callback from the problem. <br/> If cb is null, all set callbacks will be removed from the problem.
        /// </summary>
        /// <param name="cb">User callback to remove.</param>
        public virtual void RemoveGetSolutionDiffCallback(MseGetSolutionDiffCallback cb)
        {
            this.CheckNullObject();
            int numCallbacks = 0;
            // This counting pass passes zero sizes and null buffers, so it only reports how many
            // callbacks are registered under the dispatcher's DllDelegate. The handle array is
            // sized from that count before the second call fills it.
            int retCode = DLLImports.XPRS_mse_getcbarraygetsolutiondiff_witharraysizes(this.objPtr, MseGetSolutionDiffDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, 0, null, 0, null, 0, null, 0);
            IntPtr[] rch_list = new IntPtr[numCallbacks];
            if (retCode == 0)
            {
                retCode = DLLImports.XPRS_mse_getcbarraygetsolutiondiff_witharraysizes(this.objPtr, MseGetSolutionDiffDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, numCallbacks, null, 0, rch_list, numCallbacks, null, 0);
            }
            // Removal stops at the first nonzero return code. Callbacks not yet visited stay
            // registered, and only that last code is thrown below.
            for (int k = 0; k < numCallbacks && retCode == 0; k++)
            {
                // A null cb matches every entry, which is how RemoveGetSolutionDiffCallbacks
                // clears the list. Otherwise both sides are compared as Delegate, so Delegate's
                // overloaded equality applies: a different delegate instance bound to the same
                // method and target still matches. The cast requires each handle listed under this
                // DllDelegate to resolve to a MseGetSolutionDiffDispatcherXPRSprob; any other
                // object there throws InvalidCastException.
                if (cb == null || ((MseGetSolutionDiffDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(rch_list[k])).userDelegate == (Delegate)cb)
                {
                    retCode = DLLImports.XPRS_mse_removecbgetsolutiondiff(this.objPtr, MseGetSolutionDiffDispatcher.DllDelegate, rch_list[k]);
                }
            }
            if (retCode != 0)
            {
                throw XPRSException.FromRetCode(this, retCode);
            }
        }

        /// <summary>
        /// Removes all set callbacks for getting the difference between a new solution and an accepted solution.
        /// </summary>
        public virtual void RemoveGetSolutionDiffCallbacks()
        {
            // A null argument matches every registered solution-diff callback.
            this.RemoveGetSolutionDiffCallback(null);
        }
        /// <summary>
        /// Same create, add and release sequence as AddGetSolutionDiffCallback, applied to the
        /// message-handler callback list.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data, int priority)
        {
            this.CheckNullObject();
            MsgHandlerDispatcherXPRSprob dispatcherObj = new MsgHandlerDispatcherXPRSprob(cb, data, this);
            IntPtr rch = dispatcherObj.CreateReferenceCounterHandle();
            int retCode = DLLImports.XPRS_mse_addcbmsghandler(this.objPtr, MsgHandlerDispatcher.DllDelegate, rch, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(rch);
            if (retCode != 0)
            {
                throw XPRSException.FromRetCode(this, retCode);
            }
        }
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, int priority)
        {
            this.AddMsgHandlerCallback(cb, null, priority);
        }
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data)
        {
            // Omitting priority means priority 1.
            this.AddMsgHandlerCallback(cb, data, 1);
        }
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb)
        {
            this.AddMsgHandlerCallback(cb, null, 1);
        }
        public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
        {
            this.CheckNullObject();
            int numCallbacks = 0;
            // Counting pass with zero sizes and null buffers, followed by a fill pass, as in
            // RemoveGetSolutionDiffCallback.
            int retCode = DLLImports.XPRS_mse_getcbarraymsghandler_witharraysizes(this.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, 0, null, 0, null, 0, null, 0);
            IntPtr[] rch_list = new IntPtr[numCallbacks];
            if (retCode == 0)
            {
                retCode = DLLImports.XPRS_mse_getcbarraymsghandler_witharraysizes(this.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, numCallbacks, null, 0, rch_list, numCallbacks, null, 0);
            }
            for (int k = 0; k < numCallbacks && retCode == 0; k++)
            {
                // A null cb matches every message handler. Otherwise matching uses Delegate
                // equality, and a handle that does not resolve to a MsgHandlerDispatcherXPRSprob
                // throws InvalidCastException.
                if (cb == null || ((MsgHandlerDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(rch_list[k])).userDelegate == (Delegate)cb)
                {
                    retCode = DLLImports.XPRS_mse_removecbmsghandler(this.objPtr, MsgHandlerDispatcher.DllDelegate, rch_list[k]);
                }
            }
            if (retCode != 0)
            {
                throw XPRSException.FromRetCode(this, retCode);
            }
        }
        public override void RemoveMsgHandlerCallbacks()
        {
            this.RemoveMsgHandlerCallback(null);
        }
        #endregion

        // ----------------------------------------
        // Resource management functions
        // ----------------------------------------

        /// <summary>
        /// Destroys the XPRSmipsolenum.<br />
        /// After destroying the mipsolenum you will get an error message if you attempt to use it.<br />
        /// Note that the mipsolenum is automatically destroyed in its Finalizer.
        /// </summary>
        public override void Destroy()
        {

            // A zero handle means Destroy already completed, so repeated calls return without
            // taking the lock.
            if (this.objPtr == IntPtr.Zero)
                return;
            // Holding XPRS.XPRS_INIT_SYNC_OBJECT keeps the IsInitialized check, the removal and
            // the native destroy in one critical section.
            lock (XPRS.XPRS_INIT_SYNC_OBJECT)
            {
                //When terminating the Xpress optimizer environment with XPRS.Finalize, our handler removes all
                //objects from the tree, thus we need to check whether the environment object is initialized.
                if (!XPRS.IsInitialized)
                {
                    // On this path objPtr stays nonzero and XPRS_mse_destroy is never called for
                    // the handle.
                    return;
                }
                //We have to remove the object before we call the native library. If the finalizer runs on a separate thread, it would
                //try to remove the object as well when called during this DLL call.
                removeObject(this);
                try
                {
                    int retCode = DLLImports.XPRS_mse_destroy(this.objPtr);
                    removeObject(this);
                    // objPtr is cleared before retCode is checked. After a failed native destroy,
                    // a later Destroy returns at the zero check instead of calling
                    // XPRS_mse_destroy on the same handle again.
                    this.objPtr = IntPtr.Zero;
                    if (retCode != 0)
                    {
                        throw new XPRSException("Error " + retCode + " returned by XPRS_mse_destroy");
                    }
                }
                finally
                {
                    //If destroy is called from the finalizer of a subobject, the object may be collected before the call is completed.
                    GC.KeepAlive(this);
                }
            }
        }

        // ----------------------------------------
        // MIP solution Enumeration functions
        // ----------------------------------------

        /// <summary>
        /// The optimizer's MIP enumeration engine - minimize.
        /// A solution enumeration engine, which optimizes the user defined metric. It takes the solutions from the passed solution pool and populates
        /// them into a collection. It then applies one of the algorithms "Minim" or "Chimney" to generate the all possible solutions. These newly
        /// generated solutions are then passed to the callback function "Get_diff_callback" for the user to decide whether to keep or cull the
        /// solution. The solutions that are to be retained are added to the solution pool at the end of each pass; this represents one complete
        /// iteration over the entire collection.
        /// </summary>
        /// <param name="prob">The problem object.</param>
        /// <param name="msp">The input solution pool containing the input solutions.</param>
        /// <param name="f_mse_handler">A callback function for the mipsolenum to perform user selection of the solutions to be retained or culled.</param>
        /// <param name="p">Data to be passed to the callback function when called.</param>
        /// <param name="nMaxSols">Specifies the maximum number of solutions to be returned after one pass of enumeration.</param>
        public void Minim(XPRSprob prob, XPRSmipsolpool msp, MipSolEnumHandlerCallback f_mse_handler,
            object p, ref int nMaxSols)
        {
            this.CheckNullObject();
            if (prob != null) prob.CheckNullObject();
            if (msp != null) msp.CheckNullObject();
            try
            {
                // prob and msp are optional. A null argument reaches the native call as
                // IntPtr.Zero, and a non-null one has already passed CheckNullObject above.
                IntPtr prob_com = (prob == null ? IntPtr.Zero : prob.objPtr);
                IntPtr msp_com = (msp == null ? IntPtr.Zero : msp.objPtr);
                MipSolEnumHandlerDispatcherXPRSprob dispatchObj = new MipSolEnumHandlerDispatcherXPRSprob(f_mse_handler, p, this);
                DLLImports.MipSolEnumHandlerDllDelegate ddel = MipSolEnumHandlerDispatcher.DllDelegate;
                IntPtr rch = dispatchObj.CreateReferenceCounterHandle();
                // nMaxSols goes in through the local nSols and is copied back only after a zero
                // return code. When the call throws, the caller's variable keeps the value it
                // passed in.
                int nSols = nMaxSols;
                int retCode = DLLImports.XPRS_mse_minim(this.objPtr, prob_com, msp_com, ddel, rch, ref nSols);
                // The dispatcher reference is released before ConsumeCBException and the
                // return-code check, so the release happens even when either of them throws.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(rch);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                nMaxSols = nSols;
            }
            finally
            {
                //If min is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
                //Also keep the arguments live, since the call is complete at this point.
                if (prob != null) GC.KeepAlive(prob);
                if (msp != null) GC.KeepAlive(msp);
            }
        }

        /// <summary>
        /// The optimizer's MIP enumeration engine - minimize.
        /// A solution enumeration engine, which optimizes the user defined metric. It takes the solutions from the passed solution pool and populates
        /// them into a collection. It then applies one of the algorithms "Minim" or "Chimney" to generate the all possible solutions. These newly
        /// generated solutions are then passed to the callback function "Get_diff_callback" for the user to decide whether to keep or cull the
        /// solution. The solutions that are to be retained are added to the solution pool at the end of each pass; this represents one complete
        /// iteration over the entire collection.
        /// </summary>
        /// <param name="prob">The problem object.</param>
        /// <param name="msp">The input solution pool containing the input solutions.</param>
        /// <param name="f_mse_handler">A callback function for the mipsolenum to perform user selection of the solutions to be retained or culled.</param>
        /// <param name="nMaxSols">Specifies the maximum number of solutions to be returned after one pass of enumeration.</param>
        public void Minim(XPRSprob prob, XPRSmipsolpool msp, MipSolEnumHandlerCallback f_mse_handler, ref int nMaxSols)
        {
            // This overload supplies a boxed IntPtr.Zero as user data, not null. The handler
            // therefore receives a non-null object whose value is IntPtr.Zero.
            object p = IntPtr.Zero;
            Minim(prob, msp, f_mse_handler, p, ref nMaxSols);
        }

        /// <summary>
        /// The optimizer's MIP enumeration engine - maximize.
        /// A solution enumeration engine, which optimizes the user defined metric. It takes the solutions from the passed solution pool and populates
        /// them into a collection. It then applies one of the algorithms "Maxim" or "Flashlight" to generate the all possible solutions. These newly
        /// generated solutions are then passed to the callback function "Get_diff_callback" for the user to decide whether to keep or cull the
        /// solution. The solutions that are to be retained are added to the solution pool at the end of each pass; this represents one complete
        /// iteration over the entire collection.
        /// </summary>
        /// <param name="prob">The problem object.</param>
        /// <param name="msp">The input solution pool containing the input solutions.</param>
        /// <param name="f_mse_handler">A callback function for the mipsolenum to perform user selection of the solutions to be retained or culled.</param>
        /// <param name="p">Data to be passed to the callback function when called.</param>
        /// <param name="nMaxSols">Specifies the maximum number of solutions to be returned after one pass of enumeration.</param>
        public void Maxim(XPRSprob prob, XPRSmipsolpool msp, MipSolEnumHandlerCallback f_mse_handler,
            object p, ref int nMaxSols)
        {
            this.CheckNullObject();
            if (prob != null) prob.CheckNullObject();
            if (msp != null) msp.CheckNullObject();
            try
            {
                IntPtr prob_com = (prob == null ? IntPtr.Zero : prob.objPtr);
                IntPtr msp_com = (msp == null ? IntPtr.Zero : msp.objPtr);
                MipSolEnumHandlerDispatcherXPRSprob dispatchObj = new MipSolEnumHandlerDispatcherXPRSprob(f_mse_handler, p, this);
                DLLImports.MipSolEnumHandlerDllDelegate ddel = MipSolEnumHandlerDispatcher.DllDelegate;
                IntPtr rch = dispatchObj.CreateReferenceCounterHandle();
                // Same sequence as Minim, calling XPRS_mse_maxim. nMaxSols is written back only on
                // success, and the dispatcher reference is released before anything can throw.
                int nSols = nMaxSols;
                int retCode = DLLImports.XPRS_mse_maxim(this.objPtr, prob_com, msp_com, ddel, rch, ref nSols);
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(rch);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                nMaxSols = nSols;
            }
            finally
            {
                //If max is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
                //Also keep the arguments live, since the call is complete at this point.
                if (prob != null) GC.KeepAlive(prob);
                if (msp != null) GC.KeepAlive(msp);
            }
        }

        /// <summary>
        /// The optimizer's MIP enumeration engine - maximize.
        /// A solution enumeration engine, which optimizes the user defined metric. It takes the solutions from the passed solution pool and populates
        /// them into a collection. It then applies one of the algorithms "Maxim" or "Flashlight" to generate the all possible solutions. These newly
        /// generated solutions are then passed to the callback function "Get_diff_callback" for the user to decide whether to keep or cull the
        /// solution. The solutions that are to be retained are added to the solution pool at the end of each pass; this represents one complete
        /// iteration over the entire collection.
        /// </summary>
        /// <param name="prob">The problem object.</param>
        /// <param name="msp">The input solution pool containing the input solutions.</param>
        /// <param name="f_mse_handler">A callback function for the mipsolenum to perform user selection of the solutions to be retained or culled.</param>
        /// <param name="nMaxSols">Specifies the maximum number of solutions to be returned after one pass of enumeration.</param>
        public void Maxim(XPRSprob prob, XPRSmipsolpool msp, MipSolEnumHandlerCallback f_mse_handler,
            ref int nMaxSols)
        {
            // The user data is a boxed IntPtr.Zero, not null, as in the Minim overload.
            object p = IntPtr.Zero;
            Maxim(prob, msp, f_mse_handler, p, ref nMaxSols);
        }

        /// <summary>
        /// The optimizer's MIP enumeration engine - auto-select.
        /// A solution enumeration engine, which optimizes the user defined metric. It takes the solutions from the passed solution pool and populates
        /// them into a collection. It then applies one of the algorithms "Maxim", "Flashlight", "Chimney" and "Minim" to generate the all possible
        /// solutions. These newly generated solutions are then passed to the callback function "Get_diff_callback" for the user to decide whether to
        /// keep or cull the solution. The solutions that are to be retained are added to the solution pool at the end of each pass; this represents
        /// one complete iteration over the entire collection. The appropriate algorithm based on the sense of the objective function is chosen for
        /// enumeration.
        /// </summary>
        /// <param name="prob">The problem object.</param>
        /// <param name="msp">The input solution pool containing the input solutions.</param>
        /// <param name="f_mse_handler">A callback function for the mipsolenum to perform user selection of the solutions to be retained or culled.</param>
        /// <param name="p">Data to be passed to the callback function when called.</param>
        /// <param name="nMaxSols">Specifies the maximum number of solutions to be returned after one pass of enumeration.</param>
        public void Opt(XPRSprob prob, XPRSmipsolpool msp, MipSolEnumHandlerCallback f_mse_handler,
            object p, ref int nMaxSols)
        {
            this.CheckNullObject();
            if (prob != null) prob.CheckNullObject();
            if (msp != null) msp.CheckNullObject();
            try
            {
                IntPtr prob_com = (prob == null ? IntPtr.Zero : prob.objPtr);
                IntPtr msp_com = (msp == null ? IntPtr.Zero : msp.objPtr);
                MipSolEnumHandlerDispatcherXPRSprob dispatchObj = new MipSolEnumHandlerDispatcherXPRSprob(f_mse_handler, p, this);
                DLLImports.MipSolEnumHandlerDllDelegate ddel = MipSolEnumHandlerDispatcher.DllDelegate;
                IntPtr rch = dispatchObj.CreateReferenceCounterHandle();
                // Same sequence as Minim, calling XPRS_mse_opt. nMaxSols is written back only on
                // success.
                int nSols = nMaxSols;
                int retCode = DLLImports.XPRS_mse_opt(this.objPtr, prob_com, msp_com, ddel, rch, ref nSols);
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(rch);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                nMaxSols = nSols;
            }
            finally
            {
                //If opt is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
                //Also keep the arguments live, since the call is complete at this point.
                if (prob != null) GC.KeepAlive(prob);
                if (msp != null) GC.KeepAlive(msp);
            }
        }

        /// <summary>
        /// The optimizer's MIP enumeration engine - auto-select.
        /// A solution enumeration engine, which optimizes the user defined metric. It takes the solutions from the passed solution pool and populates
        /// them into a collection. It then applies one of the algorithms "Maxim", "Flashlight", "Chimney" and "Minim" to generate the all possible
        /// solutions. These newly generated solutions are then passed to the callback function "Get_diff_callback" for the user to decide whether to
        /// keep or cull the solution. The solutions that are to be retained are added to the solution pool at the end of each pass; this represents
        /// one complete iteration over the entire collection. The appropriate algorithm based on the sense of the objective function is chosen for
        /// enumeration.
        /// </summary>
        /// <param name="prob">The problem object.</param>
        /// <param name="msp">The input solution pool containing the input solutions.</param>
        /// <param name="f_mse_handler">A callback function for the mipsolenum to perform user selection of the solutions to be retained or culled.</param>
        /// <param name="nMaxSols">Specifies the maximum number of solutions to be returned after one pass of enumeration.</param>
        public void Opt(XPRSprob prob, XPRSmipsolpool msp, MipSolEnumHandlerCallback f_mse_handler, ref int nMaxSols)
        {
            // The user data is a boxed IntPtr.Zero, not null, as in the Minim overload.
            object p = IntPtr.Zero;
            Opt(prob, msp, f_mse_handler, p, ref nMaxSols);
        }

        // ----------------------------------------
        // Solution pool scan/retrieve functions
        // ----------------------------------------
        /// <summary>
        /// Returns a list of solution ids that are ordered based on one of the two metrics - mipobject and diversity and within the specified window.
        /// </summary>
        /// <param name="iMetricId">The id of the metric to be used for ranking.</param>
        /// <param name="iRankFirstIndex_Ob">The index of the first solution id to be populated.</param>
        /// <param name="iRankLastIndex_Ob">The index of the last solution id to be populated.</param>
        /// <param name="iSolutionIds">The output array of solution ids.</param>
        /// <param name="nReturnedSolIds">The number of solution ids returned.</param>
        /// <param name="nSols">Total number of solution entries in the solution pool.</param>
        public void GetSolList(int iMetricId, int iRankFirstIndex_Ob, int iRankLastIndex_Ob,
            int[] iSolutionIds, out int nReturnedSolIds, out int nSols)
        {
            this.CheckNullObject();
            try
            {
                int _iMetricId = iMetricId;
                int _iRankFirstIndex_Ob = iRankFirstIndex_Ob;
                int _iRankLastIndex_Ob = iRankLastIndex_Ob;
                // Results land in the caller's own array instance, which is handed to the native
                // call directly.
                int[] _iSolutionIds = iSolutionIds;
                // The capacity passed is the array's real length, 0 for null. It does not depend
                // on the rank window given by iRankFirstIndex_Ob and iRankLastIndex_Ob.
                int solutionsBufferSize = iSolutionIds == null ? 0 : iSolutionIds.Length;
                int _nReturnedSolIds;
                int _nSols;
                int retCode = DLLImports.XPRS_mse_getsollist_witharraysizes(this.objPtr, _iMetricId, _iRankFirstIndex_Ob, _iRankLastIndex_Ob, _iSolutionIds, solutionsBufferSize, out _nReturnedSolIds, out _nSols);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                iSolutionIds = _iSolutionIds;
                nReturnedSolIds = _nReturnedSolIds;
                nSols = _nSols;
            }
            finally
            {
                //If getsollist is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns a solution indexed by the solution id. If solution id is not specified then the function returns the solution with the lowest metric value.
        /// </summary>
        /// <param name="iSolutionId">The id of desired solution.</param>
        /// <param name="iSolutionIdStatus">Returns an integer confirming whether the the desired solution was found in the pool or not.</param>
        /// <param name="iMetricId">Integer indicating the metric to be used.</param>
        /// <param name="dMetric">Returns the value of the metric for the desired solution id.</param>
        public void GetSolMetric(int iSolutionId, out int iSolutionIdStatus, int iMetricId,
            out double dMetric)
        {
            this.CheckNullObject();
            try
            {
                int _iSolutionId = iSolutionId;
                int _iSolutionIdStatus;
                int _iMetricId = iMetricId;
                double _dMetric;
                int retCode = DLLImports.XPRS_mse_getsolmetric(this.objPtr, _iSolutionId, out _iSolutionIdStatus, _iMetricId, out _dMetric);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                iSolutionIdStatus = _iSolutionIdStatus;
                dMetric = _dMetric;
            }
            finally
            {
                //If getsolmetric is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Culls solutions that are worse than a user-specified new solution while imposing a limit on the number of culled solutions. This
        /// function compares the new solution to all solutions in the pool and culls all that are worse. The culled solutions are populated in an
        /// array.
        /// </summary>
        /// <param name="iMetricId">The id for the metric being added.</param>
        /// <param name="cull_sol_id_list">The output array for storing the culled solution Ids.</param>
        /// <param name="nMaxSolsToCull">Specifies the maximum number of solutions to be culled.</param>
        /// <param name="nSolsToCull">The total number solutions to be culled.</param>
        /// <param name="dNewSolMetric">The metric value of the new solution.</param>
        /// <param name="x">Specifies the values of the optimization variables for the new solution.</param>
        /// <param name="nCols">Specifies number of  columns/variables in the solution.</param>
        /// <param name="bRejectSoln">Specifies whether or not the new solutions is to be rejected.</param>
        public void GetCullChoice(int iMetricId, int[] cull_sol_id_list,
            int nMaxSolsToCull, out int nSolsToCull, double dNewSolMetric, double[] x,
            int nCols, out bool bRejectSoln)
        {
            this.CheckNullObject();
            try
            {
                int _iMetricId = iMetricId;
                int[] _cull_sol_id_list = cull_sol_id_list;
                // Both buffer sizes come from the actual array lengths, 0 for a null array. nCols
                // is passed separately and is not compared with x.Length here.
                int solIdBufferSize = cull_sol_id_list == null ? 0 : cull_sol_id_list.Length;
                int _nMaxSolsToCull = nMaxSolsToCull;
                int _nSolsToCull;
                double _dNewSolMetric = dNewSolMetric;
                double[] _x = x;
                int valueBufferSize = x == null ? 0 : x.Length;
                int _nCols = nCols;
                int _bRejectSoln;
                int retCode = DLLImports.XPRS_mse_getcullchoice_witharraysizes(this.objPtr, _iMetricId, _cull_sol_id_list, solIdBufferSize, _nMaxSolsToCull, out _nSolsToCull, _dNewSolMetric, _x, valueBufferSize, _nCols, out _bRejectSoln);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                cull_sol_id_list = _cull_sol_id_list;
                nSolsToCull = _nSolsToCull;
                // The native flag is an int, and any nonzero value maps to true.
                bRejectSoln = _bRejectSoln != 0;
            }
            finally
            {
                //If getcullchoice is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Culls solutions that are worse than a user-specified new solution while imposing a limit on the number of culled solutions. This
        /// function compares the new solution to all solutions in the pool and culls all that are worse. The culled solutions are populated in an
        /// array.
        /// </summary>
        /// <param name="iMetricId">The id for the metric being added.</param>
        /// <param name="cull_sol_id_list">The output array for storing the culled solution Ids.</param>
        /// <param name="nMaxSolsToCull">Specifies the maximum number of solutions to be culled.</param>
        /// <param name="dNewSolMetric">The metric value of the new solution.</param>
        /// <param name="x">Specifies the values of the optimization variables for the new solution.</param>
        /// <param name="nCols">Specifies number of  columns/variables in the solution.</param>
        /// <param name="bRejectSoln">Specifies whether or not the new solutions is to be rejected.</param>
        public int GetCullChoice(int iMetricId, int[] cull_sol_id_list,
            int nMaxSolsToCull, double dNewSolMetric, double[] x,
            int nCols, out bool bRejectSoln)
        {
            int returnValue;
            // Returns the nSolsToCull produced by the void overload.
            GetCullChoice(iMetricId, cull_sol_id_list, nMaxSolsToCull, out returnValue, dNewSolMetric, x, nCols, out bRejectSoln);
            return returnValue;
        }

        /// <summary>
        /// Culls solutions that are worse than a user-specified new solution while imposing a limit on the number of culled solutions. This
        /// function compares the new solution to all solutions in the pool and culls all that are worse. The culled solutions are populated in an
        /// array.
        /// </summary>
        /// <param name="iMetricId">The id for the metric being added.</param>
        /// <param name="cull_sol_id_list">The output array for storing the culled solution Ids.</param>
        /// <param name="nMaxSolsToCull">Specifies the maximum number of solutions to be culled.</param>
        /// <param name="dNewSolMetric">The metric value of the new solution.</param>
        /// <param name="bRejectSoln">Specifies whether or not the new solutions is to be rejected.</param>
        public int GetCullChoice(int iMetricId, int[] cull_sol_id_list, int nMaxSolsToCull,
            double dNewSolMetric, out bool bRejectSoln)
        {
            int returnValue;
            double[] x = null;
            // x is always null here, so nCols is always 0 and no column values reach the native
            // call.
            int nCols = x == null ? 0 : x.Length;
            GetCullChoice(iMetricId, cull_sol_id_list, nMaxSolsToCull, out returnValue, dNewSolMetric, x, nCols, out bRejectSoln);
            return returnValue;
        }

        // ----------------------------------------
        // General functions
        // ----------------------------------------
        /// <summary>
        /// Retrieves attributes of integer type.
        /// </summary>
        /// <param name="iAttribId">Attribute to be returned.</param>
        /// <param name="Val">Returns the attribute.</param>
        public void GetIntAttrib(int iAttribId, out int Val)
        {
            this.CheckNullObject();
            try
            {
                int _iAttribId = iAttribId;
                int _Val;
                int retCode = DLLImports.XPRS_mse_getintattrib(this.objPtr, _iAttribId, out _Val);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                Val = _Val;
            }
            finally
            {
                //If GetIntAttrib is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Retrieves attributes of integer type.
        /// </summary>
        /// <param name="iAttribId">Attribute to be returned.</param>
        public int GetIntAttrib(int iAttribId)
        {
            int returnValue;
            GetIntAttrib(iAttribId, out returnValue);
            return returnValue;
        }

        /// <summary>
        /// Retrieves attributes of double type.
        /// </summary>
        /// <param name="iAttribId">Attribute to be returned.</param>
        /// <param name="Val">Returns the attribute.</param>
        public void GetDblAttrib(int iAttribId, out double Val)
        {
            this.CheckNullObject();
            try
            {
                int _iAttribId = iAttribId;
                double _Val;
                int retCode = DLLImports.XPRS_mse_getdblattrib(this.objPtr, _iAttribId, out _Val);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                Val = _Val;
            }
            finally
            {
                //If GetDblAttrib is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Retrieves attributes of double type.
        /// </summary>
        /// <param name="iAttribId">Attribute to be returned.</param>
        public double GetDblAttrib(int iAttribId)
        {
            double returnValue;
            GetDblAttrib(iAttribId, out returnValue);
            return returnValue;
        }

        /// <summary>
        /// Retrieves control values of integer type.
        /// </summary>
        /// <param name="iAttribId">Control attribute to be returned.</param>
        /// <param name="Val">Returns the value of the control attribute.</param>
        public void GetIntControl(int iAttribId, out int Val)
        {
            this.CheckNullObject();
            try
            {
                int _iAttribId = iAttribId;
                int _Val;
                int retCode = DLLImports.XPRS_mse_getintcontrol(this.objPtr, _iAttribId, out _Val);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                Val = _Val;
            }
            finally
            {
                //If GetIntControl is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Retrieves control values of integer type.
        /// </summary>
        /// <param name="iAttribId">Control attribute to be returned.</param>
        public int GetIntControl(int iAttribId)
        {
            int returnValue;
            GetIntControl(iAttribId, out returnValue);
            return returnValue;
        }

        /// <summary>
        /// Retrieves control values of double type.
        /// </summary>
        /// <param name="iAttribId">Control attribute to be returned.</param>
        /// <param name="Val">Returns the value of the control attribute.</param>
        public void GetDblControl(int iAttribId, out double Val)
        {
            this.CheckNullObject();
            try
            {
                int _iAttribId = iAttribId;
                double _Val;
                int retCode = DLLImports.XPRS_mse_getdblcontrol(this.objPtr, _iAttribId, out _Val);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                Val = _Val;
            }
            finally
            {
                //If GetDblControl is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Retrieves control values of double type.
        /// </summary>
        /// <param name="iAttribId">Control attribute to be returned.</param>
        public double GetDblControl(int iAttribId)
        {
            double returnValue;
            GetDblControl(iAttribId, out returnValue);
            return returnValue;
        }

        /// <summary>
        /// Modifies a control parameter of type integer.
        /// </summary>
        /// <param name="iAttribId">Control attribute to be modified.</param>
        /// <param name="Val">New value of the control attribute.</param>
        public void SetIntControl(int iAttribId, int Val)
        {
            this.CheckNullObject();
            try
            {
                int _iAttribId = iAttribId;
                int _Val = Val;
                int retCode = DLLImports.XPRS_mse_setintcontrol(this.objPtr, _iAttribId, _Val);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
            }
            finally
            {
                //If SetIntControl is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Modifies a control parameter of type double.
        /// </summary>
        /// <param name="iAttribId">Control attribute to be modified.</param>
        /// <param name="Val">New value of the control attribute.</param>
        public void SetDblControl(int iAttribId, double Val)
        {
            this.CheckNullObject();
            try
            {
                int _iAttribId = iAttribId;
                double _Val = Val;
                int retCode = DLLImports.XPRS_mse_setdblcontrol(this.objPtr, _iAttribId, _Val);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
            }
            finally
            {
                //If SetDblControl is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns the most recently issued error in the Xpress Optimizer and the optionally, the id of the error message corresponding to it.
        /// </summary>
        /// <param name="iMsgCode">The id of the error message issued on the returned error.</param>
        /// <param name="_msg">The most recently issued message.</param>
        /// <param name="_iStringBufferBytes">Size of the char array to be used for error message.</param>
        /// <param name="_iBytesInInternalString">The actual number of bytes required to store the string. If the value returned is larger than the input value of _iStringBufferBytes, then the error message is truncated to fit into the buffer.</param>
        internal void GetLastError(out int iMsgCode, out string _msg, int _iStringBufferBytes, out int _iBytesInInternalString)
        {
            this.CheckNullObject();
            int _iMsgCode;
            // The StringBuilder capacity is the requested byte count. A negative
            // _iStringBufferBytes throws ArgumentOutOfRangeException here, before the native call.
            StringBuilder _sMsg = new StringBuilder(_iStringBufferBytes);
            try
            {
                int stringBufferBytes = _iStringBufferBytes;
                int _iBytesInString;
                int retCode = DLLImports.XPRS_mse_getlasterror_witharraysizes(this.objPtr, out _iMsgCode, _sMsg, _sMsg == null ? 0 : _sMsg.Capacity, stringBufferBytes, out _iBytesInString);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw new XPRSException("Error " + retCode + " returned by XPRS_mse_getlasterror");
                }
                iMsgCode = _iMsgCode;
                _msg = _sMsg.ToString();
                _iBytesInInternalString = _iBytesInString;
            }
            finally
            {
                //If GetLastError is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns the most recently issued error in the Xpress Optimizer and the optionally, the id of the error message corresponding to it.
        /// </summary>
        public override string GetLastError()
        {
            string _msg;
            int iMsgCode = 0;
            // Messages longer than this buffer come back truncated, and _iBytesInInternalString,
            // the only sign of truncation, is discarded. For example, a message needing 3000 bytes
            // returns cut to fit 2048 bytes; 3000 is reported and then dropped.
            const int _iStringBufferBytes = 2048;
            int _iBytesInInternalString = 0;
            GetLastError(out iMsgCode, out _msg, _iStringBufferBytes, out _iBytesInInternalString);
            return _msg;
        }

        /// <summary>
        /// Returns the most recently issued error in the Xpress Optimizer and the optionally, the id of the error message corresponding to it.
        /// </summary>
        /// <param name="iMsgCode">The id of the error message issued on the returned error.</param>
        public string GetLastError(out int iMsgCode)
        {
            string _msg;
            // Same 2048-byte limit as GetLastError(), and truncation is likewise not reported to
            // the caller.
            const int _iStringBufferBytes = 2048;
            int _iBytesInInternalString = 0;
            GetLastError(out iMsgCode, out _msg, _iStringBufferBytes, out _iBytesInInternalString);
            return _msg;
        }

        // ----------------------------------------
        // Data I/O functions
        // ----------------------------------------

        /// <summary>
        /// Defines the base name of the solution names that will be written. The solutions are named in Xpress as base_1.1, base_1.2,
        /// base_1.3, etc.
        /// </summary>
        /// <param name="sSolutionBaseName">The base to be used for the solution name.</param>
        public void SetSolBaseName(string sSolutionBaseName)
        {
            this.CheckNullObject();
            try
            {
                string _sSolutionBaseName = sSolutionBaseName;
                int retCode = DLLImports.XPRS_mse_setsolbasename(this.objPtr, _sSolutionBaseName);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
            }
            finally
            {
                //If setsolbasename is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns the base name of solutions written so far.
        /// </summary>
        /// <param name="_sname">Returns the solution name string.</param>
        /// <param name="_iStringBufferBytes">Size of the char array used for the solution name string.</param>
        /// <param name="_iBytesInInternalString">The actual number of bytes required to store the string. If the value returned is larger than the input value of _iStringBufferBytes, then the solution name is truncated to fit into the buffer.</param>
        public void GetSolBaseName(out string _sname, int _iStringBufferBytes, out int _iBytesInInternalString)
        {
            this.CheckNullObject();
            // A negative _iStringBufferBytes throws ArgumentOutOfRangeException here, before the
            // native call. When _iBytesInInternalString comes back larger than
            // _iStringBufferBytes, _sname is truncated; calling again with that size returns the
            // whole name.
            StringBuilder _sSName = new StringBuilder(_iStringBufferBytes);
            try
            {
                int stringBufferBytes = _iStringBufferBytes;
                int _iBytesInString;
                int retCode = DLLImports.XPRS_mse_getsolbasename_witharraysizes(this.objPtr, _sSName, _sSName == null ? 0 : _sSName.Capacity, stringBufferBytes, out _iBytesInString);
                this.ConsumeCBException();
                if (retCode != 0)
                {
                    throw XPRSException.FromRetCode(this, retCode);
                }
                _sname = _sSName.ToString();
                _iBytesInInternalString = _iBytesInString;
            }
            finally
            {
                //If getsolbasename is called from the finalizer of a subobject, the object may be collected before the call is completed.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Replaces all the callbacks with the ones of another XPRSmipsolenum.
        /// </summary>
        /// <param name="src">Source object</param>
        public void CopyCallbacks(XPRSmipsolenum src)
        {
            // Only this object goes through CheckNullObject. src is dereferenced directly, so a
            // null src throws NullReferenceException before anything on this object changes.
            this.CheckNullObject();
            //Get Solution Diff callbacks
            int numCallbacks = 0;
            // Same two-step read as in RemoveGetSolutionDiffCallback. The second call also fills
            // priorities, sized from the same count.
            int retCode = DLLImports.XPRS_mse_getcbarraygetsolutiondiff_witharraysizes(src.objPtr, MseGetSolutionDiffDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, 0, null, 0, null, 0, null, 0);
            IntPtr[] rch_list = new IntPtr[numCallbacks];
            int[] priorities = new int[numCallbacks];
            if (retCode == 0)
            {
                retCode = DLLImports.XPRS_mse_getcbarraygetsolutiondiff_witharraysizes(src.objPtr, MseGetSolutionDiffDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, numCallbacks, null, 0, rch_list, numCallbacks, priorities, numCallbacks);
            }
            if (retCode != 0)
            {
                // Errors from the read calls are reported against src, because it is src's handle
                // that was queried.
                throw XPRSException.FromRetCode(src, retCode);
            }
            // Callbacks on this object are removed only after both reads from src have succeeded,
            // so a failure while reading src leaves this object's solution-diff callbacks
            // untouched. If the add loop below fails partway, only the callbacks added before the
            // failing one remain.
            this.RemoveGetSolutionDiffCallbacks();
            int k;
            for (k = 0; k < numCallbacks && retCode == 0; k++)
            {
                // The handles read from src are registered again as they are, without
                // CreateReferenceCounterHandle or DecrementReferenceCount, so both objects invoke
                // the same dispatcher instances. Each copied callback keeps the priority read from
                // src, so relative call order is preserved.
                retCode = DLLImports.XPRS_mse_addcbgetsolutiondiff(this.objPtr, MseGetSolutionDiffDispatcher.DllDelegate, rch_list[k], priorities[k]);
            }
            if (retCode != 0)
            {
                throw XPRSException.FromRetCode(this, retCode);
            }
            //Get Msghandler callbacks
            numCallbacks = 0;
            // The message-handler pass runs only after the solution-diff pass fully succeeded. If
            // it fails, this object's solution-diff callbacks have already been replaced by those
            // of src.
            retCode = DLLImports.XPRS_mse_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, 0, null, 0, null, 0, null, 0);
            rch_list = new IntPtr[numCallbacks];
            priorities = new int[numCallbacks];
            if (retCode == 0)
            {
                retCode = DLLImports.XPRS_mse_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out numCallbacks, numCallbacks, null, 0, rch_list, numCallbacks, priorities, numCallbacks);
            }
            if (retCode != 0)
            {
                throw XPRSException.FromRetCode(src, retCode);
            }
            this.RemoveMsgHandlerCallbacks();
            for (k = 0; k < numCallbacks && retCode == 0; k++)
            {
                retCode = DLLImports.XPRS_mse_addcbmsghandler(this.objPtr, MsgHandlerDispatcher.DllDelegate, rch_list[k], priorities[k]);
            }
            if (retCode != 0)
            {
                throw XPRSException.FromRetCode(this, retCode);
            }

        }

    }
}
