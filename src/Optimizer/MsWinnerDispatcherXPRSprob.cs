namespace Optimizer
{
    /// <summary>
    /// XPRSprob version of MsWinnerDispatcher. 
    /// This handles calls into XPRSaddcbmswinner, while storing
    /// the XPRSprob object so that it can be passed into the user
    /// delegate.
    /// </summary>
    internal sealed class MsWinnerDispatcherXPRSprob
      : MsWinnerDispatcher
    {
        /// <summary>
        /// User delegate to be called from Dispatch()
        /// </summary>
        internal MsWinnerCallback userDelegate;

        /// <summary>
        /// User context to be passed in callback
        /// </summary>
        internal object           userContext;


        /// <summary>
        /// Constructor, storing the user delegate and data to be applied
        /// in Dispatch().
        /// </summary>
        /// <param name="del">Callback delegate</param>
        /// <param name="ctx">Optional context</param>
        /// <param name="userObj">The userobject this reference belongs to</param>
        internal MsWinnerDispatcherXPRSprob(MsWinnerCallback del, object ctx, XPRSobject userObj) : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        // Documented in XPRS.cs
        protected override int Dispatch(System.IntPtr dll_cbprob, System.IntPtr dll_jobdata, string dll_jobdesc)
        {
            // Catches every exception so that none unwinds from managed code into the native
            // caller.
            try
            {
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                object jobdata = null;
                // GCHandle.FromIntPtr throws on IntPtr.Zero, so Zero means "no job data" and the
                // delegate gets null.
                if( dll_jobdata != System.IntPtr.Zero )
                {
                    System.Runtime.InteropServices.GCHandle jobdataobj = System.Runtime.InteropServices.GCHandle.FromIntPtr(dll_jobdata);
                    // Only Target is read, and the handle is left allocated for its owner to
                    // release.
                    jobdata = jobdataobj.Target;
                }
                string jobdesc = dll_jobdesc;

                // The delegate's return value goes back to the solver unchanged.
                return this.userDelegate(prob, context, jobdata, jobdesc);
            }
            catch (System.Exception e)
            {
                // The exception is stored on userObj and the solve is interrupted with code 7.
                // Unlike the job start and job end dispatchers, this path returns 0.
                userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt (dll_cbprob, 7) ;
                return 0;
            }
        }
    }
}
