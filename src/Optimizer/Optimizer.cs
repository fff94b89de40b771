using System;
using System.Text;


namespace Optimizer
{
/// <summary>
/// Callback notifier for XPRSaddcbxxx.
/// </summary>
internal delegate void CallbackAddedCallback(
   XPRSglobalenv globenv,
   Object vContext,
   XPRSobject src_obj,
   String callback_name,
   IntPtr new_function_pointer,
   IntPtr new_user_context);


/// <summary>
/// Callback notifier for XPRSremovecbxxx.
/// </summary>
internal delegate void CallbackRemovedCallback(
   XPRSglobalenv globenv,
   Object vContext,
   XPRSobject src_obj,
   String callback_name,
   IntPtr old_function_pointer,
   IntPtr old_user_context);



/// <summary>
/// C# object to pack all the arguments for XPRSCallbackFcn_input into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSCallbackFcn_input
{
  /// <summary>
  /// Every packed-argument struct opens with functionID and then structSize, in that order. C#
  /// structs default to sequential layout, so any code that reads these fields by position depends
  /// on this order, and on the order of every field after it.
  /// </summary>
  public Int32 functionID;
  /// <summary>
  /// structSize is a fixed four bytes whatever the process bitness, but this struct's size is not.
  /// With four IntPtr fields it is 24 bytes in a 32-bit process and 40 in a 64-bit one.
  /// </summary>
  public Int32 structSize;
  public IntPtr cbprob;
  /// <summary>
  /// This context is a raw IntPtr. The CallbackAddedCallback and CallbackRemovedCallback delegates
  /// take their context as an Object, so moving a value between the two forms needs an explicit
  /// conversion.
  /// </summary>
  public IntPtr vContext;
  public IntPtr line;
  public IntPtr len;
};


/// <summary>
/// C# object to pack all the arguments for XPRSCallbackFcn_mse_getsolutiondiff into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSCallbackFcn_mse_getsolutiondiff
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  public IntPtr vContext;
  public Int32 nCols;
  public Int32 iSolutionId_1;
  public Int32 iElemCount_1;
  /// <summary>
  /// Every field here is blittable, so sequential layout fixes the 64-bit offsets: functionID 0,
  /// structSize 4, mse 8, vContext 16, nCols 24, iSolutionId_1 28 and iElemCount_1 32. A double
  /// needs 8-byte alignment, so four padding bytes put dMipObj_1 at 40 rather than 36.
  /// </summary>
  public double dMipObj_1;
  public IntPtr Vals_1;
  public IntPtr iSparseIndices_1;
  public Int32 iSolutionId_2;
  public Int32 iElemCount_2;
  /// <summary>
  /// Continuing on 64-bit: Vals_1 is at 48, iSparseIndices_1 at 56, iSolutionId_2 at 64 and
  /// iElemCount_2 at 68. That puts dMipObj_2 at 72 with no padding, so the two groups are not
  /// padded alike. Adding or dropping one Int32 before either double moves every later offset.
  /// </summary>
  public double dMipObj_2;
  public IntPtr Vals_2;
  public IntPtr iSparseIndices_2;
  /// <summary>
  /// dDiffMetric is at 96, which makes the struct 104 bytes in a 64-bit process. Any size carried
  /// alongside it has to match the layout of the process that builds it.
  /// </summary>
  public IntPtr dDiffMetric;
};


