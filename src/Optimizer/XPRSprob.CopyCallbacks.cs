/*
 * Replaces this prob's registered native callbacks with the ones registered on a source prob, one
 * callback kind at a time, by reading the source's lists through the native library and re-adding
 * each entry here. All 59 kinds run the same steps in a fixed order. First a sizing query runs on
 * src, then a second query fills a context array and an int array. Next this prob's current
 * callbacks of that kind are removed, and then one add call is made per entry, using the kind's
 * shared dispatcher delegate. The locals count, contexts and privs are reused by every kind. Any
 * nonzero return code throws XPRSException at once, so kinds already handled stay copied and later
 * kinds stay as they were.
 */
using System;

namespace Optimizer
{
    public partial class XPRSprob
    {
        ///
        /// This method can be used to copy all registered callback functions from another prob to this one.
        ///
        /// Source prob to copy from.
        public void CopyCallbacks(XPRSprob src)
        {
           // Only this prob is checked here; src is never passed to a guard. A null src therefore
           // fails at its first src.objPtr access with a NullReferenceException, before anything
           // on this prob has changed.
           CheckNullObject();

        // count holds the number of entries src has for the kind being copied. It is declared once
        // for the whole method and set back to zero before each kind's sizing query.
        int count = 0;
        // First pass: every array is passed as null with size zero, so the call only reports
        // through count how many lplog entries src holds. For example, if src has two lplog
        // entries, count comes back as 2 and both arrays below get length 2.
        int retcode = DLLImports.XPRSgetcbarraylplog_witharraysizes(src.objPtr, LplogDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        // The arrays are sized from the first pass before retcode is looked at. When src has no
        // entries of this kind, count is 0 and both arrays are empty, which the later steps handle
        // without special cases.
        IntPtr[] contexts = new IntPtr[count];
        // privs holds one int for each context at the same index. The values are not read or
        // changed here; index i of both arrays goes together into the add call.
        int[] privs = new int[count];

        // Second pass, run only if sizing returned 0. count is passed as the capacity of contexts
        // and of privs, while the slot before contexts stays null with size 0, so only those two
        // arrays are filled. The call writes count again, and that final value is what bounds the
        // add loop.
        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraylplog_witharraysizes(src.objPtr, LplogDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        // A failure on either pass is reported against src, because the read is what failed. At
        // this point nothing on this prob has been changed for this kind.
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // Removal comes only after src was read, so this prob keeps its lplog callbacks if a read
        // throws. It runs even when count is 0, which makes the copy a replacement: a kind absent
        // on src ends up empty here too. Reading before removing also keeps CopyCallbacks(this)
        // working, because the list sits in the local arrays before it is cleared.
        RemoveLplogCallbacks();
        // Entries are added in index order, so this prob receives them in the order the query
        // returned them. The retcode test ends the loop at the first failed add, and entries added
        // before it stay registered.
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcblplog(objPtr, LplogDispatcher.DllDelegate, contexts[i], privs[i]);
        // Add failures are reported against this prob, not src. Throwing here skips every later
        // kind, so miplog onward keeps whatever this prob had before the call.
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // The miplog kind starts here. count is set back to zero, and the read, clear and re-add
        // steps run with MiplogDispatcher.DllDelegate in both queries and in the add call.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraymiplog_witharraysizes(src.objPtr, MiplogDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        // New arrays are allocated for each kind instead of reusing the lplog ones. Their lengths
        // therefore always equal this kind's sizing result, including zero.
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraymiplog_witharraysizes(src.objPtr, MiplogDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // Reached only when both miplog queries on src returned 0; this prob's miplog list is
        // cleared before any entry is added back.
        RemoveMiplogCallbacks();
        // Worked case: with count 3 and a failing second add, contexts[0] stays registered, i = 1
        // sets retcode nonzero, the loop condition fails, and the throw below fires.
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbmiplog(objPtr, MiplogDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // cutlog uses CutlogDispatcher.DllDelegate both for reading src and for registering here,
        // so each copied entry goes through the same dispatcher delegate on both probs.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraycutlog_witharraysizes(src.objPtr, CutlogDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraycutlog_witharraysizes(src.objPtr, CutlogDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        // The prob handed to FromRetCode tells read errors from write errors: src for the two
        // queries, this for the adds.
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveCutlogCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbcutlog(objPtr, CutlogDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // For barlog, as for every kind, the context values are IntPtr values passed on unchanged.
        // Afterwards src and this prob hold the same context values for their barlog entries.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraybarlog_witharraysizes(src.objPtr, BarlogDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraybarlog_witharraysizes(src.objPtr, BarlogDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // If the barlog read throws, lplog, miplog and cutlog have already been replaced on this
        // prob, and barlog and every later kind have not.
        RemoveBarlogCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbbarlog(objPtr, BarlogDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // optnode: when src has no optnode entries, count stays 0, both arrays are empty and the
        // loop never runs. RemoveOptnodeCallbacks still empties this prob's optnode list first.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayoptnode_witharraysizes(src.objPtr, OptnodeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayoptnode_witharraysizes(src.objPtr, OptnodeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveOptnodeCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcboptnode(objPtr, OptnodeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // prenode: if either query on src fails, the throw happens before RemovePrenodeCallbacks,
        // so this prob keeps its own prenode entries in that case.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayprenode_witharraysizes(src.objPtr, PrenodeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayprenode_witharraysizes(src.objPtr, PrenodeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemovePrenodeCallbacks();
        // The add loop reads contexts[i] and privs[i] together, so the two arrays must stay the
        // same length and in step for prenode as for every kind.
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbprenode(objPtr, PrenodeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // infnode repeats the two-pass pattern. The count written by the second query, not by the
        // first, is the bound of the add loop below.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayinfnode_witharraysizes(src.objPtr, InfnodeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayinfnode_witharraysizes(src.objPtr, InfnodeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // Clearing infnode callbacks here only affects this prob; src's infnode list was only read
        // and is not modified by this method.
        RemoveInfnodeCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbinfnode(objPtr, InfnodeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nodecutoff: each query gets IntPtr.Zero as its third argument, and the add call
        // registers NodecutoffDispatcher.DllDelegate with the copied context and int.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynodecutoff_witharraysizes(src.objPtr, NodecutoffDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynodecutoff_witharraysizes(src.objPtr, NodecutoffDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // The remover runs on every call of this method, even when this prob already holds the
        // same nodecutoff list as src; the entries are still removed and added again.
        RemoveNodecutoffCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnodecutoff(objPtr, NodecutoffDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nodedrop: the native calls use the suffix nodedrop, while the dispatcher and the remover
        // use NodeDrop. Each block must pair its own query, dispatcher, remover and add call for
        // the same kind.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynodedrop_witharraysizes(src.objPtr, NodeDropDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynodedrop_witharraysizes(src.objPtr, NodeDropDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNodeDropCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnodedrop(objPtr, NodeDropDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // intsol: the tenth kind copied. If it throws, the nine kinds before it are already
        // replaced on this prob.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayintsol_witharraysizes(src.objPtr, IntsolDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayintsol_witharraysizes(src.objPtr, IntsolDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // An exception from intsol's add loop leaves lplog through nodedrop replaced and intsol
        // partly re-added, up to the failing index.
        RemoveIntsolCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbintsol(objPtr, IntsolDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // preintsol comes right after intsol. Any throw in intsol's steps happens before this
        // block, leaving this prob's preintsol entries as they were.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraypreintsol_witharraysizes(src.objPtr, PreIntsolDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraypreintsol_witharraysizes(src.objPtr, PreIntsolDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemovePreIntsolCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbpreintsol(objPtr, PreIntsolDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // message: the first query's count sizes contexts and privs. With two message entries on
        // src, both arrays have length 2, and index 0 is added before index 1.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraymessage_witharraysizes(src.objPtr, MessageDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraymessage_witharraysizes(src.objPtr, MessageDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // Clearing message callbacks before the loop avoids ending up with this prob's old entries
        // plus src's copies side by side.
        RemoveMessageCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbmessage(objPtr, MessageDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // mipthread: the sizing and fill queries both go through MipThreadDispatcher.DllDelegate,
        // and so does the add below.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraymipthread_witharraysizes(src.objPtr, MipThreadDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraymipthread_witharraysizes(src.objPtr, MipThreadDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // After the clear and the loop, the mipthread order on this prob is the order returned by
        // the query on src.
        RemoveMipThreadCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbmipthread(objPtr, MipThreadDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // destroymt is paired with MipThreadDestroyDispatcher and RemoveMipThreadDestroyCallbacks,
        // names that differ from the native suffix; all four must refer to the same kind when this
        // block is edited.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraydestroymt_witharraysizes(src.objPtr, MipThreadDestroyDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraydestroymt_witharraysizes(src.objPtr, MipThreadDestroyDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveMipThreadDestroyCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbdestroymt(objPtr, MipThreadDestroyDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // newnode: if src holds none, this prob loses its newnode callbacks and gains none,
        // because removal does not depend on count.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynewnode_witharraysizes(src.objPtr, NewnodeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynewnode_witharraysizes(src.objPtr, NewnodeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNewnodeCallbacks();
        // Each newnode add call registers exactly one entry, so count entries on src means count
        // add calls here when none fail.
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnewnode(objPtr, NewnodeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // bariteration: BarIterationDispatcher.DllDelegate serves as the delegate for the lookup
        // on src and as the registered delegate here.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraybariteration_witharraysizes(src.objPtr, BarIterationDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraybariteration_witharraysizes(src.objPtr, BarIterationDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveBarIterationCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbbariteration(objPtr, BarIterationDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // presolve: a read failure is thrown with src as the prob, before RemovePresolveCallbacks,
        // so this prob's presolve entries are left alone in that case.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraypresolve_witharraysizes(src.objPtr, PresolveDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraypresolve_witharraysizes(src.objPtr, PresolveDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemovePresolveCallbacks();
        // The loop condition checks retcode before each add, so after one failed presolve add no
        // further presolve entries are attempted.
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbpresolve(objPtr, PresolveDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // chgbranchobject maps to ChangeBranchObjectDispatcher and
        // RemoveChangeBranchObjectCallbacks; the shortened native name and the longer managed
        // names denote one kind.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraychgbranchobject_witharraysizes(src.objPtr, ChangeBranchObjectDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraychgbranchobject_witharraysizes(src.objPtr, ChangeBranchObjectDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveChangeBranchObjectCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbchgbranchobject(objPtr, ChangeBranchObjectDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // computerestart: the second query gets count for both capacities. If the first pass
        // reported 0, the second is asked for nothing and returns no entries.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraycomputerestart_witharraysizes(src.objPtr, ComputeRestartDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraycomputerestart_witharraysizes(src.objPtr, ComputeRestartDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveComputeRestartCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbcomputerestart(objPtr, ComputeRestartDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // treestart: the twentieth kind. An exception here means nineteen kinds have already been
        // copied onto this prob.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraytreestart_witharraysizes(src.objPtr, TreeStartDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraytreestart_witharraysizes(src.objPtr, TreeStartDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveTreeStartCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbtreestart(objPtr, TreeStartDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // treesavingmemory and the next kind, treesavedmemory, are separate kinds with their own
        // dispatchers and removers; clearing one leaves the other's entries on this prob.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraytreesavingmemory_witharraysizes(src.objPtr, TreeSavingMemoryDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraytreesavingmemory_witharraysizes(src.objPtr, TreeSavingMemoryDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        // Only treesavingmemory entries are removed here; this prob's treesavedmemory entries stay
        // until the next block runs.
        RemoveTreeSavingMemoryCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbtreesavingmemory(objPtr, TreeSavingMemoryDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // treesavedmemory: same two-pass read, then clear and re-add with
        // TreeSavedMemoryDispatcher.DllDelegate.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraytreesavedmemory_witharraysizes(src.objPtr, TreeSavedMemoryDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraytreesavedmemory_witharraysizes(src.objPtr, TreeSavedMemoryDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveTreeSavedMemoryCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbtreesavedmemory(objPtr, TreeSavedMemoryDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nodelpsolved: the contexts array is filled by the second query only. Its first-pass
        // contents are the default zero IntPtr values, which are never used.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynodelpsolved_witharraysizes(src.objPtr, NodeLPSolvedDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynodelpsolved_witharraysizes(src.objPtr, NodeLPSolvedDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNodeLPSolvedCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnodelpsolved(objPtr, NodeLPSolvedDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // gapnotify: each context and its int go to XPRSaddcbgapnotify as a pair taken from the
        // same index i.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraygapnotify_witharraysizes(src.objPtr, GapNotifyDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraygapnotify_witharraysizes(src.objPtr, GapNotifyDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveGapNotifyCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbgapnotify(objPtr, GapNotifyDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // usersolnotify: a failed add leaves the entries before index i registered on this prob,
        // while src is unaffected.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayusersolnotify_witharraysizes(src.objPtr, UserSolNotifyDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayusersolnotify_witharraysizes(src.objPtr, UserSolNotifyDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveUserSolNotifyCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbusersolnotify(objPtr, UserSolNotifyDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // input: the twenty-sixth kind. Its read runs only after all earlier kinds finished
        // without an exception.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayinput_witharraysizes(src.objPtr, InputDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayinput_witharraysizes(src.objPtr, InputDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveInputCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbinput(objPtr, InputDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // beforesolve, beforeobjective and afterobjective follow one another. Each clears and
        // refills only its own kind on this prob.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraybeforesolve_witharraysizes(src.objPtr, BeforeSolveDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraybeforesolve_witharraysizes(src.objPtr, BeforeSolveDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveBeforeSolveCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbbeforesolve(objPtr, BeforeSolveDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // beforeobjective: count is reset and the sizing query runs with null arrays before any
        // beforeobjective array is allocated.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraybeforeobjective_witharraysizes(src.objPtr, BeforeObjectiveDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraybeforeobjective_witharraysizes(src.objPtr, BeforeObjectiveDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveBeforeObjectiveCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbbeforeobjective(objPtr, BeforeObjectiveDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // afterobjective: if its read throws, beforeobjective has already been replaced, and
        // afterobjective keeps this prob's entries.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayafterobjective_witharraysizes(src.objPtr, AfterObjectiveDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayafterobjective_witharraysizes(src.objPtr, AfterObjectiveDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveAfterObjectiveCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbafterobjective(objPtr, AfterObjectiveDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // afterinvert: AfterInvertDispatcher.DllDelegate is used for both queries and for every
        // add of this kind.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayafterinvert_witharraysizes(src.objPtr, AfterInvertDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayafterinvert_witharraysizes(src.objPtr, AfterInvertDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveAfterInvertCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbafterinvert(objPtr, AfterInvertDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // checktime: with count 1, one pair is read, this prob's checktime list is cleared, and a
        // single XPRSaddcbchecktime call adds contexts[0] and privs[0].
        count = 0;
        retcode = DLLImports.XPRSgetcbarraychecktime_witharraysizes(src.objPtr, CheckTimeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraychecktime_witharraysizes(src.objPtr, CheckTimeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveCheckTimeCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbchecktime(objPtr, CheckTimeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // treerestart is a separate kind from treestart above. Its clear does not touch the
        // treestart entries added earlier in this method.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraytreerestart_witharraysizes(src.objPtr, TreeRestartDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraytreerestart_witharraysizes(src.objPtr, TreeRestartDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveTreeRestartCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbtreerestart(objPtr, TreeRestartDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // cutround: entries are added in index order, so the cutround order on this prob follows
        // the order returned from src.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraycutround_witharraysizes(src.objPtr, CutRoundDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraycutround_witharraysizes(src.objPtr, CutRoundDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveCutRoundCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbcutround(objPtr, CutRoundDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpUFcallwrapper: the dispatcher is NlpUFCallWrapperDispatcher and the remover
        // RemoveNlpUFcallwrapperCallbacks, with different casing; both belong to this one kind.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpUFcallwrapper_witharraysizes(src.objPtr, NlpUFCallWrapperDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpUFcallwrapper_witharraysizes(src.objPtr, NlpUFCallWrapperDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpUFcallwrapperCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpUFcallwrapper(objPtr, NlpUFCallWrapperDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpcascadeend: the slpcascade kinds come in the order end, start, var, varfail. A
        // failure in one leaves the ones after it unchanged.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpcascadeend_witharraysizes(src.objPtr, SlpCascadeEndDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpcascadeend_witharraysizes(src.objPtr, SlpCascadeEndDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpCascadeEndCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpcascadeend(objPtr, SlpCascadeEndDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpcascadestart: the read on src happens before RemoveSlpCascadeStartCallbacks, as in
        // every block, so a read failure does not clear this prob's list.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpcascadestart_witharraysizes(src.objPtr, SlpCascadeStartDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpcascadestart_witharraysizes(src.objPtr, SlpCascadeStartDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpCascadeStartCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpcascadestart(objPtr, SlpCascadeStartDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpcascadevar and the next kind, slpcascadevarfail, are copied separately; each has its
        // own query, remover and add call.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpcascadevar_witharraysizes(src.objPtr, SlpCascadeVarDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpcascadevar_witharraysizes(src.objPtr, SlpCascadeVarDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpCascadeVarCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpcascadevar(objPtr, SlpCascadeVarDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpcascadevarfail: if src has none, this prob's slpcascadevarfail list is cleared and
        // stays empty.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpcascadevarfail_witharraysizes(src.objPtr, SlpCascadeVarFailDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpcascadevarfail_witharraysizes(src.objPtr, SlpCascadeVarFailDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpCascadeVarFailCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpcascadevarfail(objPtr, SlpCascadeVarFailDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpconstruct: the two queries and the add call all pass
        // SlpConstructDispatcher.DllDelegate, keeping the copied entries on the same dispatcher.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpconstruct_witharraysizes(src.objPtr, SlpConstructDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpconstruct_witharraysizes(src.objPtr, SlpConstructDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpConstructCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpconstruct(objPtr, SlpConstructDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpdestroy: an exception from its add loop leaves the entries already added up to the
        // failing index, and no later kind is copied.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpdestroy_witharraysizes(src.objPtr, NlpDestroyDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpdestroy_witharraysizes(src.objPtr, NlpDestroyDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpDestroyCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpdestroy(objPtr, NlpDestroyDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpintsol is a kind distinct from intsol earlier in this method; copying it does not
        // revisit intsol's entries.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpintsol_witharraysizes(src.objPtr, SlpIntSolDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpintsol_witharraysizes(src.objPtr, SlpIntSolDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpIntSolCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpintsol(objPtr, SlpIntSolDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpiterend, slpiterstart and slpitervar come next in that order, each with its own read,
        // clear and re-add.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpiterend_witharraysizes(src.objPtr, SlpIterEndDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpiterend_witharraysizes(src.objPtr, SlpIterEndDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpIterEndCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpiterend(objPtr, SlpIterEndDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpiterstart: as for every kind, count is reset before the sizing query, and arrays of
        // that size are allocated after it.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpiterstart_witharraysizes(src.objPtr, SlpIterStartDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpiterstart_witharraysizes(src.objPtr, SlpIterStartDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpIterStartCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpiterstart(objPtr, SlpIterStartDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpitervar: the second query's count bounds the loop, and contexts[i] with privs[i] go
        // to each add.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpitervar_witharraysizes(src.objPtr, SlpIterVarDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpitervar_witharraysizes(src.objPtr, SlpIterVarDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpIterVarCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpitervar(objPtr, SlpIterVarDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpmessage is separate from the message kind copied earlier; each uses its own
        // dispatcher and remover.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpmessage_witharraysizes(src.objPtr, NlpMessageDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpmessage_witharraysizes(src.objPtr, NlpMessageDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpMessageCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpmessage(objPtr, NlpMessageDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpoptnode is separate from optnode; clearing it here leaves this prob's optnode
        // entries, copied earlier, in place.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpoptnode_witharraysizes(src.objPtr, NlpOptNodeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpoptnode_witharraysizes(src.objPtr, NlpOptNodeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpOptNodeCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpoptnode(objPtr, NlpOptNodeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpprenode uses NlpPrenodeDispatcher, while its remover is named
        // RemoveNlpPreNodeCallbacks; both belong to this one kind.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpprenode_witharraysizes(src.objPtr, NlpPrenodeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpprenode_witharraysizes(src.objPtr, NlpPrenodeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpPreNodeCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpprenode(objPtr, NlpPrenodeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpslpend: the nlpslp kinds run in the order end, node, start, each as a complete read,
        // clear and re-add.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpslpend_witharraysizes(src.objPtr, NlpSlpEndDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpslpend_witharraysizes(src.objPtr, NlpSlpEndDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpSlpEndCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpslpend(objPtr, NlpSlpEndDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpslpnode: if the read on src fails, nlpslpend has already been replaced and nlpslpnode
        // has not.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpslpnode_witharraysizes(src.objPtr, NlpSlpNodeDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpslpnode_witharraysizes(src.objPtr, NlpSlpNodeDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpSlpNodeCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpslpnode(objPtr, NlpSlpNodeDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpslpstart: with no entries on src, the empty arrays go to the second query with
        // capacity 0, and the remover still clears this prob's list.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpslpstart_witharraysizes(src.objPtr, NlpSlpStartDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpslpstart_witharraysizes(src.objPtr, NlpSlpStartDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpSlpStartCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpslpstart(objPtr, NlpSlpStartDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slpdrcol: SlpDrColDispatcher.DllDelegate is both the lookup delegate and the registered
        // delegate for every copied entry.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslpdrcol_witharraysizes(src.objPtr, SlpDrColDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslpdrcol_witharraysizes(src.objPtr, SlpDrColDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpDrColCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslpdrcol(objPtr, SlpDrColDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // msjobstart: the ms kinds are copied as msjobstart, msjobend and mswinner, each through
        // its own query, dispatcher and remover.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraymsjobstart_witharraysizes(src.objPtr, MsJobStartDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraymsjobstart_witharraysizes(src.objPtr, MsJobStartDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveMsJobStartCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbmsjobstart(objPtr, MsJobStartDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // msjobend: a failure reading src throws with src before RemoveMsJobEndCallbacks, so this
        // prob's msjobend entries stay in that case.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraymsjobend_witharraysizes(src.objPtr, MsJobEndDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraymsjobend_witharraysizes(src.objPtr, MsJobEndDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveMsJobEndCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbmsjobend(objPtr, MsJobEndDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // mswinner: each entry's context and int are added together in index order, giving the
        // same order as on src.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraymswinner_witharraysizes(src.objPtr, MsWinnerDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraymswinner_witharraysizes(src.objPtr, MsWinnerDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveMsWinnerCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbmswinner(objPtr, MsWinnerDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpcoefevalerror: the fifty-fifth kind. An exception here leaves fifty-four kinds
        // already copied and the last five untouched.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpcoefevalerror_witharraysizes(src.objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpcoefevalerror_witharraysizes(src.objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpCoefEvalErrorCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpcoefevalerror(objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // slppreupdatelinearization follows the same pattern: two queries on src, a clear, then
        // one XPRSaddcbslppreupdatelinearization call per entry.
        count = 0;
        retcode = DLLImports.XPRSgetcbarrayslppreupdatelinearization_witharraysizes(src.objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarrayslppreupdatelinearization_witharraysizes(src.objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveSlpPreUpdateLinearizationCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbslppreupdatelinearization(objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlpinterrupt: the shared count is reset before the sizing query, as for every earlier
        // kind.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlpinterrupt_witharraysizes(src.objPtr, NlpInterruptDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlpinterrupt_witharraysizes(src.objPtr, NlpInterruptDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpInterruptCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlpinterrupt(objPtr, NlpInterruptDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // nlppresolved: arrays are sized from the first pass, and the second pass fills them with
        // up to count entries.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraynlppresolved_witharraysizes(src.objPtr, NlpPresolvedDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraynlppresolved_witharraysizes(src.objPtr, NlpPresolvedDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveNlpPresolvedCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbnlppresolved(objPtr, NlpPresolvedDispatcher.DllDelegate, contexts[i], privs[i]);
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);



        // msghandler is the last of the 59 kinds. When its adds succeed, every kind on this prob
        // has been cleared and refilled from src's lists.
        count = 0;
        retcode = DLLImports.XPRSgetcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, 0, null, 0, null, 0, null, 0);
        contexts = new IntPtr[count];
        privs = new int[count];

        if (retcode == 0)
           retcode = DLLImports.XPRSgetcbarraymsghandler_witharraysizes(src.objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out count, count, null, 0, contexts, count, privs, count);
        if (retcode != 0)
           throw XPRSException.FromRetCode(src, retcode);

        RemoveMsgHandlerCallbacks();
        for (int i = 0; i < count && retcode == 0; i++)
           retcode = DLLImports.XPRSaddcbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, contexts[i], privs[i]);
        // This is the last check. Getting past it means no query or add returned nonzero in any
        // kind, and the method returns normally.
        if (retcode != 0)
           throw XPRSException.FromRetCode(this, retcode);
        }
   }
}
