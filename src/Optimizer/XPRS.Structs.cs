/*
 * Declares argument-holder structs, one for each function named in its suffix. Each struct opens
 * with the int pair functionID and structSize and then lists that function's parameters. The C
 * type of each parameter, given in the field comments, is held as an IntPtr, a managed array, a
 * StringBuilder, a string or a nested DLLImports type. None of the structs declares a method or
 * carries a layout attribute, so each takes C#'s default sequential layout and its field order
 * fixes its marshalled order. Most structs share one of a few shapes: the callback-array group
 * differs only in its delegate field, and the solution, index-range and string queries repeat the
 * same field patterns. Arrays and StringBuilder are reference types, so copying one of these
 * structs copies references, and both copies point at the same buffers.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Optimizer
{
    /// <summary>
    /// Arguments for the callback-array query on the input callback, and the template for the whole
    /// XPRSgetcbarray group that follows. After the leading int pair come the problem address, a
    /// field of the callback's own DLLImports type, a data address, an address for the callback
    /// count, an Int32 maximum, two IntPtr arrays and one Int32 array. The arrays are null in a
    /// default-constructed struct and must be assigned before anything reads them.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayinput
    {
        /// <summary>
        /// functionID is the first field of every struct in this document. Under sequential layout
        /// it sits at offset zero wherever the struct is marshalled.
        /// </summary>
        public int functionID;
        /// <summary>
        /// structSize is the second field of every struct in this document. It is an int, so
        /// together with functionID it takes 8 bytes at the head of the marshalled layout. A 64-bit
        /// IntPtr that follows therefore needs no padding.
        /// </summary>
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* InputDllDelegate */
        public DLLImports.InputDllDelegate input;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Same nine-field shape as the input variant. Only the callback field differs: here it is
    /// named intsol and typed DLLImports.IntsolDllDelegate. A change to the shared fields has to be
    /// repeated across the group to keep the layouts alike.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayintsol
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* IntsolDllDelegate */
        public DLLImports.IntsolDllDelegate intsol;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for lplog. Apart from the DLLImports.LplogDllDelegate field, the
    /// field list and order match every other struct in the getcbarray group.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraylplog
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* LplogDllDelegate */
        public DLLImports.LplogDllDelegate lplog;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments whose callback field is named message and typed MessageDllDelegate.
    /// The count (r_numCallbacks) is an IntPtr, not an int, so it carries an address rather than a
    /// value, while maxNumCallbacks is passed as a plain Int32.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraymessage
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* MessageDllDelegate */
        public DLLImports.MessageDllDelegate message;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for miplog. The data field, like prob and r_numCallbacks, is an
    /// IntPtr, so the struct keeps only a raw address for it and does nothing to keep the memory
    /// behind it alive.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraymiplog
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* MiplogDllDelegate */
        public DLLImports.MiplogDllDelegate miplog;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for mipthread, typed DLLImports.MipThreadDllDelegate. r_cb_funcs
    /// and r_cb_context_values are IntPtr arrays, while r_cb_priority_values is an Int32 array,
    /// matching the existing C-type comments.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraymipthread
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* MipThreadDllDelegate */
        public DLLImports.MipThreadDllDelegate mipthread;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for msghandler. The group pairs each callback kind with a struct
    /// named after it, so the field name here, msghandler, matches the struct's suffix.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraymsghandler
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* MsgHandlerDllDelegate */
        public DLLImports.MsgHandlerDllDelegate msghandler;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for msjobend, with the same field order as the rest of the group.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraymsjobend
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* MsJobEndDllDelegate */
        public DLLImports.MsJobEndDllDelegate msjobend;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for msjobstart. It is identical in shape to the msjobend struct
    /// above, apart from the callback field's name and DLLImports type.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraymsjobstart
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* MsJobStartDllDelegate */
        public DLLImports.MsJobStartDllDelegate msjobstart;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for mswinner. A default instance has a null callback field, a zero
    /// problem address and zero counts until each is set.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraymswinner
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* MsWinnerDllDelegate */
        public DLLImports.MsWinnerDllDelegate mswinner;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for newnode. Its field list mirrors the input template, with the
    /// callback field typed DLLImports.NewnodeDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynewnode
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NewnodeDllDelegate */
        public DLLImports.NewnodeDllDelegate newnode;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpUFcallwrapper. The mixed-case field name is kept exactly as
    /// the struct's suffix spells it.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpUFcallwrapper
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpUFCallWrapperDllDelegate */
        public DLLImports.NlpUFCallWrapperDllDelegate nlpUFcallwrapper;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpcoefevalerror, typed DLLImports.NlpCoefEvalErrorDllDelegate.
    /// Otherwise it has the group's shared layout.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpcoefevalerror
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpCoefEvalErrorDllDelegate */
        public DLLImports.NlpCoefEvalErrorDllDelegate nlpcoefevalerror;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpdestroy. Like its siblings, it copies by value except for
    /// its three arrays, which stay shared between copies.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpdestroy
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpDestroyDllDelegate */
        public DLLImports.NlpDestroyDllDelegate nlpdestroy;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpinterrupt, with the group's standard nine fields after the
    /// leading int pair.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpinterrupt
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpInterruptDllDelegate */
        public DLLImports.NlpInterruptDllDelegate nlpinterrupt;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpmessage. It is distinct from the message struct earlier in
    /// the group because its callback field uses DLLImports.NlpMessageDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpmessage
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpMessageDllDelegate */
        public DLLImports.NlpMessageDllDelegate nlpmessage;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpoptnode. Its separate optnode counterpart appears later with
    /// DLLImports.OptnodeDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpoptnode
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpOptNodeDllDelegate */
        public DLLImports.NlpOptNodeDllDelegate nlpoptnode;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpprenode. Its counterpart prenode struct appears later, typed
    /// DLLImports.PrenodeDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpprenode
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpPrenodeDllDelegate */
        public DLLImports.NlpPrenodeDllDelegate nlpprenode;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlppresolved, using DLLImports.NlpPresolvedDllDelegate. The
    /// layout is the group's common one.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlppresolved
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpPresolvedDllDelegate */
        public DLLImports.NlpPresolvedDllDelegate nlppresolved;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpslpend. It pairs by name with the nlpslpstart struct below,
    /// and both share one field order.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpslpend
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpSlpEndDllDelegate */
        public DLLImports.NlpSlpEndDllDelegate nlpslpend;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpslpnode, with the same shape as the surrounding nlp entries.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpslpnode
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpSlpNodeDllDelegate */
        public DLLImports.NlpSlpNodeDllDelegate nlpslpnode;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nlpslpstart, typed DLLImports.NlpSlpStartDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynlpslpstart
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NlpSlpStartDllDelegate */
        public DLLImports.NlpSlpStartDllDelegate nlpslpstart;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nodecutoff. maxNumCallbacks is passed by value while the count
    /// sits behind r_numCallbacks, the same split as in every struct of this group.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynodecutoff
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NodecutoffDllDelegate */
        public DLLImports.NodecutoffDllDelegate nodecutoff;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nodedrop, using DLLImports.NodeDropDllDelegate in the group's
    /// shared layout.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynodedrop
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NodeDropDllDelegate */
        public DLLImports.NodeDropDllDelegate nodedrop;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for nodelpsolved, with the group's nine fields after the int pair.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraynodelpsolved
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* NodeLPSolvedDllDelegate */
        public DLLImports.NodeLPSolvedDllDelegate nodelpsolved;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for optnode, kept apart from the nlpoptnode struct by its
    /// DLLImports.OptnodeDllDelegate field.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayoptnode
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* OptnodeDllDelegate */
        public DLLImports.OptnodeDllDelegate optnode;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for preintsol. Its type, DLLImports.PreIntsolDllDelegate, differs
    /// from the intsol struct's even though the two names overlap.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraypreintsol
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* PreIntsolDllDelegate */
        public DLLImports.PreIntsolDllDelegate preintsol;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for prenode, in the common getcbarray field order.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayprenode
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* PrenodeDllDelegate */
        public DLLImports.PrenodeDllDelegate prenode;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for presolve, typed DLLImports.PresolveDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraypresolve
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* PresolveDllDelegate */
        public DLLImports.PresolveDllDelegate presolve;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpcascadeend. It opens a run of slpcascade structs (end,
    /// start, var, varfail) that share one shape.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpcascadeend
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpCascadeEndDllDelegate */
        public DLLImports.SlpCascadeEndDllDelegate slpcascadeend;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpcascadestart. Only the callback field's name and type
    /// separate it from slpcascadeend.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpcascadestart
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpCascadeStartDllDelegate */
        public DLLImports.SlpCascadeStartDllDelegate slpcascadestart;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpcascadevar, using DLLImports.SlpCascadeVarDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpcascadevar
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpCascadeVarDllDelegate */
        public DLLImports.SlpCascadeVarDllDelegate slpcascadevar;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpcascadevarfail, the last of the slpcascade run, with the
    /// same nine fields.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpcascadevarfail
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpCascadeVarFailDllDelegate */
        public DLLImports.SlpCascadeVarFailDllDelegate slpcascadevarfail;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpconstruct, in the group's shared layout.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpconstruct
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpConstructDllDelegate */
        public DLLImports.SlpConstructDllDelegate slpconstruct;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpdrcol, typed DLLImports.SlpDrColDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpdrcol
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpDrColDllDelegate */
        public DLLImports.SlpDrColDllDelegate slpdrcol;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpintsol, kept apart from intsol and preintsol by its
    /// DLLImports.SlpIntSolDllDelegate field.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpintsol
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpIntSolDllDelegate */
        public DLLImports.SlpIntSolDllDelegate slpintsol;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpiterend. It opens the slpiter trio (end, start, var), which
    /// shares this layout.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpiterend
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpIterEndDllDelegate */
        public DLLImports.SlpIterEndDllDelegate slpiterend;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpiterstart, identical in shape to slpiterend apart from the
    /// callback field.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpiterstart
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpIterStartDllDelegate */
        public DLLImports.SlpIterStartDllDelegate slpiterstart;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slpitervar, completing the slpiter trio.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslpitervar
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpIterVarDllDelegate */
        public DLLImports.SlpIterVarDllDelegate slpitervar;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for slppreupdatelinearization. It has the longest callback field
    /// name in the group but the same field order.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayslppreupdatelinearization
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* SlpPreUpdateLinearizationDllDelegate */
        public DLLImports.SlpPreUpdateLinearizationDllDelegate slppreupdatelinearization;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for treerestart, typed DLLImports.TreeRestartDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraytreerestart
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* TreeRestartDllDelegate */
        public DLLImports.TreeRestartDllDelegate treerestart;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for treesavedmemory. It pairs by name with treesavingmemory below,
    /// and both use the shared layout.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraytreesavedmemory
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* TreeSavedMemoryDllDelegate */
        public DLLImports.TreeSavedMemoryDllDelegate treesavedmemory;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for treesavingmemory, using DLLImports.TreeSavingMemoryDllDelegate.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraytreesavingmemory
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* TreeSavingMemoryDllDelegate */
        public DLLImports.TreeSavingMemoryDllDelegate treesavingmemory;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for treestart, in the group's common nine-field order.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarraytreestart
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* TreeStartDllDelegate */
        public DLLImports.TreeStartDllDelegate treestart;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Callback-array arguments for usersolnotify, the last member of the getcbarray group. The
    /// structs after it drop the callback fields for the problem address plus query-specific
    /// parameters.
    /// </summary>
    internal struct Cf_Args_XPRSgetcbarrayusersolnotify
    {
        public int functionID;
        public int structSize;

        /* Callback functions */
        /* XPRSprob */
        public IntPtr prob;
        /* UserSolNotifyDllDelegate */
        public DLLImports.UserSolNotifyDllDelegate usersolnotify;
        /* void* */
        public IntPtr data;
        /* XPRSint32* */
        public IntPtr r_numCallbacks;
        /* XPRSint32 */
        public Int32 maxNumCallbacks;
        /* void*[] */
        public IntPtr[] r_cb_funcs;
        /* void*[] */
        public IntPtr[] r_cb_context_values;
        /* XPRSint32[] */
        public Int32[] r_cb_priority_values;
    }

    /// <summary>
    /// Arguments for the column-range query: the problem address followed by six double arrays. The
    /// first four, _upact, _loact, _uup and _udn, repeat in the same order in the row-range struct
    /// further down, which stops before _ucost and _lcost. Each array is a reference, so values
    /// written into it are visible through any copy of this struct.
    /// </summary>
    internal struct Cf_Args_XPRSgetcolrange
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double* */
        public double[] _upact;
        /* double* */
        public double[] _loact;
        /* double* */
        public double[] _uup;
        /* double* */
        public double[] _udn;
        /* double* */
        public double[] _ucost;
        /* double* */
        public double[] _lcost;
    }

    /// <summary>
    /// Arguments for fetching columns. There are three arrays (start, rowind, rowcoef), then the
    /// int maxcoefs, the address p_ncoefs, and a first/last int pair. The getrows struct uses the
    /// same order with colind and colcoef, and getmqobj and getqrowqmatrix follow the same
    /// start/index/coefficient/max/count/first/last pattern.
    /// </summary>
    internal struct Cf_Args_XPRSgetcols
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int[] start;
        /* int */
        public int[] rowind;
        /* double */
        public double[] rowcoef;
        /* int */
        public int maxcoefs;
        /* int * */
        public IntPtr p_ncoefs;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for reading column types: a char array followed by a first/last int pair. This is
    /// the same shape as the row-type struct later on.
    /// </summary>
    internal struct Cf_Args_XPRSgetcoltype
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* char* */
        public char[] coltype;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for listing cut-pool cuts. The filter fields cuttype, interp and delta come first,
    /// then the count address p_ncuts and the int maxcuts. After them are cutind, an IntPtr array,
    /// and viol, a double array. The getcutlist struct below repeats this shape without delta and
    /// viol.
    /// </summary>
    internal struct Cf_Args_XPRSgetcpcutlist
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int cuttype;
        /* int */
        public int interp;
        /* double */
        public double delta;
        /* int* */
        public IntPtr p_ncuts;
        /* int */
        public int maxcuts;

        /* Output Parameters */
        /* int[] */
        public IntPtr[] cutind;
        /* double */
        public double[] viol;
    }

    /// <summary>
    /// Arguments for reading cut-pool cuts. The inputs are rowind as an IntPtr array plus the ints
    /// ncuts and maxcoefs, followed by six output arrays: int cuttype, char rowtype, int start, int
    /// colind, double cutcoef and double rhs.
    /// </summary>
    internal struct Cf_Args_XPRSgetcpcuts
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int[] */
        public IntPtr[] rowind;
        /* int */
        public int ncuts;
        /* int */
        public int maxcoefs;


        /* Output Parameters */
        /* int */
        public int[] cuttype;
        /* char */
        public char[] rowtype;
        /* int */
        public int[] start;
        /* int */
        public int[] colind;
        /* double */
        public double[] cutcoef;
        /* double */
        public double[] rhs;
    }

    /// <summary>
    /// Arguments for listing cuts. It matches the getcpcutlist struct field for field except that
    /// it has no delta and no viol array, so the two layouts diverge after interp.
    /// </summary>
    internal struct Cf_Args_XPRSgetcutlist
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int cuttype;
        /* int */
        public int interp;
        /* int * */
        public IntPtr p_ncuts;
        /* int */
        public int maxcuts;

        /* Output Parameters */
        /* int[] */
        public IntPtr[] cutind;
    }

    /// <summary>
    /// Arguments for mapping cuts: an int count, then cutind as an IntPtr array, then cutmap as an
    /// int array. The count and the two arrays are separate fields, and nothing in the struct ties
    /// the arrays' lengths to ncuts.
    /// </summary>
    internal struct Cf_Args_XPRSgetcutmap
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int ncuts;
        /* int[] */
        public IntPtr[] cutind;

        /* Output Parameters */
        /* int[] */
        public int[] cutmap;
    }

    /// <summary>
    /// Arguments for reading directives. After the count address p_ndir come five output arrays of
    /// three element types: int indices and prios, char branchdirs, and double uppseudo and
    /// downpseudo.
    /// </summary>
    internal struct Cf_Args_XPRSgetdirs
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr p_ndir;

        /* Output Parameters */
        /* int[] */
        public int[] indices;
        /* int[] */
        public int[] prios;
        /* char[] */
        public char[] branchdirs;
        /* double[] */
        public double[] uppseudo;
        /* double[] */
        public double[] downpseudo;
    }

    /// <summary>
    /// Arguments for a dual-ray query: a double array followed by the address p_hasray. The
    /// primal-ray struct later on has the identical field list.
    /// </summary>
    internal struct Cf_Args_XPRSgetdualray
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double */
        public double[] ray;
        /* int * */
        public IntPtr p_hasray;
    }

    /// <summary>
    /// Arguments for reading duals. The status address comes before the output array, and the
    /// first/last int pair comes after it. The getredcosts, getslacks and getsolution structs
    /// repeat this exact order with their own array names.
    /// </summary>
    internal struct Cf_Args_XPRSgetduals
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr status;

        /* Output Parameters */
        /* double[] */
        public double[] duals;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for reading general constraints, the widest non-callback struct here. There are
    /// four int arrays, then maxcols and p_ncols, then valstart and val, then maxvals and p_nvals,
    /// and finally first/last. Each array-and-count group is followed by its own max and count
    /// fields, so the column part and value part keep separate capacities.
    /// </summary>
    internal struct Cf_Args_XPRSgetgencons
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int[] */
        public int[] contype;
        /* int[] */
        public int[] resultant;
        /* int[] */
        public int[] colstart;
        /* int[] */
        public int[] colind;
        /* int */
        public int maxcols;
        /* int * */
        public IntPtr p_ncols;
        /* int[] */
        public int[] valstart;
        /* double[] */
        public double[] val;
        /* int */
        public int maxvals;
        /* int * */
        public IntPtr p_nvals;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Holds only the output StringBuilder after the int pair and takes no problem address. This is
    /// the same shape as the version struct at the end of the document.
    /// </summary>
    internal struct Cf_Args_XPRSgetgitbanner
    {
        public int functionID;
        public int structSize;

        /* Output Parameters */
        /* char[] */
        public StringBuilder banner;
    }

    /// <summary>
    /// Arguments for reading IIS data. The int iis and two count addresses (rows and columns) come
    /// first, followed by eight output arrays: int row and column indices, char constraint and
    /// bound types, double duals and djs, and two char isolation arrays.
    /// </summary>
    internal struct Cf_Args_XPRSgetiisdata
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int iis;
        /* int * */
        public IntPtr p_nrows;
        /* int * */
        public IntPtr p_ncols;

        /* Output Parameters */
        /* int[] */
        public int[] rowind;
        /* int[] */
        public int[] colind;
        /* char[] */
        public char[] contype;
        /* char[] */
        public char[] bndtype;
        /* double[] */
        public double[] duals;
        /* double[] */
        public double[] djs;
        /* char[] */
        public char[] isolationrows;
        /* char[] */
        public char[] isolationcols;
    }

    /// <summary>
    /// Arguments for reading indicators: two int arrays (colind and complement) followed by the
    /// first/last int pair.
    /// </summary>
    internal struct Cf_Args_XPRSgetindicators
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* int */
        public int[] colind;
        /* int */
        public int[] complement;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for reading infeasibilities: four count addresses followed by four int arrays
    /// named x, slack, duals and djs. The scaled-infeasibility struct further down has the
    /// identical field list and order.
    /// </summary>
    internal struct Cf_Args_XPRSgetinfeas
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr p_nprimalcols;
        /* int * */
        public IntPtr p_nprimalrows;
        /* int * */
        public IntPtr p_ndualrows;
        /* int * */
        public IntPtr p_ndualcols;

        /* Output Parameters */
        /* int * */
        public int[] x;
        /* int * */
        public int[] slack;
        /* int * */
        public int[] duals;
        /* int * */
        public int[] djs;
    }

    /// <summary>
    /// Arguments for the last barrier solution: four double arrays (x, slack, duals, djs), with the
    /// status address placed last rather than first as in getduals.
    /// </summary>
    internal struct Cf_Args_XPRSgetlastbarsol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double[] */
        public double[] x;
        /* double[] */
        public double[] slack;
        /* double[] */
        public double[] duals;
        /* double[] */
        public double[] djs;
        /* int * */
        public IntPtr p_status;
    }

    /// <summary>
    /// Holds the problem address and a StringBuilder for the error text, with no separate length
    /// field. The same two-field shape is used by getprobname.
    /// </summary>
    internal struct Cf_Args_XPRSgetlasterror
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* char[] */
        public StringBuilder errmsg;
    }

    /// <summary>
    /// Arguments for reading lower bounds: one double array plus the first/last int pair. The
    /// getub, getrhs, getrhsrange and getobj structs repeat this shape, as does getrowflags with an
    /// int array.
    /// </summary>
    internal struct Cf_Args_XPRSgetlb
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double[] */
        public double[] lb;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Takes no problem address. It holds a StringBuilder and an int maxbytes, the same pairing of
    /// buffer and int as the recording-error struct further down.
    /// </summary>
    internal struct Cf_Args_XPRSgetlicerrmsg
    {
        public int functionID;
        public int structSize;

        /* Output Parameters */
        /* char[] */
        public StringBuilder buffer;
        /* int */
        public int maxbytes;
    }

    /// <summary>
    /// Arguments for the LP solution: four double arrays, x, slack, duals and djs. getnlpsol,
    /// getpresolvesol and getsol share this order exactly, while getmipsol keeps only x and slack.
    /// </summary>
    internal struct Cf_Args_XPRSgetlpsol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double * */
        public double[] x;
        /* double * */
        public double[] slack;
        /* double * */
        public double[] duals;
        /* double * */
        public double[] djs;
    }

    /// <summary>
    /// Arguments for reading MIP entities: two count addresses (entities and sets) followed by
    /// seven output arrays. coltype, colind and limit come first, then settype, start, setcols and
    /// refval.
    /// </summary>
    internal struct Cf_Args_XPRSgetmipentities
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr p_nentities;
        /* int * */
        public IntPtr p_nsets;

        /* Output Parameters */
        /* char[] */
        public char[] coltype;
        /* int[] */
        public int[] colind;
        /* double[] */
        public double[] limit;
        /* char[] */
        public char[] settype;
        /* int[] */
        public int[] start;
        /* int[] */
        public int[] setcols;
        /* double[] */
        public double[] refval;
    }

    /// <summary>
    /// Arguments for the MIP solution: only x and slack as double arrays. It is the two-array
    /// subset of the getlpsol shape.
    /// </summary>
    internal struct Cf_Args_XPRSgetmipsol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double * */
        public double[] x;
        /* double * */
        public double[] slack;
    }

    /// <summary>
    /// Arguments for reading the quadratic objective. The start, colind and objqcoef arrays are
    /// followed by maxcoefs, the p_ncoefs address and first/last, the same order as getcols and
    /// getrows.
    /// </summary>
    internal struct Cf_Args_XPRSgetmqobj
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public int[] start;
        /* int * */
        public int[] colind;
        /* double * */
        public double[] objqcoef;
        /* int */
        public int maxcoefs;
        /* int * */
        public IntPtr p_ncoefs;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for reading a name list. An int type selector precedes the char array, which is
    /// followed by maxbytes, the p_nbytes address and first/last. The simpler getnames struct has
    /// no byte capacity or count.
    /// </summary>
    internal struct Cf_Args_XPRSgetnamelist
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int type;

        /* Output Parameters */
        /* char[] */
        public char[] names;
        /* int */
        public int maxbytes;
        /* int * */
        public IntPtr p_nbytes;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for reading names: type, a char array and first/last. It is the getnamelist shape
    /// without maxbytes and p_nbytes.
    /// </summary>
    internal struct Cf_Args_XPRSgetnames
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int type;

        /* Output Parameters */
        /* char[] */
        public char[] names;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for the NLP solution, with the same four-array layout as getlpsol.
    /// </summary>
    internal struct Cf_Args_XPRSgetnlpsol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double * */
        public double[] x;
        /* double * */
        public double[] slack;
        /* double * */
        public double[] duals;
        /* double * */
        public double[] djs;
    }

    /// <summary>
    /// Arguments for reading objective coefficients: a double array and first/last. getobjn below
    /// inserts an int objidx before the array.
    /// </summary>
    internal struct Cf_Args_XPRSgetobj
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double * */
        public double[] objcoef;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Same as getobj but with the int objidx placed between prob and objcoef. That shifts every
    /// later field one int further into the struct.
    /// </summary>
    internal struct Cf_Args_XPRSgetobjn
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int objidx;

        /* Output Parameters */
        /* double * */
        public double[] objcoef;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Holds only the problem address and one int array after the leading pair.
    /// </summary>
    internal struct Cf_Args_XPRSgetpivotorder
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* int */
        public int[] pivotorder;
    }

    /// <summary>
    /// Arguments for reading pivots. The int enter comes first, then outlist as an int array and x
    /// as a double array, then two addresses (p_objval and p_npivots), and last the int maxpivots.
    /// </summary>
    internal struct Cf_Args_XPRSgetpivots
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int enter;

        /* Output Parameters */
        /* int */
        public int[] outlist;
        /* double */
        public double[] x;
        /* double * */
        public IntPtr p_objval;
        /* int* */
        public IntPtr p_npivots;
        /* int */
        public int maxpivots;
    }

    /// <summary>
    /// Arguments for the presolve basis: two int arrays for row and column status. getpresolvemap
    /// and getscale use the same two-array shape.
    /// </summary>
    internal struct Cf_Args_XPRSgetpresolvebasis
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* int[] */
        public int[] rowstat;
        /* int[] */
        public int[] colstat;
    }

    /// <summary>
    /// Arguments for the presolve map: a row int array and a column int array, in the same order as
    /// getpresolvebasis.
    /// </summary>
    internal struct Cf_Args_XPRSgetpresolvemap
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* int[] */
        public int[] rowmap;
        /* int[] */
        public int[] colmap;
    }

    /// <summary>
    /// Arguments for the presolve solution, with the four double arrays in the getlpsol order.
    /// </summary>
    internal struct Cf_Args_XPRSgetpresolvesol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double */
        public double[] x;
        /* double */
        public double[] slack;
        /* double */
        public double[] duals;
        /* double */
        public double[] djs;
    }

    /// <summary>
    /// Arguments for a primal-ray query, field for field the same as getdualray.
    /// </summary>
    internal struct Cf_Args_XPRSgetprimalray
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double */
        public double[] ray;
        /* int * */
        public IntPtr p_hasray;
    }

    /// <summary>
    /// Holds the problem address and a StringBuilder for the name, the same shape as getlasterror.
    /// </summary>
    internal struct Cf_Args_XPRSgetprobname
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* char[] */
        public StringBuilder name;
    }

    /// <summary>
    /// Arguments for reading piecewise-linear constraints. It has colind, resultant and start as
    /// int arrays and xval and yval as double arrays, then maxpoints, the p_npoints address and
    /// first/last.
    /// </summary>
    internal struct Cf_Args_XPRSgetpwlcons
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public int[] colind;
        /* int * */
        public int[] resultant;
        /* int * */
        public int[] start;
        /* double * */
        public double[] xval;
        /* double * */
        public double[] yval;
        /* int */
        public int maxpoints;
        /* int * */
        public IntPtr p_npoints;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for one row's quadratic matrix. An int row comes before the getcols-style run of
    /// start, colind, rowqcoef, maxcoefs, p_ncoefs and first/last.
    /// </summary>
    internal struct Cf_Args_XPRSgetqrowqmatrix
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int row;
        /* int * */
        public int[] start;
        /* int * */
        public int[] colind;
        /* double * */
        public double[] rowqcoef;
        /* int */
        public int maxcoefs;
        /* int * */
        public IntPtr p_ncoefs;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for one row's quadratic entries as triplets. Unlike getqrowqmatrix, the count
    /// address p_ncoefs comes before the arrays, followed by two int column arrays and one double
    /// coefficient array.
    /// </summary>
    internal struct Cf_Args_XPRSgetqrowqmatrixtriplets
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int row;
        /* int * */
        public IntPtr p_ncoefs;
        /* int * */
        public int[] rowqcol1;
        /* int * */
        public int[] rowqcol2;
        /* double * */
        public double[] rowqcoef;
    }

    /// <summary>
    /// Arguments for listing quadratic rows: the count address p_nrows followed by one int array.
    /// </summary>
    internal struct Cf_Args_XPRSgetqrows
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr p_nrows;

        /* Output Parameters */
        /* int * */
        public int[] rowind;
    }

    /// <summary>
    /// Takes no problem address. It holds a StringBuilder and an int len, the same shape as
    /// getlicerrmsg with different field names.
    /// </summary>
    internal struct Cf_Args_XPRSgetrecordingerrmsg
    {
        public int functionID;
        public int structSize;

        /* Output Parameters */
        /* char[] */
        public StringBuilder msg;
        /* int */
        public int len;
    }

    /// <summary>
    /// Arguments for reduced costs: a status address, a double array and first/last, matching
    /// getduals.
    /// </summary>
    internal struct Cf_Args_XPRSgetredcosts
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr status;

        /* Output Parameters */
        /* double[] */
        public double[] djs;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for right-hand sides, in the getlb shape with a double rhs array.
    /// </summary>
    internal struct Cf_Args_XPRSgetrhs
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double[] */
        public double[] rhs;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for right-hand-side ranges, again the getlb shape, with the array named rng.
    /// </summary>
    internal struct Cf_Args_XPRSgetrhsrange
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double[] */
        public double[] rng;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for row flags: an int array where getlb has a double array, followed by
    /// first/last.
    /// </summary>
    internal struct Cf_Args_XPRSgetrowflags
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* int[] */
        public int[] flags;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for row ranges: four double arrays named and ordered exactly like the first four
    /// arrays of getcolrange.
    /// </summary>
    internal struct Cf_Args_XPRSgetrowrange
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double[] */
        public double[] _upact;
        /* double[] */
        public double[] _loact;
        /* double[] */
        public double[] _uup;
        /* double[] */
        public double[] _udn;
    }

    /// <summary>
    /// Arguments for fetching rows. start, colind and colcoef are followed by maxcoefs, p_ncoefs
    /// and first/last, mirroring getcols with row and column swapped in the names.
    /// </summary>
    internal struct Cf_Args_XPRSgetrows
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int[] */
        public int[] start;
        /* int[] */
        public int[] colind;
        /* double[] */
        public double[] colcoef;
        /* int */
        public int maxcoefs;
        /* int * */
        public IntPtr p_ncoefs;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for reading row types: a char array and first/last, the same shape as getcoltype.
    /// </summary>
    internal struct Cf_Args_XPRSgetrowtype
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* char* */
        public char[] rowtype;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for scaling: two int arrays, for rows and then columns.
    /// </summary>
    internal struct Cf_Args_XPRSgetscale
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* int[] */
        public int[] rowscale;
        /* int[] */
        public int[] colscale;
    }

    /// <summary>
    /// Arguments for scaled infeasibilities, identical in field list and order to getinfeas.
    /// </summary>
    internal struct Cf_Args_XPRSgetscaledinfeas
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr p_nprimalcols;
        /* int * */
        public IntPtr p_nprimalrows;
        /* int * */
        public IntPtr p_ndualrows;
        /* int * */
        public IntPtr p_ndualcols;

        /* Output Parameters */
        /* int * */
        public int[] x;
        /* int * */
        public int[] slack;
        /* int * */
        public int[] duals;
        /* int * */
        public int[] djs;
    }

    /// <summary>
    /// Arguments for slacks, in the getduals order: status address, double array, then first/last.
    /// </summary>
    internal struct Cf_Args_XPRSgetslacks
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr status;

        /* Output Parameters */
        /* double[] */
        public double[] slacks;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for the solution in the four-array getlpsol layout.
    /// </summary>
    internal struct Cf_Args_XPRSgetsol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double * */
        public double[] x;
        /* double * */
        public double[] slack;
        /* double * */
        public double[] duals;
        /* double * */
        public double[] djs;
    }

    /// <summary>
    /// Arguments for the solution vector alone: a status address, the double array x and
    /// first/last, the same shape as getduals.
    /// </summary>
    internal struct Cf_Args_XPRSgetsolution
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int * */
        public IntPtr status;

        /* Output Parameters */
        /* double[] */
        public double[] x;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Arguments for a string attribute looked up by an int identifier, with the result in a
    /// StringBuilder. It has no length field, unlike getstringattrib further down.
    /// </summary>
    internal struct Cf_Args_XPRSgetstrattrib
    {
        public int functionID; 
        public int structSize; 

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int attrib;

        /* Output Parameters */
        /* char[] */
        public StringBuilder value;
    }

    /// <summary>
    /// Variant of the string-attribute query keyed by a string _paramname instead of an int. The
    /// result goes into the StringBuilder _cvalue, and neither a capacity nor a count field is
    /// present.
    /// </summary>
    internal struct Cf_Args_XPRSgetstrattrib2
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* marshal_as( UnmanagedType.LPStr ) */
        public string _paramname;

        /* Output Parameters */
        /* char* */
        public StringBuilder _cvalue;
    }

    /// <summary>
    /// Arguments for a string control looked up by an int identifier, in the same shape as
    /// getstrattrib.
    /// </summary>
    internal struct Cf_Args_XPRSgetstrcontrol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int control;

        /* Output Parameters */
        /* char[] */
        public StringBuilder value;
    }

    /// <summary>
    /// Variant of the string-control query keyed by _paramname, with the result in _svalue. It is
    /// the getstrattrib2 shape under different field names.
    /// </summary>
    internal struct Cf_Args_XPRSgetstrcontrol2
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* marshal_as( UnmanagedType.LPStr ) */
        public string _paramname;

        /* Output Parameters */
        /* char* */
        public StringBuilder _svalue;
    }

    /// <summary>
    /// Arguments for a string attribute with explicit sizing. The StringBuilder is followed by the
    /// int maxbytes and the address p_nbytes. getstringcontrol has the same order.
    /// </summary>
    internal struct Cf_Args_XPRSgetstringattrib
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int attrib;

        /* Output Parameters */
        /* char[] */
        public StringBuilder value;
        /* int */
        public int maxbytes;
        /* int * */
        public IntPtr p_nbytes;
    }

    /// <summary>
    /// Name-keyed string attribute with sizing. After _paramname and _cvalue come an int capacity
    /// and an address field, in the same order as maxbytes and p_nbytes in getstringattrib.
    /// </summary>
    internal struct Cf_Args_XPRSgetstringattrib2
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* marshal_as( UnmanagedType.LPStr ) */
        public string _paramname;

        /* Output Parameters */
        /* char* */
        public StringBuilder _cvalue;
        /// <summary>
        /// Held by value as an int, like maxbytes in getstringattrib.
        /// </summary>
        public int _cvaluesize;
        /// <summary>
        /// An IntPtr like the p_ count fields elsewhere in this document, so it carries an address
        /// and not a number.
        /// </summary>
        public IntPtr _controlsize;
    }

    /// <summary>
    /// Arguments for a string control with explicit sizing, in the same field order as
    /// getstringattrib.
    /// </summary>
    internal struct Cf_Args_XPRSgetstringcontrol
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* int */
        public int control;

        /* Output Parameters */
        /* char[] */
        public StringBuilder value;
        /* int */
        public int maxbytes;
        /* int * */
        public IntPtr p_nbytes;
    }

    /// <summary>
    /// Name-keyed string control with sizing, the getstringattrib2 shape with _svalue in place of
    /// _cvalue.
    /// </summary>
    internal struct Cf_Args_XPRSgetstringcontrol2
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;
        /* marshal_as( UnmanagedType.LPStr ) */
        public string _paramname;

        /* Output Parameters */
        /* char* */
        public StringBuilder _svalue;
        /// <summary>
        /// An int held by value, in the slot where getstringcontrol has maxbytes.
        /// </summary>
        public int _svaluesize;
        /// <summary>
        /// An IntPtr, so this field holds an address, matching the p_nbytes position in
        /// getstringcontrol.
        /// </summary>
        public IntPtr _controlsize;
    }

    /// <summary>
    /// Arguments for upper bounds, the getlb shape with a double ub array.
    /// </summary>
    internal struct Cf_Args_XPRSgetub
    {
        public int functionID;
        public int structSize;

        /* Input Parameters */
        /* XPRSprob */
        public IntPtr prob;

        /* Output Parameters */
        /* double[] */
        public double[] ub;
        /* int */
        public int first;
        /* int */
        public int last;
    }

    /// <summary>
    /// Holds only a StringBuilder after the leading pair and takes no problem address, the same
    /// shape as getgitbanner. Its field is null in a default instance until a StringBuilder is
    /// assigned.
    /// </summary>
    internal struct Cf_Args_XPRSgetversion
    {
        public int functionID;
        public int structSize;

        /* Output Parameters */
        /* char[] */
        public StringBuilder version;
    }
}
