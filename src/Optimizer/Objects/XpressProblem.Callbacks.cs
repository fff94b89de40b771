/*
 * Declares the managed callback signatures of XpressProblem.CallbackAPI and the dispatchers that
 * let the native solver call them. Each Dispatch gets raw native arguments and maps the native
 * problem pointer to an XpressProblem, either an existing wrapper found by XPRSobject.findObject
 * or a new one built with userObj. It then copies arguments into locals, invokes userDelegate and
 * copies any ref or out results back. Any exception is caught, stored through
 * userObj.StoreCBException and followed by XPRSinterrupt on the native problem, with out and ref
 * arguments and the return value set to fixed fallbacks.
 */
using System;
using System.Collections.Concurrent;
using Optimizer.Objects;

namespace Optimizer.Objects
{
    public partial class XpressProblem : XPRSprob
    {
        #region Callbacks

        public sealed partial class CallbackAPI
        {
            /// <summary>
            /// The problem this API object was created for. It is set once by the constructor and
            /// never reassigned.
            /// </summary>
            private readonly XpressProblem prob;

            /// <summary>
            /// Being internal, this constructor can only be called from within this assembly, and
            /// each instance is bound to one XpressProblem.
            /// </summary>
            internal CallbackAPI(XpressProblem prob)
            {
                this.prob = prob;
            }

            #region Callback Delegates

            /// <summary>
            /// The first parameter of every delegate is the problem the solver is calling back for.
            /// The dispatchers below pass either an existing wrapper for the native pointer or a
            /// newly built XpressProblem, which need not be the instance the callback was
            /// registered on.
            /// </summary>
            public delegate void AfterObjectiveCallback(XpressProblem cbprob);
            public delegate void BarIterationCallback(XpressProblem cbprob, ref int p_action);
            public delegate int  BarlogCallback(XpressProblem cbprob);
            public delegate void BeforeObjectiveCallback(XpressProblem cbprob);
            /// <summary>
            /// Returns the branching object the solver should use in place of branch, or null. The
            /// dispatcher passes null on as a zero pointer.
            /// </summary>
            public delegate XPRSbranchobject ChangeBranchObjectCallback(XpressProblem cbprob, XPRSbranchobject branch);
            public delegate int  CheckTimeCallback(XpressProblem cbprob);
            public delegate void ComputeRestartCallback(XpressProblem cbprob);
            /// <summary>
            /// p_action enters with the solver's value. Whatever the callback leaves in it is
            /// written back by CutRoundDispatcherXpressProblem.
            /// </summary>
            public delegate void CutRoundCallback(XpressProblem cbprob, int ifxpresscuts, ref int p_action);
            public delegate int  CutlogCallback(XpressProblem cbprob);
            /// <summary>
            /// All four targets are both read and written: the dispatcher copies them in, lets the
            /// callback change any of them, and copies all four back.
            /// </summary>
            public delegate void GapNotifyCallback(XpressProblem cbprob, ref double p_relgapnotifytarget, ref double p_absgapnotifytarget, ref double p_absgapnotifyobjtarget, ref double p_absgapnotifyboundtarget);
            public delegate void InfnodeCallback(XpressProblem cbprob);
            public delegate void IntsolCallback(XpressProblem cbprob);
            public delegate int  LplogCallback(XpressProblem cbprob);
            public delegate void MessageCallback(XpressProblem cbprob, string msg, int msglen, int msgtype);
            public delegate void MipThreadCallback(XpressProblem cbprob, XpressProblem threadprob);
            public delegate void MipThreadDestroyCallback(XpressProblem cbprob);
            public delegate int  MiplogCallback(XpressProblem cbprob);
            /// <summary>
            /// As out parameters, p_status in this delegate and in MsJobStartCallback must be
            /// assigned by the callback. The job dispatchers pass it back together with the int
            /// result.
            /// </summary>
            public delegate int  MsJobEndCallback(XpressProblem cbprob, object jobdata, string jobdesc, out int p_status);
            public delegate int  MsJobStartCallback(XpressProblem cbprob, object jobdata, string jobdesc, out int p_status);
            /// <summary>
            /// jobdata arrives as the Target of the GCHandle behind the native pointer, or null for
            /// a zero pointer. This also holds for both job delegates above.
            /// </summary>
            public delegate int  MsWinnerCallback(XpressProblem cbprob, object jobdata, string jobdesc);
            public delegate void NewnodeCallback(XpressProblem cbprob, int parentnode, int node, int branch);
            public delegate int  NlpCoefEvalErrorCallback(XpressProblem cbprob, int col, int row);
            public delegate void NodeLPSolvedCallback(XpressProblem cbprob);
            public delegate void NodecutoffCallback(XpressProblem cbprob, int node);
            public delegate int  OptnodeCallback(XpressProblem cbprob);
            public delegate void PreIntsolCallback(XpressProblem cbprob, int soltype, ref int p_reject, ref double p_cutoff);
            public delegate int  PrenodeCallback(XpressProblem cbprob);
            public delegate void PresolveCallback(XpressProblem cbprob);
            public delegate int  SlpCascadeEndCallback(XpressProblem cbprob);
            public delegate int  SlpCascadeStartCallback(XpressProblem cbprob);
            public delegate int  SlpCascadeVarCallback(XpressProblem cbprob, int col);
            public delegate int  SlpCascadeVarFailCallback(XpressProblem cbprob, int col);
            public delegate int  SlpConstructCallback(XpressProblem cbprob);
            /// <summary>
            /// p_value is an out parameter the callback must set. SlpDrColDispatcherXpressProblem
            /// forwards it to the native side along with the returned int.
            /// </summary>
            public delegate int  SlpDrColCallback(XpressProblem cbprob, int col, int detcol, double detval, out double p_value, double lb, double ub);
            public delegate int  SlpIntSolCallback(XpressProblem cbprob);
            public delegate int  SlpIterEndCallback(XpressProblem cbprob);
            public delegate int  SlpIterStartCallback(XpressProblem cbprob);
            public delegate int  SlpIterVarCallback(XpressProblem cbprob, int col);
            /// <summary>
            /// ifrepeat is read and written. The dispatcher copies the callback's final value back
            /// only when the callback returns without throwing.
            /// </summary>
            public delegate int  SlpPreUpdateLinearizationCallback(XpressProblem cbprob, ref int ifrepeat);
            public delegate int  StrongBranchSolveCallback(XpressProblem cbprob, int bndidx);
            public delegate void UserSolNotifyCallback(XpressProblem cbprob, string solname, int status);

