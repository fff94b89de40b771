/*
 * Passes a native NLP interrupt callback to a managed delegate that takes the problem and a user
 * context. Native code holds DllDelegate and a handle obtained through ReferenceCounterHandle,
 * which DispatchFromDll resolves back to the dispatcher. If the user's code throws, the exception
 * is stored, the problem is interrupted and 1 is returned.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Optimizer
{
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal abstract class NlpInterruptDispatcher
    {
        internal NlpInterruptDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }


        internal IntPtr CreateReferenceCounterHandle()
        {
            // Keeps one handle per dispatcher, so calling this after the property has already
            // created a handle also throws.
            if (refCounterHandle != IntPtr.Zero)
                throw new XPRSException("Cannot re-create reference counter handle for NlpInterruptDispatcher");

            return (refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this));
        }


        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // Reading the property is enough to register the dispatcher;
                // CreateReferenceCounterHandle need not be called first.
                if (refCounterHandle == IntPtr.Zero)
                    CreateReferenceCounterHandle();
                return refCounterHandle;
            }
        }


        private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext)
        {
            NlpInterruptDispatcher disp = (NlpInterruptDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_cbprob);
        }

        protected abstract int Dispatch(IntPtr dll_cbprob);

        protected IntPtr refCounterHandle;
        protected readonly XPRSobject userObj;

        internal static DLLImports.NlpInterruptDllDelegate DllDelegate = DispatchFromDll;
    }


    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal sealed class NlpInterruptDispatcherXPRSprob : NlpInterruptDispatcher
    {
        internal NlpInterruptCallback userDelegate;
        internal object userContext;

        internal NlpInterruptDispatcherXPRSprob(NlpInterruptCallback del, object ctx, XPRSobject userObj)
        : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        protected override int Dispatch(IntPtr dll_cbprob)
        {
            try
            {
                // The native pointer becomes an XPRSprob. With userContext, these are the only two
                // arguments the delegate receives, and its int result is returned unchanged.
                XPRSprob o1 = (XPRSprob) XPRSprob.findOrMakeObject(dll_cbprob);
                object o2 = userContext;

                /* Call user's callback. */
                return userDelegate(o1,o2);
            }
            catch (Exception e)
            {
                userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt(dll_cbprob,XPRS.InterruptReason.CALLBACKERROR);
                // On failure the value 1 is returned, after the exception is stored and the
                // problem is interrupted.
                return 1; /* error code is irrelevant */
            }
        }
    }
}