/// <summary>
/// C# object to pack all the arguments for XPRSCallbackFcn_mse_handler into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSCallbackFcn_mse_handler
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  public IntPtr prob;
  public IntPtr msp;
  public IntPtr vContext;
  public IntPtr nMaxSols;
  public IntPtr x_Zb;
  public Int32 nCols;
  /// <summary>
  /// On 64-bit, functionID and structSize take bytes 0 to 7 and the six pointer fields take 8 to
  /// 55. nCols sits at 56, so four padding bytes put dMipObject at 64. The three pointers after it
  /// start at 72, 80 and 88, for a total size of 96 bytes.
  /// </summary>
  public double dMipObject;
  public IntPtr dModifiedObject;
  /// <summary>
  /// bRejectSoln is an IntPtr, not an Int32 flag. A result is written through it rather than passed
  /// in.
  /// </summary>
  public IntPtr bRejectSoln;
  public IntPtr bUpdateMipAbsCutOffOnCurrentSet;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_bo_addbounds into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_bo_addbounds
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr bo;
  public Int32 branch;
  public Int32 nbounds;
  /// <summary>
  /// C# char is a 2-byte UTF-16 unit. The byte size of bndtype is therefore twice its length in
  /// chars, and the two counts must not be mixed.
  /// </summary>
  public char[] bndtype;
  public Int32[] colind;
  public double[] bndval;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_bo_addcuts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_bo_addcuts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr bo;
  public Int32 branch;
  public Int32 ncuts;
  /// <summary>
  /// Cut references are pointer-sized, 4 bytes in a 32-bit process and 8 in a 64-bit one, unlike
  /// the Int32 index arrays in the row and column structs.
  /// </summary>
  public IntPtr[] cutind;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_bo_addrows into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_bo_addrows
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr bo;
  public Int32 branch;
  public Int32 nrows;
  public Int32 ncoefs;
  public char[] rowtype;
  public double[] rhs;
  public Int32[] start;
  public Int32[] colind;
  public double[] rowcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_bo_getbounds into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_bo_getbounds
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr bo;
  public Int32 branch;
  public IntPtr p_nbounds;
  public Int32 maxbounds;
  public char[] bndtype;
  public Int32[] colind;
  public double[] bndval;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_bo_getcbarraymsghandler into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_bo_getcbarraymsghandler
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr bo;
  /// <summary>
  /// A delegate in a field becomes a native function pointer only when the struct is marshalled.
  /// That pointer stays callable only while the delegate object is reachable. If native code keeps
  /// it after the call returns, the caller must hold its own reference to the delegate.
  /// </summary>
  public DLLImports.MsgHandlerDllDelegate msghandler;
  public IntPtr data;
  /// <summary>
  /// The callback limit goes in by value as maxNumCallbacks, and the count comes back through this
  /// pointer. This struct ties neither number to the lengths of the three r_ arrays.
  /// </summary>
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  /// <summary>
  /// The function and context arrays hold IntPtr elements, so each entry is 4 bytes in a 32-bit
  /// process and 8 in a 64-bit one. The priority array stays at 4 bytes per entry either way.
  /// </summary>
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_bo_getlasterror into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_bo_getlasterror
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr bo;
  public IntPtr p_msgcode;
  /// <summary>
  /// maxbytes counts bytes, while StringBuilder capacity counts chars. The two numbers measure
  /// different units, so one cannot be set from the other without conversion.
  /// </summary>
  public StringBuilder msg;
  /// <summary>
  /// The byte limit travels by value, and the byte count actually produced comes back through
  /// p_nbytes. The two can differ, for example when the stored message is longer than the limit.
  /// </summary>
  public Int32 maxbytes;
  public IntPtr p_nbytes;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_bo_getrows into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_bo_getrows
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr bo;
  public Int32 branch;
  public IntPtr p_nrows;
  public Int32 maxrows;
  public IntPtr p_ncoefs;
  public Int32 maxcoefs;
  public char[] rowtype;
  public double[] rhs;
  public Int32[] start;
  public Int32[] colind;
  public double[] rowcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_branch_calculateattribute into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_branch_calculateattribute
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 icand;
  public Int32 iattr;
  public IntPtr p_dattrcombined;
  public IntPtr p_nbranches;
  public Int32 ibranchspace;
  public double[] dattrbranch;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_branch_getcandidatelist into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_branch_getcandidatelist
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_ncand;
  public Int32 icandspace;
  public Int32[] mcandidx;
  public Int32[] mcandtype;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_ge_getcbarraymsghandler into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_ge_getcbarraymsghandler
{
  public Int32 functionID;
  public Int32 structSize;
  /// <summary>
  /// This follows the same lifetime rule as other delegate fields. The function pointer made from
  /// msghandler is valid only while the delegate is still referenced from managed code.
  /// </summary>
  public DLLImports.MsgHandlerDllDelegate msghandler;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_callbacks;
  public IntPtr[] r_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_ge_getcbarrayobject_destroyed into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_ge_getcbarrayobject_destroyed
{
  public Int32 functionID;
  public Int32 structSize;
  /// <summary>
  /// object_destroyed has the same delegate lifetime rule. Nothing in this struct keeps the
  /// delegate alive beyond the life of the struct value itself.
  /// </summary>
  public DLLImports.ObjectDestroyedDllDelegate object_destroyed;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_callbacks;
  public IntPtr[] r_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_ge_getcbarraythread_event into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_ge_getcbarraythread_event
{
  public Int32 functionID;
  public Int32 structSize;
  public DLLImports.ThreadEventDllDelegate thread_event;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_callbacks;
  public IntPtr[] r_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_ge_getcbarrayuser_callback_added into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_ge_getcbarrayuser_callback_added
{
  public Int32 functionID;
  public Int32 structSize;
  /// <summary>
  /// callback_added and the CallbackAddedCallback delegate above are separate types. This field
  /// uses the DLLImports delegate, whose signature is not the one declared in this file.
  /// </summary>
  public DLLImports.CallbackAddedDllDelegate callback_added;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_callbacks;
  public IntPtr[] r_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_ge_getcbarrayuser_callback_removed into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_ge_getcbarrayuser_callback_removed
{
  public Int32 functionID;
  public Int32 structSize;
  /// <summary>
  /// callback_removed likewise uses the DLLImports delegate type, not CallbackRemovedCallback.
  /// </summary>
  public DLLImports.CallbackRemovedDllDelegate callback_removed;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_callbacks;
  public IntPtr[] r_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_ge_getlasterror into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_ge_getlasterror
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr p_msgcode;
  /// <summary>
  /// msg has the same pairing as in the other getlasterror structs: maxbytes is in bytes, and the
  /// StringBuilder's capacity is in chars.
  /// </summary>
  public StringBuilder msg;
  public Int32 maxbytes;
  public IntPtr p_nbytes;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_ldl_create into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_ldl_create
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr ldl;
  /// <summary>
  /// The count nqtr travels separately from mqc1, mqc2 and dqew. The struct keeps no link between
  /// nqtr and the lengths of those arrays.
  /// </summary>
  public Int32 nqtr;
  public Int32[] mqc1;
  public Int32[] mqc2;
  public double[] dqew;
  public IntPtr mckey;
  public Int32 kscol;
  public Int32 iSign;
  public Int32 ifForceCompress;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_mse_getcbarraygetsolutiondiff into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_mse_getcbarraygetsolutiondiff
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  /// <summary>
  /// mse_getsolutiondiff is marshalled as a function pointer. It keeps the same lifetime
  /// requirement as any delegate passed to native code.
  /// </summary>
  public DLLImports.MseGetSolutionDiffDllDelegate mse_getsolutiondiff;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_mse_getcbarraymsghandler into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_mse_getcbarraymsghandler
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  /// <summary>
  /// msghandler here uses the same DLLImports delegate type as the ge, bo, msp and nml
  /// getcbarraymsghandler structs.
  /// </summary>
  public DLLImports.MsgHandlerDllDelegate msghandler;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_mse_getcullchoice into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_mse_getcullchoice
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  public Int32 iMetricId;
  public Int32[] cull_sol_id_list;
  public Int32 nMaxSolsToCull;
  public IntPtr nSolsToCull;
  /// <summary>
  /// dNewSolMetric is a double placed between an IntPtr and an array reference. On 64-bit both
  /// neighbours are 8 bytes, so no padding is needed before it.
  /// </summary>
  public double dNewSolMetric;
  public double[] x;
  public Int32 nCols;
  public IntPtr bRejectSoln;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_mse_getlasterror into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_mse_getlasterror
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  public IntPtr iMsgCode;
  /// <summary>
  /// _msg is sized in chars, and _iStringBufferBytes is sized in bytes.
  /// </summary>
  public StringBuilder _msg;
  /// <summary>
  /// The buffer limit goes in by value, and the length of the stored string comes back separately
  /// through _iBytesInInternalString. Comparing the two shows whether the text was cut short.
  /// </summary>
  public Int32 _iStringBufferBytes;
  public IntPtr _iBytesInInternalString;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_mse_getsolbasename into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_mse_getsolbasename
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  /// <summary>
  /// _sname follows the same char-versus-byte sizing rule as _msg in the getlasterror structs.
  /// </summary>
  public StringBuilder _sname;
  public Int32 _iStringBufferBytes;
  public IntPtr _iBytesInInternalString;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_mse_getsollist into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_mse_getsollist
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr mse;
  public Int32 iMetricId;
  public Int32 iRankFirstIndex_Ob;
  public Int32 iRankLastIndex_Ob;
  public Int32[] iSolutionIds;
  public IntPtr nReturnedSolIds;
  public IntPtr nSols;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_calcprobsolattribs into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_calcprobsolattribs
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob_context;
  public Int32 nCols;
  public double[] x;
  /// <summary>
  /// IntProbSolAttribs and IntProbSolAttribIds are two arrays that are filled independently.
  /// Nothing in this struct makes their lengths equal.
  /// </summary>
  public Int32[] IntProbSolAttribs;
  public Int32[] IntProbSolAttribIds;
  /// <summary>
  /// Each attribute group pairs a value array and an id array with an Int32 count given by value
  /// and an IntPtr whose target receives a second count.
  /// </summary>
  public Int32 iIntProbSolAttribsElems;
  public IntPtr iIntProbSolAttribsElems_Internal;
  public double[] DblProbSolAttribs;
  public Int32[] DblProbSolAttribIds;
  /// <summary>
  /// The double attribute group mirrors the Int32 group above it field for field. Reordering one
  /// group without the other breaks that symmetry.
  /// </summary>
  public Int32 iDblProbSolAttribsElems;
  public IntPtr iDblProbSolAttribsElems_Internal;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_findduplicate into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_findduplicate
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public double[] x;
  public Int32 nCols;
  public IntPtr iSolutionId;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getcbarraymsghandler into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getcbarraymsghandler
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public DLLImports.MsgHandlerDllDelegate msghandler;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getlasterror into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getlasterror
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public IntPtr iMsgCode;
  public StringBuilder _msg;
  public Int32 _iStringBufferBytes;
  public IntPtr _iBytesInInternalString;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getprobsolattribname into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getprobsolattribname
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public Int32 iAttribId;
  /// <summary>
  /// The name buffer is sized in chars, and _iStringBufferBytes gives its limit in bytes.
  /// </summary>
  public StringBuilder _sname;
  public Int32 _iStringBufferBytes;
  public IntPtr _iBytesInInternalString;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getslack into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getslack
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public IntPtr prob_to_rank_against;
  public Int32 iSolutionId;
  public IntPtr iSolutionIdStatus_;
  public double[] slack;
  public Int32 iRowFirst;
  public Int32 iRowLast;
  public IntPtr nValuesReturned;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getsol into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getsol
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public Int32 iSolutionId;
  /// <summary>
  /// iSolutionIdStatus_ comes right after iSolutionId here. The getslack struct places a second
  /// prob pointer before both of them, so the offsets differ between the two structs.
  /// </summary>
  public IntPtr iSolutionIdStatus_;
  public double[] x;
  public Int32 iColFirst;
  public Int32 iColLast;
  public IntPtr nValuesReturned;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getsollist into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getsollist
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public IntPtr prob_to_rank_against;
  public Int32 iRankAttrib;
  /// <summary>
  /// This is kept as Int32 rather than bool so its width is a fixed four bytes. By default, bool is
  /// one byte in managed memory and four when marshalled.
  /// </summary>
  public Int32 bRankAscending;
  public Int32 iRankFirstIndex_Ob;
  public Int32 iRankLastIndex_Ob;
  public Int32[] iSolutionIds_Zb;
  public IntPtr nReturnedSolIds;
  public IntPtr nSols;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getsollist2 into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getsollist2
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public IntPtr prob_to_rank_against;
  public Int32 iRankAttrib;
  public Int32 bRankAscending;
  public Int32 iRankFirstIndex_Ob;
  public Int32 iRankLastIndex_Ob;
  /// <summary>
  /// The filter switches, masks and patterns are all plain Int32. The struct applies no rule of its
  /// own linking a mask to its pattern or to its switch.
  /// </summary>
  public Int32 bUseUserBitFilter;
  public Int32 iUserBitMask;
  public Int32 iUserBitPattern;
  /// <summary>
  /// This is the same four-byte Int32 convention as bUseUserBitFilter, kept separate for the
  /// internal filter.
  /// </summary>
  public Int32 bUseInternalBitFilter;
  public Int32 iInternalBitMask;
  public Int32 iInternalBitPattern;
  public Int32[] iSolutionIds_Zb;
  public IntPtr nReturnedSolIds;
  public IntPtr nSols;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_getsolname into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_getsolname
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public Int32 iSolutionId;
  /// <summary>
  /// Here the solution status pointer comes after the string fields, not before them as in
  /// msp_getsol. Field order differs between these otherwise similar structs.
  /// </summary>
  public StringBuilder _sname;
  public Int32 _iStringBufferBytes;
  public IntPtr _iBytesInInternalString;
  public IntPtr iSolutionIdStatus_;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_msp_loadsol into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_msp_loadsol
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr msp;
  public IntPtr iSolutionId;
  public double[] x;
  public Int32 nCols;
  /// <summary>
  /// A String field is immutable. If the name is changed to make it unique, as reported through
  /// bNameModifiedForUniqueness, the change cannot be written back into sSolutionName.
  /// </summary>
  public String sSolutionName;
  /// <summary>
  /// Both result flags here are pointers to caller-provided storage. That storage must stay at a
  /// fixed address until the call returns.
  /// </summary>
  public IntPtr bNameModifiedForUniqueness;
  public IntPtr iSolutionIdOfExistingDuplicatePreventedLoad;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_nml_addnames into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_nml_addnames
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr nml;
  /// <summary>
  /// names is a char[], so each element is two bytes. The byte size of the buffer is twice its
  /// element count.
  /// </summary>
  public char[] names;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_nml_getcbarraymsghandler into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_nml_getcbarraymsghandler
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr nml;
  public DLLImports.MsgHandlerDllDelegate msghandler;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_nml_getlasterror into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_nml_getlasterror
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr nml;
  public IntPtr p_msgcode;
  public StringBuilder msg;
  public Int32 maxbytes;
  public IntPtr p_nbytes;
};


/// <summary>
/// C# object to pack all the arguments for XPRS_nml_getnames into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRS_nml_getnames
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr nml;
  public Int32 pad;
  /// <summary>
  /// buffer holds UTF-16 chars, but maxbytes counts bytes. For a buffer of n chars, the byte size
  /// is 2n.
  /// </summary>
  public char[] buffer;
  public Int32 maxbytes;
  public IntPtr p_nbytes;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddcols into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddcols
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncols;
  public Int32 ncoefs;
  public double[] objcoef;
  public Int32[] start;
  public Int32[] rowind;
  public double[] rowcoef;
  public double[] lb;
  public double[] ub;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddcuts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddcuts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncuts;
  public Int32[] cuttype;
  public char[] rowtype;
  public double[] rhs;
  public Int32[] start;
  public Int32[] colind;
  public double[] cutcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddgencons into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddgencons
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncons;
  public Int32 ncols;
  public Int32 nvals;
  public Int32[] contype;
  public Int32[] resultant;
  public Int32[] colstart;
  public Int32[] colind;
  public Int32[] valstart;
  public double[] val;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddmanagedcuts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddmanagedcuts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 globalvalid;
  public Int32 ncuts;
  public char[] rowtype;
  public double[] rhs;
  public Int32[] start;
  public Int32[] colind;
  public double[] cutcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddmipsol into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddmipsol
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 length;
  public double[] solval;
  public Int32[] colind;
  /// <summary>
  /// name is an immutable String. Unlike the StringBuilder fields, nothing can be returned through
  /// it.
  /// </summary>
  public String name;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddnames into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddnames
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 type;
  public char[] names;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddobj into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddobj
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncols;
  public Int32[] colind;
  public double[] objcoef;
  public Int32 priority;
  /// <summary>
  /// weight is a double that follows an Int32 and an array reference. Its position in any
  /// marshalled layout depends on the padding inserted after priority.
  /// </summary>
  public double weight;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddpwlcons into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddpwlcons
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 npwls;
  public Int32 npoints;
  public Int32[] colind;
  public Int32[] resultant;
  public Int32[] start;
  public double[] xval;
  public double[] yval;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddqmatrix into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddqmatrix
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 row;
  public Int32 ncoefs;
  public Int32[] rowqcol1;
  public Int32[] rowqcol2;
  public double[] rowqcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddrows into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddrows
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nrows;
  public Int32 ncoefs;
  public char[] rowtype;
  public double[] rhs;
  public double[] rng;
  public Int32[] start;
  public Int32[] colind;
  public double[] rowcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddsetnames into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddsetnames
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public char[] names;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSaddsets into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSaddsets
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nsets;
  public Int32 nelems;
  public char[] settype;
  public Int32[] start;
  public Int32[] colind;
  public double[] refval;
};


/// <summary>
/// C# object to pack all the arguments for XPRSanalyzerows into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSanalyzerows
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32[] _mrowtype;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbcladdarrterm into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbcladdarrterm
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr lctr;
  public IntPtr av;
  public double[] cof;
  public Int32 num;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbcladdcutarrterm into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbcladdcutarrterm
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr lctr;
  public IntPtr tv;
  public double[] tc;
  public Int32 num;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbcladdcuts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbcladdcuts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  /// <summary>
  /// cta holds IntPtr elements, so its element size depends on process bitness. num is a separate
  /// count that this struct does not check against the array length.
  /// </summary>
  public IntPtr[] cta;
  public Int32 num;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbcladdsosarrel into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbcladdsosarrel
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr sos;
  public IntPtr av;
  public double[] cof;
  public Int32 num;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbclloadmipsol into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbclloadmipsol
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public double[] sol;
  /// <summary>
  /// ncol is passed by value beside sol. The struct does not check ncol against the array's length.
  /// </summary>
  public Int32 ncol;
  public Int32 ifopt;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbclsetsolarrvar into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbclsetsolarrvar
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr sol;
  public IntPtr tv;
  public double[] tc;
  public Int32 num;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbndsa into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbndsa
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncols;
  public Int32[] colind;
  public double[] lblower;
  public double[] lbupper;
  public double[] ublower;
  public double[] ubupper;
};


/// <summary>
/// C# object to pack all the arguments for XPRSbtran into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSbtran
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public double[] vec;
};


/// <summary>
/// C# object to pack all the arguments for XPRScalcobjective into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRScalcobjective
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public double[] solution;
  /// <summary>
  /// p_objval is a raw address, not a ref parameter. The value it points at must not be moved by
  /// the garbage collector until the call has finished writing it.
  /// </summary>
  public IntPtr p_objval;
};


