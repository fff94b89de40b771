/*
 * Routes each native MseGetSolutionDiff callback to a .NET delegate that produces a double metric
 * through an out parameter. The callback carries two parallel argument sets, each with an ID, a
 * count, an objective value, a value array and an index array. Dispatch first sends all arguments
 * to XPRScf_getarraysizes to learn each array's length. It copies every non-null array into a
 * managed array of that length, wraps the enumerator pointer and calls the delegate. On an
 * exception the metric is set to 0 and -1 is returned.
 */
using System;
using System.Runtime.InteropServices;

// For marshalling arrays in user callback functions,
// we pass on the relevant struct containing the array
// and its dimension, even if in the user callback function
// in .NET the struct is actually an array

namespace Optimizer
{
    abstract internal class MseGetSolutionDiffDispatcher
    {
        internal MseGetSolutionDiffDispatcher(XPRSobject userObj)
        {
            this.refCounterHandle = IntPtr.Zero;
            this.userObj = userObj;
        }

        protected IntPtr refCounterHandle;
        internal IntPtr CreateReferenceCounterHandle()
        {
            // Rejects a second registration, so once set the handle never changes.
            if (this.refCounterHandle != IntPtr.Zero) 
            {
                throw new XPRSException("Cannot re-create reference counter handle for MseGetSolutionDiffDispatcher");
            }
            return this.refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
        }
        internal IntPtr ReferenceCounterHandle
        {
            get
            {
                // Creates the handle lazily; Dispatch reads this to fill vContext in the size
                // query.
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
                                         int dll_nCols, 
                                         int dll_iSolutionId_1, 
                                         int dll_iElemCount_1, 
                                         double dll_dMipObj_1, 
                                         IntPtr dll_Vals_1, 
                                         IntPtr dll_iSparseIndices_1, 
                                         int dll_iSolutionId_2, 
                                         int dll_iElemCount_2, 
                                         double dll_dMipObj_2, 
                                         IntPtr dll_Vals_2, 
                                         IntPtr dll_iSparseIndices_2, 
                                         out double dll_dDiffMetric);

        private static int DispatchFromDll(IntPtr dll_mse, 
                                            IntPtr dll_vContext, 
                                            int dll_nCols, 
                                            int dll_iSolutionId_1, 
                                            int dll_iElemCount_1, 
                                            double dll_dMipObj_1, 
                                            IntPtr dll_Vals_1, 
                                            IntPtr dll_iSparseIndices_1, 
                                            int dll_iSolutionId_2, 
                                            int dll_iElemCount_2, 
                                            double dll_dMipObj_2, 
                                            IntPtr dll_Vals_2, 
                                            IntPtr dll_iSparseIndices_2, 
                                            out double dll_dDiffMetric)
        {
            // dll_vContext must be a handle created for a MseGetSolutionDiffDispatcher, or the
            // cast throws. Dispatch assigns the out metric on every path, including the catch.
            MseGetSolutionDiffDispatcher userDispatcher = (MseGetSolutionDiffDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return userDispatcher.Dispatch(dll_mse, 
                                    dll_nCols, 
                                    dll_iSolutionId_1, 
                                    dll_iElemCount_1, 
                                    dll_dMipObj_1, 
                                    dll_Vals_1, 
                                    dll_iSparseIndices_1, 
                                    dll_iSolutionId_2, 
                                    dll_iElemCount_2, 
                                    dll_dMipObj_2, 
                                    dll_Vals_2, 
                                    dll_iSparseIndices_2, 
                                    out dll_dDiffMetric);
        }

        /// <summary>
        /// One static delegate serves all instances, and the vContext argument selects the target.
        /// </summary>
        internal static DLLImports.MseGetSolutionDiffDllDelegate DllDelegate = DispatchFromDll;
    }

    sealed internal class MseGetSolutionDiffDispatcherXPRSprob: MseGetSolutionDiffDispatcher
    {
        internal MseGetSolutionDiffDispatcherXPRSprob(MseGetSolutionDiffCallback del, 
                                                       object ctx, 
                                                       XPRSobject userObj) : base(userObj) 
        {
            this.userDelegate = del;
            this.userContext = ctx;
        }

        internal MseGetSolutionDiffCallback userDelegate;
        internal object userContext;

        // This method is only called after the C function dispatcher has been called by the optimizer library
        protected override int Dispatch(IntPtr dll_mse, 
                                         int dll_nCols, 
                                         int dll_iSolutionId_1, 
                                         int dll_iElemCount_1, 
                                         double dll_dMipObj_1, 
                                         IntPtr dll_Vals_1, 
                                         IntPtr dll_iSparseIndices_1, 
                                         int dll_iSolutionId_2, 
                                         int dll_iElemCount_2, 
                                         double dll_dMipObj_2, 
                                         IntPtr dll_Vals_2, 
                                         IntPtr dll_iSparseIndices_2, 
                                         out double dll_dDiffMetric)
        {

            // Get the sizes of the array-like arguments 
            try 
            {
                // Request and reply of the size query: the first struct mirrors the callback
                // arguments, the second receives a length for each array argument.
                Cf_Args_XPRSCallbackFcn_mse_getsolutiondiff dll_queryStruct = new Cf_Args_XPRSCallbackFcn_mse_getsolutiondiff();
                Cf_ArrayArgSizes_XPRSCallbackFcn_mse_getsolutiondiff arraySizesStruct = new Cf_ArrayArgSizes_XPRSCallbackFcn_mse_getsolutiondiff();
                // The ID 1157 must match in both structs and in the XPRScf_getarraysizes call
                // below; structSize is each struct's marshalled size.
                dll_queryStruct.functionID = 1157;
                dll_queryStruct.structSize = Marshal.SizeOf(dll_queryStruct);
                arraySizesStruct.functionID = 1157;
                arraySizesStruct.structSize = Marshal.SizeOf(arraySizesStruct);
            
                dll_queryStruct.mse = dll_mse;
                // Every scalar and pointer argument is copied in as given; only vContext comes
                // from this object rather than from the callback.
                dll_queryStruct.vContext = this.ReferenceCounterHandle;
                dll_queryStruct.nCols = dll_nCols;
                dll_queryStruct.iSolutionId_1 = dll_iSolutionId_1;
                dll_queryStruct.iElemCount_1 = dll_iElemCount_1;
                dll_queryStruct.dMipObj_1 = dll_dMipObj_1;
                dll_queryStruct.Vals_1 = dll_Vals_1;
                dll_queryStruct.iSparseIndices_1 = dll_iSparseIndices_1;
                dll_queryStruct.iSolutionId_2 = dll_iSolutionId_2;
                dll_queryStruct.iElemCount_2 = dll_iElemCount_2;
                dll_queryStruct.dMipObj_2 = dll_dMipObj_2;
                dll_queryStruct.Vals_2 = dll_Vals_2;
                dll_queryStruct.iSparseIndices_2 = dll_iSparseIndices_2;
                // The out parameter must be definitely assigned before it can be boxed and pinned,
                // so it is set to 0 first. The query then sees the address of that pinned copy.
                dll_dDiffMetric = 0;
                GCHandle pinnedDDiffMetric = GCHandle.Alloc(dll_dDiffMetric, GCHandleType.Pinned);
                dll_queryStruct.dDiffMetric = pinnedDDiffMetric.AddrOfPinnedObject();
            
                // Both structs are copied into unmanaged blocks since the query takes raw
                // pointers.
                IntPtr dll_queryIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(dll_queryStruct));
                Marshal.StructureToPtr(dll_queryStruct, dll_queryIntPtr, false);
                IntPtr arraySizesIntPtr = Marshal.AllocHGlobal(Marshal.SizeOf(arraySizesStruct));
                Marshal.StructureToPtr(arraySizesStruct, arraySizesIntPtr, false);
            
                // The return code is held until the pinned handle and both blocks are released, so
                // a nonzero code does not skip the cleanup.
                int dll_retval = DLLImports.XPRScf_getarraysizes(1157, false, dll_queryIntPtr, arraySizesIntPtr);
                
                // Reads back the lengths; each .len field below sizes one managed copy.
                arraySizesStruct = (Cf_ArrayArgSizes_XPRSCallbackFcn_mse_getsolutiondiff) Marshal.PtrToStructure(arraySizesIntPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_mse_getsolutiondiff));
                
                pinnedDDiffMetric.Free();
                
                // DestroyStructure frees marshaller-owned field data inside each block before
                // FreeHGlobal releases the block itself.
                Marshal.DestroyStructure(dll_queryIntPtr, typeof(Cf_Args_XPRSCallbackFcn_mse_getsolutiondiff));
                Marshal.DestroyStructure(arraySizesIntPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_mse_getsolutiondiff));
                Marshal.FreeHGlobal(dll_queryIntPtr);
                Marshal.FreeHGlobal(arraySizesIntPtr);
                // A nonzero code throws into the catch, which stores it and returns -1.
                if (dll_retval != 0) 
                { 
                    throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer mse_getsolutiondiff"); 
                }

                // Convert dll_mse to the form that the user callback expects.
                // Convert dll_nCols to the form that the user callback expects.
                // Convert dll_iSolutionId_1 to the form that the user callback expects.
                // Convert dll_iElemCount_1 to the form that the user callback expects.
                // Convert dll_dMipObj_1 to the form that the user callback expects.
                // Convert dll_Vals_1 to the form that the user callback expects.
                // Convert dll_iSparseIndices_1 to the form that the user callback expects.
                // Convert dll_iSolutionId_2 to the form that the user callback expects.
                // Convert dll_iElemCount_2 to the form that the user callback expects.
                // Convert dll_dMipObj_2 to the form that the user callback expects.
                // Convert dll_Vals_2 to the form that the user callback expects.
                // Convert dll_iSparseIndices_2 to the form that the user callback expects.
                XPRSmipsolenum mse = (XPRSmipsolenum) XPRSobject.findOrMakeObject(dll_mse);
                object context = this.userContext;
                // The int and double arguments pass through unchanged. iElemCount_1 and
                // iElemCount_2 do not size the arrays, which take their lengths from the size
                // query instead.
                int nCols = dll_nCols;
                int iSolutionId_1 = dll_iSolutionId_1;
                int iElemCount_1 = dll_iElemCount_1;
                double dMipObj_1 = dll_dMipObj_1;
                double[] Vals_1 = null;
                // A null pointer stays null. Otherwise a reported Vals_1.len of 3, for example,
                // gives a 3-element copy of the native values. The delegate works on managed
                // copies, so its edits are not seen by native code.
                if(dll_Vals_1 == IntPtr.Zero)
                {
                    Vals_1 = null;
                }
                else
                {
                    Vals_1 = new double[arraySizesStruct.Vals_1.len];
                    Marshal.Copy(dll_Vals_1, Vals_1, 0, (int) arraySizesStruct.Vals_1.len);
                }
                int[] iSparseIndices_1 = null;
                // Each pointer is checked on its own. A null value array with a non-null index
                // array gives the delegate one null and one filled array.
                if(dll_iSparseIndices_1 == IntPtr.Zero)
                {
                    iSparseIndices_1 = null;
                }
                else
                {
                    iSparseIndices_1 = new int[arraySizesStruct.iSparseIndices_1.len];
                    Marshal.Copy(dll_iSparseIndices_1, iSparseIndices_1, 0, (int) arraySizesStruct.iSparseIndices_1.len);
                }
                int iSolutionId_2 = dll_iSolutionId_2;
                int iElemCount_2 = dll_iElemCount_2;
                double dMipObj_2 = dll_dMipObj_2;
                double[] Vals_2 = null;
                // The second set is converted exactly like the first, each array sized by its own
                // reported length.
                if(dll_Vals_2 == IntPtr.Zero)
                {
                    Vals_2 = null;
                }
                else
                {
                    Vals_2 = new double[arraySizesStruct.Vals_2.len];
                    Marshal.Copy(dll_Vals_2, Vals_2, 0, (int) arraySizesStruct.Vals_2.len);
                }
                int[] iSparseIndices_2 = null;
                if(dll_iSparseIndices_2 == IntPtr.Zero)
                {
                    iSparseIndices_2 = null;
                }
                else
                {
                    iSparseIndices_2 = new int[arraySizesStruct.iSparseIndices_2.len];
                    Marshal.Copy(dll_iSparseIndices_2, iSparseIndices_2, 0, (int) arraySizesStruct.iSparseIndices_2.len);
                }
                // Left unassigned here, because the delegate's out parameter guarantees a value
                // before it is read below.
                double dDiffMetric;
                int retVal = this.userDelegate(mse, 
                                  context, 
                                  nCols, 
                                  iSolutionId_1, 
                                  iElemCount_1, 
                                  dMipObj_1, 
                                  Vals_1, 
                                  iSparseIndices_1, 
                                  iSolutionId_2, 
                                  iElemCount_2, 
                                  dMipObj_2, 
                                  Vals_2, 
                                  iSparseIndices_2, 
                                  out dDiffMetric);
                // Copied out only after a normal return; the delegate's int result goes to native
                // code unchanged.
                dll_dDiffMetric = dDiffMetric;
                return retVal;
            }
            catch(Exception e)
            {
                // Unlike MipSolEnumHandlerDispatcher and NewnodeDispatcher, this path makes no
                // XPRSinterrupt call. It only stores the exception, sets the metric to 0 and
                // returns -1.
                this.userObj.StoreCBException(e);
                dll_dDiffMetric = 0;
                return -1;
            }
        }
    }
}
