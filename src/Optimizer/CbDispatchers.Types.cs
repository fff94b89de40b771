using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Optimizer
{
    /// <summary>
    /// iferror is passed by ref so the handler can report a failure back to the caller instead of
    /// returning a value.
    /// </summary>
    internal delegate void SLPParseDataCallback(
            XPRSprob prob,
            object vContext,
            string type,
            string setname,
            int jcol,
            int irow,
            string record,
            ref int iferror);
    internal delegate void SLPParseFormulaCallback(
            XPRSprob prob,
            object vContext,
            int jcol,
            int irow,
            string record,
            ref int iferror);

    // Pack the attributes used by the C# callback functions
    internal struct Cf_Args_XPRSrefinemipsol
    {
        /// <summary>
        /// Field order is the layout here, since C# structs default to sequential layout. Each Args
        /// struct and its ArgSizes partner both start with functionID and structSize, so keep those
        /// two first and in this order.
        /// </summary>
        public int functionID;
        public int structSize;
        public nint prob;
        public int options;
        public string flags;
        public double[] solution;
        public double[] refined;
        public nint p_status;
    }
    /// <summary>
    /// Holds one FlatArray entry for each array field of Cf_Args_XPRSrefinemipsol, under the same
    /// name. Adding an array field there needs a matching entry here.
    /// </summary>
    internal struct Cf_ArrayArgSizes_XPRSrefinemipsol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray solution;
        public Cf_ArrayArgSizes_FlatArray refined;
    }
#pragma warning disable 618
    internal struct Cf_Args_XPRSgetcbarraychgnode
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public DLLImports.ChgnodeDllDelegate chgnode;
        public nint data;
        /// <summary>
        /// Held as a native-sized nint, unlike maxNumCallbacks, which is a plain int.
        /// </summary>
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        /// <summary>
        /// These three arrays are each described by the same-named FlatArray entry in
        /// Cf_ArrayArgSizes_XPRSgetcbarraychgnode.
        /// </summary>
        public nint[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }
    /// <summary>
    /// Same shape as the chgbranch and cutmgr size structs. Keep the three in step when one
    /// changes.
    /// </summary>
    internal struct Cf_ArrayArgSizes_XPRSgetcbarraychgnode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }
    internal struct Cf_Args_XPRSgetcbarraychgbranch
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public DLLImports.ChgbranchDllDelegate chgbranch;
        public nint data;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public nint[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }
    internal struct Cf_ArrayArgSizes_XPRSgetcbarraychgbranch
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }
    internal struct Cf_Args_XPRSgetcbarraycutmgr
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public DLLImports.CutmgrDllDelegate cutmgr;
        public nint data;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public nint[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }
    internal struct Cf_ArrayArgSizes_XPRSgetcbarraycutmgr
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }


    /// <summary>
    /// Delegate for branching callback.
    /// </summary>
    /// <param name="cbprob">Current problem object.</param>
    /// <param name="cbdata">Callback data object, as specified in <see cref="XPRSprob.AddCbChgBranchObject" />.
    /// The value <c>null</c> indicates that no callback data was specified.</param>
    /// <param name="p_entity">Allows to read and change the entity (set or variable) to be
    /// branched on.</param>
    /// <param name="p_up">Allows to read and change the branching direction.</param>
    /// <param name="p_estdeg">Allows to read and change the estimated per-unit degradation.</param>
    [Obsolete("Scheduled for removal since 37.00", false)]
    public delegate void ChgbranchCallback(XPRSprob cbprob, Object cbdata,
        ref int p_entity, ref int p_up, ref double p_estdeg);

    /// <summary>
    /// Delegate for solution tree node change callback.
    /// </summary>
    /// <param name="cbprob">Current problem object.</param>
    /// <param name="cbdata">Callback data object, as specified in <see cref="XPRSprob.AddCbChgNodeObject" />.
    /// The value <c>null</c> indicates that no callback data was specified.</param>
    /// <param name="p_node">Allows to read and change the identifying number of the
    /// created node.</param>
    [Obsolete("Scheduled for removal since 37.00", false)]
    public delegate void ChgnodeCallback(XPRSprob cbprob, Object cbdata, ref int p_node);

    /// <summary>
    /// Delegate for cut manager callback.
    /// </summary>
    /// <param name="cbprob">Current problem object.</param>
    /// <param name="cbdata">Callback data object, as specified in <see cref="XPRSprob.AddCbCutMgrObject" />.
    /// The value <c>null</c> indicates that no callback data was specified.</param>
    /// <returns>The return value of this delegate should always be zero. If the callback
    /// returns a non-zero value, the optimization process is terminated.</returns>
    [Obsolete("Scheduled for removal since 37.00", false)]
    public delegate int CutmgrCallback(XPRSprob cbprob, Object cbdata);
}