/// <summary>
/// C# object to pack all the arguments for XPRScalcobjn into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRScalcobjn
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 objidx;
  public double[] solution;
  public IntPtr p_objval;
};


/// <summary>
/// C# object to pack all the arguments for XPRScalcreducedcosts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRScalcreducedcosts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public double[] duals;
  public double[] solution;
  public double[] djs;
};


/// <summary>
/// C# object to pack all the arguments for XPRScalcslacks into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRScalcslacks
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public double[] solution;
  public double[] slacks;
};


/// <summary>
/// C# object to pack all the arguments for XPRScalcsolinfo into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRScalcsolinfo
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public double[] solution;
  public double[] duals;
  public Int32 property;
  /// <summary>
  /// p_value carries the same requirement as the other out pointers here: it must point at storage
  /// that stays put for the whole call.
  /// </summary>
  public IntPtr p_value;
};


/// <summary>
/// C# object to pack all the arguments for XPRScheck into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRScheck
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 iTestType;
  /// <summary>
  /// Most scalar results in XPRScheck come back through IntPtr fields. The memory behind each one
  /// has to stay valid and fixed until the call returns.
  /// </summary>
  public IntPtr dSumViolations;
  public IntPtr iNumViolations;
  /// <summary>
  /// iBufferSize is the only size field among the seven arrays in this struct. The struct itself
  /// does not say which of those arrays it bounds.
  /// </summary>
  public Int32 iBufferSize;
  public Int32[] pIndices;
  public double[] pViolations;
  public double[] pValues;
  public double[] pSlacks;
  public IntPtr pObjective;
  public IntPtr pSolutionComplementarity;
  public double[] pCosts;
  public double[] pDuals;
  public Int32[] pColumnBasis;
  public Int32[] pRowBasis;
  public IntPtr pFeasTol;
  public IntPtr pOptTol;
  public IntPtr pIntegrality;
  public IntPtr pComplementarity;
  public IntPtr pCompGap;
};


