namespace Optimizer
{
    /// <summary>
    /// XPRSprob version of NlpPrenodeDispatcher. 
    /// This handles calls into XPRSaddcbnlpprenode, while storing
    /// the XPRSprob object so that it can be passed into the user
    /// delegate.
    /// </summary>
    internal sealed class NlpPrenodeDispatcherXPRSprob
      : NlpPrenodeDispatcher
    {
        /// <summary>
        /// User delegate to be called from Dispatch()
        /// </summary>
        internal NlpPrenodeCallback userDelegate;

        /// <summary>
        /// User context to be passed in callback
        /// </summary>
        internal object            userContext;


        /// <summary>
        /// Constructor, storing the user delegate and data to be applied
        /// in Dispatch().
        /// </summary>
        /// <param name="del">Callback delegate</param>
        /// <param name="ctx">Optional context</param>
        /// <param name="userObj">The userobject this reference belongs to</param>
        internal NlpPrenodeDispatcherXPRSprob(NlpPrenodeCallback del, object ctx, XPRSobject userObj) : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        // Documented in XPRS.cs
        protected override int Dispatch(System.IntPtr dll_cbprob, out int dll_p_infeasible)
        {
            // Catches every exception so that none unwinds from managed code into the native
            // caller.
            try
            {
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                int ret_val;

                // The delegate writes dll_p_infeasible directly, with no local copy in between.
                ret_val = this.userDelegate(prob, context, out dll_p_infeasible);
                return ret_val;
            }
            catch (System.Exception e)
            {
                userObj.StoreCBException(e);
                // If the delegate threw, the out flag is not definitely assigned, so C# requires
                // setting it here.
                dll_p_infeasible = 0;
                // Interrupts the solve with code 7 and returns 0.
                DLLImports.XPRSinterrupt (dll_cbprob, 7) ;
                return 0;
            }
        }
    }
}
