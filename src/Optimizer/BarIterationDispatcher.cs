/*
 * Routes each native BarIteration callback to a .NET delegate. Native code passes back the handle
 * that CbDispatchersRefCounter made for a dispatcher. The static DllDelegate receives it, and
 * DispatchFromDll turns it back into that dispatcher. The sealed subclass then wraps the problem
 * pointer, runs the user delegate and writes the action value back. Exceptions are stored on the
 * owning object rather than passed to native code.
 */
using System;

namespace Optimizer
{
    abstract internal class BarIterationDispatcher
    {
        internal BarIterationDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        protected IntPtr refCounterHandle;
        internal IntPtr CreateReferenceCounterHandle()
        {
            // Throws on a second call, so each dispatcher is registered with the reference counter
            // at most once.
            if (this.refCounterHandle != IntPtr.Zero) 
            {
                throw new XPRSException("Cannot re-create reference counter handle for BarIterationDispatcher");
            }
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // The first read creates the handle, and every later read returns that same value.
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
        protected abstract void Dispatch(IntPtr dll_cbprob, 
                                         ref int dll_p_action);

        private static void DispatchFromDll(IntPtr dll_cbprob, 
                                            IntPtr dll_cbdata, 
                                            ref int dll_p_action)
        {
            // dll_cbdata must be a handle created for a BarIterationDispatcher, or the cast
            // throws.
            BarIterationDispatcher userDispatcher = (BarIterationDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
            userDispatcher.Dispatch(dll_cbprob, 
                                    ref dll_p_action);
        }

        /// <summary>
        /// A single static delegate serves every instance, and the handle argument selects which
        /// one runs.
        /// </summary>
        internal static DLLImports.BarIterationDllDelegate DllDelegate = DispatchFromDll;
    }

    sealed internal class BarIterationDispatcherXPRSprob: BarIterationDispatcher
    {
        internal BarIterationDispatcherXPRSprob(BarIterationCallback del, 
                                                       object ctx, 
                                                       XPRSobject userObj) : base(userObj) 
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        internal BarIterationCallback userDelegate;
        internal object userContext;

        // This method is only called after the C function dispatcher has been called by the optimizer library
        protected override void Dispatch(IntPtr dll_cbprob, 
                                         ref int dll_p_action)
        {

            // Convert dll_cbprob to the form that the user callback expects.
            try 
            {
                XPRSprob cbprob = (XPRSprob) XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                // The action goes through a local so the delegate can change it by ref. It is
                // written back only if the delegate returns normally.
                int p_action = dll_p_action;
                this.userDelegate(cbprob, 
                                  context, 
                                  ref p_action);
                dll_p_action = p_action;
            }
            catch(Exception e)
            {
                // On any exception the action is reset to 0 and the problem is interrupted, so the
                // failure surfaces through StoreCBException instead of escaping into native code.
                this.userObj.StoreCBException(e);
                dll_p_action = 0;
                DLLImports.XPRSinterrupt(dll_cbprob, 7);
            }
        }
    }
}
