namespace Optimizer
{
    /// <summary>
    /// XPRSprob version of MsJobEndDispatcher. 
    /// This handles calls into XPRSaddcbmsjobend, while storing
    /// the XPRSprob object so that it can be passed into the user
    /// delegate.
    /// </summary>
    internal sealed class MsJobEndDispatcherXPRSprob
      : MsJobEndDispatcher
    {
        /// <summary>
        /// User delegate to be called from Dispatch()
        /// </summary>
        internal MsJobEndCallback userDelegate;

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
        internal MsJobEndDispatcherXPRSprob(MsJobEndCallback del, object ctx, XPRSobject userObj) : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        // Documented in XPRS.cs
        protected override int Dispatch(System.IntPtr dll_cbprob, System.IntPtr dll_jobdata, string dll_jobdesc, out int dll_p_status)
        {
            // Catches every exception so that none unwinds from managed code into the native
            // caller.
            try
            {
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                object jobdata = null;
                // GCHandle.FromIntPtr throws on IntPtr.Zero, so Zero is treated as "no job data"
                // and the delegate receives null.
                if( dll_jobdata != System.IntPtr.Zero )
                {
                    System.Runtime.InteropServices.GCHandle jobdataobj = System.Runtime.InteropServices.GCHandle.FromIntPtr(dll_jobdata);
                    // Only Target is read. The handle is not freed here, so releasing it stays
                    // with whoever allocated it.
                    jobdata = jobdataobj.Target;
                }
                string jobdesc = dll_jobdesc;
                int p_status;
                int ret_val;

                // The delegate fills the local p_status, which reaches dll_p_status only after a
                // normal return.
                ret_val = this.userDelegate(prob, context, jobdata, jobdesc, out p_status);
                dll_p_status = p_status;
                return ret_val;
            }
            catch (System.Exception e)
            {
                // The exception is kept on userObj. The out status is set to 0 because C# requires
                // it on every path.
                userObj.StoreCBException(e);
                dll_p_status = 0;
                // Interrupts the solve with code 7, the code every dispatcher here uses, and
                // reports the failure by returning 1.
                DLLImports.XPRSinterrupt (dll_cbprob, 7) ;
                return 1;
            }
        }
    }
}
