/*
 * Gives a problem object, built around a native pointer, whose callback registration members pass
 * their arguments unchanged to the parent problem given at construction. Adding one handler,
 * removing one, or removing every handler of a kind through this object acts on the parent's
 * registrations. Handlers added here and handlers added straight on the parent therefore end up in
 * one shared set. The wrapper keeps no callback state of its own; its only added state is the
 * parent reference, set once in the constructor, and every forwarding member needs that reference
 * to be non-null.
 */
using System;

namespace Optimizer {
    /// <summary>
    /// Derives from XPRSprob so it can stand wherever a problem object is expected. Only the
    /// callback members are overridden to redirect them; any member not overridden here keeps
    /// whatever XPRSprob does for it.
    /// </summary>
    internal class XPRScallbackprob : XPRSprob {
        /// <summary>
        /// Receiver of every forwarding call below. It is assigned only in the constructor and
        /// never reassigned, so if it were null, each override would throw NullReferenceException
        /// when first used.
        /// </summary>
        private XPRSprob parent;

		/// <summary>
		/// Hands both the pointer and the parent to the base constructor before the body stores
		/// parent in the field. Because the assignment runs after base construction, a virtual
		/// callback member reached from inside the base constructor would still see the field as
		/// null.
		/// </summary>
		internal XPRScallbackprob(IntPtr ptr, XPRSprob parent) : base(ptr, parent) {
            this.parent = parent;
		}

		/// <summary>
		/// The body is empty, so it does no cleanup of its own. C# still chains to the base class
		/// finalizer after it returns, so any release logic in XPRSprob's finalizer still runs for
		/// this object.
		/// </summary>
		~XPRScallbackprob()
        {
        }

		//Callback-dependent functions
		
		public override void AddLplogCallback(LplogCallback cb, Object data, int priority) {
			// The delegate, the user data and the priority reach the parent untouched, so a
			// registration made here joins the parent's set. A priority of 5 given here arrives at
			// the parent as 5, and any ordering by priority is decided there.
			parent.AddLplogCallback(cb, data, priority);
		}

		/// <summary>
		/// Removal takes only the delegate, with no data argument, so the parent's matching decides
		/// which entry goes. A handler added directly on the parent can be removed through this
		/// member too.
		/// </summary>
		public override void RemoveLplogCallback(LplogCallback cb) {
			parent.RemoveLplogCallback(cb);
		}

		
		/// <summary>
		/// Clears the parent's handlers of this kind, including those registered directly on the
		/// parent, because both paths feed the same set.
		/// </summary>
		public override void RemoveLplogCallbacks() {
			parent.RemoveLplogCallbacks();
		}

		/// <summary>
		/// Nothing is recorded on this object, so the registration lives with the parent rather
		/// than with anything stored in this wrapper.
		/// </summary>
		public override void AddMiplogCallback(MiplogCallback cb, Object data, int priority) {
			parent.AddMiplogCallback(cb, data, priority);
		}

		/// <summary>
		/// Removing here after adding on the parent, or the reverse, reaches the same registration,
		/// since both calls land on the parent.
		/// </summary>
		public override void RemoveMiplogCallback(MiplogCallback cb) {
			parent.RemoveMiplogCallback(cb);
		}

		
		/// <summary>
		/// Works the same on a wrapper created after the handlers were added, since the wrapper
		/// holds no list of its own to clear.
		/// </summary>
		public override void RemoveMiplogCallbacks() {
			parent.RemoveMiplogCallbacks();
		}

		/// <summary>
		/// Each Add override follows one shape: delegate, caller data, integer priority, passed on
		/// in that order with no checks here. Any handling of a null delegate or an unusual
		/// priority is therefore left to the parent.
		/// </summary>
		public override void AddCutlogCallback(CutlogCallback cb, Object data, int priority) {
			parent.AddCutlogCallback(cb, data, priority);
		}

		/// <summary>
		/// Same delegate-only removal as the other single Remove members; the data given at
		/// registration is not needed to identify the entry.
		/// </summary>
		public override void RemoveCutlogCallback(CutlogCallback cb) {
			parent.RemoveCutlogCallback(cb);
		}

		
		/// <summary>
		/// Empties the parent's Cutlog set, not just handlers that came through this object.
		/// </summary>
		public override void RemoveCutlogCallbacks() {
			parent.RemoveCutlogCallbacks();
		}
		
