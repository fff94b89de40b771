using System;
using System.Collections.Generic;
using Optimizer.Functional;

namespace Optimizer.Objects
{
    /// <summary>
    /// Representation of a problem using the Xpress solver.
    /// </summary>
    public partial class XpressProblem : XPRSprob
    {
        /// <summary>
        /// Null for a problem made by the public constructors. MakeChild sets it to the problem
        /// that created the wrapper.
        /// </summary>
        internal readonly XpressProblem toplevel;
        /// <summary>
        /// This handler and the ones below are null on a wrapper made from a native callback
        /// handle.
        /// </summary>
        internal readonly GeneralConstraintHandler generalConstraintHandler;
        internal readonly InequalityHandler rowHandler;
        internal readonly PWLHandler pwlHandler;
        internal readonly SOSHandler sosHandler;
        private readonly VariableHandler variableHandler;
        /// <summary>
        /// Management of callbacks attachment.
        /// </summary>
        public readonly CallbackAPI callbacks;

        /// <summary>
        /// Computes sensitivities for the objective coefficients using the Sift algorithm.
        /// </summary>
        /// <param name="len">The number of entries in the arrays <em>variables</em>, <em>lower</em> and <em>upper</em>.</param>
        /// <param name="variables">Variables on which the sensitivity request is based.</param>
        /// <param name="lower">Change of the lower objective coefficients.</param>
        /// <param name="upper">Change of the upper objective coefficients.</param>
        /// <remarks>Deprecated since 47.01, use <see cref="Optimizer.Objects.XPRSprob.ObjSA(int, Optimizer.Objects.Variable[], double[], double[])"/> instead.</remarks>
        [Obsolete("Deprecated since 47.01, use ObjSA instead.")]
        new public void Objsa(int len, Variable[] variables, double[] lower, double[] upper)
        {
            this.ObjSA(len, variables, lower, upper);
        }

        /// <summary>
        /// Computes sensitivities for the lower and upper bounds using the Sift algorithm.
        /// </summary>
        /// <param name="len">The number of entries in the arrays <em>variables</em>, <em>lblower</em>,
        /// <em>lbupper</em>, <em>ublower</em> and <em>ubupper</em>.</param>
        /// <param name="variables">Variables on which the sensitivity request is based.</param>
        /// <param name="lblower">Change of the lower bound of the lower bound sensitivity.</param>
        /// <param name="lbupper">Change of the upper bound of the lower bound sensitivity.</param>
        /// <param name="ublower">Change of the lower bound of the upper bound sensitivity.</param>
        /// <param name="ubupper">Change of the upper bound of the upper bound sensitivity.</param>
        /// <remarks>Deprecated since 47.01, use <see cref="Optimizer.Objects.XPRSprob.BndSA(int, Optimizer.Objects.Variable[], double[], double[], double[], double[])"/> instead.</remarks>
        [Obsolete("Deprecated since 47.01, use BndSA instead.")]
        new public void Bndsa(int len, Variable[] variables, double[] lblower, double[] lbupper, double[] ublower, double[] ubupper)
        {
            this.BndSA(len, variables, lblower, lbupper, ublower, ubupper);
        }

        /// <summary>
        /// Computes sensitivities for right-hand side ranges using the Sift algorithm.
        /// </summary>
        /// <param name="len">The number of entries in the arrays <em>rows</em>, <em>lower</em> and <em>upper</em>.</param>
        /// <param name="rows">Inequalities on which the sensitivity request is based.</param>
        /// <param name="lower">Change of the lower bound of the right-hand side range.</param>
        /// <param name="upper">Change of the upper bound of the right-hand side range.</param>
        /// <remarks>Deprecated since 47.01, use <see cref="Optimizer.Objects.XPRSprob.RhsSA(int, Optimizer.Objects.Inequality[], double[], double[])"/> instead.</remarks>
        [Obsolete("Deprecated since 47.01, use RhsSA instead.")]
        new public void RHSsa(int len, Inequality[] rows, double[] lower, double[] upper)
        {
            this.RhsSA(len, rows, lower, upper);
        }
        
        /// <summary>
        /// Computes sensitivities for the objective coefficients using the Sift algorithm.
        /// </summary>
        /// <param name="variables">Variables on which the sensitivity request is based.</param>
        /// <param name="lower">Change of the lower objective coefficients.</param>
        /// <param name="upper">Change of the upper objective coefficients.</param>
        /// <remarks>Deprecated since 47.01, use <see cref="Optimizer.Objects.XPRSprob.ObjSA(Optimizer.Objects.Variable[], double[], double[])"/> instead.</remarks>
        [Obsolete("Deprecated since 47.01, use ObjSA instead.")]
        new public void Objsa(Variable[] variables, double[] lower, double[] upper)
        {
            this.ObjSA(variables, lower, upper);
        }

        /// <summary>
        /// Computes sensitivities for the lower and upper bounds using the Sift algorithm.
        /// </summary>
        /// <param name="variables">Variables on which the sensitivity request is based.</param>
        /// <param name="lblower">Change of the lower bound of the lower bound sensitivity.</param>
        /// <param name="lbupper">Change of the upper bound of the lower bound sensitivity.</param>
        /// <param name="ublower">Change of the lower bound of the upper bound sensitivity.</param>
        /// <param name="ubupper">Change of the upper bound of the upper bound sensitivity.</param>
        /// <remarks>Deprecated since 47.01, use <see cref="Optimizer.Objects.XPRSprob.BndSA(Optimizer.Objects.Variable[], double[], double[], double[], double[])"/> instead.</remarks>
        [Obsolete("Deprecated since 47.01, use BndSA instead.")]
        new public void Bndsa(Variable[] variables, double[] lblower, double[] lbupper, double[] ublower, double[] ubupper)
        {
            this.BndSA(variables, lblower, lbupper, ublower, ubupper);
        }

