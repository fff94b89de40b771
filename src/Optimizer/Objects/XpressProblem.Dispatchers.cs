using System;

namespace Optimizer.Objects
{
    /// <summary>
    ///  Represents an Xpress problem.
    ///  Use its methods to set up and manage the various problem parts (matrix, controls, dictionaries etc.),
    ///  perform loading, optimization or output operations, add/remove callbacks etc.
    /// </summary>
    public partial class XpressProblem : XPRSprob
    {
        /// <summary>
        ///  Container class for problem callback management functions.
        /// </summary>
        public sealed partial class CallbackAPI
        {
            /// <summary>
            ///  Add a callback for receiving changes in variable bounds produced by the SLP solution procedure.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            /// <param name="priority">Callback priority (callbacks with larger values for priority are invoked first)</param>
            public void AddSlpIterVarCallback(SlpIterVarCallback cb, Int32 priority)
            {
                // Runs before objPtr is passed to native code, so a problem without a native
                // object is caught here first.
                prob.CheckNullObject();
                CallbackAPI.SlpIterVarDispatcherXpressProblem d = new CallbackAPI.SlpIterVarDispatcherXpressProblem(cb, prob);
                // The handle, not the dispatcher object, is what the native side stores as
                // callback data. Dispatch and removal later resolve it back to this dispatcher
                // through CbDispatchersRefCounter.
                IntPtr h = d.CreateReferenceCounterHandle();
                // The shared static DllDelegate is the native entry point for every registration
                // of this type. Only the handle tells registrations apart.
                int dllRetval = DLLImports.XPRSaddcbslpitervar(prob.objPtr, SlpIterVarDispatcher.DllDelegate, h, priority);

                // Releases this method's own reference to the handle. It runs before the return
                // code is checked, so the reference is dropped whether or not the native
                // registration succeeded; moving the throw above it would leave the count raised
                // on failure.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(h);
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Add a callback for receiving changes in variable bounds produced by the SLP solution procedure.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            public void AddSlpIterVarCallback(SlpIterVarCallback cb)
            {
                // Registers with priority 0. Callbacks added with a larger priority run before
                // this one.
                AddSlpIterVarCallback(cb, 0);
            }

            /// <summary>
            ///  Remove a callback for updating variable bounds in the SLP procedure.
            /// </summary>
            /// <param name="cb">Callback function to be removed, or null to remove all callbacks of this type.</param>
            public void RemoveSlpIterVarCallback(SlpIterVarCallback cb)
            {
                // Runs before objPtr is used for the native queries.
                prob.CheckNullObject();

                int arrsize = 0;
                // First call passes zero-length buffers only to learn how many callbacks of this
                // type are registered; arrsize receives that count. When nothing is registered it
                // is zero, the array is empty, the loop does no work and no error is raised.
                int dllRetval = DLLImports.XPRSgetcbarrayslpitervar_witharraysizes(prob.objPtr, SlpIterVarDispatcher.DllDelegate, IntPtr.Zero, out arrsize, 0, null, 0, null, 0, null, 0);
                IntPtr[] cbArray = new IntPtr[arrsize];
                // Second call fills cbArray with the data handles of the registrations. It is
                // skipped when the count query failed, and the throw below reports that code.
                if (dllRetval == 0) dllRetval = DLLImports.XPRSgetcbarrayslpitervar_witharraysizes(prob.objPtr, SlpIterVarDispatcher.DllDelegate, IntPtr.Zero, out arrsize, arrsize, null, 0, cbArray, arrsize, null, 0);
                // The loop stops at the first native error, so entries after a failed removal stay
                // registered and the error is then thrown.
                for (int i = 0; i < arrsize && dllRetval == 0; i++)
                {
                    // Every handle registered with this DllDelegate is cast to this dispatcher
                    // class, so all registrations of this type must come from
                    // AddSlpIterVarCallback. A null cb matches every entry. Otherwise delegate
                    // equality picks out each registration of the same delegate, and each one is
                    // removed by its own handle, so a delegate added twice is removed twice.
                    if (cb == null || ((SlpIterVarDispatcherXpressProblem)(XPRS.CbDispatchersRefCounter.DereferenceHandle(cbArray[i]))).userDelegate == cb)
                        dllRetval = DLLImports.XPRSremovecbslpitervar(prob.objPtr, SlpIterVarDispatcher.DllDelegate, cbArray[i]);
                }
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Remove all callbacks for updating variable bounds in the SLP procedure.
            /// </summary>
            public void RemoveSlpIterVarCallbacks()
            {
                // A null delegate makes the remover drop every callback of this type.
                RemoveSlpIterVarCallback(null);
            }

            /// <summary>
            ///  Add a callback for receiving updates on the master and recourse problems of an SLP problem..
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            /// <param name="priority">Callback priority (callbacks with larger values for priority are invoked first)</param>
            public void AddSlpDrColCallback(SlpDrColCallback cb, Int32 priority)
            {
                prob.CheckNullObject();
                CallbackAPI.SlpDrColDispatcherXpressProblem d = new CallbackAPI.SlpDrColDispatcherXpressProblem(cb, prob);
                IntPtr h = d.CreateReferenceCounterHandle();
                int dllRetval = DLLImports.XPRSaddcbslpdrcol(prob.objPtr, SlpDrColDispatcher.DllDelegate, h, priority);

                // Drops this method's reference whether or not the add succeeded. It must stay
                // ahead of the throw.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(h);
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Add a callback for receiving updates on the master and recourse problems of an SLP problem..
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            public void AddSlpDrColCallback(SlpDrColCallback cb)
            {
                // Registers with priority 0. Larger priorities are invoked first.
                AddSlpDrColCallback(cb, 0);
            }

            /// <summary>
            ///  Remove a callback for receiving updates on the master and recourse problems of an SLP problem..
            /// </summary>
            /// <param name="cb">Callback function to be removed, or null to remove all callbacks of this type.</param>
            public void RemoveSlpDrColCallback(SlpDrColCallback cb)
            {
                prob.CheckNullObject();

                int arrsize = 0;
                // Size-only query: with zero-length buffers the native call just reports the
                // number of registered callbacks of this type in arrsize.
                int dllRetval = DLLImports.XPRSgetcbarrayslpdrcol_witharraysizes(prob.objPtr, SlpDrColDispatcher.DllDelegate, IntPtr.Zero, out arrsize, 0, null, 0, null, 0, null, 0);
                IntPtr[] cbArray = new IntPtr[arrsize];
                // Fills cbArray with the registered data handles; runs only if the size query
                // returned 0.
                if (dllRetval == 0) dllRetval = DLLImports.XPRSgetcbarrayslpdrcol_witharraysizes(prob.objPtr, SlpDrColDispatcher.DllDelegate, IntPtr.Zero, out arrsize, arrsize, null, 0, cbArray, arrsize, null, 0);
                for (int i = 0; i < arrsize && dllRetval == 0; i++)
                {
                    // A null cb removes every entry. Otherwise only entries whose dispatcher wraps
                    // a delegate equal to cb are removed, one native call per registration.
                    if (cb == null || ((SlpDrColDispatcherXpressProblem)(XPRS.CbDispatchersRefCounter.DereferenceHandle(cbArray[i]))).userDelegate == cb)
                        dllRetval = DLLImports.XPRSremovecbslpdrcol(prob.objPtr, SlpDrColDispatcher.DllDelegate, cbArray[i]);
                }
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Remove all callbacks for receiving updates on the master and recourse problems of an SLP problem..
            /// </summary>
            public void RemoveSlpDrColCallbacks()
            {
                // Null removes every callback of this type.
                RemoveSlpDrColCallback(null);
            }

            /// <summary>
            ///  Add a callback that is invoked whenever a multistart job is started.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            /// <param name="priority">Callback priority (callbacks with larger values for priority are invoked first)</param>
            public void AddMsJobStartCallback(MsJobStartCallback cb, Int32 priority)
            {
                prob.CheckNullObject();
                CallbackAPI.MsJobStartDispatcherXpressProblem d = new CallbackAPI.MsJobStartDispatcherXpressProblem(cb, prob);
                IntPtr h = d.CreateReferenceCounterHandle();
                int dllRetval = DLLImports.XPRSaddcbmsjobstart(prob.objPtr, MsJobStartDispatcher.DllDelegate, h, priority);

                // Drops this method's reference whether or not the add succeeded. It must stay
                // ahead of the throw.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(h);
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Add a callback that is invoked whenever a multistart job is started.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            public void AddMsJobStartCallback(MsJobStartCallback cb)
            {
                // Registers with priority 0. Larger priorities are invoked first.
                AddMsJobStartCallback(cb, 0);
            }

            /// <summary>
            ///  Remove a callback that is invoked whenever a multistart job is started.
            /// </summary>
            /// <param name="cb">Callback function to be removed, or null to remove all callbacks of this type.</param>
            public void RemoveMsJobStartCallback(MsJobStartCallback cb)
            {
                prob.CheckNullObject();

                int arrsize = 0;
                // Size query with empty buffers; arrsize becomes the number of registered
                // multistart job start callbacks.
                int dllRetval = DLLImports.XPRSgetcbarraymsjobstart_witharraysizes(prob.objPtr, MsJobStartDispatcher.DllDelegate, IntPtr.Zero, out arrsize, 0, null, 0, null, 0, null, 0);
                IntPtr[] cbArray = new IntPtr[arrsize];
                // Retrieves the data handles into cbArray, only after a successful size query.
                if (dllRetval == 0) dllRetval = DLLImports.XPRSgetcbarraymsjobstart_witharraysizes(prob.objPtr, MsJobStartDispatcher.DllDelegate, IntPtr.Zero, out arrsize, arrsize, null, 0, cbArray, arrsize, null, 0);
                for (int i = 0; i < arrsize && dllRetval == 0; i++)
                {
                    // Handles are resolved back to their dispatcher so the wrapped user delegate
                    // can be compared with cb; null cb matches all.
                    if (cb == null || ((MsJobStartDispatcherXpressProblem)(XPRS.CbDispatchersRefCounter.DereferenceHandle(cbArray[i]))).userDelegate == cb)
                        dllRetval = DLLImports.XPRSremovecbmsjobstart(prob.objPtr, MsJobStartDispatcher.DllDelegate, cbArray[i]);
                }
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Remove all callbacks that are invoked whenever a multistart job is started.
            /// </summary>
            public void RemoveMsJobStartCallbacks()
            {
                // Null removes every callback of this type.
                RemoveMsJobStartCallback(null);
            }

            /// <summary>
            ///  Add a callback that is invoked whenever a multistart process (or any other external process) finished.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            /// <param name="priority">Callback priority (callbacks with larger values for priority are invoked first)</param>
            public void AddMsJobEndCallback(MsJobEndCallback cb, Int32 priority)
            {
                prob.CheckNullObject();
                CallbackAPI.MsJobEndDispatcherXpressProblem d = new CallbackAPI.MsJobEndDispatcherXpressProblem(cb, prob);
                IntPtr h = d.CreateReferenceCounterHandle();
                int dllRetval = DLLImports.XPRSaddcbmsjobend(prob.objPtr, MsJobEndDispatcher.DllDelegate, h, priority);

                // Drops this method's reference whether or not the add succeeded. It must stay
                // ahead of the throw.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(h);
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Add a callback that is invoked whenever a multistart process (or any other external process) finished.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            public void AddMsJobEndCallback(MsJobEndCallback cb)
            {
                // Registers with priority 0. Larger priorities are invoked first.
                AddMsJobEndCallback(cb, 0);
            }

            /// <summary>
            ///  Remove a callback that is invoked whenever a multistart process (or any other external process) finished.
            /// </summary>
            /// <param name="cb">Callback function to be removed, or null to remove all callbacks of this type.</param>
            public void RemoveMsJobEndCallback(MsJobEndCallback cb)
            {
                prob.CheckNullObject();

                int arrsize = 0;
                // Size query with empty buffers; arrsize becomes the number of registered
                // callbacks of this type.
                int dllRetval = DLLImports.XPRSgetcbarraymsjobend_witharraysizes(prob.objPtr, MsJobEndDispatcher.DllDelegate, IntPtr.Zero, out arrsize, 0, null, 0, null, 0, null, 0);
                IntPtr[] cbArray = new IntPtr[arrsize];
                // Retrieves the data handles, only after a successful size query.
                if (dllRetval == 0) dllRetval = DLLImports.XPRSgetcbarraymsjobend_witharraysizes(prob.objPtr, MsJobEndDispatcher.DllDelegate, IntPtr.Zero, out arrsize, arrsize, null, 0, cbArray, arrsize, null, 0);
                for (int i = 0; i < arrsize && dllRetval == 0; i++)
                {
                    // Null cb matches every registration; otherwise each registration whose
                    // delegate equals cb is removed separately.
                    if (cb == null || ((MsJobEndDispatcherXpressProblem)(XPRS.CbDispatchersRefCounter.DereferenceHandle(cbArray[i]))).userDelegate == cb)
                        dllRetval = DLLImports.XPRSremovecbmsjobend(prob.objPtr, MsJobEndDispatcher.DllDelegate, cbArray[i]);
                }
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Remove all callbacks that is invoked whenever a multistart process (or any other external process) finished.
            /// </summary>
            public void RemoveMsJobEndCallbacks()
            {
                // Null removes every callback of this type.
                RemoveMsJobEndCallback(null);
            }

            /// <summary>
            ///  Add a callback that is invoked in the main problem whenever one of the competing processes (qualified as "winner")
            ///  produced a new solution.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            /// <param name="priority">Callback priority (callbacks with larger values for priority are invoked first)</param>
            public void AddMsWinnerCallback(MsWinnerCallback cb, Int32 priority)
            {
                prob.CheckNullObject();
                CallbackAPI.MsWinnerDispatcherXpressProblem d = new CallbackAPI.MsWinnerDispatcherXpressProblem(cb, prob);
                IntPtr h = d.CreateReferenceCounterHandle();
                int dllRetval = DLLImports.XPRSaddcbmswinner(prob.objPtr, MsWinnerDispatcher.DllDelegate, h, priority);

                // Drops this method's reference whether or not the add succeeded. It must stay
                // ahead of the throw.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(h);
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Add a callback that is invoked in the main problem whenever one of the competing processes (qualified as "winner")
            ///  produced a new solution.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            public void AddMsWinnerCallback(MsWinnerCallback cb)
            {
                // Registers with priority 0. Larger priorities are invoked first.
                AddMsWinnerCallback(cb, 0);
            }

            /// <summary>
            ///  Remove a callback that is invoked in the main problem whenever one of the competing processes (qualified as "winner")
            ///  produced a new solution.
            /// </summary>
            /// <param name="cb">Callback function to be removed, or null to remove all callbacks of this type.</param>
            public void RemoveMsWinnerCallback(MsWinnerCallback cb)
            {
                prob.CheckNullObject();

                int arrsize = 0;
                // Size query with empty buffers; arrsize becomes the number of registered
                // callbacks of this type.
                int dllRetval = DLLImports.XPRSgetcbarraymswinner_witharraysizes(prob.objPtr, MsWinnerDispatcher.DllDelegate, IntPtr.Zero, out arrsize, 0, null, 0, null, 0, null, 0);
                IntPtr[] cbArray = new IntPtr[arrsize];
                // Retrieves the data handles, only after a successful size query.
                if (dllRetval == 0) dllRetval = DLLImports.XPRSgetcbarraymswinner_witharraysizes(prob.objPtr, MsWinnerDispatcher.DllDelegate, IntPtr.Zero, out arrsize, arrsize, null, 0, cbArray, arrsize, null, 0);
                for (int i = 0; i < arrsize && dllRetval == 0; i++)
                {
                    // Null cb matches every registration; otherwise each registration whose
                    // delegate equals cb is removed separately.
                    if (cb == null || ((MsWinnerDispatcherXpressProblem)(XPRS.CbDispatchersRefCounter.DereferenceHandle(cbArray[i]))).userDelegate == cb)
                        dllRetval = DLLImports.XPRSremovecbmswinner(prob.objPtr, MsWinnerDispatcher.DllDelegate, cbArray[i]);
                }
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Remove all callbacks that is invoked in the main problem whenever one of the competing processes (qualified
            ///  as "winner") produced a new solution.
            /// </summary>
            public void RemoveMsWinnerCallbacks()
            {
                // Null removes every callback of this type.
                RemoveMsWinnerCallback(null);
            }

            /// <summary>
            ///  Add callback to be invoked whenever a NLP evaluation error is encountered.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            /// <param name="priority">Callback priority (callbacks with larger values for priority are invoked first)</param>
            public void AddNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb, Int32 priority)
            {
                prob.CheckNullObject();
                CallbackAPI.NlpCoefEvalErrorDispatcherXpressProblem d = new CallbackAPI.NlpCoefEvalErrorDispatcherXpressProblem(cb, prob);
                IntPtr h = d.CreateReferenceCounterHandle();
                int dllRetval = DLLImports.XPRSaddcbnlpcoefevalerror(prob.objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, h, priority);

                // Drops this method's reference whether or not the add succeeded. It must stay
                // ahead of the throw.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(h);
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Add callback to be invoked whenever a NLP evaluation error is encountered.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            public void AddNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb)
            {
                // Registers with priority 0. Larger priorities are invoked first.
                AddNlpCoefEvalErrorCallback(cb, 0);
            }
            
            /// <summary>
            ///  Remove callback to be invoked whenever a NLP evaluation error is encountered.
            /// </summary>
            /// <param name="cb">Callback function to be removed, or null to remove all callbacks of this type.</param>
            public void RemoveNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb)
            {
                prob.CheckNullObject();

                int arrsize = 0;
                // Size query with empty buffers; arrsize becomes the number of registered
                // callbacks of this type.
                int dllRetval = DLLImports.XPRSgetcbarraynlpcoefevalerror_witharraysizes(prob.objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, IntPtr.Zero, out arrsize, 0, null, 0, null, 0, null, 0);
                IntPtr[] cbArray = new IntPtr[arrsize];
                // Retrieves the data handles, only after a successful size query.
                if (dllRetval == 0) dllRetval = DLLImports.XPRSgetcbarraynlpcoefevalerror_witharraysizes(prob.objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, IntPtr.Zero, out arrsize, arrsize, null, 0, cbArray, arrsize, null, 0);
                for (int i = 0; i < arrsize && dllRetval == 0; i++)
                {
                    // Null cb matches every registration; otherwise each registration whose
                    // delegate equals cb is removed separately.
                    if (cb == null || ((NlpCoefEvalErrorDispatcherXpressProblem)(XPRS.CbDispatchersRefCounter.DereferenceHandle(cbArray[i]))).userDelegate == cb)
                        dllRetval = DLLImports.XPRSremovecbnlpcoefevalerror(prob.objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, cbArray[i]);
                }
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Remove callbacks to be invoked whenever a NLP evaluation error is encountered.
            /// </summary>
            public void RemoveNlpCoefEvalErrorCallbacks()
            {
                // Null removes every callback of this type.
                RemoveNlpCoefEvalErrorCallback(null);
            }


            /// <summary>
            ///  Add callback invoked just before re-linearizing the problem.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            /// <param name="priority">Callback priority (callbacks with larger values for priority are invoked first)</param>
            public void AddSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb, Int32 priority)
            {
                prob.CheckNullObject();
                CallbackAPI.SlpPreUpdateLinearizationDispatcherXpressProblem d = new CallbackAPI.SlpPreUpdateLinearizationDispatcherXpressProblem(cb, prob);
                IntPtr h = d.CreateReferenceCounterHandle();
                int dllRetval = DLLImports.XPRSaddcbslppreupdatelinearization(prob.objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, h, priority);

                // Drops this method's reference whether or not the add succeeded. It must stay
                // ahead of the throw.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(h);
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Add callback invoked just before re-linearizing the problem.
            /// </summary>
            /// <param name="cb">Callback function to be added</param>
            public void AddSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb)
            {
                // Registers with priority 0. Larger priorities are invoked first.
                AddSlpPreUpdateLinearizationCallback(cb, 0);
            }

            /// <summary>
            ///  Remove callback invoked just before re-linearizing the problem.
            /// </summary>
            /// <param name="cb">Callback function to be removed, or null to remove all callbacks of this type.</param>
            public void RemoveSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb)
            {
                prob.CheckNullObject();

                int arrsize = 0;
                // Size query with empty buffers; arrsize becomes the number of registered
                // callbacks of this type.
                int dllRetval = DLLImports.XPRSgetcbarrayslppreupdatelinearization_witharraysizes(prob.objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, IntPtr.Zero, out arrsize, 0, null, 0, null, 0, null, 0);
                IntPtr[] cbArray = new IntPtr[arrsize];
                // Retrieves the data handles, only after a successful size query.
                if (dllRetval == 0) dllRetval = DLLImports.XPRSgetcbarrayslppreupdatelinearization_witharraysizes(prob.objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, IntPtr.Zero, out arrsize, arrsize, null, 0, cbArray, arrsize, null, 0);
                for (int i = 0; i < arrsize && dllRetval == 0; i++)
                {
                    // Null cb matches every registration; otherwise each registration whose
                    // delegate equals cb is removed separately.
                    if (cb == null || ((SlpPreUpdateLinearizationDispatcherXpressProblem)(XPRS.CbDispatchersRefCounter.DereferenceHandle(cbArray[i]))).userDelegate == cb)
                        dllRetval = DLLImports.XPRSremovecbslppreupdatelinearization(prob.objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, cbArray[i]);
                }
                if (dllRetval != 0) throw XPRSException.FromRetCode(prob, dllRetval);
            }

            /// <summary>
            ///  Remove callbacks to be invoked whenever the problem is about to be re-linearized.
            /// </summary>
            public void RemoveSlpPreUpdateLinearizationCallbacks()
            {
                // Null removes every callback of this type.
                RemoveSlpPreUpdateLinearizationCallback(null);
            }

            /// <summary>
            /// Bridges a native log callback to the user's LplogCallback. No exception may escape
            /// into native code. A thrown exception is stored on the owning object, the solve is
            /// interrupted, and 1 is returned in place of the delegate's result.
            /// </summary>
            internal sealed class LplogDispatcherXpressProblem : LplogDispatcher
            {
                internal LplogCallback userDelegate;
                internal LplogDispatcherXpressProblem(LplogCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        // Reuses the wrapper already registered for this native pointer. If there
                        // is none, a new XpressProblem is built around the pointer with the owning
                        // problem passed as its parent.
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        // The exception is kept on userObj and does not propagate here. It must be
                        // stored before interrupting so it is already available once the solve
                        // stops.
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return 1;
                    }
                }
            }
            /// <summary>
            /// Same bridging as the LP log dispatcher, for MIP log events. A thrown exception
            /// yields a return value of 1.
            /// </summary>
            internal sealed class MiplogDispatcherXpressProblem : MiplogDispatcher
            {
                internal MiplogCallback userDelegate;
                internal MiplogDispatcherXpressProblem(MiplogCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return 1;
                    }
                }
            }
            /// <summary>
            /// Same bridging for cut log events. After a thrown exception this dispatcher returns
            /// 0, not 1 as the other log dispatchers do.
            /// </summary>
            internal sealed class CutlogDispatcherXpressProblem : CutlogDispatcher
            {
                internal CutlogCallback userDelegate;
                internal CutlogDispatcherXpressProblem(CutlogCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return 0;
                    }
                }
            }
            /// <summary>
            /// Same bridging for barrier log events. A thrown exception yields a return value of 1.
            /// </summary>
            internal sealed class BarlogDispatcherXpressProblem : BarlogDispatcher
            {
                internal BarlogCallback userDelegate;
                internal BarlogDispatcherXpressProblem(BarlogCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return 1;
                    }
                }
            }
            internal sealed class OptnodeDispatcherXpressProblem : OptnodeDispatcher
            {
                internal OptnodeCallback userDelegate;
                internal OptnodeDispatcherXpressProblem(OptnodeCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// dll_p_infeasible is an out parameter, so C# requires it to be assigned on every
                /// path, including the catch block.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, out int dll_p_infeasible)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int _p_infeasible = userDelegate(cbprob);

                        dll_p_infeasible = _p_infeasible;
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        // Assigned before the interrupt call so the out parameter is set even if
                        // that call throws.
                        dll_p_infeasible = 0;
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class PrenodeDispatcherXpressProblem : PrenodeDispatcher
            {
                internal PrenodeCallback userDelegate;
                internal PrenodeDispatcherXpressProblem(PrenodeCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// Same contract as the optimal-node dispatcher. The user's return value becomes
                /// the infeasibility flag, and the flag is 0 when the delegate throws.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, out int dll_p_infeasible)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int _p_infeasible = userDelegate(cbprob);

                        dll_p_infeasible = _p_infeasible;
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        dll_p_infeasible = 0;
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Bridges infeasible-node events. The delegate has no result to pass back, so a
            /// failure only stores the exception and interrupts.
            /// </summary>
            internal sealed class InfnodeDispatcherXpressProblem : InfnodeDispatcher
            {
                internal InfnodeCallback userDelegate;
                internal InfnodeDispatcherXpressProblem(InfnodeCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class NodecutoffDispatcherXpressProblem : NodecutoffDispatcher
            {
                internal NodecutoffCallback userDelegate;
                internal NodecutoffDispatcherXpressProblem(NodecutoffCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// The node number is passed through unchanged to the user delegate.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, int dll_node)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int _node = dll_node;
                        userDelegate(cbprob, _node);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class IntsolDispatcherXpressProblem : IntsolDispatcher
            {
                internal IntsolCallback userDelegate;
                internal IntsolDispatcherXpressProblem(IntsolCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class PreIntsolDispatcherXpressProblem : PreIntsolDispatcher
            {
                internal PreIntsolCallback userDelegate;
                internal PreIntsolDispatcherXpressProblem(PreIntsolCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// The reject flag and cutoff are copied into locals and written back only after
                /// the delegate returns. If the delegate throws part way through, its partial
                /// changes are discarded.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, int dll_soltype, ref int dll_p_reject, ref double dll_p_cutoff)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int _soltype = dll_soltype;
                        int _p_reject = dll_p_reject;
                        double _p_cutoff = dll_p_cutoff;
                        userDelegate(cbprob, _soltype, ref _p_reject, ref _p_cutoff);
                        dll_p_reject = _p_reject;
                        dll_p_cutoff = _p_cutoff;
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        // After a failure the reject flag and cutoff are forced to 0 and 0.0, not
                        // left at the values the solver passed in.
                        dll_p_reject = 0;
                        dll_p_cutoff = 0.0;
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class MessageDispatcherXpressProblem : MessageDispatcher
            {
                internal MessageCallback userDelegate;
                internal MessageDispatcherXpressProblem(MessageCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// The message length arrives as a separate argument and is forwarded unchanged
                /// next to the string.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, string dll_msg, int dll_msglen, int dll_msgtype)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        string _msg = dll_msg;
                        int _msglen = dll_msglen;
                        int _msgtype = dll_msgtype;
                        userDelegate(cbprob, _msg, _msglen, _msgtype);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class MipThreadDispatcherXpressProblem : MipThreadDispatcher
            {
                internal MipThreadCallback userDelegate;
                internal MipThreadDispatcherXpressProblem(MipThreadCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// Two native problems arrive here: the one raising the event and the thread's own
                /// problem. Both are mapped to wrappers the same way.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, IntPtr dll_threadprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        // A thread problem with no registered wrapper gets a new one whose parent
                        // is the owning problem, not cbprob.
                        XpressProblem threadprob = (XpressProblem)XPRSobject.findObject(dll_threadprob) ?? new XpressProblem(dll_threadprob, (XpressProblem)userObj);
                        userDelegate(cbprob, threadprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        // The interrupt targets the problem that raised the callback, not the
                        // thread problem.
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class MipThreadDestroyDispatcherXpressProblem : MipThreadDestroyDispatcher
            {
                internal MipThreadDestroyCallback userDelegate;
                internal MipThreadDestroyDispatcherXpressProblem(MipThreadDestroyCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class BarIterationDispatcherXpressProblem : BarIterationDispatcher
            {
                internal BarIterationCallback userDelegate;
                internal BarIterationDispatcherXpressProblem(BarIterationCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// The action value is passed by reference. The delegate works on a local copy,
                /// which is written back only if it returns normally.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, ref int dll_p_action)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int _p_action = dll_p_action;
                        userDelegate(cbprob, ref _p_action);
                        dll_p_action = _p_action;
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        // After a failure the action is reset to 0 and the delegate's value is
                        // discarded.
                        dll_p_action = 0;
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class PresolveDispatcherXpressProblem : PresolveDispatcher
            {
                internal PresolveCallback userDelegate;
                internal PresolveDispatcherXpressProblem(PresolveCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// Bridges presolve events. A failure stores the exception and interrupts.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate(cbprob);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed class NewnodeDispatcherXpressProblem : NewnodeDispatcher
            {
                internal NewnodeCallback userDelegate;
                internal NewnodeDispatcherXpressProblem(NewnodeCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
                /// <summary>
                /// Parent node, node and branch are passed through unchanged.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, int dll_parentnode, int dll_node, int dll_branch)
                {
                    try
                    {
                        XpressProblem cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob) ?? new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int _parentnode = dll_parentnode;
                        int _node = dll_node;
                        int _branch = dll_branch;
                        userDelegate(cbprob, _parentnode, _node, _branch);
                    }
                    catch (System.Exception e)
                    {
                        userObj.StoreCBException(e);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            internal sealed partial class ChangeBranchObjectDispatcherXpressProblem : ChangeBranchObjectDispatcher
            {
                /// <summary>
                /// The delegate the native callback is routed to; it is set once by the
                /// constructor.
                /// </summary>
                internal ChangeBranchObjectCallback userDelegate;
                internal ChangeBranchObjectDispatcherXpressProblem(ChangeBranchObjectCallback del, XPRSobject userObj) : base(userObj) { userDelegate = del; }
            }
        }
    }
}