		/// <summary>
		/// Same pass-through; the priority value is not clamped or adjusted on the way.
		/// </summary>
		public override void AddBarlogCallback(BarlogCallback cb, Object data, int priority) {
			parent.AddBarlogCallback(cb, data, priority);
		}

		public override void RemoveBarlogCallback(BarlogCallback cb) {
			parent.RemoveBarlogCallback(cb);
		}

		
		/// <summary>
		/// Clears the parent's Barlog handlers, whichever object they were registered through.
		/// </summary>
		public override void RemoveBarlogCallbacks() {
			parent.RemoveBarlogCallbacks();
		}
		
		/// <summary>
		/// The parent receives exactly the delegate given here, so later removal must pass that
		/// same delegate, to this object or to the parent.
		/// </summary>
		public override void AddOptnodeCallback(OptnodeCallback cb, Object data, int priority) {
			parent.AddOptnodeCallback(cb, data, priority);
		}

		public override void RemoveOptnodeCallback(OptnodeCallback cb) {
			parent.RemoveOptnodeCallback(cb);
		}

		
		/// <summary>
		/// Affects every Optnode handler on the parent.
		/// </summary>
		public override void RemoveOptnodeCallbacks() {
			parent.RemoveOptnodeCallbacks();
		}

		/// <summary>
		/// Forwarded unchanged; the order in which several Add calls are made here is the order in
		/// which they reach the parent.
		/// </summary>
		public override void AddPrenodeCallback(PrenodeCallback cb, Object data, int priority) {
			parent.AddPrenodeCallback(cb, data, priority);
		}

		public override void RemovePrenodeCallback(PrenodeCallback cb) {
			parent.RemovePrenodeCallback(cb);
		}

		
		public override void RemovePrenodeCallbacks() {
			parent.RemovePrenodeCallbacks();
		}
		
		/// <summary>
		/// Identical forwarding to the parent; nothing is stored on this object.
		/// </summary>
		public override void AddInfnodeCallback(InfnodeCallback cb, Object data, int priority) {
			parent.AddInfnodeCallback(cb, data, priority);
		}

		public override void RemoveInfnodeCallback(InfnodeCallback cb) {
			parent.RemoveInfnodeCallback(cb);
		}

		
		/// <summary>
		/// Clears on the parent, so the effect is visible through every object that shares that
		/// parent.
		/// </summary>
		public override void RemoveInfnodeCallbacks() {
			parent.RemoveInfnodeCallbacks();
		}

		/// <summary>
		/// Delegate, data and priority go straight to the parent.
		/// </summary>
		public override void AddNodecutoffCallback(NodecutoffCallback cb, Object data, int priority) {
			parent.AddNodecutoffCallback(cb, data, priority);
		}

		public override void RemoveNodecutoffCallback(NodecutoffCallback cb) {
			parent.RemoveNodecutoffCallback(cb);
		}

		
		public override void RemoveNodecutoffCallbacks() {
			parent.RemoveNodecutoffCallbacks();
		}

		/// <summary>
		/// Internal members such as this one stay internal because an override keeps the access
		/// level of the base member it replaces; forwarding works the same as for the public
		/// members.
		/// </summary>
		internal override void AddNodeDropCallback(NodeDropCallback cb, Object data, int priority) {
			parent.AddNodeDropCallback(cb, data, priority);
		}

		internal override void RemoveNodeDropCallback(NodeDropCallback cb) {
			parent.RemoveNodeDropCallback(cb);
		}

		
		/// <summary>
		/// Clears the parent's NodeDrop handlers; access is internal to match the base member.
		/// </summary>
		internal override void RemoveNodeDropCallbacks() {
			parent.RemoveNodeDropCallbacks();
		}

		/// <summary>
		/// Forwarded unchanged; an Intsol handler added here is the same registration the parent
		/// would hold had it been added there.
		/// </summary>
		public override void AddIntsolCallback(IntsolCallback cb, Object data, int priority) {
			parent.AddIntsolCallback(cb, data, priority);
		}

		public override void RemoveIntsolCallback(IntsolCallback cb) {
			parent.RemoveIntsolCallback(cb);
		}

		
		public override void RemoveIntsolCallbacks() {
			parent.RemoveIntsolCallbacks();
		}

		/// <summary>
		/// Same three-argument pass-through as the other Add members.
		/// </summary>
		public override void AddPreIntsolCallback(PreIntsolCallback cb, Object data, int priority) {
			parent.AddPreIntsolCallback(cb, data, priority);
		}