/// <summary>
/// C# object to pack all the arguments for XPRScheckqconvexity into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRScheckqconvexity
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  /// <summary>
  /// nqtr, mqc1, mqc2 and dqew here have the same shape as in XPRS_ldl_create. The count is given
  /// by value and is separate from the three arrays.
  /// </summary>
  public Int32 nqtr;
  public Int32[] mqc1;
  public Int32[] mqc2;
  public double[] dqew;
  public Int32 sense;
  public IntPtr ifnotconvex;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgbounds into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgbounds
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nbounds;
  public Int32[] colind;
  public char[] bndtype;
  public double[] bndval;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgcoltype into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgcoltype
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncols;
  public Int32[] colind;
  public char[] coltype;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgglblimit into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgglblimit
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncols;
  public Int32[] colind;
  public double[] limit;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgmcoef into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgmcoef
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncoefs;
  public Int32[] rowind;
  public Int32[] colind;
  public double[] rowcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgmqobj into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgmqobj
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncoefs;
  public Int32[] objqcol1;
  public Int32[] objqcol2;
  public double[] objqcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgobj into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgobj
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncols;
  public Int32[] colind;
  public double[] objcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgobjn into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgobjn
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 objidx;
  public Int32 ncols;
  public Int32[] colind;
  public double[] objcoef;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgrhs into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgrhs
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nrows;
  public Int32[] rowind;
  public double[] rhs;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgrhsrange into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgrhsrange
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nrows;
  public Int32[] rowind;
  public double[] rng;
};


