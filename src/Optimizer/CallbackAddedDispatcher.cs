using System;

namespace Optimizer
{
    /// <summary>
    /// Bridges the native callback-added notification to a managed delegate. The native context
    /// pointer is a reference-counter handle that is resolved back to this instance.
    /// </summary>
    abstract internal class CallbackAddedDispatcher
    {
        internal CallbackAddedDispatcher(XPRSobject userObj)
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
                throw new XPRSException("Cannot re-create reference counter handle for CallbackAddedDispatcher");
            }
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }
        /// <summary>
        /// Creates the handle lazily, so reading this property never hits the re-creation error.
        /// </summary>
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
        protected abstract void Dispatch(IntPtr dll_globenv, 
                                         IntPtr dll_src_obj, 
                                         string dll_callback_name, 
                                         IntPtr dll_new_function_pointer, 
                                         IntPtr dll_new_user_context);

        private static void DispatchFromDll(IntPtr dll_globenv, 
                                            IntPtr dll_vContext, 
                                            IntPtr dll_src_obj, 
                                            string dll_callback_name, 
                                            IntPtr dll_new_function_pointer, 
                                            IntPtr dll_new_user_context)
        {
            // The cast assumes the handle was registered by a CallbackAddedDispatcher. vContext is
            // consumed here and not forwarded to Dispatch.
            CallbackAddedDispatcher userDispatcher = (CallbackAddedDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            userDispatcher.Dispatch(dll_globenv, 
                                    dll_src_obj, 
                                    dll_callback_name, 
                                    dll_new_function_pointer, 
                                    dll_new_user_context);
        }

        /// <summary>
        /// Held in a static field so the delegate, and any native function pointer made from it,
        /// stays valid.
        /// </summary>
        internal static DLLImports.CallbackAddedDllDelegate DllDelegate = DispatchFromDll;
    }

    sealed internal class CallbackAddedDispatcherXPRSprob: CallbackAddedDispatcher
    {
        internal CallbackAddedDispatcherXPRSprob(CallbackAddedCallback del, 
                                                       object ctx, 
                                                       XPRSobject userObj) : base(userObj) 
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        internal CallbackAddedCallback userDelegate;
        internal object userContext;

        // This method is only called after the C function dispatcher has been called by the optimizer library
        protected override void Dispatch(IntPtr dll_globenv, 
                                         IntPtr dll_src_obj, 
                                         string dll_callback_name, 
                                         IntPtr dll_new_function_pointer, 
                                         IntPtr dll_new_user_context)
        {

            // Convert dll_globenv to the form that the user callback expects.
            // Convert dll_src_obj to the form that the user callback expects.
            // Convert dll_callback_name to the form that the user callback expects.
            // Convert dll_new_function_pointer to the form that the user callback expects.
            // Convert dll_new_user_context to the form that the user callback expects.
            try 
            {
                XPRSglobalenv globenv = (XPRSglobalenv) XPRSobject.findOrMakeObject(dll_globenv);
                object context = this.userContext;
                XPRSobject src_obj = XPRSobject.findOrMakeObject(dll_src_obj);
                // The callback name and both pointers reach the delegate unchanged; the pointers
                // are not dereferenced here.
                string callback_name = dll_callback_name;
                IntPtr new_function_pointer = dll_new_function_pointer;
                IntPtr new_user_context = dll_new_user_context;
                this.userDelegate(globenv, 
                                  context, 
                                  src_obj, 
                                  callback_name, 
                                  new_function_pointer, 
                                  new_user_context);
            }
            catch(Exception e)
            {
                // This callback has no action or return value, so the exception is only stored. No
                // interrupt is requested, and the native caller sees a normal return.
                this.userObj.StoreCBException(e);
            }
        }
    }
}
