/*
 * Routes a native variable-deletion callback to a managed delegate. Native code receives the
 * static DllDelegate and the context from ReferenceCounterHandle. DispatchFromDll maps that
 * context back to the dispatcher and calls its Dispatch override. The sealed subclass builds
 * managed arguments and calls the user's delegate with the stored context. It turns any exception
 * into a stored error plus an interrupt.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Optimizer
{
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal abstract class BclDelVarDispatcher
    {
        internal BclDelVarDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }


        internal IntPtr CreateReferenceCounterHandle()
        {
            // A non-zero handle means one is already registered, so each dispatcher gets at most
            // one.
            if (refCounterHandle != IntPtr.Zero)
                throw new XPRSException("Cannot re-create reference counter handle for BclDelVarDispatcher");

            return (refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this));
        }


        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // Zero means there is no handle yet, so the first read registers the handle and
                // later reads reuse it.
                if (refCounterHandle == IntPtr.Zero)
                    CreateReferenceCounterHandle();
                return refCounterHandle;
            }
        }


        private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext, IntPtr dll_evp, IntPtr dll_var, IntPtr dll_link)
        {
            BclDelVarDispatcher disp = (BclDelVarDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_cbprob, dll_evp, dll_var, dll_link);
        }

        protected abstract int Dispatch(IntPtr dll_cbprob, IntPtr dll_evp, IntPtr dll_var, IntPtr dll_link);

        protected IntPtr refCounterHandle;
        protected readonly XPRSobject userObj;

        internal static DLLImports.BclDelVarDllDelegate DllDelegate = DispatchFromDll;
    }


    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal sealed class BclDelVarDispatcherXPRSprob : BclDelVarDispatcher
    {
        internal BclDelVarCallback userDelegate;
        internal object userContext;

        internal BclDelVarDispatcherXPRSprob(BclDelVarCallback del, object ctx, XPRSobject userObj)
        : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        protected override int Dispatch(IntPtr dll_cbprob, IntPtr dll_evp, IntPtr dll_var, IntPtr dll_link)
        {
            try
            {
                XPRSprob o1 = (XPRSprob) XPRSprob.findOrMakeObject(dll_cbprob);
                object o2 = userContext;
                IntPtr p1 = dll_evp;
                // Only the variable pointer is wrapped, in a Node; dll_evp and dll_link pass
                // through to the user delegate as raw pointers.
                Node o3 = new Node(dll_var);
                IntPtr p2 = dll_link;

                /* Call user's callback. */
                return userDelegate(o1,o2,p1,o3,p2);
            }
            catch (Exception e)
            {
                // The exception is kept on userObj and the solve is interrupted with
                // CALLBACKERROR, so nothing is thrown back into the native caller.
                userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt(dll_cbprob,XPRS.InterruptReason.CALLBACKERROR);
                return 0; /* error code is irrelevant */
            }
        }
    }
}
