using System;
using System.Collections.Generic;
using Optimizer.Functional;
using Optimizer.Maps;

namespace Optimizer.Objects
{
    public partial class XpressProblem : XPRSprob
    {
        // This field is set when the object is used in a callback.  The
        // toplevel problem will be a reference to the primal problem that
        // the callback is working on, and is used to resolve the indices of
        // the original variables.

        /// <summary>
        /// The constant <code>NULL_VARIABLE</code> is returned from a callback function,
        /// and signifies that no branching on a variable should be performed.
        /// This object cannot be used for anything else.
        /// </summary>
        public static readonly Variable NULL_VARIABLE = new Variable(null, -1, NULL_VARIABLE_INDEX);
        /// <summary>
        /// NULL_VARIABLE is declared first but can still use this value in its initializer. A const
        /// is a compile-time value, so the order of static field initialization does not affect it.
        /// </summary>
        internal const int NULL_VARIABLE_INDEX = -2;

        private static double[] getValuesSolution(XPRSprob prob, int first, int last)
        {
            // Math.Max keeps the length non-negative if last is below first. Called from
            // GetValues, min never exceeds max, so the length there is at least 1. Example: first
            // 2, last 9 gives 8 slots.
            var ret = new double[Math.Max(0, last - first + 1)];
            prob.GetSolution(out int hasval, ret, first, last);
            // A zero flag means there is no solution to report. This surfaces as ArgumentException
            // rather than returning the unfilled zeros.
            if (hasval == 0)
            {
                throw new ArgumentException("no solution available");
            }

            return ret;
        }

        private static double[] getValuesRedCost(XPRSprob prob, int first, int last)
        {
            var ret = new double[Math.Max(0, last - first + 1)];
            prob.GetRedCosts(out int hasred, ret, first, last);
            // A zero flag means there are no reduced costs to report. This surfaces as
            // ArgumentException rather than returning the unfilled zeros.
            if (hasred == 0)
            {
                throw new ArgumentException("no reduced costs available");
            }

            return ret;
        }

        private static double[] getValuesCallbackSolution(XPRSprob prob, int first, int last)
        {
            // The callback variant allocates and returns the array itself and reports availability
            // as a bool instead of an int.
            var ret = prob.GetCallbackSolution(out var hasval, first, last);
            if (!hasval)
            {
                throw new ArgumentException("no solution available");
            }

            return ret;
        }

        private static double[] getValuesCallbackRedCost(XPRSprob prob, int first, int last)
        {
            // As above, the array comes from the callback query and the flag is a bool.
            var ret = prob.GetCallbackRedCosts(out var hasred, first, last);
            if (!hasred)
            {
                throw new ArgumentException("no reduced costs available");
            }

            return ret;
        }

        /// <summary>
        /// Gathers values for any set of variables with a single query. It asks f for the
        /// contiguous column range from the smallest to the largest requested index, then picks the
        /// wanted entries out of that block. Example: indices {5, 2, 9} give min 2 and max 9, so f
        /// returns 8 values for columns 2..9. The result is all[3], all[0], all[7], in the order
        /// the variables were given. The block grows with the spread of the indices, not with their
        /// count: two variables at columns 0 and 100000 fetch 100001 values.
        /// </summary>
        private double[] GetValues(VariableHandler h, IEnumerable<Variable> vars, GetValuesFunctor f)
        {
            int[] ind = ToIndexArray(this, vars);
            // An empty collection returns an empty array without calling f. So no "no solution" or
            // "no reduced costs" exception is raised for it, even when nothing is available.
            if (ind.Length == 0)
                return new double[0];
            // Both bounds start at the first index, so the scan needs no sentinel values.
            // Duplicate variables are harmless and read the same slot twice.
            int min = ind[0], max = ind[0];
            foreach (int i in ind)
            {
                min = Math.Min(min, i);
                max = Math.Max(max, i);
            }
            double[] all = f(this, min, max);
            var ret = new double[ind.Length];
            for (int i = 0; i < ind.Length; ++i)
                ret[i] = all[ind[i] - min];
            return ret;
        }

        /// <summary>
        /// Returns the solution values for the variables in the collection <code>vars</code>.
        /// </summary>
        public double[] GetSolution(IEnumerable<Variable> vars)
        {
            return GetValues(variableHandler, vars, getValuesSolution);
        }

        /// <summary>
        ///Returns the solution value for a variable. </summary>
        ///<param name='v'> A variable.</param>
        /// <seealso cref="XpressProblem.GetSolution(IEnumerable{Variable})"/>
        public double GetSolution(Variable v)
        {
            // In a callback the index is resolved against toplevel, the primal problem the
            // callback works on. Outside a callback toplevel is null and this problem is used.
            return base.GetSolution(v.GetIndexForProb(toplevel ?? this));
        }

        /// <summary>
        /// Returns the reduced costs for the variables in the collection <code>vars</code>.
        /// </summary>
        public double[] GetRedCosts(IEnumerable<Variable> vars)
        {
            return GetValues(variableHandler, vars, getValuesRedCost);
        }

        /// <summary>
        ///Returns the reduced costs for a variable. </summary>
        ///<param name='v'> A variable.</param>
        /// <seealso cref="XpressProblem.GetRedCosts(IEnumerable{Variable})"/>
        public double GetRedCost(Variable v)
        {
            // This uses the same resolution as GetSolution(Variable): toplevel when set, otherwise
            // this problem.
            return GetRedCost(v.GetIndexForProb(toplevel ?? this));
        }

        /// <summary>
        /// In a callback function, returns the solution value for each of the variables
        /// in the collection <code>vars</code>.
        /// </summary>
        public double[] GetCallbackSolution(IEnumerable<Variable> vars)
        {
            return GetValues(variableHandler, vars, getValuesCallbackSolution);
        }

        /// <summary>
        ///In a callback function, returns the solution value for a variable. </summary>
        ///<param name='v'> A variable.</param>
        /// <seealso cref="XpressProblem.GetCallbackSolution(IEnumerable{Variable})"/>
        public double GetCallbackSolution(Variable v)
        {
            // The index is resolved against toplevel when set, so a callback on a derived problem
            // still reads the entry for the original variable.
            return base.GetCallbackSolution(v.GetIndexForProb(toplevel ?? this));
        }

        /// <summary>
        /// In a callback function, returns the reduced costs for each of the variables
        /// in the collection <code>vars</code>.
        /// </summary>
        public double[] GetCallbackRedCosts(IEnumerable<Variable> vars)
        {
            return GetValues(variableHandler, vars, getValuesCallbackRedCost);
        }

