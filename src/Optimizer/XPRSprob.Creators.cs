/*
 * Buffers model columns, linear rows, quadratic row terms, formulas, piecewise-linear constraints,
 * general constraints and ordered sets in growable arrays, and uploads each kind to the problem in
 * batches. Rows, columns and the other constraint kinds each keep the first index they were given
 * at construction and count what they have committed, so Undo can delete exactly the committed
 * items by index. Each Add call appends to the buffers and then calls ConditionalCommit, which
 * uploads once a size threshold is reached; Commit uploads unconditionally and resets the buffers
 * even if an upload throws. The GetSol-style wrappers at the top size output arrays from the
 * problem's row and column counts and ask the underlying call for just one output by passing null
 * for the rest.
 */
using System;
using System.Threading;

using Optimizer;
using Optimizer.Objects;

namespace Optimizer
{
///<summary>
///Contains XPRSprob object with direct mapping of most constants.
///This class is not intended for customer use.
///</summary>
public partial class XPRSprob : XPRSobject, System.ICloneable
{
    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 41.00, will be removed in a future release, use one of <c>getSolution()</c>, <c>getCallbackSolution()</c>, <c>getSlacks()</c>, <c>getCallbackSlacks()</c>, <c>getRedCosts()</c>, <c>getCallbackRedCosts()</c>, <c>getDuals()</c>, <c>getCallbackDuals()</c> instead.")] // Use GetSol for full functionality
    public double[] GetSolX() { // old demo API
        // Sized by OriginalCols rather than Cols; only x is requested and the other three outputs
        // are passed as null.
        double[] x = new double[OriginalCols]; GetSol(x,null,null,null); return x;
    }

    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 41.00, will be removed in a future release, use one of <c>getSolution()</c>, <c>getCallbackSolution()</c>, <c>getSlacks()</c>, <c>getCallbackSlacks()</c>, <c>getRedCosts()</c>, <c>getCallbackRedCosts()</c>, <c>getDuals()</c>, <c>getCallbackDuals()</c> instead.")] // Use GetSol for full functionality
    public double[] GetSolSlack() { // old demo API
        // One slack per row of the problem as originally loaded, so the array length is
        // OriginalRows.
        double[] slack = new double[OriginalRows]; GetSol(null,slack,null,null); return slack;
    }

    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 41.00, will be removed in a future release, use one of <c>getSolution()</c>, <c>getCallbackSolution()</c>, <c>getSlacks()</c>, <c>getCallbackSlacks()</c>, <c>getRedCosts()</c>, <c>getCallbackRedCosts()</c>, <c>getDuals()</c>, <c>getCallbackDuals()</c> instead.")] // Use GetSol for full functionality
    public double[] GetSolDuals() { // old demo API
        // Duals are per row, so this allocates OriginalRows entries; the other outputs are null.
        double[] duals = new double[OriginalRows]; GetSol(null,null,duals,null); return duals;
    }

    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 41.00, will be removed in a future release, use one of <c>getSolution()</c>, <c>getCallbackSolution()</c>, <c>getSlacks()</c>, <c>getCallbackSlacks()</c>, <c>getRedCosts()</c>, <c>getCallbackRedCosts()</c>, <c>getDuals()</c>, <c>getCallbackDuals()</c> instead.")] // Use GetSol for full functionality
    public double[] GetSolDjs() { // old demo API
        // Reduced costs are per column, so the array has OriginalCols entries.
        double[] djs = new double[OriginalCols]; GetSol(null,null,null,djs); return djs;
    }

    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 41.00, will be removed in a future release.")]
    public Solution GetSol() {
        // Fills all four arrays of the Solution in one call instead of four separate ones.
        Solution ret = new Solution(OriginalRows, OriginalCols, true);
        GetSol(ret.x, ret.slack, ret.duals, ret.djs); return ret;
    }

    /// <summary>Demo API</summary>
    public double[] GetPresolveSolX() { // old demo API
        // Unlike the GetSol wrappers, the presolve variants size their arrays from the current
        // Cols and Rows counts, not the original ones.
        double[] x = new double[Cols]; GetPresolveSol(x,null,null,null); return x;
    }

    /// <summary>Demo API</summary>
    public double[] GetPresolveSolSlack() { // old demo API
        // Slack array sized by the current Rows count to match GetPresolveSol.
        double[] slack = new double[Rows]; GetPresolveSol(null,slack,null,null); return slack;
    }

    /// <summary>Demo API</summary>
    public double[] GetPresolveSolDuals() { // old demo API
        // Duals sized by the current Rows count.
        double[] duals = new double[Rows]; GetPresolveSol(null,null,duals,null); return duals;
    }

    /// <summary>Demo API</summary>
    public double[] GetPresolveSolDjs() { // old demo API
        // Reduced costs sized by the current Cols count.
        double[] djs = new double[Cols]; GetPresolveSol(null,null,null,djs); return djs;
    }

    /// <summary>Demo API</summary>
    public Solution GetPresolveSol() {
        // Solution sized with Rows and Cols, matching the presolve wrappers above.
        Solution ret = new Solution(Rows, Cols, true);
        GetPresolveSol(ret.x, ret.slack, ret.duals, ret.djs); return ret;
    }

    /// <summary>Demo API</summary>
    public double[] GetLpSolX() {
        // Same pattern as GetSolX, sized by OriginalCols and calling GetLpSol.
        double[] x = new double[OriginalCols]; GetLpSol(x,null,null,null); return x;
    }

    /// <summary>Demo API</summary>
    public double[] GetLpSolSlack() {
        // Per-row slack values, OriginalRows entries.
        double[] slack = new double[OriginalRows]; GetLpSol(null,slack,null,null); return slack;
    }

    /// <summary>Demo API</summary>
    public double[] GetLpSolDuals() {
        // Per-row duals, OriginalRows entries.
        double[] duals = new double[OriginalRows]; GetLpSol(null,null,duals,null); return duals;
    }

    /// <summary>Demo API</summary>
    public double[] GetLpSolDjs() {
        // Per-column reduced costs, OriginalCols entries.
        double[] djs = new double[OriginalCols]; GetLpSol(null,null,null,djs); return djs;
    }