		public override void RemovePreIntsolCallback(PreIntsolCallback cb) {
			parent.RemovePreIntsolCallback(cb);
		}

		
		public override void RemovePreIntsolCallbacks() {
			parent.RemovePreIntsolCallbacks();
		}
		
		/// <summary>
		/// Message handlers added here join the parent's set, so they are the same ones seen when
		/// registering on the parent.
		/// </summary>
		public override void AddMessageCallback(MessageCallback cb, Object data, int priority) {
			parent.AddMessageCallback(cb, data, priority);
		}

		public override void RemoveMessageCallback(MessageCallback cb) {
			parent.RemoveMessageCallback(cb);
		}

		
		/// <summary>
		/// Clears every Message handler on the parent, not only those added through this object.
		/// </summary>
		public override void RemoveMessageCallbacks() {
			parent.RemoveMessageCallbacks();
		}

		/// <summary>
		/// Forwarded unchanged to the parent.
		/// </summary>
		public override void AddMipThreadCallback(MipThreadCallback cb, Object data, int priority) {
			parent.AddMipThreadCallback(cb, data, priority);
		}

		public override void RemoveMipThreadCallback(MipThreadCallback cb) {
			parent.RemoveMipThreadCallback(cb);
		}

		
		public override void RemoveMipThreadCallbacks() {
			parent.RemoveMipThreadCallbacks();
		}

		/// <summary>
		/// Delegate, data and priority reach the parent unchanged.
		/// </summary>
		public override void AddMipThreadDestroyCallback(MipThreadDestroyCallback cb, Object data, int priority) {
			parent.AddMipThreadDestroyCallback(cb, data, priority);
		}

		public override void RemoveMipThreadDestroyCallback(MipThreadDestroyCallback cb) {
			parent.RemoveMipThreadDestroyCallback(cb);
		}

		
		public override void RemoveMipThreadDestroyCallbacks() {
			parent.RemoveMipThreadDestroyCallbacks();
		}

		/// <summary>
		/// The parent receives the registration; this object keeps nothing.
		/// </summary>
		public override void AddNewnodeCallback(NewnodeCallback cb, Object data, int priority) {
			parent.AddNewnodeCallback(cb, data, priority);
		}

		public override void RemoveNewnodeCallback(NewnodeCallback cb) {
			parent.RemoveNewnodeCallback(cb);
		}

		
		public override void RemoveNewnodeCallbacks() {
			parent.RemoveNewnodeCallbacks();
		}

		/// <summary>
		/// Same pass-through as the other Add members.
		/// </summary>
		public override void AddBarIterationCallback(BarIterationCallback cb, Object data, int priority) {
			parent.AddBarIterationCallback(cb, data, priority);
		}

		public override void RemoveBarIterationCallback(BarIterationCallback cb) {
			parent.RemoveBarIterationCallback(cb);
		}

		
		public override void RemoveBarIterationCallbacks() {
			parent.RemoveBarIterationCallbacks();
		}

		/// <summary>
		/// Forwarded unchanged; removal later needs the same delegate.
		/// </summary>
		public override void AddPresolveCallback(PresolveCallback cb, Object data, int priority) {
			parent.AddPresolveCallback(cb, data, priority);
		}

		public override void RemovePresolveCallback(PresolveCallback cb) {
			parent.RemovePresolveCallback(cb);
		}

		
		public override void RemovePresolveCallbacks() {
			parent.RemovePresolveCallbacks();
		}

		/// <summary>
		/// The parent owns this registration as it owns all the others in this file.
		/// </summary>
		public override void AddChangeBranchObjectCallback(ChangeBranchObjectCallback cb, Object data, int priority) {
			parent.AddChangeBranchObjectCallback(cb, data, priority);
		}

		public override void RemoveChangeBranchObjectCallback(ChangeBranchObjectCallback cb) {
			parent.RemoveChangeBranchObjectCallback(cb);
		}

		
		public override void RemoveChangeBranchObjectCallbacks() {
			parent.RemoveChangeBranchObjectCallbacks();
		}

		/// <summary>
		/// Same pass-through; priority is not adjusted.
		/// </summary>
		public override void AddComputeRestartCallback(ComputeRestartCallback cb, Object data, int priority) {
			parent.AddComputeRestartCallback(cb, data, priority);
		}