        /// <summary>
        ///In a callback function, returns the reduced costs for a variable. </summary>
        ///<param name='v'> A variable.</param>
        /// <seealso cref="XpressProblem.GetCallbackRedCosts(IEnumerable{Variable})"/>
        public double GetCallbackRedCost(Variable v)
        {
            // This uses the same toplevel-or-this resolution as the other single-variable getters.
            return GetCallbackRedCost(v.GetIndexForProb(toplevel ?? this));
        }

        /// <summary>
        /// Computes the ranges for simultaneous non-zero perturbations of objective coefficients of the
        /// named variables.
        /// </summary>
        /// <param name="len">The number of variables</param>
        /// <param name="variables">The variables</param>
        /// <param name="lower">Where the active lower bound on the given variable will be stored</param>
        /// <param name="upper">Where the active upper bound on the given variable will be stored</param>
        public void ObjSA(int len, Variable[] variables, double[] lower, double[] upper)
        {
            // CheckOperation runs before the variables are converted to column indices, so a
            // rejected operation fails before any index lookup.
            CheckOperation("perform sensitivity", "Variable");
            // len, not variables.Length, is the count given to both the conversion and the native
            // call.
            int[] cols = ToIndexArray(len, this, variables);
            base.ObjSA(len, cols, lower, upper);
        }

        /// <summary>
        /// Computes the ranges for simultaneous non-zero perturbations of objective coefficients of the
        /// named variables.
        /// </summary>
        /// <param name="variables">The variables</param>
        /// <param name="lower">Where the active lower bound on the given variable will be stored</param>
        /// <param name="upper">Where the active upper bound on the given variable will be stored</param>
        public void ObjSA(Variable[] variables, double[] lower, double[] upper)
        {
            // The whole array length is used as the count.
            ObjSA(variables.Length, variables, lower, upper);
        }

        /// <summary>
        /// Computes the ranges for simultaneous non-zero perturbations of bounds and types of the
        /// named variables.  If any bounds or column types are outside the active range, determines
        /// the status of the problem for the ranged perturbations.
        /// </summary>
        /// <param name="len">The number of variables</param>
        /// <param name="variables">The variables</param>
        /// <param name="lblower">Where the lower lower bounds on the given variables will be stored</param>
        /// <param name="lbupper">Where the upper lower bounds on the given variables will be stored</param>
        /// <param name="ublower">Where the lower upper bounds on the given variables will be stored</param>
        /// <param name="ubupper">Where the upper upper bounds on the given variables will be stored</param>
        public void BndSA(int len, Variable[] variables, double[] lblower, double[] lbupper, double[] ublower, double[] ubupper)
        {
            // As in ObjSA, the operation is checked first, and len is the count for both the
            // conversion and the native call.
            CheckOperation("perform sensitivity", "Variable");
            int[] cols = ToIndexArray(len, this, variables);
            base.BndSA(len, cols, lblower, lbupper, ublower, ubupper);
        }

        /// <summary>
        /// Computes the ranges for simultaneous non-zero perturbations of bounds and types of the
        /// named variables.  If any bounds or column types are outside the active range, determines
        /// the status of the problem for the ranged perturbations.
        /// </summary>
        /// <param name="variables">The variables</param>
        /// <param name="lblower">Where the lower lower bounds on the given variables will be stored</param>
        /// <param name="lbupper">Where the upper lower bounds on the given variables will be stored</param>
        /// <param name="ublower">Where the lower upper bounds on the given variables will be stored</param>
        /// <param name="ubupper">Where the upper upper bounds on the given variables will be stored</param>
        public void BndSA(Variable[] variables, double[] lblower, double[] lbupper, double[] ublower, double[] ubupper)
        {
            // The whole array length is used as the count.
            BndSA(variables.Length, variables, lblower, lbupper, ublower, ubupper);
        }

        /// <summary>
        /// Computes the ranges for simultaneous non-zero perturbations of the right-hand sides of the
        /// named inequalities.
        /// </summary>
        /// <param name="len">The number of inequalities</param>
        /// <param name="rows">The inequalities</param>
        /// <param name="lower">Where the lower bounds of the right-hand side ranges will be stored</param>
        /// <param name="upper">Where the upper bounds of the right-hand side ranges will be stored</param>
        public void RhsSA(int len, Inequality[] rows, double[] lower, double[] upper)
        {
            CheckOperation("perform sensitivity", "Inequality");
            // Rows are converted with the same len that is passed to the native call.
            base.RhsSA(len, ToIndexArray(len, this, rows), lower, upper);
        }

        /// <summary>
        /// Computes the ranges for simultaneous non-zero perturbations of the right-hand sides of the
        /// named inequalities.
        /// </summary>
        /// <param name="rows">The inequalities</param>
        /// <param name="lower">Where the lower bounds of the right-hand side ranges will be stored</param>
        /// <param name="upper">Where the upper bounds of the right-hand side ranges will be stored</param>
        public void RhsSA(Inequality[] rows, double[] lower, double[] upper)
        {
            // The whole array length is used as the count.
            RhsSA(rows.Length, rows, lower, upper);
        }

        /// <summary>
        /// Adds a MIP solution for the given variables to the problem.
        /// </summary>
        /// <param name="values">The solution values to load</param>
        /// <param name="variables">The solution variables</param>
        /// <param name="name">The solution name</param>
        public void AddMipSol(double[] values, Variable[] variables, String name)
        {
            // values and variables are parallel: values[i] belongs to variables[i].
            base.AddMipSol(values, ToIndexArray(this, variables), name);
        }

        /// <summary>
        /// Returns the variables already added to the problem.  Only
        /// the variables, not other lineear algebra entities, are
        /// returned.
        /// </summary>
        /// <returns>An array of all added variables</returns>
        public Variable[] GetVariables()
        {
            var cols = InputCols;
            // This covers columns 0 through InputCols - 1. With no columns at all, the requested
            // range is 0..-1.
            return VariablesForIndices(0, cols - 1);
        }

        /// <summary>
        /// Returns the variable of the given column index.
        /// </summary>
        /// <param name="index">A column index</param>
        /// <returns>The variable for that column</returns>
        public Variable VariableForIndex(int index)
        {
            // One problem supplies both the handler and the problem argument: toplevel when set,
            // otherwise this. The handler is therefore never asked about an index of a different
            // problem than its own.
            return (toplevel ?? this).variableHandler.ObjectForIndex(toplevel ?? this, index);
        }

        /// <summary>
        /// Returns the variables of the columns <code>first</code> to <code>last</code> (inclusive).
        /// </summary>
        /// <param name="first">The first column index</param>
        /// <param name="last">The last column index</param>
        /// <returns>The variables for those columns</returns>
        public Variable[] VariablesForIndices(int first, int last)
        {
            // This uses the same toplevel-or-this choice as VariableForIndex, so ranges and single
            // lookups agree.
            return (toplevel ?? this).variableHandler.ObjectsForIndices(toplevel ?? this, first, last);
        }

