using Optimizer;
using System;
using System.Text;

namespace Optimizer
{
	/// <summary>
	/// XPRSbranchobject
	/// </summary>
	public class XPRSbranchobject : XPRSobject
	{
        /// <summary>
        /// Problem that owns this object. It is read once in the constructor, and Store sets it to
        /// null along with the pointer, so it only means something while objPtr is non-zero.
        /// </summary>
        private XPRSprob prob;

        /// <summary>
        /// Wraps a pointer handed over by the optimizer, with isUserObject defaulting to false.
        /// </summary>
        internal XPRSbranchobject(IntPtr ptr) : this(ptr, false)
        {
        }

        /// <summary>
        /// The owning problem is resolved here because Store later reports its errors against prob
        /// rather than against this wrapper.
        /// </summary>
        internal XPRSbranchobject(IntPtr ptr, bool isUserObject) : base(isUserObject)
        {
            this.objPtr = ptr;
            IntPtr tmp;
            int rc = DLLImports.XPRS_bo_getprob(ptr, out tmp);
            // The error is reported against this wrapper because prob has not been resolved yet at
            // this point.
            if (rc != 0)
                throw XPRSException.FromRetCode(this, rc);
            this.prob = (XPRSprob)XPRSobject.findOrMakeObject(tmp);
        }

        /// <summary>
        /// Hands the branching decisions back to the optimizer. On success the wrapper gives up its
        /// pointer, so every later call sees a zero objPtr. On failure the pointer and prob are
        /// kept, and the object can still be used or destroyed.
        /// </summary>
        internal void Store(out int p_status)
        {
            CheckNullObject();
            int rc = DLLImports.XPRS_bo_store(this.objPtr, out p_status);
            if (rc != 0)
                throw XPRSException.FromRetCode(this.prob, rc);

            // These are cleared only after a successful store. An exception above leaves both
            // fields intact.
            this.prob = null;
            this.objPtr = IntPtr.Zero;
        }

        /// <summary>
        /// Submit a set of branching decisions to be applied as part of the branch &amp; bound algorithm.
        /// </summary>
        /// <returns>
        /// status returned when storing the branching decisions
        /// </returns>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///	Throws a System.Exception if the optimizer can't be accessed or initialized.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        /// <exception cref="System.Exception"></exception>
        public int Store()
        {
            int _p_status;
            Store(out _p_status);
            return _p_status;
        }

        /// <summary>
        /// Add a message function for message output from an optimization problem.
        /// </summary>
        /// <param name="cb">
        /// delegate to message handling function
        /// </param>
        /// <param name="data">
        /// data that will be passed to the message handling function
        /// </param>
        /// <param name="priority">
        /// priority at which the message handling function should be called
        /// </param>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb,
            object data, int priority)
        {
            CheckNullObject();
            // The dispatcher pairs the user delegate and data with this object. The native side
            // only gets the shared static DllDelegate plus this handle, and the handle is what
            // tells one registration from another when handlers are listed or removed.
            MsgHandlerDispatcherXPRSprob _fun = new MsgHandlerDispatcherXPRSprob(cb, data, this);
            IntPtr _ctxId = _fun.CreateReferenceCounterHandle();
            int _rcode = DLLImports.XPRS_bo_addcbmsghandler(
                this.objPtr,
                MsgHandlerDispatcher.DllDelegate,
                _ctxId,
                priority);
            // The creation reference on the handle is released straight after the call, before the
            // return code is checked. It is dropped on failure as well as on success.
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(_ctxId);
            if (_rcode != 0)
            {
                throw XPRSException.FromRetCode(this, _rcode);
            }
        }

