namespace Optimizer
{
    /// <summary>
    /// Handles calls from DLL into dotnet for NLP function evaluation errors.
    /// Keeps track of registered callbacks and translates/calls
    /// them when required.
    /// </summary>
    internal abstract class NlpCoefEvalErrorDispatcher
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
        /// Main dispatch function called for XPRSaddcbnlpcoefeval.
        /// </summary>
        /// <param name="dll_cbprob">
        /// The C side XPRSprob for which the callback was triggered.
        /// </param>
        /// <param name="dll_col">Position of the variable, or -1 in case of obj function, or -2 for global constraints.</param>
        /// <param name="dll_row">Position of the constraint, or -1 in case of obj function, or -2 for global constraints.</param>
        /// <returns>0</returns>
        protected abstract int Dispatch(System.IntPtr dll_cbprob, int dll_col, int dll_row);

        /// <summary>
        /// Constructor, storing the associated user object
        /// </summary>
        /// <param name="userObj">Associated C and .Net user object</param>
        internal NlpCoefEvalErrorDispatcher(XPRSobject userObj)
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
            // second call throws rather than registering this object with CbDispatchersRefCounter
            // again.
            if (this.refCounterHandle != System.IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for NlpCoefEvalErrorDispatcher");
            }
            // The value of the assignment is returned, so the caller gets the same handle that
            // DispatchFromDll later receives as dll_cbdata.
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
        /// <param name="dll_cbdata">Encapsulates the dispatcher object</param>
        /// <param name="dll_col">Position of the variable, or -1 in case of obj function, or -2 for global constraints.</param>
        /// <param name="dll_row">Position of the constraint, or -1 in case of obj function, or -2 for global constraints.</param>
        /// <returns>0</returns>
        static private int DispatchFromDll (System.IntPtr dll_cbprob, 
                                            System.IntPtr dll_cbdata,
                                            int           dll_col,
                                            int           dll_row) {
            // Native code calls this through DllDelegate. The static field keeps that delegate
            // reachable while native code may still call it. dll_cbdata must be the handle of a
            // NlpCoefEvalErrorDispatcher, otherwise the cast throws.
            NlpCoefEvalErrorDispatcher localThis = (NlpCoefEvalErrorDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle (dll_cbdata);
            // dll_col and dll_row are forwarded as received, including the -1 and -2 markers, and
            // nothing is range-checked here.
            return localThis.Dispatch(dll_cbprob, dll_col, dll_row);
        }

        /// <summary>
        /// Pointer to DispatchFromDll, passed into the constructor to
        /// XPRSaddcbnlpcoefeval.
        /// </summary>
        static internal DLLImports.NlpCoefEvalErrorDllDelegate DllDelegate = new DLLImports.NlpCoefEvalErrorDllDelegate (DispatchFromDll);

        #endregion Static methods

        #endregion Methods
    }
}