        /// <summary>
        /// Returns the inequality of the given row index.
        /// </summary>
        /// <param name="index">A row index</param>
        /// <returns>The inequality for that row</returns>
        public Inequality InequalityForIndex(int index)
        {
            // Rows are resolved the same way as columns, with the row handler of toplevel when
            // set.
            return (toplevel ?? this).rowHandler.ObjectForIndex(toplevel ?? this, index);
        }

        /// <summary>
        /// Changes a coefficient of the constraint matrix.
        /// </summary>
        /// <param name="row">The inequality</param>
        /// <param name="col">The variable</param>
        /// <param name="coef">The new coefficient</param>
        public void ChgCoef(Inequality row, Variable col, double coef)
        {
            CheckOperation("change coefficient", "Inequality");
            // Both indices are resolved against this problem, not toplevel.
            ChgCoef(row.GetIndexForProb(this), col.GetIndexForProb(this), coef);
        }

        /// <summary>
        /// Changes coefficients of the constraint matrix, given as parallel arrays.
        /// </summary>
        /// <param name="rows">The inequalities</param>
        /// <param name="cols">The variables</param>
        /// <param name="coefs">The new coefficients</param>
        public void ChgCoefs(Inequality[] rows, Variable[] cols, double[] coefs)
        {
            CheckOperation("change coefficients", "Inequality");
            // rows, cols and coefs are read position by position as one coefficient each. The
            // count given is rows.Length.
            ChgMCoef(rows.Length, ToIndexArray(this, rows), ToIndexArray(this, cols), coefs);
        }

        /// <summary>
        /// A row creator that never commits: its arrays hold the rows for the caller to read.
        /// </summary>
        internal sealed class NoCommitRowCreator : RowCreator
        {
            /// <summary>
            /// The arguments reach RowCreator unchanged; only the commit behaviour differs from the
            /// base.
            /// </summary>
            internal NoCommitRowCreator(XPRSprob prob, int initialInequalitiesSize, int initialNzsSize, bool hasNames, bool errorIfVariables)
                : base(prob, initialInequalitiesSize, initialNzsSize, hasNames, errorIfVariables)
            {
            }

            /// <summary>
            /// Both commit hooks are empty. The rows therefore stay in this creator's arrays for
            /// the caller to read, and none of the base class's committing happens through them.
            /// </summary>
            public override void ConditionalCommit()
            {
            }

            public override void Commit()
            {
            }
        }

        /// <summary>
        /// Changes bounds on a variable to a new value.  This is similar
        /// to setting the LowerBound or UpperBound property, but this
        /// function allows multiple bounds changed with just a single
        /// call.
        /// </summary>
        /// <param name="variables">Variables to change</param>
        /// <param name="bndType">Bounds to change</param>
        /// <param name="bndValue">New values for the bounds on each variable</param>
        public void ChgBounds(Variable[] variables, Char[] bndType, double[] bndValue)
        {
            CheckOperation("change bounds", "Variable");
            // All three arrays must have the same length. A mismatch throws before any index is
            // converted or any bound is changed.
            if (variables.Length != bndType.Length || variables.Length != bndValue.Length)
            {
                throw new ArgumentException("arrays have different length");
            }

            // bndType[i] and bndValue[i] apply to variables[i].
            ChgBounds(variables.Length, ToIndexArray(variables.Length, this, variables), bndType, bndValue);
        }

        /// <summary>
        /// Changes the type on a collection of variables to a new type.
        /// </summary>
        /// <param name="variables">Variables to change</param>
        /// <param name="colType">New types</param>
        public void ChgColType(Variable[] variables, ColumnType[] colType)
        {
            CheckOperation("change type", "Variable");
            // The null checks come after CheckOperation, so a rejected operation is reported
            // before a null argument.
            if (variables == null)
            {
                throw new ArgumentException("variables cannot be null");
            }
            if (colType == null)
            {
                throw new ArgumentException("colType cannot be null");
            }

            // Mismatched lengths are rejected before anything is sent to the problem.
            if (variables.Length != colType.Length)
            {
                throw new ArgumentException("arrays have different length");
            }

            // colType is converted in the same order as variables, so positions still line up.
            ChgColType(variables.Length, ToIndexArray(variables.Length, this, variables), ColumnTypeToArray(colType));
        }

        /// <summary>
        /// This function exists to answer the question "does this object really represent
        /// a variable, or does it represent the flag that variable branching should not
        /// happen?"
        /// </summary>
        /// <param name="v">The object reference to examine</param>
        /// <returns>true if and only if this object is
        /// the <seealso cref="XpressProblem.NULL_VARIABLE"/> constant.</returns>
        public static bool IsNullVariable(Variable v)
        {
            // This compares identity, not equality. Only the single static instance counts, so a
            // Variable built elsewhere with the same index is not recognised as the null variable.
            return ReferenceEquals(v, NULL_VARIABLE);
        }

        /// <summary>
        /// Sets a determining row for a variable.
        /// </summary>
        /// <param name="v">A variable for which to set the determining row</param>
        /// <param name="i">An inequality that determines the settings of v</param>
        public void SlpSetDetRow(Variable v, Inequality i)
        {
            CheckOperation("set determining row", "Variable");
            // The single pair is wrapped as two one-element arrays, so the array form can be
            // called with a count of 1.
            SlpSetDetRow(1, new[] { v.GetIndexForProb(this) }, new[] { i.GetIndexForProb(this) });
        }