/// <summary>
/// C# object to pack all the arguments for XPRSchgrowtype into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSchgrowtype
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nrows;
  public Int32[] rowind;
  public char[] rowtype;
};


/// <summary>
/// C# object to pack all the arguments for XPRSclearrowflags into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSclearrowflags
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32[] flags;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSdelcols into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSdelcols
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncols;
  public Int32[] colind;
};


/// <summary>
/// C# object to pack all the arguments for XPRSdelcpcuts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSdelcpcuts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 cuttype;
  public Int32 interp;
  public Int32 ncuts;
  /// <summary>
  /// cutind holds IntPtr elements, the same as the cut arrays in XPRS_bo_addcuts and XPRSdelcuts.
  /// </summary>
  public IntPtr[] cutind;
};


/// <summary>
/// C# object to pack all the arguments for XPRSdelcuts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSdelcuts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 basis;
  public Int32 cuttype;
  public Int32 interp;
  /// <summary>
  /// delta is the only double here. On a 64-bit layout it follows three Int32 fields, so padding is
  /// inserted before it to reach 8-byte alignment.
  /// </summary>
  public double delta;
  public Int32 ncuts;
  public IntPtr[] cutind;
};


/// <summary>
/// C# object to pack all the arguments for XPRSdelgencons into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSdelgencons
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 ncons;
  public Int32[] conind;
};


