using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Nullable = System.Nullable;
using DateTime = System.DateTime;
using SDateTime = System.Nullable<System.DateTime>;
using BTDateTime = System.Collections.Generic.List<System.Nullable<System.DateTime>>;
using Optimizer;
namespace Optimizer.Objects {
public partial class XpressProblem {
    public sealed partial class CallbackAPI {
        public void AddGapNotifyCallback(GapNotifyCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new GapNotifyDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbgapnotify(prob.objPtr, GapNotifyDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddGapNotifyCallback(GapNotifyCallback cb) {
            AddGapNotifyCallback(cb, 0);
        }

        public void RemoveGapNotifyCallback(GapNotifyCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarraygapnotify_witharraysizes(prob.objPtr, GapNotifyDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarraygapnotify_witharraysizes(prob.objPtr, GapNotifyDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((GapNotifyDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbgapnotify(prob.objPtr,
                                                               GapNotifyDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveGapNotifyCallbacks() {
            RemoveGapNotifyCallback(null);
        }

        public void AddUserSolNotifyCallback(UserSolNotifyCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new UserSolNotifyDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbusersolnotify(prob.objPtr, UserSolNotifyDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddUserSolNotifyCallback(UserSolNotifyCallback cb) {
            AddUserSolNotifyCallback(cb, 0);
        }

        public void RemoveUserSolNotifyCallback(UserSolNotifyCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayusersolnotify_witharraysizes(prob.objPtr, UserSolNotifyDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayusersolnotify_witharraysizes(prob.objPtr, UserSolNotifyDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((UserSolNotifyDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbusersolnotify(prob.objPtr,
                                                               UserSolNotifyDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveUserSolNotifyCallbacks() {
            RemoveUserSolNotifyCallback(null);
        }

        public void AddBeforeObjectiveCallback(BeforeObjectiveCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new BeforeObjectiveDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbbeforeobjective(prob.objPtr, BeforeObjectiveDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddBeforeObjectiveCallback(BeforeObjectiveCallback cb) {
            AddBeforeObjectiveCallback(cb, 0);
        }

        public void RemoveBeforeObjectiveCallback(BeforeObjectiveCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarraybeforeobjective_witharraysizes(prob.objPtr, BeforeObjectiveDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarraybeforeobjective_witharraysizes(prob.objPtr, BeforeObjectiveDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((BeforeObjectiveDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbbeforeobjective(prob.objPtr,
                                                               BeforeObjectiveDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveBeforeObjectiveCallbacks() {
            RemoveBeforeObjectiveCallback(null);
        }

        public void AddAfterObjectiveCallback(AfterObjectiveCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new AfterObjectiveDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbafterobjective(prob.objPtr, AfterObjectiveDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddAfterObjectiveCallback(AfterObjectiveCallback cb) {
            AddAfterObjectiveCallback(cb, 0);
        }

        public void RemoveAfterObjectiveCallback(AfterObjectiveCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayafterobjective_witharraysizes(prob.objPtr, AfterObjectiveDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayafterobjective_witharraysizes(prob.objPtr, AfterObjectiveDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((AfterObjectiveDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbafterobjective(prob.objPtr,
                                                               AfterObjectiveDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveAfterObjectiveCallbacks() {
            RemoveAfterObjectiveCallback(null);
        }

        public void AddCheckTimeCallback(CheckTimeCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new CheckTimeDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbchecktime(prob.objPtr, CheckTimeDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddCheckTimeCallback(CheckTimeCallback cb) {
            AddCheckTimeCallback(cb, 0);
        }

        public void RemoveCheckTimeCallback(CheckTimeCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarraychecktime_witharraysizes(prob.objPtr, CheckTimeDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarraychecktime_witharraysizes(prob.objPtr, CheckTimeDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((CheckTimeDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbchecktime(prob.objPtr,
                                                               CheckTimeDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveCheckTimeCallbacks() {
            RemoveCheckTimeCallback(null);
        }

        public void AddCutRoundCallback(CutRoundCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new CutRoundDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbcutround(prob.objPtr, CutRoundDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddCutRoundCallback(CutRoundCallback cb) {
            AddCutRoundCallback(cb, 0);
        }

        public void RemoveCutRoundCallback(CutRoundCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarraycutround_witharraysizes(prob.objPtr, CutRoundDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarraycutround_witharraysizes(prob.objPtr, CutRoundDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((CutRoundDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbcutround(prob.objPtr,
                                                               CutRoundDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveCutRoundCallbacks() {
            RemoveCutRoundCallback(null);
        }

        public void AddSlpCascadeEndCallback(SlpCascadeEndCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpCascadeEndDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpcascadeend(prob.objPtr, SlpCascadeEndDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpCascadeEndCallback(SlpCascadeEndCallback cb) {
            AddSlpCascadeEndCallback(cb, 0);
        }

        public void RemoveSlpCascadeEndCallback(SlpCascadeEndCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpcascadeend_witharraysizes(prob.objPtr, SlpCascadeEndDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpcascadeend_witharraysizes(prob.objPtr, SlpCascadeEndDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpCascadeEndDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpcascadeend(prob.objPtr,
                                                               SlpCascadeEndDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpCascadeEndCallbacks() {
            RemoveSlpCascadeEndCallback(null);
        }

        public void AddSlpCascadeStartCallback(SlpCascadeStartCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpCascadeStartDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpcascadestart(prob.objPtr, SlpCascadeStartDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpCascadeStartCallback(SlpCascadeStartCallback cb) {
            AddSlpCascadeStartCallback(cb, 0);
        }

        public void RemoveSlpCascadeStartCallback(SlpCascadeStartCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpcascadestart_witharraysizes(prob.objPtr, SlpCascadeStartDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpcascadestart_witharraysizes(prob.objPtr, SlpCascadeStartDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpCascadeStartDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpcascadestart(prob.objPtr,
                                                               SlpCascadeStartDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpCascadeStartCallbacks() {
            RemoveSlpCascadeStartCallback(null);
        }

        public void AddSlpCascadeVarCallback(SlpCascadeVarCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpCascadeVarDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpcascadevar(prob.objPtr, SlpCascadeVarDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpCascadeVarCallback(SlpCascadeVarCallback cb) {
            AddSlpCascadeVarCallback(cb, 0);
        }

        public void RemoveSlpCascadeVarCallback(SlpCascadeVarCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpcascadevar_witharraysizes(prob.objPtr, SlpCascadeVarDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpcascadevar_witharraysizes(prob.objPtr, SlpCascadeVarDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpCascadeVarDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpcascadevar(prob.objPtr,
                                                               SlpCascadeVarDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpCascadeVarCallbacks() {
            RemoveSlpCascadeVarCallback(null);
        }

        public void AddSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpCascadeVarFailDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpcascadevarfail(prob.objPtr, SlpCascadeVarFailDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb) {
            AddSlpCascadeVarFailCallback(cb, 0);
        }

        public void RemoveSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpcascadevarfail_witharraysizes(prob.objPtr, SlpCascadeVarFailDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpcascadevarfail_witharraysizes(prob.objPtr, SlpCascadeVarFailDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpCascadeVarFailDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpcascadevarfail(prob.objPtr,
                                                               SlpCascadeVarFailDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpCascadeVarFailCallbacks() {
            RemoveSlpCascadeVarFailCallback(null);
        }

        public void AddSlpConstructCallback(SlpConstructCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpConstructDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpconstruct(prob.objPtr, SlpConstructDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpConstructCallback(SlpConstructCallback cb) {
            AddSlpConstructCallback(cb, 0);
        }

        public void RemoveSlpConstructCallback(SlpConstructCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpconstruct_witharraysizes(prob.objPtr, SlpConstructDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpconstruct_witharraysizes(prob.objPtr, SlpConstructDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpConstructDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpconstruct(prob.objPtr,
                                                               SlpConstructDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpConstructCallbacks() {
            RemoveSlpConstructCallback(null);
        }

        public void AddSlpIntSolCallback(SlpIntSolCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpIntSolDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpintsol(prob.objPtr, SlpIntSolDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpIntSolCallback(SlpIntSolCallback cb) {
            AddSlpIntSolCallback(cb, 0);
        }

        public void RemoveSlpIntSolCallback(SlpIntSolCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpintsol_witharraysizes(prob.objPtr, SlpIntSolDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpintsol_witharraysizes(prob.objPtr, SlpIntSolDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpIntSolDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpintsol(prob.objPtr,
                                                               SlpIntSolDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpIntSolCallbacks() {
            RemoveSlpIntSolCallback(null);
        }

        public void AddSlpIterEndCallback(SlpIterEndCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpIterEndDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpiterend(prob.objPtr, SlpIterEndDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpIterEndCallback(SlpIterEndCallback cb) {
            AddSlpIterEndCallback(cb, 0);
        }

        public void RemoveSlpIterEndCallback(SlpIterEndCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpiterend_witharraysizes(prob.objPtr, SlpIterEndDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpiterend_witharraysizes(prob.objPtr, SlpIterEndDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpIterEndDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpiterend(prob.objPtr,
                                                               SlpIterEndDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpIterEndCallbacks() {
            RemoveSlpIterEndCallback(null);
        }

        public void AddSlpIterStartCallback(SlpIterStartCallback cb, int priority) {
            prob.CheckNullObject();
            var dispatcher = new SlpIterStartDispatcherXpressProblem(cb, prob);
            var dispatcherHandle = dispatcher.CreateReferenceCounterHandle();
            int retCode;
            retCode = DLLImports.XPRSaddcbslpiterstart(prob.objPtr, SlpIterStartDispatcher.DllDelegate, dispatcherHandle, priority);
            XPRS.CbDispatchersRefCounter.DecrementReferenceCount(dispatcherHandle);
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void AddSlpIterStartCallback(SlpIterStartCallback cb) {
            AddSlpIterStartCallback(cb, 0);
        }

        public void RemoveSlpIterStartCallback(SlpIterStartCallback cb) {
            prob.CheckNullObject();
            var cnt = 0;
            int retCode;
            retCode = DLLImports.XPRSgetcbarrayslpiterstart_witharraysizes(prob.objPtr, SlpIterStartDispatcher.DllDelegate,
                                                                        IntPtr.Zero, out cnt,
                                                                        0, null, 0,
                                                                        null, 0,
                                                                        null, 0);
            var data = new IntPtr[cnt];
            if (retCode == 0) {
                retCode = DLLImports.XPRSgetcbarrayslpiterstart_witharraysizes(prob.objPtr, SlpIterStartDispatcher.DllDelegate, IntPtr.Zero, out cnt,
                                                                            cnt, null, 0,
                                                                            data, cnt,
                                                                            null, 0);
            }
            for(var i = 0; i < cnt && retCode == 0; i++) {
                if( cb == null || ((SlpIterStartDispatcherXpressProblem)XPRS.CbDispatchersRefCounter.DereferenceHandle( data[i] )).userDelegate == cb ) {
                    retCode = DLLImports.XPRSremovecbslpiterstart(prob.objPtr,
                                                               SlpIterStartDispatcher.DllDelegate,
                                                               data[i]);
                }
            }
            if( retCode != 0) {
                throw XPRSException.FromRetCode(prob, retCode);
            }
        }

        public void RemoveSlpIterStartCallbacks() {
            RemoveSlpIterStartCallback(null);
        }

    }
}
}
