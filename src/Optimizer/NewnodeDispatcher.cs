/*
 * Routes each native Newnode callback to a .NET delegate. The callback carries three integers:
 * parentnode, node and branch. Native code passes back the handle from CbDispatchersRefCounter,
 * and DispatchFromDll resolves it to the dispatcher. The sealed subclass wraps the problem pointer
 * and forwards the integers unchanged. Nothing is written back to native code; an exception from
 * the delegate is stored on the owning object and the problem is interrupted.
 */
using System;

namespace Optimizer
{
    abstract internal class NewnodeDispatcher
    {
        internal NewnodeDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        protected IntPtr refCounterHandle;
        internal IntPtr CreateReferenceCounterHandle()
        {
            // Guards against registering the same dispatcher twice; ReferenceCounterHandle relies
            // on this field staying zero until the first registration.
            if (this.refCounterHandle != IntPtr.Zero) 
            {
                throw new XPRSException("Cannot re-create reference counter handle for NewnodeDispatcher");
            }
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // The first read registers the dispatcher; later reads return the same handle.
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
                                         int dll_parentnode, 
                                         int dll_node, 
                                         int dll_branch);

        private static void DispatchFromDll(IntPtr dll_cbprob, 
                                            IntPtr dll_cbdata, 
                                            int dll_parentnode, 
                                            int dll_node, 
                                            int dll_branch)
        {
            // Resolves the native data pointer to its dispatcher; it must be a handle made for a
            // NewnodeDispatcher, or the cast throws.
            NewnodeDispatcher userDispatcher = (NewnodeDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_cbdata);
            userDispatcher.Dispatch(dll_cbprob, 
                                    dll_parentnode, 
                                    dll_node, 
                                    dll_branch);
        }

        /// <summary>
        /// Shared static entry point; one delegate serves every instance, since the handle argument
        /// selects the target.
        /// </summary>
        internal static DLLImports.NewnodeDllDelegate DllDelegate = DispatchFromDll;
    }

    sealed internal class NewnodeDispatcherXPRSprob: NewnodeDispatcher
    {
        internal NewnodeDispatcherXPRSprob(NewnodeCallback del, 
                                                       object ctx, 
                                                       XPRSobject userObj) : base(userObj) 
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        internal NewnodeCallback userDelegate;
        internal object userContext;

        // This method is only called after the C function dispatcher has been called by the optimizer library
        protected override void Dispatch(IntPtr dll_cbprob, 
                                         int dll_parentnode, 
                                         int dll_node, 
                                         int dll_branch)
        {

            // Convert dll_cbprob to the form that the user callback expects.
            try 
            {
                // findOrMakeObject turns the raw pointer into an XPRSprob for the delegate. If a
                // different wrapper type comes back, the cast throws into the catch below.
                XPRSprob cbprob = (XPRSprob) XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                int parentnode = dll_parentnode;
                int node = dll_node;
                int branch = dll_branch;
                this.userDelegate(cbprob, 
                                  context, 
                                  parentnode, 
                                  node, 
                                  branch);
            }
            catch(Exception e)
            {
                // The exception is stored through StoreCBException and not rethrown, because this
                // method returns into native code. XPRSinterrupt is then called on the same
                // problem pointer.
                this.userObj.StoreCBException(e);
                DLLImports.XPRSinterrupt(dll_cbprob, 7);
            }
        }
    }
}
