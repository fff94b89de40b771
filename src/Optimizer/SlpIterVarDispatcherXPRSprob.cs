namespace Optimizer
{
    /// <summary>
    /// XPRSprob version of SlpIterVarDispatcher. 
    /// This handles calls into XPRSaddcbsliteriter, while storing
    /// the XPRSprob object so that it can be passed into the user
    /// delegate.
    /// </summary>
    internal sealed class SlpIterVarDispatcherXPRSprob
      : SlpIterVarDispatcher
    {
        /// <summary>
        /// User delegate to be called from Dispatch()
        /// </summary>
        internal SlpIterVarCallback userDelegate;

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
        internal SlpIterVarDispatcherXPRSprob(SlpIterVarCallback del, object ctx, XPRSobject userObj) : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        // Documented in XPRS.cs
        protected override int Dispatch(System.IntPtr dll_cbprob, int  dll_col)
        {
            // Catches every exception so that none unwinds from managed code into the native
            // caller.
            try
            {
                XPRSprob prob = (XPRSprob)XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                int col = dll_col;

                // The delegate's return value is passed back without checking.
                return this.userDelegate(prob, context, col);
            }
            catch (System.Exception e)
            {
                // On failure the exception is stored on userObj, the solve is interrupted with
                // code 7, and 0 is returned.
                userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt (dll_cbprob, 7) ;

                return 0;
            }
        }
    }
}
