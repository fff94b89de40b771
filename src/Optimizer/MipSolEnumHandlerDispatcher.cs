/*
 * Routes each native MipSolEnumHandler callback to a .NET delegate. Dispatch first packs every
 * argument into a query struct and asks XPRScf_getarraysizes for the length of x_Zb. It then
 * copies that array into a managed double[], wraps the three object pointers and turns the integer
 * flags into bools. After the call it writes nMaxSols, the modified objective and both flags back
 * through their ref parameters. The delegate's int result is returned; on an exception every
 * output is zeroed, the problem is interrupted and 0 is returned.
 */
using System;
using System.Runtime.InteropServices;

// For marshalling arrays in user callback functions,
// we pass on the relevant struct containing the array
// and its dimension, even if in the user callback function
// in .NET the struct is actually an array

namespace Optimizer
{
    abstract internal class MipSolEnumHandlerDispatcher
    {
        internal MipSolEnumHandlerDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        protected IntPtr refCounterHandle;
        internal IntPtr CreateReferenceCounterHandle()
        {
            // Refuses a second registration, so one dispatcher never owns two reference-counter
            // handles.
            if (this.refCounterHandle != IntPtr.Zero) 
            {
                throw new XPRSException("Cannot re-create reference counter handle for MipSolEnumHandlerDispatcher");
            }
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // The handle is created on first read; Dispatch reads this property to fill
                // vContext in the size query.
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
        protected abstract int Dispatch(IntPtr dll_mse, 
                                         IntPtr dll_prob, 
                                         IntPtr dll_msp, 
                                         ref int dll_nMaxSols, 
                                         IntPtr dll_x_Zb, 
                                         int dll_nCols, 
                                         double dll_dMipObject, 
                                         ref double dll_dModifiedObject, 
                                         ref int dll_bRejectSoln, 
                                         ref int dll_bUpdateMipAbsCutOffOnCurrentSet);

        private static int DispatchFromDll(IntPtr dll_mse, 
                                            IntPtr dll_prob, 
                                            IntPtr dll_msp, 
                                            IntPtr dll_vContext, 
                                            ref int dll_nMaxSols, 
                                            IntPtr dll_x_Zb, 
                                            int dll_nCols, 
                                            double dll_dMipObject, 
                                            ref double dll_dModifiedObject, 
                                            ref int dll_bRejectSoln, 
                                            ref int dll_bUpdateMipAbsCutOffOnCurrentSet)
        {
            // dll_vContext must be a handle created for a MipSolEnumHandlerDispatcher, or the cast
            // throws.
            MipSolEnumHandlerDispatcher userDispatcher = (MipSolEnumHandlerDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return userDispatcher.Dispatch(dll_mse, 
                                    dll_prob, 
                                    dll_msp, 
                                    ref dll_nMaxSols, 
                                    dll_x_Zb, 
                                    dll_nCols, 
                                    dll_dMipObject, 
                                    ref dll_dModifiedObject, 
                                    ref dll_bRejectSoln, 
                                    ref dll_bUpdateMipAbsCutOffOnCurrentSet);
        }

        /// <summary>
        /// One static delegate serves all instances; being static it stays reachable, and the
        /// vContext argument picks the instance.
        /// </summary>
        internal static DLLImports.MipSolEnumHandlerDllDelegate DllDelegate = DispatchFromDll;
    }

    sealed internal class MipSolEnumHandlerDispatcherXPRSprob: MipSolEnumHandlerDispatcher
    {
        internal MipSolEnumHandlerDispatcherXPRSprob(MipSolEnumHandlerCallback del, 
                                                       object ctx, 
                                                       XPRSobject userObj) : base(userObj) 
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        internal MipSolEnumHandlerCallback userDelegate;
        internal object userContext;

        // This method is only called after the C function dispatcher has been called by the optimizer library
        protected override int Dispatch(IntPtr dll_mse, 
                                         IntPtr dll_prob, 
                                         IntPtr dll_msp, 
                                         ref int dll_nMaxSols, 
                                         IntPtr dll_x_Zb, 
                                         int dll_nCols, 
                                         double dll_dMipObject, 
                                         ref double dll_dModifiedObject, 
                                         ref int dll_bRejectSoln, 
                                         ref int dll_bUpdateMipAbsCutOffOnCurrentSet)
        {

            // Get the sizes of the array-like arguments 
            try 
            {
                // These two structs are the request and the reply of the size query. The first
                // mirrors the callback arguments, and the second receives a length for each array
                // argument.
                Cf_Args_XPRSCallbackFcn_mse_handler dll_queryStruct = new Cf_Args_XPRSCallbackFcn_mse_handler();
                Cf_ArrayArgSizes_XPRSCallbackFcn_mse_handler arraySizesStruct = new Cf_ArrayArgSizes_XPRSCallbackFcn_mse_handler();
                // The same ID, 1156, goes into both structs and into the XPRScf_getarraysizes
                // call. Each structSize records that struct's own marshalled size.
                dll_queryStruct.functionID = 1156;
                dll_queryStruct.structSize = Marshal.SizeOf(dll_queryStruct);
                arraySizesStruct.functionID = 1156;
                arraySizesStruct.structSize = Marshal.SizeOf(arraySizesStruct);
            
                dll_queryStruct.mse = dll_mse;
                dll_queryStruct.prob = dll_prob;
                dll_queryStruct.msp = dll_msp;
                dll_queryStruct.vContext = this.ReferenceCounterHandle;
            
                // GCHandle.Alloc boxes the int, so the struct gets the address of a pinned copy of
                // nMaxSols. That address stays valid only until the Free calls after the query.
                GCHandle pinnedNmaxsols = GCHandle.Alloc(dll_nMaxSols, GCHandleType.Pinned);
                dll_queryStruct.nMaxSols = pinnedNmaxsols.AddrOfPinnedObject();
                dll_queryStruct.x_Zb = dll_x_Zb;
                dll_queryStruct.nCols = dll_nCols;
                dll_queryStruct.dMipObject = dll_dMipObject;
                
                // The same pinning is used for the double and both flag ints; each handle is
                // released in the Free block below.
                GCHandle pinnedDmodifiedobject = GCHandle.Alloc(dll_dModifiedObject, GCHandleType.Pinned);
                dll_queryStruct.dModifiedObject = pinnedDmodifiedobject.AddrOfPinnedObject();
                
                GCHandle pinnedBrejectsoln = GCHandle.Alloc(dll_bRejectSoln, GCHandleType.Pinned);
                dll_queryStruct.bRejectSoln = pinnedBrejectsoln.AddrOfPinnedObject();
                
                GCHandle pinnedBupdatemipabscutoffoncurrentset = GCHandle.Alloc(dll_bUpdateMipAbsCutOffOnCurrentSet, GCHandleType.Pinned);
                dll_queryStruct.bUpdateMipAbsCutOffOnCurrentSet = pinnedBupdatemipabscutoffoncurrentset.AddrOfPinnedObject();
            
                // Both structs are copied into unmanaged blocks because the query takes raw
                // pointers. The reply struct goes out too, so its functionID and structSize reach
                // the native side.
                IntPtr dll_queryIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(dll_queryStruct));
                Marshal.StructureToPtr(dll_queryStruct, dll_queryIntPtr, false);
                IntPtr arraySizesIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(arraySizesStruct));
                Marshal.StructureToPtr(arraySizesStruct, arraySizesIntPtr, false);
            
                // The return code is kept and checked only after the cleanup below, so the pinned
                // handles and both blocks are released before a nonzero code throws.
                int dll_retval = DLLImports.XPRScf_getarraysizes(1156, false, dll_queryIntPtr, arraySizesIntPtr);
                
                // Reads the reply back; arraySizesStruct.x_Zb.len later sizes the managed copy of
                // x_Zb.
                arraySizesStruct = (Cf_ArrayArgSizes_XPRSCallbackFcn_mse_handler) Marshal.PtrToStructure(arraySizesIntPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_mse_handler));
                
                pinnedNmaxsols.Free();
                pinnedDmodifiedobject.Free();
                pinnedBrejectsoln.Free();
                pinnedBupdatemipabscutoffoncurrentset.Free();
                
                // DestroyStructure releases marshaller-owned field data inside each block, and
                // only then does FreeHGlobal release the block itself.
                Marshal.DestroyStructure(dll_queryIntPtr, typeof(Cf_Args_XPRSCallbackFcn_mse_handler));
                Marshal.DestroyStructure(arraySizesIntPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_mse_handler));
                Marshal.FreeHGlobal(dll_queryIntPtr);
                Marshal.FreeHGlobal(arraySizesIntPtr);
                // A nonzero code throws, and the catch treats it like a failure in the user
                // delegate.
                if (dll_retval != 0) 
                { 
                    throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer mse_handler"); 
                }