    /// <summary>Demo API</summary>
    public Solution GetLpSol() {
        // One call fills all four arrays of the returned Solution.
        Solution ret = new Solution(OriginalRows, OriginalCols, true);
        GetLpSol(ret.x, ret.slack, ret.duals, ret.djs); return ret;
    }

    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 44.00, will be removed in a future release, use one of <c>getSolution()</c>, <c>getCallbackSolution()</c>, <c>getSlacks()</c>, <c>getCallbackSlacks()</c> instead.")]
    public double[] GetMipSolX() { // Since version 44.00, will be removed in a future release
        // The MIP call takes only x and slack, so there are no dual or reduced-cost variants here.
        double[] x = new double[OriginalCols]; GetMipSol(x,null); return x; // Use GetSol for full functionality
    }

    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 44.00, will be removed in a future release, use one of <c>getSolution()</c>, <c>getCallbackSolution()</c>, <c>getSlacks()</c>, <c>getCallbackSlacks()</c> instead.")] // Since version 44.00, will be removed in a future release
    public double[] GetMipSolSlack() { // Use GetSol for full functionality
        // Only the slack output is requested; x is passed as null.
        double[] slack = new double[OriginalRows]; GetMipSol(null,slack); return slack;
    }

    /// <summary>Demo API</summary>
    [Obsolete("Deprecated since 44.00, will be removed in a future release.")] // Since version 44.00, will be removed in a future release
    public Solution GetMipSol() {
        // Passes false as the third Solution argument, unlike the LP and barrier variants, and
        // fills only x and slack.
        Solution ret = new Solution(OriginalRows, OriginalCols, false);
        GetMipSol(ret.x, ret.slack); return ret;
    }

    /// <summary>Barrier demo API</summary>
    public double[] GetLastBarSolX() {
        // The out value from GetLastBarSol is required by its signature but discarded here.
        double[] x = new double[OriginalCols]; int lastiter; GetLastBarSol(x,null,null,null,out lastiter); return x;
    }

    /// <summary>Barrier demo API</summary>
    public double[] GetLastBarSolSlack() {
        // Slack from the last barrier iterate, OriginalRows entries; the out value is ignored.
        double[] slack = new double[OriginalRows]; int lastiter; GetLastBarSol(null,slack,null,null,out lastiter); return slack;
    }

    /// <summary>Barrier demo API</summary>
    public double[] GetLastBarSolDuals() {
        // Duals from the last barrier iterate; the out value is ignored.
        double[] duals = new double[OriginalRows]; int lastiter;GetLastBarSol(null,null,duals,null,out lastiter); return duals;
    }

    /// <summary>Barrier demo API</summary>
    public double[] GetLastBarSolDjs() {
        // Reduced costs from the last barrier iterate; the out value is ignored.
        double[] djs = new double[OriginalCols]; int lastiter; GetLastBarSol(null,null,null,djs,out lastiter); return djs;
    }

    /// <summary>Barrier demo API</summary>
    public StatusSolution GetLastBarSol() {
        // Unlike the single-array variants, this keeps the out value and stores it in the result's
        // status field.
        StatusSolution ret = new StatusSolution(OriginalRows, OriginalCols, true);
        // The out parameter is written into a local first because a field of ret is assigned after
        // the call.
        int status; GetLastBarSol(ret.x, ret.slack, ret.duals, ret.djs, out status); ret.status = status; return ret;
    }

    #region Support functions

    /// <summary>Row type for less-than-or-equal constraints.</summary>
    public static readonly char LEQ = 'L';
    /// <summary>Row type for greater-than-or-equal constraints.</summary>
    public static readonly char GEQ = 'G';
    /// <summary>Row type for equality constraints.</summary>
    public static readonly char EQ = 'E';

    #endregion

#region Extra classes
    // static map function invokers to convert Function objects to function delegates
    internal static readonly MapFunctionDelegate MapFunctionDispatcher = new MapFunctionDelegate(MapFunctionDispatch);
    /// <summary>
    /// Each dispatcher is one shared delegate instance created when the class is initialised, so
    /// every caller passes the same object rather than a new delegate per call.
    /// </summary>
    internal static readonly VecMapFunctionDelegate VecMapFunctionDispatcher = new VecMapFunctionDelegate(VecMapFunctionDispatch);
    internal static readonly MultiMapFunctionDelegate MultiMapFunctionDispatcher = new MultiMapFunctionDelegate(MultiMapFunctionDispatch);
    internal static readonly MapDeltaFunctionDelegate MapDeltaFunctionDispatcher = new MapDeltaFunctionDelegate(MapDeltaFunctionDispatch);
    internal static readonly VecMapDeltaFunctionDelegate VecMapDeltaFunctionDispatcher = new VecMapDeltaFunctionDelegate(VecMapDeltaFunctionDispatch);
    internal static readonly MultiMapDeltaFunctionDelegate MultiMapDeltaFunctionDispatcher = new MultiMapDeltaFunctionDelegate(MultiMapDeltaFunctionDispatch);

    /// <summary>
    /// Class to process columns created in bulk. Commits the columns to the matrix
    /// if the list to process becomes long enough.
    /// </summary>
    /// <remarks>Not intended for use by end-user applications.</remarks>
    protected sealed class ColumnCreator
    {
        /// <summary>Index of the first column to be added to the model using this ColumnCreator.</summary>
        public readonly int firstCol;
        /// <summary>
        /// Runs ahead of firstCol+created, because it also counts columns still buffered and not
        /// yet uploaded.
        /// </summary>
        int nextCol; // Index that will be assigned to the next column to be added
        /// <summary>
        /// Bumped only after AddCols succeeds, so Undo never tries to delete columns that never
        /// reached the problem.
        /// </summary>
        internal int created; // Number of columns added via this ColumnCreator
        /// <summary>
        /// Parallel buffers, one entry per buffered column, uploaded together by Commit.
        /// </summary>
        ExtendableDoubleArray lbs, ubs, limits;
        ExtendableTypeArray types;
        ExtendableArray<String> names;
        ExtendableIntArray indices;
        /// <summary>
        /// Bit set of FLAG_* values saying which optional arrays hold a non-default entry and must
        /// be passed to the problem.
        /// </summary>
        int flags;
        /// <summary>
        /// Allocated lazily by AppendNondef the first time a typed column needs an explicit bound.
        /// </summary>
        ExtendableIntArray nondefIdx; // Indices of columns with non-default bounds
        ExtendableTypeArray nondefBounds; // Types of bound changes for non-default bounds
        ExtendableDoubleArray nondefVals; // Bounds for non-default bounds