/// <summary>
/// C# object to pack all the arguments for XPRSdelpwlcons into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSdelpwlcons
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 npwls;
  public Int32[] pwlind;
};


/// <summary>
/// C# object to pack all the arguments for XPRSdelrows into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSdelrows
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nrows;
  public Int32[] rowind;
};


/// <summary>
/// C# object to pack all the arguments for XPRSdelsets into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSdelsets
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nsets;
  public Int32[] setind;
};


/// <summary>
/// C# object to pack all the arguments for XPRSestimaterowdualranges into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSestimaterowdualranges
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32 nrows;
  public Int32[] rowind;
  public Int32 iterlim;
  public double[] mindual;
  public double[] maxdual;
};


/// <summary>
/// C# object to pack all the arguments for XPRSftran into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSftran
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public double[] vec;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetbanner into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetbanner
{
  public Int32 functionID;
  public Int32 structSize;
  /// <summary>
  /// Unlike the getlasterror structs, banner has no byte count beside it. Its StringBuilder
  /// capacity is the only size limit visible here.
  /// </summary>
  public StringBuilder banner;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetbarnumstability into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetbarnumstability
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32[] colstab;
  public Int32[] rowstab;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetbasis into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetbasis
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public Int32[] rowstat;
  public Int32[] colstat;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbackduals into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbackduals
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  /// <summary>
  /// p_available comes before the results array in each getcallback struct. Its target has to stay
  /// fixed in memory until the call returns.
  /// </summary>
  public IntPtr p_available;
  public double[] duals;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbackpresolveduals into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbackpresolveduals
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_available;
  public double[] duals;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbackpresolveredcosts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbackpresolveredcosts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_available;
  public double[] djs;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbackpresolveslacks into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbackpresolveslacks
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_available;
  public double[] slacks;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbackpresolvesolution into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbackpresolvesolution
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_available;
  public double[] x;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbackredcosts into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbackredcosts
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_available;
  public double[] djs;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbackslacks into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbackslacks
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_available;
  public double[] slacks;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcallbacksolution into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcallbacksolution
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public IntPtr p_available;
  public double[] x;
  public Int32 first;
  public Int32 last;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarrayafterinvert into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarrayafterinvert
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  /// <summary>
  /// afterinvert follows the same delegate lifetime rule as the other getcbarray structs. The
  /// marshalled pointer is valid only while the delegate is referenced.
  /// </summary>
  public DLLImports.AfterInvertDllDelegate afterinvert;
  public IntPtr data;
  /// <summary>
  /// As in every getcbarray struct, the count comes back through r_numCallbacks and the limit goes
  /// in by value through maxNumCallbacks.
  /// </summary>
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarrayafterobjective into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarrayafterobjective
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.AfterObjectiveDllDelegate afterobjective;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraybariteration into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraybariteration
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.BarIterationDllDelegate bariteration;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraybarlog into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraybarlog
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.BarlogDllDelegate barlog;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraybeforeobjective into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraybeforeobjective
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.BeforeObjectiveDllDelegate beforeobjective;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraybeforesolve into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraybeforesolve
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.BeforeSolveDllDelegate beforesolve;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraychecktime into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraychecktime
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.CheckTimeDllDelegate checktime;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraychgbranchobject into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraychgbranchobject
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.ChangeBranchObjectDllDelegate chgbranchobject;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraycomputerestart into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraycomputerestart
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.ComputeRestartDllDelegate computerestart;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraycutlog into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraycutlog
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.CutlogDllDelegate cutlog;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraycutround into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraycutround
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.CutRoundDllDelegate cutround;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraydestroymt into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraydestroymt
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  /// <summary>
  /// destroymt follows the same delegate lifetime rule as the other callback fields in these
  /// structs.
  /// </summary>
  public DLLImports.MipThreadDestroyDllDelegate destroymt;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarraygapnotify into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarraygapnotify
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  public DLLImports.GapNotifyDllDelegate gapnotify;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};


/// <summary>
/// C# object to pack all the arguments for XPRSgetcbarrayinfnode into a single object so that it can be invoked entirely inside of Internal.c.
/// </summary>
internal struct Cf_Args_XPRSgetcbarrayinfnode
{
  public Int32 functionID;
  public Int32 structSize;
  public IntPtr prob;
  /// <summary>
  /// infnode likewise must stay referenced from managed code for as long as its function pointer is
  /// in use.
  /// </summary>
  public DLLImports.InfnodeDllDelegate infnode;
  public IntPtr data;
  public IntPtr r_numCallbacks;
  public Int32 maxNumCallbacks;
  public IntPtr[] r_cb_funcs;
  public IntPtr[] r_cb_context_values;
  public Int32[] r_cb_priority_values;
};
}
