namespace Optimizer
{
    /// <summary>
    /// XPRSprob version of SlpDrColDispatcher. 
    /// This handles calls into XPRSaddcbdrcol, while storing
    /// the XPRSprob object so that it can be passed into the user
    /// delegate.
    /// </summary>
    internal sealed class SlpDrColDispatcherXPRSprob
      : SlpDrColDispatcher
    {
        /// <summary>
        /// User delegate to be called from Dispatch()
        /// </summary>
        internal SlpDrColCallback userDelegate;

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
        internal SlpDrColDispatcherXPRSprob(SlpDrColCallback del, object ctx, XPRSobject userObj) : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        // Documented in XPRS.cs
        protected override int Dispatch(System.IntPtr dll_cbprob, int dll_col, int dll_detcol, double dll_detval, out double dll_p_value, double dll_lb, double dll_ub)
        {
            // Catches every exception so that none unwinds from managed code into the native
            // caller.
            try
            {
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                int col = dll_col;
                int detcol = dll_detcol;
                double detval = dll_detval;
                double p_value;
                // The bounds are copied as received and are not applied to the adjusted value
                // here.
                double lb = dll_lb;
                double ub = dll_ub;
                int ret_val;

                // The delegate fills the local p_value, which reaches dll_p_value only after a
                // normal return.
                ret_val = this.userDelegate(prob, context, col, detcol, detval, out p_value, lb, ub);
                dll_p_value = p_value;
                return ret_val;
            }
            catch (System.Exception e)
            {
                userObj.StoreCBException(e);
                // C# requires the out value on every path, so the failure path sets it to 0.0.
                dll_p_value = 0.0;
                // Interrupts the solve with code 7 and returns 0.
                DLLImports.XPRSinterrupt (dll_cbprob, 7) ;
                return 0;
            }
        }
    }
}
