namespace Optimizer
{
    /// <summary>
    /// Handles calls from DLL into dotnet for Dr adjustments.
    /// Keeps track of registered callbacks and translates/calls
    /// them when required.
    /// </summary>
    internal abstract class SlpDrColDispatcher
    {
        #region static

        /// <summary>
        /// Keeps track of associated .Net object when calling C-side functions.
        /// </summary>
        protected System.IntPtr refCounterHandle = System.IntPtr.Zero ;

        /// <summary>
        /// The userObj associated with this dispatcher, when created
        /// from an XPRSprob, this field is initialised with that
        /// XPRSprob.
        /// </summary>
        protected readonly XPRSobject userObj;

        #endregion

        #region Methods

        /// <summary>
        /// Main dispatch function called for XPRSaddcbdrcol.
        /// </summary>
        /// <param name="dll_cbprob">
        /// The C side XPRSprob for which the callback was triggered.
        /// </param>
        /// <param name="dll_col">Variable index</param>
        /// <param name="dll_detcol">Variable</param>
        /// <param name="dll_detval">Value</param>
        /// <param name="dll_p_value">Adjusted value; negative values are ignored</param>
        /// <param name="dll_lb">Current lower bound of variable</param>
        /// <param name="dll_ub">Current upper bound of variable</param>
        /// <returns>0</returns>
        protected abstract int Dispatch(System.IntPtr dll_cbprob, int dll_col, int dll_detcol, double dll_detval, out double dll_p_value, double dll_lb, double dll_ub);

        /// <summary>
        /// Constructor, storing the associated user object
        /// </summary>
        /// <param name="userObj">Associated C and .Net user object</param>
        internal SlpDrColDispatcher(XPRSobject userObj)
        {
            // userObj is fixed for the life of the dispatcher. The XPRSprob subclass stores
            // callback exceptions on it, so it must be set whenever a callback can fail.
            this.userObj = userObj;
        }

        /// <summary>
        /// Create unique ID for this callback.
        /// </summary>
        /// <returns>Unique ID</returns>
        internal System.IntPtr CreateReferenceCounterHandle()
        {
            // A dispatcher owns at most one handle. IntPtr.Zero marks "not created yet", so a
            // second call throws instead of registering this object with CbDispatchersRefCounter
            // again.
            if (this.refCounterHandle != System.IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for SlpDrColDispatcher");
            }
            // The value of the assignment is returned, so the caller gets the same handle that
            // DispatchFromDll later receives as dll_data.
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }

        /// <summary>
        /// Any attempt to access a non-existent handle will cause the handle to
        /// be dynamically created.
        /// </summary>
        internal System.IntPtr ReferenceCounterHandle
        {
            get { 
                // The handle is created on the first read and reused afterwards, so this getter
                // never reaches the throw in CreateReferenceCounterHandle.
                if (this.refCounterHandle == System.IntPtr.Zero)
                {
                    CreateReferenceCounterHandle();
                }
                return this.refCounterHandle;
            }
        }

        #region Static methods

        /// <summary>
        /// Delegate evaluated in the unmanaged DLL that binds
        /// to the Dispatch() method
        /// </summary>
        /// <param name="dll_cbprob">
        /// The C side prob for which the callback was triggered.
        /// </param>
        /// <param name="dll_data">Encapsulates the dispatcher object</param>
        /// <param name="dll_col">Variable index</param>
        /// <param name="dll_detcol">Variable</param>
        /// <param name="dll_detval">Value</param>
        /// <param name="dll_p_value">Adjusted value; negative values are ignored</param>
        /// <param name="dll_lb">Current lower bound of variable</param>
        /// <param name="dll_ub">Current upper bound of variable</param>
        /// <returns>0</returns>
        static private int DispatchFromDll (System.IntPtr dll_cbprob, 
                                            System.IntPtr dll_data,
                                            int           dll_col,
                                            int           dll_detcol,
                                            double        dll_detval,
                                            out double    dll_p_value,
                                            double        dll_lb,
                                            double        dll_ub) {
            // Native code calls this through DllDelegate, held in a static field so that the
            // garbage collector cannot reclaim it while native code may call it. Here the
            // dispatcher handle arrives as dll_data, not dll_cbdata, and it must belong to a
            // SlpDrColDispatcher, otherwise the cast throws.
            SlpDrColDispatcher localThis = (SlpDrColDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle (dll_data);
            // The argument order must match the abstract Dispatch: the out value sits between
            // detval and the bounds. The out value passes straight through, so every override must
            // assign it.
            return localThis.Dispatch(dll_cbprob, dll_col, dll_detcol, dll_detval, out dll_p_value, dll_lb, dll_ub);
        }

        /// <summary>
        /// Pointer to DispatchFromDll, passed into the constructor to
        /// XPRSaddcbdrcol.
        /// </summary>
        static internal DLLImports.SlpDrColDllDelegate DllDelegate = new DLLImports.SlpDrColDllDelegate (DispatchFromDll);

        #endregion Static methods

        #endregion Methods
    }
}