        /// <summary>
        /// Creates one-dimensional array of new Variables.
        /// </summary>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The array of Variables, with all properties set</returns>
        public Variable[] BuildVariables(VariableBuilder.ArrayBuilder builder)
        {
            // The result is sized from the builder before BuildColumns runs. The callback then
            // turns each position's column index into its Variable.
            var ret = new Variable[builder.GetDim(0)];
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    // indices[i] is the column for position i, so ret keeps the builder's position
                    // order.
                    ret[i] = VariableForIndex(indices[i]);
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I>(VariableBuilder.ArrayBuilder builder, Func<I> makeResult, Action<I, int, Variable> addResult)
        {
            // makeResult is called before BuildColumns, so the collection exists before any
            // Variable is handed to it. addResult is called once per position, in increasing i.
            var ret = makeResult();
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    addResult(ret, i, VariableForIndex(indices[i]));
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a dictionary of new Variables.  The dictionary keys are defined
        /// by the given builder, and the size is determined by the number of its keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable dictionary</typeparam>
        /// <param name="builder">Describes the keys of the dictionary and
        /// the properties of each Variable</param>
        /// <returns>The dictionary of Variables, with all properties set</returns>
        public Dictionary<K1, Variable> BuildVariables<K1>(VariableBuilder.MapBuilder<K1> builder)
        {
            // The first callback gathers keys and column indices into two lists that stay
            // parallel. Variables are looked up only in the second callback, after every key has
            // been seen.
            var ret = new Dictionary<K1, Variable>();
            var keys = new List<K1>();
            var indices = new List<int>();
            BuildColumns<K1>(builder,
                             (k1, idx) =>
                             {
                                 keys.Add(k1);
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                    var key = keys[i];
                                    var idx = indices[i];
                                    // The Dictionary indexer overwrites, so if the builder yields
                                    // the same key twice, the later column's Variable is the one
                                    // kept.
                                    ret[key] = VariableForIndex(idx);
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.  A Variable will be added to the collection for
        /// each key of the given builder.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <typeparam name="K1">The type of the first key for which to add the Variable.</typeparam>
        /// <param name="builder">Describes the keys of the dictionary and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I, K1>(VariableBuilder.MapBuilder<K1> builder, Func<I> makeResult, Action<I, K1, Variable> addResult)
        {
            // makeResult is called before BuildColumns. Keys and indices are collected first and
            // handed to addResult only in the second callback.
            var ret = makeResult();
            var keys = new List<K1>();
            var indices = new List<int>();
            BuildColumns<K1>(builder,
                             (k1, idx) =>
                             {
                                 keys.Add(k1);
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                     var key = keys[i];
                                     // Every collected key is passed to addResult, duplicates
                                     // included; how they are stored is up to addResult.
                                     addResult(ret, key, VariableForIndex(indices[i]));
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// A convenience method that provides the means to add a new one-dimensional
        /// array of Variables to the problem.
        /// </summary>
        /// <param name="dim">The dimension of the new array</param>
        /// <returns>A builder for the new array of Variables</returns>
        public VariableBuilder.VariableArrayBuilder AddVariables(int dim)
        {
            return new VariableBuilder.VariableArrayBuilder(dim, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new dictionary of
        /// Variables to the problem.  New Variables will be added to the dictionary for
        /// each given key, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable dictionary</typeparam>
        /// <param name="iterable1">The first keys</param>
        /// <returns>A builder for the new dictionary of Variables</returns>
        public VariableBuilder.VariableMapBuilder<K1> AddVariables<K1>(IEnumerable<K1> iterable1)
        {
            return new VariableBuilder.VariableMapBuilder<K1>(iterable1, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new dictionary of
        /// Variables to the problem.  New Variables will be added to the dictionary for
        /// each given key, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable dictionary</typeparam>
        /// <param name="arr1">The first keys</param>
        /// <returns>A builder for the new dictionary of Variables</returns>
        public VariableBuilder.VariableMapBuilder<K1> AddVariables<K1>(K1[] arr1)
        {
            return new VariableBuilder.VariableMapBuilder<K1>(arr1, this);
        }

        /// <summary>
        /// Add a single variable to the problem, with no subindices.
        /// </summary>
        /// <param name="lb">The lower bound for the variable</param>
        /// <param name="ub">The upper bound for the variable</param>
        /// <param name="type">The column type for the variable</param>
        /// <param name="name">The name of the variable, or null</param>
        /// <returns>The new Variable</returns>
        public Variable AddVariable(double lb, double ub, ColumnType type, String name)
        {
            // The creator has room for one column. The third argument tells it whether a name is
            // supplied, so name storage is only requested when name is not null.
            var creator = new ColumnCreator(this, 1, name != null);
            // success becomes true only after AddColumn, Commit and VariableForIndex have all
            // returned. Any exception before that runs Undo in the finally block, including one
            // thrown by VariableForIndex after the commit has already happened.
            bool success = false;
            Variable ret = null;
            try
            {
                // This overload takes no limit, so 0 is passed as the column type limit whatever
                // the type.
                int idx = creator.AddColumn(this, lb, ub, (char)type, 0, name);
                creator.Commit(this);
                ret = VariableForIndex(idx);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    // Undo runs while the exception is still on its way to the caller, and ret is
                    // never returned in that case.
                    creator.Undo(this);
                }
            }

            return ret;
        }

        /// <summary>
        /// Add a single variable to the problem, with no subindices.
        /// </summary>
        /// <param name="lb">The lower bound for the variable</param>
        /// <param name="ub">The upper bound for the variable</param>
        /// <param name="type">The column type for the variable</param>
        /// <param name="limit">The column type limit for the variable</param>
        /// <param name="name">The name of the variable, or null</param>
        /// <returns>The new Variable</returns>
        public Variable AddVariable(double lb, double ub, ColumnType type, double limit, String name)
        {
            var creator = new ColumnCreator(this, 1, name != null);
            bool success = false;
            Variable ret = null;
            try
            {
                // The limit is forwarded only for semi-continuous, semi-integer and
                // partial-integer columns. For every other type 0 is passed and the limit argument
                // has no effect.
                int idx = creator.AddColumn(this, lb, ub, (char)type, (type == ColumnType.SemiContinuous
                            || type == ColumnType.SemiInteger || type == ColumnType.PartialInteger)
                            ? limit : 0, name);
                creator.Commit(this);
                ret = VariableForIndex(idx);
                success = true;
            }
            finally
            {
                if (!success)
                {
                    creator.Undo(this);
                }
            }

            return ret;
        }

        /// <summary>
        /// Add a single variable to the problem, with no name or subindices.
        /// </summary>
        /// <param name="lb">The lower bound for the variable</param>
        /// <param name="ub">The upper bound for the variable</param>
        /// <param name="type">The column type for the variable</param>
        /// <returns>The new Variable</returns>
        public Variable AddVariable(double lb, double ub, ColumnType type)
        {
            return AddVariable(lb, ub, type, null);
        }

        /// <summary>
        /// Add a single variable to the problem, with no subindices.
        /// </summary>
        /// <param name="name">The name of the variable, or null</param>
        /// <returns>The new Variable</returns>
        public Variable AddVariable(String name)
        {
            // Shorter overloads default to lower bound 0, upper bound positive infinity, and a
            // continuous type unless one is given.
            return AddVariable(0, Double.PositiveInfinity, ColumnType.Continuous, name);
        }

        /// <summary>
        /// Add a single variable to the problem, with no name or subindices.
        /// </summary>
        /// <param name="type">The column type for the variable</param>
        /// <returns>The new Variable</returns>
        public Variable AddVariable(ColumnType type)
        {
            return AddVariable(0, Double.PositiveInfinity, type, null);
        }

        /// <summary>
        /// Add a single variable to the problem, with no subindices.
        /// </summary>
        /// <param name="type">The column type for the variable</param>
        /// <param name="name">The name of the variable, or null</param>
        /// <returns>The new Variable</returns>
        public Variable AddVariable(ColumnType type, String name)
        {
            return AddVariable(0, Double.PositiveInfinity, type, name);
        }

        /// <summary>
        /// Add a single variable to the problem, with no name or subindices.
        /// </summary>
        /// <returns>The new Variable</returns>
        public Variable AddVariable()
        {
            return AddVariable(ColumnType.Continuous);
        }

        /// <summary>
        /// Creates two-dimensional array of new Variables.
        /// </summary>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The array of Variables, with all properties set</returns>
        public Variable[,] BuildVariables(VariableBuilder.Array2Builder builder)
        {
            // indices has the same shape as ret. Elements are filled row by row.
            var ret = new Variable[builder.GetDim(0), builder.GetDim(1)];
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        ret[i, j] = VariableForIndex(indices[i, j]);
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I>(VariableBuilder.Array2Builder builder, Func<I> makeResult, Action<I, int, int, Variable> addResult)
        {
            // addResult receives (i, j) in row-major order, with j varying fastest.
            var ret = makeResult();
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        addResult(ret, i, j, VariableForIndex(indices[i, j]));
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a Map of new Variables.  The Map keys are defined
        /// by the given builder, and the size is determined by the number of
        /// its key tuples.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The map of Variables, with all properties set</returns>
        public HashMap2<K1, K2, Variable> BuildVariables<K1, K2>(VariableBuilder.Map2Builder<K1, K2> builder)
        {
            var ret = new HashMap2<K1, K2, Variable>();
            // Each key pair is packed into one MapKey2, so a single list stays parallel with
            // indices.
            var keys = new List<MapKey2<K1, K2>>();
            var indices = new List<int>();
            BuildColumns<K1, K2>(builder,
                             (k1, k2, idx) =>
                             {
                                 keys.Add(new MapKey2<K1, K2>(k1, k2));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                    var key = keys[i];
                                    var idx = indices[i];
                                    // If a key pair repeats, the later column's Variable is the
                                    // one stored.
                                    ret[key] = VariableForIndex(idx);
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.  A Variable will be added to the collection for
        /// each key tuple of the given builder.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <typeparam name="K1">The type of the first key for which to add the Variable.</typeparam>
        /// <typeparam name="K2">The type of the second key for which to add the Variable.</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I, K1, K2>(VariableBuilder.Map2Builder<K1, K2> builder, Func<I> makeResult, Action<I, K1, K2, Variable> addResult)
        {
            var ret = makeResult();
            var keys = new List<MapKey2<K1, K2>>();
            var indices = new List<int>();
            BuildColumns<K1, K2>(builder,
                             (k1, k2, idx) =>
                             {
                                 keys.Add(new MapKey2<K1, K2>(k1, k2));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                     var key = keys[i];
                                     // The packed key is split back into its parts for addResult;
                                     // repeated pairs are all passed on.
                                     addResult(ret, key.Key1, key.Key2, VariableForIndex(indices[i]));
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// A convenience method that provides the means to add a new two-dimensional
        /// array of Variables to the problem.
        /// </summary>
        /// <param name="dim1">The first dimension of the new array</param>
        /// <param name="dim2">The second dimension of the new array</param>
        /// <returns>A builder for the new array of Variables</returns>
        public VariableBuilder.VariableArray2Builder AddVariables(int dim1, int dim2)
        {
            return new VariableBuilder.VariableArray2Builder(dim1, dim2, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <param name="iterable1">The first keys</param>
        /// <param name="iterable2">The second keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap2Builder<K1, K2> AddVariables<K1, K2>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2)
        {
            return new VariableBuilder.VariableMap2Builder<K1, K2>(iterable1, iterable2, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <param name="arr1">The first keys</param>
        /// <param name="arr2">The second keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap2Builder<K1, K2> AddVariables<K1, K2>(K1[] arr1, K2[] arr2)
        {
            return new VariableBuilder.VariableMap2Builder<K1, K2>(arr1, arr2, this);
        }

        /// <summary>
        /// Creates three-dimensional array of new Variables.
        /// </summary>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The array of Variables, with all properties set</returns>
        public Variable[,,] BuildVariables(VariableBuilder.Array3Builder builder)
        {
            // indices has the same shape as ret, filled with k varying fastest.
            var ret = new Variable[builder.GetDim(0), builder.GetDim(1), builder.GetDim(2)];
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        for (int k = 0; k < builder.GetDim(2); ++k)
                        {
                            ret[i, j, k] = VariableForIndex(indices[i, j, k]);
                        }
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I>(VariableBuilder.Array3Builder builder, Func<I> makeResult, Action5<I, int, int, int, Variable> addResult)
        {
            var ret = makeResult();
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        for (int k = 0; k < builder.GetDim(2); ++k)
                        {
                            // addResult receives (i, j, k) in row-major order.
                            addResult(ret, i, j, k, VariableForIndex(indices[i, j, k]));
                        }
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a Map of new Variables.  The Map keys are defined
        /// by the given builder, and the size is determined by the number of
        /// its key tuples.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the Third key for the new Variable map</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The map of Variables, with all properties set</returns>
        public HashMap3<K1, K2, K3, Variable> BuildVariables<K1, K2, K3>(VariableBuilder.Map3Builder<K1, K2, K3> builder)
        {
            var ret = new HashMap3<K1, K2, K3, Variable>();
            // Each key triple is packed into one MapKey3, so the list stays parallel with indices.
            var keys = new List<MapKey3<K1, K2, K3>>();
            var indices = new List<int>();
            BuildColumns<K1, K2, K3>(builder,
                             (k1, k2, k3, idx) =>
                             {
                                 keys.Add(new MapKey3<K1, K2, K3>(k1, k2, k3));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                    var key = keys[i];
                                    var idx = indices[i];
                                    ret[key] = VariableForIndex(idx);
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.  A Variable will be added to the collection for
        /// each key tuple of the given builder.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <typeparam name="K1">The type of the first key for which to add the Variable.</typeparam>
        /// <typeparam name="K2">The type of the second key for which to add the Variable.</typeparam>
        /// <typeparam name="K3">The type of the Third key for which to add the Variable.</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I, K1, K2, K3>(VariableBuilder.Map3Builder<K1, K2, K3> builder, Func<I> makeResult, Action5<I, K1, K2, K3, Variable> addResult)
        {
            var ret = makeResult();
            var keys = new List<MapKey3<K1, K2, K3>>();
            var indices = new List<int>();
            BuildColumns<K1, K2, K3>(builder,
                             (k1, k2, k3, idx) =>
                             {
                                 keys.Add(new MapKey3<K1, K2, K3>(k1, k2, k3));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                     var key = keys[i];
                                     // Every collected triple is passed to addResult, duplicates
                                     // included.
                                     addResult(ret, key.Key1, key.Key2, key.Key3, VariableForIndex(indices[i]));
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// A convenience method that provides the means to add a new three-dimensional
        /// array of Variables to the problem.
        /// </summary>
        /// <param name="dim1">The first dimension of the new array</param>
        /// <param name="dim2">The second dimension of the new array</param>
        /// <param name="dim3">The third dimension of the new array</param>
        /// <returns>A builder for the new array of Variables</returns>
        public VariableBuilder.VariableArray3Builder AddVariables(int dim1, int dim2, int dim3)
        {
            return new VariableBuilder.VariableArray3Builder(dim1, dim2, dim3, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the third key for the new Variable map</typeparam>
        /// <param name="iterable1">The first keys</param>
        /// <param name="iterable2">The second keys</param>
        /// <param name="iterable3">The third keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap3Builder<K1, K2, K3> AddVariables<K1, K2, K3>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3)
        {
            return new VariableBuilder.VariableMap3Builder<K1, K2, K3>(iterable1, iterable2, iterable3, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the third key for the new Variable map</typeparam>
        /// <param name="arr1">The first keys</param>
        /// <param name="arr2">The second keys</param>
        /// <param name="arr3">The third keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap3Builder<K1, K2, K3> AddVariables<K1, K2, K3>(K1[] arr1, K2[] arr2, K3[] arr3)
        {
            return new VariableBuilder.VariableMap3Builder<K1, K2, K3>(arr1, arr2, arr3, this);
        }

        /// <summary>
        /// Creates four-dimensional array of new Variables.
        /// </summary>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The array of Variables, with all properties set</returns>
        public Variable[,,,] BuildVariables(VariableBuilder.Array4Builder builder)
        {
            // indices has the same shape as ret, filled with l varying fastest.
            var ret = new Variable[builder.GetDim(0), builder.GetDim(1), builder.GetDim(2), builder.GetDim(3)];
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        for (int k = 0; k < builder.GetDim(2); ++k)
                        {
                            for (int l = 0; l < builder.GetDim(3); ++l)
                            {
                                ret[i, j, k, l] = VariableForIndex(indices[i, j, k, l]);
                            }
                        }
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I>(VariableBuilder.Array4Builder builder, Func<I> makeResult, Action6<I, int, int, int, int, Variable> addResult)
        {
            var ret = makeResult();
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        for (int k = 0; k < builder.GetDim(2); ++k)
                        {
                            for (int l = 0; l < builder.GetDim(3); ++l)
                            {
                                // addResult receives (i, j, k, l) in row-major order.
                                addResult(ret, i, j, k, l, VariableForIndex(indices[i, j, k, l]));
                            }
                        }
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a Map of new Variables.  The Map keys are defined
        /// by the given builder, and the size is determined by the number of
        /// its key tuples.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the Third key for the new Variable map</typeparam>
        /// <typeparam name="K4">The type of the fourth key for the new Variable map</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The map of Variables, with all properties set</returns>
        public HashMap4<K1, K2, K3, K4, Variable> BuildVariables<K1, K2, K3, K4>(VariableBuilder.Map4Builder<K1, K2, K3, K4> builder)
        {
            var ret = new HashMap4<K1, K2, K3, K4, Variable>();
            // Each key tuple is packed into one MapKey4, so the list stays parallel with indices.
            var keys = new List<MapKey4<K1, K2, K3, K4>>();
            var indices = new List<int>();
            BuildColumns<K1, K2, K3, K4>(builder,
                             (k1, k2, k3, k4, idx) =>
                             {
                                 keys.Add(new MapKey4<K1, K2, K3, K4>(k1, k2, k3, k4));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                    var key = keys[i];
                                    var idx = indices[i];
                                    ret[key] = VariableForIndex(idx);
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.  A Variable will be added to the collection for
        /// each key tuple of the given builder.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <typeparam name="K1">The type of the first key for which to add the Variable.</typeparam>
        /// <typeparam name="K2">The type of the second key for which to add the Variable.</typeparam>
        /// <typeparam name="K3">The type of the Third key for which to add the Variable.</typeparam>
        /// <typeparam name="K4">The type of the fourth key for which to add the Variable.</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I, K1, K2, K3, K4>(VariableBuilder.Map4Builder<K1, K2, K3, K4> builder, Func<I> makeResult, Action6<I, K1, K2, K3, K4, Variable> addResult)
        {
            var ret = makeResult();
            var keys = new List<MapKey4<K1, K2, K3, K4>>();
            var indices = new List<int>();
            BuildColumns<K1, K2, K3, K4>(builder,
                             (k1, k2, k3, k4, idx) =>
                             {
                                 keys.Add(new MapKey4<K1, K2, K3, K4>(k1, k2, k3, k4));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                     var key = keys[i];
                                     // Every collected tuple is passed to addResult, duplicates
                                     // included.
                                     addResult(ret, key.Key1, key.Key2, key.Key3, key.Key4, VariableForIndex(indices[i]));
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// A convenience method that provides the means to add a new four-dimensional
        /// array of Variables to the problem.
        /// </summary>
        /// <param name="dim1">The first dimension of the new array</param>
        /// <param name="dim2">The second dimension of the new array</param>
        /// <param name="dim3">The third dimension of the new array</param>
        /// <param name="dim4">The fourth dimension of the new array</param>
        /// <returns>A builder for the new array of Variables</returns>
        public VariableBuilder.VariableArray4Builder AddVariables(int dim1, int dim2, int dim3, int dim4)
        {
            return new VariableBuilder.VariableArray4Builder(dim1, dim2, dim3, dim4, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the third key for the new Variable map</typeparam>
        /// <typeparam name="K4">The type of the fourth key for the new Variable map</typeparam>
        /// <param name="iterable1">The first keys</param>
        /// <param name="iterable2">The second keys</param>
        /// <param name="iterable3">The third keys</param>
        /// <param name="iterable4">The fourth keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap4Builder<K1, K2, K3, K4> AddVariables<K1, K2, K3, K4>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4)
        {
            return new VariableBuilder.VariableMap4Builder<K1, K2, K3, K4>(iterable1, iterable2, iterable3, iterable4, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the third key for the new Variable map</typeparam>
        /// <typeparam name="K4">The type of the fourth key for the new Variable map</typeparam>
        /// <param name="arr1">The first keys</param>
        /// <param name="arr2">The second keys</param>
        /// <param name="arr3">The third keys</param>
        /// <param name="arr4">The fourth keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap4Builder<K1, K2, K3, K4> AddVariables<K1, K2, K3, K4>(K1[] arr1, K2[] arr2, K3[] arr3, K4[] arr4)
        {
            return new VariableBuilder.VariableMap4Builder<K1, K2, K3, K4>(arr1, arr2, arr3, arr4, this);
        }

        /// <summary>
        /// Creates five-dimensional array of new Variables.
        /// </summary>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The array of Variables, with all properties set</returns>
        public Variable[,,,,] BuildVariables(VariableBuilder.Array5Builder builder)
        {
            // indices has the same shape as ret, filled with m varying fastest.
            var ret = new Variable[builder.GetDim(0), builder.GetDim(1), builder.GetDim(2), builder.GetDim(3), builder.GetDim(4)];
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        for (int k = 0; k < builder.GetDim(2); ++k)
                        {
                            for (int l = 0; l < builder.GetDim(3); ++l)
                            {
                                for (int m = 0; m < builder.GetDim(4); ++m)
                                {
                                    ret[i, j, k, l, m] = VariableForIndex(indices[i, j, k, l, m]);
                                }
                            }
                        }
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <param name="builder">Describes the dimensions of the array and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I>(VariableBuilder.Array5Builder builder, Func<I> makeResult, Action7<I, int, int, int, int, int, Variable> addResult)
        {
            var ret = makeResult();
            BuildColumns(builder, indices =>
            {
                for (int i = 0; i < builder.GetDim(0); ++i)
                {
                    for (int j = 0; j < builder.GetDim(1); ++j)
                    {
                        for (int k = 0; k < builder.GetDim(2); ++k)
                        {
                            for (int l = 0; l < builder.GetDim(3); ++l)
                            {
                                for (int m = 0; m < builder.GetDim(4); ++m)
                                {
                                    // addResult receives (i, j, k, l, m) in row-major order.
                                    addResult(ret, i, j, k, l, m, VariableForIndex(indices[i, j, k, l, m]));
                                }
                            }
                        }
                    }
                }
            });
            return ret;
        }

        /// <summary>
        /// Creates a Map of new Variables.  The Map keys are defined
        /// by the given builder, and the size is determined by the number of
        /// its key tuples.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the third key for the new Variable map</typeparam>
        /// <typeparam name="K4">The type of the fourth key for the new Variable map</typeparam>
        /// <typeparam name="K5">The type of the fifth key for the new Variable map</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The map of Variables, with all properties set</returns>
        public HashMap5<K1, K2, K3, K4, K5, Variable> BuildVariables<K1, K2, K3, K4, K5>(VariableBuilder.Map5Builder<K1, K2, K3, K4, K5> builder)
        {
            var ret = new HashMap5<K1, K2, K3, K4, K5, Variable>();
            // Each key tuple is packed into one MapKey5, so the list stays parallel with indices.
            var keys = new List<MapKey5<K1, K2, K3, K4, K5>>();
            var indices = new List<int>();
            BuildColumns<K1, K2, K3, K4, K5>(builder,
                             (k1, k2, k3, k4, k5, idx) =>
                             {
                                 keys.Add(new MapKey5<K1, K2, K3, K4, K5>(k1, k2, k3, k4, k5));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                    var key = keys[i];
                                    var idx = indices[i];
                                    ret[key] = VariableForIndex(idx);
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// Creates a generic collection of new Variables, using caller-supplied code to
        /// store and create a collection.  A Variable will be added to the collection for
        /// each key tuple of the given builder.
        /// </summary>
        /// <typeparam name="I">The type of the collection storing the new Variables</typeparam>
        /// <typeparam name="K1">The type of the first key for which to add the Variable.</typeparam>
        /// <typeparam name="K2">The type of the second key for which to add the Variable.</typeparam>
        /// <typeparam name="K3">The type of the Third key for which to add the Variable.</typeparam>
        /// <typeparam name="K4">The type of the fourth key for which to add the Variable.</typeparam>
        /// <typeparam name="K5">The type of the fifth key for which to add the Variable.</typeparam>
        /// <param name="builder">Describes the keys of the Map and
        /// the properties of each Variable</param>
        /// <returns>The collection of Variables, with all properties set</returns>
        public I BuildVariables<I, K1, K2, K3, K4, K5>(VariableBuilder.Map5Builder<K1, K2, K3, K4, K5> builder, Func<I> makeResult, Action7<I, K1, K2, K3, K4, K5, Variable> addResult)
        {
            var ret = makeResult();
            var keys = new List<MapKey5<K1, K2, K3, K4, K5>>();
            var indices = new List<int>();
            BuildColumns<K1, K2, K3, K4, K5>(builder,
                             (k1, k2, k3, k4, k5, idx) =>
                             {
                                 keys.Add(new MapKey5<K1, K2, K3, K4, K5>(k1, k2, k3, k4, k5));
                                 indices.Add(idx);
                             },
                             () =>
                             {
                                 int len = keys.Count;
                                 for (int i = 0; i < len; ++i)
                                 {
                                     var key = keys[i];
                                     // Every collected tuple is passed to addResult, duplicates
                                     // included.
                                     addResult(ret, key.Key1, key.Key2, key.Key3, key.Key4, key.Key5, VariableForIndex(indices[i]));
                                 }
                             });
            return ret;
        }

        /// <summary>
        /// A convenience method that provides the means to add a new five-dimensional
        /// array of Variables to the problem.
        /// </summary>
        /// <param name="dim1">The first dimension of the new array</param>
        /// <param name="dim2">The second dimension of the new array</param>
        /// <param name="dim3">The third dimension of the new array</param>
        /// <param name="dim4">The fourth dimension of the new array</param>
        /// <param name="dim5">The fifth dimension of the new array</param>
        /// <returns>A builder for the new array of Variables</returns>
        public VariableBuilder.VariableArray5Builder AddVariables(int dim1, int dim2, int dim3, int dim4, int dim5)
        {
            return new VariableBuilder.VariableArray5Builder(dim1, dim2, dim3, dim4, dim5, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the third key for the new Variable map</typeparam>
        /// <typeparam name="K4">The type of the fourth key for the new Variable map</typeparam>
        /// <typeparam name="K5">The type of the fifth key for the new Variable map</typeparam>
        /// <param name="iterable1">The first keys</param>
        /// <param name="iterable2">The second keys</param>
        /// <param name="iterable3">The third keys</param>
        /// <param name="iterable4">The fourth keys</param>
        /// <param name="iterable5">The fifth keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap5Builder<K1, K2, K3, K4, K5> AddVariables<K1, K2, K3, K4, K5>(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, IEnumerable<K5> iterable5)
        {
            return new VariableBuilder.VariableMap5Builder<K1, K2, K3, K4, K5>(iterable1, iterable2, iterable3, iterable4, iterable5, this);
        }

        /// <summary>
        /// A convenience method that provides the means to add a new Map of
        /// Variables to the problem.  New Variables will be added to the Map for
        /// each tuple of the given keys, and the size is determined by the number of keys.
        /// </summary>
        /// <typeparam name="K1">The type of the first key for the new Variable map</typeparam>
        /// <typeparam name="K2">The type of the second key for the new Variable map</typeparam>
        /// <typeparam name="K3">The type of the third key for the new Variable map</typeparam>
        /// <typeparam name="K4">The type of the fourth key for the new Variable map</typeparam>
        /// <typeparam name="K5">The type of the fifth key for the new Variable map</typeparam>
        /// <param name="arr1">The first keys</param>
        /// <param name="arr2">The second keys</param>
        /// <param name="arr3">The third keys</param>
        /// <param name="arr4">The fourth keys</param>
        /// <param name="arr5">The fifth keys</param>
        /// <returns>A builder for the new Map of Variables</returns>
        public VariableBuilder.VariableMap5Builder<K1, K2, K3, K4, K5> AddVariables<K1, K2, K3, K4, K5>(K1[] arr1, K2[] arr2, K3[] arr3, K4[] arr4, K5[] arr5)
        {
            return new VariableBuilder.VariableMap5Builder<K1, K2, K3, K4, K5>(arr1, arr2, arr3, arr4, arr5, this);
        }

        /// <summary>
        /// Retrieves the mapping of constraints and variables between the original problem
        /// and the presolved problem.
        /// </summary>
        /// <param name="rowmap">Where the constraint mapping will be stored</param>
        /// <param name="colmap">Where the variable mapping will be stored</param>
        public void GetPresolveMap(Inequality[] rowmap, Variable[] colmap)
        {
            // Checked before any map array is allocated.
            CheckNullObject();
            // A null map array stays null and is sent with size 0, so the caller can ask for only
            // one side of the mapping.
            var intRowmap = rowmap == null ? null : new int[rowmap.Length];
            var intColmap = colmap == null ? null : new int[colmap.Length];
            try
            {
                // Each array is passed together with its length.
                int rc = DLLImports.XPRSgetpresolvemap_witharraysizes(objPtr, intRowmap, intRowmap != null ? intRowmap.Length : 0, intColmap, intColmap != null ? intColmap.Length : 0);
                // This runs before the return code is checked, so it is reached whether or not the
                // native call failed.
                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }

                if (rowmap != null)
                {
                    for (int i = 0; i < rowmap.Length; ++i)
                    {
                        // Negative entries become null; only non-negative entries are looked up.
                        // The lookup resolves against toplevel when set.
                        rowmap[i] = intRowmap[i] >= 0 ? InequalityForIndex(intRowmap[i]) : null;
                    }
                }
                if (colmap != null)
                {
                    for (int i = 0; i < colmap.Length; ++i)
                    {
                        // The same rule applies to columns: a negative entry gives null, any other
                        // entry gives the Variable of that column.
                        colmap[i] = intColmap[i] >= 0 ? VariableForIndex(intColmap[i]) : null;
                    }
                }
            }
            finally
            {
                // Keeps this object reachable until the native call and the conversions are
                // finished, so the garbage collector cannot reclaim it while objPtr is in use.
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Adds a managed cut or bound to the cutpool in a private section of the cutpool.
        /// </summary>
        /// <param name="globalvalid">If 0 the cut is only valid at the point the cut is inserted at.
        /// If 1 the cut is added to the list of globally valid cuts</param>
        /// <param name="ncuts">The number of cuts or bounds to be added.</param>
        /// <param name="rowtype">The type of every cut or bound. rowtype[i] can be 'L' for &lt;= constraints,
        /// 'E' for = constraints or 'G' for &gt;= constraints</param>
        /// <param name="rhs">The rhs of the cuts or bounds</param>
        /// <param name="start">start[i] indicates the position of the first non-zero coefficient of the i-th cut or
        /// bound in the colind and cutcoef arrays. start[ncuts] index past the end of all the non-zero coefficients.
        /// </param>
        /// <param name="colind">The column indices of the non-zero entries in the cuts or bounds. The column index of a
        /// bound is its variable. That variable must have an associated column in the problem</param>
        /// <param name="cutcoef">The non-zero coefficients of the cuts or bounds. For bounds the coefficient is either
        /// 1 or -1.
        /// All cuts or bounds have to be linear</param>
        public void AddManagedCuts(int globalvalid, int ncuts, char[] rowtype, double[] rhs, int[] start, Variable[] colind, double[] cutcoef)
        {
            // Checked before the variables are converted to column indices.
            CheckNullObject();
            int lGlobalvalid, lNcuts;
            char[] lRowtype = null;
            double[] lRhs = null;
            int[] lStart = null;
            // Variables are converted to column indices against toplevel when set, so in a
            // callback the cuts refer to columns of the primal problem. The conversion runs before
            // the try block, so a failure there happens before the native call.
            int[] lColind = colind != null ? GetIndicesForProb(toplevel ?? this, colind, false) : null;
            double[] lCutcoef = null;
            try
            {
                lGlobalvalid = globalvalid;
                lNcuts = ncuts;
                lRowtype = rowtype;
                lRhs = rhs;
                lStart = start;
                lCutcoef = cutcoef;
                // Every array travels with its own length, and a null array is sent with length 0.
                // Per the documented layout, start holds ncuts + 1 entries: the last one marks the
                // end of the coefficients.
                int rc = DLLImports.XPRSaddmanagedcuts_witharraysizes(objPtr, lGlobalvalid, lNcuts, lRowtype, lRowtype == null ? 0 : lRowtype.Length, lRhs, lRhs == null ? 0 : lRhs.Length, lStart, lStart == null ? 0 : lStart.Length, lColind, lColind != null ? lColind.Length : 0, lCutcoef, lCutcoef == null ? 0 : lCutcoef.Length);
                // This runs before the return code is checked, so it is reached whether or not the
                // native call failed.
                ConsumeCBException();
                if (rc != 0)
                {
                    throw XPRSException.FromRetCode(this, rc);
                }
            }
            finally
            {
                // Keeps this object reachable until the native call has returned, so the garbage
                // collector cannot reclaim it while objPtr is in use.
                GC.KeepAlive(this);
            }
        }
    }
}