		public override void RemoveComputeRestartCallback(ComputeRestartCallback cb) {
			parent.RemoveComputeRestartCallback(cb);
		}

		
		public override void RemoveComputeRestartCallbacks() {
			parent.RemoveComputeRestartCallbacks();
		}
		
		/// <summary>
		/// Internal, matching the base member's access; it forwards like the public ones.
		/// </summary>
		internal override void AddTreeStartCallback(TreeStartCallback cb, Object data, int priority) {
			parent.AddTreeStartCallback(cb, data, priority);
		}

		internal override void RemoveTreeStartCallback(TreeStartCallback cb) {
			parent.RemoveTreeStartCallback(cb);
		}

		
		internal override void RemoveTreeStartCallbacks() {
			parent.RemoveTreeStartCallbacks();
		}

		/// <summary>
		/// Forwarded to the parent with its arguments unchanged.
		/// </summary>
		internal override void AddTreeSavingMemoryCallback(TreeSavingMemoryCallback cb, Object data, int priority) {
			parent.AddTreeSavingMemoryCallback(cb, data, priority);
		}

		internal override void RemoveTreeSavingMemoryCallback(TreeSavingMemoryCallback cb) {
			parent.RemoveTreeSavingMemoryCallback(cb);
		}

		
		internal override void RemoveTreeSavingMemoryCallbacks() {
			parent.RemoveTreeSavingMemoryCallbacks();
		}

		/// <summary>
		/// Same internal pass-through to the parent.
		/// </summary>
		internal override void AddTreeSavedMemoryCallback(TreeSavedMemoryCallback cb, Object data, int priority) {
			parent.AddTreeSavedMemoryCallback(cb, data, priority);
		}

		internal override void RemoveTreeSavedMemoryCallback(TreeSavedMemoryCallback cb) {
			parent.RemoveTreeSavedMemoryCallback(cb);
		}

		
		internal override void RemoveTreeSavedMemoryCallbacks() {
			parent.RemoveTreeSavedMemoryCallbacks();
		}
		
		/// <summary>
		/// Delegate, data and priority passed unchanged.
		/// </summary>
		public override void AddNodeLPSolvedCallback(NodeLPSolvedCallback cb, Object data, int priority) {
			parent.AddNodeLPSolvedCallback(cb, data, priority);
		}

		public override void RemoveNodeLPSolvedCallback(NodeLPSolvedCallback cb) {
			parent.RemoveNodeLPSolvedCallback(cb);
		}

		
		public override void RemoveNodeLPSolvedCallbacks() {
			parent.RemoveNodeLPSolvedCallbacks();
		}

		/// <summary>
		/// Forwarded; the handler ends up in the parent's set.
		/// </summary>
		public override void AddGapNotifyCallback(GapNotifyCallback cb, Object data, int priority) {
			parent.AddGapNotifyCallback(cb, data, priority);
		}

		public override void RemoveGapNotifyCallback(GapNotifyCallback cb) {
			parent.RemoveGapNotifyCallback(cb);
		}

		
		public override void RemoveGapNotifyCallbacks() {
			parent.RemoveGapNotifyCallbacks();
		}
		
		/// <summary>
		/// Same pass-through as the other Add members.
		/// </summary>
		public override void AddUserSolNotifyCallback(UserSolNotifyCallback cb, Object data, int priority) {
			parent.AddUserSolNotifyCallback(cb, data, priority);
		}

		public override void RemoveUserSolNotifyCallback(UserSolNotifyCallback cb) {
			parent.RemoveUserSolNotifyCallback(cb);
		}

		
		public override void RemoveUserSolNotifyCallbacks() {
			parent.RemoveUserSolNotifyCallbacks();
		}

		/// <summary>
		/// Internal override; forwards its three arguments to the parent.
		/// </summary>
		internal override void AddInputCallback(InputCallback cb, Object data, int priority) {
			parent.AddInputCallback(cb, data, priority);
		}

		internal override void RemoveInputCallback(InputCallback cb) {
			parent.RemoveInputCallback(cb);
		}

		
		internal override void RemoveInputCallbacks() {
			parent.RemoveInputCallbacks();
		}

		/// <summary>
		/// Internal pass-through to the parent.
		/// </summary>
		internal override void AddBeforeSolveCallback(BeforeSolveCallback cb, Object data, int priority) {
			parent.AddBeforeSolveCallback(cb, data, priority);
		}

		internal override void RemoveBeforeSolveCallback(BeforeSolveCallback cb) {
			parent.RemoveBeforeSolveCallback(cb);
		}

		
		internal override void RemoveBeforeSolveCallbacks() {
			parent.RemoveBeforeSolveCallbacks();
		}
		