        /// <summary>Sets up a ColumnCreator starting at the problem's current number of columns.</summary>
        public ColumnCreator(XPRSprob prob, int initialSize, bool hasNames)
        {
            // The new columns will be appended after those already in the problem, so the first
            // index is the current column count.
            firstCol = prob.Cols; nextCol = firstCol;
            created = 0;
            // Clamped to at least 1 so every buffer starts with nonzero capacity even if 0 or a
            // negative size is given.
            int itemCount = Math.Max(initialSize, 1);
            lbs = new ExtendableDoubleArray(new double[itemCount]); ubs = new ExtendableDoubleArray(new double[itemCount]);
            types = new ExtendableTypeArray(new Char[itemCount]); limits = new ExtendableDoubleArray(new double[itemCount]);
            // Names are buffered only when requested; null here disables all name handling in
            // Commit and AddColumn.
            names = hasNames ? new ExtendableArray<String>(new String[itemCount]) : null;
            indices = new ExtendableIntArray(new int[itemCount]);
            flags = 0; nondefIdx = null; nondefBounds = null; nondefVals = null;
        }
        /// <summary>Finishes up the addition of a column, updating internal data structures.</summary>
        public void FinishColumn(XPRSprob prob)
        {
            // Records the index of the column just appended, then advances nextCol for the next
            // one.
            indices.Append(nextCol++);
            // Lets a large batch be uploaded before the buffers grow further.
            ConditionalCommit(prob);
        }
        /// <summary>Allows the ColumnCreator to upload some of its data to the problem, if needed.</summary>
        public void ConditionalCommit(XPRSprob prob) { if (lbs.GetLength() >= 1<<20 && lbs.GetLength() >= lbs.GetCapacity()) { Commit(prob); } }
        /// <summary>Uploads all columns defined so far to the problem.</summary>
        public void Commit(XPRSprob prob)
        {
            // An empty buffer is a no-op, so Commit can be called repeatedly.
            if (lbs.GetLength() > 0) {
                try {
                    // Columns are added with no matrix entries; bound arrays are passed only if
                    // some column had a non-default value, otherwise null lets the problem use its
                    // defaults.
                    prob.AddCols(lbs.GetLength(), 0, null, null, null, null,
                                 (flags & FLAG_LB) != 0 ? lbs.GetData() : null, (flags & FLAG_UB) != 0 ? ubs.GetData() : null);
                    // Counted right after AddCols so that a later failure in type or name changes
                    // still leaves these columns known to Undo.
                    created += lbs.GetLength();
                    // Indices of the buffered columns, consecutive from the first buffered one;
                    // reused for type, limit and name changes.
                    int[] indat = indices.GetData();
                    if ((flags & FLAG_TYPE) != 0) {
                        // Types are sent for every buffered column, including 'C' ones, once any
                        // column in the batch is non-continuous.
                        prob.ChgColType(types.GetLength(), indat, types.GetData());
                        // Explicit bounds for typed columns are only applied inside this branch;
                        // AddColumn sets FLAG_TYPE whenever it records one, so none are skipped.
                        if (nondefIdx != null && nondefIdx.GetLength() > 0) {
                            prob.ChgBounds(nondefIdx.GetLength(), nondefIdx.GetData(), nondefBounds.GetData(), nondefVals.GetData());
                        }
                    }
                    if ((flags & FLAG_LIMIT) != 0) {
                        // Limits are sent for all buffered columns once any of them is nonzero.
                        prob.ChgGlbLimit(limits.GetLength(), indat, limits.GetData());
                    }
                    if (names != null && (flags & FLAG_NAME) != 0) {
                        // The count nextCol-indat[0] equals the number of buffered columns because
                        // buffered indices run consecutively up to nextCol-1.
                        prob.AddNamesWithNull(Namespaces.Column, indat[0], nextCol-indat[0], names.GetData());
                    }
                }
                finally {
                    // Runs even when an upload throws, so a failed batch is dropped rather than
                    // retried on the next Commit.
                    lbs.Reset(); ubs.Reset(); types.Reset(); limits.Reset();
                    if (names != null) { names.Reset(); }
                    indices.Reset();
                    if (nondefIdx != null) { nondefIdx.Reset(); nondefBounds.Reset(); nondefVals.Reset(); }
                    flags = 0;
                }
            }
        }
        /// <summary>
        /// Queues a single bound change (idx, 'L' or 'U', value) to be applied after the column
        /// types are set.
        /// </summary>
        void AppendNondef(int idx, Char type, double value)
        {
            // The three buffers are created together, so checking one is enough.
            if (nondefIdx == null) {
                nondefIdx = new ExtendableIntArray(new int[8]); nondefBounds = new ExtendableTypeArray(new char[8]);
                nondefVals = new ExtendableDoubleArray(new double[8]);
            }
            nondefIdx.Append(idx); nondefBounds.Append(type); nondefVals.Append(value);
        }
        ///<summary>Adds a column to the ColumnCreator.</summary>
        public int AddColumn(XPRSprob prob, double lb, double ub, Char type, double limit, string name)
        {
            // Each default (lower bound 0, upper bound of 1e+20 or more) leaves its flag clear;
            // one non-default value makes the whole array be uploaded.
            lbs.Append(lb); flags |= lb != 0 ? FLAG_LB : 0;
            ubs.Append(ub); flags |= ub < 1e+20 ? FLAG_UB : 0;
            types.Append(type);
            // Continuous columns ('C') need no type change; any other type turns on FLAG_TYPE for
            // the batch.
            if (type != 'C') {
                flags |= FLAG_TYPE;
                switch (type) {
                case 'B' :
                    // An infinite upper bound on a binary column is read as 1 for the checks
                    // below, so no 'U' change is queued for it.
                    if (ub == Double.PositiveInfinity) ub = 1;
                    // Rejects bounds outside [0,1], e.g. lb=-1 or ub=2, by throwing before
                    // anything is appended to the bound-change buffers.
                    if (lb < 0 || lb > 1 || ub < 0 || ub > 1)
                        throw new ArgumentException("bounds for binary variables cannot be outside [0,1]");
                    // Fractional binary bounds are rounded inward: lb=0.3 becomes a lower bound of
                    // 1, ub=0.7 an upper bound of 0.
                    if (lb != 0) { AppendNondef(nextCol, 'L', System.Math.Ceiling(lb)); }
                    if (ub != 1) { AppendNondef(nextCol, 'U', System.Math.Floor(ub)); }
                    break;
                case 'S' :
                    // For type 'S' a nonzero lower bound is queued unrounded.
                    if (lb != 0) AppendNondef(nextCol, 'L', lb);
                    break;
                case 'R' :
                    // For type 'R' a nonzero lower bound is rounded up, e.g. 2.5 becomes 3.
                    if (lb != 0) { AppendNondef(nextCol, 'L', System.Math.Ceiling(lb)); }
                    break;
                }
            }
            limits.Append(limit); flags |= limit != 0 ? FLAG_LIMIT : 0;
            if (names != null)
            {
                // A null name adds a null slot, keeping names aligned with columns; a non-null one
                // makes names be uploaded for the whole batch.
                names.Append(name); flags |= name != null ? FLAG_NAME : 0;
            }
            FinishColumn(prob);
            // FinishColumn has already advanced nextCol, so nextCol-1 is the index of the column
            // just added.
            return nextCol-1;
        }

