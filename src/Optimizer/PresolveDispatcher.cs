using System;

namespace Optimizer
{
    /// <summary>
    /// Bridges the native presolve callback to a managed delegate. The native context pointer is a
    /// reference-counter handle that is resolved back to this instance.
    /// </summary>
    abstract internal class PresolveDispatcher
    {
        internal PresolveDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        protected IntPtr refCounterHandle;
        /// <summary>
        /// At most one handle is registered per dispatcher; creating a second one throws.
        /// </summary>
        internal IntPtr CreateReferenceCounterHandle()
        {
            if (this.refCounterHandle != IntPtr.Zero) 
            {
                throw new XPRSException("Cannot re-create reference counter handle for PresolveDispatcher");
            }
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                if (this.refCounterHandle == IntPtr.Zero)
                {
                    this.CreateReferenceCounterHandle();
                }
                return this.refCounterHandle;
            }
        }

        // context can be XPRSprob or XPRSoptimizer
        protected readonly XPRSobject userObj;

        // This method needs to call the delegate previously registered by the user and
        // convert its arguments before and after the call as appropriate.
        protected abstract void Dispatch(IntPtr dll_cbprob);

        private static void DispatchFromDll(IntPtr dll_cbprob, 
                                            IntPtr dll_cbdata)
        {
            // The cast assumes the handle was registered by a PresolveDispatcher.
            PresolveDispatcher userDispatcher = (PresolveDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
            userDispatcher.Dispatch(dll_cbprob);
        }

        /// <summary>
        /// Held in a static field so the delegate, and any native function pointer made from it,
        /// stays valid.
        /// </summary>
        internal static DLLImports.PresolveDllDelegate DllDelegate = DispatchFromDll;
    }

    sealed internal class PresolveDispatcherXPRSprob: PresolveDispatcher
    {
        internal PresolveDispatcherXPRSprob(PresolveCallback del, 
                                                       object ctx, 
                                                       XPRSobject userObj) : base(userObj) 
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        internal PresolveCallback userDelegate;
        internal object userContext;

        // This method is only called after the C function dispatcher has been called by the optimizer library
        protected override void Dispatch(IntPtr dll_cbprob)
        {

            // Convert dll_cbprob to the form that the user callback expects.
            try 
            {
                XPRSprob cbprob = (XPRSprob) XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                this.userDelegate(cbprob, 
                                  context);
            }
            catch(Exception e)
            {
                // No exception may escape to native code. It is stored on userObj and
                // XPRSinterrupt is called on dll_cbprob.
                this.userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt(dll_cbprob, 7);
            }
        }
    }
}