                // Convert dll_mse to the form that the user callback expects.
                // Convert dll_prob to the form that the user callback expects.
                // Convert dll_msp to the form that the user callback expects.
                // Convert dll_nMaxSols to the form that the user callback expects.
                // Convert dll_x_Zb to the form that the user callback expects.
                // Convert dll_nCols to the form that the user callback expects.
                // Convert dll_dMipObject to the form that the user callback expects.
                // Convert dll_dModifiedObject to the form that the user callback expects.
                // Convert dll_bRejectSoln to the form that the user callback expects.
                // Convert dll_bUpdateMipAbsCutOffOnCurrentSet to the form that the user callback expects.
                XPRSmipsolenum mse = (XPRSmipsolenum) XPRSobject.findOrMakeObject(dll_mse);
                // Each native pointer is wrapped by findOrMakeObject and cast to the type the
                // delegate takes; a mismatched type throws into the catch.
                XPRSprob prob = (XPRSprob) XPRSobject.findOrMakeObject(dll_prob);
                XPRSmipsolpool msp = (XPRSmipsolpool) XPRSobject.findOrMakeObject(dll_msp);
                object context = this.userContext;
                int nMaxSols = dll_nMaxSols;
                double[] x_Zb = null;
                // A null x_Zb stays null for the delegate. Otherwise the reported length decides
                // the copy: a len of 4 gives a 4-element array filled from the native buffer. The
                // delegate gets a copy, so its edits do not reach native memory.
                if(dll_x_Zb == IntPtr.Zero)
                {
                    x_Zb = null;
                }
                else
                {
                    x_Zb = new double[arraySizesStruct.x_Zb.len];
                    Marshal.Copy(dll_x_Zb, x_Zb, 0, (int) arraySizesStruct.x_Zb.len);
                }
                // nCols passes through unchanged and plays no part in sizing x_Zb.
                int nCols = dll_nCols;
                double dMipObject = dll_dMipObject;
                double dModifiedObject = dll_dModifiedObject;
                // Flags become bools by testing for nonzero, so an input of 2 reads as true. After
                // the call they are written back as 1 or 0.
                bool bRejectSoln = (dll_bRejectSoln != 0);
                bool bUpdateMipAbsCutOffOnCurrentSet = (dll_bUpdateMipAbsCutOffOnCurrentSet != 0);
                // The delegate may change nMaxSols, dModifiedObject and both flags through ref;
                // dMipObject and x_Zb are inputs only.
                int retVal = this.userDelegate(mse, 
                                  prob, 
                                  msp, 
                                  context, 
                                  ref nMaxSols, 
                                  x_Zb, 
                                  nCols, 
                                  dMipObject, 
                                  ref dModifiedObject, 
                                  ref bRejectSoln, 
                                  ref bUpdateMipAbsCutOffOnCurrentSet);
                // Outputs are copied back only after a normal return; if the delegate throws, the
                // catch writes zeros instead.
                dll_nMaxSols = nMaxSols;
                dll_dModifiedObject = dModifiedObject;
                dll_bRejectSoln = bRejectSoln ? 1 : 0;
                dll_bUpdateMipAbsCutOffOnCurrentSet = bUpdateMipAbsCutOffOnCurrentSet ? 1 : 0;
                return retVal;
            }
            catch(Exception e)
            {
                // Stores the exception on userObj, zeroes every output, interrupts the problem
                // given as dll_prob and returns 0, so no .NET exception crosses into native code.
                this.userObj.StoreCBException(e);
                dll_nMaxSols = 0;
                dll_dModifiedObject = 0.0;
                dll_bRejectSoln = 0;
                dll_bUpdateMipAbsCutOffOnCurrentSet = 0;
                DLLImports.XPRSinterrupt(dll_prob, 7);
                return 0;
            }
        }
    }
}
