/*
 * Connects a native error callback, which reports an error number, a type and a message, to a
 * managed delegate. The native library holds DllDelegate and a context handle. DispatchFromDll
 * resolves that handle to the dispatcher object and forwards the call. The sealed subclass passes
 * the values unchanged to the user's delegate, along with its stored context object.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Optimizer
{
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal abstract class BclErrDispatcher
    {
        internal BclErrDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }


        internal IntPtr CreateReferenceCounterHandle()
        {
            if (refCounterHandle != IntPtr.Zero)
                throw new XPRSException("Cannot re-create reference counter handle for BclErrDispatcher");

            // The handle is stored before it is returned, so later reads of ReferenceCounterHandle
            // see the same value and a second call throws.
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


        private static int DispatchFromDll(IntPtr dll_cbprob, IntPtr dll_vContext, int dll_errnum, int dll_type, string dll_errtext)
        {
            // The cast assumes the context handle was created for a BclErrDispatcher, and it runs
            // outside the subclass's try block.
            BclErrDispatcher disp = (BclErrDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_cbprob, dll_errnum, dll_type, dll_errtext);
        }

        protected abstract int Dispatch(IntPtr dll_cbprob, int dll_errnum, int dll_type, string dll_errtext);

        protected IntPtr refCounterHandle;
        protected readonly XPRSobject userObj;

        /// <summary>
        /// A static field keeps this delegate reachable for the whole program run, while native
        /// code may still call it.
        /// </summary>
        internal static DLLImports.BclErrDllDelegate DllDelegate = DispatchFromDll;
    }


    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    internal sealed class BclErrDispatcherXPRSprob : BclErrDispatcher
    {
        internal BclErrCallback userDelegate;
        internal object userContext;

        internal BclErrDispatcherXPRSprob(BclErrCallback del, object ctx, XPRSobject userObj)
        : base(userObj)
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        protected override int Dispatch(IntPtr dll_cbprob, int dll_errnum, int dll_type, string dll_errtext)
        {
            try
            {
                XPRSprob o1 = (XPRSprob) XPRSprob.findOrMakeObject(dll_cbprob);
                object o2 = userContext;
                int i1 = dll_errnum;
                int i2 = dll_type;
                string s1 = dll_errtext;

                /* Call user's callback. */
                return userDelegate(o1,o2,i1,i2,s1);
            }
            catch (Exception e)
            {
                // A failure in the user's code is stored and followed by a CALLBACKERROR
                // interrupt; the value 0 then goes back to the native side.
                userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt(dll_cbprob,XPRS.InterruptReason.CALLBACKERROR);
                return 0; /* error code is irrelevant */
            }
        }
    }
}