        /// <summary>
        /// Computes sensitivities for right-hand side ranges using the Sift algorithm.
        /// </summary>
        /// <param name="rows">Inequalities on which the sensitivity request is based.</param>
        /// <param name="lower">Change of the lower bound of the right-hand side range.</param>
        /// <param name="upper">Change of the upper bound of the right-hand side range.</param>
        /// <remarks>Deprecated since 47.01, use <see cref="Optimizer.Objects.XPRSprob.RhsSA(Optimizer.Objects.Inequality[], double[], double[])"/> instead.</remarks>
        [Obsolete("Deprecated since 47.01, use RhsSA instead.")]
        new public void RHSsa(Inequality[] rows, double[] lower, double[] upper)
        {
            this.RhsSA(rows, lower, upper);
        }
        
        /// <summary>
        /// Queries twice: first with no buffer to learn the length, then into a buffer of that
        /// size. The last of the nameLen characters is left out of the returned string.
        /// </summary>
        internal String GetNameSafe(Namespaces ns, int origIndex)
        {
            // obtain storage size
            int nameLen = 0;
            int r0 = DLLImports.XPRSgetnamesafe(this.objPtr, (int)ns, origIndex, null, 0, out nameLen);
            if (r0 != 0)
                throw new XPRSException(String.Format("Failed to get name (error {0})", r0));
            // get name
            char[] nameChars = new char[nameLen];
            r0 = DLLImports.XPRSgetnamesafe(this.objPtr, (int)ns, origIndex, nameChars, nameLen, out nameLen);
            if (r0 != 0)
                throw new XPRSException(String.Format("Failed to get name (error {0})", r0));
            // result
            return new String(nameChars, 0, nameLen-1);
        }
        
        internal bool IsInUse()
        {
            int inuse = 0;
            DLLImports.XPRSisprobinuse(this.objPtr, out inuse);
            return (inuse != 0);
        }

        /// <summary>
        /// A callback wrapper returns the problem that created it. Any other problem is its own top
        /// level.
        /// </summary>
        internal XpressProblem GetTopLevel()
        {
            if (toplevel == null)
                return this;
            else
                return toplevel;
        }
        
        /// <summary>
        /// Constructs a new <code>XpressProblem</code> object, initializes the datastructures and acquires a license.
        /// </summary>
        public XpressProblem()
            : this(null, null)
        {
        }

        /// <summary>
        /// Constructs a new <code>XpressProblem</code> object, initializes the datastructures and acquires a license.
        /// </summary>
        /// <param name="problemName">The name of the problem.</param>
        public XpressProblem(String problemName)
            : this(problemName, null)
        {
        }

        /// <summary>
        /// Constructs a new <code>XpressProblem</code> object, initializes the datastructures and acquires a license.
        /// </summary>
        /// <param name="problemName">The name of the problem.</param>
        /// <param name="licensePath">The path that contains license.dat.</param>
        public XpressProblem(String problemName, String licensePath)
            : base(licensePath)
        {
            this.callbacks = new CallbackAPI(this);
            this.toplevel = null;
            this.generalConstraintHandler = new GeneralConstraintHandler();
            this.rowHandler = new InequalityHandler();
            this.pwlHandler = new PWLHandler();
            this.sosHandler = new SOSHandler();
            this.variableHandler = new VariableHandler();
            // A null or empty name skips SetProbName entirely.
            if (problemName != null && !problemName.Equals(""))
            {
                // If SetProbName throws, the native problem acquired by the base constructor is
                // disposed here, because the caller never receives an object it could dispose. The
                // exception still propagates.
                bool failed = true;
                try
                {
                    this.SetProbName(problemName);
                    failed = false;
                }
                finally
                {
                    if (failed)
                        Dispose();
                }
            }
        }

        /// <summary>
        /// Constructs a new <code>XpressProblem</code> object from a native callback parameter.
        /// </summary>
        /// <param name="callbackProblem">a native handle to a callback parameter.</param>
        /// <param name="toplevel">the problem from the pool for which this problem was made.</param>
        public XpressProblem(IntPtr callbackProblem, XpressProblem toplevel)
            :base(callbackProblem, toplevel)
        {
            // Wraps a native callback problem. No handlers are created, and toplevel links back to
            // the creating problem, which makes IsOriginal false.
            this.callbacks = new CallbackAPI(this);
            this.toplevel = toplevel;
            this.generalConstraintHandler = null;
            this.rowHandler = null;
            this.pwlHandler = null;
            this.sosHandler = null;
            this.variableHandler = null;
        }

        internal override XPRSprob MakeChild(IntPtr childPtr)
        {
            // The child records this problem as its top level, not this.toplevel.
            return new XpressProblem(childPtr, this);
        }

        /// <summary>
        /// Checks whether the receiver is an original problem as opposed to being a presolved version of a problem or being a branch-and-cut callback child.
        /// </summary>
        /// <returns><em>true</em> iff the receiver is an original problem.</returns>
        public bool IsOriginal()
        {
            // A callback wrapper is never original. Otherwise both the 2 and the 4 bits of
            // PresolveState must be clear.
            if (toplevel != null)
                return false;
            else
                return (this.PresolveState & 6) == 0;
        }