        /// <summary>Removes all columns created through this ColumnCreator from the problem.</summary>
        public void Undo(XPRSprob prob)
        {
            // Only committed columns are deleted; columns still in the buffers were never added to
            // the problem.
            if (created > 0)
            {
                int[] temp = new int[128];
                int tempCount = 0;
                // Deletes from the highest index down in batches of 128; e.g. firstCol=10,
                // created=300 gives batches 309..182, 181..54 and 53..10.
                for (int i = firstCol+created-1; i >= firstCol; i--)
                {
                    temp[tempCount++] = i;
                    if (tempCount == temp.Length)
                    {
                        prob.DelCols(tempCount, temp);
                        tempCount = 0;
                    }
                }
                // Flushes the last partial batch, 44 indices in the example above.
                if (tempCount > 0)
                {
                    prob.DelCols(tempCount, temp);
                }
            }
        }
        /// <summary>
        /// Distinct bits so they can be combined in flags.
        /// </summary>
        static readonly int FLAG_LB = 1, FLAG_UB = 2, FLAG_NAME = 4, FLAG_TYPE = 8, FLAG_LIMIT=16;
    }

		///<summary>Class for creating constraints efficiently.</summary>
    public sealed class ConstraintCreator : RowCreator
    {
        /// <summary>Sets the initial number of inequalities used in ConstraintCreator</summary>
        /// <param name="newValue">Initial capacity of inequalities; must be at least 1.</param>
        /// <returns>Previous number of initial inequalities.</returns>
        public static int SetInitialInequalities(int newValue) { int old=initialInequalities; initialInequalities = Math.Max(1, newValue); return old; }

        /// <summary>Sets the initial number of nonzeros used in ConstraintCreator</summary>
        /// <param name="newValue">Number of initial nonzeros; must be at least 1.</param>
        /// <returns>Previous number of initial nonzeros.</returns>
        public static int SetInitialNonzeros(int newValue) { int old=initialNonzeros; initialNonzeros = Math.Max(1, newValue); return old; }

        /// <summary>
        /// Shared by every ConstraintCreator built with the default constructor; changing them
        /// affects only creators built afterwards.
        /// </summary>
        static int initialInequalities = 16;
        static int initialNonzeros = 32;

        // Helper class to manage PWL constraints
        sealed class PWLData
        {
            /// <summary>
            /// Index the first piecewise-linear constraint created here will get, taken from the
            /// problem's count at construction.
            /// </summary>
            public readonly int firstPWL;
            /// <summary>
            /// created counts committed constraints and drives Undo.
            /// </summary>
            public int nextPWL, created;
            /// <summary>
            /// start[k] is the offset of the k-th buffered constraint's points in xvals and yvals.
            /// </summary>
            public ExtendableIntArray arguments, resultants, start;
            public ExtendableDoubleArray xvals, yvals;
            public ExtendableArray<String> names;
            /// <summary>
            /// Set when any buffered name is non-null, so names are uploaded only when there is at
            /// least one.
            /// </summary>
            bool anyName;

            public PWLData(XPRSprob xprob, bool hasNames)
            {
                // The helper is created lazily, so firstPWL reflects the problem's count at the
                // first AddPWL call, not at creator construction.
                firstPWL = xprob.PwlCons; nextPWL = firstPWL; created = 0;
                arguments = new ExtendableIntArray(new int[8]);
                resultants = new ExtendableIntArray(new int[8]);
                start = new ExtendableIntArray(new int[8]);
                xvals = new ExtendableDoubleArray(new double[8]);
                yvals = new ExtendableDoubleArray(new double[8]);
                names = hasNames ? new ExtendableArray<String>(new String[8]) : null;
                anyName = false;
            }

            public void AddPWL(int argument, int resultant, double[] xval, double[] yval, String name)
            {
                arguments.Append(argument); resultants.Append(resultant);
                // The offset is taken before appending the points; e.g. a 3-point and then a
                // 4-point function give start [0,3] and 7 points in total.
                start.Append(xvals.GetLength());
                xvals.Append(xval); yvals.Append(yval);
                if (names != null) {
                    if (name != null) { anyName = true; }
                    // Null names are kept as placeholders so names stay aligned with constraints.
                    names.Append(name);
                }
            }

