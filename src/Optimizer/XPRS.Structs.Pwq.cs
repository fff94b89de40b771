/*
 * Declares sequential-layout structs that bundle the arguments of native calls, one set per call,
 * plus managed delegate shapes for parallel work queue callbacks. Each Cf_Args_ struct holds a
 * call's arguments and result slots in a fixed field order. Its Cf_ArrayArgSizes_ partner holds
 * one Cf_ArrayArgSizes_FlatArray per array or string-buffer field of that struct. Every struct
 * opens with the same two int fields, so those sit at the same offsets everywhere. The nine
 * getcbarray structs share one shape and differ only in the DLLImports delegate type of their
 * function and array fields.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using System.Security;

namespace Optimizer
{
    /// <summary>
    /// Sequential layout keeps fields in declared order in memory, so reordering fields or swapping
    /// an int for an nint moves the offset of every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraymsghandler
    {
        /// <summary>
        /// functionID and structSize lead every struct in this file, Args and ArrayArgSizes alike,
        /// always in this order.
        /// </summary>
        public int functionID;
        public int structSize;

        /// <summary>
        /// pwq and p are native-sized, 8 bytes in a 64-bit process, so after the two 4-byte ints
        /// pwq begins at offset 8 with no padding.
        /// </summary>
        public nint pwq;
        /// <summary>
        /// A delegate-typed field is marshaled as a native function pointer, and the delegate must
        /// stay reachable for as long as native code may call through it.
        /// </summary>
        public DLLImports.MsgHandlerDllDelegate f_msghandler;
        public nint p;
        /// <summary>
        /// r_numCallbacks is nint while maxNumCallbacks just below is int, so the two count fields
        /// differ in width and size.
        /// </summary>
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        /// <summary>
        /// These three arrays line up by name and order with the three FlatArray entries of
        /// Cf_ArrayArgSizes_XPRS_pwq_getcbarraymsghandler.
        /// </summary>
        public DLLImports.MsgHandlerDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same field shape as the message-handler struct, with PWQ_DeleteWorkerDllDelegate as both the
    /// function type and the array element type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_deleteworker
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_DeleteWorkerDllDelegate f_pwq_deleteworker;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_DeleteWorkerDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape again, typed with PWQ_ErrorDllDelegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_error
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_ErrorDllDelegate f_pwq_error;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_ErrorDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape, typed with PWQ_SetupWorkerInParentDllDelegate; its managed counterpart below has
    /// a ref parameter, unlike most of the others.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_setupworkerinparent
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_SetupWorkerInParentDllDelegate f_pwq_setupworkerinparent;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_SetupWorkerInParentDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape, typed with PWQ_SetupWorkerInThreadDllDelegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_setupworkerinthread
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_SetupWorkerInThreadDllDelegate f_pwq_setupworkerinthread;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_SetupWorkerInThreadDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape, typed with PWQ_WorkCheckDllDelegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_workcheck
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_WorkCheckDllDelegate f_pwq_workcheck;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_WorkCheckDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape, typed with PWQ_WorkDoneDllDelegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_workdone
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_WorkDoneDllDelegate f_pwq_workdone;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_WorkDoneDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape, typed with PWQ_WorkerDllDelegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_worker
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_WorkerDllDelegate f_pwq_worker;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_WorkerDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Same shape, typed with PWQ_WorkRequestDllDelegate.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getcbarraypwq_workrequest
    {
        public int functionID;
        public int structSize;

        public nint pwq;
        public DLLImports.PWQ_WorkRequestDllDelegate f_pwq_workrequest;
        public nint p;
        public nint r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.PWQ_WorkRequestDllDelegate[] r_cb_funcs;
        public nint[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    /// <summary>
    /// Unlike the getcbarray structs, this one takes a parman handle rather than a pwq handle and
    /// carries a StringBuilder buffer in place of arrays.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRS_pwq_getlasterror
    {
        public int functionID;
        public int structSize;

        public nint parman;
        public nint iMsgCode;
        /// <summary>
        /// _msg comes with _iStringBufferBytes as int and _iBytesInInternalString as nint; the
        /// getstrnattrib and getstrncontrol structs repeat the same trio.
        /// </summary>
        public StringBuilder _msg;
        public int _iStringBufferBytes;
        public nint _iBytesInInternalString;
    }

    /// <summary>
    /// Holds a single int array with an int size field before it and an nint size field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRSgetchangedcontrols
    {
        public int functionID;
        public int structSize;

        public nint prob;
        public int iHeaderIdBuffSize;
        /// <summary>
        /// HeaderIdBuff is the only array here, matching the single FlatArray in
        /// Cf_ArrayArgSizes_XPRSgetchangedcontrols.
        /// </summary>
        public int[] HeaderIdBuff;
        public nint iRequiredBuffSize;
    }

    /// <summary>
    /// getstrnattrib and getstrncontrol have identical layouts apart from the buffer field's name,
    /// _cvalue versus _svalue.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRSgetstrnattrib
    {
        public int functionID;
        public int structSize;

        public nint prob;
        public int _index;
        public StringBuilder _cvalue;
        public int _iStringBufferBytes;
        public nint _iBytesInInternalString;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_Args_XPRSgetstrncontrol
    {
        public int functionID;
        public int structSize;

        public nint prob;
        public int _index;
        public StringBuilder _svalue;
        public int _iStringBufferBytes;
        public nint _iBytesInInternalString;
    }

    /// <summary>
    /// Gets one FlatArray per array field of the matching Args struct, named after it, while the
    /// scalar, handle and delegate fields get no entry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;

        /// <summary>
        /// Entries follow the same order as the arrays in the Args struct.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_deleteworker
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_error
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_setupworkerinparent
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_setupworkerinthread
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_workcheck
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_workdone
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_worker
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getcbarraypwq_workrequest
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    /// <summary>
    /// Has a single entry because _msg is the only buffer field in Cf_Args_XPRS_pwq_getlasterror.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRS_pwq_getlasterror
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray _msg;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRSgetchangedcontrols
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray HeaderIdBuff;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRSgetstrnattrib
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray _cvalue;
    }

    [StructLayout(LayoutKind.Sequential)]
    internal struct Cf_ArrayArgSizes_XPRSgetstrncontrol
    {
        public int functionID;
        public int structSize;

        public Cf_ArrayArgSizes_FlatArray _svalue;
    }

    /// <summary>
    /// All eight delegates take the parman object and an object context and return an int; context
    /// is a managed object here, whereas the Args structs hold context values as nint.
    /// </summary>
    internal delegate int PWQ_DeleteWorkerCallback(XPRSparman parman, object vContext, nint cbWorkerData);
    internal delegate int PWQ_ErrorCallback(XPRSparman parman, object vContext, nint cbWorkerData);
    /// <summary>
    /// The parent's data is passed by value and the child's by ref, so the callee can set the child
    /// value the caller then reads.
    /// </summary>
    internal delegate int PWQ_SetupWorkerInParentCallback(XPRSparman parman, object vContext, nint p_cbParentData, ref nint p_cbChildData);
    /// <summary>
    /// Worker data is passed by ref so the callee can set the value the caller sees.
    /// </summary>
    internal delegate int PWQ_SetupWorkerInThreadCallback(XPRSparman parman, object vContext, ref nint p_cbWorkerData);
    /// <summary>
    /// The only delegate with no worker data parameter.
    /// </summary>
    internal delegate int PWQ_WorkCheckCallback(XPRSparman parman, object vContext);
    internal delegate int PWQ_WorkDoneCallback(XPRSparman parman, object vContext, nint cbWorkerData);
    /// <summary>
    /// iHasJob is passed by ref so the callee can set it for the caller.
    /// </summary>
    internal delegate int PWQ_WorkRequestCallback(XPRSparman parman, object vContext, nint cbWorkerData, ref int iHasJob);
    internal delegate int PWQ_WorkerCallback(XPRSparman parman, object vContext, nint cbWorkerData);
}