        /// <summary>
        /// Adds a local cut in the current subproblem.
        /// </summary>
        /// <param name="cuttype">The user-defined type of the cut.</param>
        /// <param name="cut">The cut to add, as an inequality.</param>
        /// <returns>0 on success, 1 on error.</returns>
        public int AddCut(int cuttype, Inequality.Definition cut)
        {
            // Only the three comparison types can become a cut. Any other row type throws before
            // anything is built.
            switch (cut.Type)
            {
                case RowType.EQ:
                case RowType.GEQ:
                case RowType.LEQ:
                    break;
                default:
                    throw new ArgumentException("cuts must be <=, >= or ==");
            }
            Expression l = cut.Lhs;
            Expression r = cut.Rhs;
            // Both sides must be of degree at most 1. Quadratic or formula terms throw.
            if (l.GetMaxDegree() > 1 || r.GetMaxDegree() > 1)
                throw new ArgumentException("cuts must be linear");
            // The cut is built as Lhs minus Rhs in a single row, with constant terms collected on
            // the right-hand side.
            RowCreator creator = new NoCommitRowCreator(this, 1, 16, false, false);
            bool modified = AddToRow(1.0, l, creator);
            // AddToRow comes before || so that the right-hand side is always added, even when the
            // left already reported a change.
            modified = AddToRow(-1.0, r, creator) || modified;
            // Normalization runs if either side added nonzeros, and always when neither side is a
            // constant expression.
            if (l.GetRTTI() != ExpressionRTTI.Constant && r.GetRTTI() != ExpressionRTTI.Constant)
                modified = true;
            if (modified)
                creator.NormalizeCurrentRow();
            
            // len, the column count, is passed as the capacity of origCoefs and presolvedCoefs.
            var len = Cols;
            var origCoefs = new int[len];
            var presolvedCoefs = new double[len];
            int presolvedLen;
            double presolvedRhs;
            int presolveOutcome;
            // RowType values go to the native layer as single characters, converted via byte.
            var type = (char) (byte) cut.Type;
            // Rewrites the row into presolved form. origCoefs is then passed on as the column
            // indices and presolvedCoefs as the coefficients.
            base.PresolveRow(
                type,
                creator.colinds.GetLength(),
                creator.colinds.GetData(),
                creator.rowcoefs.GetData(),
                creator.rhsvals.GetData()[0],
                len,
                out presolvedLen,
                origCoefs,
                presolvedCoefs,
                out presolvedRhs,
                out presolveOutcome
            );
            // A nonzero outcome is returned unchanged and no cut is added. The caller sees it as a
            // return value, not an exception.
            if (presolveOutcome != 0)
            {
                return presolveOutcome;
            }
            // The start array {0, presolvedLen} describes one row that holds all presolvedLen
            // entries.
            AddCuts(1, new int[]{cuttype}, new char[]{type}, new double[]{presolvedRhs}, new int[]{0, presolvedLen}, origCoefs, presolvedCoefs);
            return 0;
        }
        
        /// <summary>
        /// Adds a global cut to both the current subproblem and the global cutpool.
        /// </summary>
        /// <param name="globallyValid"><em>true</em> iff the cut is globally valid, otherwise it is valid only in the subtree below the current node.</param>
        /// <param name="cut">The cut to add, as an inequality.</param>
        /// <remarks>Adding a local cut with this procedure implicitly makes the cut global, that is, the node is no longer necessary.</remarks>
        public void AddManagedCut(bool globallyValid, Inequality.Definition cut)
        {
            switch (cut.Type)
            {
                case RowType.EQ:
                case RowType.GEQ:
                case RowType.LEQ:
                    break;
                default:
                    throw new ArgumentException("cuts must be <=, >= or ==");
            }
            Expression l = cut.Lhs;
            Expression r = cut.Rhs;
            if (l.GetMaxDegree() > 1 || r.GetMaxDegree() > 1)
                throw new ArgumentException("cuts must be linear");
            RowCreator creator = new NoCommitRowCreator(this, 1, 16, false, false);
            bool modified = AddToRow(1.0, l, creator);
            modified = AddToRow(-1.0, r, creator) || modified;
            if (l.GetRTTI() != ExpressionRTTI.Constant && r.GetRTTI() != ExpressionRTTI.Constant)
                modified = true;
            if (modified)
                creator.NormalizeCurrentRow();
            // Unlike AddCut, the row skips PresolveRow. Column indices stay those from
            // GetIndexForProb for this problem.
            base.AddManagedCuts(globallyValid ? 1 : 0, 1, new char[] { (char)(byte)cut.Type }, creator.rhsvals.GetData(), new int[] { 0, creator.colinds.GetLength() }, creator.colinds.GetData(), creator.rowcoefs.GetData());
        }

        /// <summary>
        /// All cuts are built into one buffer and passed in a single native call. A cut that throws
        /// during building therefore stops the method before any cut is added.
        /// </summary>
        private void AddManagedCuts(bool globallyValid, int sizeHint, IEnumerable<Inequality.Definition> cuts)
        {
            // A size hint of zero or below, which includes an unknown size, falls back to room for
            // 8 rows.
            RowCreator creator = new NoCommitRowCreator(this, sizeHint > 0 ? sizeHint : 8, 16, false, false);
            foreach (Inequality.Definition cut in cuts)
            {
                switch (cut.Type)
                {
                    case RowType.EQ:
                    case RowType.GEQ:
                    case RowType.LEQ:
                        break;
                    default:
                        throw new ArgumentException("cuts must be <=, >= or ==");
                }
                Expression l = cut.Lhs;
                Expression r = cut.Rhs;
                if (l.GetMaxDegree() > 1 || r.GetMaxDegree() > 1)
                    throw new ArgumentException("cuts must be linear");
                // Unlike the single-cut methods, no normalization step is taken per row.
                AddToRow(1.0, l, creator);
                AddToRow(-1.0, r, creator);
                // The type is set after both sides are added and before FinishRow closes the row.
                creator.SetType((char)(byte)cut.Type);
                creator.FinishRow(true);
            }
            base.AddManagedCuts(globallyValid ? 1 : 0, creator.types.GetLength(), creator.types.GetData(), creator.rhsvals.GetData(), creator.start.GetData(), creator.colinds.GetData(), creator.rowcoefs.GetData());
        }

        /// <summary>
        /// Adds an array of global cuts to both the current subproblem and the global cutpool.
        /// </summary>
        /// <param name="globallyValid"><em>true</em> iff the cuts are globally valid, otherwise they are valid only in the subtree below the current node.</param>
        /// <param name="cuts">The cuts to add, as inequalities.</param>
        /// <remarks>Adding local cuts with this procedure implicitly makes the cuts global, that is, the node is no longer necessary.</remarks>
        public void AddManagedCuts(bool globallyValid, IEnumerable<Inequality.Definition> cuts)
        {
            this.AddManagedCuts(globallyValid, Optimizer.Utils.SizeHint(cuts), cuts);
        }
        