		/// <summary>
		/// Forwarded unchanged; removal later needs the same delegate.
		/// </summary>
		public override void AddBeforeObjectiveCallback(BeforeObjectiveCallback cb, Object data, int priority) {
			parent.AddBeforeObjectiveCallback(cb, data, priority);
		}

		public override void RemoveBeforeObjectiveCallback(BeforeObjectiveCallback cb) {
			parent.RemoveBeforeObjectiveCallback(cb);
		}

		
		public override void RemoveBeforeObjectiveCallbacks() {
			parent.RemoveBeforeObjectiveCallbacks();
		}

		/// <summary>
		/// Same pass-through to the parent.
		/// </summary>
		public override void AddAfterObjectiveCallback(AfterObjectiveCallback cb, Object data, int priority) {
			parent.AddAfterObjectiveCallback(cb, data, priority);
		}

		public override void RemoveAfterObjectiveCallback(AfterObjectiveCallback cb) {
			parent.RemoveAfterObjectiveCallback(cb);
		}

		
		public override void RemoveAfterObjectiveCallbacks() {
			parent.RemoveAfterObjectiveCallbacks();
		}

		/// <summary>
		/// Internal override that forwards unchanged.
		/// </summary>
		internal override void AddAfterInvertCallback(AfterInvertCallback cb, Object data, int priority) {
			parent.AddAfterInvertCallback(cb, data, priority);
		}

		internal override void RemoveAfterInvertCallback(AfterInvertCallback cb) {
			parent.RemoveAfterInvertCallback(cb);
		}

		
		internal override void RemoveAfterInvertCallbacks() {
			parent.RemoveAfterInvertCallbacks();
		}
		
		/// <summary>
		/// Delegate, data and priority go to the parent untouched.
		/// </summary>
		public override void AddCheckTimeCallback(CheckTimeCallback cb, Object data, int priority) {
			parent.AddCheckTimeCallback(cb, data, priority);
		}

		public override void RemoveCheckTimeCallback(CheckTimeCallback cb) {
			parent.RemoveCheckTimeCallback(cb);
		}

		
		public override void RemoveCheckTimeCallbacks() {
			parent.RemoveCheckTimeCallbacks();
		}

		/// <summary>
		/// Internal pass-through to the parent.
		/// </summary>
		internal override void AddTreeRestartCallback(TreeRestartCallback cb, Object data, int priority) {
			parent.AddTreeRestartCallback(cb, data, priority);
		}

		internal override void RemoveTreeRestartCallback(TreeRestartCallback cb) {
			parent.RemoveTreeRestartCallback(cb);
		}

		
		internal override void RemoveTreeRestartCallbacks() {
			parent.RemoveTreeRestartCallbacks();
		}

		/// <summary>
		/// Forwarded unchanged to the parent.
		/// </summary>
		public override void AddCutRoundCallback(CutRoundCallback cb, Object data, int priority) {
			parent.AddCutRoundCallback(cb, data, priority);
		}

		public override void RemoveCutRoundCallback(CutRoundCallback cb) {
			parent.RemoveCutRoundCallback(cb);
		}

		
		public override void RemoveCutRoundCallbacks() {
			parent.RemoveCutRoundCallbacks();
		}

		
		/// <summary>
		/// The parent's method has the same spelling, AddNlpUFcallwrapperCallback, while the
		/// delegate type is NlpUFCallWrapperCallback; both are used as declared.
		/// </summary>
		internal override void AddNlpUFcallwrapperCallback(NlpUFCallWrapperCallback cb, Object data, int priority) {
			parent.AddNlpUFcallwrapperCallback(cb, data, priority);
		}

		internal override void RemoveNlpUFcallwrapperCallback(NlpUFCallWrapperCallback cb) {
			parent.RemoveNlpUFcallwrapperCallback(cb);
		}

		
		internal override void RemoveNlpUFcallwrapperCallbacks() {
			parent.RemoveNlpUFcallwrapperCallbacks();
		}
		
		/// <summary>
		/// Same three-argument pass-through as the other Add members.
		/// </summary>
		public override void AddSlpCascadeEndCallback(SlpCascadeEndCallback cb, Object data, int priority) {
			parent.AddSlpCascadeEndCallback(cb, data, priority);
		}

