/*
 * Forwards native message callbacks to a managed delegate registered together with a user context
 * object. Each callback carries the problem pointer and one text string. Native code is given
 * DllDelegate and the handle from ReferenceCounterHandle. DispatchFromDll later turns that handle
 * back into this dispatcher and calls Dispatch.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Optimizer
{
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal abstract class BclMsgDispatcher
    {
        internal BclMsgDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }


        internal IntPtr CreateReferenceCounterHandle()
        {
            if (refCounterHandle != IntPtr.Zero)
                throw new XPRSException("Cannot re-create reference counter handle for BclMsgDispatcher");

            // Registers this dispatcher with the shared reference counter; the returned pointer is
            // what native code hands back as the context argument.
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


        private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext, string dll_msgtext)
        {
            // If dll_vContext was not produced for a BclMsgDispatcher, the cast throws here before
            // any user code runs.
            BclMsgDispatcher disp = (BclMsgDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_cbprob, dll_msgtext);
        }

        protected abstract int Dispatch(IntPtr dll_cbprob, string dll_msgtext);

        protected IntPtr refCounterHandle;
        protected readonly XPRSobject userObj;

        internal static DLLImports.BclMsgDllDelegate DllDelegate = DispatchFromDll;
    }


    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal sealed class BclMsgDispatcherXPRSprob : BclMsgDispatcher
    {
        internal BclMsgCallback userDelegate;
        internal object userContext;

        internal BclMsgDispatcherXPRSprob(BclMsgCallback del, object ctx, XPRSobject userObj)
        : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        protected override int Dispatch(IntPtr dll_cbprob, string dll_msgtext)
        {
            try
            {
                // The native problem pointer is mapped to its XPRSprob wrapper, which the user's
                // delegate receives as its first argument.
                XPRSprob o1 = (XPRSprob) XPRSprob.findOrMakeObject(dll_cbprob);
                object o2 = userContext;
                string s1 = dll_msgtext;

                /* Call user's callback. */
                return userDelegate(o1,o2,s1);
            }
            catch (Exception e)
            {
                // Errors are recorded on userObj rather than rethrown, and the problem is
                // interrupted with CALLBACKERROR.
                userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt(dll_cbprob,XPRS.InterruptReason.CALLBACKERROR);
                return 0; /* error code is irrelevant */
            }
        }
    }
}