        /// <summary>
        /// Adds an array of global cuts to both the current subproblem and the global cutpool.
        /// </summary>
        /// <param name="globallyValid"><em>true</em> iff the cuts are globally valid, otherwise they are valid only in the subtree below the current node.</param>
        /// <param name="cuts">The cuts to add, as inequalities.</param>
        /// <remarks>Adding local cuts with this procedure implicitly makes the cuts global, that is, the node is no longer necessary.</remarks>
        public void AddManagedCuts(bool globallyValid, params Inequality.Definition[] cuts)
        {
            AddManagedCuts(globallyValid, cuts.Length, cuts);
        }

        /// <inheritdoc cref="Optimizer.Objects.XPRSprob.BranchObject" />
        public BranchObject CreateBranchObject()
        {
            IntPtr boptr = IntPtr.Zero;
            if (DLLImports.XPRS_bo_create(out boptr, this.objPtr, 1) != 0)
                throw new XPRSException(this);
            // If the BranchObject constructor throws, the native object is destroyed here. On
            // success the wrapper holds it.
            bool failed = true;
            try
            {
                BranchObject result = new BranchObject(boptr, this);
                failed = false;
                return result;
            }
            finally
            {
                if (failed)
                    DLLImports.XPRS_bo_destroy(boptr);
            }
        }
        
        /// <summary>
        /// Doubles each coefficient in place. AddToRow stores 3*x*y as 1.5 and 3*x*x as 3, and
        /// after this they are passed on as 3 and 6.
        /// </summary>
        static void FixupQObjForExpression(int length, double[] qcoef)
        {
            for (int i = 0; i < length; ++i)
                qcoef[i] *= 2.0;
        }

        /// <summary>
        /// Sets a linear or quadratic objective.
        /// </summary>
        /// <param name="obj">The objective expression.</param>
        public void SetObjective(Expression obj)
        {
            // The objective is extracted before ClearObjective, so an invalid expression throws
            // while the old objective is still in place.
            RowCreator row = ExtractObjective(obj, true);
            ClearObjective();
            bool failed = true;
            try
            {
                if (row.colinds.GetLength() > 0)
                    ChgObj(row.colinds.GetLength(), row.colinds.GetData(), row.rowcoefs.GetData());
                // qind1 can be null, in which case no quadratic part is set.
                if (row.qind1 != null && row.qind1.GetLength() > 0)
                {
                    int length = row.qind1.GetLength();
                    var qcoef = row.qcoef.GetData();
                    FixupQObjForExpression(length, qcoef);
                    ChgMQObj(length, row.qind1.GetData(), row.qind2.GetData(), qcoef);
                }
                failed = false;
            }
            finally
            {
                // A failure after ClearObjective leaves the objective empty. The previous one is
                // not restored.
                if (failed)
                    ClearObjective();
            }
        }
        
        /// <summary>
        /// Sets a linear or quadratic objective and its sense.
        /// </summary>
        /// <param name="obj">The objective expression.</param>
        /// <param name="sense">The sense of the objective.</param>
        public void SetObjective(Expression obj, ObjSense sense)
        {
            bool failed = true;
            try
            {
                // If ChgObjSense fails, the objective just set is cleared.
                SetObjective(obj);
                ChgObjSense(sense);
                failed = false;
            }
            finally
            {
                if (failed)
                    ClearObjective();
            }
        }
        
        /// <summary>
        /// isFirst permits a quadratic expression. Every objective rejects degree above 2 and any
        /// expression that produces formula rows.
        /// </summary>
        RowCreator ExtractObjective(Expression obj, bool isFirst)
        {
            int degree = obj.GetMaxDegree();
            if (degree > 2)
                throw new ArgumentException("cannot add objective with formula");
            if (!isFirst && degree > 1)
                throw new ArgumentException("cannot add quadratic multi-objectives");
            RowCreator row = new RowCreator(this, 1, 128, false, !IsOriginal());
            bool modified = AddToRow(1.0, obj, row);
            if (row.formulaRows != null && row.formulaRows.GetLength() > 0)
                throw new ArgumentException("cannot add objective with formula");
            if (!isFirst && row.qind1 != null && row.qind1.GetLength() > 0)
                throw new ArgumentException("cannot add quadratic multi-objectives");
            if (modified)
                row.NormalizeCurrentRow();
            // The right-hand side holds the constant terms with the sign flip applied by AddToRow.
            // Only a nonzero value is moved onto column -1, so a zero constant adds no column -1
            // entry.
            double constant = row.rhsvals.GetData()[0];
            if (constant != 0.0)
                row.AddNonzero(-1, constant);
            return row;
        }

        /// <summary>
        /// Adds a linear or quadratic objective.
        /// </summary>
        /// <param name="obj">The objective expression.</param>
        /// <param name="priority">Priority of the objective.</param>
        /// <param name="weight">Weight of the objective in the convexified objective.</param>
        public void AddObjective(Expression obj, int priority, double weight)
        {
            // Only the linear part is passed. ExtractObjective has already rejected quadratic
            // expressions for additional objectives.
            RowCreator row = ExtractObjective(obj, false);
            AddObj(row.colinds.GetLength(), row.colinds.GetData(), row.rowcoefs.GetData(), priority, weight);
        }