            public void Commit(XPRSprob xprob)
            {
                // Nothing buffered means nothing to upload.
                if (start.GetLength() == 0) { return; }
                int oldCreated = created;
                xprob.AddPwlCons(start.GetLength(), xvals.GetLength(), arguments.GetData(), resultants.GetData(), start.GetData(), xvals.GetData(), yvals.GetData());
                created += start.GetLength();
                // Names start at firstPWL plus the count committed before this batch, so
                // successive batches get consecutive indices.
                if (anyName) { xprob.AddNamesWithNull(Namespaces.PwlCons, firstPWL+oldCreated, created-oldCreated, names.GetData()); }
                // Buffers are cleared only after a successful upload; if AddPwlCons throws they
                // keep their contents.
                arguments.Reset(); resultants.Reset(); start.Reset(); xvals.Reset(); yvals.Reset();
                if (names != null) { names.Reset(); }
                anyName = false;
            }

            public void Undo(XPRSprob xprob)
            {
                // Reuses the start buffer as scratch for indices, with its current capacity as the
                // batch size so no growth is needed; its buffered offsets are discarded.
                start.SetLength(start.GetCapacity()); int temp = start.GetCapacity(); start.Reset();
                for (int j = 0; j < created; j++)
                {
                    // Indices are deleted in ascending order from firstPWL.
                    start.Append(firstPWL + j);
                    if (start.GetLength() == temp) { xprob.DelPwlCons(start.GetLength(), start.GetData()); start.Reset(); }
                }
                // Deletes the last partial batch.
                if (start.GetLength() > 0) { xprob.DelPwlCons(start.GetLength(), start.GetData()); }
            }
        }

        private PWLData pwl;


        // Helper class to manage general constraints
        sealed class GenConsData
        {
            /// <summary>
            /// Index the first general constraint created here will get; like the other helpers it
            /// is read when the helper is first needed.
            /// </summary>
            public readonly int firstCon;
            internal int created;
            /// <summary>
            /// colstart and valstart give each constraint's offset into colinds and values
            /// respectively; the two lists can differ in length.
            /// </summary>
            internal ExtendableIntArray colstart;
            internal ExtendableIntArray valstart;
            internal ExtendableIntArray resultants;
            internal ExtendableArray<GenConsType> types;
            internal ExtendableIntArray colinds;
            internal ExtendableDoubleArray values;
            internal ExtendableArray<String> names;
            /// <summary>
            /// True when any buffered name is non-null.
            /// </summary>
            bool nameCached;

            public GenConsData(XPRSprob prob, bool hasNames)
            {
                firstCon = prob.GenCons;
                created = 0;
                colstart = new ExtendableIntArray(new int[8]);
                valstart = new ExtendableIntArray(new int[8]);
                resultants = new ExtendableIntArray(new int[8]);
                types = new ExtendableArray<GenConsType> (new GenConsType[8]);
                colinds = new ExtendableIntArray(new int[8]);
                values = new ExtendableDoubleArray(new double[8]);
                names = hasNames ? new ExtendableArray<String>(new String[8]) : null;
                nameCached = false;
            }

            public void Commit(XPRSprob xprob)
            {
                // Nothing buffered means nothing to upload.
                if (types.GetLength() < 1) return;
                xprob.AddGenCons(types.GetLength(), colinds.GetLength(), values.GetLength(),
                                 types.GetData(), resultants.GetData(), colstart.GetData(),
                                 colinds.GetData(), valstart.GetData(), values.GetData());
                // Captured before updating created so the name range starts at the first
                // constraint of this batch.
                int oldCreated = created;
                created += types.GetLength();
                if (nameCached) {
                    xprob.AddNamesWithNull(Namespaces.GenCons, firstCon + oldCreated, created-oldCreated, names.GetData());
                    names.Reset(); nameCached = false;
                }
                if (names != null) { names.Reset(); }
                types.Reset(); resultants.Reset(); colstart.Reset(); valstart.Reset(); colinds.Reset(); values.Reset();
            }

            public void AddGeneralConstraint(int resultant, GenConsType type, int[] colind, double[] value, String name)
            {
                // Offsets are recorded before appending, so a constraint with null colind or value
                // gets an empty span in that list.
                colstart.Append(colinds.GetLength());
                valstart.Append(values.GetLength());
                resultants.Append(resultant);
                types.Append(type);
                if (colind != null) { colinds.Append(colind); }
                if (value != null) { values.Append(value); }
                if (names != null) { if (name != null) { nameCached = true; } names.Append(name); }
            }

            public void Undo(XPRSprob xprob)
            {
                if (created > 0)
                {
                    ExtendableIntArray starts = colstart;
                    // Reuses colstart as scratch, with its capacity as the batch size; its
                    // buffered offsets are discarded.
                    starts.SetLength(starts.GetCapacity()); int temp = starts.GetCapacity(); starts.Reset();
                    for (int j = 0; j < created; j++)
                    {
                        // Committed constraints occupy firstCon to firstCon+created-1.
                        starts.Append(firstCon + j);
                        if (starts.GetLength() == temp) { xprob.DelGenCons(starts.GetLength(), starts.GetData()); starts.Reset();}
                    }
                    if (starts.GetLength() > 0) { xprob.DelGenCons(starts.GetLength(), starts.GetData()); }
                }
            }

            /// <summary>
            /// Uses whichever of the column-index and value lists is longer; e.g. 40 indices and 10
            /// values against a threshold of 32 triggers a commit.
            /// </summary>
            public bool ShouldCommit(int threshold) { return System.Math.Max(colinds.GetLength(), values.GetLength()) >= threshold; }
        }

        private GenConsData gencons;


        // Helper class to manage Ordered sets
        sealed class SetData
        {
            readonly int firstSet;
            int setsAdded;
            ExtendableIntArray start;
            /// <summary>
            /// Each set's type is stored as the char value of its SetType.
            /// </summary>
            ExtendableTypeArray types; // 1: type '1' set, 2: type '2' set
            ExtendableIntArray sosElems;
            ExtendableDoubleArray sosWeights;
            ExtendableArray<String> names;
            bool nameCached;

            public SetData(XPRSprob prob, bool hasNames)
            {
                // setsAdded counts committed sets and is used for both naming and Undo.
                firstSet = prob.Sets; setsAdded = 0;
                start = new ExtendableIntArray(new int[8]);
                types = new ExtendableTypeArray(new char[8]);
                sosElems = new ExtendableIntArray(new int[8]);
                sosWeights = new ExtendableDoubleArray(new double[8]);
                names = hasNames ? new ExtendableArray<String>(new String[8]) : null;
                nameCached = false;
            }

