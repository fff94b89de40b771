/*
 * Bridges callbacks from the native optimizer library into managed delegates, and wraps a native
 * problem-perturber object. Each dispatcher class stores a user delegate and a context object. It
 * registers itself once with XPRS.CbDispatchersRefCounter to get a handle, which the native side
 * passes back as vContext. The static DllDelegate turns that handle back into the dispatcher and
 * calls Dispatch. For callbacks that carry arrays, Dispatch first asks XPRScf_getarraysizes for
 * their lengths, copies the native arrays into managed ones, calls the user delegate, and writes
 * any returned message text into the native buffer. XPRSprobperturber owns a native handle from
 * XPRS_ptb_create, exposes numbered controls and attributes as properties, manages message-handler
 * callbacks and runs the perturber on a problem, keeping itself alive with GC.KeepAlive around
 * each native call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
namespace Optimizer
{
    /* ********************************************************************** */
    /*                             ReviseModule_AddRowsDispatcher            */
    /* ********************************************************************** */

    internal class ReviseModule_AddRowsDispatcher
    {
        /// <summary>
        /// Managed callback that Dispatch invokes; it is set once in the constructor and never
        /// replaced by this class.
        /// </summary>
        internal ReviseModule_AddRowsCallback userDelegate;
        /// <summary>
        /// Opaque caller object that Dispatch hands back to userDelegate unchanged as its second
        /// argument; it may be null.
        /// </summary>
        internal object userContext;
        /// <summary>
        /// IntPtr.Zero until the first CreateReferenceCounterHandle call, and afterwards the handle
        /// under which this dispatcher is registered in CbDispatchersRefCounter; that handle value
        /// is what the native side supplies as vContext.
        /// </summary>
        private IntPtr refCounterHandle;
        internal ReviseModule_AddRowsDispatcher(ReviseModule_AddRowsCallback del, object ctx) {
            userDelegate = del;
            userContext = ctx;
            refCounterHandle = IntPtr.Zero;
        }
        /// <summary>
        /// Registers this dispatcher with the shared reference counter exactly once and caches the
        /// handle; a second call throws, so one dispatcher can never end up with two handles.
        /// Callers that need the handle without caring whether it exists yet use
        /// ReferenceCounterHandle instead.
        /// </summary>
        internal IntPtr CreateReferenceCounterHandle() {
            if (refCounterHandle != IntPtr.Zero) {
                throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_AddRowsDispatcher");
            }
            else {
                return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
            }
        }
        /// <summary>
        /// Lazily creates the handle on first read, so Dispatch can always place a valid handle in
        /// vContext even if no caller created it up front.
        /// </summary>
        internal IntPtr ReferenceCounterHandle {
            get {
                if (refCounterHandle == IntPtr.Zero) {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }
        /// <summary>
        /// Prepares the addrows argument struct, asks the native side how long the message buffer
        /// is, calls the user delegate, then copies its message back; the returned int goes
        /// straight back to the native caller.
        /// </summary>
        private int Dispatch( IntPtr dll_prob, int dll_nRow, IntPtr dll_MessageBuffer) {
            Cf_Args_XPRSCallbackFcn_revisemodule_addrows cfArgs = new Cf_Args_XPRSCallbackFcn_revisemodule_addrows();
            Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addrows cfArgSizes = new Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addrows();
            // The same function ID goes into both structs and into the XPRScf_getarraysizes call
            // below, and structSize records each struct's unmanaged size as Marshal.SizeOf
            // computes it from the field order.
            cfArgs.functionID = 752;
            cfArgs.structSize = Marshal.SizeOf(cfArgs);
            cfArgSizes.functionID = 752;
            cfArgSizes.structSize = Marshal.SizeOf(cfArgSizes);
            cfArgs.prob = dll_prob;
            // Fills vContext with this dispatcher's own handle, the handle DispatchFromDll used to
            // find this instance.
            cfArgs.vContext = ReferenceCounterHandle;
            cfArgs.nRow = dll_nRow;
            cfArgs.MessageBuffer = dll_MessageBuffer;
            // Both structs are copied into freshly allocated unmanaged memory because the native
            // size query takes raw pointers, not managed structs.
            IntPtr structPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cfArgs));
            Marshal.StructureToPtr(cfArgs, structPtr, false);
            IntPtr cfArgSizesPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cfArgSizes));
            Marshal.StructureToPtr(cfArgSizes, cfArgSizesPtr, false);
            // On success the native call fills the sizes struct with array lengths for the
            // argument values in structPtr; here only MessageBuffer.len is read afterwards.
            int code = DLLImports.XPRScf_getarraysizes(752, false, structPtr, cfArgSizesPtr);
            // Reads the sizes back into the managed struct; the values written before the call are
            // replaced by whatever the native side stored.
            cfArgSizes = (Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addrows) Marshal.PtrToStructure(cfArgSizesPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addrows));
            // Both blocks are destroyed and freed before the return code is checked, so the throw
            // below does not leak unmanaged memory.
            Marshal.DestroyStructure(structPtr, typeof(Cf_Args_XPRSCallbackFcn_revisemodule_addrows));
            Marshal.DestroyStructure(cfArgSizesPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addrows));
            Marshal.FreeHGlobal(structPtr);
            Marshal.FreeHGlobal(cfArgSizesPtr);
            // A failed size query throws before the user delegate runs, so the callback is never
            // invoked with unknown buffer sizes.
            if (code != 0) {
                throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer revisemodule_addrows");
            }
            // Maps the raw native problem pointer to its managed XPRSprob wrapper, creating one if
            // none is registered, so the delegate sees a managed object.
            XPRSprob prob = (XPRSprob) XPRSobject.findOrMakeObject(dll_prob);
            object context = userContext;
            int nRow = dll_nRow;
            char [] MessageBuffer_array;
            // The delegate returns a status code and may hand back message characters through the
            // out array, which can be null when it has nothing to report.
            int retVal = userDelegate(prob, context, nRow, out MessageBuffer_array);
            // Text is copied only when the native side supplied a buffer and the delegate produced
            // text; otherwise the native buffer is left untouched.
            if (dll_MessageBuffer != IntPtr.Zero && MessageBuffer_array != null) {
                // Encoding.Default converts with the platform's default encoding, so the byte
                // count can exceed the character count for non-ASCII text.
                byte[] msgBytes = Encoding.Default.GetBytes(MessageBuffer_array);
                // Copies at most the buffer length reported by XPRScf_getarraysizes; for example,
                // 300 encoded bytes into a buffer with len 256 copies 256 bytes, while 40 bytes
                // copies 40 and leaves the rest of the buffer as it was.
                Marshal.Copy(msgBytes, 0, dll_MessageBuffer, Math.Min(msgBytes.Length, (int) cfArgSizes.MessageBuffer.len));
            }
            return retVal;
        }
        /// <summary>
        /// Static entry point called by native code; it resolves vContext to the dispatcher
        /// registered under that handle and forwards the remaining arguments. A handle that belongs
        /// to a different dispatcher type makes the cast throw InvalidCastException.
        /// </summary>
        private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, int dll_nRow, IntPtr dll_MessageBuffer) {
            ReviseModule_AddRowsDispatcher disp = (ReviseModule_AddRowsDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_prob, dll_nRow, dll_MessageBuffer);
        }
        /// <summary>
        /// Holding the delegate in a static field keeps it reachable, so the garbage collector does
        /// not reclaim it while native code may still call through the function pointer made from
        /// it.
        /// </summary>
        internal static DLLImports.ReviseModule_AddRowsDllDelegate DllDelegate = DispatchFromDll;
    }
    /* ********************************************************************** */
    /*                             ReviseModule_DelColsDispatcher            */
    /* ********************************************************************** */

    internal class ReviseModule_DelColsDispatcher
    {
        /// <summary>
        /// Managed callback for column deletion; it receives the column count and a managed copy of
        /// the column index array.
        /// </summary>
        internal ReviseModule_DelColsCallback userDelegate;
        internal object userContext;
        private IntPtr refCounterHandle;
        /// <summary>
        /// Stores the delegate and context; the reference-counter handle is created later on
        /// demand.
        /// </summary>
        internal ReviseModule_DelColsDispatcher(ReviseModule_DelColsCallback del, object ctx) {
            userDelegate = del;
            userContext = ctx;
            refCounterHandle = IntPtr.Zero;
        }
        internal IntPtr CreateReferenceCounterHandle() {
            if (refCounterHandle != IntPtr.Zero) {
                throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_DelColsDispatcher");
            }
            else {
                return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
            }
        }
        internal IntPtr ReferenceCounterHandle {
            get {
                if (refCounterHandle == IntPtr.Zero) {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }
        /// <summary>
        /// Follows the same sequence as the addrows dispatcher, but also copies the native column
        /// array whose length the size query reports.
        /// </summary>
        private int Dispatch( IntPtr dll_prob, int dll_nCol, IntPtr dll_Cols, IntPtr dll_MessageBuffer) {
            Cf_Args_XPRSCallbackFcn_revisemodule_delcols cfArgs = new Cf_Args_XPRSCallbackFcn_revisemodule_delcols();
            Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols cfArgSizes = new Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols();
            cfArgs.functionID = 753;
            cfArgs.structSize = Marshal.SizeOf(cfArgs);
            cfArgSizes.functionID = 753;
            cfArgSizes.structSize = Marshal.SizeOf(cfArgSizes);
            cfArgs.prob = dll_prob;
            cfArgs.vContext = ReferenceCounterHandle;
            cfArgs.nCol = dll_nCol;
            // The Cols pointer is placed in the argument struct so XPRScf_getarraysizes can work
            // out how many entries it covers.
            cfArgs.Cols = dll_Cols;
            cfArgs.MessageBuffer = dll_MessageBuffer;
            IntPtr structPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cfArgs));
            Marshal.StructureToPtr(cfArgs, structPtr, false);
            IntPtr cfArgSizesPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cfArgSizes));
            Marshal.StructureToPtr(cfArgSizes, cfArgSizesPtr, false);
            // The column-array length comes from this native size query, not from dll_nCol.
            int code = DLLImports.XPRScf_getarraysizes(753, false, structPtr, cfArgSizesPtr);
            cfArgSizes = (Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols) Marshal.PtrToStructure(cfArgSizesPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols));
            Marshal.DestroyStructure(structPtr, typeof(Cf_Args_XPRSCallbackFcn_revisemodule_delcols));
            Marshal.DestroyStructure(cfArgSizesPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols));
            Marshal.FreeHGlobal(structPtr);
            Marshal.FreeHGlobal(cfArgSizesPtr);
            if (code != 0) {
                throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer revisemodule_delcols");
            }
            XPRSprob prob = (XPRSprob) XPRSobject.findOrMakeObject(dll_prob);
            object context = userContext;
            int nCol = dll_nCol;
            int [] Cols_array = null;
            // A null native pointer becomes a null managed array rather than an empty one, so the
            // delegate can tell "no array" apart from "zero columns".
            if (dll_Cols == IntPtr.Zero)
            {
                Cols_array = null;
            }
            else
            {
                // The managed array takes its size from cfArgSizes.Cols.len; if the size query
                // reports 3, three ints are copied from dll_Cols whatever nCol says.
                Cols_array = new int[cfArgSizes.Cols.len];
                Marshal.Copy(dll_Cols, Cols_array, 0, (int) cfArgSizes.Cols.len);
            }
            char [] MessageBuffer_array;
            // The delegate receives a copy, so changes it makes to Cols_array are not seen by the
            // native caller.
            int retVal = userDelegate(prob, context, nCol, Cols_array, out MessageBuffer_array);
            if (dll_MessageBuffer != IntPtr.Zero && MessageBuffer_array != null) {
                byte[] msgBytes = Encoding.Default.GetBytes(MessageBuffer_array);
                // Message text is truncated to the native buffer length, exactly as in the addrows
                // path.
                Marshal.Copy(msgBytes, 0, dll_MessageBuffer, Math.Min(msgBytes.Length, (int) cfArgSizes.MessageBuffer.len));
            }
            return retVal;
        }
        /// <summary>
        /// Native entry point for column deletion; it resolves the dispatcher from vContext and
        /// forwards the other arguments.
        /// </summary>
        private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, int dll_nCol, IntPtr dll_Cols, IntPtr dll_MessageBuffer) {
            ReviseModule_DelColsDispatcher disp = (ReviseModule_DelColsDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_prob, dll_nCol, dll_Cols, dll_MessageBuffer);
        }
        /// <summary>
        /// Kept in a static field so the delegate behind the native function pointer stays
        /// reachable.
        /// </summary>
        internal static DLLImports.ReviseModule_DelColsDllDelegate DllDelegate = DispatchFromDll;
    }
    /* ********************************************************************** */
    /*                             ReviseModule_DelRowsDispatcher            */
    /* ********************************************************************** */

    internal class ReviseModule_DelRowsDispatcher
    {
        /// <summary>
        /// Managed callback for row deletion; it receives the row count and a managed copy of the
        /// row index array.
        /// </summary>
        internal ReviseModule_DelRowsCallback userDelegate;
        internal object userContext;
        private IntPtr refCounterHandle;
        internal ReviseModule_DelRowsDispatcher(ReviseModule_DelRowsCallback del, object ctx) {
            userDelegate = del;
            userContext = ctx;
            refCounterHandle = IntPtr.Zero;
        }
        internal IntPtr CreateReferenceCounterHandle() {
            if (refCounterHandle != IntPtr.Zero) {
                throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_DelRowsDispatcher");
            }
            else {
                return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
            }
        }
        internal IntPtr ReferenceCounterHandle {
            get {
                if (refCounterHandle == IntPtr.Zero) {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }
        /// <summary>
        /// Same sequence as the delcols dispatcher, with the row array in place of the column
        /// array.
        /// </summary>
        private int Dispatch( IntPtr dll_prob, int dll_nRow, IntPtr dll_Rows, IntPtr dll_MessageBuffer) {
            Cf_Args_XPRSCallbackFcn_revisemodule_delrows cfArgs = new Cf_Args_XPRSCallbackFcn_revisemodule_delrows();
            Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows cfArgSizes = new Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows();
            cfArgs.functionID = 754;
            cfArgs.structSize = Marshal.SizeOf(cfArgs);
            cfArgSizes.functionID = 754;
            cfArgSizes.structSize = Marshal.SizeOf(cfArgSizes);
            cfArgs.prob = dll_prob;
            cfArgs.vContext = ReferenceCounterHandle;
            cfArgs.nRow = dll_nRow;
            cfArgs.Rows = dll_Rows;
            cfArgs.MessageBuffer = dll_MessageBuffer;
            IntPtr structPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cfArgs));
            Marshal.StructureToPtr(cfArgs, structPtr, false);
            IntPtr cfArgSizesPtr = Marshal.AllocHGlobal(Marshal.SizeOf(cfArgSizes));
            Marshal.StructureToPtr(cfArgSizes, cfArgSizesPtr, false);
            // The size query supplies both the Rows length and the MessageBuffer length used
            // further down.
            int code = DLLImports.XPRScf_getarraysizes(754, false, structPtr, cfArgSizesPtr);
            cfArgSizes = (Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows) Marshal.PtrToStructure(cfArgSizesPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows));
            Marshal.DestroyStructure(structPtr, typeof(Cf_Args_XPRSCallbackFcn_revisemodule_delrows));
            Marshal.DestroyStructure(cfArgSizesPtr, typeof(Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows));
            Marshal.FreeHGlobal(structPtr);
            Marshal.FreeHGlobal(cfArgSizesPtr);
            if (code != 0) {
                throw new XPRSException("Unexpected error returned by XPRScf_getarraysizes in function pointer revisemodule_delrows");
            }
            XPRSprob prob = (XPRSprob) XPRSobject.findOrMakeObject(dll_prob);
            object context = userContext;
            int nRow = dll_nRow;
            int [] Rows_array = null;
            // A null row pointer becomes a null array, and the row count is still passed through
            // unchanged.
            if (dll_Rows == IntPtr.Zero)
            {
                Rows_array = null;
            }
            else
            {
                // The row array is sized from cfArgSizes.Rows.len, not from dll_nRow.
                Rows_array = new int[cfArgSizes.Rows.len];
                Marshal.Copy(dll_Rows, Rows_array, 0, (int) cfArgSizes.Rows.len);
            }
            char [] MessageBuffer_array;
            int retVal = userDelegate(prob, context, nRow, Rows_array, out MessageBuffer_array);
            if (dll_MessageBuffer != IntPtr.Zero && MessageBuffer_array != null) {
                byte[] msgBytes = Encoding.Default.GetBytes(MessageBuffer_array);
                // Message text is copied back truncated to the buffer length reported for
                // MessageBuffer.
                Marshal.Copy(msgBytes, 0, dll_MessageBuffer, Math.Min(msgBytes.Length, (int) cfArgSizes.MessageBuffer.len));
            }
            return retVal;
        }
        /// <summary>
        /// Native entry point for row deletion; it resolves the dispatcher from vContext and
        /// forwards the other arguments.
        /// </summary>
        private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext, int dll_nRow, IntPtr dll_Rows, IntPtr dll_MessageBuffer) {
            ReviseModule_DelRowsDispatcher disp = (ReviseModule_DelRowsDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_prob, dll_nRow, dll_Rows, dll_MessageBuffer);
        }
        internal static DLLImports.ReviseModule_DelRowsDllDelegate DllDelegate = DispatchFromDll;
    }
    /* ********************************************************************** */
    /*                             ReviseModule_ResetProbDispatcher          */
    /* ********************************************************************** */

    internal class ReviseModule_ResetProbDispatcher
    {
        /// <summary>
        /// Managed callback for problem reset; it takes only the problem wrapper and the context.
        /// </summary>
        internal ReviseModule_ResetProbCallback userDelegate;
        internal object userContext;
        private IntPtr refCounterHandle;
        internal ReviseModule_ResetProbDispatcher(ReviseModule_ResetProbCallback del, object ctx) {
            userDelegate = del;
            userContext = ctx;
            refCounterHandle = IntPtr.Zero;
        }
        internal IntPtr CreateReferenceCounterHandle() {
            if (refCounterHandle != IntPtr.Zero) {
                throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_ResetProbDispatcher");
            }
            else {
                return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
            }
        }
        internal IntPtr ReferenceCounterHandle {
            get {
                if (refCounterHandle == IntPtr.Zero) {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }
        /// <summary>
        /// No array arguments are involved, so no size query is made; the native problem pointer is
        /// wrapped and the delegate's result is returned as is.
        /// </summary>
        private int Dispatch( IntPtr dll_prob) {
            XPRSprob prob = (XPRSprob) XPRSobject.findOrMakeObject(dll_prob);
            object context = userContext;
            int retVal = userDelegate(prob, context);
            return retVal;
        }
        /// <summary>
        /// Native entry point for problem reset; it resolves the dispatcher from vContext and
        /// forwards the problem pointer.
        /// </summary>
        private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext) {
            ReviseModule_ResetProbDispatcher disp = (ReviseModule_ResetProbDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_prob);
        }
        internal static DLLImports.ReviseModule_ResetProbDllDelegate DllDelegate = DispatchFromDll;
    }
    /* ********************************************************************** */
    /*                             ReviseModule_NamesChangedDispatcher       */
    /* ********************************************************************** */

    internal class ReviseModule_NamesChangedDispatcher
    {
        /// <summary>
        /// Managed callback run when names change; it takes only the problem wrapper and the
        /// context.
        /// </summary>
        internal ReviseModule_NamesChangedCallback userDelegate;
        internal object userContext;
        private IntPtr refCounterHandle;
        internal ReviseModule_NamesChangedDispatcher(ReviseModule_NamesChangedCallback del, object ctx) {
            userDelegate = del;
            userContext = ctx;
            refCounterHandle = IntPtr.Zero;
        }
        internal IntPtr CreateReferenceCounterHandle() {
            if (refCounterHandle != IntPtr.Zero) {
                throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_NamesChangedDispatcher");
            }
            else {
                return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
            }
        }
        internal IntPtr ReferenceCounterHandle {
            get {
                if (refCounterHandle == IntPtr.Zero) {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }
        /// <summary>
        /// Like the reset-problem dispatcher, this only wraps the problem pointer, calls the
        /// delegate and returns its code.
        /// </summary>
        private int Dispatch( IntPtr dll_prob) {
            XPRSprob prob = (XPRSprob) XPRSobject.findOrMakeObject(dll_prob);
            object context = userContext;
            int retVal = userDelegate(prob, context);
            return retVal;
        }
        /// <summary>
        /// Native entry point for name changes; it resolves the dispatcher from vContext and
        /// forwards the problem pointer.
        /// </summary>
        private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext) {
            ReviseModule_NamesChangedDispatcher disp = (ReviseModule_NamesChangedDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_prob);
        }
        internal static DLLImports.ReviseModule_NamesChangedDllDelegate DllDelegate = DispatchFromDll;
    }
    /* ********************************************************************** */
    /*                             ReviseModule_FixGobalsDispatcher          */
    /* ********************************************************************** */

    internal class ReviseModule_FixGobalsDispatcher
    {
        /// <summary>
        /// Managed callback for the FixGobals event; it takes only the problem wrapper and the
        /// context.
        /// </summary>
        internal ReviseModule_FixGobalsCallback userDelegate;
        internal object userContext;
        private IntPtr refCounterHandle;
        internal ReviseModule_FixGobalsDispatcher(ReviseModule_FixGobalsCallback del, object ctx) {
            userDelegate = del;
            userContext = ctx;
            refCounterHandle = IntPtr.Zero;
        }
        internal IntPtr CreateReferenceCounterHandle() {
            if (refCounterHandle != IntPtr.Zero) {
                throw new XPRSException("Cannot re-create reference counter handle for ReviseModule_FixGobalsDispatcher");
            }
            else {
                return refCounterHandle = XPRS.CbDispatchersRefCounter.CreateHandle(this);
            }
        }
        internal IntPtr ReferenceCounterHandle {
            get {
                if (refCounterHandle == IntPtr.Zero) {
                    CreateReferenceCounterHandle();
                }
                return refCounterHandle;
            }
        }
        /// <summary>
        /// Only wraps the native problem pointer, calls the delegate and returns its code; no
        /// buffers are marshalled here.
        /// </summary>
        private int Dispatch( IntPtr dll_prob) {
            XPRSprob prob = (XPRSprob) XPRSobject.findOrMakeObject(dll_prob);
            object context = userContext;
            int retVal = userDelegate(prob, context);
            return retVal;
        }
        /// <summary>
        /// Native entry point for the FixGobals event; it resolves the dispatcher from vContext and
        /// forwards the problem pointer.
        /// </summary>
        private static int DispatchFromDll(IntPtr dll_prob, IntPtr dll_vContext) {
            ReviseModule_FixGobalsDispatcher disp = (ReviseModule_FixGobalsDispatcher) XPRS.CbDispatchersRefCounter.DereferenceHandle(dll_vContext);
            return disp.Dispatch(dll_prob);
        }
        internal static DLLImports.ReviseModule_FixGobalsDllDelegate DllDelegate = DispatchFromDll;
    }
    /// <summary>
    /// Managed wrapper around a native perturber handle held in objPtr; every control, attribute,
    /// callback and run operation goes through the XPRS_ptb_* imports with that handle.
    /// </summary>
    internal class XPRSprobperturber : XPRSobject
    {
        /// <summary>
        /// Creates a new native perturber; the wrapper is kept only when the call returns 0 and
        /// also yields a non-null pointer, otherwise the constructor throws with the return code.
        /// </summary>
        public XPRSprobperturber()
            : base(true)
        {
            IntPtr _prob;
            int code = DLLImports.XPRS_ptb_create(out _prob);
            if (!_prob.Equals(IntPtr.Zero) && code == 0)
            {
                objPtr = _prob;
            }
            else
            {
                throw new XPRSException("XPRS_nml_create failed, return value " + code);
            }
            // Registration happens only after objPtr is set, so the registered wrapper always
            // holds a valid native handle.
            XPRSprobperturber.addObject(this);
        }
        /// <summary>
        /// Wraps an existing native pointer without creating a native object and without calling
        /// addObject.
        /// </summary>
        internal XPRSprobperturber(IntPtr ptr)
            : base(false)
        {
            objPtr = ptr;
        }
        /// <summary>
        /// Each property below reads or writes one numbered setting through the Get/Set helpers,
        /// which throw XPRSException when the native call returns nonzero.
        /// </summary>
        public int Permute_Active
        {
            get
            {
                return GetIntControl(6700);
            }
            set
            {
                SetIntControl(6700, value);
            }
        }
        public int Permute_SeedLast
        {
            get
            {
                return GetIntControl(6701);
            }
            set
            {
                SetIntControl(6701, value);
            }
        }
        /// <summary>
        /// Double-valued control, read and written through GetDblControl and SetDblControl with id
        /// 6702.
        /// </summary>
        public double Permute_Intensity_Row
        {
            get
            {
                return GetDblControl(6702);
            }
            set
            {
                SetDblControl(6702, value);
            }
        }
        public double Permute_Intensity_Col
        {
            get
            {
                return GetDblControl(6703);
            }
            set
            {
                SetDblControl(6703, value);
            }
        }
        /// <summary>
        /// Read-only property: attributes are fetched with GetIntAttrib and have no setter here.
        /// </summary>
        public int Permute_PermCount_Row
        {
            get
            {
                return GetIntAttrib(6704);
            }
        }

        public int Permute_PermCount_Col
        {
            get
            {
                return GetIntAttrib(6705);
            }
        }
        public int Perturb_Cost2_Active
        {
            get
            {
                return GetIntControl(6710);
            }
            set
            {
                SetIntControl(6710, value);
            }
        }
        public int Perturb_Cost2_SeedLast
        {
            get
            {
                return GetIntControl(6711);
            }
            set
            {
                SetIntControl(6711, value);
            }
        }
        public int Perturb_Cost2_ChangedColCount
        {
            get
            {
                return GetIntAttrib(6712);
            }
        }
        /// <summary>
        /// Read-only double attribute, queried through GetDblAttrib with id 6713.
        /// </summary>
        public double Perturb_Cost2_TotalAbsCostChange
        {
            get
            {
                return GetDblAttrib(6713);
            }
        }
        public int ShiftScale_Cols_Active
        {
            get
            {
                return GetIntControl(6720);
            }
            set
            {
                SetIntControl(6720, value);
            }
        }
        public int ShiftScale_Cols_SeedLast
        {
            get
            {
                return GetIntControl(6721);
            }
            set
            {
                SetIntControl(6721, value);
            }
        }
        public double ShiftScale_Cols_Intensity
        {
            get
            {
                return GetDblControl(6722);
            }
            set
            {
                SetDblControl(6722, value);
            }
        }
        public int ShiftScale_Cols_ChangedColCount
        {
            get
            {
                return GetIntAttrib(6723);
            }
        }

        public double ShiftScale_Cols_FixedObjDelta
        {
            get
            {
                return GetDblAttrib(6724);
            }
        }
        /// <summary>
        /// Integer control with id 6725, handled the same way as the other integer controls.
        /// </summary>
        public int ShiftScale_Cols_Shift_Active_I
        {
            get
            {
                return GetIntControl(6725);
            }
            set
            {
                SetIntControl(6725, value);
            }
        }
        public int ShiftScale_Cols_Negate_Active_I
        {
            get
            {
                return GetIntControl(6726);
            }
            set
            {
                SetIntControl(6726, value);
            }
        }
        public int ShiftScale_Cols_Complement_Active_I
        {
            get
            {
                return GetIntControl(6727);
            }
            set
            {
                SetIntControl(6727, value);
            }
        }
        public int ShiftScale_Cols_Complement_Active_B
        {
            get
            {
                return GetIntControl(6728);
            }
            set
            {
                SetIntControl(6728, value);
            }
        }
        public double ShiftScale_Cols_MaxRangeForComplementing
        {
            get
            {
                return GetDblControl(6729);
            }
            set
            {
                SetDblControl(6729, value);
            }
        }
          /// <summary>
          /// The row shift-scale settings use ids starting at 6760 and follow the same get/set
          /// pattern as the column ones.
          /// </summary>
          public int ShiftScale_Rows_Active
          {
            get
            {
              return GetIntControl(6760);
            }
            set
            {
              SetIntControl(6760, value);
            }
          }
          public int ShiftScale_Rows_SeedLast
          {
            get
            {
              return GetIntControl(6761);
            }
            set
            {
              SetIntControl(6761, value);
            }
          }
          public double ShiftScale_Rows_Intensity
          {
            get
            {
              return GetDblControl(6762);
            }
            set
            {
              SetDblControl(6762, value);
            }
          }

        /// <summary>
        /// Wraps the delegate in a dispatcher, creates its handle, and registers the shared static
        /// DllDelegate with the native side under that handle. The reference taken by
        /// CreateReferenceCounterHandle is released right after the native call, whether the call
        /// succeeded or not.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data, int priority)
        {
            CheckNullObject();
            MsgHandlerDispatcher disp = new MsgHandlerDispatcherXPRSprob(cb, data, this);
            IntPtr cvh = disp.CreateReferenceCounterHandle();
            // Every handler shares the same static function pointer; the native side tells them
            // apart only by the handle passed as context.
            int code = DLLImports.XPRS_ptb_addcbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, cvh, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(cvh);
            // The throw comes after the reference is released, so a failed registration holds no
            // extra count.
            if (code != 0)
            {
                throw new XPRSException(this);
            }
        }
        /// <summary>
        /// Defaults the context data to null and keeps the priority that was given.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, int priority)
        {
            AddMsgHandlerCallback(cb, null, priority);
        }
        /// <summary>
        /// Defaults the priority to 1.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data)
        {
            AddMsgHandlerCallback(cb, data, 1);
        }
        /// <summary>
        /// Defaults both values: null data and priority 1.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb)
        {
            AddMsgHandlerCallback(cb, null, 1);
        }
        /// <summary>
        /// Fetches the handles of all registered message handlers in two native calls, then removes
        /// those whose dispatcher wraps cb; a null cb removes every one.
        /// </summary>
        public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
        {
            CheckNullObject();
            int count = 0;
            // The first call passes zero capacities and null arrays only to learn how many
            // handlers are registered.
            int code = DLLImports.XPRS_ptb_getcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
            IntPtr[] cvhs = new IntPtr[count];
            if (code == 0)
            {
                // The second call fills cvhs, whose length equals the count from the first call.
                code = DLLImports.XPRS_ptb_getcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, cvhs, count, null, 0);
            }
            // The loop stops at the first failed removal, and the exception below then reports
            // that failure.
            for (int i = 0; i < count && code == 0; ++i)
            {
                // Delegates are compared with ==, which matches delegates that have the same
                // target and method. Each handle is assumed to belong to a
                // MsgHandlerDispatcherXPRSprob, the type AddMsgHandlerCallback creates.
                if (cb == null || ((MsgHandlerDispatcherXPRSprob) XPRS.CbDispatchersRefCounter.DereferenceHandle(cvhs[i])).userDelegate == cb)
                {
                    code = DLLImports.XPRS_ptb_removecbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, cvhs[i]);
                }
            }
            if (code != 0)
            {
                throw new XPRSException(this);
            }
        }
        /// <summary>
        /// Passing null makes RemoveMsgHandlerCallback match every handler.
        /// </summary>
        public override void RemoveMsgHandlerCallbacks()
        {
            RemoveMsgHandlerCallback(null);
        }
        /// <summary>
        /// Lets callers use += and -=; adding uses priority 1 and no data, and removing drops every
        /// registration of that delegate.
        /// </summary>
        public override event MsgHandlerCallback MsgHandlerCallbacks
        {
            add { AddMsgHandlerCallback(value, null); }
            remove { RemoveMsgHandlerCallback(value); }
        }
        /// <summary>
        /// Frees the native perturber once. An objPtr of zero or an uninitialized library makes it
        /// return without doing anything, and because objPtr is zeroed afterwards, later calls do
        /// nothing.
        /// </summary>
        public override void Destroy()
        {
            try
            {
                if (objPtr == IntPtr.Zero)
                {
                    return;
                }
                // The initialization lock keeps the library from being torn down between the
                // IsInitialized check and the native destroy call.
                lock (XPRS.XPRS_INIT_SYNC_OBJECT)
                {
                    if (!(XPRS.IsInitialized))
                    {
                        return;
                    }
                    XPRSprobperturber.removeObject(this);
                    DLLImports.XPRS_ptb_destroy(objPtr);
                    XPRSprobperturber.removeObject(this);
                    objPtr = IntPtr.Zero;
                }
            }
            finally
            {
                // Keeps this wrapper reachable until the method ends, so it cannot be finalized
                // while the native call uses objPtr.
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Method XPRS_ptb_run - Trigger the current perturber configuration to be run on the specified problem and with the specified solution.
        /// </summary>
        /// <param name="XPRSprob prob">Problem|input param.</param>
        /// <param name="int bGetOriginalProblem">Is origprob requested back?|input param.</param>
        /// <param name="int bUseOperation_Seed_Last">Shall Seed_Last be used?|input param.</param>
        /// <param name="int? iTotalChanges">(0/1) Total changes is returned.|output param.</param>
        /// <param name="int? iSeed">Seed is returned.|output param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  Run(XPRSprob prob, int bGetOriginalProblem, int bUseOperation_Seed_Last, out int iTotalChanges, ref int iSeed )
        {
            // Runs the configured perturbations on prob; a null prob is passed to native code as
            // IntPtr.Zero instead of being rejected here.
            try
            {
                CheckNullObject();
                if (prob != null)
                {
                    prob.CheckNullObject();
                }
                IntPtr _prob = (prob == null) ? IntPtr.Zero : prob.objPtr;
                int _bGetOriginalProblem = bGetOriginalProblem;
                int _bUseOperation_Seed_Last = bUseOperation_Seed_Last;
                int _iTotalChanges;
                // iSeed is both input and output: the current value goes in, and the value the
                // native side writes comes back.
                int _iSeed = iSeed;
                int code = DLLImports.XPRS_ptb_run(objPtr, _prob, _bGetOriginalProblem, _bUseOperation_Seed_Last, out _iTotalChanges, ref _iSeed);
                if (code != 0)
                {
                    throw new XPRSException(this);
                }
                // The outputs are copied back only after a successful call; on failure the
                // exception leaves iSeed at its original value.
                iTotalChanges = _iTotalChanges; 
                iSeed = _iSeed; 
            }
            finally
            {
                GC.KeepAlive(this);
                // prob is kept alive too, because its native pointer was passed into the run call.
                if (prob != null)
                {
                    GC.KeepAlive(prob);
                }
            }
        }
        /// <summary>
        /// Method XPRS_ptb_getlasterror - Returns a string associated with the last error on this object.
        /// </summary>
        /// <param name="int? iMsgCode">Numerical identification of error message.|output param.</param>
        /// <param name="string[] _msg">Description of the error which occurred.|output param.</param>
        /// <param name="int _iStringBufferBytes">Size of the string buffer to store the error message.|input param.</param>
        /// <param name="int? _iBytesInInternalString">The size of the returned internal string. |output param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  GetLastError(out int iMsgCode, out string _msg, int _iStringBufferBytes, out int _iBytesInInternalString )
        {
            // Reads the last native error message and its code into a StringBuilder sized to the
            // caller's byte count, and also reports the length of the internal string.
            try
            {
                CheckNullObject();
                int _iMsgCode;
                StringBuilder utf_8_buf = new StringBuilder( _iStringBufferBytes);
                int _nlen = 0;
                // utf_8_buf is never null here, so its capacity is always what gets passed.
                // Failure is reported with the raw return code rather than through this object's
                // last error.
                int code = DLLImports.XPRS_ptb_getlasterror_witharraysizes(objPtr, out _iMsgCode, utf_8_buf, ((utf_8_buf == null) ? 0 : utf_8_buf.Capacity), _iStringBufferBytes, out _nlen);
                if (code != 0)
                {
                    throw new XPRSException("Error " + code + " returned by XPRS_ptb_getlasterror");
                }
                iMsgCode = _iMsgCode;
                _msg = utf_8_buf.ToString();
                _iBytesInInternalString = _nlen;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        public override string GetLastError()
        {
            int msgcode = 0;
            string msgstring;
            // Uses a 2048-byte buffer, so the returned message holds only as much as fits in it.
            int _iStringBufferBytes = 2048;
            int _iBytesInInternalString = 0;
            GetLastError(out msgcode, out msgstring, _iStringBufferBytes, out _iBytesInInternalString);
            return msgstring;
        }
        /// <summary>
        /// Method XPRS_ptb_getlasterror - Returns a string associated with the last error on this object.
        /// </summary>
        /// <param name="int? iMsgCode">Numerical identification of error message.|output param.</param>
        public string GetLastError(out int iMsgCode)
        {
            string msgstring;
            int _iStringBufferBytes = 2048;
            int _iBytesInInternalString = 0;
            GetLastError(out iMsgCode, out msgstring, _iStringBufferBytes, out _iBytesInInternalString);
            return msgstring;
        }
        /// <summary>
        /// Method XPRS_ptb_getintattrib - Returns the value of the specified integer attribute.
        /// </summary>
        /// <param name="int iAttribId">The integer attribute to be queried.|input param.</param>
        /// <param name="int? Val">The value of the attribute.|output param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  GetIntAttrib(int iAttribId, out int Val )
        {
            // Queries an integer attribute by id; a nonzero native return throws, and Val is set
            // only on success.
            try
            {
                CheckNullObject();
                int _iAttribId = iAttribId;
                int _Val;
                int code = DLLImports.XPRS_ptb_getintattrib(objPtr, _iAttribId, out _Val);
                if (code != 0)
                {
                    throw new XPRSException(this);
                }
                Val = _Val;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Method XPRS_ptb_getintattrib - Returns the value of the specified integer attribute.
        /// </summary>
        /// <param name="int iAttribId">The integer attribute to be queried.|input param.</param>
        internal int GetIntAttrib(int iAttribId)
        {
            int Val;
            GetIntAttrib(iAttribId, out Val);
            return Val;
        }
        /// <summary>
        /// Method XPRS_ptb_getdblattrib - Returns the value of a specified floating-point attribute.
        /// </summary>
        /// <param name="int iAttribId">The double attribute to be queried.|input param.</param>
        /// <param name="double? Val">The value of the attribute.|output param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  GetDblAttrib(int iAttribId, out double Val )
        {
            // Queries a double attribute by id; it throws on a nonzero native code and keeps the
            // wrapper alive during the call.
            try
            {
                CheckNullObject();
                int _iAttribId = iAttribId;
                double _Val;
                int code = DLLImports.XPRS_ptb_getdblattrib(objPtr, _iAttribId, out _Val);
                if (code != 0)
                {
                    throw new XPRSException(this);
                }
                Val = _Val;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Method XPRS_ptb_getdblattrib - Returns the value of a specified floating-point attribute.
        /// </summary>
        /// <param name="int iAttribId">The double attribute to be queried.|input param.</param>
        internal double GetDblAttrib(int iAttribId)
        {
            double Val;
            GetDblAttrib(iAttribId, out Val);
            return Val;
        }
        /// <summary>
        /// Method XPRS_ptb_getintcontrol - Returns the current value of the specified integer control.
        /// </summary>
        /// <param name="int iControlId">The integer control to be queried.|input param.</param>
        /// <param name="int? Val">The value of the control.|output param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  GetIntControl(int iControlId, out int Val )
        {
            // Reads an integer control by id; Val is assigned only when the native call returns 0.
            try
            {
                CheckNullObject();
                int _iControlId = iControlId;
                int _Val;
                int code = DLLImports.XPRS_ptb_getintcontrol(objPtr, _iControlId, out _Val);
                if (code != 0)
                {
                    throw new XPRSException(this);
                }
                Val = _Val;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Method XPRS_ptb_getintcontrol - Returns the current value of the specified integer control.
        /// </summary>
        /// <param name="int iControlId">The integer control to be queried.|input param.</param>
        internal int GetIntControl(int iControlId)
        {
            int Val;
            GetIntControl(iControlId, out Val);
            return Val;
        }
        /// <summary>
        /// Method XPRS_ptb_getdblcontrol - Returns the current value of the specified floating-point control.
        /// </summary>
        /// <param name="int iControlId">The double control to be queried.|input param.</param>
        /// <param name="double? Val">The value of the control.|output param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  GetDblControl(int iControlId, out double Val )
        {
            // Reads a double control by id, following the same throw-on-nonzero rule.
            try
            {
                CheckNullObject();
                int _iControlId = iControlId;
                double _Val;
                int code = DLLImports.XPRS_ptb_getdblcontrol(objPtr, _iControlId, out _Val);
                if (code != 0)
                {
                    throw new XPRSException(this);
                }
                Val = _Val;
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Method XPRS_ptb_getdblcontrol - Returns the current value of the specified floating-point control.
        /// </summary>
        /// <param name="int iControlId">The double control to be queried.|input param.</param>
        internal double GetDblControl(int iControlId)
        {
            double Val;
            GetDblControl(iControlId, out Val);
            return Val;
        }
        /// <summary>
        /// Method XPRS_ptb_setintcontrol - Sets the value of the specified integer control.
        /// </summary>
        /// <param name="int iControlId">The integer control to be assigned.|input param.</param>
        /// <param name="int Val">The new value of the control.|input param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  SetIntControl(int iControlId, int Val )
        {
            // Writes an integer control; the native side decides whether the value is accepted,
            // and a nonzero return becomes an XPRSException.
            try
            {
                CheckNullObject();
                int _iControlId = iControlId;
                int _Val = Val;
                int code = DLLImports.XPRS_ptb_setintcontrol(objPtr, _iControlId, _Val);
                if (code != 0)
                {
                    throw new XPRSException(this);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Method XPRS_ptb_setdblcontrol - Sets the value of the specified floating-point control.
        /// </summary>
        /// <param name="int iControlId">The double control to be assigned.|input param.</param>
        /// <param name="double Val">The new value of the control.|input param.</param>
        /// <exception cref="XPRSException">Thrown if function call is not successful.</exception>
        internal void  SetDblControl(int iControlId, double Val )
        {
            // Writes a double control, with the same error handling as SetIntControl.
            try
            {
                CheckNullObject();
                int _iControlId = iControlId;
                double _Val = Val;
                int code = DLLImports.XPRS_ptb_setdblcontrol(objPtr, _iControlId, _Val);
                if (code != 0)
                {
                    throw new XPRSException(this);
                }
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Replaces this object's message handlers with those of src, keeping each handler's
        /// priority. The same dispatcher handles are registered on both objects, so they share
        /// dispatchers.
        /// </summary>
        public void CopyCallbacks(XPRSprobperturber src)
        {
            CheckNullObject();
            int count = 0;
            // Counts src's handlers first, then fetches their handles and priorities into arrays
            // of that size.
            int code = DLLImports.XPRS_ptb_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
            IntPtr[] cvhs = new IntPtr[count];
            int[] priorities = new int[count];
            if (code == 0)
            {
                code = DLLImports.XPRS_ptb_getcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, cvhs, count, priorities, count);
            }
            // A failed query on src throws before any handler on this object has been removed.
            if (code != 0)
            {
                throw new XPRSException(src);
            }
            // The existing handlers are removed only once the source list has been read
            // successfully.
            RemoveMsgHandlerCallbacks();
            // Adding stops at the first native failure; handlers added before that point stay
            // registered.
            for (int i = 0; i < count && code == 0; ++i)
            {
                code = DLLImports.XPRS_ptb_addcbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, cvhs[i], priorities[i]);
            }
            if (code != 0)
            {
                throw new XPRSException(this);
            }
        }
    }

    // XPRSprobperturber

    // These structs are used when calling any callback function in XPRS
    // Each callback has its own struct and the two with the same name are co-ordinated
    internal struct Cf_Args_XPRSCallbackFcn_resolvenode
    {  // Struct - used to pass arguments to XPRScf_getarraysizes
        /// <summary>
        /// Every args struct begins with functionID and structSize, the two fields the dispatchers
        /// fill first. The fields follow in C#'s default sequential layout, so their order sets the
        /// unmanaged layout.
        /// </summary>
        public int functionID;
        public int structSize;
        public System.IntPtr prob;
        public System.IntPtr vContext;
        public int reoptRound;
        /// <summary>
        /// These pointer fields carry the native addresses of the resolvenode arguments as
        /// received, without copying the arrays they point to.
        /// </summary>
        public System.IntPtr status;
        public System.IntPtr ifchanged;
        public System.IntPtr ifbasisloaded;
        public System.IntPtr solution;
        public System.IntPtr slacks;
        public System.IntPtr duals;
        public System.IntPtr reducedcosts;
        /// <summary>
        /// The last int follows the pointer fields, and Marshal.SizeOf includes any padding the
        /// layout needs after it.
        /// </summary>
        public int IfHeuristic;
    };
    /// <summary>
    /// Args struct for the addcols callback, shaped like the addrows struct but with a column count
    /// in place of the row count.
    /// </summary>
    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_addcols
    {  // Struct - used to pass arguments to XPRScf_getarraysizes
        public int functionID;
        public int structSize;
        public System.IntPtr prob;
        public System.IntPtr vContext;
        public int nCol;
        /// <summary>
        /// Holds the native message buffer address, whose length XPRScf_getarraysizes reports in
        /// the matching sizes struct.
        /// </summary>
        public System.IntPtr MessageBuffer;
    };
}