        /// <summary>
        /// Sets a linear or quadratic objective with a given index.
        /// </summary>
        /// <param name="idx">The 0-based index of the objective.</param>
        /// <param name="obj">The objective expression.</param>
        /// <param name="priority">Priority of the objective.</param>
        /// <param name="weight">Weight of the objective in the convexified objective.</param>
        /// <param name="abstol">Absolute tolerance of the objective.</param>
        /// <param name="reltol">Relative tolerance of the objective.</param>
        /// <remarks><em>idx</em> must be the index of an existing additional objective or the next additional objective to be added.</remarks>
        public void SetObjective(int idx, Expression obj, int priority, double weight, double abstol, double reltol)
        {
            // Negative indices are rejected. An idx at or beyond Objectives is treated as
            // appending.
            if (idx < 0)
                throw new ArgumentException("negative objective index");
            // Holds one slot for column -1 plus one per column; with zero coefficients these clear
            // an objective's linear part and constant. For 3 columns the arrays become linind {-1,
            // 0, 1, 2} and lincoef {0, 0, 0, 0}.
            int[] linind = new int[Cols + 1];
            double[] lincoef = new double[linind.Length];
            int nObjs = Objectives;
            bool appending = idx >= nObjs;
            int origPriority = 0;
            double origWeight = 0.0;
            double origAbsTol = 0.0;
            double origRelTol = 0.0;
            // The current controls are read only for an existing objective or idx 0, so the
            // rollback below can restore them.
            if (!appending || idx == 0)
            {
                origPriority = GetObjIntControl(idx, ObjControl.Priority);
                origWeight = GetObjDblControl(idx, ObjControl.Weight);
                origAbsTol = GetObjDblControl(idx, ObjControl.AbsTol);
                origRelTol = GetObjDblControl(idx, ObjControl.RelTol);
            }
            bool failed = true;
            // Objective 0 goes through SetObjective, so it alone may be quadratic. A failure
            // inside that call has already cleared the objective and leaves the controls
            // untouched.
            if (idx == 0)
            {
                SetObjective(obj);
                try
                {
                    SetObjIntControl(0, ObjControl.Priority, priority);
                    SetObjDblControl(0, ObjControl.Weight, weight);
                    SetObjDblControl(0, ObjControl.AbsTol, abstol);
                    SetObjDblControl(0, ObjControl.RelTol, reltol);
                    failed = false;
                }
                finally
                {
                    // The rollback calls native functions directly and ignores their return codes,
                    // so none of them throws over the exception in flight. It zeroes the linear
                    // coefficients and constant, deletes the quadratic matrix of row -1 and
                    // restores the controls, but does not restore the previous expression.
                    if (failed)
                    {
                        linind[0] = -1;
                        for (int i = 1; i < linind.Length; ++i)
                            linind[i] = i-1;
                        DLLImports.XPRSchgobj_witharraysizes(objPtr, linind.Length, linind, linind.Length, lincoef, lincoef.Length);
                        DLLImports.XPRSdelqmatrix(objPtr, -1);
                        DLLImports.XPRSsetobjintcontrol(objPtr, 0, (int)ObjControl.Priority, origPriority);
                        DLLImports.XPRSsetobjdblcontrol(objPtr, 0, (int)ObjControl.Weight, origWeight);
                        DLLImports.XPRSsetobjdblcontrol(objPtr, 0, (int)ObjControl.AbsTol, origAbsTol);
                        DLLImports.XPRSsetobjdblcontrol(objPtr, 0, (int)ObjControl.RelTol, origRelTol);
                    }
                }
            }
            else
            {
                RowCreator row = ExtractObjective(obj, false);
                // An existing objective is zeroed first, so coefficients of columns missing from
                // the new expression do not remain.
                if (!appending)
                {
                    linind[0] = -1;
                    for (int i = 1; i < linind.Length; ++i)
                        linind[i] = i-1;
                    ChgObjN(idx, linind.Length, linind, lincoef);
                }
                ChgObjN(idx, row.colinds.GetLength(), row.colinds.GetData(), row.rowcoefs.GetData());
                try
                {
                    SetObjIntControl(idx, ObjControl.Priority, priority);
                    SetObjDblControl(idx, ObjControl.Weight, weight);
                    SetObjDblControl(idx, ObjControl.AbsTol, abstol);
                    SetObjDblControl(idx, ObjControl.RelTol, reltol);
                    failed = false;
                }
                finally
                {
                    if (failed)
                    {
                        // Objectives are deleted from idx down to nObjs. With idx == nObjs that is
                        // only the one just appended.
                        if (appending)
                        {
                            while (idx >= nObjs)
                                DLLImports.XPRSdelobj(objPtr, idx--);
                        }
                        else
                        {
                            // An existing objective is left zeroed, with its previous controls
                            // restored.
                            DLLImports.XPRSchgobjn_witharraysizes(objPtr, idx, linind.Length, linind, linind.Length, lincoef, lincoef.Length);
                            DLLImports.XPRSsetobjintcontrol(objPtr, idx, (int)ObjControl.Priority, origPriority);
                            DLLImports.XPRSsetobjdblcontrol(objPtr, idx, (int)ObjControl.Weight, origWeight);
                            DLLImports.XPRSsetobjdblcontrol(objPtr, idx, (int)ObjControl.AbsTol, origAbsTol);
                            DLLImports.XPRSsetobjdblcontrol(objPtr, idx, (int)ObjControl.RelTol, origRelTol);
                        }
                    }
                }
            }
        }

        /// <inheritdoc />
        public void NlpSetInitVal(IDictionary<Variable, double> values)
        {
            int[] cols = new int[values.Count];
            double[] vals = new double[values.Count];
            int i = 0;
            foreach (KeyValuePair<Variable, double> kvp in values)
            {
                cols[i] = kvp.Key.GetIndexForProb(this);
                vals[i] = kvp.Value;
                ++i;
            }
            // Dictionary order is unspecified. The columns are sorted ascending, and each value
            // moves with its column.
            InternalUtils.SortParallelArrays(cols, vals, 0, cols.Length);
            NlpSetInitVal(cols.Length, cols, vals);
        }
        
        /// <inheritdoc />
        public void NlpSetInitVal(Variable[] variables, double[] values)
        {
            // Values are passed in the caller's order, unsorted, once the lengths match.
            if (variables.Length != values.Length)
                throw new ArgumentException("arrays variables and values have different length");
            int n = variables.Length;
            int[] cols = new int[n];
            for (int i = 0; i < n; ++i)
                cols[i] = variables[i].GetIndexForProb(this);
            NlpSetInitVal(n, cols, values);
        }
        
