namespace Optimizer
{
    /// <summary>
    /// Handles calls from DLL into dotnet for Multi Start job starting.
    /// Keeps track of registered callbacks and translates/calls
    /// them when required.
    /// </summary>
    internal abstract class MsJobStartDispatcher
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
        /// Main dispatch function called for XPRSaddcbmsjobstart.
        /// </summary>
        /// <param name="dll_cbprob">
        /// The C side XPRSprob for which the callback was triggered.
        /// </param>
        /// <param name="dll_jobdata">User-defined object content about the job</param>
        /// <param name="dll_jobdesc">String describing the work to be done</param>
        /// <param name="dll_p_status">Status of the event</param>
        /// <returns>0</returns>
        protected abstract int Dispatch(System.IntPtr dll_cbprob, System.IntPtr dll_jobdata, string dll_jobdesc, out int dll_p_status);

        /// <summary>
        /// Constructor, storing the associated user object
        /// </summary>
        /// <param name="userObj">Associated C and .Net user object</param>
        internal MsJobStartDispatcher(XPRSobject userObj)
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
            // repeated call throws rather than registering this object with
            // CbDispatchersRefCounter a second time.
            if (this.refCounterHandle != System.IntPtr.Zero)
            {
                throw new XPRSException("Cannot re-create reference counter handle for MsJobStartDispatcher");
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
                // The handle is created lazily on the first read and reused afterwards, so this
                // getter never reaches the throw in CreateReferenceCounterHandle.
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
        /// <param name="dll_jobdata">User-defined object content about the job</param>
        /// <param name="dll_jobdesc">String describing the work to be done</param>
        /// <param name="dll_p_status">Status of the event</param>
        /// <returns>0</returns>
        static private int DispatchFromDll (System.IntPtr dll_cbprob, 
                                            System.IntPtr dll_cbdata,
                                            System.IntPtr dll_jobdata,
                                            string        dll_jobdesc,
                                            out int       dll_p_status) {
            // Native code calls this through DllDelegate. Holding that delegate in a static field
            // keeps it from being garbage collected while native code may still call it.
            // dll_cbdata must be the handle of a MsJobStartDispatcher, otherwise the cast throws.
            MsJobStartDispatcher localThis = (MsJobStartDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle (dll_cbdata);
            // The out status passes straight through, and every Dispatch override must assign it.
            return localThis.Dispatch (dll_cbprob, dll_jobdata, dll_jobdesc, out dll_p_status);
        }

        /// <summary>
        /// Pointer to DispatchFromDll, passed into the constructor to
        /// XPRSaddcbmsjobstart.
        /// </summary>
        static internal DLLImports.MsJobStartDllDelegate DllDelegate = new DLLImports.MsJobStartDllDelegate (DispatchFromDll);

        #endregion Static methods

        #endregion Methods
    }
}
