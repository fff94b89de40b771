/*
 * Declares the binding layer between managed code and the native optimizer library. It has three
 * parts: sequential structs that pack the arguments and array sizes of selected native functions
 * and callbacks, managed callback delegates that take XPRSprob and object contexts in place of raw
 * pointers, and the static DLLImports class with the Cdecl callback delegate types and the extern
 * entry points. Calls flow from managed wrappers into an extern, which returns an int status and
 * writes its outputs through out, ref, array and StringBuilder arguments. Callbacks flow the other
 * way, when native code invokes a marshaled delegate thunk. No state is shared here beyond the
 * XPRSLIB name, so keeping delegates alive and sizing buffers falls to the callers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Optimizer
{
    #region Callback structures

    // Structures used to pass arguments to unmanaged code

    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_addrows
    {
        /// <summary>
        /// Every Cf_ struct in this file opens with this field. A C# struct with no StructLayout
        /// attribute is laid out sequentially, so functionID stays at offset zero in the marshaled
        /// block and tags which function the fields after it belong to. Inserting or reordering
        /// fields above it would shift every offset that the reader of the block relies on.
        /// </summary>
        public int functionID;
        /// <summary>
        /// Second field of every Cf_ struct, holding the byte size of the block. Nothing in these
        /// declarations fills it in, so the code that builds the struct must set it, for example
        /// from Marshal.SizeOf of the struct type, before handing the block's address on.
        /// </summary>
        public int structSize;
        /// <summary>
        /// Raw native problem pointer, not an XPRSprob wrapper. The managed
        /// ReviseModule_AddRowsCallback receives an XPRSprob in this position, so code passing
        /// between the two forms has to map this pointer to its wrapper object.
        /// </summary>
        public IntPtr prob;
        /// <summary>
        /// User context as an unmanaged pointer. The managed callback delegates declare the same
        /// argument as object, so an object has to be turned into a pointer on the way in, for
        /// example through a GCHandle, and recovered from it on the way back.
        /// </summary>
        public IntPtr vContext;
        /// <summary>
        /// Count of added rows, carried by value exactly as in ReviseModule_AddRowsDllDelegate.
        /// After the two header fields, the fields here follow that delegate's parameter order:
        /// prob, vContext, nRow, MessageBuffer.
        /// </summary>
        public int nRow;
        /// <summary>
        /// Native message buffer address. The managed ReviseModule_AddRowsCallback returns the
        /// message as out char[], so text a managed handler produces must be copied into this
        /// buffer. Its room is described only by the MessageBuffer entry of the matching
        /// Cf_ArrayArgSizes struct, not by anything in this block.
        /// </summary>
        public IntPtr MessageBuffer;
    }

    /// <summary>
    /// Argument block for the delete-columns revise callback: the two header fields, then the
    /// parameters of ReviseModule_DelColsDllDelegate in the same order, with the column list kept
    /// as a raw pointer.
    /// </summary>
    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_delcols
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        /// <summary>
        /// Number of column indices behind Cols. The managed ReviseModule_DelColsCallback receives
        /// the same list as int[], and an array built from Cols would hold exactly nCol elements.
        /// </summary>
        public int nCol;
        /// <summary>
        /// A plain pointer, so no length travels with it. nCol and the Cols entry of
        /// Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols are the only size information
        /// available for reading it.
        /// </summary>
        public IntPtr Cols;
        public IntPtr MessageBuffer;
    }

    /// <summary>
    /// Row counterpart of the delete-columns block. Rows and nRow take the places that Cols and
    /// nCol have there, matching ReviseModule_DelRowsDllDelegate parameter for parameter.
    /// </summary>
    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_delrows
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        public int nRow;
        /// <summary>
        /// Raw pointer to nRow row indices. Its size entry is the Rows field of
        /// Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows, which comes before the
        /// MessageBuffer entry just as here.
        /// </summary>
        public IntPtr Rows;
        public IntPtr MessageBuffer;
    }

    /// <summary>
    /// Argument block for the allow-change revise callback. Besides the usual header and
    /// prob/vContext pair, it carries the callback's own FunctionID argument and a message buffer,
    /// in the order of ReviseModule_IfAllowChangeDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        /// <summary>
        /// The capitalised FunctionID is the callback argument itself and is a different field from
        /// the lowercase functionID header. C# names are case-sensitive, so both can coexist, but
        /// writing one where the other is meant would tag the block with the wrong value or pass
        /// the wrong argument.
        /// </summary>
        public int FunctionID;
        public IntPtr MessageBuffer;
    }

    /// <summary>
    /// Argument block for the node-solve callback, following SolveNodeDllDelegate. The delegate's
    /// out parameters status and ifbasisloaded appear here as pointers, because a stored block can
    /// only hold the addresses they are written through.
    /// </summary>
    internal struct Cf_Args_XPRSCallbackFcn_solvenode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        /// <summary>
        /// Address where the status result goes. In SolveNodeDllDelegate the same slot is out int
        /// status, so producing a result through this block means writing an int through this
        /// pointer; ifbasisloaded on the next line works the same way.
        /// </summary>
        public IntPtr status;
        public IntPtr ifbasisloaded;
        /// <summary>
        /// First of four array pointers (solution, slacks, duals, reducedcosts), in the delegate's
        /// order. Their lengths are held only in the matching FlatArray fields of
        /// Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode.
        /// </summary>
        public IntPtr solution;
        public IntPtr slacks;
        public IntPtr duals;
        public IntPtr reducedcosts;
        /// <summary>
        /// Passed by value and placed last, matching the final int parameter of both
        /// SolveNodeDllDelegate and ReSolveNodeDllDelegate.
        /// </summary>
        public int IfHeuristic;
    }

    /// <summary>
    /// Argument block for the message-handler list getter of a ptb object. All the callback-array
    /// blocks that follow share this ten-field shape: header, owner pointer, delegate, context
    /// pointer, count address, capacity, then three parallel output arrays. They differ only in the
    /// delegate type.
    /// </summary>
    internal struct Cf_Args_XPRS_ptb_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        public IntPtr ptb;
        /// <summary>
        /// Typed as the Cdecl MsgHandlerDllDelegate. A delegate that is marshaled out becomes a
        /// function pointer, and that pointer stays valid only while the delegate object is still
        /// reachable from managed code.
        /// </summary>
        public DLLImports.MsgHandlerDllDelegate f_msghandler;
        public IntPtr p;
        /// <summary>
        /// Address of the returned callback count. The extern
        /// XPRS_ptb_getcbarraymsghandler_witharraysizes receives the same value as out int
        /// r_numCallbacks.
        /// </summary>
        public IntPtr r_numCallbacks;
        /// <summary>
        /// Capacity passed by value for the three arrays below. Keeping each array at least this
        /// long keeps the capacity consistent with the buffers actually supplied.
        /// </summary>
        public int maxNumCallbacks;
        /// <summary>
        /// Holds delegates in this struct, while the matching extern takes IntPtr[] r_cb_funcs.
        /// Entries written by native code are raw function pointers, which
        /// Marshal.GetDelegateForFunctionPointer can turn back into delegates when needed.
        /// </summary>
        public DLLImports.MsgHandlerDllDelegate[] r_cb_funcs;
        /// <summary>
        /// Context values parallel to r_cb_funcs: entry i belongs to function pointer i.
        /// </summary>
        public IntPtr[] r_cb_context_values;
        /// <summary>
        /// Priority values, the third parallel array. Index i in all three arrays refers to the
        /// same listed callback.
        /// </summary>
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Argument block for reading a ptb object's last error. The message code and a byte count come
    /// back through pointers, and the text comes back through a StringBuilder.
    /// </summary>
    internal struct Cf_Args_XPRS_ptb_getlasterror
    {
        public int functionID;
        public int structSize;
        public IntPtr pp;
        /// <summary>
        /// Address of the int message code. The extern XPRS_ptb_getlasterror_witharraysizes
        /// declares it as out int iMsgCode.
        /// </summary>
        public IntPtr iMsgCode;
        /// <summary>
        /// Output text buffer. Its usable room comes from the builder's Capacity, and that size is
        /// recorded in the _msg entry of Cf_ArrayArgSizes_XPRS_ptb_getlasterror.
        /// </summary>
        public StringBuilder _msg;
        /// <summary>
        /// Buffer size in bytes, passed by value. It should not exceed what the builder's capacity
        /// provides, since native code writing past a marshaled buffer overruns memory.
        /// </summary>
        public int _iStringBufferBytes;
        /// <summary>
        /// Address of a second byte count, separate from the by-value capacity above, so the two
        /// can be compared after the call.
        /// </summary>
        public IntPtr _iBytesInInternalString;
    }

    /// <summary>
    /// Argument block for the cache-file function: one input path string and one output path
    /// buffer, after the header.
    /// </summary>
    internal struct Cf_Args_XPRScachefile
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Input only. A string is marshaled as a read-only null-terminated copy, which is why it
        /// has no entry in Cf_ArrayArgSizes_XPRScachefile.
        /// </summary>
        public string _sRemotePath;
        /// <summary>
        /// Output path buffer. Unlike _sRemotePath, it has a size entry, _sCachedPath, in
        /// Cf_ArrayArgSizes_XPRScachefile, because it is written to rather than read.
        /// </summary>
        public StringBuilder _sCachedPath;
    }

    /// <summary>
    /// Argument block for the problem-database lookup: an input name, an output path buffer, the
    /// buffer's capacity by value, and an address for a second length.
    /// </summary>
    internal struct Cf_Args_XPRSfindprobdb
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Input name string. In these size structs, input strings never get a FlatArray entry;
        /// only writable buffers do.
        /// </summary>
        public string _sprobname;
        public StringBuilder _probfilepath;
        /// <summary>
        /// Capacity of _probfilepath, passed by value. Keep it no larger than the builder's real
        /// capacity.
        /// </summary>
        public int _iprobfilepathlen;
        /// <summary>
        /// Pointer to a separate int, kept apart from the by-value capacity above, so the length
        /// written back cannot be confused with the length passed in.
        /// </summary>
        public IntPtr _iprobfilepathlen_reqd;
    }

    /// <summary>
    /// Callback-array block for SLP data-parse handlers. It has the same ten-field shape as the
    /// message-handler block, but every delegate slot is typed SLPParseDataDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraySLPparsedata
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        /// <summary>
        /// SLPParseDataDllDelegate returns void and reports trouble only through its ref int
        /// iferror, so an entry here cannot signal anything through a return value.
        /// </summary>
        public DLLImports.SLPParseDataDllDelegate f_SLPparsedata;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SLPParseDataDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape for SLP formula-parse handlers. SLPParseFormulaDllDelegate differs from the data
    /// variant only by lacking the type and setname string parameters.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraySLPparseformula
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.SLPParseFormulaDllDelegate f_SLPparseformula;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SLPParseFormulaDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape for branch-filter handlers. BranchFilterDllDelegate takes only prob and vContext
    /// and returns nothing.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraybranchfilter
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.BranchFilterDllDelegate f_branchfilter;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.BranchFilterDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape for delete-node handlers. DeletenodeDllDelegate passes the node as a raw pointer,
    /// which the managed DeletenodeCallback sees as a Node.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraydelnode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.DeletenodeDllDelegate f_delnode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.DeletenodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape for estimate handlers. EstimateDllDelegate passes nine values by ref, so a listed
    /// handler can both read and overwrite each of them.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayestimate
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.EstimateDllDelegate f_estimate;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.EstimateDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape for global-log handlers, typed by GloballogDllDelegate, which takes prob and
    /// vContext and returns an int.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraygloballog
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.GloballogDllDelegate f_globallog;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.GloballogDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape for node re-solve handlers. ReSolveNodeDllDelegate extends SolveNodeDllDelegate
    /// with a leading reoptRound value and an extra ifchanged out parameter.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayresolvenode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReSolveNodeDllDelegate f_resolvenode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReSolveNodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape for add-columns revise handlers, whose delegate passes nCol and a message buffer
    /// pointer.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_addcols
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_AddColsDllDelegate f_revisemodule_addcols;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_AddColsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Add-rows variant of the same callback-array shape; it differs from the add-columns block
    /// only in its delegate type.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_addrows
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_AddRowsDllDelegate f_revisemodule_addrows;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_AddRowsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Delete-columns variant; its delegate type takes the extra raw Cols pointer.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_delcols
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_DelColsDllDelegate f_revisemodule_delcols;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_DelColsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Delete-rows variant, typed by ReviseModule_DelRowsDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_delrows
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_DelRowsDllDelegate f_revisemodule_delrows;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_DelRowsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Variant typed by ReviseModule_FixGobalsDllDelegate (the name is spelled that way
    /// throughout), whose handlers take only prob and vContext.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_fixglobals
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_FixGobalsDllDelegate f_revisemodule_fixglobals;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_FixGobalsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Allow-change variant, typed by the delegate that carries FunctionID and a message buffer.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_IfAllowChangeDllDelegate f_revisemodule_ifallowchange;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_IfAllowChangeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Names-changed variant; its handlers take only prob and vContext.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_nameschanged
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_NamesChangedDllDelegate f_revisemodule_nameschanged;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_NamesChangedDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Reset-problem variant; its delegate has the same two-pointer, int-returning shape as the
    /// names-changed one.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_resetprob
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_ResetProbDllDelegate f_revisemodule_resetprob;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_ResetProbDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Sepnode variant. SepnodeDllDelegate carries ifup as an int, while the managed
    /// SepnodeCallback declares it as bool, so listed native pointers follow the int form.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraysepnode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.SepnodeDllDelegate f_sepnode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SepnodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Solve-node variant, typed by SolveNodeDllDelegate with its two out ints and four array
    /// pointers.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraysolvenode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.SolveNodeDllDelegate f_solvenode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SolveNodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Argument block for listing the children of a node. It holds a node pointer in, and a count
    /// address plus an IntPtr[] of child handles out, with maxNumChildren as the capacity.
    /// </summary>
    internal struct Cf_Args_XPRSgetchildnodes
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr node;
        /// <summary>
        /// Address where the number of children is written. A single int, so it has no FlatArray
        /// entry in Cf_ArrayArgSizes_XPRSgetchildnodes.
        /// </summary>
        public IntPtr r_numChildren;
        public int maxNumChildren;
        /// <summary>
        /// The block's only array argument, and therefore the only entry, r_children, in its size
        /// struct. Its elements are pointer-sized handles.
        /// </summary>
        public IntPtr[] r_children;
    }

    /// <summary>
    /// Argument block for the working-directory query. It has no problem pointer, just a path
    /// buffer, its byte capacity and an address for a second length.
    /// </summary>
    internal struct Cf_Args_XPRSgetcwd
    {
        public int functionID;
        public int structSize;
        public StringBuilder path;
        /// <summary>
        /// Byte capacity of path, passed by value. It should match the room the StringBuilder
        /// provides.
        /// </summary>
        public int path_bytes;
        /// <summary>
        /// Address of a separate int, distinct from path_bytes, so capacity in and length out stay
        /// apart.
        /// </summary>
        public IntPtr path_bytes_reqd;
    }

    /// <summary>
    /// Argument block for reading entity data. It holds two count addresses and seven output
    /// arrays, each with a FlatArray entry in Cf_ArrayArgSizes_XPRSgetglobal in the same order.
    /// </summary>
    internal struct Cf_Args_XPRSgetglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        /// <summary>
        /// Addresses for two counts. Single values, so neither has a size entry; nsets on the next
        /// line works the same way.
        /// </summary>
        public IntPtr ngents;
        public IntPtr nsets;
        /// <summary>
        /// Entity types as characters. The extern bindings that read char data back mark such
        /// arrays [Out], because under the default ANSI marshaling a char[] is converted to
        /// one-byte characters and copied, not pinned.
        /// </summary>
        public char[] _sgtype;
        public int[] _mgcols;
        public double[] _dlim;
        public char[] _sstype;
        public int[] _msstart;
        public int[] _mscols;
        public double[] _dref;
    }

    /// <summary>
    /// Argument block for reading infeasible-set membership: two count addresses and two int
    /// arrays, the arrays being the only entries in Cf_ArrayArgSizes_XPRSgetiis.
    /// </summary>
    internal struct Cf_Args_XPRSgetiis
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        /// <summary>
        /// Single-int addresses for the column count and, on the next line, the row count.
        /// </summary>
        public IntPtr ncols;
        public IntPtr nrows;
        public int[] _miiscol;
        public int[] _miisrow;
    }

    /// <summary>
    /// Argument block for loading a whole model with entities. Its 17 array fields match, in order,
    /// the 17 FlatArray fields of Cf_ArrayArgSizes_XPRSloadglobal. The scalars prob, _sprobname,
    /// ncols, nrows, ngents and nsets have no size entries.
    /// </summary>
    internal struct Cf_Args_XPRSloadglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        /// <summary>
        /// Problem name as an input string; it is not sized, like every input string in these
        /// blocks.
        /// </summary>
        public string _sprobname;
        /// <summary>
        /// Scalar counts passed by value, placed between the name and the first model array as in
        /// the native argument order.
        /// </summary>
        public int ncols;
        public int nrows;
        /// <summary>
        /// First of the ten model arrays (_srowtypes through _dub). Each one maps to the
        /// identically named FlatArray in the size struct.
        /// </summary>
        public char[] _srowtypes;
        public double[] _drhs;
        public double[] _drange;
        public double[] _dobj;
        /// <summary>
        /// Int arrays _mstart, _mnel and _mrwind come together, followed by the double values in
        /// _dmatval.
        /// </summary>
        public int[] _mstart;
        public int[] _mnel;
        public int[] _mrwind;
        public double[] _dmatval;
        public double[] _dlb;
        public double[] _dub;
        /// <summary>
        /// Entity counts by value. They separate the model arrays above from the seven entity
        /// arrays below (_qgtype through _dref).
        /// </summary>
        public int ngents;
        public int nsets;
        public char[] _qgtype;
        public int[] _mgcols;
        public double[] _dlim;
        public char[] _stype;
        public int[] _msstart;
        public int[] _mscols;
        public double[] _dref;
    }

    /// <summary>
    /// Argument block for loading a model with quadratic objective, quadratic rows and entities.
    /// Its 25 array fields pair in order with the 25 FlatArray fields of
    /// Cf_ArrayArgSizes_XPRSloadqcqpglobal; field names mix underscore and plain styles, and both
    /// are used as they stand.
    /// </summary>
    internal struct Cf_Args_XPRSloadqcqpglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public string _sprobname;
        public int ncols;
        public int nrows;
        public char[] _srowtypes;
        public double[] _drhs;
        public double[] _drange;
        public double[] _dobj;
        public int[] _matbeg;
        public int[] _matcnt;
        public int[] _matrow;
        public double[] _dmatval;
        public double[] _dlb;
        public double[] _dub;
        /// <summary>
        /// Scalar count for the three quadratic-objective arrays that follow (_mqcol1, _mqcol2,
        /// _dqval).
        /// </summary>
        public int nquads;
        public int[] _mqcol1;
        public int[] _mqcol2;
        public double[] _dqval;
        /// <summary>
        /// Scalar count for the five qc arrays that follow; qmn itself has no size entry.
        /// </summary>
        public int qmn;
        public int[] qcrows;
        public int[] qcnquads;
        public int[] qcmqcol1;
        public int[] qcmqcol2;
        public double[] qcdqval;
        /// <summary>
        /// Entity counts again by value, ahead of the seven entity arrays beginning with qgtype.
        /// </summary>
        public int ngents;
        public int nsets;
        public char[] qgtype;
        public int[] mgcols;
        public double[] dlim;
        public char[] qstype;
        public int[] msstart;
        public int[] mscols;
        public double[] dref;
    }

    /// <summary>
    /// Argument block for the quadratic-objective load with entities. It is arranged like the
    /// global-load block plus nquads and three quadratic arrays, under different field names such
    /// as qsenx, rhsx and matind. Its 20 arrays pair with the 20 fields of
    /// Cf_ArrayArgSizes_XPRSloadqglobal.
    /// </summary>
    internal struct Cf_Args_XPRSloadqglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        /// <summary>
        /// Input problem name; no size entry.
        /// </summary>
        public string probname;
        public int ncols;
        public int nrows;
        /// <summary>
        /// First of ten model arrays, matching qsenx in the size struct.
        /// </summary>
        public char[] qsenx;
        public double[] rhsx;
        public double[] range;
        public double[] objx;
        public int[] matbeg;
        public int[] matcnt;
        public int[] matind;
        public double[] dmtval;
        public double[] bndl;
        public double[] bndu;
        public int nquads;
        public int[] mqcol1;
        public int[] mqcol2;
        public double[] dqval;
        public int ngents;
        public int nsets;
        public char[] qgtype;
        public int[] mgcols;
        public double[] dlim;
        public char[] qstype;
        public int[] msstart;
        public int[] mscols;
        public double[] dref;
    }

    /// <summary>
    /// Argument block for locking nodes: an IntPtr[] of node handles, their count, and a lock-kind
    /// flag.
    /// </summary>
    internal struct Cf_Args_XPRSlocknodes
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        /// <summary>
        /// Node handles as pointer-sized values; the only array here, so the only entry, nodes, in
        /// Cf_ArrayArgSizes_XPRSlocknodes.
        /// </summary>
        public IntPtr[] nodes;
        /// <summary>
        /// Number of handles in nodes, passed by value.
        /// </summary>
        public int numnodes;
        /// <summary>
        /// A 4-byte int rather than bool, so no boolean conversion applies. Zero and nonzero are
        /// the two cases.
        /// </summary>
        public int bIsWriteLock;
    }

    /// <summary>
    /// Argument block for setting branch cuts: a count and an IntPtr[] of cut handles.
    /// </summary>
    internal struct Cf_Args_XPRSsetbranchcuts
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public int nbcuts;
        /// <summary>
        /// The cut handle array. Because it is an array, it gets a FlatArray entry, mindex, in
        /// Cf_ArrayArgSizes_XPRSsetbranchcuts.
        /// </summary>
        public IntPtr[] mindex;
    }

    /// <summary>
    /// Argument block for storing bounds: a count nbnds and three parallel input arrays, plus
    /// mindex.
    /// </summary>
    internal struct Cf_Args_XPRSstorebounds
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public int nbnds;
        public int[] mcols;
        /// <summary>
        /// Bound types as chars, sitting between the column array mcols and the value array dbnd.
        /// </summary>
        public char[] qbtype;
        public double[] dbnd;
        /// <summary>
        /// A single IntPtr here, unlike the IntPtr[] mindex of the branch-cuts block. Being a
        /// single value, it has no entry in Cf_ArrayArgSizes_XPRSstorebounds, which lists only
        /// mcols, qbtype and dbnd.
        /// </summary>
        public IntPtr mindex;
    }

    /// <summary>
    /// Argument block for unlocking nodes, with fields identical to the lock block: handles, count
    /// and write-lock flag.
    /// </summary>
    internal struct Cf_Args_XPRSunlocknodes
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr[] nodes;
        public int numnodes;
        public int bIsWriteLock;
    }

    // Flat arrays (one per array argument of a function)

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_resolvenode
    {
        /// <summary>
        /// Array-size structs open with the same two header fields as the argument structs.
        /// XPRScf_getarraysizes takes a function ID plus two separate pointers named args and
        /// arraysizes, which is the same split these two families of structs make.
        /// </summary>
        public int functionID;
        public int structSize;
        /// <summary>
        /// One Cf_ArrayArgSizes_FlatArray per array argument, in the order those arguments appear
        /// in the callback signature: solution, slacks, duals, reducedcosts. Scalar and
        /// single-value pointer arguments get none.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray solution;
        public Cf_ArrayArgSizes_FlatArray slacks;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray reducedcosts;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addcols
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The add-columns callback's only array-like argument is MessageBuffer, so this is the
        /// struct's only entry.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addrows
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The add-rows sizes also hold just the message buffer, since nRow is a scalar.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Delete-columns sizes list Cols and then MessageBuffer, the same order the argument block
        /// and delegate use.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray Cols;
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Delete-rows sizes: Rows, then MessageBuffer.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray Rows;
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The allow-change sizes have only MessageBuffer; the callback's FunctionID is scalar.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Four entries for the solve-node arrays. status and ifbasisloaded address single ints, so
        /// they have no entries.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray solution;
        public Cf_ArrayArgSizes_FlatArray slacks;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray reducedcosts;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ptb_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The message-handler list sizes have three entries, one per parallel output array.
        /// r_numCallbacks addresses a single int and is left out.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ptb_getlasterror
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Only the text buffer is sized. The message-code and byte-count addresses point at single
        /// ints.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray _msg;
    }

    internal struct Cf_ArrayArgSizes_XPRScachefile
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Only the output path buffer is sized; the input path string is not.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray _sCachedPath;
    }

    internal struct Cf_ArrayArgSizes_XPRSfindprobdb
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Only the output path buffer of the lookup is sized.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray _probfilepath;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraySLPparsedata
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Same three entries as in every callback-array size struct: functions, contexts,
        /// priorities.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraySLPparseformula
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraybranchfilter
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraydelnode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayestimate
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraygloballog
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayresolvenode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_addcols
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_addrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_delcols
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_delrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_fixglobals
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_nameschanged
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_resetprob
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraysepnode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraysolvenode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetchildnodes
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Only the child-handle array is sized.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_children;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcwd
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Only the path buffer is sized.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray path;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetglobal
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Seven entries, in the order of the argument block's seven arrays.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray _sgtype;
        public Cf_ArrayArgSizes_FlatArray _mgcols;
        public Cf_ArrayArgSizes_FlatArray _dlim;
        public Cf_ArrayArgSizes_FlatArray _sstype;
        public Cf_ArrayArgSizes_FlatArray _msstart;
        public Cf_ArrayArgSizes_FlatArray _mscols;
        public Cf_ArrayArgSizes_FlatArray _dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetiis
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Two entries, one per index array.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray _miiscol;
        public Cf_ArrayArgSizes_FlatArray _miisrow;
    }

    internal struct Cf_ArrayArgSizes_XPRSloadglobal
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// First of 17 entries, one per array field of Cf_Args_XPRSloadglobal, in the same order.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray _srowtypes;
        public Cf_ArrayArgSizes_FlatArray _drhs;
        public Cf_ArrayArgSizes_FlatArray _drange;
        public Cf_ArrayArgSizes_FlatArray _dobj;
        public Cf_ArrayArgSizes_FlatArray _mstart;
        public Cf_ArrayArgSizes_FlatArray _mnel;
        public Cf_ArrayArgSizes_FlatArray _mrwind;
        public Cf_ArrayArgSizes_FlatArray _dmatval;
        public Cf_ArrayArgSizes_FlatArray _dlb;
        public Cf_ArrayArgSizes_FlatArray _dub;
        public Cf_ArrayArgSizes_FlatArray _qgtype;
        public Cf_ArrayArgSizes_FlatArray _mgcols;
        public Cf_ArrayArgSizes_FlatArray _dlim;
        public Cf_ArrayArgSizes_FlatArray _stype;
        public Cf_ArrayArgSizes_FlatArray _msstart;
        public Cf_ArrayArgSizes_FlatArray _mscols;
        public Cf_ArrayArgSizes_FlatArray _dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSloadqcqpglobal
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _srowtypes;
        public Cf_ArrayArgSizes_FlatArray _drhs;
        public Cf_ArrayArgSizes_FlatArray _drange;
        public Cf_ArrayArgSizes_FlatArray _dobj;
        public Cf_ArrayArgSizes_FlatArray _matbeg;
        public Cf_ArrayArgSizes_FlatArray _matcnt;
        public Cf_ArrayArgSizes_FlatArray _matrow;
        public Cf_ArrayArgSizes_FlatArray _dmatval;
        public Cf_ArrayArgSizes_FlatArray _dlb;
        public Cf_ArrayArgSizes_FlatArray _dub;
        public Cf_ArrayArgSizes_FlatArray _mqcol1;
        public Cf_ArrayArgSizes_FlatArray _mqcol2;
        public Cf_ArrayArgSizes_FlatArray _dqval;
        /// <summary>
        /// First of the five qc entries. Like the argument block, this struct mixes plain and
        /// underscore names, and both are used as they stand.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray qcrows;
        public Cf_ArrayArgSizes_FlatArray qcnquads;
        public Cf_ArrayArgSizes_FlatArray qcmqcol1;
        public Cf_ArrayArgSizes_FlatArray qcmqcol2;
        public Cf_ArrayArgSizes_FlatArray qcdqval;
        public Cf_ArrayArgSizes_FlatArray qgtype;
        public Cf_ArrayArgSizes_FlatArray mgcols;
        public Cf_ArrayArgSizes_FlatArray dlim;
        public Cf_ArrayArgSizes_FlatArray qstype;
        public Cf_ArrayArgSizes_FlatArray msstart;
        public Cf_ArrayArgSizes_FlatArray mscols;
        public Cf_ArrayArgSizes_FlatArray dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSloadqglobal
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// First of 20 entries, mirroring the arrays of Cf_Args_XPRSloadqglobal field for field.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray qsenx;
        public Cf_ArrayArgSizes_FlatArray rhsx;
        public Cf_ArrayArgSizes_FlatArray range;
        public Cf_ArrayArgSizes_FlatArray objx;
        public Cf_ArrayArgSizes_FlatArray matbeg;
        public Cf_ArrayArgSizes_FlatArray matcnt;
        public Cf_ArrayArgSizes_FlatArray matind;
        public Cf_ArrayArgSizes_FlatArray dmtval;
        public Cf_ArrayArgSizes_FlatArray bndl;
        public Cf_ArrayArgSizes_FlatArray bndu;
        public Cf_ArrayArgSizes_FlatArray mqcol1;
        public Cf_ArrayArgSizes_FlatArray mqcol2;
        public Cf_ArrayArgSizes_FlatArray dqval;
        public Cf_ArrayArgSizes_FlatArray qgtype;
        public Cf_ArrayArgSizes_FlatArray mgcols;
        public Cf_ArrayArgSizes_FlatArray dlim;
        public Cf_ArrayArgSizes_FlatArray qstype;
        public Cf_ArrayArgSizes_FlatArray msstart;
        public Cf_ArrayArgSizes_FlatArray mscols;
        public Cf_ArrayArgSizes_FlatArray dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSlocknodes
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Only the handle array is sized; numnodes and bIsWriteLock are scalars.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray nodes;
    }

    internal struct Cf_ArrayArgSizes_XPRSsetbranchcuts
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// mindex is sized here because in the branch-cuts argument block it is an IntPtr[], not a
        /// single pointer.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray mindex;
    }

    internal struct Cf_ArrayArgSizes_XPRSstorebounds
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Three entries: mcols, qbtype and dbnd. The single IntPtr mindex of the argument block
        /// has none.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray mcols;
        public Cf_ArrayArgSizes_FlatArray qbtype;
        public Cf_ArrayArgSizes_FlatArray dbnd;
    }

    internal struct Cf_ArrayArgSizes_XPRSunlocknodes
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// Unlock sizes match the lock sizes: only nodes.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray nodes;
    }

    // Callback delegates using custom managed argument types

    internal delegate int ReviseModule_IfAllowChangeCallback(XPRSprob prob, object vContext, int FunctionID, out char[] MessageBuffer);
    /// <summary>
    /// Managed add-rows revise callback: prob as XPRSprob, context as object, nRow, and an out
    /// char[] message. C# requires every return path to assign MessageBuffer, even if only to null.
    /// </summary>
    internal delegate int ReviseModule_AddRowsCallback(XPRSprob prob, object vContext, int nRow, out char[] MessageBuffer);
    /// <summary>
    /// Delete-rows form with the row list as int[]. The native form passes a raw pointer, so the
    /// array has to be built by copying nRow ints before the handler runs.
    /// </summary>
    internal delegate int ReviseModule_DelRowsCallback(XPRSprob prob, object vContext, int nRow, int[] Rows, out char[] MessageBuffer);
    /// <summary>
    /// Add-columns counterpart of the add-rows delegate, taking nCol in place of nRow.
    /// </summary>
    internal delegate int ReviseModule_AddColsCallback(XPRSprob prob, object vContext, int nCol, out char[] MessageBuffer);
    /// <summary>
    /// Delete-columns form. Cols arrives as a managed int[], whose length comes from copying nCol
    /// entries out of the native pointer.
    /// </summary>
    internal delegate int ReviseModule_DelColsCallback(XPRSprob prob, object vContext, int nCol, int[] Cols, out char[] MessageBuffer);
    /// <summary>
    /// Managed counterpart of ReviseModule_FixGobalsDllDelegate, name kept as spelled. It takes
    /// only the wrapped problem and context and returns an int.
    /// </summary>
    internal delegate int ReviseModule_FixGobalsCallback(XPRSprob prob, object vContext);
    /// <summary>
    /// Names-changed handler with the same two-argument, int-returning shape.
    /// </summary>
    internal delegate int ReviseModule_NamesChangedCallback(XPRSprob prob, object vContext);
    /// <summary>
    /// Reset-problem handler with the same two-argument, int-returning shape.
    /// </summary>
    internal delegate int ReviseModule_ResetProbCallback(XPRSprob prob, object vContext);
    /// <summary>
    /// Managed re-solve handler. Three out ints must be assigned before returning; the four
    /// double[] arrays replace the IntPtr arguments of ReSolveNodeDllDelegate, and IfHeuristic
    /// stays a plain int at the end.
    /// </summary>
    internal delegate int ReSolveNodeCallback(XPRSprob prob, object vContext, int reoptRound, out int status, out int ifchanged, out int ifbasisloaded, double[] solution, double[] slacks, double[] duals, double[] reducedcosts, int IfHeuristic);
    /// <summary>
    /// Delete-node handler returning nothing. The native IntPtr node arrives here as a Node object.
    /// </summary>
    internal delegate void DeletenodeCallback(XPRSprob prob, object vContext, Node node);
    /// <summary>
    /// Public estimate handler whose nine ref parameters mirror EstimateDllDelegate one for one.
    /// Changes a handler makes to them can be passed back to the native refs unchanged.
    /// </summary>
    public delegate int EstimateCallback(XPRSprob prob, object vContext, ref int iglsel, ref int iprio, ref double degbest, ref double degworst, ref double curval, ref int ifupx, ref int nglinf, ref double degsum, ref int nbr);
    /// <summary>
    /// Public global-log handler taking the wrapped problem and context and returning an int.
    /// </summary>
    public delegate int GloballogCallback(XPRSprob prob, object vContext);
    /// <summary>
    /// Internal branch-filter handler with no return value, managed form of
    /// BranchFilterDllDelegate.
    /// </summary>
    internal delegate void BranchFilterCallback(XPRSprob prob, object vContext);
    /// <summary>
    /// Public sepnode handler. ifup is bool here but int in SepnodeDllDelegate, so going from
    /// native to managed means treating nonzero as true.
    /// </summary>
    public delegate int SepnodeCallback(XPRSprob prob, object vContext, int ibr, int iglsel, bool ifup, double curval);

    #endregion

    /// <summary>
    /// The P/Invoke layer: every entry point of the native optimizer library <c>xprs</c>
    /// and the delegate types of the native callbacks.
    /// </summary>
    internal static class DLLImports
    {
        /// <summary>
        /// Library name used by every DllImport below. The runtime resolves it lazily, at the first
        /// call to any of these externs, trying platform-specific prefixes and extensions while
        /// probing. A DllNotFoundException is thrown at that first call, not when the class is
        /// first touched.
        /// </summary>
        internal const string XPRSLIB = "xprs";

        #region Callback delegates
        /// <summary>
        /// Every callback delegate in this region carries this attribute, so the thunk made when it
        /// is passed to native code uses cdecl. Without it the platform default applies (stdcall on
        /// 32-bit Windows), and a mismatch on 32-bit x86 corrupts the stack. AfterInvertDllDelegate
        /// itself takes a problem and a context pointer and returns nothing.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void AfterInvertDllDelegate(IntPtr cbprob, IntPtr vContext);
        /// <summary>
        /// Same void, two-pointer shape. The second parameter is named cbdata, the name the
        /// XPRSaddcbafterobjective registration uses for its context argument.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void AfterObjectiveDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// ref int p_action is a pointer to an int owned by the caller. The handler reads its
        /// current value, and an assignment writes straight into that int.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void BarIterationDllDelegate(IntPtr cbprob, IntPtr cbdata, ref int p_action);
        /// <summary>
        /// Returns an int that goes straight back to the native caller. As with every int-returning
        /// callback here, that value is the handler's only direct reply.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int BarlogDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Three raw pointers (evp, var, link) after the problem and context; none is converted to
        /// a managed type.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int BclDelVarDllDelegate(IntPtr cbprob, IntPtr vContext, IntPtr evp, IntPtr var, IntPtr link);
        /// <summary>
        /// errtext is declared as string. On each invocation the marshaler builds a new managed
        /// string from the native ANSI text, so the handler may keep it after returning without
        /// touching native memory.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int BclErrDllDelegate(IntPtr cbprob, IntPtr vContext, int errnum, int type, string errtext);
        /// <summary>
        /// Message-only variant: problem, context and one string, converted from ANSI at each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int BclMsgDllDelegate(IntPtr cbprob, IntPtr vContext, string msgtext);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void BeforeObjectiveDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Void, two-pointer shape like the other before/after notifications.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void BeforeSolveDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void BranchFilterDllDelegate(IntPtr prob, IntPtr vContext);
        /// <summary>
        /// First parameter is globenv rather than a problem. callback_name comes as a managed
        /// string, while the new function and context values stay raw pointers, not delegates.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void CallbackAddedDllDelegate(IntPtr globenv, IntPtr vContext, IntPtr src_obj, string callback_name, IntPtr new_function_pointer, IntPtr new_user_context);
        /// <summary>
        /// Mirror of the added-callback delegate, with old_ pointers in place of new_ ones.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void CallbackRemovedDllDelegate(IntPtr globenv, IntPtr vContext, IntPtr src_obj, string callback_name, IntPtr old_function_pointer, IntPtr old_user_context);
        /// <summary>
        /// out IntPtr p_newbranch: C# forces every path through the handler to assign it, and
        /// IntPtr.Zero is the value that marshals as a null pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ChangeBranchObjectDllDelegate(IntPtr cbprob, IntPtr cbdata, IntPtr branch, out IntPtr p_newbranch);
        /// <summary>
        /// Int-returning, two-pointer shape with no outputs besides the return value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int CheckTimeDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Two ref ints and a ref double. All three arrive holding the caller's current values and
        /// can be overwritten in place.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ChgbranchDllDelegate(IntPtr cbprob, IntPtr cbdata, ref int p_entity, ref int p_up, ref double p_estdeg);
        /// <summary>
        /// Single ref int p_node, read and writable through the pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ChgnodeDllDelegate(IntPtr cbprob, IntPtr cbdata, ref int p_node);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ComputeRestartDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// ifxpresscuts arrives by value; only p_action is writable.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void CutRoundDllDelegate(IntPtr cbprob, IntPtr cbdata, int ifxpresscuts, ref int p_action);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int CutlogDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int CutmgrDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Native form of the delete-node callback; the node is a raw pointer that the managed
        /// DeletenodeCallback receives as a Node.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void DeletenodeDllDelegate(IntPtr prob, IntPtr vContext, IntPtr node);
        /// <summary>
        /// Native form of EstimateCallback: raw problem and context pointers followed by the same
        /// nine ref parameters in the same order.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int EstimateDllDelegate(IntPtr prob, IntPtr vContext, ref int iglsel, ref int iprio, ref double degbest, ref double degworst, ref double curval, ref int ifupx, ref int nglinf, ref double degsum, ref int nbr);
        /// <summary>
        /// Four ref doubles, each readable and writable through its pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void GapNotifyDllDelegate(IntPtr cbprob, IntPtr cbdata, ref double p_relgapnotifytarget, ref double p_absgapnotifytarget, ref double p_absgapnotifyobjtarget, ref double p_absgapnotifyboundtarget);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int GloballogDllDelegate(IntPtr prob, IntPtr vContext);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void InfnodeDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// line is a raw pointer, so text has to be read or written with Marshal copy methods. len
        /// is a ref int that the handler can both read and update.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void InputDllDelegate(IntPtr cbprob, IntPtr vContext, IntPtr line, ref int len);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void IntsolDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int LplogDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// msg is converted from a null-terminated native string when the handler is called. msglen
        /// arrives separately and is not used by that conversion, which reads up to the terminator.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void MessageDllDelegate(IntPtr cbprob, IntPtr cbdata, string msg, int msglen, int msgtype);
        /// <summary>
        /// Solution-enumeration handler. It takes four raw pointers, ref int nMaxSols, a raw x_Zb
        /// pointer whose element count is nCols, the objective by value, and three refs the handler
        /// may overwrite: dModifiedObject and two int flags.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int MipSolEnumHandlerDllDelegate(IntPtr mse, IntPtr prob, IntPtr msp, IntPtr vContext, ref int nMaxSols, IntPtr x_Zb, int nCols, double dMipObject, ref double dModifiedObject, ref int bRejectSoln, ref int bUpdateMipAbsCutOffOnCurrentSet);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void MipThreadDestroyDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Adds a third pointer, threadprob, to the usual problem and context pair; nothing is
        /// wrapped.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void MipThreadDllDelegate(IntPtr cbprob, IntPtr cbdata, IntPtr threadprob);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int MiplogDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// jobdata stays a raw pointer, jobdesc becomes a managed string, and out int p_status must
        /// be assigned on every return path.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int MsJobEndDllDelegate(IntPtr cbprob, IntPtr cbdata, IntPtr jobdata, string jobdesc, out int p_status);
        /// <summary>
        /// Same parameter shape and assignment rule as the job-end delegate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int MsJobStartDllDelegate(IntPtr cbprob, IntPtr cbdata, IntPtr jobdata, string jobdesc, out int p_status);
        /// <summary>
        /// Like the job delegates but without an out status; the int return is the only reply.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int MsWinnerDllDelegate(IntPtr cbprob, IntPtr cbdata, IntPtr jobdata, string jobdesc);
        /// <summary>
        /// Compares two solutions, each given by id, element count, objective, a values pointer and
        /// a sparse-index pointer, with nCols shared. out double dDiffMetric must be assigned
        /// before returning.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int MseGetSolutionDiffDllDelegate(IntPtr mse, IntPtr vContext, int nCols, int iSolutionId_1, int iElemCount_1, double dMipObj_1, IntPtr Vals_1, IntPtr iSparseIndices_1, int iSolutionId_2, int iElemCount_2, double dMipObj_2, IntPtr Vals_2, IntPtr iSparseIndices_2, out double dDiffMetric);
        /// <summary>
        /// First parameter is a bare IntPtr named xprsobj, so this one delegate type serves the
        /// message-handler registrations of every object kind below (bo, ge, mse, msp, nml, ptb,
        /// pwq and problem). msg is converted from ANSI at each call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int MsgHandlerDllDelegate(IntPtr xprsobj, IntPtr cbdata, IntPtr thread, string msg, int msgtype, int msgcode);
        /// <summary>
        /// Three ints by value: parent node, node and branch.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void NewnodeDllDelegate(IntPtr cbprob, IntPtr cbdata, int parentnode, int node, int branch);
        /// <summary>
        /// Column and row indices by value, int return.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpCoefEvalErrorDllDelegate(IntPtr cbprob, IntPtr cbdata, int col, int row);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpDestroyDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpInterruptDllDelegate(IntPtr cbprob, IntPtr vContext);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpMessageDllDelegate(IntPtr cbprob, IntPtr cbdata, string msg, int msglen, int msgtype);
        /// <summary>
        /// out int p_infeasible must be assigned on every path before returning, and the int return
        /// goes back as well.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpOptNodeDllDelegate(IntPtr cbprob, IntPtr cbdata, out int p_infeasible);
        /// <summary>
        /// Same out-flag rule as the optnode variant.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpPrenodeDllDelegate(IntPtr cbprob, IntPtr cbdata, out int p_infeasible);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpPresolvedDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpSlpEndDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Same out-flag rule: p_infeasible must be assigned on every path.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpSlpNodeDllDelegate(IntPtr cbprob, IntPtr cbdata, out int p_infeasible);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpSlpStartDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// UFCallPackage is an opaque pointer placed between the problem and the context, in that
        /// order.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int NlpUFCallWrapperDllDelegate(IntPtr cbprob, IntPtr UFCallPackage, IntPtr vContext);
        /// <summary>
        /// Void handler receiving one node number by value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void NodeDropDllDelegate(IntPtr cbprob, IntPtr vContext, int nodnum);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void NodeLPSolvedDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void NodecutoffDllDelegate(IntPtr cbprob, IntPtr cbdata, int node);
        /// <summary>
        /// Global-environment notification carrying the old object pointer and an int flag,
        /// was_user_object, with no boolean conversion.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ObjectDestroyedDllDelegate(IntPtr globenv, IntPtr vContext, IntPtr old_obj_pointer, int was_user_object);
        /// <summary>
        /// Void handler, but out int p_infeasible still has to be assigned before returning.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void OptnodeDllDelegate(IntPtr cbprob, IntPtr cbdata, out int p_infeasible);
        /// <summary>
        /// Worker-queue delegates take parman first in place of a problem. This one adds a
        /// per-worker data pointer by value and returns an int.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_DeleteWorkerDllDelegate(IntPtr parman, IntPtr vContext, IntPtr cbWorkerData);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_ErrorDllDelegate(IntPtr parman, IntPtr vContext, IntPtr cbWorkerData);
        /// <summary>
        /// p_cbParentData comes by value, while p_cbChildData is a ref IntPtr, so a handler can
        /// store a new pointer into it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_SetupWorkerInParentDllDelegate(IntPtr parman, IntPtr vContext, IntPtr p_cbParentData, ref IntPtr p_cbChildData);
        /// <summary>
        /// ref IntPtr p_cbWorkerData lets the handler set the per-worker pointer on the thread
        /// side.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_SetupWorkerInThreadDllDelegate(IntPtr parman, IntPtr vContext, ref IntPtr p_cbWorkerData);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_WorkCheckDllDelegate(IntPtr parman, IntPtr vContext);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_WorkDoneDllDelegate(IntPtr parman, IntPtr vContext, IntPtr cbWorkerData);
        /// <summary>
        /// ref int iHasJob is the writable reply besides the int return.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_WorkRequestDllDelegate(IntPtr parman, IntPtr vContext, IntPtr cbWorkerData, ref int iHasJob);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int PWQ_WorkerDllDelegate(IntPtr parman, IntPtr vContext, IntPtr cbWorkerData);
        /// <summary>
        /// soltype by value, plus ref int p_reject and ref double p_cutoff, both writable.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void PreIntsolDllDelegate(IntPtr cbprob, IntPtr cbdata, int soltype, ref int p_reject, ref double p_cutoff);
        /// <summary>
        /// Void, with an out int that must be assigned on every path.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void PrenodeDllDelegate(IntPtr cbprob, IntPtr cbdata, out int p_infeasible);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void PresolveDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Native re-solve form: three out ints, then four raw array pointers with no lengths in
        /// the signature, then IfHeuristic.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReSolveNodeDllDelegate(IntPtr prob, IntPtr vContext, int reoptRound, out int status, out int ifchanged, out int ifbasisloaded, IntPtr solution, IntPtr slacks, IntPtr duals, IntPtr reducedcosts, int IfHeuristic);
        /// <summary>
        /// Add-columns revise delegate: count by value and a raw message buffer pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_AddColsDllDelegate(IntPtr prob, IntPtr vContext, int nCol, IntPtr MessageBuffer);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_AddRowsDllDelegate(IntPtr prob, IntPtr vContext, int nRow, IntPtr MessageBuffer);
        /// <summary>
        /// Delete-columns revise delegate. Cols is a raw pointer whose element count is nCol.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_DelColsDllDelegate(IntPtr prob, IntPtr vContext, int nCol, IntPtr Cols, IntPtr MessageBuffer);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_DelRowsDllDelegate(IntPtr prob, IntPtr vContext, int nRow, IntPtr Rows, IntPtr MessageBuffer);
        /// <summary>
        /// Name kept as spelled; two pointers in, int out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_FixGobalsDllDelegate(IntPtr prob, IntPtr vContext);
        /// <summary>
        /// FunctionID by value and a raw message buffer, mirrored by the allow-change argument
        /// block.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_IfAllowChangeDllDelegate(IntPtr prob, IntPtr vContext, int FunctionID, IntPtr MessageBuffer);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_NamesChangedDllDelegate(IntPtr prob, IntPtr vContext);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int ReviseModule_ResetProbDllDelegate(IntPtr prob, IntPtr vContext);
        /// <summary>
        /// Three strings (type, setname, record) each converted from ANSI per call. ref int iferror
        /// is the only channel back, since the delegate returns void.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SLPParseDataDllDelegate(IntPtr prob, IntPtr vContext, string type, string setname, int jcol, int irow, string record, ref int iferror);
        /// <summary>
        /// Formula variant: column, row and record string; iferror is again the only output.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void SLPParseFormulaDllDelegate(IntPtr prob, IntPtr vContext, int jcol, int irow, string record, ref int iferror);
        /// <summary>
        /// Native sepnode form with ifup as an int; the managed SepnodeCallback uses bool for the
        /// same slot.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SepnodeDllDelegate(IntPtr prob, IntPtr vContext, int ibr, int iglsel, int ifup, double curval);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpCascadeEndDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpCascadeStartDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// Column index by value, int return.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpCascadeVarDllDelegate(IntPtr cbprob, IntPtr cbdata, int col);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpCascadeVarFailDllDelegate(IntPtr cbprob, IntPtr cbdata, int col);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpConstructDllDelegate(IntPtr cbprob, IntPtr cbdata);
        /// <summary>
        /// out double p_value must be assigned. lb and ub arrive by value after it, so they can be
        /// read but not changed.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpDrColDllDelegate(IntPtr cbprob, IntPtr data, int col, int detcol, double detval, out double p_value, double lb, double ub);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpIntSolDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpIterEndDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpIterStartDllDelegate(IntPtr cbprob, IntPtr cbdata);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpIterVarDllDelegate(IntPtr cbprob, IntPtr cbdata, int col);
        /// <summary>
        /// ref int ifrepeat is readable and writable; the int return is separate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SlpPreUpdateLinearizationDllDelegate(IntPtr cbprob, IntPtr cbdata, ref int ifrepeat);
        /// <summary>
        /// Native node-solve form: two out ints that must be assigned, four raw array pointers, and
        /// IfHeuristic.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int SolveNodeDllDelegate(IntPtr prob, IntPtr vContext, out int status, out int ifbasisloaded, IntPtr solution, IntPtr slacks, IntPtr duals, IntPtr reducedcosts, int IfHeuristic);
        /// <summary>
        /// Bound index by value. Besides any registration, this type is passed directly to
        /// XPRSstrongbranchcb_witharraysizes and XPRSrepairweightedinfeasboundscb_witharraysizes.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate int StrongBranchSolveDllDelegate(IntPtr cbprob, IntPtr cbdata, int bndidx);
        /// <summary>
        /// Global-environment thread notification with an int isThreadStart flag and a thread-owner
        /// pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ThreadEventDllDelegate(IntPtr globenv, IntPtr vContext, IntPtr thread_owner, int isThreadStart);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void TreeRestartDllDelegate(IntPtr cbprob, IntPtr vContext);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void TreeSavedMemoryDllDelegate(IntPtr cbprob, IntPtr vContext);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void TreeSavingMemoryDllDelegate(IntPtr cbprob, IntPtr vContext);
        /// <summary>
        /// Adds num_tree_threads by value to the usual pair of pointers.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void TreeStartDllDelegate(IntPtr cbprob, IntPtr vContext, int num_tree_threads);
        /// <summary>
        /// solname is converted from ANSI per call; status arrives by value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void UserSolNotifyDllDelegate(IntPtr cbprob, IntPtr cbdata, string solname, int status);
        #endregion

        #region Functions
        /// <summary>
        /// First extern. Every extern here returns int, passed back unchanged, and the runtime
        /// raises no exception for a nonzero value, so callers must test it; a symbol absent from
        /// the library raises EntryPointNotFoundException on first call. In this one, the char[]
        /// bndtype has no [Out], so it is copied to native as one-byte ANSI chars and not copied
        /// back. The int[] and double[] arrays are blittable and pinned, and each array is followed
        /// by a long size, which is 64 bits on every platform.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_addbounds_witharraysizes(IntPtr bo, int branch, int nbounds, char[] bndtype, long bndtype_size, int[] colind, long colind_size, double[] bndval, long bndval_size);
        /// <summary>
        /// Takes only a branch-object handle and a count by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_addbranches(IntPtr bo, int nbranches);
        /// <summary>
        /// The delegate is marshaled to a thunk for this call, but the runtime does not keep the
        /// delegate alive after the call returns. The caller must hold a reference for as long as
        /// native code may invoke it, and pass the same instance to XPRS_bo_removecbmsghandler so
        /// the same pointer is produced.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_addcbmsghandler(IntPtr bo, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        /// <summary>
        /// cutind is an IntPtr[] of pointer-sized cut handles, pinned like the other blittable
        /// arrays.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_addcuts_witharraysizes(IntPtr bo, int branch, int ncuts, IntPtr[] cutind, long cutind_size);
        /// <summary>
        /// nrows and ncoefs by value, then five arrays each followed by its long size. The char[]
        /// rowtype is an input only.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_addrows_witharraysizes(IntPtr bo, int branch, int nrows, int ncoefs, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, int[] start, long start_size, int[] colind, long colind_size, double[] rowcoef, long rowcoef_size);
        /// <summary>
        /// out IntPtr boptr receives the new handle, and isoriginal is an int flag. A handle
        /// created here is released through XPRS_bo_destroy.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_create(out IntPtr boptr, IntPtr obj, int isoriginal);
        /// <summary>
        /// Second creation path, from a column index. The new handle comes back through out IntPtr.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_createfromglobal(out IntPtr newbranch, IntPtr obj, int icol);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_destroy(IntPtr bo);
        /// <summary>
        /// bndtype is [Out] char[], so the one-byte chars written natively are widened back into
        /// the managed array after the call. The int[] and double[] outputs need no attribute
        /// because they are pinned. maxbounds gives the capacity, and out p_nbounds the count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_getbounds_witharraysizes(IntPtr bo, int branch, out int p_nbounds, int maxbounds, [Out] char[] bndtype, long bndtype_size, int[] colind, long colind_size, double[] bndval, long bndval_size);
        /// <summary>
        /// Count of branches through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_getbranches(IntPtr bo, out int p_nbranches);
        /// <summary>
        /// Three output arrays (function pointers, contexts, priorities) are pinned, so native
        /// writes land directly in them. Passing null for msghandler marshals as a null pointer.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_getcbarraymsghandler_witharraysizes(IntPtr bo, DLLImports.MsgHandlerDllDelegate msghandler, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        /// <summary>
        /// Branch-object id through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_getid(IntPtr bo, out int p_id);
        /// <summary>
        /// The StringBuilder needs a capacity that covers both msg_size and maxbytes. Code and byte
        /// count come back through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_getlasterror_witharraysizes(IntPtr bo, out int p_msgcode, StringBuilder msg, long msg_size, int maxbytes, out int p_nbytes);
        /// <summary>
        /// Returns a raw problem pointer through out IntPtr r_prob, not an XPRSprob.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_getprob(IntPtr ptr, out IntPtr r_prob);
        /// <summary>
        /// Two capacity/count pairs: maxrows with p_nrows, and maxcoefs with p_ncoefs. rowtype is
        /// [Out] so its chars come back.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_getrows_witharraysizes(IntPtr bo, int branch, out int p_nrows, int maxrows, out int p_ncoefs, int maxcoefs, [Out] char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, int[] start, long start_size, int[] colind, long colind_size, double[] rowcoef, long rowcoef_size);
        /// <summary>
        /// Must receive the same delegate instance that was registered; a new delegate around the
        /// same method marshals to a different thunk.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_removecbmsghandler(IntPtr bo, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        /// <summary>
        /// Branch index by value on a branch-object handle.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_setpreferredbranch(IntPtr bo, int branch);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_setpriority(IntPtr bo, int priority);
        /// <summary>
        /// Status comes back through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_store(IntPtr bo, out int p_status);
        /// <summary>
        /// Same shape as the store call: handle in, out int status.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_bo_validate(IntPtr bo, out int p_status);
        /// <summary>
        /// Combined attribute through out double and branch count through out int. ibranchspace is
        /// the capacity of dattrbranch.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_branch_calculateattribute_witharraysizes(IntPtr prob, int icand, int iattr, out double p_dattrcombined, out int p_nbranches, int ibranchspace, double[] dattrbranch, long dattrbranch_size);
        /// <summary>
        /// icandspace is the capacity of the two int output arrays, and p_ncand the count written.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_branch_getcandidatelist_witharraysizes(IntPtr prob, out int p_ncand, int icandspace, int[] mcandidx, long mcandidx_size, int[] mcandtype, long mcandtype_size);
        /// <summary>
        /// Takes no object handle, so whatever it registers is not tied to any particular problem.
        /// The same delegate-lifetime rule applies.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_addcbmsghandler(DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        /// <summary>
        /// Global registration for object-destroyed notifications, with priority by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_addcbobject_destroyed(DLLImports.ObjectDestroyedDllDelegate f_objectDestroyed, IntPtr cbdata, int priority);
        /// <summary>
        /// Global registration for thread events.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_addcbthread_event(DLLImports.ThreadEventDllDelegate f_threadEvent, IntPtr cbdata, int priority);
        /// <summary>
        /// Global registration for callback-added notifications; its companion for removals
        /// follows.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_addcbuser_callback_added(DLLImports.CallbackAddedDllDelegate f_callbackAdded, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_addcbuser_callback_removed(DLLImports.CallbackRemovedDllDelegate f_callbackRemoved, IntPtr cbdata, int priority);
        /// <summary>
        /// Same output-array pattern as the per-object getters, without an object pointer. The
        /// arrays are named r_callbacks and r_context_values here.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getcbarraymsghandler_witharraysizes(DLLImports.MsgHandlerDllDelegate msghandler, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_callbacks, long r_callbacks_size, IntPtr[] r_context_values, long r_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getcbarrayobject_destroyed_witharraysizes(DLLImports.ObjectDestroyedDllDelegate object_destroyed, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_callbacks, long r_callbacks_size, IntPtr[] r_context_values, long r_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getcbarraythread_event_witharraysizes(DLLImports.ThreadEventDllDelegate thread_event, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_callbacks, long r_callbacks_size, IntPtr[] r_context_values, long r_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getcbarrayuser_callback_added_witharraysizes(DLLImports.CallbackAddedDllDelegate callback_added, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_callbacks, long r_callbacks_size, IntPtr[] r_context_values, long r_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getcbarrayuser_callback_removed_witharraysizes(DLLImports.CallbackRemovedDllDelegate callback_removed, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_callbacks, long r_callbacks_size, IntPtr[] r_context_values, long r_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        /// <summary>
        /// Read counterpart of XPRS_ge_setcomputeallowed, returning the flag through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getcomputeallowed(out int allow);
        /// <summary>
        /// Debug-mode getter; XPRS_ge_setdebugmode is the setter.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getdebugmode(out int p_debugmode);
        /// <summary>
        /// Returns a raw global-environment pointer.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getglobalenv(out IntPtr globalenv);
        /// <summary>
        /// Last-error read with no object argument: out code, StringBuilder buffer, maxbytes and
        /// out byte count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_getlasterror_witharraysizes(out int p_msgcode, StringBuilder msg, long msg_size, int maxbytes, out int p_nbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_removecbmsghandler(DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_removecbobject_destroyed(DLLImports.ObjectDestroyedDllDelegate f_objectDestroyed, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_removecbthread_event(DLLImports.ThreadEventDllDelegate f_threadEvent, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_removecbuser_callback_added(DLLImports.CallbackAddedDllDelegate f_callbackAdded, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_removecbuser_callback_removed(DLLImports.CallbackRemovedDllDelegate f_callbackRemoved, IntPtr cbdata);
        /// <summary>
        /// Int flag by value; no object handle.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_setarchconsistency(int consistent);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_setcomputeallowed(int allow);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ge_setdebugmode(int debugmode);
        /// <summary>
        /// out IntPtr ldl receives a handle, three arrays with their sizes describe the input, ref
        /// int mckey passes a value in and may be updated, and three ints follow by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ldl_create_witharraysizes(IntPtr prob, out IntPtr ldl, int nqtr, int[] mqc1, long mqc1_size, int[] mqc2, long mqc2_size, double[] dqew, long dqew_size, ref int mckey, int kscol, int iSign, int ifForceCompress);
        /// <summary>
        /// Registers a solution-difference delegate on an mse handle. The delegate must be kept
        /// alive until it is removed with the same instance.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_addcbgetsolutiondiff(IntPtr mse, DLLImports.MseGetSolutionDiffDllDelegate f_mseGetSolutionDiff, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_addcbmsghandler(IntPtr mse, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        /// <summary>
        /// The parameter is named prob but receives the new mse handle through out IntPtr. Pair it
        /// with XPRS_mse_destroy.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_create(out IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_destroy(IntPtr mse);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getcbarraygetsolutiondiff_witharraysizes(IntPtr mse, DLLImports.MseGetSolutionDiffDllDelegate mse_getsolutiondiff, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getcbarraymsghandler_witharraysizes(IntPtr mse, DLLImports.MsgHandlerDllDelegate msghandler, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        /// <summary>
        /// cull_sol_id_list is pinned output with nMaxSolsToCull as its capacity and out
        /// nSolsToCull as the count. x is read with nCols elements; out bRejectSoln is an int flag.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getcullchoice_witharraysizes(IntPtr mse, int iMetricId, int[] cull_sol_id_list, long cull_sol_id_list_size, int nMaxSolsToCull, out int nSolsToCull, double dNewSolMetric, double[] x, long x_size, int nCols, out int bRejectSoln);
        /// <summary>
        /// Attribute and control getters for mse take an int id and return through out double or
        /// out int. The next three lines differ only in type and kind.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getdblattrib(IntPtr mse, int iAttribId, out double val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getdblcontrol(IntPtr mse, int iAttribId, out double val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getintattrib(IntPtr mse, int iAttribId, out int val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getintcontrol(IntPtr mse, int iAttribId, out int val);
        /// <summary>
        /// Same last-error shape as the other object kinds: out code, StringBuilder with long size,
        /// byte capacity, out byte count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getlasterror_witharraysizes(IntPtr mse, out int iMsgCode, StringBuilder msg, long msg_size, int iStringBufferBytes, out int iBytesInInternalString);
        /// <summary>
        /// Base-name text into a StringBuilder, with the same capacity pair and out length.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getsolbasename_witharraysizes(IntPtr mse, StringBuilder sname, long sname_size, int iStringBufferBytes, out int iBytesInInternalString);
        /// <summary>
        /// Rank range by value, a pinned int[] for the ids, and two out counts: ids returned and
        /// total solutions.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getsollist_witharraysizes(IntPtr mse, int iMetricId, int iRankFirstIndex_Ob, int iRankLastIndex_Ob, int[] iSolutionIds, long iSolutionIds_size, out int nReturnedSolIds, out int nSols);
        /// <summary>
        /// Returns a status and a metric through two outs for one solution id.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_getsolmetric(IntPtr mse, int iSolutionId, out int iSolutionIdStatus, int iMetricId, out double dMetric);
        /// <summary>
        /// The enumeration delegate is rooted for the duration of this call, which covers
        /// invocations made before it returns. ref int nSols carries a value in and may be updated.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_maxim(IntPtr mse, IntPtr prob_com, IntPtr msp_com, DLLImports.MipSolEnumHandlerDllDelegate ddel, IntPtr rch, ref int nSols);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_minim(IntPtr mse, IntPtr prob_com, IntPtr msp_com, DLLImports.MipSolEnumHandlerDllDelegate ddel, IntPtr rch, ref int nSols);
        /// <summary>
        /// Same signature as the maxim and minim variants.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_opt(IntPtr mse, IntPtr prob_com, IntPtr msp_com, DLLImports.MipSolEnumHandlerDllDelegate ddel, IntPtr rch, ref int nSols);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_removecbgetsolutiondiff(IntPtr mse, DLLImports.MseGetSolutionDiffDllDelegate f_mseGetSolutionDiff, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_removecbmsghandler(IntPtr mse, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        /// <summary>
        /// Control setter by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_setdblcontrol(IntPtr mse, int iAttribId, double val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_setintcontrol(IntPtr mse, int iAttribId, int val);
        /// <summary>
        /// Input string, marshaled as a read-only ANSI copy.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_mse_setsolbasename(IntPtr mse, string sSolutionBaseName);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_addcbmsghandler(IntPtr msp, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        /// <summary>
        /// Takes a solution x with nCols entries, then an int group and a double group. Each group
        /// has a values array, an id array, a by-value element count and an out internal count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_calcprobsolattribs_witharraysizes(IntPtr prob_context, int nCols, double[] x, long x_size, int[] IntProbSolAttribs, long IntProbSolAttribs_size, int[] IntProbSolAttribIds, long IntProbSolAttribIds_size, int iIntProbSolAttribsElems, out int iIntProbSolAttribsElems_Internal, double[] DblProbSolAttribs, long DblProbSolAttribs_size, int[] DblProbSolAttribIds, long DblProbSolAttribIds_size, int iDblProbSolAttribsElems, out int iDblProbSolAttribsElems_Internal);
        /// <summary>
        /// Creates a pool handle through out IntPtr.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_create(out IntPtr pool);
        /// <summary>
        /// The solution id goes in; its status comes back through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_delsol(IntPtr msp, int d_iSolutionId, out int d_iSolutionIdStatus);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_destroy(IntPtr msp);
        /// <summary>
        /// Searches with x of nCols values and returns an id through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_findduplicate_witharraysizes(IntPtr msp, double[] x, long x_size, int nCols, out int iSolutionId);
        /// <summary>
        /// Name string in, id out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_findsolbyname(IntPtr msp, string d_sSolutionName, out int d_iSolutionId);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getcbarraymsghandler_witharraysizes(IntPtr msp, DLLImports.MsgHandlerDllDelegate msghandler, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getdblattrib(IntPtr msp, int d_iAttribId, out double d_Val);
        /// <summary>
        /// Takes a second pointer, a problem, alongside the pool handle.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getdblattribprob(IntPtr msp, IntPtr d_pProb, int d_iAttribId, out double d_Dst);
        /// <summary>
        /// d_bGet_Max_Otherwise_Min is an int flag. The id and the extreme value both come back
        /// through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getdblattribprobextreme(IntPtr msp, IntPtr d_pProbToRankAgainst, int d_bGet_Max_Otherwise_Min, out int d_iSolutionId, int d_iAttribId, out double d_ExtremeVal);
        /// <summary>
        /// Per-solution attribute relative to a problem: id in, status and value out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getdblattribprobsol(IntPtr msp, IntPtr d_pProbToRankAgainst, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iAttribId, out double d_Dst);
        /// <summary>
        /// Per-solution attribute without a problem pointer.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getdblattribsol(IntPtr msp, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iAttribId, out double d_Dst);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getdblcontrol(IntPtr msp, int d_iControlId, out double d_Val);
        /// <summary>
        /// Per-solution control read, with the status out before the value out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getdblcontrolsol(IntPtr msp, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iControlId, out double d_Val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getintattrib(IntPtr msp, int d_iAttribId, out int d_Val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getintattribprob(IntPtr msp, IntPtr d_pProb, int d_iAttribId, out int d_Dst);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getintattribprobextreme(IntPtr msp, IntPtr d_pProbToRankAgainst, int d_bGet_Max_Otherwise_Min, out int d_iSolutionId, int d_iAttribId, out int d_ExtremeVal);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getintattribprobsol(IntPtr msp, IntPtr d_pProbToRankAgainst, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iAttribId, out int d_Dst);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getintattribsol(IntPtr msp, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iAttribId, out int d_Dst);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getintcontrol(IntPtr msp, int d_iControlId, out int d_Val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getintcontrolsol(IntPtr msp, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iControlId, out int d_Val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getlasterror_witharraysizes(IntPtr msp, out int iMsgCode, StringBuilder msg, long msg_size, int iStringBufferBytes, out int iBytesInInternalString);
        /// <summary>
        /// Attribute name into a StringBuilder with capacity pair and out length.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getprobsolattribname_witharraysizes(IntPtr msp, int iAttribId, StringBuilder sname, long sname_size, int iStringBufferBytes, out int iBytesInInternalString);
        /// <summary>
        /// Row range iRowFirst..iRowLast by value. The pinned slack array receives values, and out
        /// nValuesReturned reports how many.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getslack_witharraysizes(IntPtr msp, IntPtr prob_to_rank_against, int iSolutionId, out int iSolutionIdStatus_, double[] slack, long slack_size, int iRowFirst, int iRowLast, out int nValuesReturned);
        /// <summary>
        /// Column range by value into the pinned x array, with status and count outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getsol_witharraysizes(IntPtr msp, int iSolutionId, out int iSolutionIdStatus_, double[] x, long x_size, int iColFirst, int iColLast, out int nValuesReturned);
        /// <summary>
        /// Extends getsollist with two bit filters, each an enable flag, a mask and a pattern, all
        /// by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getsollist2_witharraysizes(IntPtr msp, IntPtr prob_to_rank_against, int iRankAttrib, int bRankAscending, int iRankFirstIndex_Ob, int iRankLastIndex_Ob, int bUseUserBitFilter, int iUserBitMask, int iUserBitPattern, int bUseInternalBitFilter, int iInternalBitMask, int iInternalBitPattern, int[] iSolutionIds_Zb, long iSolutionIds_Zb_size, out int nReturnedSolIds, out int nSols);
        /// <summary>
        /// Rank attribute and direction flag, a rank range, a pinned id array and two out counts.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getsollist_witharraysizes(IntPtr msp, IntPtr prob_to_rank_against, int iRankAttrib, int bRankAscending, int iRankFirstIndex_Ob, int iRankLastIndex_Ob, int[] iSolutionIds_Zb, long iSolutionIds_Zb_size, out int nReturnedSolIds, out int nSols);
        /// <summary>
        /// Name text into a StringBuilder; the status out comes last.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_getsolname_witharraysizes(IntPtr msp, int iSolutionId, StringBuilder sname, long sname_size, int iStringBufferBytes, out int iBytesInInternalString, out int iSolutionIdStatus_);
        /// <summary>
        /// The id comes back through out, x with nCols is input, and two extra outs report a
        /// renamed flag and a blocking duplicate's id.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_loadsol_witharraysizes(IntPtr msp, out int iSolutionId, double[] x, long x_size, int nCols, string sSolutionName, out int bNameModifiedForUniqueness, out int iSolutionIdOfExistingDuplicatePreventedLoad);
        /// <summary>
        /// Attach and detach take the pool and a problem pointer, both raw.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_probattach(IntPtr msp, IntPtr probPtr);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_probdetach(IntPtr msp, IntPtr probPtr);
        /// <summary>
        /// d_pCol_NameList_p is a raw pointer. File name and flags are strings, and the first and
        /// last new ids come back through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_readslxsol(IntPtr msp, IntPtr d_pCol_NameList_p, string d_sFileName, string d_sFlags, out int d_iSolutionId_Beg, out int d_iSolutionId_End);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_removecbmsghandler(IntPtr msp, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_setdblcontrol(IntPtr msp, int d_iControlId, double d_Val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_setdblcontrolsol(IntPtr msp, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iControlId, double d_Val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_setintcontrol(IntPtr msp, int d_iControlId, int d_Val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_setintcontrolsol(IntPtr msp, int d_iSolutionId, out int d_iSolutionIdStatus, int d_iControlId, int d_Val);
        /// <summary>
        /// The new name is an input string; a renamed flag and a status come back through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_setsolname(IntPtr msp, int d_iSolutionId, string d_sNewSolutionBaseName, out int d_bNameModifiedForUniqueness, out int d_iSolutionIdStatus);
        /// <summary>
        /// Writes one solution against a problem. File name and flags are strings; status comes
        /// through out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_msp_writeslxsol(IntPtr msp, IntPtr d_pProb, int d_iSolutionId, out int d_iSolutionIdStatus, string d_sFileName, string d_sFlags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_addcbmsghandler(IntPtr nml, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        /// <summary>
        /// names is a byte[], which is blittable and pinned, so no character conversion happens.
        /// names_len and names_count are two separate 64-bit size values, and first and last are
        /// ints.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_addnames_witharraysizes(IntPtr nml, byte[] names, long names_len, long names_count, int first, int last);
        /// <summary>
        /// Copies between two raw name-list handles, dest then src.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_copynames(IntPtr nml, IntPtr src);
        /// <summary>
        /// Creates a name-list handle through out IntPtr; release it through XPRS_nml_destroy.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_create(out IntPtr ptr);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_destroy(IntPtr nml);
        /// <summary>
        /// Name string in, index out through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_findname(IntPtr nml, string name, out int p_index);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_getcbarraymsghandler_witharraysizes(IntPtr nml, DLLImports.MsgHandlerDllDelegate msghandler, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_getlasterror_witharraysizes(IntPtr nml, out int p_msgcode, StringBuilder msg, long msg_size, int maxbytes, out int p_nbytes);
        /// <summary>
        /// Maximum name length through out int; the count getter follows.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_getmaxnamelen(IntPtr nml, out int p_namelen);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_getnamecount(IntPtr nml, out int p_count);
        /// <summary>
        /// buffer is [Out] char[], so the chars written come back widened to UTF-16. buffer_len and
        /// buffer_count describe it, maxbytes limits it, and out p_nbytes reports the size.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_getnames_witharraysizes(IntPtr nml, int pad, [Out] char[] buffer, long buffer_len, long buffer_count, int maxbytes, out int p_nbytes, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_removecbmsghandler(IntPtr nml, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        /// <summary>
        /// Removes by an index range first..last, both ints by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_nml_removenames(IntPtr nml, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_addcbmsghandler(IntPtr ptb, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        /// <summary>
        /// The parameter is named prob but receives the new ptb handle.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_create(out IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_destroy(IntPtr ptb);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_getcbarraymsghandler_witharraysizes(IntPtr ptb, DLLImports.MsgHandlerDllDelegate f_msghandler, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_getdblattrib(IntPtr ptb, int iAttribId, out double val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_getdblcontrol(IntPtr ptb, int iControlId, out double val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_getintattrib(IntPtr ptb, int iAttribId, out int val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_getintcontrol(IntPtr ptb, int iControlId, out int val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_getlasterror_witharraysizes(IntPtr pp, out int iMsgCode, StringBuilder msg, long msg_size, int iStringBufferBytes, out int iBytesInInternalString);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_removecbmsghandler(IntPtr ptb, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        /// <summary>
        /// Two raw pointers, two int flags, out iTotalChanges, and ref int iSeed, which passes the
        /// caller's seed in and can be overwritten.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_run(IntPtr ptb, IntPtr prob, int bGetOriginalProblem, int bUseOperation_Seed_Last, out int iTotalChanges, ref int iSeed);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_setdblcontrol(IntPtr ptb, int iControlId, double val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_ptb_setintcontrol(IntPtr ptb, int iControlId, int val);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbmsghandler(IntPtr pwq, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        /// <summary>
        /// The worker-queue registration functions each take a delegate whose thunk must stay valid
        /// until the matching XPRS_pwq_removecb* call, so the caller holds the instance until then.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_deleteworker(IntPtr pwq, DLLImports.PWQ_DeleteWorkerDllDelegate f_pWQ_DeleteWorker, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_error(IntPtr pwq, DLLImports.PWQ_ErrorDllDelegate f_pWQ_Error, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers the parent-side setup delegate, whose ref IntPtr lets it hand back child data.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_setupworkerinparent(IntPtr pwq, DLLImports.PWQ_SetupWorkerInParentDllDelegate f_pWQ_SetupWorkerInParent, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers the thread-side setup delegate.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_setupworkerinthread(IntPtr pwq, DLLImports.PWQ_SetupWorkerInThreadDllDelegate f_pWQ_SetupWorkerInThread, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_workcheck(IntPtr pwq, DLLImports.PWQ_WorkCheckDllDelegate f_pWQ_WorkCheck, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_workdone(IntPtr pwq, DLLImports.PWQ_WorkDoneDllDelegate f_pWQ_WorkDone, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_worker(IntPtr pwq, DLLImports.PWQ_WorkerDllDelegate f_pWQ_Worker, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers the work-request delegate, which answers through ref int iHasJob.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_addcbpwq_workrequest(IntPtr pwq, DLLImports.PWQ_WorkRequestDllDelegate f_pWQ_WorkRequest, IntPtr cbdata, int priority);
        /// <summary>
        /// Destroys the worker-queue handle.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_destroy(IntPtr pwq);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraymsghandler_witharraysizes(IntPtr pwq, DLLImports.MsgHandlerDllDelegate f_msghandler, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_deleteworker_witharraysizes(IntPtr pwq, DLLImports.PWQ_DeleteWorkerDllDelegate f_pwq_deleteworker, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_error_witharraysizes(IntPtr pwq, DLLImports.PWQ_ErrorDllDelegate f_pwq_error, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_setupworkerinparent_witharraysizes(IntPtr pwq, DLLImports.PWQ_SetupWorkerInParentDllDelegate f_pwq_setupworkerinparent, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_setupworkerinthread_witharraysizes(IntPtr pwq, DLLImports.PWQ_SetupWorkerInThreadDllDelegate f_pwq_setupworkerinthread, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_workcheck_witharraysizes(IntPtr pwq, DLLImports.PWQ_WorkCheckDllDelegate f_pwq_workcheck, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_workdone_witharraysizes(IntPtr pwq, DLLImports.PWQ_WorkDoneDllDelegate f_pwq_workdone, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_worker_witharraysizes(IntPtr pwq, DLLImports.PWQ_WorkerDllDelegate f_pwq_worker, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getcbarraypwq_workrequest_witharraysizes(IntPtr pwq, DLLImports.PWQ_WorkRequestDllDelegate f_pwq_workrequest, IntPtr p, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        /// <summary>
        /// The handle parameter is named parman here, as in the worker delegates.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_getlasterror_witharraysizes(IntPtr parman, out int iMsgCode, StringBuilder msg, long msg_size, int iStringBufferBytes, out int iBytesInInternalString);
        /// <summary>
        /// Single-handle call; only the int status comes back.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_parmanrun(IntPtr pwq);
        /// <summary>
        /// Worker limit by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_parmansetmaxworkers(IntPtr pwq, int iInMaxWorkers);
        /// <summary>
        /// Single-handle signal; the int status is the only result.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_parmansignalerror(IntPtr pwq);
        /// <summary>
        /// Single-handle signal like the error signal above.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_parmansignalwork(IntPtr pwq);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbmsghandler(IntPtr pwq, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_deleteworker(IntPtr pwq, DLLImports.PWQ_DeleteWorkerDllDelegate f_pWQ_DeleteWorker, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_error(IntPtr pwq, DLLImports.PWQ_ErrorDllDelegate f_pWQ_Error, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_setupworkerinparent(IntPtr pwq, DLLImports.PWQ_SetupWorkerInParentDllDelegate f_pWQ_SetupWorkerInParent, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_setupworkerinthread(IntPtr pwq, DLLImports.PWQ_SetupWorkerInThreadDllDelegate f_pWQ_SetupWorkerInThread, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_workcheck(IntPtr pwq, DLLImports.PWQ_WorkCheckDllDelegate f_pWQ_WorkCheck, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_workdone(IntPtr pwq, DLLImports.PWQ_WorkDoneDllDelegate f_pWQ_WorkDone, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_worker(IntPtr pwq, DLLImports.PWQ_WorkerDllDelegate f_pWQ_Worker, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_removecbpwq_workrequest(IntPtr pwq, DLLImports.PWQ_WorkRequestDllDelegate f_pWQ_WorkRequest, IntPtr cbdata);
        /// <summary>
        /// iInTimed goes in by value; out outiIfStop is an int flag.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRS_pwq_wait(IntPtr pwq, out int outiIfStop, int iInTimed);
        /// <summary>
        /// Start of the problem-level registration family that runs through XPRSaddcbusersolnotify.
        /// Each takes prob, a Cdecl delegate, cbdata and priority, and has a matching XPRSremovecb*
        /// and XPRSgetcbarray*. The delegate-lifetime rule applies to each.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbafterinvert(IntPtr prob, DLLImports.AfterInvertDllDelegate f_afterInvert, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbafterobjective(IntPtr prob, DLLImports.AfterObjectiveDllDelegate f_afterObjective, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbbariteration(IntPtr prob, DLLImports.BarIterationDllDelegate f_barIteration, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbbarlog(IntPtr prob, DLLImports.BarlogDllDelegate f_barlog, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbbeforeobjective(IntPtr prob, DLLImports.BeforeObjectiveDllDelegate f_beforeObjective, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbbeforesolve(IntPtr prob, DLLImports.BeforeSolveDllDelegate f_beforeSolve, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers an int-returning check-time delegate.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbchecktime(IntPtr prob, DLLImports.CheckTimeDllDelegate f_checkTime, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers a delegate that must assign its out IntPtr on every path.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbchgbranchobject(IntPtr prob, DLLImports.ChangeBranchObjectDllDelegate f_changeBranchObject, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbcomputerestart(IntPtr prob, DLLImports.ComputeRestartDllDelegate f_computeRestart, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbcutlog(IntPtr prob, DLLImports.CutlogDllDelegate f_cutlog, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbcutround(IntPtr prob, DLLImports.CutRoundDllDelegate f_cutRound, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbdestroymt(IntPtr prob, DLLImports.MipThreadDestroyDllDelegate f_mipThreadDestroy, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbgapnotify(IntPtr prob, DLLImports.GapNotifyDllDelegate f_gapNotify, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbinfnode(IntPtr prob, DLLImports.InfnodeDllDelegate f_infnode, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers the input delegate, which receives a raw line pointer and a ref length.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbinput(IntPtr prob, DLLImports.InputDllDelegate f_input, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbintsol(IntPtr prob, DLLImports.IntsolDllDelegate f_intsol, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcblplog(IntPtr prob, DLLImports.LplogDllDelegate f_lplog, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers a MessageDllDelegate, whose msg reaches the handler already converted to a
        /// managed string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbmessage(IntPtr prob, DLLImports.MessageDllDelegate f_message, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbmiplog(IntPtr prob, DLLImports.MiplogDllDelegate f_miplog, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbmipthread(IntPtr prob, DLLImports.MipThreadDllDelegate f_mipThread, IntPtr cbdata, int priority);
        /// <summary>
        /// Problem-level registration of the shared MsgHandlerDllDelegate type.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbmsghandler(IntPtr prob, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbmsjobend(IntPtr prob, DLLImports.MsJobEndDllDelegate f_msJobEnd, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbmsjobstart(IntPtr prob, DLLImports.MsJobStartDllDelegate f_msJobStart, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbmswinner(IntPtr prob, DLLImports.MsWinnerDllDelegate f_msWinner, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnewnode(IntPtr prob, DLLImports.NewnodeDllDelegate f_newnode, IntPtr cbdata, int priority);
        /// <summary>
        /// Registers the user-function call wrapper, which receives an opaque call-package pointer.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpUFcallwrapper(IntPtr prob, DLLImports.NlpUFCallWrapperDllDelegate f_nlpUFCallWrapper, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpcoefevalerror(IntPtr prob, DLLImports.NlpCoefEvalErrorDllDelegate f_nlpCoefEvalError, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpdestroy(IntPtr prob, DLLImports.NlpDestroyDllDelegate f_nlpDestroy, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpinterrupt(IntPtr prob, DLLImports.NlpInterruptDllDelegate f_nlpInterrupt, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpmessage(IntPtr prob, DLLImports.NlpMessageDllDelegate f_nlpMessage, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpoptnode(IntPtr prob, DLLImports.NlpOptNodeDllDelegate f_nlpOptNode, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpprenode(IntPtr prob, DLLImports.NlpPrenodeDllDelegate f_nlpPrenode, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlppresolved(IntPtr prob, DLLImports.NlpPresolvedDllDelegate f_nlpPresolved, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpslpend(IntPtr prob, DLLImports.NlpSlpEndDllDelegate f_nlpSlpEnd, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpslpnode(IntPtr prob, DLLImports.NlpSlpNodeDllDelegate f_nlpSlpNode, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnlpslpstart(IntPtr prob, DLLImports.NlpSlpStartDllDelegate f_nlpSlpStart, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnodecutoff(IntPtr prob, DLLImports.NodecutoffDllDelegate f_nodecutoff, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnodedrop(IntPtr prob, DLLImports.NodeDropDllDelegate f_nodeDrop, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbnodelpsolved(IntPtr prob, DLLImports.NodeLPSolvedDllDelegate f_nodeLPSolved, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcboptnode(IntPtr prob, DLLImports.OptnodeDllDelegate f_optnode, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbpreintsol(IntPtr prob, DLLImports.PreIntsolDllDelegate f_preIntsol, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbprenode(IntPtr prob, DLLImports.PrenodeDllDelegate f_prenode, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbpresolve(IntPtr prob, DLLImports.PresolveDllDelegate f_presolve, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpcascadeend(IntPtr prob, DLLImports.SlpCascadeEndDllDelegate f_slpCascadeEnd, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpcascadestart(IntPtr prob, DLLImports.SlpCascadeStartDllDelegate f_slpCascadeStart, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpcascadevar(IntPtr prob, DLLImports.SlpCascadeVarDllDelegate f_slpCascadeVar, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpcascadevarfail(IntPtr prob, DLLImports.SlpCascadeVarFailDllDelegate f_slpCascadeVarFail, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpconstruct(IntPtr prob, DLLImports.SlpConstructDllDelegate f_slpConstruct, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpdrcol(IntPtr prob, DLLImports.SlpDrColDllDelegate f_slpDrCol, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpintsol(IntPtr prob, DLLImports.SlpIntSolDllDelegate f_slpIntSol, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpiterend(IntPtr prob, DLLImports.SlpIterEndDllDelegate f_slpIterEnd, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpiterstart(IntPtr prob, DLLImports.SlpIterStartDllDelegate f_slpIterStart, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslpitervar(IntPtr prob, DLLImports.SlpIterVarDllDelegate f_slpIterVar, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbslppreupdatelinearization(IntPtr prob, DLLImports.SlpPreUpdateLinearizationDllDelegate f_slpPreUpdateLinearization, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbtreerestart(IntPtr prob, DLLImports.TreeRestartDllDelegate f_treeRestart, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbtreesavedmemory(IntPtr prob, DLLImports.TreeSavedMemoryDllDelegate f_treeSavedMemory, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbtreesavingmemory(IntPtr prob, DLLImports.TreeSavingMemoryDllDelegate f_treeSavingMemory, IntPtr cbdata, int priority);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbtreestart(IntPtr prob, DLLImports.TreeStartDllDelegate f_treeStart, IntPtr cbdata, int priority);
        /// <summary>
        /// Last of the problem registration family.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcbusersolnotify(IntPtr prob, DLLImports.UserSolNotifyDllDelegate f_userSolNotify, IntPtr cbdata, int priority);
        /// <summary>
        /// 64-bit variant: ncoefs is long and start is long[] with 8-byte elements, so totals past
        /// int.MaxValue can be expressed. ncols stays an int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcols64_witharraysizes(IntPtr prob, int ncols, long ncoefs, double[] objcoef, long objcoef_size, long[] start, long start_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size);
        /// <summary>
        /// 32-bit variant of the previous call: ncoefs is int and start is int[].
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcols_witharraysizes(IntPtr prob, int ncols, int ncoefs, double[] objcoef, long objcoef_size, int[] start, long start_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size);
        /// <summary>
        /// cuttype int[], char[] rowtype as input only, long[] start, and each array followed by
        /// its long size.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcuts64_witharraysizes(IntPtr prob, int ncuts, int[] cuttype, long cuttype_size, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, long[] start, long start_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddcuts_witharraysizes(IntPtr prob, int ncuts, int[] cuttype, long cuttype_size, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, int[] start, long start_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size);
        /// <summary>
        /// ncols and nvals are long here, and colstart and valstart are long[], while colind stays
        /// int[].
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddgencons64_witharraysizes(IntPtr prob, int ncons, long ncols, long nvals, int[] contype, long contype_size, int[] resultant, long resultant_size, long[] colstart, long colstart_size, int[] colind, long colind_size, long[] valstart, long valstart_size, double[] val, long val_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddgencons_witharraysizes(IntPtr prob, int ncons, int ncols, int nvals, int[] contype, long contype_size, int[] resultant, long resultant_size, int[] colstart, long colstart_size, int[] colind, long colind_size, int[] valstart, long valstart_size, double[] val, long val_size);
        /// <summary>
        /// globalvalid is an int flag ahead of the count and arrays.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddmanagedcuts64_witharraysizes(IntPtr prob, int globalvalid, int ncuts, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, long[] start, long start_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddmanagedcuts_witharraysizes(IntPtr prob, int globalvalid, int ncuts, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, int[] start, long start_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size);
        /// <summary>
        /// length values from solval and colind; name is an input string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddmipsol_witharraysizes(IntPtr prob, int length, double[] solval, long solval_size, int[] colind, long colind_size, string name);
        /// <summary>
        /// Problem-level name add: an int type, then a pinned byte[] with two size values and an
        /// index range.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddnames_witharraysizes(IntPtr prob, int type, byte[] names, long names_len, long names_count, int first, int last);
        /// <summary>
        /// npoints is long and start is long[]; xval and yval are doubles.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddpwlcons64_witharraysizes(IntPtr prob, int npwls, long npoints, int[] colind, long colind_size, int[] resultant, long resultant_size, long[] start, long start_size, double[] xval, long xval_size, double[] yval, long yval_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddpwlcons_witharraysizes(IntPtr prob, int npwls, int npoints, int[] colind, long colind_size, int[] resultant, long resultant_size, int[] start, long start_size, double[] xval, long xval_size, double[] yval, long yval_size);
        /// <summary>
        /// 64-bit row add: long ncoefs and long[] start, with rowtype as an input char[].
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddrows64_witharraysizes(IntPtr prob, int nrows, long ncoefs, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, long[] start, long start_size, int[] colind, long colind_size, double[] rowcoef, long rowcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddrows_witharraysizes(IntPtr prob, int nrows, int ncoefs, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, int[] start, long start_size, int[] colind, long colind_size, double[] rowcoef, long rowcoef_size);
        /// <summary>
        /// Set add with long nelems and long[] start.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddsets64_witharraysizes(IntPtr prob, int nsets, long nelems, char[] settype, long settype_size, long[] start, long start_size, int[] colind, long colind_size, double[] refval, long refval_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddsets_witharraysizes(IntPtr prob, int nsets, int nelems, char[] settype, long settype_size, int[] start, long start_size, int[] colind, long colind_size, double[] refval, long refval_size);
        /// <summary>
        /// Takes only a problem and a file-name string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSalter(IntPtr prob, string filename);
        /// <summary>
        /// int[] mrowtype with its size and a first..last range.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSanalyzerows_witharraysizes(IntPtr prob, int[] mrowtype, long mrowtype_size, int first, int last);
        /// <summary>
        /// Two out doubles.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSbasiscondition(IntPtr prob, out double p_condLocal, out double p_scaledcondLocal);
        /// <summary>
        /// Three ints by value, one out double.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSbasisstability(IntPtr prob, int ty, int nr, int sc, out double p_valueLocal);
        /// <summary>
        /// out int notyet; XPRSendlicensing takes no arguments.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSbeginlicensing(out int notyet);
        /// <summary>
        /// vec is a single pinned double[], so values written natively appear in the caller's array
        /// without a copy. XPRSftran_witharraysizes has the same shape.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSbtran_witharraysizes(IntPtr prob, double[] vec, long vec_size);
        /// <summary>
        /// solution input with its size; the objective comes back through out double.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScalcobjective_witharraysizes(IntPtr prob, double[] solution, long solution_size, out double p_objval);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScalcobjn_witharraysizes(IntPtr prob, int objidx, double[] solution, long solution_size, out double p_objval);
        /// <summary>
        /// duals and solution are inputs, djs is output, and all three are pinned doubles with long
        /// sizes.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScalcreducedcosts_witharraysizes(IntPtr prob, double[] duals, long duals_size, double[] solution, long solution_size, double[] djs, long djs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScalcslacks_witharraysizes(IntPtr prob, double[] solution, long solution_size, double[] slacks, long slacks_size);
        /// <summary>
        /// solution and duals in, an int property, and out double p_value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScalcsolinfo_witharraysizes(IntPtr prob, double[] solution, long solution_size, double[] duals, long duals_size, int property, out double p_value);
        /// <summary>
        /// functionID by value and a C# bool, which marshals as a 4-byte integer by default (true
        /// becomes 1), then two raw pointers named args and arraysizes. These have the same
        /// two-part form as the Cf_Args and Cf_ArrayArgSizes structs above.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScf_getarraysizes(int functionID, bool flag, IntPtr args, IntPtr arraysizes);
        /// <summary>
        /// iBufferSize is the capacity shared by the output arrays. Several ref doubles carry
        /// values both ways, and dSumViolations and iNumViolations come back through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScheck_witharraysizes(IntPtr prob, int iTestType, out double dSumViolations, out int iNumViolations, int iBufferSize, int[] pIndices, long pIndices_size, double[] pViolations, long pViolations_size, double[] pValues, long pValues_size, double[] pSlacks, long pSlacks_size, ref double pObjective, ref double pSolutionComplementarity, double[] pCosts, long pCosts_size, double[] pDuals, long pDuals_size, int[] pColumnBasis, long pColumnBasis_size, int[] pRowBasis, long pRowBasis_size, ref double pFeasTol, ref double pOptTol, ref double pIntegrality, ref double pComplementarity, ref double pCompGap);
        /// <summary>
        /// Column indices, char bound types as input only, and values, each with its long size.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgbounds_witharraysizes(IntPtr prob, int nbounds, int[] colind, long colind_size, char[] bndtype, long bndtype_size, double[] bndval, long bndval_size);
        /// <summary>
        /// Single coefficient by row and column, all by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgcoef(IntPtr prob, int row, int col, double coef);
        /// <summary>
        /// coltype is an input char[], narrowed to one-byte ANSI chars.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgcoltype_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, char[] coltype, long coltype_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgglblimit_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, double[] limit, long limit_size);
        /// <summary>
        /// ncoefs is long, but the index arrays stay int[] and the values double[].
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgmcoef64_witharraysizes(IntPtr prob, long ncoefs, int[] rowind, long rowind_size, int[] colind, long colind_size, double[] rowcoef, long rowcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgmcoef_witharraysizes(IntPtr prob, int ncoefs, int[] rowind, long rowind_size, int[] colind, long colind_size, double[] rowcoef, long rowcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgmqobj64_witharraysizes(IntPtr prob, long ncoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgmqobj_witharraysizes(IntPtr prob, int ncoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgobj_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, double[] objcoef, long objcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgobjn_witharraysizes(IntPtr prob, int objidx, int ncols, int[] colind, long colind_size, double[] objcoef, long objcoef_size);
        /// <summary>
        /// Single int by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgobjsense(IntPtr prob, int os);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgqobj(IntPtr prob, int objqcol1, int objqcol2, double objqcoef);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgqrowcoeff(IntPtr prob, int p_row, int p_rowqcol1, int p_rowqcol2, double p_rowqcoef);
        /// <summary>
        /// Row indices and right-hand sides, both pinned inputs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgrhs_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size, double[] rhs, long rhs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgrhsrange_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size, double[] rng, long rng_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSchgrowtype_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size, char[] rowtype, long rowtype_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSclearrowflags_witharraysizes(IntPtr prob, int[] flags, long flags_size, int first, int last);
        /// <summary>
        /// Two raw problem pointers and a name string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScopyprob(IntPtr dest, IntPtr src, string probname);
        /// <summary>
        /// Returns a new raw problem handle through out IntPtr; release it with XPRSdestroyprob.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScreateprob(out IntPtr dataprob);
        /// <summary>
        /// Status through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScrossoverlpsol(IntPtr prob, out int p_status);
        /// <summary>
        /// ncols with a pinned index array.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelcols_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size);
        /// <summary>
        /// cutind is an IntPtr[] of handles, after three ints by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelcpcuts_witharraysizes(IntPtr prob, int cuttype, int interp, int ncuts, IntPtr[] cutind, long cutind_size);
        /// <summary>
        /// Adds a basis int and a double delta ahead of the count and handle array.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelcuts_witharraysizes(IntPtr prob, int basis, int cuttype, int interp, double delta, int ncuts, IntPtr[] cutind, long cutind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelgencons_witharraysizes(IntPtr prob, int ncons, int[] conind, long conind_size);
        /// <summary>
        /// Range first..last by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelindicators(IntPtr prob, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelobj(IntPtr prob, int objidx);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelpwlcons_witharraysizes(IntPtr prob, int npwls, int[] pwlind, long pwlind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelqmatrix(IntPtr prob, int row);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelrows_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdelsets_witharraysizes(IntPtr prob, int nsets, int[] setind, long setind_size);
        /// <summary>
        /// Releases a problem handle from XPRScreateprob; the handle must not be used after this
        /// returns.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdestroyprob(IntPtr dataprob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSdumpcontrols(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSendlicensing();
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSestimaterowdualranges_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size, int iterlim, double[] mindual, long mindual_size, double[] maxdual, long maxdual_size);
        /// <summary>
        /// Feature string in, status through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSfeaturequery(string feature, out int p_status);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSfixmipentities(IntPtr prob, int options);
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSfree();
        /// <summary>
        /// Pinned single-vector form, same shape as XPRSbtran_witharraysizes.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSftran_witharraysizes(IntPtr prob, double[] vec, long vec_size);
        /// <summary>
        /// StringBuilder with only a long size and no byte limit, so the builder's capacity alone
        /// bounds what can be written.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetbanner_witharraysizes(StringBuilder banner, long banner_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetbarnumstability_witharraysizes(IntPtr prob, int[] colstab, long colstab_size, int[] rowstab, long rowstab_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetbasis_witharraysizes(IntPtr prob, int[] rowstat, long rowstat_size, int[] colstat, long colstat_size);
        /// <summary>
        /// Row and column indices by value; two statuses come back through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetbasisval(IntPtr prob, int p_row, int p_col, out int p_p_rowstat, out int p_p_colstat);
        /// <summary>
        /// out p_available comes first, then the pinned output array and a first..last range. The
        /// other getcallback* functions share this shape.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbackduals_witharraysizes(IntPtr prob, out int p_available, double[] duals, long duals_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbackpresolveduals_witharraysizes(IntPtr prob, out int p_available, double[] duals, long duals_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbackpresolveredcosts_witharraysizes(IntPtr prob, out int p_available, double[] djs, long djs_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbackpresolveslacks_witharraysizes(IntPtr prob, out int p_available, double[] slacks, long slacks_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbackpresolvesolution_witharraysizes(IntPtr prob, out int p_available, double[] x, long x_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbackredcosts_witharraysizes(IntPtr prob, out int p_available, double[] djs, long djs_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbackslacks_witharraysizes(IntPtr prob, out int p_available, double[] slacks, long slacks_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcallbacksolution_witharraysizes(IntPtr prob, out int p_available, double[] x, long x_size, int first, int last);
        /// <summary>
        /// Start of the problem-level callback-array getters. Each takes a delegate and data
        /// pointer, then three pinned parallel output arrays with capacity maxNumCallbacks and
        /// count r_numCallbacks.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayafterinvert_witharraysizes(IntPtr prob, DLLImports.AfterInvertDllDelegate afterinvert, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayafterobjective_witharraysizes(IntPtr prob, DLLImports.AfterObjectiveDllDelegate afterobjective, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraybariteration_witharraysizes(IntPtr prob, DLLImports.BarIterationDllDelegate bariteration, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraybarlog_witharraysizes(IntPtr prob, DLLImports.BarlogDllDelegate barlog, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraybeforeobjective_witharraysizes(IntPtr prob, DLLImports.BeforeObjectiveDllDelegate beforeobjective, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraybeforesolve_witharraysizes(IntPtr prob, DLLImports.BeforeSolveDllDelegate beforesolve, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraychecktime_witharraysizes(IntPtr prob, DLLImports.CheckTimeDllDelegate checktime, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraychgbranchobject_witharraysizes(IntPtr prob, DLLImports.ChangeBranchObjectDllDelegate chgbranchobject, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraycomputerestart_witharraysizes(IntPtr prob, DLLImports.ComputeRestartDllDelegate computerestart, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraycutlog_witharraysizes(IntPtr prob, DLLImports.CutlogDllDelegate cutlog, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraycutround_witharraysizes(IntPtr prob, DLLImports.CutRoundDllDelegate cutround, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraydestroymt_witharraysizes(IntPtr prob, DLLImports.MipThreadDestroyDllDelegate destroymt, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraygapnotify_witharraysizes(IntPtr prob, DLLImports.GapNotifyDllDelegate gapnotify, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayinfnode_witharraysizes(IntPtr prob, DLLImports.InfnodeDllDelegate infnode, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayinput_witharraysizes(IntPtr prob, DLLImports.InputDllDelegate input, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayintsol_witharraysizes(IntPtr prob, DLLImports.IntsolDllDelegate intsol, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraylplog_witharraysizes(IntPtr prob, DLLImports.LplogDllDelegate lplog, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraymessage_witharraysizes(IntPtr prob, DLLImports.MessageDllDelegate message, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraymiplog_witharraysizes(IntPtr prob, DLLImports.MiplogDllDelegate miplog, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraymipthread_witharraysizes(IntPtr prob, DLLImports.MipThreadDllDelegate mipthread, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        /// <summary>
        /// Problem-level getter typed by the shared MsgHandlerDllDelegate.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraymsghandler_witharraysizes(IntPtr prob, DLLImports.MsgHandlerDllDelegate msghandler, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraymsjobend_witharraysizes(IntPtr prob, DLLImports.MsJobEndDllDelegate msjobend, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraymsjobstart_witharraysizes(IntPtr prob, DLLImports.MsJobStartDllDelegate msjobstart, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraymswinner_witharraysizes(IntPtr prob, DLLImports.MsWinnerDllDelegate mswinner, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynewnode_witharraysizes(IntPtr prob, DLLImports.NewnodeDllDelegate newnode, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpUFcallwrapper_witharraysizes(IntPtr prob, DLLImports.NlpUFCallWrapperDllDelegate nlpUFcallwrapper, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpcoefevalerror_witharraysizes(IntPtr prob, DLLImports.NlpCoefEvalErrorDllDelegate nlpcoefevalerror, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpdestroy_witharraysizes(IntPtr prob, DLLImports.NlpDestroyDllDelegate nlpdestroy, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpinterrupt_witharraysizes(IntPtr prob, DLLImports.NlpInterruptDllDelegate nlpinterrupt, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpmessage_witharraysizes(IntPtr prob, DLLImports.NlpMessageDllDelegate nlpmessage, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpoptnode_witharraysizes(IntPtr prob, DLLImports.NlpOptNodeDllDelegate nlpoptnode, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpprenode_witharraysizes(IntPtr prob, DLLImports.NlpPrenodeDllDelegate nlpprenode, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlppresolved_witharraysizes(IntPtr prob, DLLImports.NlpPresolvedDllDelegate nlppresolved, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpslpend_witharraysizes(IntPtr prob, DLLImports.NlpSlpEndDllDelegate nlpslpend, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpslpnode_witharraysizes(IntPtr prob, DLLImports.NlpSlpNodeDllDelegate nlpslpnode, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynlpslpstart_witharraysizes(IntPtr prob, DLLImports.NlpSlpStartDllDelegate nlpslpstart, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynodecutoff_witharraysizes(IntPtr prob, DLLImports.NodecutoffDllDelegate nodecutoff, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynodedrop_witharraysizes(IntPtr prob, DLLImports.NodeDropDllDelegate nodedrop, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraynodelpsolved_witharraysizes(IntPtr prob, DLLImports.NodeLPSolvedDllDelegate nodelpsolved, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayoptnode_witharraysizes(IntPtr prob, DLLImports.OptnodeDllDelegate optnode, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraypreintsol_witharraysizes(IntPtr prob, DLLImports.PreIntsolDllDelegate preintsol, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayprenode_witharraysizes(IntPtr prob, DLLImports.PrenodeDllDelegate prenode, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraypresolve_witharraysizes(IntPtr prob, DLLImports.PresolveDllDelegate presolve, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpcascadeend_witharraysizes(IntPtr prob, DLLImports.SlpCascadeEndDllDelegate slpcascadeend, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpcascadestart_witharraysizes(IntPtr prob, DLLImports.SlpCascadeStartDllDelegate slpcascadestart, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpcascadevar_witharraysizes(IntPtr prob, DLLImports.SlpCascadeVarDllDelegate slpcascadevar, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpcascadevarfail_witharraysizes(IntPtr prob, DLLImports.SlpCascadeVarFailDllDelegate slpcascadevarfail, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpconstruct_witharraysizes(IntPtr prob, DLLImports.SlpConstructDllDelegate slpconstruct, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpdrcol_witharraysizes(IntPtr prob, DLLImports.SlpDrColDllDelegate slpdrcol, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpintsol_witharraysizes(IntPtr prob, DLLImports.SlpIntSolDllDelegate slpintsol, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpiterend_witharraysizes(IntPtr prob, DLLImports.SlpIterEndDllDelegate slpiterend, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpiterstart_witharraysizes(IntPtr prob, DLLImports.SlpIterStartDllDelegate slpiterstart, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslpitervar_witharraysizes(IntPtr prob, DLLImports.SlpIterVarDllDelegate slpitervar, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayslppreupdatelinearization_witharraysizes(IntPtr prob, DLLImports.SlpPreUpdateLinearizationDllDelegate slppreupdatelinearization, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraytreerestart_witharraysizes(IntPtr prob, DLLImports.TreeRestartDllDelegate treerestart, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraytreesavedmemory_witharraysizes(IntPtr prob, DLLImports.TreeSavedMemoryDllDelegate treesavedmemory, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraytreesavingmemory_witharraysizes(IntPtr prob, DLLImports.TreeSavingMemoryDllDelegate treesavingmemory, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarraytreestart_witharraysizes(IntPtr prob, DLLImports.TreeStartDllDelegate treestart, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        /// <summary>
        /// Last getter of the problem-level family.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcbarrayusersolnotify_witharraysizes(IntPtr prob, DLLImports.UserSolNotifyDllDelegate usersolnotify, IntPtr data, out int r_numCallbacks, int maxNumCallbacks, IntPtr[] r_cb_funcs, long r_cb_funcs_size, IntPtr[] r_cb_context_values, long r_cb_context_values_size, int[] r_cb_priority_values, long r_cb_priority_values_size);
        /// <summary>
        /// Process-level flag through out int; XPRSsetcheckedmode is the setter.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcheckedmode(out int checkedmode);
        /// <summary>
        /// Single coefficient out through out double.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcoef(IntPtr prob, int row, int col, out double p_coef);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcolrange_witharraysizes(IntPtr prob, double[] upact, long upact_size, double[] loact, long loact_size, double[] uup, long uup_size, double[] udn, long udn_size, double[] ucost, long ucost_size, double[] lcost, long lcost_size);
        /// <summary>
        /// 64-bit column read. start is long[], maxcoefs is long, p_ncoefs is out long, and the
        /// range first..last stays int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcols64_witharraysizes(IntPtr prob, long[] start, long start_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, long maxcoefs, out long p_ncoefs, int first, int last);
        /// <summary>
        /// 32-bit column read with int start, int maxcoefs and out int count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcols_witharraysizes(IntPtr prob, int[] start, long start_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, int maxcoefs, out int p_ncoefs, int first, int last);
        /// <summary>
        /// coltype is [Out] char[], so chars written natively are copied back.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcoltype_witharraysizes(IntPtr prob, [Out] char[] coltype, long coltype_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcpcutlist_witharraysizes(IntPtr prob, int cuttype, int interp, double delta, out int p_ncuts, int maxcuts, IntPtr[] cutind, long cutind_size, double[] viol, long viol_size);
        /// <summary>
        /// rowind is an IntPtr[] of cut handles used as input, and rowtype is [Out]. start is
        /// long[] and maxcoefs long.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcpcuts64_witharraysizes(IntPtr prob, IntPtr[] rowind, long rowind_size, int ncuts, long maxcoefs, int[] cuttype, long cuttype_size, [Out] char[] rowtype, long rowtype_size, long[] start, long start_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size, double[] rhs, long rhs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcpcuts_witharraysizes(IntPtr prob, IntPtr[] rowind, long rowind_size, int ncuts, int maxcoefs, int[] cuttype, long cuttype_size, [Out] char[] rowtype, long rowtype_size, int[] start, long start_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size, double[] rhs, long rhs_size);
        /// <summary>
        /// Handles come back in the pinned IntPtr[] cutind, with maxcuts as its capacity and out
        /// p_ncuts as the count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcutlist_witharraysizes(IntPtr prob, int cuttype, int interp, out int p_ncuts, int maxcuts, IntPtr[] cutind, long cutind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcutmap_witharraysizes(IntPtr prob, int ncuts, IntPtr[] cutind, long cutind_size, int[] cutmap, long cutmap_size);
        /// <summary>
        /// A single cut handle by value; slack comes out through out double.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetcutslack(IntPtr prob, IntPtr cutind, out double slack);
        /// <summary>
        /// One out int; no object argument.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetdaysleft(out int p_daysleft);
        /// <summary>
        /// out p_ndir first; branchdirs is [Out] char[], and the other arrays are pinned.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetdirs_witharraysizes(IntPtr prob, out int p_ndir, int[] indices, long indices_size, int[] prios, long prios_size, [Out] char[] branchdirs, long branchdirs_size, double[] uppseudo, long uppseudo_size, double[] downpseudo, long downpseudo_size);
        /// <summary>
        /// p_hasray is ref, not out, so the caller's current value is passed in as well.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetdualray_witharraysizes(IntPtr prob, double[] ray, long ray_size, ref int p_hasray);
        /// <summary>
        /// Status through out, then pinned duals for a first..last range.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetduals_witharraysizes(IntPtr prob, out int status, double[] duals, long duals_size, int first, int last);
        /// <summary>
        /// 64-bit general-constraint read with long[] starts, long capacities and out long counts.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetgencons64_witharraysizes(IntPtr prob, int[] contype, long contype_size, int[] resultant, long resultant_size, long[] colstart, long colstart_size, int[] colind, long colind_size, long maxcols, out long p_ncols, long[] valstart, long valstart_size, double[] val, long val_size, long maxvals, out long p_nvals, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetgencons_witharraysizes(IntPtr prob, int[] contype, long contype_size, int[] resultant, long resultant_size, int[] colstart, long colstart_size, int[] colind, long colind_size, int maxcols, out int p_ncols, int[] valstart, long valstart_size, double[] val, long val_size, int maxvals, out int p_nvals, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetgitbanner_witharraysizes(StringBuilder banner, long banner_size);
        /// <summary>
        /// Four [Out] char[] arrays (contype, bndtype, isolationrows, isolationcols) are copied
        /// back. The int[] and double[] arrays are pinned.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetiisdata_witharraysizes(IntPtr prob, int iis, out int p_nrows, out int p_ncols, int[] rowind, long rowind_size, int[] colind, long colind_size, [Out] char[] contype, long contype_size, [Out] char[] bndtype, long bndtype_size, double[] duals, long duals_size, double[] djs, long djs_size, [Out] char[] isolationrows, long isolationrows_size, [Out] char[] isolationcols, long isolationcols_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetindicators_witharraysizes(IntPtr prob, int[] colind, long colind_size, int[] complement, long complement_size, int first, int last);
        /// <summary>
        /// Four out counts and four int[] arrays, all pinned.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetinfeas_witharraysizes(IntPtr prob, out int p_nprimalcols, out int p_nprimalrows, out int p_ndualrows, out int p_ndualcols, int[] x, long x_size, int[] slack, long slack_size, int[] duals, long duals_size, int[] djs, long djs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetlastbarsol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size, double[] duals, long duals_size, double[] djs, long djs_size, out int p_status);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetlb_witharraysizes(IntPtr prob, double[] lb, long lb_size, int first, int last);
        /// <summary>
        /// No object argument: StringBuilder with long size and an int byte limit.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetlicerrmsg_witharraysizes(StringBuilder buffer, long buffer_size, int maxbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetlpsol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size, double[] duals, long duals_size, double[] djs, long djs_size);
        /// <summary>
        /// Column and row by value; four out doubles.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetlpsolval(IntPtr prob, int col, int row, out double x, out double slack, out double dual, out double dj);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetmessagestatus(IntPtr prob, int msgcode, out int p_status);
        /// <summary>
        /// coltype and settype are [Out] char[]. start is long[], and the two counts come back
        /// through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetmipentities64_witharraysizes(IntPtr prob, out int p_nentities, out int p_nsets, [Out] char[] coltype, long coltype_size, int[] colind, long colind_size, double[] limit, long limit_size, [Out] char[] settype, long settype_size, long[] start, long start_size, int[] setcols, long setcols_size, double[] refval, long refval_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetmipentities_witharraysizes(IntPtr prob, out int p_nentities, out int p_nsets, [Out] char[] coltype, long coltype_size, int[] colind, long colind_size, double[] limit, long limit_size, [Out] char[] settype, long settype_size, int[] start, long start_size, int[] setcols, long setcols_size, double[] refval, long refval_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetmipsol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetmipsolval(IntPtr prob, int col, int row, out double x, out double slack);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetmqobj64_witharraysizes(IntPtr prob, long[] start, long start_size, int[] colind, long colind_size, double[] objqcoef, long objqcoef_size, long maxcoefs, out long p_ncoefs, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetmqobj_witharraysizes(IntPtr prob, int[] start, long start_size, int[] colind, long colind_size, double[] objqcoef, long objqcoef_size, int maxcoefs, out int p_ncoefs, int first, int last);
        /// <summary>
        /// names is [Out] char[] described by names_len and names_count. maxbytes limits it, and
        /// out p_nbytes reports its size.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetnamelist_witharraysizes(IntPtr prob, int type, [Out] char[] names, long names_len, long names_count, int maxbytes, out int p_nbytes, int first, int last);
        /// <summary>
        /// Returns a raw list pointer through out IntPtr.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetnamelistobject(IntPtr prob, int itype, out IntPtr listptr);
        /// <summary>
        /// name is [Out] char[] sized by maxbytes alone, with no separate long size; out p_nbytes
        /// reports the length.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetnamesafe(IntPtr prob, int type, int index, [Out] char[] name, int maxbytes, out int p_nbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetnlpsol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size, double[] duals, long duals_size, double[] djs, long djs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobj_witharraysizes(IntPtr prob, double[] objcoef, long objcoef_size, int first, int last);
        /// <summary>
        /// Attributes of one solve index, selected by the solveidx argument, come through out
        /// double.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjdblattrib(IntPtr prob, int solveidx, int attrib, out double p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjdblcontrol(IntPtr prob, int objidx, int control, out double p_value);
        /// <summary>
        /// typeNamePtr is a raw pointer to native text, not a string. Reading it needs
        /// Marshal.PtrToStringAnsi, and this declaration frees nothing.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjecttypename(IntPtr prob, out IntPtr typeNamePtr);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjintattrib(IntPtr prob, int solveidx, int attrib, out int p_value);
        /// <summary>
        /// 64-bit int attribute through out long.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjintattrib64(IntPtr prob, int solveidx, int attrib, out long p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjintcontrol(IntPtr prob, int objidx, int control, out int p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjintcontrol64(IntPtr prob, int objidx, int control, out long p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetobjn_witharraysizes(IntPtr prob, int objidx, double[] objcoef, long objcoef_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpivotorder_witharraysizes(IntPtr prob, int[] pivotorder, long pivotorder_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpivots_witharraysizes(IntPtr prob, int enter, int[] outlist, long outlist_size, double[] x, long x_size, out double p_objval, out int p_npivots, int maxpivots);
        /// <summary>
        /// The EntryPoint setting binds this and every following XPRSgetpointervalue_* method to
        /// the same native symbol; only the managed delegate type differs. Each delegate marshals
        /// to a function pointer, valid only while that delegate instance stays reachable.
        /// </summary>
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_AfterInvertDllDelegate(DLLImports.AfterInvertDllDelegate f_afterInvert, out IntPtr functionPtr37);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_AfterObjectiveDllDelegate(DLLImports.AfterObjectiveDllDelegate f_afterObjective, out IntPtr functionPtr36);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_BarIterationDllDelegate(DLLImports.BarIterationDllDelegate f_barIteration, out IntPtr functionPtr15);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_BarlogDllDelegate(DLLImports.BarlogDllDelegate f_barlog, out IntPtr functionPtr3);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_BclDelVarDllDelegate(DLLImports.BclDelVarDllDelegate f_bclDelVar, out IntPtr functionPtr66);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_BclErrDllDelegate(DLLImports.BclErrDllDelegate f_bclErr, out IntPtr functionPtr67);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_BclMsgDllDelegate(DLLImports.BclMsgDllDelegate f_bclMsg, out IntPtr functionPtr68);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_BeforeObjectiveDllDelegate(DLLImports.BeforeObjectiveDllDelegate f_beforeObjective, out IntPtr functionPtr35);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_BeforeSolveDllDelegate(DLLImports.BeforeSolveDllDelegate f_beforeSolve, out IntPtr functionPtr34);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_CallbackAddedDllDelegate(DLLImports.CallbackAddedDllDelegate f_callbackAdded, out IntPtr functionPtr21);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_CallbackRemovedDllDelegate(DLLImports.CallbackRemovedDllDelegate f_callbackRemoved, out IntPtr functionPtr22);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_ChangeBranchObjectDllDelegate(DLLImports.ChangeBranchObjectDllDelegate f_changeBranchObject, out IntPtr functionPtr25);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_CheckTimeDllDelegate(DLLImports.CheckTimeDllDelegate f_checkTime, out IntPtr functionPtr38);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_ComputeRestartDllDelegate(DLLImports.ComputeRestartDllDelegate f_computeRestart, out IntPtr functionPtr32);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_CutRoundDllDelegate(DLLImports.CutRoundDllDelegate f_cutRound, out IntPtr functionPtr40);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_CutlogDllDelegate(DLLImports.CutlogDllDelegate f_cutlog, out IntPtr functionPtr2);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_GapNotifyDllDelegate(DLLImports.GapNotifyDllDelegate f_gapNotify, out IntPtr functionPtr26);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_InfnodeDllDelegate(DLLImports.InfnodeDllDelegate f_infnode, out IntPtr functionPtr6);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_InputDllDelegate(DLLImports.InputDllDelegate f_input, out IntPtr functionPtr20);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_IntsolDllDelegate(DLLImports.IntsolDllDelegate f_intsol, out IntPtr functionPtr9);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_LplogDllDelegate(DLLImports.LplogDllDelegate f_lplog, out IntPtr functionPtr0);
        /// <summary>
        /// Takes a delegate type declared in XPRSprob rather than in this class; it is bound to the
        /// same native symbol.
        /// </summary>
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MapDeltaFunction(XPRSprob.MapDeltaFunctionDelegate mapDeltaFunctionDispatcher, out IntPtr functionPtr72);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MapFunction(XPRSprob.MapFunctionDelegate mapFunctionDispatcher, out IntPtr functionPtr69);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MessageDllDelegate(DLLImports.MessageDllDelegate f_message, out IntPtr functionPtr11);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MipSolEnumHandlerDllDelegate(DLLImports.MipSolEnumHandlerDllDelegate f_mipSolEnumHandler, out IntPtr functionPtr18);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MipThreadDestroyDllDelegate(DLLImports.MipThreadDestroyDllDelegate f_mipThreadDestroy, out IntPtr functionPtr13);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MipThreadDllDelegate(DLLImports.MipThreadDllDelegate f_mipThread, out IntPtr functionPtr12);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MiplogDllDelegate(DLLImports.MiplogDllDelegate f_miplog, out IntPtr functionPtr1);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MsJobEndDllDelegate(DLLImports.MsJobEndDllDelegate f_msJobEnd, out IntPtr functionPtr60);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MsJobStartDllDelegate(DLLImports.MsJobStartDllDelegate f_msJobStart, out IntPtr functionPtr59);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MsWinnerDllDelegate(DLLImports.MsWinnerDllDelegate f_msWinner, out IntPtr functionPtr61);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MseGetSolutionDiffDllDelegate(DLLImports.MseGetSolutionDiffDllDelegate f_mseGetSolutionDiff, out IntPtr functionPtr19);
        /// <summary>
        /// Variant for the shared message-handler delegate type.
        /// </summary>
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MsgHandlerDllDelegate(DLLImports.MsgHandlerDllDelegate f_msgHandler, out IntPtr functionPtr14);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MultiMapDeltaFunction(XPRSprob.MultiMapDeltaFunctionDelegate multiMapDeltaFunctionDispatcher, out IntPtr functionPtr74);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_MultiMapFunction(XPRSprob.MultiMapFunctionDelegate multiMapFunctionDispatcher, out IntPtr functionPtr71);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NewnodeDllDelegate(DLLImports.NewnodeDllDelegate f_newnode, out IntPtr functionPtr17);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpCoefEvalErrorDllDelegate(DLLImports.NlpCoefEvalErrorDllDelegate f_nlpCoefEvalError, out IntPtr functionPtr62);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpDestroyDllDelegate(DLLImports.NlpDestroyDllDelegate f_nlpDestroy, out IntPtr functionPtr47);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpInterruptDllDelegate(DLLImports.NlpInterruptDllDelegate f_nlpInterrupt, out IntPtr functionPtr64);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpMessageDllDelegate(DLLImports.NlpMessageDllDelegate f_nlpMessage, out IntPtr functionPtr52);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpOptNodeDllDelegate(DLLImports.NlpOptNodeDllDelegate f_nlpOptNode, out IntPtr functionPtr53);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpPrenodeDllDelegate(DLLImports.NlpPrenodeDllDelegate f_nlpPrenode, out IntPtr functionPtr54);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpPresolvedDllDelegate(DLLImports.NlpPresolvedDllDelegate f_nlpPresolved, out IntPtr functionPtr65);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpSlpEndDllDelegate(DLLImports.NlpSlpEndDllDelegate f_nlpSlpEnd, out IntPtr functionPtr55);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpSlpNodeDllDelegate(DLLImports.NlpSlpNodeDllDelegate f_nlpSlpNode, out IntPtr functionPtr56);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpSlpStartDllDelegate(DLLImports.NlpSlpStartDllDelegate f_nlpSlpStart, out IntPtr functionPtr57);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NlpUFCallWrapperDllDelegate(DLLImports.NlpUFCallWrapperDllDelegate f_nlpUFCallWrapper, out IntPtr functionPtr41);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NodeDropDllDelegate(DLLImports.NodeDropDllDelegate f_nodeDrop, out IntPtr functionPtr8);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NodeLPSolvedDllDelegate(DLLImports.NodeLPSolvedDllDelegate f_nodeLPSolved, out IntPtr functionPtr31);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_NodecutoffDllDelegate(DLLImports.NodecutoffDllDelegate f_nodecutoff, out IntPtr functionPtr7);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_ObjectDestroyedDllDelegate(DLLImports.ObjectDestroyedDllDelegate f_objectDestroyed, out IntPtr functionPtr23);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_OptnodeDllDelegate(DLLImports.OptnodeDllDelegate f_optnode, out IntPtr functionPtr4);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_PreIntsolDllDelegate(DLLImports.PreIntsolDllDelegate f_preIntsol, out IntPtr functionPtr10);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_PrenodeDllDelegate(DLLImports.PrenodeDllDelegate f_prenode, out IntPtr functionPtr5);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_PresolveDllDelegate(DLLImports.PresolveDllDelegate f_presolve, out IntPtr functionPtr16);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpCascadeEndDllDelegate(DLLImports.SlpCascadeEndDllDelegate f_slpCascadeEnd, out IntPtr functionPtr42);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpCascadeStartDllDelegate(DLLImports.SlpCascadeStartDllDelegate f_slpCascadeStart, out IntPtr functionPtr43);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpCascadeVarDllDelegate(DLLImports.SlpCascadeVarDllDelegate f_slpCascadeVar, out IntPtr functionPtr44);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpCascadeVarFailDllDelegate(DLLImports.SlpCascadeVarFailDllDelegate f_slpCascadeVarFail, out IntPtr functionPtr45);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpConstructDllDelegate(DLLImports.SlpConstructDllDelegate f_slpConstruct, out IntPtr functionPtr46);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpDrColDllDelegate(DLLImports.SlpDrColDllDelegate f_slpDrCol, out IntPtr functionPtr58);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpIntSolDllDelegate(DLLImports.SlpIntSolDllDelegate f_slpIntSol, out IntPtr functionPtr48);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpIterEndDllDelegate(DLLImports.SlpIterEndDllDelegate f_slpIterEnd, out IntPtr functionPtr49);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpIterStartDllDelegate(DLLImports.SlpIterStartDllDelegate f_slpIterStart, out IntPtr functionPtr50);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpIterVarDllDelegate(DLLImports.SlpIterVarDllDelegate f_slpIterVar, out IntPtr functionPtr51);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_SlpPreUpdateLinearizationDllDelegate(DLLImports.SlpPreUpdateLinearizationDllDelegate f_slpPreUpdateLinearization, out IntPtr functionPtr63);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_StrongBranchSolveDllDelegate(DLLImports.StrongBranchSolveDllDelegate f_strongBranchSolve, out IntPtr functionPtr33);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_ThreadEventDllDelegate(DLLImports.ThreadEventDllDelegate f_threadEvent, out IntPtr functionPtr24);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_TreeRestartDllDelegate(DLLImports.TreeRestartDllDelegate f_treeRestart, out IntPtr functionPtr39);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_TreeSavedMemoryDllDelegate(DLLImports.TreeSavedMemoryDllDelegate f_treeSavedMemory, out IntPtr functionPtr30);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_TreeSavingMemoryDllDelegate(DLLImports.TreeSavingMemoryDllDelegate f_treeSavingMemory, out IntPtr functionPtr29);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_TreeStartDllDelegate(DLLImports.TreeStartDllDelegate f_treeStart, out IntPtr functionPtr28);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_UserSolNotifyDllDelegate(DLLImports.UserSolNotifyDllDelegate f_userSolNotify, out IntPtr functionPtr27);
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_VecMapDeltaFunction(XPRSprob.VecMapDeltaFunctionDelegate vecMapDeltaFunctionDispatcher, out IntPtr functionPtr73);
        /// <summary>
        /// Last of the XPRSgetpointervalue overloads.
        /// </summary>
        [DllImport(XPRSLIB, EntryPoint = "XPRSgetpointervalue", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpointervalue_VecMapFunction(XPRSprob.VecMapFunctionDelegate vecMapFunctionDispatcher, out IntPtr functionPtr70);
        /// <summary>
        /// Two pinned int arrays read back with their sizes.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpresolvebasis_witharraysizes(IntPtr prob, int[] rowstat, long rowstat_size, int[] colstat, long colstat_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpresolvemap_witharraysizes(IntPtr prob, int[] rowmap, long rowmap_size, int[] colmap, long colmap_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpresolvesol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size, double[] duals, long duals_size, double[] djs, long djs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetprimalray_witharraysizes(IntPtr prob, double[] ray, long ray_size, ref int p_hasray);
        /// <summary>
        /// Returns a raw main-problem pointer through out IntPtr.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetprobmain(IntPtr prob, out IntPtr mainPtr);
        /// <summary>
        /// long[] start, long maxpoints and out long count, with an int range.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpwlcons64_witharraysizes(IntPtr prob, int[] colind, long colind_size, int[] resultant, long resultant_size, long[] start, long start_size, double[] xval, long xval_size, double[] yval, long yval_size, long maxpoints, out long p_npoints, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetpwlcons_witharraysizes(IntPtr prob, int[] colind, long colind_size, int[] resultant, long resultant_size, int[] start, long start_size, double[] xval, long xval_size, double[] yval, long yval_size, int maxpoints, out int p_npoints, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetqobj(IntPtr prob, int objqcol1, int objqcol2, out double p_objqcoef);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetqrowcoeff(IntPtr prob, int p_row, int p_rowqcol1, int p_rowqcol2, out double p_p_rowqcoef);
        /// <summary>
        /// One row index, then start/colind/rowqcoef arrays, an int capacity, an out count and a
        /// range.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetqrowqmatrix_witharraysizes(IntPtr prob, int row, int[] start, long start_size, int[] colind, long colind_size, double[] rowqcoef, long rowqcoef_size, int maxcoefs, out int p_ncoefs, int first, int last);
        /// <summary>
        /// The out count comes before the three pinned arrays.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetqrowqmatrixtriplets_witharraysizes(IntPtr prob, int row, out int p_ncoefs, int[] rowqcol1, long rowqcol1_size, int[] rowqcol2, long rowqcol2_size, double[] rowqcoef, long rowqcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetqrows_witharraysizes(IntPtr prob, out int p_nrows, int[] rowind, long rowind_size);
        /// <summary>
        /// StringBuilder with long size and an int len; no object argument.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrecordingerrmsg_witharraysizes(StringBuilder msg, long msg_size, int len);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetredcosts_witharraysizes(IntPtr prob, out int status, double[] djs, long djs_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrhs_witharraysizes(IntPtr prob, double[] rhs, long rhs_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrhsrange_witharraysizes(IntPtr prob, double[] rng, long rng_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrowflags_witharraysizes(IntPtr prob, int[] flags, long flags_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrowrange_witharraysizes(IntPtr prob, double[] upact, long upact_size, double[] loact, long loact_size, double[] uup, long uup_size, double[] udn, long udn_size);
        /// <summary>
        /// 64-bit row read; its value array is named colcoef.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrows64_witharraysizes(IntPtr prob, long[] start, long start_size, int[] colind, long colind_size, double[] colcoef, long colcoef_size, long maxcoefs, out long p_ncoefs, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrows_witharraysizes(IntPtr prob, int[] start, long start_size, int[] colind, long colind_size, double[] colcoef, long colcoef_size, int maxcoefs, out int p_ncoefs, int first, int last);
        /// <summary>
        /// rowtype is [Out] char[] for a first..last range.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetrowtype_witharraysizes(IntPtr prob, [Out] char[] rowtype, long rowtype_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetscale_witharraysizes(IntPtr prob, int[] rowscale, long rowscale_size, int[] colscale, long colscale_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetscaledinfeas_witharraysizes(IntPtr prob, out int p_nprimalcols, out int p_nprimalrows, out int p_ndualrows, out int p_ndualcols, int[] x, long x_size, int[] slack, long slack_size, int[] duals, long duals_size, int[] djs, long djs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetslacks_witharraysizes(IntPtr prob, out int status, double[] slacks, long slacks_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetsol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size, double[] duals, long duals_size, double[] djs, long djs_size);
        /// <summary>
        /// Status through out, then pinned x for a range.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetsolution_witharraysizes(IntPtr prob, out int status, double[] x, long x_size, int first, int last);
        /// <summary>
        /// Attribute text into a StringBuilder with long size, byte limit and out byte count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetstringattrib_witharraysizes(IntPtr prob, int attrib, StringBuilder value, long value_size, int maxbytes, out int p_nbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetstringcontrol_witharraysizes(IntPtr prob, int control, StringBuilder value, long value_size, int maxbytes, out int p_nbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetub_witharraysizes(IntPtr prob, double[] ub, long ub_size, int first, int last);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetunbvec(IntPtr prob, out int p_seq);
        /// <summary>
        /// Text into a StringBuilder; XPRSgetversionnumbers returns three ints through outs
        /// instead.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetversion_witharraysizes(StringBuilder version, long version_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetversionnumbers(out int major, out int minor, out int build);
        /// <summary>
        /// Problem handle only; the int status is the only result.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiisall(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiisclear(IntPtr prob);
        /// <summary>
        /// imode by value, status through out; XPRSiisnext then continues with out status only.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiisfirst(IntPtr prob, int imode, out int p_statusLocal);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiisisolations(IntPtr prob, int iiis);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiisnext(IntPtr prob, out int p_statusLocal);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiisprint(IntPtr prob, int iiis);
        /// <summary>
        /// out p_niis plus four pinned arrays with sizes.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiisstatus_witharraysizes(IntPtr prob, out int p_niis, int[] nrows, long nrows_size, int[] ncols, long ncols_size, double[] suminfeas, long suminfeas_size, int[] numinfeas, long numinfeas_size);
        /// <summary>
        /// File name and flags as strings, with int set index and type.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSiiswrite(IntPtr prob, int iiis, string fn, int ft, string fl);
        /// <summary>
        /// A single path string; a null string marshals as a null pointer.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSinit(string path);
        /// <summary>
        /// Takes a callback-time problem pointer and an int reason.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSinterrupt(IntPtr cbprob, int reason);
        /// <summary>
        /// Flag through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSisprobinuse(IntPtr prob, out int inuse);
        /// <summary>
        /// ref int p_i carries a value in and can be overwritten; the StringBuilder is read and
        /// written.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSlicense_witharraysizes(ref int p_i, StringBuilder p_c, long p_c_size);
        /// <summary>
        /// Row and column statuses as pinned int inputs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadbasis_witharraysizes(IntPtr prob, int[] rowstat, long rowstat_size, int[] colstat, long colstat_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadbranchdirs_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, int[] dir, long dir_size);
        /// <summary>
        /// Three ints by value, then an IntPtr[] of handles.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadcuts_witharraysizes(IntPtr prob, int cuttype, int interp, int ncuts, IntPtr[] cutind, long cutind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloaddelayedrows_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloaddirs_witharraysizes(IntPtr prob, int ndirs, int[] colind, long colind_size, int[] priority, long priority_size, char[] dir, long dir_size, double[] uppseudo, long uppseudo_size, double[] downpseudo, long downpseudo_size);
        /// <summary>
        /// 64-bit model load: long[] start while collen stays int[]. Every array is followed by its
        /// long size.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadlp64_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, long[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size);
        /// <summary>
        /// 32-bit model load with int[] start.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadlp_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, int[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadlpsol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size, double[] duals, long duals_size, double[] djs, long djs_size, out int p_status);
        /// <summary>
        /// 64-bit load with entities: long[] for start and setstart, plus coltype and settype as
        /// input char[].
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmip64_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, long[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, int nentities, int nsets, char[] coltype, long coltype_size, int[] entind, long entind_size, double[] limit, long limit_size, char[] settype, long settype_size, long[] setstart, long setstart_size, int[] setind, long setind_size, double[] refval, long refval_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmip_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, int[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, int nentities, int nsets, char[] coltype, long coltype_size, int[] entind, long entind_size, double[] limit, long limit_size, char[] settype, long settype_size, int[] setstart, long setstart_size, int[] setind, long setind_size, double[] refval, long refval_size);
        /// <summary>
        /// x with its size; status through out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmipsol_witharraysizes(IntPtr prob, double[] x, long x_size, out int p_status);
        /// <summary>
        /// Adds long nobjqcoefs and three objective quadratic arrays ahead of the entity data.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmiqp64_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, long[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, long nobjqcoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size, int nentities, int nsets, char[] coltype, long coltype_size, int[] entind, long entind_size, double[] limit, long limit_size, char[] settype, long settype_size, long[] setstart, long setstart_size, int[] setind, long setind_size, double[] refval, long refval_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmiqp_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, int[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, int nobjqcoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size, int nentities, int nsets, char[] coltype, long coltype_size, int[] entind, long entind_size, double[] limit, long limit_size, char[] settype, long settype_size, int[] setstart, long setstart_size, int[] setind, long setind_size, double[] refval, long refval_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmodelcuts_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadpresolvebasis_witharraysizes(IntPtr prob, int[] rowstat, long rowstat_size, int[] colstat, long colstat_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadpresolvedirs_witharraysizes(IntPtr prob, int ndirs, int[] colind, long colind_size, int[] priority, long priority_size, char[] dir, long dir_size, double[] uppseudo, long uppseudo_size, double[] downpseudo, long downpseudo_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadqp64_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, long[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, long nobjqcoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadqp_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, int[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, int nobjqcoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size);
        /// <summary>
        /// Two counts by value, then two index arrays.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadsecurevecs_witharraysizes(IntPtr prob, int nrows, int ncols, int[] rowind, long rowind_size, int[] colind, long colind_size);
        /// <summary>
        /// flags is an input string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSlpoptimize(IntPtr prob, string flags);
        /// <summary>
        /// Problem and flags string; XPRSminim has the same shape.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSmaxim(IntPtr prob, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSminim(IntPtr prob, string flags);
        /// <summary>
        /// Problem and flags string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSmipoptimize(IntPtr prob, string flags);
        /// <summary>
        /// Many array groups with counts, plus a trailing raw data pointer passed through
        /// unchanged.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSmsaddcustompreset_witharraysizes(IntPtr prob, string description, int preset, int maxjobs, int ninitial, int[] colind, long colind_size, double[] initial, long initial_size, int nintcontrols, int[] intcontrolid, long intcontrolid_size, int[] intcontrolval, long intcontrolval_size, int ndblcontrols, int[] dblcontrolid, long dblcontrolid_size, double[] dblcontrolval, long dblcontrolval_size, IntPtr data);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSmsaddjob_witharraysizes(IntPtr prob, string description, int ninitial, int[] colind, long colind_size, double[] initial, long initial_size, int nintcontrols, int[] intcontrolid, long intcontrolid_size, int[] intcontrolval, long intcontrolval_size, int ndblcontrols, int[] dblcontrolid, long dblcontrolid_size, double[] dblcontrolval, long dblcontrolval_size, IntPtr data);
        /// <summary>
        /// Description string, two ints and a raw job data pointer.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSmsaddpreset(IntPtr prob, string description, int preset, int maxjobs, IntPtr jobdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSmsclear(IntPtr prob);
        /// <summary>
        /// nOutput and RetValue by value, with RetArray pinned.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlp_record_UF_return_witharraysizes(IntPtr prob, int nOutput, double RetValue, double[] RetArray, long RetArray_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpaddformulas_witharraysizes(IntPtr prob, int ncoefs, int[] rowind, long rowind_size, int[] formulastart, long formulastart_size, int parsed, int[] type, long type_size, double[] value, long value_size);
        /// <summary>
        /// The XPRSprob.MapFunctionDelegate is marshaled to a thunk for this call only. If native
        /// code may invoke it afterwards, the caller must keep the delegate alive. handle5 is an
        /// opaque pointer, and the id comes back through out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpadduserfunctionmap(IntPtr prob, string funcname, int functype, int nin, int nout, int options, XPRSprob.MapFunctionDelegate mapFunctionDispatcher, IntPtr handle5, out int p_id);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpadduserfunctionmapdelta(IntPtr prob, string funcname, int functype, int nin, int nout, int options, XPRSprob.MapDeltaFunctionDelegate mapDeltaFunctionDispatcher, IntPtr handle5, out int p_id);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpadduserfunctionmultimap(IntPtr prob, string funcname, int functype, int nin, int nout, int options, XPRSprob.MultiMapFunctionDelegate multiMapFunctionDispatcher, IntPtr handle5, out int p_id);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpadduserfunctionmultimapdelta(IntPtr prob, string funcname, int functype, int nin, int nout, int options, XPRSprob.MultiMapDeltaFunctionDelegate multiMapDeltaFunctionDispatcher, IntPtr handle5, out int p_id);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpadduserfunctionvecmap(IntPtr prob, string funcname, int functype, int nin, int nout, int options, XPRSprob.VecMapFunctionDelegate vecMapFunctionDispatcher, IntPtr handle5, out int p_id);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpadduserfunctionvecmapdelta(IntPtr prob, string funcname, int functype, int nin, int nout, int options, XPRSprob.VecMapDeltaFunctionDelegate vecMapDeltaFunctionDispatcher, IntPtr handle5, out int p_id);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpcalcslacks_witharraysizes(IntPtr prob, double[] solution, long solution_size, double[] slack, long slack_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpchgformula_witharraysizes(IntPtr prob, int row, int parsed, int[] type, long type_size, double[] value, long value_size);
        /// <summary>
        /// Row and formula string; the following XPRSnlpchgformulastring has the same signature.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpchgformulastr(IntPtr prob, int row, string formula);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpchgformulastring(IntPtr prob, int row, string formula);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpchgobjformula_witharraysizes(IntPtr prob, int parsed, int[] type, long type_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpdelformulas_witharraysizes(IntPtr prob, int nformulas, int[] rowind, long rowind_size);
        /// <summary>
        /// Single int by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpdeluserfunction(IntPtr prob, int type);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpevaluateformula_witharraysizes(IntPtr prob, int parsed, int[] type, long type_size, double[] values, long values_size, out double p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetbanner_witharraysizes(StringBuilder banner, long banner_size);
        /// <summary>
        /// maxtypes is the capacity for type and value, and p_ntypes the count out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetformula_witharraysizes(IntPtr prob, int row, int parsed, int maxtypes, out int p_ntypes, int[] type, long type_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetformularows_witharraysizes(IntPtr prob, out int p_nformulas, int[] rowind, long rowind_size);
        /// <summary>
        /// StringBuilder with long size, byte limit and out byte count; the XPRSnlpgetformulastring
        /// variant drops the out count.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetformulastr_witharraysizes(IntPtr prob, int row, StringBuilder formula, long formula_size, int maxbytes, out int p_nbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetformulastring_witharraysizes(IntPtr prob, int row, StringBuilder formula, long formula_size, int maxbytes);
        /// <summary>
        /// ref int p_code passes the caller's value in; StringBuilder with long size only.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetlasterror_witharraysizes(IntPtr prob, ref int p_code, StringBuilder msg, long msg_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetobjformula_witharraysizes(IntPtr prob, int parsed, int maxtypes, out int p_ntypes, int[] type, long type_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetobjformulastr_witharraysizes(IntPtr prob, StringBuilder formula, long formula_size, int maxbytes, out int p_nbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetslpsol_witharraysizes(IntPtr prob, double[] x, long x_size, double[] slack, long slack_size, double[] duals, long duals_size, double[] djs, long djs_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetstrattrib_witharraysizes(IntPtr prob, int attrib, StringBuilder value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpgetstrcontrol_witharraysizes(IntPtr prob, int control, StringBuilder value, long value_size);
        /// <summary>
        /// Library and function names in; a raw pointer and an int come back through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpimportlibfunc(IntPtr prob, string libname, string funcname, out IntPtr local0, out int local1);
        /// <summary>
        /// int type and double value by value; text comes back into the StringBuilder.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpitemname_witharraysizes(IntPtr prob, int type, double value, StringBuilder buffer, long buffer_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlploadformulas_witharraysizes(IntPtr prob, int nnlpcoefs, int[] rowind, long rowind_size, int[] formulastart, long formulastart_size, int parsed, int[] type, long type_size, double[] value, long value_size);
        /// <summary>
        /// Problem and flags string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpoptimize(IntPtr prob, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlppostsolve(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpprintevalinfo(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpsetcurrentiv(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpsetfunctionerror(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpsetinitval_witharraysizes(IntPtr prob, int nvars, int[] colind, long colind_size, double[] initial, long initial_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpvalidate(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpvalidatekkt(IntPtr prob, int mode, int respectbasis, int updatemult, double violtarget);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpvalidaterow(IntPtr prob, int row);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSnlpvalidatevector_witharraysizes(IntPtr prob, double[] solution, long solution_size, out double p_suminf, out double p_sumscaledinf, out double p_objval);
        /// <summary>
        /// Flags string in; two status ints through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSoptimize(IntPtr prob, string flags, out int solvestatus, out int solstatus);
        /// <summary>
        /// Entering and leaving indices by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSpivot(IntPtr prob, int e, int l);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSpostsolve(IntPtr prob);
        /// <summary>
        /// prex in, origx out. XPRSpresolvesol_witharraysizes takes the same kinds of arrays in the
        /// opposite order.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSpostsolvesol_witharraysizes(IntPtr prob, double[] prex, long prex_size, double[] origx, long origx_size);
        /// <summary>
        /// qrtype is a C# char by value, narrowed to a single ANSI byte. drhsp, nzp and status come
        /// back through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSpresolvecut_witharraysizes(IntPtr prob, char qrtype, double drhso, int nzo, int[] mcolso, long mcolso_size, double[] dvalo, long dvalo_size, out double drhsp, out int nzp, int[] mcolsp, long mcolsp_size, double[] dvalp, long dvalp_size, out int status);
        /// <summary>
        /// rowtype is a by-value char. maxcoefs gives the output capacity, with p_ncoefs, p_rhs and
        /// p_status through outs.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSpresolverow_witharraysizes(IntPtr prob, char rowtype, int norigcoefs, int[] origcolind, long origcolind_size, double[] origrowcoef, long origrowcoef_size, double origrhs, int maxcoefs, out int p_ncoefs, int[] colind, long colind_size, double[] rowcoef, long rowcoef_size, out double p_rhs, out int p_status);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSpresolvesol_witharraysizes(IntPtr prob, double[] origx, long origx_size, double[] prex, long prex_size);
        /// <summary>
        /// File name and flags strings.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSreadbasis(IntPtr prob, string filename, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSreadbinsol(IntPtr prob, string filename, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSreaddirs(IntPtr prob, string filename);
        /// <summary>
        /// File name and flags as input strings.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSreadprob(IntPtr prob, string filename, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSreadslxsol(IntPtr prob, string filename, string flags);
        /// <summary>
        /// Start of the removal family. Each must receive the exact delegate instance and cbdata
        /// used at registration, since a new delegate around the same method marshals to a
        /// different pointer.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbafterinvert(IntPtr prob, DLLImports.AfterInvertDllDelegate f_afterInvert, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbafterobjective(IntPtr prob, DLLImports.AfterObjectiveDllDelegate f_afterObjective, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbbariteration(IntPtr prob, DLLImports.BarIterationDllDelegate f_barIteration, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbbarlog(IntPtr prob, DLLImports.BarlogDllDelegate f_barlog, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbbeforeobjective(IntPtr prob, DLLImports.BeforeObjectiveDllDelegate f_beforeObjective, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbbeforesolve(IntPtr prob, DLLImports.BeforeSolveDllDelegate f_beforeSolve, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbchecktime(IntPtr prob, DLLImports.CheckTimeDllDelegate f_checkTime, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbchgbranchobject(IntPtr prob, DLLImports.ChangeBranchObjectDllDelegate f_changeBranchObject, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbcomputerestart(IntPtr prob, DLLImports.ComputeRestartDllDelegate f_computeRestart, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbcutlog(IntPtr prob, DLLImports.CutlogDllDelegate f_cutlog, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbcutround(IntPtr prob, DLLImports.CutRoundDllDelegate f_cutRound, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbdestroymt(IntPtr prob, DLLImports.MipThreadDestroyDllDelegate f_mipThreadDestroy, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbgapnotify(IntPtr prob, DLLImports.GapNotifyDllDelegate f_gapNotify, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbinfnode(IntPtr prob, DLLImports.InfnodeDllDelegate f_infnode, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbinput(IntPtr prob, DLLImports.InputDllDelegate f_input, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbintsol(IntPtr prob, DLLImports.IntsolDllDelegate f_intsol, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecblplog(IntPtr prob, DLLImports.LplogDllDelegate f_lplog, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbmessage(IntPtr prob, DLLImports.MessageDllDelegate f_message, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbmiplog(IntPtr prob, DLLImports.MiplogDllDelegate f_miplog, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbmipthread(IntPtr prob, DLLImports.MipThreadDllDelegate f_mipThread, IntPtr cbdata);
        /// <summary>
        /// Problem-level removal for the shared message-handler type.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbmsghandler(IntPtr prob, DLLImports.MsgHandlerDllDelegate f_msgHandler, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbmsjobend(IntPtr prob, DLLImports.MsJobEndDllDelegate f_msJobEnd, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbmsjobstart(IntPtr prob, DLLImports.MsJobStartDllDelegate f_msJobStart, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbmswinner(IntPtr prob, DLLImports.MsWinnerDllDelegate f_msWinner, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnewnode(IntPtr prob, DLLImports.NewnodeDllDelegate f_newnode, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpUFcallwrapper(IntPtr prob, DLLImports.NlpUFCallWrapperDllDelegate f_nlpUFCallWrapper, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpcoefevalerror(IntPtr prob, DLLImports.NlpCoefEvalErrorDllDelegate f_nlpCoefEvalError, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpdestroy(IntPtr prob, DLLImports.NlpDestroyDllDelegate f_nlpDestroy, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpinterrupt(IntPtr prob, DLLImports.NlpInterruptDllDelegate f_nlpInterrupt, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpmessage(IntPtr prob, DLLImports.NlpMessageDllDelegate f_nlpMessage, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpoptnode(IntPtr prob, DLLImports.NlpOptNodeDllDelegate f_nlpOptNode, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpprenode(IntPtr prob, DLLImports.NlpPrenodeDllDelegate f_nlpPrenode, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlppresolved(IntPtr prob, DLLImports.NlpPresolvedDllDelegate f_nlpPresolved, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpslpend(IntPtr prob, DLLImports.NlpSlpEndDllDelegate f_nlpSlpEnd, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpslpnode(IntPtr prob, DLLImports.NlpSlpNodeDllDelegate f_nlpSlpNode, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnlpslpstart(IntPtr prob, DLLImports.NlpSlpStartDllDelegate f_nlpSlpStart, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnodecutoff(IntPtr prob, DLLImports.NodecutoffDllDelegate f_nodecutoff, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnodedrop(IntPtr prob, DLLImports.NodeDropDllDelegate f_nodeDrop, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbnodelpsolved(IntPtr prob, DLLImports.NodeLPSolvedDllDelegate f_nodeLPSolved, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecboptnode(IntPtr prob, DLLImports.OptnodeDllDelegate f_optnode, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbpreintsol(IntPtr prob, DLLImports.PreIntsolDllDelegate f_preIntsol, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbprenode(IntPtr prob, DLLImports.PrenodeDllDelegate f_prenode, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbpresolve(IntPtr prob, DLLImports.PresolveDllDelegate f_presolve, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpcascadeend(IntPtr prob, DLLImports.SlpCascadeEndDllDelegate f_slpCascadeEnd, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpcascadestart(IntPtr prob, DLLImports.SlpCascadeStartDllDelegate f_slpCascadeStart, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpcascadevar(IntPtr prob, DLLImports.SlpCascadeVarDllDelegate f_slpCascadeVar, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpcascadevarfail(IntPtr prob, DLLImports.SlpCascadeVarFailDllDelegate f_slpCascadeVarFail, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpconstruct(IntPtr prob, DLLImports.SlpConstructDllDelegate f_slpConstruct, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpdrcol(IntPtr prob, DLLImports.SlpDrColDllDelegate f_slpDrCol, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpintsol(IntPtr prob, DLLImports.SlpIntSolDllDelegate f_slpIntSol, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpiterend(IntPtr prob, DLLImports.SlpIterEndDllDelegate f_slpIterEnd, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpiterstart(IntPtr prob, DLLImports.SlpIterStartDllDelegate f_slpIterStart, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslpitervar(IntPtr prob, DLLImports.SlpIterVarDllDelegate f_slpIterVar, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbslppreupdatelinearization(IntPtr prob, DLLImports.SlpPreUpdateLinearizationDllDelegate f_slpPreUpdateLinearization, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbtreerestart(IntPtr prob, DLLImports.TreeRestartDllDelegate f_treeRestart, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbtreesavedmemory(IntPtr prob, DLLImports.TreeSavedMemoryDllDelegate f_treeSavedMemory, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbtreesavingmemory(IntPtr prob, DLLImports.TreeSavingMemoryDllDelegate f_treeSavingMemory, IntPtr cbdata);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbtreestart(IntPtr prob, DLLImports.TreeStartDllDelegate f_treeStart, IntPtr cbdata);
        /// <summary>
        /// Last of the removal family.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSremovecbusersolnotify(IntPtr prob, DLLImports.UserSolNotifyDllDelegate f_userSolNotify, IntPtr cbdata);
        /// <summary>
        /// Three by-value chars, each narrowed to one ANSI byte, and five doubles; status comes
        /// through out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSrepairinfeas(IntPtr prob, out int p_statusLocal, char penaltyLocal, char phase2Local, char flagsLocal, double lerefLocal, double gerefLocal, double lbrefLocal, double ubrefLocal, double deltaLocal);
        /// <summary>
        /// Four preference arrays with sizes, a char phase flag, a double delta and a flags string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSrepairweightedinfeas_witharraysizes(IntPtr prob, out int p_status, double[] lepref, long lepref_size, double[] gepref, long gepref_size, double[] lbpref, long lbpref_size, double[] ubpref, long ubpref_size, char phase2, double delta, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSrepairweightedinfeasbounds_witharraysizes(IntPtr prob, out int p_status, double[] lepref, long lepref_size, double[] gepref, long gepref_size, double[] lbpref, long lbpref_size, double[] ubpref, long ubpref_size, double[] lerelax, long lerelax_size, double[] gerelax, long gerelax_size, double[] lbrelax, long lbrelax_size, double[] ubrelax, long ubrelax_size, char phase2, double delta, string flags);
        /// <summary>
        /// Adds four relaxation arrays and a StrongBranchSolveDllDelegate with its vContext. The
        /// delegate is rooted only for the duration of this call.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSrepairweightedinfeasboundscb_witharraysizes(IntPtr prob, out int scode, double[] lrp_array, long lrp_array_size, double[] grp_array, long grp_array_size, double[] lbp_array, long lbp_array_size, double[] ubp_array, long ubp_array_size, double[] lrb_array, long lrb_array_size, double[] grb_array, long grb_array_size, double[] lbb_array, long lbb_array_size, double[] ubb_array, long ubb_array_size, char second_phase, double delta, string optflags, DLLImports.StrongBranchSolveDllDelegate f_strongbranchsolve, IntPtr vContext);
        /// <summary>
        /// Two strings by value, pn and fl.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSrestore(IntPtr prob, string pn, string fl);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsave(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsaveas(IntPtr prob, string fn);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSscale_witharraysizes(IntPtr prob, int[] rowscale, long rowscale_size, int[] colscale, long colscale_size);
        /// <summary>
        /// Process-level int flag by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetcheckedmode(int checkedmode);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetdefaultcontrol(IntPtr prob, int ctrl);
        /// <summary>
        /// Problem handle only.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetdefaults(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetindicators_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size, int[] colind, long colind_size, int[] complement, long complement_size);
        /// <summary>
        /// File-name string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetlogfile(IntPtr prob, string filename);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetmessagestatus(IntPtr prob, int msgcode, int status);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetobjdblcontrol(IntPtr prob, int objidx, int control, double value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetobjintcontrol(IntPtr prob, int objidx, int control, int value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetobjintcontrol64(IntPtr prob, int objidx, int control, long value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetprobname(IntPtr prob, string probname);
        /// <summary>
        /// Coefficient rows and columns, factors, formula starts, a parsed flag, and token type and
        /// value arrays.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpaddcoefs_witharraysizes(IntPtr prob, int ncoefs, int[] rowind, long rowind_size, int[] colind, long colind_size, double[] factor, long factor_size, int[] formulastart, long formulastart_size, int parsed, int[] type, long type_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpadddfs_witharraysizes(IntPtr prob, int ndf, int[] colind, long colind_size, int[] rowind, long rowind_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpaddtolsets_witharraysizes(IntPtr prob, int ntol, double[] tol, long tol_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpaddvars_witharraysizes(IntPtr prob, int nvars, int[] colind, long colind_size, int[] coltype, long coltype_size, int[] detrow, long detrow_size, int[] seqnum, long seqnum_size, int[] tolind, long tolind_size, double[] initial, long initial_size, double[] stepbound, long stepbound_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpcascade(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpcascadeorder(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgcascadenlimit(IntPtr prob, int col, int limit);
        /// <summary>
        /// ref double factor carries the caller's value in; formula is an input string.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgccoef(IntPtr prob, int row, int col, ref double factor, string formula);
        /// <summary>
        /// ref double factor, then a parsed flag and token arrays.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgcoef_witharraysizes(IntPtr prob, int row, int col, ref double factor, int parsed, int[] type, long type_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgcoefstr(IntPtr prob, int row, int col, ref double factor, string formula);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgdeltatype_witharraysizes(IntPtr prob, int nvars, int[] varind, long varind_size, int[] deltatypes, long deltatypes_size, double[] values, long values_size);
        /// <summary>
        /// ref int status lets the value go in and come back.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgrowstatus(IntPtr prob, int row, ref int status);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgrowwt(IntPtr prob, int row, ref double weight);
        /// <summary>
        /// ref int status and a pinned tols array.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpchgtolset_witharraysizes(IntPtr prob, int tolset, ref int status, double[] tols, long tols_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpconstruct(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpdelcoefs_witharraysizes(IntPtr prob, int ncoefs, int[] rowind, long rowind_size, int[] colind, long colind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpdelvars_witharraysizes(IntPtr prob, int nvars, int[] colind, long colind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpevaluatecoef(IntPtr prob, int row, int col, out double p_value);
        /// <summary>
        /// ref int p_status goes both ways.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpfixpenalties(IntPtr prob, ref int p_status);
        /// <summary>
        /// Factor through out double, formula text into the StringBuilder under a byte limit.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpgetccoef_witharraysizes(IntPtr prob, int row, int col, out double p_factor, StringBuilder formula, long formula_size, int maxbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpgetcoefformula_witharraysizes(IntPtr prob, int row, int col, out double p_factor, int parsed, int maxtypes, out int p_ntypes, int[] type, long type_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpgetcoefs_witharraysizes(IntPtr prob, out int p_ncoefs, int[] rowind, long rowind_size, int[] colind, long colind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpgetcoefstr_witharraysizes(IntPtr prob, int row, int col, out double p_factor, StringBuilder formula, long formula_size, int maxbytes, out int p_nbytes);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpgetrowstatus(IntPtr prob, int row, out int p_status);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpgetrowwt(IntPtr prob, int row, out double p_weight);
        /// <summary>
        /// Getter form, also with ref int p_status.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpgettolset_witharraysizes(IntPtr prob, int tolset, ref int p_status, double[] tols, long tols_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslploadcoefs_witharraysizes(IntPtr prob, int ncoefs, int[] rowind, long rowind_size, int[] colind, long colind_size, double[] factor, long factor_size, int[] formulastart, long formulastart_size, int parsed, int[] type, long type_size, double[] coef, long coef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslploaddfs_witharraysizes(IntPtr prob, int ndfs, int[] colind, long colind_size, int[] rowind, long rowind_size, double[] value, long value_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslploadtolsets_witharraysizes(IntPtr prob, int ntolsets, double[] tols, long tols_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslploadvars_witharraysizes(IntPtr prob, int nvars, int[] colind, long colind_size, int[] vartype, long vartype_size, int[] detrow, long detrow_size, int[] seqnum, long seqnum_size, int[] tolind, long tolind_size, double[] initial, long initial_size, double[] stepbound, long stepbound_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpreinitialize(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpsetdetrow_witharraysizes(IntPtr prob, int nvars, int[] colind, long colind_size, int[] rowind, long rowind_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpsetinitstepbounds_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, double[] initial, long initial_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpunconstruct(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSslpupdatelinearization(IntPtr prob);
        /// <summary>
        /// ref int p_ncoefs passes the current count in and may be overwritten; val and ind are
        /// pinned.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsparsebtran_witharraysizes(IntPtr prob, double[] val, long val_size, int[] ind, long ind_size, ref int p_ncoefs);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsparseftran_witharraysizes(IntPtr prob, double[] val, long val_size, int[] ind, long ind_size, ref int p_ncoefs);
        /// <summary>
        /// Two strings and an int; no problem argument. XPRSstoprecord takes none.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSstartrecord(string path, string cfgfilepath, int flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSstoprecord();
        /// <summary>
        /// IntPtr[] cutind is pinned, so handles written there are visible to the caller.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSstorecuts64_witharraysizes(IntPtr prob, int ncuts, int nodups, int[] cuttype, long cuttype_size, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, long[] start, long start_size, IntPtr[] cutind, long cutind_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSstorecuts_witharraysizes(IntPtr prob, int ncuts, int nodups, int[] cuttype, long cuttype_size, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, int[] start, long start_size, IntPtr[] cutind, long cutind_size, int[] colind, long colind_size, double[] cutcoef, long cutcoef_size);
        /// <summary>
        /// Bounds to try, an iteration limit, and two pinned output arrays, objval and status.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSstrongbranch_witharraysizes(IntPtr prob, int nbounds, int[] colind, long colind_size, char[] bndtype, long bndtype_size, double[] bndval, long bndval_size, int iterlim, double[] objval, long objval_size, int[] status, long status_size);
        /// <summary>
        /// Same as the previous call plus a StrongBranchSolveDllDelegate and data. The delegate is
        /// kept alive for this call's duration.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSstrongbranchcb_witharraysizes(IntPtr prob, int nbounds, int[] colind, long colind_size, char[] bndtype, long bndtype_size, double[] bndval, long bndval_size, int iterlim, double[] objval, long objval_size, int[] status, long status_size, DLLImports.StrongBranchSolveDllDelegate callback, IntPtr data);
        /// <summary>
        /// Status through out int.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRStriggerrestart(IntPtr prob, out int status);
        /// <summary>
        /// Flags string in.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRStune(IntPtr prob, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRStuneprobsetfile(IntPtr prob, string setfile, int ifmip, int sense);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRStunerreadmethod(IntPtr prob, string parg0);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRStunerwritemethod(IntPtr prob, string methodfile);
        /// <summary>
        /// Problem handle only.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSunloadprob(IntPtr prob);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSwritebasis(IntPtr prob, string filename, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSwritebinsol(IntPtr prob, string filename, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSwritedirs(IntPtr prob, string filename);
        /// <summary>
        /// File name and flags strings.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSwriteprob(IntPtr prob, string p_filename, string p_flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSwriteprtsol(IntPtr prob, string filename, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSwriteslxsol(IntPtr prob, string filename, string flags);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSwritesol(IntPtr prob, string filename, string flags);
        /// <summary>
        /// Basic attribute getter through out int; the 64-bit form returns out long.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetintattrib(IntPtr prob, int attrib, out int p_value);
        /// <summary>
        /// 64-bit attribute read.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetintattrib64(IntPtr prob, int attrib, out long p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetdblattrib(IntPtr prob, int attrib, out double p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetintcontrol(IntPtr prob, int control, out int p_value);
        /// <summary>
        /// Control setter by value; the 64-bit and double forms follow the same pattern.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetintcontrol(IntPtr prob, int control, int value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetintcontrol64(IntPtr prob, int control, out long p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetintcontrol64(IntPtr prob, int control, long value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetdblcontrol(IntPtr prob, int control, out double p_value);
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetdblcontrol(IntPtr prob, int control, double value);
        /// <summary>
        /// Value as an input string, marshaled as an ANSI copy.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSsetstrcontrol(IntPtr prob, int control, string value);
        /// <summary>
        /// StringBuilder with long size only, so capacity alone bounds the text.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetlasterror_witharraysizes(IntPtr prob, StringBuilder errmsg, long errmsg_size);
        /// <summary>
        /// Row index and coefficient count, then three arrays.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddqmatrix_witharraysizes(IntPtr prob, int row, int ncoefs, int[] rowqcol1, long rowqcol1_size, int[] rowqcol2, long rowqcol2_size, double[] rowqcoef, long rowqcoef_size);
        /// <summary>
        /// Objective coefficients, plus priority and weight by value.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSaddobj_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, double[] objcoef, long objcoef_size, int priority, double weight);
        /// <summary>
        /// Columns in, lower and upper arrays out, all pinned.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSobjsa_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, double[] lower, long lower_size, double[] upper, long upper_size);
        /// <summary>
        /// Four pinned output arrays for the given columns.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSbndsa_witharraysizes(IntPtr prob, int ncols, int[] colind, long colind_size, double[] lblower, long lblower_size, double[] lbupper, long lbupper_size, double[] ublower, long ublower_size, double[] ubupper, long ubupper_size);
        /// <summary>
        /// Row counterpart of the previous call, with lower and upper arrays out.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSrhssa_witharraysizes(IntPtr prob, int nrows, int[] rowind, long rowind_size, double[] lower, long lower_size, double[] upper, long upper_size);
        /// <summary>
        /// Two raw problem pointers, dest then src.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRScopycontrols(IntPtr dest, IntPtr src);
        /// <summary>
        /// Name into a StringBuilder sized by a long only.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSgetprobname_witharraysizes(IntPtr prob, StringBuilder name, long name_size);
        /// <summary>
        /// 32-bit load adding quadratic rows: nqrows, qrowind, nrowqcoefs and three row quadratic
        /// arrays, between the objective quadratic data and the entity data.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmiqcqp_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, int[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, int nobjqcoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size, int nqrows, int[] qrowind, long qrowind_size, int[] nrowqcoefs, long nrowqcoefs_size, int[] rowqcol1, long rowqcol1_size, int[] rowqcol2, long rowqcol2_size, double[] rowqcoef, long rowqcoef_size, int nentities, int nsets, char[] coltype, long coltype_size, int[] entind, long entind_size, double[] limit, long limit_size, char[] settype, long settype_size, int[] setstart, long setstart_size, int[] setind, long setind_size, double[] refval, long refval_size);
        /// <summary>
        /// 64-bit form: nrowqcoefs, start and setstart are long[], and nobjqcoefs is long.
        /// </summary>
        [DllImport(XPRSLIB, CallingConvention = CallingConvention.Cdecl)]
        internal static extern int XPRSloadmiqcqp64_witharraysizes(IntPtr prob, string probname, int ncols, int nrows, char[] rowtype, long rowtype_size, double[] rhs, long rhs_size, double[] rng, long rng_size, double[] objcoef, long objcoef_size, long[] start, long start_size, int[] collen, long collen_size, int[] rowind, long rowind_size, double[] rowcoef, long rowcoef_size, double[] lb, long lb_size, double[] ub, long ub_size, long nobjqcoefs, int[] objqcol1, long objqcol1_size, int[] objqcol2, long objqcol2_size, double[] objqcoef, long objqcoef_size, int nqrows, int[] qrowind, long qrowind_size, long[] nrowqcoefs, long nrowqcoefs_size, int[] rowqcol1, long rowqcol1_size, int[] rowqcol2, long rowqcol2_size, double[] rowqcoef, long rowqcoef_size, int nentities, int nsets, char[] coltype, long coltype_size, int[] entind, long entind_size, double[] limit, long limit_size, char[] settype, long settype_size, long[] setstart, long setstart_size, int[] setind, long setind_size, double[] refval, long refval_size);
        #endregion
    }
}