        /// <summary>
        /// The shorter overloads fill in null data and priority 1.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb,
            int priority)
        {
            AddMsgHandlerCallback(cb, null, priority);
        }

        public override void AddMsgHandlerCallback(MsgHandlerCallback cb,
            object data)
        {
            AddMsgHandlerCallback(cb, data, 1);
        }

        public override void AddMsgHandlerCallback(MsgHandlerCallback cb)
        {
            AddMsgHandlerCallback(cb, null, 1);
        }

        /// <summary>
        /// Remove a message function from the list of message handlers.
        /// </summary>
        /// <param name="cb">
        /// The delegate of the message handling function to remove.
        /// If null, all message handling functions will be removed.
        /// </param>
        public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
        {
            CheckNullObject();
            int _cbCount = 0;
            int rc = DLLImports.XPRS_bo_getcbarraymsghandler_witharraysizes(
                objPtr,
                MsgHandlerDispatcher.DllDelegate,
                IntPtr.Zero,
                out _cbCount,
                0,
                null, 0,
                null, 0,
                null, 0);
            // The first call passes capacity 0 and only asks for the count. The second call fills
            // ctxIds with that many context handles.
            IntPtr[] ctxIds = new IntPtr[_cbCount];

            if (rc == 0)
                rc = DLLImports.XPRS_bo_getcbarraymsghandler_witharraysizes(
                    this.objPtr,
                    MsgHandlerDispatcher.DllDelegate,
                    IntPtr.Zero,
                    out _cbCount,
                    _cbCount,
                    null, 0,
                    ctxIds, _cbCount,
                    null, 0);

            // The loop stops at the first failed removal. Handlers removed before that stay
            // removed, and the error is thrown below.
            for (int i = 0; i < _cbCount && rc == 0; ++i)
            {
                // A null cb matches every handler. Otherwise the stored user delegate is compared
                // with ==, so every registration of an equal delegate is removed, not just the
                // first. Each handle is cast to MsgHandlerDispatcherXPRSprob, and a handle holding
                // any other type makes the cast throw.
                if (cb == null
                    || ((MsgHandlerDispatcherXPRSprob)XPRS.CbDispatchersRefCounter.DereferenceHandle(ctxIds[i])).userDelegate == cb)
                {
                    rc = DLLImports.XPRS_bo_removecbmsghandler(
                        this.objPtr,
                        MsgHandlerDispatcher.DllDelegate,
                        ctxIds[i]);
                }
            }

            if (rc != 0)
            {
                throw XPRSException.FromRetCode(this, rc);
            }
        }

        public override void RemoveMsgHandlerCallbacks()
        {
            RemoveMsgHandlerCallback(null);
        }

        /// <summary>
        /// Frees a cut storage object.
        /// </summary>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///	Throws a System.Exception if the optimizer can't be accessed or initialized.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        /// <exception cref="System.Exception"></exception>
        public override void Destroy()
        {
            // Already destroyed or stored, so there is nothing to free and a repeated call returns
            // here.
            if (this.objPtr == System.IntPtr.Zero)
            {
                return;
            }
            // IsInitialized is checked and the native destroy is run while
            // XPRS.XPRS_INIT_SYNC_OBJECT is held. If the library is not initialized, the method
            // returns without freeing the pointer and objPtr stays set.
            lock (XPRS.XPRS_INIT_SYNC_OBJECT)
            {
                if (!XPRS.IsInitialized)
                {
                    return;
                }
                try
                {
                    // removeObject runs both before and after the native destroy.
                    removeObject(this);
                    int r = DLLImports.XPRS_bo_destroy(this.objPtr);
                    removeObject(this);
                    // The pointer is cleared before the return code is examined. Even a failed
                    // destroy marks the object as gone, and a second Destroy returns at the top.
                    this.objPtr = System.IntPtr.Zero;
                    if (r != 0)
                    {
                        throw new XPRSException("Error " + r + " returned by XPRS_bo_destroy");
                    }
                }
                finally
                {
                    // Keeps this wrapper reachable until the native call has returned, so it
                    // cannot be collected while its pointer is in use.
                    GC.KeepAlive(this);
                }
            }
        }


        /// <summary>
        /// Add new empty branches to a set of branching decisions.
        /// </summary>
        /// <param name="nbranches">number of new branches to add</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void AddBranches(int nbranches)
        {
            // The new branches start empty. Fill them afterwards with AddBounds, AddRows or
            // AddCuts.
            CheckNullObject();
            try
            {

                int _nbranches = nbranches;
                int rc = DLLImports.XPRS_bo_addbranches(
                    objPtr,
                    _nbranches);

                // This runs before the return code is examined, on success and failure alike. The
                // same order is used in every wrapper below.
                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Retrieves the current number of branches in a set.
        /// </summary>
        /// <param name="p_nbranches">number of branches in the set</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        internal void GetBranches(out int p_nbranches)
        {
            CheckNullObject();
            try
            {

                int _p_nbranches;
                int rc = DLLImports.XPRS_bo_getbranches(
                    objPtr,
                    out _p_nbranches);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                p_nbranches = _p_nbranches;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Retrieves the current number of branches in a set.
        /// </summary>
        /// <returns>number of branches in the set</returns>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public int GetBranches()
        {
            int p_nbranches;
            GetBranches(out p_nbranches);
            return p_nbranches;
        }


        /// <summary>
        /// Set the priority of the set of branching decisions.
        /// </summary>
        /// <param name="priority">priority</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void SetPriority(int priority)
        {
            CheckNullObject();
            try
            {

                int _priority = priority;
                int rc = DLLImports.XPRS_bo_setpriority(
                    objPtr,
                    _priority);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Set the preferred branch to be taken when a node is explored.
        /// </summary>
        /// <param name="branch">preferred branch index</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void SetPreferredBranch(int branch)
        {
            CheckNullObject();
            try
            {

                int _branch = branch;
                int rc = DLLImports.XPRS_bo_setpreferredbranch(
                    objPtr,
                    _branch);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Adds bound changes to the specified branch.
        /// </summary>
        /// <param name="branch">target branch index</param>
        /// <param name="nbounds">number of bounds to add</param>
        /// <param name="bndtype">bounds type (must be at least of length nbounds)</param>
        /// <param name="colind">column index of the bound (must be at least of length nbounds)</param>
        /// <param name="bndval">value of the bounds (must be at least of length nbounds)</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void AddBounds(int branch, int nbounds, char[] bndtype, int[] colind, double[] bndval)
        {
            CheckNullObject();
            try
            {

                int _branch = branch;
                int _nbounds = nbounds;
                char[] _bndtype = bndtype;
                int[] _colind = colind;
                double[] _bndval = bndval;
                // Each array is passed with its real length, or 0 when it is null. nbounds is
                // forwarded as given and is not compared with those lengths here.
                int rc = DLLImports.XPRS_bo_addbounds_witharraysizes(
                    objPtr,
                    _branch,
                    _nbounds,
                    _bndtype, (_bndtype == null ? 0 : _bndtype.Length),
                    _colind, (_colind == null ? 0 : _colind.Length),
                    _bndval, (_bndval == null ? 0 : _bndval.Length));

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Retrieves the current set of bounds for a branch.
        /// </summary>
        /// <param name="branch">branch index</param>
        /// <param name="p_nbounds">number of added bounds</param>
        /// <param name="maxbounds">maximum number of items to be returned</param>
        /// <param name="bndtype">bounds type (must be at least of length maxbounds)</param>
        /// <param name="colind">column index of the bound (must be at least of length maxbounds)</param>
        /// <param name="bndval">value of the bounds (must be at least of length maxbounds)</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        internal void GetBounds(int branch, out int p_nbounds, int maxbounds, char[] bndtype, int[] colind, double[] bndval)
        {
            CheckNullObject();
            try
            {

                int _branch = branch;
                int _p_nbounds;
                int _maxbounds = maxbounds;
                char[] _bndtype = bndtype;
                int[] _colind = colind;
                double[] _bndval = bndval;
                // The native call writes into the caller's own arrays, at most maxbounds entries
                // each. p_nbounds reports the number of bounds.
                int rc = DLLImports.XPRS_bo_getbounds_witharraysizes(
                    objPtr,
                    _branch,
                    out _p_nbounds,
                    _maxbounds,
                    _bndtype, (_bndtype == null ? 0 : _bndtype.Length),
                    _colind, (_colind == null ? 0 : _colind.Length),
                    _bndval, (_bndval == null ? 0 : _bndval.Length));

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                p_nbounds = _p_nbounds;
                bndtype = _bndtype;
                colind = _colind;
                bndval = _bndval;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Retrieves the current set of bounds for a branch.
        /// </summary>
        /// <param name="branch">branch index</param>
        /// <param name="maxbounds">maximum number of items to be returned</param>
        /// <param name="bndtype">bounds type (must be at least of length maxbounds)</param>
        /// <param name="colind">column index of the bound (must be at least of length maxbounds)</param>
        /// <param name="bndval">value of the bounds (must be at least of length maxbounds)</param>
        /// <returns>number of added bounds</returns>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public int GetBounds(int branch, int maxbounds, char[] bndtype, int[] colind, double[] bndval)
        {
            int p_nbounds;
            GetBounds(branch, out p_nbounds, maxbounds, bndtype, colind, bndval);
            return p_nbounds;
        }

        /// <summary>
        /// Retrieves the current set of bounds for a branch.
        /// </summary>
        /// <param name="branch">branch index</param>
        /// <returns>number of added bounds</returns>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public int GetBounds(int branch)
        {
            int p_nbounds;
            char[] bndtype = null;
            int[] colind = null;
            double[] bndval = null;
            // bndval is null here, so maxbounds is 0 and no arrays are filled. Only the count
            // comes back, which can be used to size arrays for the five-argument overload.
            int maxbounds = (bndval == null ? 0 : bndval.Length);
            GetBounds(branch, out p_nbounds, maxbounds, bndtype, colind, bndval);
            return p_nbounds;
        }


        /// <summary>
        /// Adds row constraint changes to the specified branch.
        /// </summary>
        /// <param name="branch">target branch index</param>
        /// <param name="nrows">number of rows in the set</param>
        /// <param name="ncoefs">number of coefficients in the set</param>
        /// <param name="rowtype">row constraint type (must be at least of length nrows)</param>
        /// <param name="rhs">right-hand side values (must be at least of length nrows)</param>
        /// <param name="start">start position in rowcoef/colind (must be at least of length nrows)</param>
        /// <param name="colind">column index (must be at least of length ncoefs)</param>
        /// <param name="rowcoef">coefficient (must be at least of length ncoefs)</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void AddRows(int branch, int nrows, int ncoefs, char[] rowtype, double[] rhs, int[] start, int[] colind, double[] rowcoef)
        {
            CheckNullObject();
            try
            {

                int _branch = branch;
                int _nrows = nrows;
                int _ncoefs = ncoefs;
                char[] _rowtype = rowtype;
                double[] _rhs = rhs;
                int[] _start = start;
                int[] _colind = colind;
                double[] _rowcoef = rowcoef;
                // start holds, for each row, the offset of its first entry in colind and rowcoef.
                // Example: nrows 2, ncoefs 5 and start {0, 3} give row 0 entries 0 to 2 and row 1
                // entries 3 and 4.
                int rc = DLLImports.XPRS_bo_addrows_witharraysizes(
                    objPtr,
                    _branch,
                    _nrows,
                    _ncoefs,
                    _rowtype, (_rowtype == null ? 0 : _rowtype.Length),
                    _rhs, (_rhs == null ? 0 : _rhs.Length),
                    _start, (_start == null ? 0 : _start.Length),
                    _colind, (_colind == null ? 0 : _colind.Length),
                    _rowcoef, (_rowcoef == null ? 0 : _rowcoef.Length));

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Retrieves the current set of active row constraints for a branch.
        /// </summary>
        /// <param name="branch">branch index</param>
        /// <param name="p_nrows">number of rows in the set</param>
        /// <param name="maxrows">maximum number of rows to be returned</param>
        /// <param name="p_ncoefs">number of coefficients in the set</param>
        /// <param name="maxcoefs">maximum number of coefficients to be returned</param>
        /// <param name="rowtype">row constraint type (must be at least of length maxrows)</param>
        /// <param name="rhs">right-hand side values (must be at least of length maxrows)</param>
        /// <param name="start">start position in colind/rowcoef (must be at least of length maxrows)</param>
        /// <param name="colind">column index (must be at least of length maxcoefs)</param>
        /// <param name="rowcoef">coefficient (must be at least of length maxcoefs)</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        internal void GetRows(int branch, out int p_nrows, int maxrows, out int p_ncoefs, int maxcoefs, char[] rowtype, double[] rhs, int[] start, int[] colind, double[] rowcoef)
        {
            CheckNullObject();
            try
            {

                int _branch = branch;
                int _p_nrows;
                int _maxrows = maxrows;
                int _p_ncoefs;
                int _maxcoefs = maxcoefs;
                char[] _rowtype = rowtype;
                double[] _rhs = rhs;
                int[] _start = start;
                int[] _colind = colind;
                double[] _rowcoef = rowcoef;
                // Rows and coefficients are capped separately, by maxrows and maxcoefs. The arrays
                // are filled in place, each passed with its real length or 0 when null.
                int rc = DLLImports.XPRS_bo_getrows_witharraysizes(
                    objPtr,
                    _branch,
                    out _p_nrows,
                    _maxrows,
                    out _p_ncoefs,
                    _maxcoefs,
                    _rowtype, (_rowtype == null ? 0 : _rowtype.Length),
                    _rhs, (_rhs == null ? 0 : _rhs.Length),
                    _start, (_start == null ? 0 : _start.Length),
                    _colind, (_colind == null ? 0 : _colind.Length),
                    _rowcoef, (_rowcoef == null ? 0 : _rowcoef.Length));

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                p_nrows = _p_nrows;
                p_ncoefs = _p_ncoefs;
                rowtype = _rowtype;
                rhs = _rhs;
                start = _start;
                colind = _colind;
                rowcoef = _rowcoef;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Retrieves the current set of active row constraints for a branch.
        /// </summary>
        /// <param name="branch">branch index</param>
        /// <param name="maxrows">maximum number of rows to be returned</param>
        /// <param name="p_ncoefs">number of coefficients in the set</param>
        /// <param name="maxcoefs">maximum number of coefficients to be returned</param>
        /// <param name="rowtype">row constraint type (must be at least of length maxrows)</param>
        /// <param name="rhs">right-hand side values (must be at least of length maxrows)</param>
        /// <param name="start">start position in colind/rowcoef (must be at least of length maxrows)</param>
        /// <param name="colind">column index (must be at least of length maxcoefs)</param>
        /// <param name="rowcoef">coefficient (must be at least of length maxcoefs)</param>
        /// <returns>number of rows in the set</returns>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public int GetRows(int branch, int maxrows, out int p_ncoefs, int maxcoefs, char[] rowtype, double[] rhs, int[] start, int[] colind, double[] rowcoef)
        {
            int p_nrows;
            GetRows(branch, out p_nrows, maxrows, out p_ncoefs, maxcoefs, rowtype, rhs, start, colind, rowcoef);
            return p_nrows;
        }


        /// <summary>
        /// Adds new cuts to the specified branch.
        /// </summary>
        /// <param name="branch">target branch index</param>
        /// <param name="ncuts">number of cuts to add</param>
        /// <param name="cutind">cuts to add (must be at least of length ncuts)</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void AddCuts(int branch, int ncuts, Cut[] cutind)
        {
            CheckNullObject();
            try
            {

                int _branch = branch;
                int _ncuts = ncuts;
                IntPtr[] _cutind = null;
                // The Cut wrappers are converted to an array of native pointers. That array's
                // length, or 0 if it is null, goes with it.
                Cut.CutArrayToIntPtrArray(ref _cutind, cutind);
                int rc = DLLImports.XPRS_bo_addcuts_witharraysizes(
                    objPtr,
                    _branch,
                    _ncuts,
                    _cutind, (_cutind == null ? 0 : _cutind.Length));

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Retrieve the identifier for a particular set of branching decisions.
        /// </summary>
        /// <param name="p_id">identifier</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void GetID(out int p_id)
        {
            CheckNullObject();
            try
            {

                int _p_id;
                int rc = DLLImports.XPRS_bo_getid(
                    objPtr,
                    out _p_id);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                p_id = _p_id;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }


        /// <summary>
        /// Retrieve the optimization problem context of the callback for a specific set of branching decisions.
        /// </summary>
        /// <param name="r_prob">optimization problem context</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        internal void GetProb(out XPRSprob r_prob)
        {
            CheckNullObject();
            try
            {

                IntPtr _r_prob;
                int rc = DLLImports.XPRS_bo_getprob(
                    objPtr,
                    out _r_prob);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                // The native problem pointer goes through findOrMakeObject, the same lookup the
                // constructor uses for prob.
                r_prob = (XPRSprob)findOrMakeObject(_r_prob);
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Retrieve the optimization problem context of the callback for a specific set of branching decisions.
        /// </summary>
        /// <returns>optimization problem context</returns>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        internal XPRSprob GetProb()
        {
            XPRSprob r_prob;
            GetProb(out r_prob);
            return r_prob;
        }


        /// <summary>
        /// Retrieves the last error that occurred for a specific set of branching decisions.
        /// </summary>
        /// <param name="p_msgcode">error code</param>
        /// <param name="msg">message string associate with the error</param>
        /// <param name="maxbytes">maximum length of the message string to return</param>
        /// <param name="p_nbytes">length of the error message</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///	Throws a System.Exception if the optimizer can't be accessed or initialized.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        /// <exception cref="System.Exception"></exception>
        internal void GetLastError(out int p_msgcode, out string msg,
            int maxbytes, out int p_nbytes)
        {
            CheckNullObject();
            int _p_msgcode;
            // The buffer capacity is maxbytes, and both the capacity and maxbytes are passed to
            // the native call.
            StringBuilder _sbMsg = new StringBuilder(maxbytes);
            try
            {
                int _maxbytes = maxbytes;
                int _p_nbytes;
                int rc = DLLImports.XPRS_bo_getlasterror_witharraysizes(
                    objPtr,
                    out _p_msgcode,
                    _sbMsg, (_sbMsg == null ? 0 : _sbMsg.Capacity),
                    _maxbytes,
                    out _p_nbytes);

                ConsumeCBException();
                if (rc != 0)
                {
                    // This failure is reported with the bare code instead of through FromRetCode.
                    throw new XPRSException("Error " + rc + " returned by XPRS_bo_getlasterror");
                }
                p_msgcode = _p_msgcode;
                msg = _sbMsg.ToString();
                p_nbytes = _p_nbytes;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        public override string GetLastError()
        {
            string msg;
            int msgcode = 0;
            // Messages are read into a 2048-character buffer. The message code and length are
            // dropped.
            int msgmaxlen = 2048;
            int msglen = 0;
            GetLastError(
                out msgcode,
                out msg,
                msgmaxlen,
                out msglen);
            return msg;
        }

        public string GetLastError(out int p_msgcode)
        {
            string msg;
            int msgmaxlen = 2048;
            int msglen = 0;
            GetLastError(
                out p_msgcode,
                out msg,
                msgmaxlen,
                out msglen);
            return msg;
        }

        /// <summary>
        /// Gets the status of a branching decision set.
        /// </summary>
        /// <param name="p_status">Status code</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///	Throws a System.Exception if the optimizer can't be accessed or initialized.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        /// <exception cref="System.Exception"></exception>
        public void Validate(out int p_status)
        {
            CheckNullObject();
            try
            {
                int _p_status;
                int rc = DLLImports.XPRS_bo_validate(
                    objPtr,
                    out _p_status);

                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
                p_status = _p_status;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Copy the callbacks from one storage to another.
        /// </summary>
        /// <param name="src">Storage to copy from</param>
        /// <remarks>
        /// Throws a XPRSException if an optimizer error occurs.
        ///	Throws a NonOptimizerException if a non-optimizer error occurs.
        ///</remarks>
        /// <exception cref="Optimizer.XPRSException"></exception>
        /// <exception cref="Optimizer.NonOptimizerException"></exception>
        public void CopyCallbacks(XPRSbranchobject src)
        {
            // src must not be null, because its pointer is read directly with no CheckNullObject
            // on it.
            CheckNullObject();
            int _cbCount = 0;
            int rc = DLLImports.XPRS_bo_getcbarraymsghandler_witharraysizes(
                src.objPtr,
                MsgHandlerDispatcher.DllDelegate,
                IntPtr.Zero,
                out _cbCount,
                0,
                null, 0,
                null, 0,
                null, 0);

            // Both arrays are sized from the first, count-only call. The second call fills the
            // context handles and their priorities.
            IntPtr[] _ctxArray = new IntPtr[_cbCount];
            int[] _prArray = new int[_cbCount];

            if (rc == 0)
                rc = DLLImports.XPRS_bo_getcbarraymsghandler_witharraysizes(
                    src.objPtr,
                    MsgHandlerDispatcher.DllDelegate,
                    IntPtr.Zero,
                    out _cbCount,
                    _cbCount,
                    null, 0,
                    _ctxArray, _cbCount,
                    _prArray, _cbCount);

            // A failure reading src throws before any handler on this object is touched.
            if (rc != 0)
                throw XPRSException.FromRetCode(src, rc);

            // All existing handlers on this object are removed before copying. If no add fails, it
            // ends up holding exactly src's handlers.
            RemoveMsgHandlerCallbacks();

            // The same context handles are registered again, with src's priorities, so both
            // objects share the same dispatcher objects. A failed add stops the loop, leaving only
            // the handlers added so far.
            for (int i = 0; i < _cbCount && rc == 0; ++i)
                rc = DLLImports.XPRS_bo_addcbmsghandler(
                    this.objPtr,
                    MsgHandlerDispatcher.DllDelegate,
                    _ctxArray[i],
                    _prArray[i]);

            if (rc != 0)
                throw XPRSException.FromRetCode(this, rc);
        }
	}
}