        /// <summary>
        /// Appends factor * expr to the row as left-hand-side nonzeros and moves constants to the
        /// right-hand side with the opposite sign. For example, factor 1 on x + 3 followed by
        /// factor -1 on y + 5 gives x - y with right-hand side -3 + 5 = 2. Returns true when the
        /// degree-1 or degree-2 path ran, false for a degree-0 constant, and otherwise whatever
        /// Extract returns.
        /// </summary>
        internal bool AddToRow(double factor, Expression expr, RowCreator creator)
        {
            ExpressionRTTI rtti = expr.GetRTTI();
            // These expression kinds write themselves into the row, whatever their degree.
            if (rtti == ExpressionRTTI.Constant || rtti == ExpressionRTTI.Formula || rtti == ExpressionRTTI.MetaBinary || rtti == ExpressionRTTI.BinaryMin || rtti == ExpressionRTTI.BinaryMax || rtti == ExpressionRTTI.MetaAbs)
                return expr.Extract(factor, creator);
            int deg = expr.GetMaxDegree();
            switch (deg)
            {
                case 0:
                    // constant
                    creator.AddRhs(-factor * expr.GetConstantView());
                    return false;
                case 1:
                    // linear
                    foreach (LinCoef lc in expr.GetLinearView())
                    {
                        if (LinQuadUtils.IsConstant(lc.Variable))
                            creator.AddRhs(-factor * lc.Coefficient);
                        else
                            creator.AddNonzero(lc.Variable.GetIndexForProb(this), factor * lc.Coefficient);
                    }
                    return true;
                case 2:
                    // quadratic at best
                    foreach (QuadCoef qc in expr.GetQuadView())
                    {
                        Variable first = qc.Var1;
                        Variable second = qc.Var2;
                        if (LinQuadUtils.IsConstant(first, second))
                            creator.AddRhs(-factor * qc.Coefficient);
                        else if (LinQuadUtils.IsLinear(first, second))
                            creator.AddNonzero(first.GetIndexForProb(this), factor * qc.Coefficient);
                        else
                        {
                            int firstIdx = first.GetIndexForProb(this);
                            int secondIdx = second.GetIndexForProb(this);
                            // An off-diagonal product keeps half its coefficient and a square
                            // keeps all of it: 4*x*y gives 2 at (x, y), and 4*x*x gives 4 at (x,
                            // x).
                            creator.AddNonzero(firstIdx, secondIdx, (firstIdx != secondIdx ? 0.5 : 1.0) * factor * qc.Coefficient);
                        }
                    }
                    return true;
                default:
                    // formulae
                    return expr.Extract(factor, creator);
            }
        }

        private static int[] ToIndexArray<T>(XpressProblem prob, T[] indices) where T : IIndex
        {
            // A null array gives an empty result instead of an exception.
            if (indices == null)
                return new int[0];
            return ToIndexArray<T>(indices.Length, prob, indices);
        }
        
        /// <summary>
        /// Converts the first len entries, so len must not exceed indices.Length.
        /// </summary>
        private static int[] ToIndexArray<T>(int len, XpressProblem prob, T[] indices) where T : IIndex
        {
            if (indices == null)
                return new int[0];
            var result = new int[len];
            for (int i = 0; i < len; ++i)
                result[i] = indices[i].GetIndexForProb(prob);
            return result;
        }

        private static int[] ToIndexArray<T>(XpressProblem prob, IEnumerable<T> indices, int indicesLength) where T : IIndex
        {
            // A nonnegative length is taken as exact: more elements than that throw, and fewer
            // leave trailing zeros. A negative length means the size is unknown, and the list path
            // is used.
            if (indicesLength >= 0)
            {
                int[] locIdx = new int[indicesLength];
                int i = 0;
                foreach (T value in indices)
                    locIdx[i++] = value.GetIndexForProb(prob);
                return locIdx;
            }
            else
            {
                List<int> locIdx = new List<int>();
                foreach (T value in indices)
                    locIdx.Add(value.GetIndexForProb(prob));
                return locIdx.ToArray();
            }
        }
        
        private static int[] ToIndexArray<T>(XpressProblem prob, IEnumerable<T> indices) where T : IIndex
        {
            return ToIndexArray<T>(prob, indices, Optimizer.Utils.SizeHint(indices));
        }

        /// <summary>
        /// With includeMinMax the result starts with the smallest and largest index, followed by
        /// all indices in order. Indices 5, 2, 7 give {2, 7, 5, 2, 7}, and no objects give {0, 0}.
        /// objsSize follows the same rule as in ToIndexArray.
        /// </summary>
        private static int[] GetIndicesForProb<I>(XpressProblem prob, IEnumerable<I> objs, int objsSize, bool includeMinMax) where I : IIndex
        {
            if (objsSize >= 0)
            {
                int metaSize = includeMinMax ? 2 : 0;
                int[] colind = new int[objsSize + metaSize];
                int imin = 0, imax = 0;
                int i = 0;
                foreach (I obj in objs)
                {
                    int ind = obj.GetIndexForProb(prob);
                    colind[metaSize+i] = ind;
                    if (i == 0)
                    {
                        imin = ind;
                        imax = ind;
                    }
                    else
                    {
                        if (ind < imin)
                            imin = ind;
                        if (ind > imax)
                            imax = ind;
                    }
                    ++i;
                }
                if (includeMinMax)
                {
                    colind[0] = imin;
                    colind[1] = imax;
                }
                return colind;
            }
            else
            {
                var colind = new List<int>();
                if (includeMinMax)
                {
                    colind.Add(0);
                    colind.Add(0);
                }
                {
                    int imin = 0, imax = 0;
                    int i = 0;
                    foreach (I obj in objs)
                    {
                        int ind = obj.GetIndexForProb(prob);
                        if (i == 0)
                        {
                            imin = ind;
                            imax = ind;
                        }
                        else
                        {
                            if (ind < imin)
                                imin = ind;
                            if (ind > imax)
                                imax = ind;
                        }
                        ++i;
                        colind.Add(ind);
                    }
                    if (includeMinMax)
                    {
                        colind[0] = imin;
                        colind[1] = imax;
                    }
                    return colind.ToArray();
                }
            }
        }