		public override void RemoveSlpCascadeEndCallback(SlpCascadeEndCallback cb) {
			parent.RemoveSlpCascadeEndCallback(cb);
		}

		
		public override void RemoveSlpCascadeEndCallbacks() {
			parent.RemoveSlpCascadeEndCallbacks();
		}

		/// <summary>
		/// Forwarded; the registration is held by the parent.
		/// </summary>
		public override void AddSlpCascadeStartCallback(SlpCascadeStartCallback cb, Object data, int priority) {
			parent.AddSlpCascadeStartCallback(cb, data, priority);
		}

		public override void RemoveSlpCascadeStartCallback(SlpCascadeStartCallback cb) {
			parent.RemoveSlpCascadeStartCallback(cb);
		}

		
		public override void RemoveSlpCascadeStartCallbacks() {
			parent.RemoveSlpCascadeStartCallbacks();
		}

		public override void AddSlpCascadeVarCallback(SlpCascadeVarCallback cb, Object data, int priority) {
			parent.AddSlpCascadeVarCallback(cb, data, priority);
		}

		public override void RemoveSlpCascadeVarCallback(SlpCascadeVarCallback cb) {
			parent.RemoveSlpCascadeVarCallback(cb);
		}

		
		public override void RemoveSlpCascadeVarCallbacks() {
			parent.RemoveSlpCascadeVarCallbacks();
		}

		/// <summary>
		/// Same pass-through to the parent.
		/// </summary>
		public override void AddSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb, Object data, int priority) {
			parent.AddSlpCascadeVarFailCallback(cb, data, priority);
		}

		public override void RemoveSlpCascadeVarFailCallback(SlpCascadeVarFailCallback cb) {
			parent.RemoveSlpCascadeVarFailCallback(cb);
		}

		
		public override void RemoveSlpCascadeVarFailCallbacks() {
			parent.RemoveSlpCascadeVarFailCallbacks();
		}
		
		/// <summary>
		/// Delegate, data and priority reach the parent unchanged.
		/// </summary>
		public override void AddSlpConstructCallback(SlpConstructCallback cb, Object data, int priority) {
			parent.AddSlpConstructCallback(cb, data, priority);
		}

		public override void RemoveSlpConstructCallback(SlpConstructCallback cb) {
			parent.RemoveSlpConstructCallback(cb);
		}

		
		public override void RemoveSlpConstructCallbacks() {
			parent.RemoveSlpConstructCallbacks();
		}

		
		/// <summary>
		/// Internal pass-through; its Remove pair follows directly with no blank line, but it
		/// behaves like the others.
		/// </summary>
		internal override void AddNlpDestroyCallback(NlpDestroyCallback cb, Object data, int priority) {
			parent.AddNlpDestroyCallback(cb, data, priority);
		}
		internal override void RemoveNlpDestroyCallback(NlpDestroyCallback cb) {
			parent.RemoveNlpDestroyCallback(cb);
		}

		internal override void RemoveNlpDestroyCallbacks() {
			parent.RemoveNlpDestroyCallbacks();
		}
		
		/// <summary>
		/// Forwarded unchanged to the parent.
		/// </summary>
		public override void AddSlpIntSolCallback(SlpIntSolCallback cb, Object data, int priority) {
			parent.AddSlpIntSolCallback(cb, data, priority);
		}

		public override void RemoveSlpIntSolCallback(SlpIntSolCallback cb) {
			parent.RemoveSlpIntSolCallback(cb);
		}

		
		public override void RemoveSlpIntSolCallbacks() {
			parent.RemoveSlpIntSolCallbacks();
		}

		
		/// <summary>
		/// Same pass-through to the parent.
		/// </summary>
		public override void AddSlpIterEndCallback(SlpIterEndCallback cb, Object data, int priority) {
			parent.AddSlpIterEndCallback(cb, data, priority);
		}

		public override void RemoveSlpIterEndCallback(SlpIterEndCallback cb) {
			parent.RemoveSlpIterEndCallback(cb);
		}

		
		public override void RemoveSlpIterEndCallbacks() {
			parent.RemoveSlpIterEndCallbacks();
		}

		public override void AddSlpIterStartCallback(SlpIterStartCallback cb, Object data, int priority) {
			parent.AddSlpIterStartCallback(cb, data, priority);
		}

		public override void RemoveSlpIterStartCallback(SlpIterStartCallback cb) {
			parent.RemoveSlpIterStartCallback(cb);
		}

		
		public override void RemoveSlpIterStartCallbacks() {
			parent.RemoveSlpIterStartCallbacks();
		}

