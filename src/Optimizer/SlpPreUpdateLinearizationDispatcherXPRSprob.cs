namespace Optimizer
{
    /// <summary>
    /// XPRSprob version of SlpPreUpdateLinearizationDispatcher. 
    /// This handles calls into XPRSaddcbslppreupdatelinearization, while storing
    /// the XPRSprob object so that it can be passed into the user
    /// delegate.
    /// </summary>
    internal sealed class SlpPreUpdateLinearizationDispatcherXPRSprob
      : SlpPreUpdateLinearizationDispatcher
    {
        /// <summary>
        /// User delegate to be called from Dispatch()
        /// </summary>
        internal SlpPreUpdateLinearizationCallback userDelegate;

        /// <summary>
        /// User context to be passed in callback
        /// </summary>
        internal object                            userContext;


        /// <summary>
        /// Constructor, storing the user delegate and data to be applied
        /// in Dispatch().
        /// </summary>
        /// <param name="del">Callback delegate</param>
        /// <param name="ctx">Optional context</param>
        /// <param name="userObj">The userobject this reference belongs to</param>
        internal SlpPreUpdateLinearizationDispatcherXPRSprob(SlpPreUpdateLinearizationCallback del, object ctx, XPRSobject userObj) : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        // Documented in XPRS.cs
        protected override int Dispatch(System.IntPtr dll_cbprob, ref int dll_ifrepeat)
        {
            // Catches every exception so that none unwinds from managed code into the native
            // caller.
            try
            {
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                // The delegate works on a local copy, so the incoming value is kept intact until
                // the delegate returns normally.
                int ifrepeat = dll_ifrepeat;
                int ret_val;

                ret_val = this.userDelegate(prob, context, ref ifrepeat);
                // The delegate's value is copied back only on success. For example, an incoming 1
                // that the delegate sets to 0 reaches the caller as 0.
                dll_ifrepeat = ifrepeat;
                return ret_val;
            }
            catch (System.Exception e)
            {
                userObj.StoreCBException(e);
                // On failure the flag is overwritten with 0 whatever value came in.
                dll_ifrepeat = 0;
                // Interrupts the solve with code 7, then reports the failure by returning 1.
                DLLImports.XPRSinterrupt (dll_cbprob, 7) ;
                return 1;
            }
        }
    }
}