            public void AddSet(SetType type, int[] elements, double[] weights, String name)
            {
                // Offset of this set's first element in sosElems.
                start.Append(sosElems.GetLength());
                types.Append((Char)type);
                sosElems.Append(elements);
                if (weights == null) {
                    // Without weights the elements get 1, 2, ..., n in order; e.g. three elements
                    // get weights 1, 2 and 3.
                    for (int i = 1; i <= elements.Length; i++) { sosWeights.Append(i); }
                } else {
                    sosWeights.Append(weights);
                } 
                if (names != null) { if (name != null) { nameCached = true; } names.Append(name); }
            }

            /// <summary>
            /// Total number of buffered set elements across all sets, compared with the nonzero
            /// threshold.
            /// </summary>
            public int GetNZs() { return sosElems.GetLength(); }

            public void Commit(XPRSprob xprob)
            {
                // Nothing buffered means nothing to upload.
                if (start.GetLength() < 1) return;
                int oldAdded = setsAdded;
                xprob.AddSets(start.GetLength(), sosElems.GetLength(), types.GetData(), start.GetData(), sosElems.GetData(), sosWeights.GetData());
                setsAdded += start.GetLength();
                // Names for this batch start at firstSet plus the sets committed earlier.
                if (nameCached) { xprob.AddNamesWithNull(Namespaces.Set, firstSet + oldAdded, setsAdded-oldAdded, names.GetData()); }
                start.Reset(); types.Reset(); sosElems.Reset(); sosWeights.Reset();
                if (names != null) { names.Reset(); }
                nameCached = false;
            }

            public void Undo(XPRSprob xprob)
            {
                // Reuses start as scratch for set indices, in batches of its capacity; its
                // buffered offsets are discarded.
                start.SetLength(start.GetCapacity()); int temp = start.GetCapacity(); start.Reset();
                for (int j = 0; j < setsAdded; j++)
                {
                    start.Append(firstSet + j);
                    if (start.GetLength() == temp) { xprob.DelSets(start.GetLength(), start.GetData()); start.Reset(); }
                }
                if (start.GetLength() > 0) { xprob.DelSets(start.GetLength(), start.GetData()); }
            }
        }

        private SetData setData;

        ///<summary>Constructor with default sizing.</summary>
        public ConstraintCreator(XPRSprob prob, bool hasNames, bool errorIfVariables) : base(prob, initialInequalities, initialNonzeros, hasNames, errorIfVariables) {
            // The helpers are created on first use, so creators that only add linear rows never
            // allocate them.
            pwl = null; gencons = null; setData = null;
        }

        ///<summary>Constructor with specified size.</summary>
        public ConstraintCreator(XPRSprob prob, int initialRowsSize, int initialNzsSize, bool hasNames, bool errorIfVariables) : base(prob, initialRowsSize, initialNzsSize, hasNames, errorIfVariables) {
            // Same lazy initialisation as the default-sized constructor.
            pwl = null; gencons = null; setData = null;
        }

        /// <summary>Undoes all constraint additions.</summary>
        public override void Undo()
        {
            // Linear rows are deleted first, then piecewise-linear constraints, general
            // constraints and sets, each by their own recorded index range.
            base.Undo(); // remove regular linear constraints
            if (pwl != null) { pwl.Undo(prob); }
            if (gencons != null) { gencons.Undo(prob); }
            if (setData != null) { setData.Undo(prob); }
        }
        /// <summary>Commits added constraints to the model if there are at least nonzeroThreshold
        /// nonzeros in the constraint matrix.</summary>
        public override void ConditionalCommit() {
            // Reaching the threshold in any helper uploads everything, rows included; helpers
            // compare with >= while the base row check uses >.
            if ((gencons != null && gencons.ShouldCommit(RowCreator.nonzeroThreshold)) ||
                (setData != null && setData.GetNZs() >= RowCreator.nonzeroThreshold) ||
                (pwl != null && pwl.xvals.GetLength() >= RowCreator.nonzeroThreshold)) { Commit(); }
            else { base.ConditionalCommit(); }
        }
        /// <summary>Commits added constraints to the model.</summary>
        public override void Commit() {
            // Rows are uploaded before the other constraint kinds, each of which then uploads its
            // own buffer.
            base.Commit();
            if (pwl != null) { pwl.Commit(prob); }
            if (gencons != null) { gencons.Commit(prob); }
            if (setData != null) { setData.Commit(prob); }
        }

        ///<summary>Adds a piecewise-linear constraint to the model.
        ///The corresponding constraint is
        ///resultant = pwl(argument), where pwl is built from
        ///the given vectors of X- and Y-coordinates relative to its vertices.</summary>
        public void AddPWL(int argument, int resultant, double[] xval, double[] yval, string name)
        {
            // Names are kept for piecewise-linear constraints exactly when the row creator keeps
            // names.
            if (pwl == null) { pwl = new PWLData(prob, names != null); }
            // The constraint is buffered and may be uploaded by the ConditionalCommit that
            // follows.
            pwl.AddPWL(argument,resultant,xval,yval,name);
            ConditionalCommit();
        }

        /// <summary>Adds a general constraint to the model.</summary>
        public void AddGeneralConstraint(int resultant, GenConsType type, int[] colind, double[] value, String name)
        {
            // Created on first use with the same name setting as the rows.
            if (gencons == null) { gencons = new GenConsData(prob, names != null); }
            gencons.AddGeneralConstraint(resultant,type,colind,value,name);
            ConditionalCommit();
        }

        /// <summary>Adds a special ordered set to the model.</summary>
        public void AddSet(SetType type, int[] elems, double[] weight, String name)
        {
            // Created on first use with the same name setting as the rows.
            if (setData == null) { setData = new SetData(prob, names != null); }
            setData.AddSet(type, elems, weight, name);
            ConditionalCommit();
        }
    }

    ///<summary>Class with row data definition functions, subclassed by ConstraintCreator.</summary>
    public partial class RowCreator : IPostfixExtractor
    {
        /// <summary>
        /// When true, CheckForVariables throws instead of allowing a reference to variables.
        /// </summary>
        internal readonly bool errorIfVariables;