		public override void AddSlpIterVarCallback(SlpIterVarCallback cb, Object data, int priority) {
			parent.AddSlpIterVarCallback(cb, data, priority);
		}

		public override void RemoveSlpIterVarCallback(SlpIterVarCallback cb) {
			parent.RemoveSlpIterVarCallback(cb);
		}

		
		public override void RemoveSlpIterVarCallbacks() {
			parent.RemoveSlpIterVarCallbacks();
		}
		
		/// <summary>
		/// Internal override that forwards to the parent.
		/// </summary>
		internal override void AddNlpMessageCallback(NlpMessageCallback cb, Object data, int priority) {
			parent.AddNlpMessageCallback(cb, data, priority);
		}
		internal override void RemoveNlpMessageCallback(NlpMessageCallback cb) {
			parent.RemoveNlpMessageCallback(cb);
		}

		internal override void RemoveNlpMessageCallbacks() {
			parent.RemoveNlpMessageCallbacks();
		}
		
		/// <summary>
		/// Internal pass-through, like the other Nlp members here.
		/// </summary>
		internal override void AddNlpOptNodeCallback(NlpOptNodeCallback cb, Object data, int priority) {
			parent.AddNlpOptNodeCallback(cb, data, priority);
		}
		internal override void RemoveNlpOptNodeCallback(NlpOptNodeCallback cb) {
			parent.RemoveNlpOptNodeCallback(cb);
		}

		internal override void RemoveNlpOptNodeCallbacks() {
			parent.RemoveNlpOptNodeCallbacks();
		}

		
		/// <summary>
		/// The method name uses PreNode, while the delegate type is NlpPrenodeCallback; both are
		/// used as declared and must match the base member.
		/// </summary>
		internal override void AddNlpPreNodeCallback(NlpPrenodeCallback cb, Object data, int priority) {
			parent.AddNlpPreNodeCallback(cb, data, priority);
		}
		internal override void RemoveNlpPreNodeCallback(NlpPrenodeCallback cb) {
			parent.RemoveNlpPreNodeCallback(cb);
		}

		internal override void RemoveNlpPreNodeCallbacks() {
			parent.RemoveNlpPreNodeCallbacks();
		}
		
		
		/// <summary>
		/// Internal pass-through to the parent.
		/// </summary>
		internal override void AddNlpSlpEndCallback(NlpSlpEndCallback cb, Object data, int priority) {
			parent.AddNlpSlpEndCallback(cb, data, priority);
		}
		internal override void RemoveNlpSlpEndCallback(NlpSlpEndCallback cb) {
			parent.RemoveNlpSlpEndCallback(cb);
		}

		internal override void RemoveNlpSlpEndCallbacks() {
			parent.RemoveNlpSlpEndCallbacks();
		}

		
		internal override void AddNlpSlpNodeCallback(NlpSlpNodeCallback cb, Object data, int priority) {
			parent.AddNlpSlpNodeCallback(cb, data, priority);
		}
		internal override void RemoveNlpSlpNodeCallback(NlpSlpNodeCallback cb) {
			parent.RemoveNlpSlpNodeCallback(cb);
		}

		internal override void RemoveNlpSlpNodeCallbacks() {
			parent.RemoveNlpSlpNodeCallbacks();
		}

		
		internal override void AddNlpSlpStartCallback(NlpSlpStartCallback cb, Object data, int priority) {
			parent.AddNlpSlpStartCallback(cb, data, priority);
		}
		internal override void RemoveNlpSlpStartCallback(NlpSlpStartCallback cb) {
			parent.RemoveNlpSlpStartCallback(cb);
		}

		internal override void RemoveNlpSlpStartCallbacks() {
			parent.RemoveNlpSlpStartCallbacks();
		}
		
		/// <summary>
		/// Forwarded unchanged to the parent.
		/// </summary>
		public override void AddSlpDrColCallback(SlpDrColCallback cb, Object data, int priority) {
			parent.AddSlpDrColCallback(cb, data, priority);
		}

		public override void RemoveSlpDrColCallback(SlpDrColCallback cb) {
			parent.RemoveSlpDrColCallback(cb);
		}

		
		public override void RemoveSlpDrColCallbacks() {
			parent.RemoveSlpDrColCallbacks();
		}
		