            #endregion

            #region Dispatchers/Trampolines

            internal sealed partial class ChangeBranchObjectDispatcherXpressProblem : ChangeBranchObjectDispatcher
            {
                /// <summary>
                /// Resolves the problem and the incoming branch object, asks the delegate for a
                /// replacement, and hands back its native pointer, or IntPtr.Zero when the delegate
                /// returns null. The returned object, which may be branch itself, has isUserObject
                /// cleared after its pointer is handed out.
                /// </summary>
                protected override void Dispatch(IntPtr dll_cbprob, IntPtr dll_branch, out IntPtr dll_p_newbranch)
                {
                    try
                    {
                        // findObject returns the managed wrapper already known for this pointer,
                        // if any. Otherwise a new XpressProblem is built around the pointer with
                        // userObj, so the delegate never receives a null problem.
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        // findOrMakeObject yields a wrapper even for a native branch object that
                        // had none, so the delegate always gets an XPRSbranchobject here.
                        var branch = (XPRSbranchobject)XPRSobject.findOrMakeObject(dll_branch);
                        var p_newbranch = userDelegate.Invoke(cbprob, branch);
                        dll_p_newbranch = (p_newbranch != null ? p_newbranch.objPtr : IntPtr.Zero);
                        if (p_newbranch != null)
                            p_newbranch.isUserObject = false;
                    }
                    catch (Exception ex)
                    {
                        // The exception is kept on userObj instead of escaping into the native
                        // caller. The out pointer must be assigned on every path, so it is set to
                        // zero, and XPRSinterrupt is called on the native problem with the code 7.
                        userObj.StoreCBException(ex);
                        dll_p_newbranch = default(System.IntPtr);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Forwards the solver's four gap notification targets to a GapNotifyCallback and
            /// returns whatever values the callback sets.
            /// </summary>
            internal sealed class GapNotifyDispatcherXpressProblem : GapNotifyDispatcher
            {
                /// <summary>
                /// The constructor stores the user's delegate and hands userObj to the base
                /// dispatcher. Dispatch reads userObj both to build problem wrappers and to store
                /// exceptions.
                /// </summary>
                internal GapNotifyDispatcherXpressProblem(GapNotifyCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.GapNotifyCallback userDelegate;
                protected override void Dispatch(IntPtr dll_cbprob, ref double dll_p_relgapnotifytarget, ref double dll_p_absgapnotifytarget, ref double dll_p_absgapnotifyobjtarget, ref double dll_p_absgapnotifyboundtarget)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        // The values are copied into locals so that the ref arguments from the
                        // native side are only overwritten after the delegate returns normally. If
                        // it throws, the write-back below is skipped.
                        double p_relgapnotifytarget = dll_p_relgapnotifytarget;
                        double p_absgapnotifytarget = dll_p_absgapnotifytarget;
                        double p_absgapnotifyobjtarget = dll_p_absgapnotifyobjtarget;
                        double p_absgapnotifyboundtarget = dll_p_absgapnotifyboundtarget;
                        userDelegate.Invoke(cbprob, ref p_relgapnotifytarget, ref p_absgapnotifytarget, ref p_absgapnotifyobjtarget, ref p_absgapnotifyboundtarget);
                        dll_p_relgapnotifytarget = p_relgapnotifytarget;
                        dll_p_absgapnotifytarget = p_absgapnotifytarget;
                        dll_p_absgapnotifyobjtarget = p_absgapnotifyobjtarget;
                        dll_p_absgapnotifyboundtarget = p_absgapnotifyboundtarget;
                    }
                    catch (Exception ex)
                    {
                        // On failure all four targets become 0. Partial changes the delegate made
                        // are lost, because they were made only on the locals.
                        userObj.StoreCBException(ex);
                        dll_p_relgapnotifytarget = 0;
                        dll_p_absgapnotifytarget = 0;
                        dll_p_absgapnotifyobjtarget = 0;
                        dll_p_absgapnotifyboundtarget = 0;
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Passes a solution's name and status to the callback unchanged. The callback returns
            /// nothing, so nothing is copied back.
            /// </summary>
            internal sealed class UserSolNotifyDispatcherXpressProblem : UserSolNotifyDispatcher
            {
                internal UserSolNotifyDispatcherXpressProblem(UserSolNotifyCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.UserSolNotifyCallback userDelegate;
                protected override void Dispatch(IntPtr dll_cbprob, string dll_solname, int dll_status)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        string solname = dll_solname;
                        int status = dll_status;
                        userDelegate.Invoke(cbprob, solname, status);
                    }
                    catch (Exception ex)
                    {
                        // With a void callback, storing the exception and calling XPRSinterrupt is
                        // all the failure path has to do; there is no fallback value.
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Forwards a problem-only event: the delegate gets cbprob and nothing else, and no
            /// result is returned.
            /// </summary>
            internal sealed class NodeLPSolvedDispatcherXpressProblem : NodeLPSolvedDispatcher
            {
                internal NodeLPSolvedDispatcherXpressProblem(NodeLPSolvedCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.NodeLPSolvedCallback userDelegate;
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        // This lookup-or-wrap step is the same in every dispatcher in this file
                        // and runs before any other argument is touched.
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Same void, problem-only shape as NodeLPSolved; whatever the delegate achieves, it
            /// does through cbprob.
            /// </summary>
            internal sealed class ComputeRestartDispatcherXpressProblem : ComputeRestartDispatcher
            {
                internal ComputeRestartDispatcherXpressProblem(ComputeRestartCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.ComputeRestartCallback userDelegate;
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        // An exception ends the call with the stored exception and the interrupt,
                        // and nothing is reported back.
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Forwards bndidx as received and returns the delegate's int to the solver.
            /// </summary>
            internal sealed class StrongBranchSolveDispatcherXpressProblem : StrongBranchSolveDispatcher
            {
                internal StrongBranchSolveDispatcherXpressProblem(StrongBranchSolveCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.StrongBranchSolveCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, int dll_bndidx)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int bndidx = dll_bndidx;
                        return userDelegate.Invoke(cbprob, bndidx);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        // After an exception the solver receives 0, the default(int), as the
                        // result.
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Void, problem-only dispatch for BeforeObjectiveCallback, following the pattern of
            /// NodeLPSolved.
            /// </summary>
            internal sealed class BeforeObjectiveDispatcherXpressProblem : BeforeObjectiveDispatcher
            {
                internal BeforeObjectiveDispatcherXpressProblem(BeforeObjectiveCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.BeforeObjectiveCallback userDelegate;
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Void, problem-only dispatch for AfterObjectiveCallback, with the same failure path
            /// as BeforeObjective.
            /// </summary>
            internal sealed class AfterObjectiveDispatcherXpressProblem : AfterObjectiveDispatcher
            {
                internal AfterObjectiveDispatcherXpressProblem(AfterObjectiveCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.AfterObjectiveCallback userDelegate;
                protected override void Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// Returns the delegate's int as given when no exception occurs.
            /// </summary>
            internal sealed class CheckTimeDispatcherXpressProblem : CheckTimeDispatcher
            {
                internal CheckTimeDispatcherXpressProblem(CheckTimeCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.CheckTimeCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        // Unlike most int-returning dispatchers here, an exception makes this one
                        // return 1 rather than 0, in addition to the interrupt call.
                        return 1;
                    }
                }
            }
            /// <summary>
            /// Copies ifxpresscuts and p_action into locals, lets the delegate update p_action, and
            /// writes it back. ifxpresscuts is input only.
            /// </summary>
            internal sealed class CutRoundDispatcherXpressProblem : CutRoundDispatcher
            {
                internal CutRoundDispatcherXpressProblem(CutRoundCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.CutRoundCallback userDelegate;
                protected override void Dispatch(IntPtr dll_cbprob, int dll_ifxpresscuts, ref int dll_p_action)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int ifxpresscuts = dll_ifxpresscuts;
                        int p_action = dll_p_action;
                        userDelegate.Invoke(cbprob, ifxpresscuts, ref p_action);
                        dll_p_action = p_action;
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        // p_action is reset to 0 on failure, and any change the delegate made to
                        // its local copy is discarded.
                        dll_p_action = default(int);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                    }
                }
            }
            /// <summary>
            /// The delegate's int is passed straight back; after an exception the result is 0.
            /// </summary>
            internal sealed class SlpCascadeEndDispatcherXpressProblem : SlpCascadeEndDispatcher
            {
                internal SlpCascadeEndDispatcherXpressProblem(SlpCascadeEndCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpCascadeEndCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Same shape as SlpCascadeEnd: the delegate gets only the problem, and the fallback
            /// result is 0.
            /// </summary>
            internal sealed class SlpCascadeStartDispatcherXpressProblem : SlpCascadeStartDispatcher
            {
                internal SlpCascadeStartDispatcherXpressProblem(SlpCascadeStartCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpCascadeStartCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// col is forwarded as received and the delegate's int is returned, or 0 after an
            /// exception.
            /// </summary>
            internal sealed class SlpCascadeVarDispatcherXpressProblem : SlpCascadeVarDispatcher
            {
                internal SlpCascadeVarDispatcherXpressProblem(SlpCascadeVarCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpCascadeVarCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, int dll_col)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int col = dll_col;
                        return userDelegate.Invoke(cbprob, col);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Identical marshalling to SlpCascadeVar, for the SlpCascadeVarFailCallback delegate;
            /// 0 on failure.
            /// </summary>
            internal sealed class SlpCascadeVarFailDispatcherXpressProblem : SlpCascadeVarFailDispatcher
            {
                internal SlpCascadeVarFailDispatcherXpressProblem(SlpCascadeVarFailCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpCascadeVarFailCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, int dll_col)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int col = dll_col;
                        return userDelegate.Invoke(cbprob, col);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Problem-only, int-returning dispatch with a fallback of 0.
            /// </summary>
            internal sealed class SlpConstructDispatcherXpressProblem : SlpConstructDispatcher
            {
                internal SlpConstructDispatcherXpressProblem(SlpConstructCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpConstructCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Problem-only, int-returning dispatch with a fallback of 0, like SlpConstruct.
            /// </summary>
            internal sealed class SlpIntSolDispatcherXpressProblem : SlpIntSolDispatcher
            {
                internal SlpIntSolDispatcherXpressProblem(SlpIntSolCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpIntSolCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Problem-only and int-returning, but on failure it returns 1, as CheckTime and
            /// SlpIterStart do.
            /// </summary>
            internal sealed class SlpIterEndDispatcherXpressProblem : SlpIterEndDispatcher
            {
                internal SlpIterEndDispatcherXpressProblem(SlpIterEndCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpIterEndCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        // This 1, not default(int), is what the native side sees after the
                        // delegate throws.
                        return 1;
                    }
                }
            }
            /// <summary>
            /// Problem-only and int-returning, with the same fallback of 1 as SlpIterEnd.
            /// </summary>
            internal sealed class SlpIterStartDispatcherXpressProblem : SlpIterStartDispatcher
            {
                internal SlpIterStartDispatcherXpressProblem(SlpIterStartCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpIterStartCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        return userDelegate.Invoke(cbprob);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return 1;
                    }
                }
            }
            /// <summary>
            /// Forwards col and returns the delegate's int, with 0 after an exception, unlike the 1
            /// used by the iteration start and end dispatchers.
            /// </summary>
            internal sealed class SlpIterVarDispatcherXpressProblem : SlpIterVarDispatcher
            {
                internal SlpIterVarDispatcherXpressProblem(SlpIterVarCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpIterVarCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, int dll_col)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int col = dll_col;
                        return userDelegate.Invoke(cbprob, col);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Forwards col, detcol, detval and the bounds lb and ub, then passes back both the
            /// delegate's out value and its int result.
            /// </summary>
            internal sealed class SlpDrColDispatcherXpressProblem : SlpDrColDispatcher
            {
                internal SlpDrColDispatcherXpressProblem(SlpDrColCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpDrColCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, int dll_col, int dll_detcol, double dll_detval, out double dll_p_value, double dll_lb, double dll_ub)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int col = dll_col;
                        int detcol = dll_detcol;
                        double detval = dll_detval;
                        // p_value is declared without a value. Passing it as an out argument
                        // guarantees the delegate has assigned it before dll_p_value is set from
                        // it.
                        double p_value;
                        double lb = dll_lb;
                        double ub = dll_ub;
                        int result = userDelegate.Invoke(cbprob, col, detcol, detval, out p_value, lb, ub);
                        dll_p_value = p_value;

                        return result;
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        // An out parameter has to be assigned on every path, so the exception path
                        // sets it to 0.0 before returning 0.
                        dll_p_value = default(double);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Turns the native job data pointer back into a managed object, forwards the job
            /// description, and returns both the delegate's status and its int result.
            /// </summary>
            internal sealed class MsJobStartDispatcherXpressProblem : MsJobStartDispatcher
            {
                internal MsJobStartDispatcherXpressProblem(MsJobStartCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.MsJobStartCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, IntPtr dll_jobdata, string dll_jobdesc, out int dll_p_status)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        object jobdata = null;
                        // A nonzero jobdata must be a GCHandle.ToIntPtr value for a handle that is
                        // still allocated, because GCHandle.FromIntPtr turns it back into that
                        // handle, whose Target is passed on.
                        if (dll_jobdata != IntPtr.Zero)
                            jobdata = System.Runtime.InteropServices.GCHandle.FromIntPtr(dll_jobdata).Target;
                        else
                            jobdata = null;
                        string jobdesc = dll_jobdesc;
                        int p_status;
                        int result = userDelegate.Invoke(cbprob, jobdata, jobdesc, out p_status);
                        dll_p_status = p_status;

                        return result;
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        dll_p_status = default(int);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        // On exception p_status is set to 0 and the method returns 1.
                        return 1;
                    }
                }
            }
            /// <summary>
            /// Identical marshalling to MsJobStart, for MsJobEndCallback, with the same fallbacks:
            /// p_status 0 and result 1.
            /// </summary>
            internal sealed class MsJobEndDispatcherXpressProblem : MsJobEndDispatcher
            {
                internal MsJobEndDispatcherXpressProblem(MsJobEndCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.MsJobEndCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, IntPtr dll_jobdata, string dll_jobdesc, out int dll_p_status)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        object jobdata = null;
                        // The same GCHandle rule applies here: a zero pointer becomes null, and
                        // anything else must refer to a live handle.
                        if (dll_jobdata != IntPtr.Zero)
                            jobdata = System.Runtime.InteropServices.GCHandle.FromIntPtr(dll_jobdata).Target;
                        else
                            jobdata = null;
                        string jobdesc = dll_jobdesc;
                        int p_status;
                        int result = userDelegate.Invoke(cbprob, jobdata, jobdesc, out p_status);
                        dll_p_status = p_status;

                        return result;
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        dll_p_status = default(int);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return 1;
                    }
                }
            }
            /// <summary>
            /// Same jobdata and jobdesc handling as the job start and end dispatchers, but with no
            /// status out parameter. It returns 0 on exception, not 1.
            /// </summary>
            internal sealed class MsWinnerDispatcherXpressProblem : MsWinnerDispatcher
            {
                internal MsWinnerDispatcherXpressProblem(MsWinnerCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.MsWinnerCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, IntPtr dll_jobdata, string dll_jobdesc)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        object jobdata = null;
                        if (dll_jobdata != IntPtr.Zero)
                            jobdata = System.Runtime.InteropServices.GCHandle.FromIntPtr(dll_jobdata).Target;
                        else
                            jobdata = null;
                        string jobdesc = dll_jobdesc;
                        return userDelegate.Invoke(cbprob, jobdata, jobdesc);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// Forwards the column and row indices as ints and returns the delegate's result, or 0
            /// after an exception.
            /// </summary>
            internal sealed class NlpCoefEvalErrorDispatcherXpressProblem : NlpCoefEvalErrorDispatcher
            {
                internal NlpCoefEvalErrorDispatcherXpressProblem(NlpCoefEvalErrorCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.NlpCoefEvalErrorCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, int dll_col, int dll_row)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int col = dll_col;
                        int row = dll_row;
                        return userDelegate.Invoke(cbprob, col, row);
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return default(int);
                    }
                }
            }
            /// <summary>
            /// ifrepeat goes through a local and is written back before the delegate's int result
            /// is returned.
            /// </summary>
            internal sealed class SlpPreUpdateLinearizationDispatcherXpressProblem : SlpPreUpdateLinearizationDispatcher
            {
                internal SlpPreUpdateLinearizationDispatcherXpressProblem(SlpPreUpdateLinearizationCallback del, XPRSobject userObj) : base(userObj)
                {
                    userDelegate = del;
                }
                internal XpressProblem.CallbackAPI.SlpPreUpdateLinearizationCallback userDelegate;
                protected override int Dispatch(IntPtr dll_cbprob, ref int dll_ifrepeat)
                {
                    try
                    {
                        var cbprob = (XpressProblem)XPRSobject.findObject(dll_cbprob);
                        if (cbprob == null)
                            cbprob = new XpressProblem(dll_cbprob, (XpressProblem)userObj);
                        int ifrepeat = dll_ifrepeat;
                        int result = userDelegate.Invoke(cbprob, ref ifrepeat);
                        dll_ifrepeat = ifrepeat;

                        return result;
                    }
                    catch (Exception ex)
                    {
                        userObj.StoreCBException(ex);
                        // On exception ifrepeat is set to 0 and the result is 1.
                        dll_ifrepeat = default(int);
                        DLLImports.XPRSinterrupt(dll_cbprob, 7);
                        return 1;
                    }
                }
            }
            
            #endregion

        }

        #endregion

        
        /// <summary>
        /// Delegate type for reading an array of doubles from a problem over an index range given
        /// by first and last.
        /// </summary>
        private delegate double[] GetValuesFunctor(XPRSprob prob, int first, int last);
    }
}
