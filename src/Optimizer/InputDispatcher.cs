using System;
using System.Runtime.InteropServices;

// For marshalling arrays in user callback functions,
// we pass on the relevant struct containing the array
// and its dimension, even if in the user callback function
// in .NET the struct is actually an array

namespace Optimizer
{
    abstract internal class InputDispatcher
    {
        internal InputDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        protected IntPtr refCounterHandle;
        internal IntPtr CreateReferenceCounterHandle()
        {
            // A handle is created at most once per dispatcher; a second call throws.
            if (this.refCounterHandle != IntPtr.Zero) 
            {
                throw new XPRSException("Cannot re-create reference counter handle for InputDispatcher");
            }
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // Created lazily on first read.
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
                                         IntPtr dll_line, 
                                         ref int dll_len);

        private static void DispatchFromDll(IntPtr dll_cbprob, 
                                            IntPtr dll_vContext, 
                                            IntPtr dll_line, 
                                            ref int dll_len)
        {
            // vContext carries the handle made by CreateReferenceCounterHandle, so dereferencing
            // it gives back the dispatcher registered with that callback.
            InputDispatcher userDispatcher = (InputDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            userDispatcher.Dispatch(dll_cbprob, 
                                    dll_line, 
                                    ref dll_len);
        }

        /// <summary>
        /// Held in a static field so the delegate handed to native code stays reachable.
        /// </summary>
        internal static DLLImports.InputDllDelegate DllDelegate = DispatchFromDll;
    }

    sealed internal class InputDispatcherXPRSprob: InputDispatcher
    {
        internal InputDispatcherXPRSprob(InputCallback del, 
                                                       object ctx, 
                                                       XPRSobject userObj) : base(userObj) 
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        internal InputCallback userDelegate;
        internal object userContext;

        // This method is only called after the C function dispatcher has been called by the optimizer library
        protected override void Dispatch(IntPtr dll_cbprob, 
                                         IntPtr dll_line, 
                                         ref int dll_len)
        {

            // Get the sizes of the array-like arguments 
            try 
            {
                Cf_Args_XPRSCallbackFcn_input dll_queryStruct = new Cf_Args_XPRSCallbackFcn_input();
                Cf_ArrayArgSizes_XPRSCallbackFcn_input arraySizesStruct = new Cf_ArrayArgSizes_XPRSCallbackFcn_input();
                dll_queryStruct.functionID = 1158;
                dll_queryStruct.structSize = Marshal.SizeOf(dll_queryStruct);
                arraySizesStruct.functionID = 1158;
                arraySizesStruct.structSize = Marshal.SizeOf(arraySizesStruct);
            
                dll_queryStruct.cbprob = dll_cbprob;
                dll_queryStruct.vContext = this.ReferenceCounterHandle;
                dll_queryStruct.line = dll_line;
                
                // Pinned so its address stays fixed while the native size query runs; freed only
                // after the results are read back.
                GCHandle pinnedLen = GCHandle.Alloc(dll_len, GCHandleType.Pinned);
                dll_queryStruct.len = pinnedLen.AddrOfPinnedObject();
            
                IntPtr dll_queryIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(dll_queryStruct));
                Marshal.StructureToPtr(dll_queryStruct, dll_queryIntPtr, false);
                IntPtr arraySizesIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(arraySizesStruct));
                Marshal.StructureToPtr(arraySizesStruct, arraySizesIntPtr, false);
            
                int dll_retval = DLLImports.XPRScf_getarraysizes(1158, false, dll_queryIntPtr, arraySizesIntPtr);
                
                // Read back before the unmanaged buffers are freed below.
                arraySizesStruct = (Cf_ArrayArgSizes_XPRSCallbackFcn_input) Marshal.PtrToStructure(arraySizesIntPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_input));
                
                pinnedLen.Free();
                
                // DestroyStructure must run before FreeHGlobal on each buffer.
                Marshal.DestroyStructure(dll_queryIntPtr, typeof(Cf_Args_XPRSCallbackFcn_input));
                Marshal.DestroyStructure(arraySizesIntPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_input));
                Marshal.FreeHGlobal(dll_queryIntPtr);
                Marshal.FreeHGlobal(arraySizesIntPtr);
                // Checked after all buffers are released, so an error return leaks nothing.
                if (dll_retval != 0) 
                { 
                    throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer input"); 
                }

                // Convert dll_cbprob to the form that the user callback expects.
                // Convert dll_line to the form that the user callback expects.
                // Convert dll_len to the form that the user callback expects.
                XPRSprob cbprob = (XPRSprob) XPRSobject.findOrMakeObject(dll_cbprob);
                object context = this.userContext;
                char[] line;
                // The callback may change the length; it is written back to dll_len only if no
                // exception is thrown.
                int len = dll_len;
                this.userDelegate(cbprob, 
                                  context, 
                                  out line, 
                                  ref len);
                // When either the native buffer or the callback's line is null, nothing is copied
                // and only the length is passed back.
                if (dll_line != IntPtr.Zero && line != null)
                {
                byte[] lineBytes = System.Text.Encoding.Default.GetBytes(line);
                // The copy is clamped to the buffer length reported by the library; e.g. a
                // reported length of 80 with 100 encoded bytes copies only 80.
                Marshal.Copy(lineBytes, 0, dll_line, Math.Min(lineBytes.Length, (int) arraySizesStruct.line.len));
                }
                dll_len = len;
            }
            catch(Exception e)
            {
                // No exception returns into the native caller: it is stored on the owning object,
                // the length is reset to zero and the optimizer is interrupted.
                this.userObj.StoreCBException(e);
                dll_line = new IntPtr();
                dll_len = 0;
                DLLImports.XPRSinterrupt(dll_cbprob, 7);
            }
        }
    }
}
