/*
 * Delivers a native callback, which carries only a problem pointer and a context, to a managed
 * delegate taking the problem and a user context. The native side passes back, as dll_cbdata, the
 * handle this dispatcher registered with the shared reference counter. DispatchFromDll looks that
 * handle up. The sealed subclass then calls the user's delegate and catches every exception,
 * storing it on userObj and interrupting the solve.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Optimizer
{
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal abstract class NlpPresolvedDispatcher
    {
        internal NlpPresolvedDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }


        internal IntPtr CreateReferenceCounterHandle()
        {
            if (refCounterHandle != IntPtr.Zero)
                throw new XPRSException("Cannot re-create reference counter handle for NlpPresolvedDispatcher");

            return (refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this));
        }


        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                if (refCounterHandle == IntPtr.Zero)
                    CreateReferenceCounterHandle();
                return refCounterHandle;
            }
        }


        private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_cbdata)
        {
            // Here the context arrives as dll_cbdata, and it must be the handle produced by this
            // dispatcher's ReferenceCounterHandle.
            NlpPresolvedDispatcher disp = (NlpPresolvedDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
            return disp.Dispatch(dll_cbprob);
        }

        protected abstract int Dispatch(IntPtr dll_cbprob);

        protected IntPtr refCounterHandle;
        protected readonly XPRSobject userObj;

        /// <summary>
        /// This static delegate is the single native entry point shared by all
        /// NlpPresolvedDispatcher instances; the per-instance context handle selects which one
        /// runs.
        /// </summary>
        internal static DLLImports.NlpPresolvedDllDelegate DllDelegate = DispatchFromDll;
    }


    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal sealed class NlpPresolvedDispatcherXPRSprob : NlpPresolvedDispatcher
    {
        internal NlpPresolvedCallback userDelegate;
        internal object userContext;

        internal NlpPresolvedDispatcherXPRSprob(NlpPresolvedCallback del, object ctx, XPRSobject userObj)
        : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        protected override int Dispatch(IntPtr dll_cbprob)
        {
            try
            {
                XPRSprob o1 = (XPRSprob) XPRSprob.findOrMakeObject(dll_cbprob);
                object o2 = userContext;

                /* Call user's callback. */
                return userDelegate(o1,o2);
            }
            catch (Exception e)
            {
                // Stores the exception on userObj, interrupts the problem with CALLBACKERROR, and
                // returns 0 to the native caller.
                userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt(dll_cbprob,XPRS.InterruptReason.CALLBACKERROR);
                return 0; /* error code is irrelevant */
            }
        }
    }
}