		/// <summary>
		/// Same pass-through; removal later needs the same delegate.
		/// </summary>
		public override void AddMsJobStartCallback(MsJobStartCallback cb, Object data, int priority) {
			parent.AddMsJobStartCallback(cb, data, priority);
		}

		public override void RemoveMsJobStartCallback(MsJobStartCallback cb) {
			parent.RemoveMsJobStartCallback(cb);
		}

		
		public override void RemoveMsJobStartCallbacks() {
			parent.RemoveMsJobStartCallbacks();
		}

		public override void AddMsJobEndCallback(MsJobEndCallback cb, Object data, int priority) {
			parent.AddMsJobEndCallback(cb, data, priority);
		}

		public override void RemoveMsJobEndCallback(MsJobEndCallback cb) {
			parent.RemoveMsJobEndCallback(cb);
		}

		
		public override void RemoveMsJobEndCallbacks() {
			parent.RemoveMsJobEndCallbacks();
		}

		/// <summary>
		/// Delegate, data and priority go to the parent untouched.
		/// </summary>
		public override void AddMsWinnerCallback(MsWinnerCallback cb, Object data, int priority) {
			parent.AddMsWinnerCallback(cb, data, priority);
		}

		public override void RemoveMsWinnerCallback(MsWinnerCallback cb) {
			parent.RemoveMsWinnerCallback(cb);
		}

		
		public override void RemoveMsWinnerCallbacks() {
			parent.RemoveMsWinnerCallbacks();
		}

		/// <summary>
		/// Forwarded to the parent.
		/// </summary>
		public override void AddNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb, Object data, int priority) {
			parent.AddNlpCoefEvalErrorCallback(cb, data, priority);
		}

		public override void RemoveNlpCoefEvalErrorCallback(NlpCoefEvalErrorCallback cb) {
			parent.RemoveNlpCoefEvalErrorCallback(cb);
		}

		
		public override void RemoveNlpCoefEvalErrorCallbacks() {
			parent.RemoveNlpCoefEvalErrorCallbacks();
		}
		
		/// <summary>
		/// Same three-argument pass-through.
		/// </summary>
		public override void AddSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb, Object data, int priority) {
			parent.AddSlpPreUpdateLinearizationCallback(cb, data, priority);
		}

		public override void RemoveSlpPreUpdateLinearizationCallback(SlpPreUpdateLinearizationCallback cb) {
			parent.RemoveSlpPreUpdateLinearizationCallback(cb);
		}

		
		public override void RemoveSlpPreUpdateLinearizationCallbacks() {
			parent.RemoveSlpPreUpdateLinearizationCallbacks();
		}


		/// <summary>
		/// Internal override that forwards unchanged.
		/// </summary>
		internal override void AddNlpInterruptCallback(NlpInterruptCallback cb, Object data, int priority) {
			parent.AddNlpInterruptCallback(cb, data, priority);
		}
		internal override void RemoveNlpInterruptCallback(NlpInterruptCallback cb) {
			parent.RemoveNlpInterruptCallback(cb);
		}

		internal override void RemoveNlpInterruptCallbacks() {
			parent.RemoveNlpInterruptCallbacks();
		}
		
		/// <summary>
		/// Internal pass-through to the parent.
		/// </summary>
		internal override void AddNlpPresolvedCallback(NlpPresolvedCallback cb, Object data, int priority) {
			parent.AddNlpPresolvedCallback(cb, data, priority);
		}
		internal override void RemoveNlpPresolvedCallback(NlpPresolvedCallback cb) {
			parent.RemoveNlpPresolvedCallback(cb);
		}

		internal override void RemoveNlpPresolvedCallbacks() {
			parent.RemoveNlpPresolvedCallbacks();
		}

        /// <summary>
        /// Forwarded like the rest; the different brace layout does not change the behaviour.
        /// </summary>
        public override void AddMsgHandlerCallback(MsgHandlerCallback cb, Object data, int priority)
        {
            parent.AddMsgHandlerCallback(cb, data, priority);
        }

        /// <summary>
        /// Delegate-only removal resolved by the parent.
        /// </summary>
        public override void RemoveMsgHandlerCallback(MsgHandlerCallback cb)
        {
            parent.RemoveMsgHandlerCallback(cb);
        }


        /// <summary>
        /// Clears the parent's MsgHandler set; this is the last of the forwarding members.
        /// </summary>
        public override void RemoveMsgHandlerCallbacks()
        {
            parent.RemoveMsgHandlerCallbacks();
        }
    }
}