        /// <summary>The underlying problem underlying the constraint creator.</summary>
        public readonly XPRSprob prob;
        /// <summary>Number of the first row shaped by this RowCreator</summary>
        public readonly int firstRow;
        /// <summary>
        /// Index the next finished row will get; includes rows still buffered.
        /// </summary>
        int nextInequality;

        /// <summary>Number of regular constraints created via this RowCreator</summary>
        public int created;
        
        /// <summary>
        /// Row offsets into colinds and rowcoefs, with one more entry than finished rows: the last
        /// entry is where the current row begins.
        /// </summary>
        public ExtendableIntArray start;
        /// <summary>
        /// rngvals, rhsvals and names keep one extra trailing slot for the row being built; it is
        /// pre-seeded and filled before the row is finished.
        /// </summary>
        internal ExtendableDoubleArray rngvals;
        public ExtendableDoubleArray rowcoefs;
        public ExtendableIntArray colinds;
        public ExtendableTypeArray types;
        public ExtendableDoubleArray rhsvals;
        internal ExtendableArray<String> names;

        /// <summary>
        /// Row indices of buffered rows; kept only when names are, since it is used only to locate
        /// where names start.
        /// </summary>
        internal ExtendableIntArray indices;

        /// <summary>
        /// Quadratic terms (row-local index pairs and coefficient); null until a quadratic term is
        /// added.
        /// </summary>
        public ExtendableIntArray qind1, qind2;
        public ExtendableDoubleArray qcoef;
        protected int flags;

        /// <summary>
        /// Formula buffers, null unless formulas are used; formulaStart gives each formula row's
        /// offset into formulaType and formulaValue.
        /// </summary>
        public ExtendableIntArray formulaRows;
        public ExtendableIntArray formulaStart;
        public ExtendableIntArray formulaType;
        public ExtendableDoubleArray formulaValue;

        /// <summary>
        /// formulasInCurrentRow counts formulas added to the row being built and is reset by
        /// FinishRow.
        /// </summary>
        int formulasStarted;
        int formulasInCurrentRow;

        ///<summary>Constructor with explicit sizing.</summary>
        public RowCreator(XPRSprob prob, int initialInequalitiesSize, int initialNzsSize, bool hasNames, bool errorIfVariables)
        {
            this.prob = prob;
            // New rows are appended after the existing ones, so the first index is the current row
            // count.
            firstRow = prob.Rows;
            nextInequality = firstRow;
            created = 0;
            this.errorIfVariables = errorIfVariables;
            // One more slot than rows because start always holds a leading 0 plus one end offset
            // per row.
            start = new ExtendableIntArray(new int[initialInequalitiesSize+1]);
            rngvals = new ExtendableDoubleArray(new double[initialInequalitiesSize]);
            rowcoefs = new ExtendableDoubleArray(new double[initialNzsSize]);
            colinds = new ExtendableIntArray(new int[initialNzsSize]);
            types = new ExtendableTypeArray(new char[initialInequalitiesSize]);
            rhsvals = new ExtendableDoubleArray(new double[initialInequalitiesSize]);
            names = hasNames ? new ExtendableArray<String>(new String[initialInequalitiesSize]) : null;
            qind1 = null; qind2 = null; qcoef = null;
            flags = 0;
            formulaRows = null; formulaStart = null; formulaType = null; formulaValue = null;
            formulasStarted = 0;
            formulasInCurrentRow = 0;
            indices = (hasNames) ? new ExtendableIntArray(new int[initialInequalitiesSize]) : null;
            // Seeds the state for the first row: its start offset 0 and blank rhs, range and name
            // slots to be filled while it is defined.
            start.Append(0);
            rhsvals.Append(0);
            rngvals.Append(0);
            if (names != null) { names.Append((string)null); }
        }

        /// <exception cref="XPRSprob.CannotReferenceVariablesException">Thrown when <c>errorIfVariables</c> property of this <c>RowCreator</c> is set to <c>true</c>.</exception>
        public void CheckForVariables()
        {
            // Lets callers refuse expressions that reference variables, e.g. when only constant
            // data is allowed.
            if (errorIfVariables)
                throw new CannotReferenceVariablesException();
        }

        /// <summary>Brings the row last declared via this ConstraintCreator into the standard form expected by the Optimizer library (consolidate coefficients, sort by column index).</summary>
        public void NormalizeCurrentRow()
        {
            // The current row's entries start at the last recorded offset and run to the end of
            // rowcoefs.
            int lb = start.GetData()[start.GetLength()-1];
            int len = rowcoefs.GetLength()-lb;
            // A row with zero or one entry is already in normal form.
            if (len > 1)
            {
                int[] cind1 = colinds.GetData();
                double[] coef = rowcoefs.GetData();
                // Sorts column indices and coefficients together within the current row only.
                InternalUtils.SortParallelArrays(cind1, coef, lb, len);
                // Duplicates are merged by summing; e.g. columns [5,2,5] with coefficients [1,3,4]
                // become [2,5] with [3,5]; merged coefficients that sum to zero are kept.
                int last = int.MinValue, w = lb;
                for (int i = lb; i < lb+len; i++)
                {
                    int cur = cind1[i];
                    if (cur != last)
                    { cind1[w] = cur; coef[w++] = coef[i]; last = cur; }
                    else
                    { coef[w-1] += coef[i]; }
                }
                // Trims both lists to the merged length w.
                colinds.SetLength(w);
                rowcoefs.SetLength(w);
            }
            // The quadratic buffers are normalised from index 0, since ConditionalCommit uploads
            // after any row that has quadratic terms, so they hold only the current row's terms.
            if (qind1 != null)
            {
                len = qind1.GetLength();
                if (len > 1)
                {
                    int[] inda = qind1.GetData();
                    int[] indb = qind2.GetData();
                    double[] coef = qcoef.GetData();
                    // Sorts by the index pair and merges repeated pairs by adding their
                    // coefficients.
                    InternalUtils.SortParallelArrays(inda, indb, coef, 0, len);
                    int lasta = int.MinValue, lastb = int.MinValue, w=0;
                    for (int i = 0; i < len; i++)
                    {
                        int curr1 = inda[i], curr2 = indb[i];
                        if (curr1 != lasta || curr2 != lastb)
                        {
                            inda[w] = curr1; indb[w] = curr2; coef[w++] = coef[i]; lasta = curr1; lastb = curr2;
                        }
                        else
                        {
                            coef[w-1] += coef[i];
                        }
                    }
                    // Trims all three quadratic lists to the merged length.
                    qind1.SetLength(w);
                    qind2.SetLength(w);
                    qcoef.SetLength(w);
                }
            }
        }

