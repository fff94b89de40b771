/*
 * Wraps native solver calls for one problem object: registering and removing several kinds of
 * callbacks, and setting its name, log file and defaults, reading or loading a model, and marking
 * rows as model cuts or delayed rows. Each Add method wraps the user delegate and data in a
 * dispatcher object, turns it into a reference-counted handle, and passes one shared static native
 * delegate plus that handle to the native add function. Each Remove method asks the native side
 * for the registered handles in two calls (size, then contents), maps every handle back to its
 * dispatcher, and removes those whose delegate matches, or all of them when given null. The other
 * methods share one shape: CheckNullObject, native call, ConsumeCBException, throw XPRSException
 * on a nonzero return code, and GC.KeepAlive(this) in a finally block. The read and load methods
 * call Drop before touching the native model.
 */
using System;
using System.Numerics;





namespace Optimizer {
 public partial class XPRSprob : XPRSobject   , ICloneable {
 /// <summary>
 /// Registers cb for this kind of event. The native side never sees cb itself; it gets the shared
 /// MsJobEndDispatcher.DllDelegate as the function and the handle as its user-data value. The
 /// dispatcher is built with this object, so cb and data can be tied back to this problem when the
 /// event fires. A higher or lower priority is passed through unchanged.
 /// </summary>
 public virtual void AddMsJobEndCallback(MsJobEndCallback cb, object data, System.Int32 priority) {
   CheckNullObject();
   var wrapCb = new MsJobEndDispatcherXPRSprob(cb, data, this);
   // The handle is what the native list stores, and it is what Remove later gets back and
   // dereferences to find userDelegate. A raw managed reference could not be kept by native code,
   // so this handle stands in for the dispatcher there.
   var wrapCbRefHandle = wrapCb.CreateReferenceCounterHandle();

   // Every registration of this kind passes the same static DllDelegate. Only the handle tells two
   // registrations apart, so the same cb can be added twice and both entries are kept as separate
   // handles.
   int retcode = Optimizer.DLLImports.XPRSaddcbmsjobend(objPtr, MsJobEndDispatcher.DllDelegate, wrapCbRefHandle, priority);

   // Releases the count that CreateReferenceCounterHandle took for this method. It runs before the
   // return code is checked, so a failed registration does not leave this method's count behind
   // when the exception is thrown.
   Optimizer.XPRS.CbDispatchersRefCounter.DecrementReferenceCount(wrapCbRefHandle);

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Convenience overloads: data defaults to null and priority defaults to 1. All of them route to
 /// the three-argument form, so any change to registration belongs there only.
 /// </summary>
 public virtual void AddMsJobEndCallback(MsJobEndCallback cb, System.Int32 priority) {
   this.AddMsJobEndCallback(cb, null, priority);
 }
 public virtual void AddMsJobEndCallback(MsJobEndCallback cb, object data) {
   this.AddMsJobEndCallback(cb, data, 1);
 }
 public virtual void AddMsJobEndCallback(MsJobEndCallback cb) {
   this.AddMsJobEndCallback(cb, null, 1);
 }
 /// <summary>
 /// Removes every registration of this kind whose dispatcher holds cb. Matching is by delegate
 /// only, not by data or priority. For example, if f was added once with data A and once with data
 /// B, both entries are removed. A null cb matches every entry.
 /// </summary>
 public virtual void RemoveMsJobEndCallback(MsJobEndCallback cb) {
   CheckNullObject();
   int arrSize = 0;
   // First query passes a zero capacity and null buffers, so it only reports how many
   // registrations exist through arrSize.
   int retcode = Optimizer.DLLImports.XPRSgetcbarraymsjobend_witharraysizes(objPtr, MsJobEndDispatcher.DllDelegate, IntPtr.Zero, out arrSize, 0, null, 0, null, 0, null, 0);

   // Sized from the first query. When there are no registrations arrSize is 0, the array is empty
   // and the loop below does nothing.
   var outputArray = new System.IntPtr[arrSize];

   // The second query runs only if the first succeeded. It fills outputArray with the stored
   // handles, capacity arrSize, and may rewrite arrSize.
   if (retcode == 0) {
     retcode = Optimizer.DLLImports.XPRSgetcbarraymsjobend_witharraysizes(objPtr, MsJobEndDispatcher.DllDelegate, IntPtr.Zero, out arrSize, arrSize, null, 0, outputArray, arrSize, null, 0);
   }


   // Stops at the first failed removal. Handles after that point stay registered, and the failure
   // code is thrown after the loop.
   for (int i = 0; i < arrSize && retcode == 0; i++) {

     // Short-circuit: with cb == null no handle is dereferenced at all. Otherwise each handle is
     // turned back into the dispatcher made by the Add method, and its userDelegate is compared
     // using delegate equality. The cast relies on every handle in this list having been created
     // by AddMsJobEndCallback of this class.
     if (cb == null || (((MsJobEndDispatcherXPRSprob)Optimizer.XPRS.CbDispatchersRefCounter.DereferenceHandle(outputArray[i]))).userDelegate == cb) {

       // Removal is keyed by the exact handle, so only that one registration goes, even if the
       // same cb was registered several times.
       retcode = Optimizer.DLLImports.XPRSremovecbmsjobend(objPtr, MsJobEndDispatcher.DllDelegate, outputArray[i]);
     }
   }

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Passing null to the single-delegate form makes every entry match, which clears all
 /// registrations of this kind.
 /// </summary>
 public virtual void RemoveMsJobEndCallbacks() {
   this.RemoveMsJobEndCallback(null);
 }
 /// <summary>
 /// Same registration scheme as the job-end callbacks above, using MsWinnerDispatcherXPRSprob and
 /// the shared MsWinnerDispatcher.DllDelegate. The handle's own count is released before any error
 /// is thrown.
 /// </summary>
 public virtual void AddMsWinnerCallback(MsWinnerCallback cb, object data, System.Int32 priority) {
   CheckNullObject();
   var wrapCb = new MsWinnerDispatcherXPRSprob(cb, data, this);
   var wrapCbRefHandle = wrapCb.CreateReferenceCounterHandle();

   int retcode = Optimizer.DLLImports.XPRSaddcbmswinner(objPtr, MsWinnerDispatcher.DllDelegate, wrapCbRefHandle, priority);

   Optimizer.XPRS.CbDispatchersRefCounter.DecrementReferenceCount(wrapCbRefHandle);

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Defaults: null data, priority 1.
 /// </summary>
 public virtual void AddMsWinnerCallback(MsWinnerCallback cb, System.Int32 priority) {
   this.AddMsWinnerCallback(cb, null, priority);
 }
 public virtual void AddMsWinnerCallback(MsWinnerCallback cb, object data) {
   this.AddMsWinnerCallback(cb, data, 1);
 }
 public virtual void AddMsWinnerCallback(MsWinnerCallback cb) {
   this.AddMsWinnerCallback(cb, null, 1);
 }
 /// <summary>
 /// Same two-phase lookup and match-by-delegate removal as the job-end version. A null cb removes
 /// every winner registration. The loop halts on the first native failure, and that code is thrown
 /// after the loop.
 /// </summary>
 public virtual void RemoveMsWinnerCallback(MsWinnerCallback cb) {
   CheckNullObject();
   int arrSize = 0;
   int retcode = Optimizer.DLLImports.XPRSgetcbarraymswinner_witharraysizes(objPtr, MsWinnerDispatcher.DllDelegate, IntPtr.Zero, out arrSize, 0, null, 0, null, 0, null, 0);

   var outputArray = new System.IntPtr[arrSize];

   if (retcode == 0) {
     retcode = Optimizer.DLLImports.XPRSgetcbarraymswinner_witharraysizes(objPtr, MsWinnerDispatcher.DllDelegate, IntPtr.Zero, out arrSize, arrSize, null, 0, outputArray, arrSize, null, 0);
   }


   for (int i = 0; i < arrSize && retcode == 0; i++) {

     // The cast to MsWinnerDispatcherXPRSprob holds only for handles that AddMsWinnerCallback
     // placed in this list.
     if (cb == null || (((MsWinnerDispatcherXPRSprob)Optimizer.XPRS.CbDispatchersRefCounter.DereferenceHandle(outputArray[i]))).userDelegate == cb) {

       retcode = Optimizer.DLLImports.XPRSremovecbmswinner(objPtr, MsWinnerDispatcher.DllDelegate, outputArray[i]);
     }
   }

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Clears all winner registrations by matching with null.
 /// </summary>
 public virtual void RemoveMsWinnerCallbacks() {
   this.RemoveMsWinnerCallback(null);
 }
 /// <summary>
 /// Registers a handler for coefficient evaluation errors with the same dispatcher-plus-handle
 /// scheme. The native side stores only the handle and the shared
 /// NlpCoefEvalErrorDispatcher.DllDelegate.
 /// </summary>
 public virtual void AddNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb, object data, System.Int32 priority) {
   CheckNullObject();
   var wrapCb = new NlpCoefEvalErrorDispatcherXPRSprob(cb, data, this);
   var wrapCbRefHandle = wrapCb.CreateReferenceCounterHandle();

   int retcode = Optimizer.DLLImports.XPRSaddcbnlpcoefevalerror(objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, wrapCbRefHandle, priority);

   Optimizer.XPRS.CbDispatchersRefCounter.DecrementReferenceCount(wrapCbRefHandle);

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Defaults: null data, priority 1.
 /// </summary>
 public virtual void AddNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb, System.Int32 priority) {
   this.AddNlpCoefEvalErrorCallback(cb, null, priority);
 }
 public virtual void AddNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb, object data) {
   this.AddNlpCoefEvalErrorCallback(cb, data, 1);
 }
 public virtual void AddNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb) {
   this.AddNlpCoefEvalErrorCallback(cb, null, 1);
 }
 /// <summary>
 /// Two native queries give the count and then the handles. Each handle is matched against cb
 /// through its dispatcher's userDelegate, and the matches are removed one handle at a time.
 /// </summary>
 public virtual void RemoveNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb) {
   CheckNullObject();
   int arrSize = 0;
   int retcode = Optimizer.DLLImports.XPRSgetcbarraynlpcoefevalerror_witharraysizes(objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, IntPtr.Zero, out arrSize, 0, null, 0, null, 0, null, 0);

   var outputArray = new System.IntPtr[arrSize];

   if (retcode == 0) {
     retcode = Optimizer.DLLImports.XPRSgetcbarraynlpcoefevalerror_witharraysizes(objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, IntPtr.Zero, out arrSize, arrSize, null, 0, outputArray, arrSize, null, 0);
   }


   for (int i = 0; i < arrSize && retcode == 0; i++) {

     if (cb == null || (((NlpCoefEvalErrorDispatcherXPRSprob)Optimizer.XPRS.CbDispatchersRefCounter.DereferenceHandle(outputArray[i]))).userDelegate == cb) {

       retcode = Optimizer.DLLImports.XPRSremovecbnlpcoefevalerror(objPtr, NlpCoefEvalErrorDispatcher.DllDelegate, outputArray[i]);
     }
   }

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Null makes every entry match, so all registrations of this kind are removed.
 /// </summary>
 public virtual void RemoveNlpCoefEvalErrorCallbacks() {
   this.RemoveNlpCoefEvalErrorCallback(null);
 }
 /// <summary>
 /// Same registration scheme for the pre-update linearization event. If registration fails, the
 /// handle's count is already released when XPRSException is thrown.
 /// </summary>
 public virtual void AddSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb, object data, System.Int32 priority) {
   CheckNullObject();
   var wrapCb = new SlpPreUpdateLinearizationDispatcherXPRSprob(cb, data, this);
   var wrapCbRefHandle = wrapCb.CreateReferenceCounterHandle();

   int retcode = Optimizer.DLLImports.XPRSaddcbslppreupdatelinearization(objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, wrapCbRefHandle, priority);

   Optimizer.XPRS.CbDispatchersRefCounter.DecrementReferenceCount(wrapCbRefHandle);

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Defaults: null data, priority 1.
 /// </summary>
 public virtual void AddSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb, System.Int32 priority) {
   this.AddSlpPreUpdateLinearizationCallback(cb, null, priority);
 }
 public virtual void AddSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb, object data) {
   this.AddSlpPreUpdateLinearizationCallback(cb, data, 1);
 }
 public virtual void AddSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb) {
   this.AddSlpPreUpdateLinearizationCallback(cb, null, 1);
 }
 /// <summary>
 /// Removes the registrations whose dispatcher holds cb, using the usual size query, fill query and
 /// per-handle removal. Null removes them all.
 /// </summary>
 public virtual void RemoveSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb) {
   CheckNullObject();
   int arrSize = 0;
   int retcode = Optimizer.DLLImports.XPRSgetcbarrayslppreupdatelinearization_witharraysizes(objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, IntPtr.Zero, out arrSize, 0, null, 0, null, 0, null, 0);

   var outputArray = new System.IntPtr[arrSize];

   if (retcode == 0) {
     retcode = Optimizer.DLLImports.XPRSgetcbarrayslppreupdatelinearization_witharraysizes(objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, IntPtr.Zero, out arrSize, arrSize, null, 0, outputArray, arrSize, null, 0);
   }


   for (int i = 0; i < arrSize && retcode == 0; i++) {

     if (cb == null || (((SlpPreUpdateLinearizationDispatcherXPRSprob)Optimizer.XPRS.CbDispatchersRefCounter.DereferenceHandle(outputArray[i]))).userDelegate == cb) {

       retcode = Optimizer.DLLImports.XPRSremovecbslppreupdatelinearization(objPtr, SlpPreUpdateLinearizationDispatcher.DllDelegate, outputArray[i]);
     }
   }

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Null argument clears every registration of this kind.
 /// </summary>
 public virtual void RemoveSlpPreUpdateLinearizationCallbacks() {
   this.RemoveSlpPreUpdateLinearizationCallback(null);
 }
 /// <summary>
 /// Internal variant of the same scheme, so it is reachable only inside this assembly. It wraps cb
 /// in NlpInterruptDispatcherXPRSprob and registers the shared NlpInterruptDispatcher.DllDelegate.
 /// </summary>
 internal virtual void AddNlpInterruptCallback(NlpInterruptCallback cb, object data, System.Int32 priority) {
   CheckNullObject();
   var wrapCb = new NlpInterruptDispatcherXPRSprob(cb, data, this);
   var wrapCbRefHandle = wrapCb.CreateReferenceCounterHandle();

   int retcode = Optimizer.DLLImports.XPRSaddcbnlpinterrupt(objPtr, NlpInterruptDispatcher.DllDelegate, wrapCbRefHandle, priority);

   Optimizer.XPRS.CbDispatchersRefCounter.DecrementReferenceCount(wrapCbRefHandle);

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Defaults: null data, priority 1.
 /// </summary>
 internal virtual void AddNlpInterruptCallback(NlpInterruptCallback cb, System.Int32 priority) {
   this.AddNlpInterruptCallback(cb, null, priority);
 }
 internal virtual void AddNlpInterruptCallback(NlpInterruptCallback cb, object data) {
   this.AddNlpInterruptCallback(cb, data, 1);
 }
 internal virtual void AddNlpInterruptCallback(NlpInterruptCallback cb) {
   this.AddNlpInterruptCallback(cb, null, 1);
 }
 /// <summary>
 /// Internal removal with the same two-phase lookup. Entries are matched by userDelegate, or all of
 /// them when cb is null.
 /// </summary>
 internal virtual void RemoveNlpInterruptCallback(NlpInterruptCallback cb) {
   CheckNullObject();
   int arrSize = 0;
   int retcode = Optimizer.DLLImports.XPRSgetcbarraynlpinterrupt_witharraysizes(objPtr, NlpInterruptDispatcher.DllDelegate, IntPtr.Zero, out arrSize, 0, null, 0, null, 0, null, 0);

   var outputArray = new System.IntPtr[arrSize];

   if (retcode == 0) {
     retcode = Optimizer.DLLImports.XPRSgetcbarraynlpinterrupt_witharraysizes(objPtr, NlpInterruptDispatcher.DllDelegate, IntPtr.Zero, out arrSize, arrSize, null, 0, outputArray, arrSize, null, 0);
   }


   for (int i = 0; i < arrSize && retcode == 0; i++) {

     if (cb == null || (((NlpInterruptDispatcherXPRSprob)Optimizer.XPRS.CbDispatchersRefCounter.DereferenceHandle(outputArray[i]))).userDelegate == cb) {

       retcode = Optimizer.DLLImports.XPRSremovecbnlpinterrupt(objPtr, NlpInterruptDispatcher.DllDelegate, outputArray[i]);
     }
   }

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Removes every interrupt registration by passing null.
 /// </summary>
 internal virtual void RemoveNlpInterruptCallbacks() {
   this.RemoveNlpInterruptCallback(null);
 }
 /// <summary>
 /// Internal registration for the presolved event. Same handle creation, native add and count
 /// release order as the other Add methods.
 /// </summary>
 internal virtual void AddNlpPresolvedCallback(NlpPresolvedCallback cb, object data, System.Int32 priority) {
   CheckNullObject();
   var wrapCb = new NlpPresolvedDispatcherXPRSprob(cb, data, this);
   var wrapCbRefHandle = wrapCb.CreateReferenceCounterHandle();

   int retcode = Optimizer.DLLImports.XPRSaddcbnlppresolved(objPtr, NlpPresolvedDispatcher.DllDelegate, wrapCbRefHandle, priority);

   Optimizer.XPRS.CbDispatchersRefCounter.DecrementReferenceCount(wrapCbRefHandle);

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Defaults: null data, priority 1.
 /// </summary>
 internal virtual void AddNlpPresolvedCallback(NlpPresolvedCallback cb, System.Int32 priority) {
   this.AddNlpPresolvedCallback(cb, null, priority);
 }
 internal virtual void AddNlpPresolvedCallback(NlpPresolvedCallback cb, object data) {
   this.AddNlpPresolvedCallback(cb, data, 1);
 }
 internal virtual void AddNlpPresolvedCallback(NlpPresolvedCallback cb) {
   this.AddNlpPresolvedCallback(cb, null, 1);
 }
 /// <summary>
 /// Same lookup and matching as the other Remove methods, with NlpPresolvedDispatcherXPRSprob as
 /// the cast target.
 /// </summary>
 internal virtual void RemoveNlpPresolvedCallback(NlpPresolvedCallback cb) {
   CheckNullObject();
   int arrSize = 0;
   int retcode = Optimizer.DLLImports.XPRSgetcbarraynlppresolved_witharraysizes(objPtr, NlpPresolvedDispatcher.DllDelegate, IntPtr.Zero, out arrSize, 0, null, 0, null, 0, null, 0);

   var outputArray = new System.IntPtr[arrSize];

   if (retcode == 0) {
     retcode = Optimizer.DLLImports.XPRSgetcbarraynlppresolved_witharraysizes(objPtr, NlpPresolvedDispatcher.DllDelegate, IntPtr.Zero, out arrSize, arrSize, null, 0, outputArray, arrSize, null, 0);
   }


   for (int i = 0; i < arrSize && retcode == 0; i++) {

     if (cb == null || (((NlpPresolvedDispatcherXPRSprob)Optimizer.XPRS.CbDispatchersRefCounter.DereferenceHandle(outputArray[i]))).userDelegate == cb) {

       retcode = Optimizer.DLLImports.XPRSremovecbnlppresolved(objPtr, NlpPresolvedDispatcher.DllDelegate, outputArray[i]);
     }
   }

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Null clears all presolved registrations.
 /// </summary>
 internal virtual void RemoveNlpPresolvedCallbacks() {
   this.RemoveNlpPresolvedCallback(null);
 }
 /// <summary>
 /// Overrides the base-class message handler registration so that it goes through
 /// MsgHandlerDispatcherXPRSprob, built with this problem object, and the shared
 /// MsgHandlerDispatcher.DllDelegate.
 /// </summary>
 public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data, System.Int32 priority) {
   CheckNullObject();
   var wrapCb = new MsgHandlerDispatcherXPRSprob(cb, data, this);
   var wrapCbRefHandle = wrapCb.CreateReferenceCounterHandle();

   int retcode = Optimizer.DLLImports.XPRSaddcbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, wrapCbRefHandle, priority);

   Optimizer.XPRS.CbDispatchersRefCounter.DecrementReferenceCount(wrapCbRefHandle);

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Override defaults: null data, priority 1, all routed to the three-argument override.
 /// </summary>
 public override void AddMsgHandlerCallback(MsgHandlerCallback cb, System.Int32 priority) {
   this.AddMsgHandlerCallback(cb, null, priority);
 }
 public override void AddMsgHandlerCallback(MsgHandlerCallback cb, object data) {
   this.AddMsgHandlerCallback(cb, data, 1);
 }
 public override void AddMsgHandlerCallback(MsgHandlerCallback cb) {
   this.AddMsgHandlerCallback(cb, null, 1);
 }
 /// <summary>
 /// Overridden removal. Handles are cast to MsgHandlerDispatcherXPRSprob, so it finds only handlers
 /// registered through this class's AddMsgHandlerCallback.
 /// </summary>
 public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb) {
   CheckNullObject();
   int arrSize = 0;
   int retcode = Optimizer.DLLImports.XPRSgetcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out arrSize, 0, null, 0, null, 0, null, 0);

   var outputArray = new System.IntPtr[arrSize];

   if (retcode == 0) {
     retcode = Optimizer.DLLImports.XPRSgetcbarraymsghandler_witharraysizes(objPtr, MsgHandlerDispatcher.DllDelegate, IntPtr.Zero, out arrSize, arrSize, null, 0, outputArray, arrSize, null, 0);
   }


   for (int i = 0; i < arrSize && retcode == 0; i++) {

     if (cb == null || (((MsgHandlerDispatcherXPRSprob)Optimizer.XPRS.CbDispatchersRefCounter.DereferenceHandle(outputArray[i]))).userDelegate == cb) {

       retcode = Optimizer.DLLImports.XPRSremovecbmsghandler(objPtr, MsgHandlerDispatcher.DllDelegate, outputArray[i]);
     }
   }

   if (retcode != 0) {
     throw XPRSException.FromRetCode(this,retcode);
   }
 }
 /// <summary>
 /// Passes null so every message handler registration of this object is removed.
 /// </summary>
 public override void RemoveMsgHandlerCallbacks() {
   this.RemoveMsgHandlerCallback(null);
 }
 /// <summary>
 /// Passes the string straight to the native setter. The finally block keeps this object reachable
 /// until the native call has returned, so it cannot be collected while objPtr is still in use.
 /// </summary>
 public  void SetProbName(string probname){
   CheckNullObject();
   try {
     var pProbname = probname;
     var retcode = Optimizer.DLLImports.XPRSsetprobname(objPtr, pProbname);
     // Runs after the native call, whether it succeeded or not, and before the return code is
     // turned into an exception.
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Same call shape as SetProbName, with the file name passed unchanged to the native log-file
 /// setter.
 /// </summary>
 public  void SetLogFile(string filename){
   CheckNullObject();
   try {
     var pFilename = filename;
     var retcode = Optimizer.DLLImports.XPRSsetlogfile(objPtr, pFilename);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Takes no arguments and follows the same sequence: native call, ConsumeCBException, throw on a
 /// nonzero code, then KeepAlive.
 /// </summary>
 public  void SetDefaults(){
   CheckNullObject();
   try {

     var retcode = Optimizer.DLLImports.XPRSsetdefaults(objPtr);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Drop runs before the try block, so it is always called before the native read, and an exception
 /// from Drop bypasses the KeepAlive finally. A failed read still happens after Drop has already
 /// run.
 /// </summary>
 public  void ReadProb(string filename, string flags){
   CheckNullObject();
   this.Drop();
   try {
     var pFilename = filename;

     var pFlags = flags;

     var retcode = Optimizer.DLLImports.XPRSreadprob(objPtr, pFilename, pFlags);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Uses an empty flags string, so the native reader gets no flags.
 /// </summary>
 public  void ReadProb(string filename){
   var flags = "";
   this.ReadProb(filename, flags);
 }
 /// <summary>
 /// Loads a linear model with 32-bit start offsets. Each array is handed over with its own Length,
 /// or 0 when null, next to the explicit ncols and nrows. For example, rhs of length 3 with nrows =
 /// 3 passes (rhs, 3), and a null rng passes (null, 0), which gives the native side what it needs
 /// to check sizes. Drop runs first, as in ReadProb.
 /// </summary>
 public  void LoadLP(string probname, System.Int32 ncols, System.Int32 nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, System.Int32[] start, System.Int32[] collen, System.Int32[] rowind, double[] rowcoef, double[] lb, double[] ub){
   CheckNullObject();
   this.Drop();
   string pProbname;
   System.Int32 pNcols;
   System.Int32 pNrows;
   char[] pRowtype = null;
   double[] pRhs = null;
   double[] pRng = null;
   double[] pObjcoef = null;
   System.Int32[] pStart = null;
   System.Int32[] pCollen = null;
   System.Int32[] pRowind = null;
   double[] pRowcoef = null;
   double[] pLb = null;
   double[] pUb = null;
   try {
     pProbname = probname;

     pNcols = ncols;

     pNrows = nrows;

     pRowtype = rowtype;

     pRhs = rhs;

     pRng = rng;

     pObjcoef = objcoef;

     pStart = start;

     pCollen = collen;

     pRowind = rowind;

     pRowcoef = rowcoef;

     pLb = lb;

     pUb = ub;

     // The p-locals hold the same array references as the parameters; no element is converted or
     // copied before the call. Pairing each pointer with its length is what this _witharraysizes
     // entry point takes.
     var retcode = Optimizer.DLLImports.XPRSloadlp_witharraysizes(objPtr, pProbname, pNcols, pNrows, pRowtype, pRowtype == null ? 0 : pRowtype.Length, pRhs, pRhs == null ? 0 : pRhs.Length, pRng, pRng == null ? 0 : pRng.Length, pObjcoef, pObjcoef == null ? 0 : pObjcoef.Length, pStart, pStart == null ? 0 : pStart.Length, pCollen, pCollen == null ? 0 : pCollen.Length, pRowind, pRowind == null ? 0 : pRowind.Length, pRowcoef, pRowcoef == null ? 0 : pRowcoef.Length, pLb, pLb == null ? 0 : pLb.Length, pUb, pUb == null ? 0 : pUb.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Same as the overload above, except start is Int64[], which selects the 64-bit native loader.
 /// Overload resolution picks this form whenever the caller passes long offsets.
 /// </summary>
 public  void LoadLP(string probname, System.Int32 ncols, System.Int32 nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, System.Int64[] start, System.Int32[] collen, System.Int32[] rowind, double[] rowcoef, double[] lb, double[] ub){
   CheckNullObject();
   this.Drop();
   string pProbname;
   System.Int32 pNcols;
   System.Int32 pNrows;
   char[] pRowtype = null;
   double[] pRhs = null;
   double[] pRng = null;
   double[] pObjcoef = null;
   System.Int64[] pStart = null;
   System.Int32[] pCollen = null;
   System.Int32[] pRowind = null;
   double[] pRowcoef = null;
   double[] pLb = null;
   double[] pUb = null;
   try {
     pProbname = probname;

     pNcols = ncols;

     pNrows = nrows;

     pRowtype = rowtype;

     pRhs = rhs;

     pRng = rng;

     pObjcoef = objcoef;

     pStart = start;

     pCollen = collen;

     pRowind = rowind;

     pRowcoef = rowcoef;

     pLb = lb;

     pUb = ub;

     // All other arguments are passed exactly as in the 32-bit form; only the start array type and
     // the entry point differ.
     var retcode = Optimizer.DLLImports.XPRSloadlp64_witharraysizes(objPtr, pProbname, pNcols, pNrows, pRowtype, pRowtype == null ? 0 : pRowtype.Length, pRhs, pRhs == null ? 0 : pRhs.Length, pRng, pRng == null ? 0 : pRng.Length, pObjcoef, pObjcoef == null ? 0 : pObjcoef.Length, pStart, pStart == null ? 0 : pStart.Length, pCollen, pCollen == null ? 0 : pCollen.Length, pRowind, pRowind == null ? 0 : pRowind.Length, pRowcoef, pRowcoef == null ? 0 : pRowcoef.Length, pLb, pLb == null ? 0 : pLb.Length, pUb, pUb == null ? 0 : pUb.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Extends LoadLP with a quadratic objective given as three parallel arrays: objqcol1, objqcol2
 /// and objqcoef. The count nobjqcoefs is passed as given, separately from the three array lengths,
 /// so a count larger than the arrays is left for the native side to detect.
 /// </summary>
 public  void LoadQP(string probname, System.Int32 ncols, System.Int32 nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, System.Int32[] start, System.Int32[] collen, System.Int32[] rowind, double[] rowcoef, double[] lb, double[] ub, System.Int32 nobjqcoefs, System.Int32[] objqcol1, System.Int32[] objqcol2, double[] objqcoef){
   CheckNullObject();
   this.Drop();
   string pProbname;
   System.Int32 pNcols;
   System.Int32 pNrows;
   char[] pRowtype = null;
   double[] pRhs = null;
   double[] pRng = null;
   double[] pObjcoef = null;
   System.Int32[] pStart = null;
   System.Int32[] pCollen = null;
   System.Int32[] pRowind = null;
   double[] pRowcoef = null;
   double[] pLb = null;
   double[] pUb = null;
   System.Int32 pNobjqcoefs;
   System.Int32[] pObjqcol1 = null;
   System.Int32[] pObjqcol2 = null;
   double[] pObjqcoef = null;
   try {
     pProbname = probname;

     pNcols = ncols;

     pNrows = nrows;

     pRowtype = rowtype;

     pRhs = rhs;

     pRng = rng;

     pObjcoef = objcoef;

     pStart = start;

     pCollen = collen;

     pRowind = rowind;

     pRowcoef = rowcoef;

     pLb = lb;

     pUb = ub;

     pNobjqcoefs = nobjqcoefs;

     pObjqcol1 = objqcol1;

     pObjqcol2 = objqcol2;

     pObjqcoef = objqcoef;

     // Argument order follows the LP loader, with the quadratic count and its three arrays
     // appended after ub.
     var retcode = Optimizer.DLLImports.XPRSloadqp_witharraysizes(objPtr, pProbname, pNcols, pNrows, pRowtype, pRowtype == null ? 0 : pRowtype.Length, pRhs, pRhs == null ? 0 : pRhs.Length, pRng, pRng == null ? 0 : pRng.Length, pObjcoef, pObjcoef == null ? 0 : pObjcoef.Length, pStart, pStart == null ? 0 : pStart.Length, pCollen, pCollen == null ? 0 : pCollen.Length, pRowind, pRowind == null ? 0 : pRowind.Length, pRowcoef, pRowcoef == null ? 0 : pRowcoef.Length, pLb, pLb == null ? 0 : pLb.Length, pUb, pUb == null ? 0 : pUb.Length, pNobjqcoefs, pObjqcol1, pObjqcol1 == null ? 0 : pObjqcol1.Length, pObjqcol2, pObjqcol2 == null ? 0 : pObjqcol2.Length, pObjqcoef, pObjqcoef == null ? 0 : pObjqcoef.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// 64-bit form: start and nobjqcoefs are Int64, so it routes to the 64-bit QP loader. The
 /// column-pair arrays stay Int32.
 /// </summary>
 public  void LoadQP(string probname, System.Int32 ncols, System.Int32 nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, System.Int64[] start, System.Int32[] collen, System.Int32[] rowind, double[] rowcoef, double[] lb, double[] ub, System.Int64 nobjqcoefs, System.Int32[] objqcol1, System.Int32[] objqcol2, double[] objqcoef){
   CheckNullObject();
   this.Drop();
   string pProbname;
   System.Int32 pNcols;
   System.Int32 pNrows;
   char[] pRowtype = null;
   double[] pRhs = null;
   double[] pRng = null;
   double[] pObjcoef = null;
   System.Int64[] pStart = null;
   System.Int32[] pCollen = null;
   System.Int32[] pRowind = null;
   double[] pRowcoef = null;
   double[] pLb = null;
   double[] pUb = null;
   System.Int64 pNobjqcoefs;
   System.Int32[] pObjqcol1 = null;
   System.Int32[] pObjqcol2 = null;
   double[] pObjqcoef = null;
   try {
     pProbname = probname;

     pNcols = ncols;

     pNrows = nrows;

     pRowtype = rowtype;

     pRhs = rhs;

     pRng = rng;

     pObjcoef = objcoef;

     pStart = start;

     pCollen = collen;

     pRowind = rowind;

     pRowcoef = rowcoef;

     pLb = lb;

     pUb = ub;

     pNobjqcoefs = nobjqcoefs;

     pObjqcol1 = objqcol1;

     pObjqcol2 = objqcol2;

     pObjqcoef = objqcoef;

     var retcode = Optimizer.DLLImports.XPRSloadqp64_witharraysizes(objPtr, pProbname, pNcols, pNrows, pRowtype, pRowtype == null ? 0 : pRowtype.Length, pRhs, pRhs == null ? 0 : pRhs.Length, pRng, pRng == null ? 0 : pRng.Length, pObjcoef, pObjcoef == null ? 0 : pObjcoef.Length, pStart, pStart == null ? 0 : pStart.Length, pCollen, pCollen == null ? 0 : pCollen.Length, pRowind, pRowind == null ? 0 : pRowind.Length, pRowcoef, pRowcoef == null ? 0 : pRowcoef.Length, pLb, pLb == null ? 0 : pLb.Length, pUb, pUb == null ? 0 : pUb.Length, pNobjqcoefs, pObjqcol1, pObjqcol1 == null ? 0 : pObjqcol1.Length, pObjqcol2, pObjqcol2 == null ? 0 : pObjqcol2.Length, pObjqcoef, pObjqcoef == null ? 0 : pObjqcoef.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Adds integer entities and sets to the QP inputs. nentities and nsets are passed as given, while
 /// coltype, entind, limit, settype, setstart, setind and refval each carry their own Length, or 0
 /// when null.
 /// </summary>
 public  void LoadMIQP(string probname, System.Int32 ncols, System.Int32 nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, System.Int32[] start, System.Int32[] collen, System.Int32[] rowind, double[] rowcoef, double[] lb, double[] ub, System.Int32 nobjqcoefs, System.Int32[] objqcol1, System.Int32[] objqcol2, double[] objqcoef, System.Int32 nentities, System.Int32 nsets, char[] coltype, System.Int32[] entind, double[] limit, char[] settype, System.Int32[] setstart, System.Int32[] setind, double[] refval){
   CheckNullObject();
   this.Drop();
   string pProbname;
   System.Int32 pNcols;
   System.Int32 pNrows;
   char[] pRowtype = null;
   double[] pRhs = null;
   double[] pRng = null;
   double[] pObjcoef = null;
   System.Int32[] pStart = null;
   System.Int32[] pCollen = null;
   System.Int32[] pRowind = null;
   double[] pRowcoef = null;
   double[] pLb = null;
   double[] pUb = null;
   System.Int32 pNobjqcoefs;
   System.Int32[] pObjqcol1 = null;
   System.Int32[] pObjqcol2 = null;
   double[] pObjqcoef = null;
   System.Int32 pNentities;
   System.Int32 pNsets;
   char[] pColtype = null;
   System.Int32[] pEntind = null;
   double[] pLimit = null;
   char[] pSettype = null;
   System.Int32[] pSetstart = null;
   System.Int32[] pSetind = null;
   double[] pRefval = null;
   try {
     pProbname = probname;

     pNcols = ncols;

     pNrows = nrows;

     pRowtype = rowtype;

     pRhs = rhs;

     pRng = rng;

     pObjcoef = objcoef;

     pStart = start;

     pCollen = collen;

     pRowind = rowind;

     pRowcoef = rowcoef;

     pLb = lb;

     pUb = ub;

     pNobjqcoefs = nobjqcoefs;

     pObjqcol1 = objqcol1;

     pObjqcol2 = objqcol2;

     pObjqcoef = objqcoef;

     pNentities = nentities;

     pNsets = nsets;

     pColtype = coltype;

     pEntind = entind;

     pLimit = limit;

     pSettype = settype;

     pSetstart = setstart;

     pSetind = setind;

     pRefval = refval;

     // Entity and set arguments are appended after the quadratic ones, each array again followed
     // by its length.
     var retcode = Optimizer.DLLImports.XPRSloadmiqp_witharraysizes(objPtr, pProbname, pNcols, pNrows, pRowtype, pRowtype == null ? 0 : pRowtype.Length, pRhs, pRhs == null ? 0 : pRhs.Length, pRng, pRng == null ? 0 : pRng.Length, pObjcoef, pObjcoef == null ? 0 : pObjcoef.Length, pStart, pStart == null ? 0 : pStart.Length, pCollen, pCollen == null ? 0 : pCollen.Length, pRowind, pRowind == null ? 0 : pRowind.Length, pRowcoef, pRowcoef == null ? 0 : pRowcoef.Length, pLb, pLb == null ? 0 : pLb.Length, pUb, pUb == null ? 0 : pUb.Length, pNobjqcoefs, pObjqcol1, pObjqcol1 == null ? 0 : pObjqcol1.Length, pObjqcol2, pObjqcol2 == null ? 0 : pObjqcol2.Length, pObjqcoef, pObjqcoef == null ? 0 : pObjqcoef.Length, pNentities, pNsets, pColtype, pColtype == null ? 0 : pColtype.Length, pEntind, pEntind == null ? 0 : pEntind.Length, pLimit, pLimit == null ? 0 : pLimit.Length, pSettype, pSettype == null ? 0 : pSettype.Length, pSetstart, pSetstart == null ? 0 : pSetstart.Length, pSetind, pSetind == null ? 0 : pSetind.Length, pRefval, pRefval == null ? 0 : pRefval.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// 64-bit form: start, nobjqcoefs and setstart are Int64, and every other index array stays Int32.
 /// It selects the 64-bit MIQP loader.
 /// </summary>
 public  void LoadMIQP(string probname, System.Int32 ncols, System.Int32 nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, System.Int64[] start, System.Int32[] collen, System.Int32[] rowind, double[] rowcoef, double[] lb, double[] ub, System.Int64 nobjqcoefs, System.Int32[] objqcol1, System.Int32[] objqcol2, double[] objqcoef, System.Int32 nentities, System.Int32 nsets, char[] coltype, System.Int32[] entind, double[] limit, char[] settype, System.Int64[] setstart, System.Int32[] setind, double[] refval){
   CheckNullObject();
   this.Drop();
   string pProbname;
   System.Int32 pNcols;
   System.Int32 pNrows;
   char[] pRowtype = null;
   double[] pRhs = null;
   double[] pRng = null;
   double[] pObjcoef = null;
   System.Int64[] pStart = null;
   System.Int32[] pCollen = null;
   System.Int32[] pRowind = null;
   double[] pRowcoef = null;
   double[] pLb = null;
   double[] pUb = null;
   System.Int64 pNobjqcoefs;
   System.Int32[] pObjqcol1 = null;
   System.Int32[] pObjqcol2 = null;
   double[] pObjqcoef = null;
   System.Int32 pNentities;
   System.Int32 pNsets;
   char[] pColtype = null;
   System.Int32[] pEntind = null;
   double[] pLimit = null;
   char[] pSettype = null;
   System.Int64[] pSetstart = null;
   System.Int32[] pSetind = null;
   double[] pRefval = null;
   try {
     pProbname = probname;

     pNcols = ncols;

     pNrows = nrows;

     pRowtype = rowtype;

     pRhs = rhs;

     pRng = rng;

     pObjcoef = objcoef;

     pStart = start;

     pCollen = collen;

     pRowind = rowind;

     pRowcoef = rowcoef;

     pLb = lb;

     pUb = ub;

     pNobjqcoefs = nobjqcoefs;

     pObjqcol1 = objqcol1;

     pObjqcol2 = objqcol2;

     pObjqcoef = objqcoef;

     pNentities = nentities;

     pNsets = nsets;

     pColtype = coltype;

     pEntind = entind;

     pLimit = limit;

     pSettype = settype;

     pSetstart = setstart;

     pSetind = setind;

     pRefval = refval;

     var retcode = Optimizer.DLLImports.XPRSloadmiqp64_witharraysizes(objPtr, pProbname, pNcols, pNrows, pRowtype, pRowtype == null ? 0 : pRowtype.Length, pRhs, pRhs == null ? 0 : pRhs.Length, pRng, pRng == null ? 0 : pRng.Length, pObjcoef, pObjcoef == null ? 0 : pObjcoef.Length, pStart, pStart == null ? 0 : pStart.Length, pCollen, pCollen == null ? 0 : pCollen.Length, pRowind, pRowind == null ? 0 : pRowind.Length, pRowcoef, pRowcoef == null ? 0 : pRowcoef.Length, pLb, pLb == null ? 0 : pLb.Length, pUb, pUb == null ? 0 : pUb.Length, pNobjqcoefs, pObjqcol1, pObjqcol1 == null ? 0 : pObjqcol1.Length, pObjqcol2, pObjqcol2 == null ? 0 : pObjqcol2.Length, pObjqcoef, pObjqcoef == null ? 0 : pObjqcoef.Length, pNentities, pNsets, pColtype, pColtype == null ? 0 : pColtype.Length, pEntind, pEntind == null ? 0 : pEntind.Length, pLimit, pLimit == null ? 0 : pLimit.Length, pSettype, pSettype == null ? 0 : pSettype.Length, pSetstart, pSetstart == null ? 0 : pSetstart.Length, pSetind, pSetind == null ? 0 : pSetind.Length, pRefval, pRefval == null ? 0 : pRefval.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Unlike the read and load methods, this does not call Drop, so it works on the model already
 /// loaded. options is passed through unchanged.
 /// </summary>
 public  void FixMIPEntities(System.Int32 options){
   CheckNullObject();
   try {
     var pOptions = options;

     var retcode = Optimizer.DLLImports.XPRSfixmipentities(objPtr, pOptions);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Does not call Drop; the rows named in rowind refer to the current model. Both nrows and
 /// rowind.Length are passed, so a mismatch between them is left to the native call to report
 /// through its return code.
 /// </summary>
 public  void LoadModelCuts(System.Int32 nrows, System.Int32[] rowind){
   CheckNullObject();
   System.Int32 pNrows;
   System.Int32[] pRowind = null;
   try {
     pNrows = nrows;

     pRowind = rowind;

     var retcode = Optimizer.DLLImports.XPRSloadmodelcuts_witharraysizes(objPtr, pNrows, pRowind, pRowind == null ? 0 : pRowind.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
 /// <summary>
 /// Same shape as LoadModelCuts: no Drop, and the explicit count goes next to the array length,
 /// with the native delayed-rows entry point as the target.
 /// </summary>
 public  void LoadDelayedRows(System.Int32 nrows, System.Int32[] rowind){
   CheckNullObject();
   System.Int32 pNrows;
   System.Int32[] pRowind = null;
   try {
     pNrows = nrows;

     pRowind = rowind;

     var retcode = Optimizer.DLLImports.XPRSloaddelayedrows_witharraysizes(objPtr, pNrows, pRowind, pRowind == null ? 0 : pRowind.Length);
     ConsumeCBException();
     if (retcode != 0) {
       throw XPRSException.FromRetCode(this, retcode);
     }
   } finally {
     System.GC.KeepAlive(this);
   }
 }
}
}