        private static int[] GetIndicesForProb<I>(XpressProblem prob, IEnumerable<I> objs, int objsSize) where I : IIndex
        {
            return GetIndicesForProb<I>(prob, objs, objsSize, true);
        }

        private static int[] GetIndicesForProb<I>(XpressProblem prob, IEnumerable<I> objs, bool includeMinMax) where I : IIndex
        {
            return GetIndicesForProb<I>(prob, objs, Optimizer.Utils.SizeHint(objs), includeMinMax);
        }

        private static int[] GetIndicesForProb<I>(XpressProblem prob, IEnumerable<I> objs) where I : IIndex
        {
            return GetIndicesForProb<I>(prob, objs, Optimizer.Utils.SizeHint(objs), true);
        }

        /// <summary>
        /// Returns the left-hand side of a constraint as an expression.
        /// </summary>
        /// <param name="row">Index of the unpresolved constraint.</param>
        /// <returns>an Expression representing the linear constraint, quadratic constraint or generic constraint in the original problem.</returns>
        /// <remarks>Only works for the original problem.</remarks>
        public Expression GetLhsExpression(int row)
        {
            // Works only on an original problem. Callback wrappers and presolved states throw.
            if (!IsOriginal())
                throw new CannotPerformOperationException("cannot fetch left-hand side as Expression from callback or for presolved model");

            // LINEAR
            int[] linRowStart = new int[2];
            int[] linColIdx = new int[0];
            double[] linCoef = new double[0];
            int linLen;
            // Each matrix is read twice: first with zero capacity to learn the entry count, then
            // into arrays of that size.
            base.GetRows(linRowStart, null, null, 0, out linLen, row, row);
            if (linLen > 0)
            {
                linColIdx = new int[linLen];
                linCoef = new double[linLen];
                GetRows(linRowStart, linColIdx, linCoef, linLen, out linLen, row, row);
            }
            
            // QUADRATIC
            int n = Cols;
            int[] quadRowStart = new int[n+1];
            int[] quadColIdx = new int[0];
            double[] quadCoef = new double[0];
            int quadLen;
            // Reads this row's quadratic matrix over columns 0 to n-1, so quadRowStart needs n+1
            // entries.
            GetQRowQMatrix(row, quadRowStart, quadColIdx, quadCoef, 0, out quadLen, 0, n-1);
            if (quadLen > 0)
            {
                quadColIdx = new int[quadLen];
                quadCoef = new double[quadLen];
                GetQRowQMatrix(row, quadRowStart, quadColIdx, quadCoef, quadLen, out quadLen, 0, n-1);
            }
            
            Expression expr = null;
            if (quadLen > 0)
            {
                QuadExpression qexpr = QuadExpression.Create();
                for (int i = 0; i < n; ++i)
                {
                    Variable vi = VariableForIndex(i);
                    for (int j = quadRowStart[i]; j < quadRowStart[i+1]; ++j)
                    {
                        // Off-diagonal entries are doubled back into expression coefficients,
                        // matching the halving in AddToRow. An entry of 1.5 at (x, y) becomes
                        // 3*x*y.
                        double coef = (quadColIdx[j] == i ? 1.0 : 2.0);
                        qexpr.AddTerm(vi, VariableForIndex(quadColIdx[j]), coef * quadCoef[j]);
                    }
                }
                // Linear terms join the quadratic expression, so a row that has both comes back as
                // one QuadExpression.
                if (linLen > 0)
                {
                    for (int i = 0; i < linLen; ++i)
                        qexpr.AddTerm(VariableForIndex(linColIdx[i]), linCoef[i]);
                }
                expr = qexpr;
            }
            else if (linLen > 0)
            {
                LinExpression lin = LinExpression.Create();
                for (int i = 0; i < linLen; ++i)
                    lin.AddTerm(VariableForIndex(linColIdx[i]), linCoef[i]);
                expr = lin;
            }

            linRowStart = null;
            linColIdx = null;
            linCoef = null;
            quadRowStart = null;
            quadColIdx = null;
            quadCoef = null;

            // NONLINEAR
            int nlLen;
            NlpGetFormula(row, 1, 0, out nlLen, null, null);
            // A formula of one token or fewer counts as none. A row with no terms at all comes
            // back as the constant 0.
            if (nlLen > 1)
            {
                int[] nlTypes = new int[nlLen];
                double[] nlValues = new double[nlLen];
                NlpGetFormula(row, 1, nlLen, out nlLen, nlTypes, nlValues);
                Expression formula = FormulaExpression.Parse(this, nlTypes, nlValues);
                // The cast to object makes this a reference test, bypassing any == overload on
                // Expression.
                if ((object)expr == null)
                    return formula;
                else
                    return new BinaryExpression(formula, BinaryExpression.Operator.Plus, expr);
            }
            else if ((object)expr == null)
                return new ConstantExpression(0.0);
            else
                return expr;
        }
        
        private void CheckOperation(String operation, String clazz)
        {
            if (!IsOriginal())
                throw new CannotPerformOperationException(operation, clazz);
        }

        /// <summary>
        /// Sets a formula for a generic non-linear constraint.
        /// </summary>
        /// <param name="row">Index of the constraint.</param>
        /// <param name="formula">The new formula. Any previous formula is discarded.</param>
        public void SetFormula(int row, FormulaExpression formula)
        {
            var creator = new NoCommitRowCreator(this, 1, 16, false, false);
            formula.Extract(creator);
            // A 0 / 0.0 token pair is appended after extraction, and CopyOfRange(1) leaves out the
            // entry at index 0 of both buffers.
            creator.formulaType.Append(0);
            creator.formulaValue.Append(0.0);
            NlpChgFormula(row, 1, creator.formulaType.CopyOfRange(1), creator.formulaValue.CopyOfRange(1));
        }