        /// <summary>Brings the row last declared via this ConstraintCreator into a standard form and commits it to the model.</summary>
        public void FinishRow(bool normalize)
        {
            // Normalisation is optional; without it, duplicate column indices reach AddRows
            // unmerged.
            if (normalize) { NormalizeCurrentRow(); }
            if (indices != null) { indices.Append(nextInequality); }
            nextInequality++;
            // Closes the current row by recording its end offset, which is also the start of the
            // next row.
            start.Append(rowcoefs.GetLength());
            // Seeds the next row's rhs, range and name slots so they can be filled before it is
            // finished.
            rhsvals.Append(0);
            rngvals.Append(0);
            if (names != null) { names.Append((string)null); }
            if (formulaStart != null)
            {
                // Rows with no formulas add nothing to the formula buffers.
                if (formulasInCurrentRow > 0)
                {
                    // With more than one formula in the row an ADD operator is appended; with
                    // exactly one, the row's entry in formulaStart is advanced by one instead.
                    if (formulasInCurrentRow > 1)
                    { formulaType.Append((int)NlFormulaOperator.ADD); formulaValue.Append(36); }
                    else { formulaStart.GetData()[formulaRows.GetLength()-1]++; }
                    // Each formula row ends with END_EXPRESSION, and the next formula row starts
                    // at the current formulaType length.
                    formulaType.Append((int)NlFormulaOperator.END_EXPRESSION); formulaValue.Append(0); formulaStart.Append(formulaType.GetLength());
                }
            }
            formulasInCurrentRow = 0;
            // Every finished row is a chance to upload, so the buffers stay bounded.
            ConditionalCommit();
        }

        /// <summary>Sets the minimum number of nonzero coefficient triples needed to trigger an upload of the matrix to the model.</summary>
        /// <param name="threshold">The new threshold. Must be nonnegative.</param>
        /// <returns>The old threshold.</returns>
        public static int SetNonzeroThreshold(int threshold)
        {
            // The threshold is static and shared by all row creators; negative values are ignored
            // and the old value is still returned.
            int old = nonzeroThreshold;
            if (threshold >= 0) { nonzeroThreshold = threshold; }
            return old;
        }

        /// <summary>Commits additions to constraint matrix to the underlying problem if there are enough nonzeros to do so.</summary>
        public virtual void ConditionalCommit() {
            // Uploads when more than the threshold of coefficients or formula tokens are buffered,
            // e.g. 33 coefficients with a threshold of 32, and always when quadratic terms exist.
            if (rowcoefs.GetLength() > nonzeroThreshold ||
                (formulaType != null && formulaType.GetLength() > nonzeroThreshold) ||
                (qind1 != null && qind1.GetLength() > 0)) { Commit(); }
        }

        /// <summary>Commits all additions to the constraint matrix to the underlying problem.</summary>
        public virtual void Commit()
        {
            // Only finished rows are counted; the current row's pre-seeded slot is not uploaded.
            if (types.GetLength() > 0)
            {
                int qind1base = -1;
                try
                {
                    // Quadratic terms belong to the last buffered row; e.g. with 100 rows in the
                    // problem and 3 buffered rows they go to row 102.
                    if (qind1 != null && qind1.GetLength() > 0) { qind1base = prob.Rows + types.GetLength() - 1; }
                    // Ranges are passed only if some row set FLAG_RANGE; otherwise null.
                    prob.AddRows(types.GetLength(), rowcoefs.GetLength(), types.GetData(), rhsvals.GetData(), (flags & FLAG_RANGE) != 0 ? rngvals.GetData() : null,
                                 start.GetData(), colinds.GetData(), rowcoefs.GetData());
                    // Counted only after AddRows succeeds, so Undo covers only rows that reached
                    // the problem.
                    created += types.GetLength();
                    if (names != null && (flags & FLAG_NAME) != 0)
                    {
                        int[] dat = indices.GetData();
                        // Names start at the first buffered row, and nextInequality-dat[0] is the
                        // number of buffered rows.
                        prob.AddNamesWithNull(Namespaces.Row, dat[0], nextInequality-dat[0], names.GetData());
                    }
                    if (qind1base >= 0) { prob.AddQMatrix(qind1base, qind1.GetLength(), qind1.GetData(), qind2.GetData(), qcoef.GetData()); }
                    // Formulas are added after the rows they refer to exist in the problem.
                    if (formulaRows != null && formulaRows.GetLength() > 0) { prob.NlpAddFormulas(formulaRows.GetLength(), formulaRows.GetData(), formulaStart.GetData(), 1, formulaType.GetData(), formulaValue.GetData()); }
                }
                finally
                {
                    // Runs even when an upload throws, so a failed batch is discarded rather than
                    // retried.
                    start.Reset();
                    rngvals.Reset();
                    rowcoefs.Reset();
                    colinds.Reset();
                    types.Reset();
                    rhsvals.Reset();
                    if (names != null) { names.Reset(); }
                    if (indices != null) { indices.Reset(); }
                    // Re-seeds the sentinel start offset and the next row's blank slots, as the
                    // constructor does.
                    start.Append(0);
                    rhsvals.Append(0);
                    rngvals.Append(0);
                    if (names != null) { names.Append((string)null); }
                    // Quadratic buffers are cleared only when they held terms, which is when
                    // qind1base was set.
                    if (qind1base >= 0)
                    { qind1.Reset(); qind2.Reset(); qcoef.Reset(); }
                    if (formulaRows != null)
                    {
                        // formulaStart gets a leading 0 again so the next formula row starts at
                        // offset 0.
                        formulaRows.Reset(); formulaStart.Reset(); formulaStart.Append(0); formulaType.Reset(); formulaValue.Reset();
                    }
                    // No optional array is needed until a new row sets a flag again.
                    flags = 0;
                }
            }
        }
    }

#endregion
}

}