        /// <summary>
        /// Sets a formula for a generic non-linear constraint.
        /// </summary>
        /// <param name="ieq">A non-linear constraint.</param>
        /// <param name="formula">The new formula. Any previous formula is discarded.</param>
        public void SetFormula(Inequality ieq, FormulaExpression formula)
        {
            SetFormula(ieq.GetIndexForProb(this), formula);
        }

        /// <summary>
        /// Creates a new constraint creator. This methods is used to create classes that wrap XpressProblem and gather instance data
        /// about generic constraints and provide a method for each constraint supported by Optimizer.
        /// </summary>
        /// <returns>New constraint creator.</returns>
        protected ConstraintCreator MakeConstraintCreator()
        {
            return MakeConstraintCreator(true);
        }
        
        /// <summary>
        /// Creates a new constraint creator. This methods is used to create classes that wrap XpressProblem and gather instance data
        /// about generic constraints and provide a method for each constraint supported by Optimizer.
        /// </summary>
        /// <param name="hasNames">Whether to preserve the name of constraints and variables on addition to the problem.
        /// Setting to false for large problems can save a significant amount of memory.</param>
        /// <returns>New constraint creator.</returns>
        protected ConstraintCreator MakeConstraintCreator(bool hasNames)
        {
            // The third argument is true exactly when this problem is not original.
            if (IsOriginal())
                return new ConstraintCreator(this, hasNames, false);
            else
                return new ConstraintCreator(this, hasNames, true);
        }

        /// <inheritdoc/>
        public void AddConstraints<C>(int count1, int count2, Func<int, int, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            // All constraints go into one creator and are committed together. Any exception,
            // whether from makeConstraint, Create or Commit, calls Undo before it propagates.
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                for (int i = 0; i < count1; ++i)
                    for (int j = 0; j < count2; ++j)
                        makeConstraint(i, j).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }
        
        /// <inheritdoc/>
        public void AddConstraints<K1, K2, C>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, Func<K1, K2, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                // iterable2 is enumerated again for each element of iterable1, so it must yield
                // the same elements every time.
                foreach (K1 i in iterable1)
                    foreach (K2 j in iterable2)
                        makeConstraint(i, j).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }
        
        /// <inheritdoc/>
        [Obsolete("Obsolete since version 44.00, use the overload that takes System.Collections.Generic.IEnumerable arguments")]
        public void AddConstraints<K1, K2, C>(K1[] array1, K2[] array2, Func<K1, K2, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                foreach (K1 i in array1)
                    foreach (K2 j in array2)
                        makeConstraint(i, j).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }
    
        /// <inheritdoc/>
        public void AddConstraints<C>(int count1, int count2, int count3, Func<int, int, int, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                // The last index varies fastest. A zero or negative count adds no constraints, but
                // Commit still runs.
                for (int i = 0; i < count1; ++i)
                    for (int j = 0; j < count2; ++j)
                        for (int k = 0; k < count3; ++k)
                            makeConstraint(i, j, k).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }
        
        /// <inheritdoc/>
        public void AddConstraints<K1, K2, K3, C>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, Func<K1, K2, K3, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                // Each inner iterable is enumerated once per combination of the outer ones and
                // must repeat its elements each time.
                foreach (K1 i in iterable1)
                    foreach (K2 j in iterable2)
                        foreach (K3 k in iterable3)
                            makeConstraint(i, j, k).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }

        /// <inheritdoc/>
        [Obsolete("Obsolete since version 44.00, use the overload that takes System.Collections.Generic.IEnumerable arguments")]
        public void AddConstraints<K1, K2, K3, C>(K1[] array1, K2[] array2, K3[] array3, Func<K1, K2, K3, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                foreach (K1 i in array1)
                    foreach (K2 j in array2)
                        foreach (K3 k in array3)
                            makeConstraint(i, j, k).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }
    
        /// <inheritdoc/>
        public void AddConstraints<C>(int count1, int count2, int count3, int count4, Func<int, int, int, int, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                for (int i = 0; i < count1; ++i)
                    for (int j = 0; j < count2; ++j)
                        for (int k = 0; k < count3; ++k)
                            for (int l = 0; l < count4; ++l)
                                makeConstraint(i, j, k, l).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }
        
        /// <inheritdoc/>
        public void AddConstraints<K1, K2, K3, K4, C>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, Func<K1, K2, K3, K4, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                foreach (K1 i in iterable1)
                    foreach (K2 j in iterable2)
                        foreach (K3 k in iterable3)
                            foreach (K4 l in iterable4)
                                makeConstraint(i, j, k, l).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }

        /// <inheritdoc/>
        [Obsolete("Obsolete since version 44.00, use the overload that takes System.Collections.Generic.IEnumerable arguments")]
        public void AddConstraints<K1, K2, K3, K4, C>(K1[] array1, K2[] array2, K3[] array3, K4[] array4, Func<K1, K2, K3, K4, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                foreach (K1 i in array1)
                    foreach (K2 j in array2)
                        foreach (K3 k in array3)
                            foreach (K4 l in array4)
                                makeConstraint(i, j, k, l).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }

        /// <inheritdoc/>
        public void AddConstraints<C>(int count1, int count2, int count3, int count4, int count5, Function5<int, int, int, int, int, ConstraintDefinition<C>> makeConstraint) where C : IIndex
        {
            ConstraintCreator creator = MakeConstraintCreator();
            bool failed = true;
            try
            {
                for (int i = 0; i < count1; ++i)
                    for (int j = 0; j < count2; ++j)
                        for (int k = 0; k < count3; ++k)
                            for (int l = 0; l < count4; ++l)
                                for (int m = 0; m < count5; ++m)
                                    makeConstraint(i, j, k, l, m).Create(creator);
                creator.Commit();
                failed = false;
            }
            finally
            {
                if (failed)
                    creator.Undo();
            }
        }
    }
}
