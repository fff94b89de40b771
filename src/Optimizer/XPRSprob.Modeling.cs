using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Optimizer
{
    /// <summary>
    ///
    ///  Models the XPRS problem type.
    ///
    /// </summary>
    public partial class XPRSprob : XPRSobject, ICloneable
  {
    /// <summary>
    ///
    /// Constructs a binary variable to id map.
    ///
    /// Call model.ChgObjSense() to set whether the objective function should be minimized or maximized (default).
    ///
    /// </summary>
    /// <param name="objs">Collection of objects associated to the variables to be added.</param>
    /// <param name="name">Function returning the name for a variable. Uses object ToString() method by default.</param>
    /// <param name="map">An empty map id-to-variable reference. Use model.BinVarMap(objs, name) if you don't need the map yet.</param>
    /// <typeparam name="T">Type of the keys of the objects used for the naming of the variables.</typeparam>
    /// <returns>The map id-to-variable.</returns>
    [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
    public IDictionary<T, int> BinVarMap<T>(ICollection<T> objs,
                                                       Func<T, string> name,
                                                       IDictionary<T, int> map)
    {
      // Binary columns with bounds 0 and 1 for every object.
      return VarMap('B', objs, o => 0, o => 1, name, map);
    }

    /// <summary>
    ///
    /// Constructs a binary variable to id map.
    ///
    /// Call model.ChgObjSense() to set whether the objective function should be minimized or maximized (default).
    ///
    /// </summary>
    /// <param name="objs">Collection of objects associated to the variables to be added.</param>
    /// <param name="name">Function returning the name for a variable. Uses object ToString() method by default.</param>
    /// <typeparam name="T">Type of the keys of the objects used for the naming of the variables.</typeparam>
    /// <returns>The map id-to-variable.</returns>
    [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
    public IDictionary<T, int> BinVarMap<T>(ICollection<T> objs,
                                                       Func<T, string> name)
    {
      return VarMap('B', objs, o => 0, o => 1, name, new Dictionary<T, int>());
    }

   /// <summary>
    ///
    /// Imports a new <a href="#mipsol"><i>feasible</i> solution</a> for a MIP problem.
    ///
    /// </summary>
    /// <remarks>
    ///  This is a collection of one or more solution vectors that are loaded
    ///  into the optimization engine. All entries of the solution vectors are the
    ///  values taken by the problem variables and all end-users must ensure that
    ///  the dimensions are correct and match the number of variables in the
    ///  optimization problem.
    ///
    ///  This operation is usually performed before starting the optimization
    ///  process and used to warm start it by giving a known feasible solution
    ///  and thus it tends to speed up its execution significantly.
    ///
    ///  <h4>Implicit restrictions</h4>
    ///
    ///  Not all problems accept external MIP solutions and when loaded,
    ///  all of its values get overwritten.
    ///  For this reason, this method cannot be called in the following scenarios:
    ///
    ///  <ul>
    ///   <li>  the problem has quadratic or complementarity constraints or;</li>
    ///   <li>  the problem is nonlinear or quadratic or;</li>
    ///   <li>  the problem is in LP state;</li>
    ///   <li>  the attribute ::XPRS_IIS_STATUS is not at ::XPRS_IIS_STATUS_UNSTARTED.</li>
    ///  </ul>
    ///
    /// </remarks>
    /// <param name="val">Values for the values of the variables in the MIP.</param>
    /// <param name="ind"> Indexes of the variables in the problem to assign.</param>
    /// <param name="name">Name of the solution. If equal to null XPRS will assign a name.</param>
    /// <example>
    /// @snippet{trimleft} sudoku_advanced/c++/sudoku_advanced.cpp Add initial MIP solution
    /// </example>
    public void AddMipSol(double[] val, int[] ind, string name)
    {
      // ind and val pair up entry by entry, so their lengths must match; the count passed on is
      // ind.Length.
      if (ind.Length != val.Length)
        throw new ArgumentException("array length mismatch");
      AddMipSol(ind.Length, val, ind, name);
    }

    /// <summary>
    ///
    /// Imports a new <a href="#mipsol"> <i>feasible</i> solution</a> for a MIP problem.
    ///
    /// </summary>
    /// <remarks>
    ///  This is a collection of one or more solution vectors that are loaded
    ///  into the optimization engine. All entries of the solution vectors are the
    ///  values taken by the problem variables and all end-users must ensure that
    ///  the dimensions are correct and match the number of variables in the
    ///  optimization problem.
    ///
    ///  This operation is usually performed before starting the optimization
    ///  process and used to warm start it by giving a known feasible solution
    ///  and thus it tends to speed up its execution significantly.
    ///
    ///  <h4>Implicit restrictions</h4>
    ///
    ///  Not all problems accept external MIP solutions and when loaded,
    ///  all of its values get overwritten.
    ///  For this reason, this method cannot be called in the following scenarios:
    ///
    ///  <ul>
    ///   <li>  the problem has quadratic or complementarity constraints or;</li>
    ///   <li>  the problem is nonlinear or quadratic or;</li>
    ///   <li>  the problem is in LP state;</li>
    ///   <li>  the attribute ::XPRS_IIS_STATUS is not at ::XPRS_IIS_STATUS_UNSTARTED.</li>
    ///  </ul>
    /// </remarks>
    /// <param name="val">Values for the values of the variables in the MIP.</param>
    /// <param name="ind"> Indexes of the entities in the problem to assign.</param>
    public void AddMipSol(double[] val, int[] ind)
    {
            if (ind.Length != val.Length)
                throw new ArgumentException("array length mismatch");
            AddMipSol(ind.Length, val, ind, null);
    }

    private void AddNamesWithNull(Namespaces which, int firstIndex, int count, string[] namesToAdd)
    {
      // Names are added in runs of consecutive non-null entries; a null entry leaves that object
      // unnamed by this call. Example: first 10 and {"a", null, "b", "c"} give one call for index
      // 10 and one for indices 12 to 13.
      int begin = 0;
      int i = 0;
      for (; i < count; ++i)
      {
        if (namesToAdd[i] == null)
        {
          // Flush the run that ends just before this null.
          if (i > begin)
            AddNames((int) which, ArrayChunk(namesToAdd, begin, i), firstIndex + begin, firstIndex + i - 1);
          begin = i + 1;
        }
      }
      // begin still 0 after the loop means no null was seen, so the whole array goes in one call
      // without copying.
      if (begin == 0 && i == count)
      {
        AddNames((int) which, namesToAdd, firstIndex, firstIndex + count - 1);
        return;
      }
      // Flush the trailing run after the last null.
      if (i > begin)
        AddNames((int) which, ArrayChunk(namesToAdd, begin, i), firstIndex + begin, firstIndex + i - 1);
    }

    /// <summary>
    ///
    /// Adds names to a set of problem rows, columns, SOS or GENCONS.
    ///
    /// </summary>
    /// <remarks>
    ///   Names are checked for lexical correctness by the Xpress Optimizer as they are read but for
    ///   performance reasons they are not checked for invalid characters or duplications.
    /// </remarks>
    /// <param name="type">Type of object being named.</param>
    /// <param name="names">New names for the objects.</param>
    /// <param name="first">Index of the first object that will receive a new name.</param>
    /// <param name="last">Index of the last object that will receive a new name.</param>
    public void AddNames(Namespaces type, string[] names, int first, int last)
    {
          // last-first+1 names are read. Example: first 4 and last 6 use names[0] to names[2].
          AddNamesWithNull(type, first, last - first + 1, names);
    }

    protected char[] RowTypeToArray(RowType[] types)
    {
      int n = types.Length;
      if (n == 0)
        return new char[0];

      char[] ret = new char[n];
      for (int i = 0; i < n; ++i)
        ret[i] = (char) (byte) types[i];
      return ret;
    }

    static string[] ArrayChunk(string[] src, int begin, int end)
    {
            // end is exclusive: begin 2 and end 5 copy three entries.
            var n = end-begin;
            var retVal = new string[n];

            Array.Copy(src, begin, retVal, 0, n);
            return retVal;
    }

    /// <summary>
    ///
    /// Adds a new row to the problem.
    ///
    /// </summary>
    /// <remarks>
    ///
    ///  Create a new empty row with no coefficient by calling AddRow() with colind = null and colval = null
    ///  (a convenient alias, see XPRSprob::AddRow()).
    ///
    ///  Elements in colind cannot be repeated.
    ///
    /// </remarks>
    /// <param name="colind">Array of indexes of the columns in the current problem to build the row from. Use a null reference to create an empty row.</param>
    /// <param name="colval">Array of values of the columns in the current problem to build the row from. Use a null reference to create an empty row.</param>
    /// <param name="rowtype">Type of the coefficients added to the row.</param>
    /// <param name="rhs">RHS of the row.</param>
    /// <param name="rng">Range of the row.</param>
    /// <param name="name">Name of the row. Use a null reference for default row name.</param>
    public int AddRow(int[]      colind,
                            double[]   colval,
                            char       rowtype,
                            double     rhs,
                            double     rng,
                            string     name)
                    {
                        // The new row takes the current row count as its index.
                        int index = Rows;
                        int[] errIndxs = new int[]{-1};
                        try {
                            int numElms = 0;
                            // Both arrays null means an empty row; exactly one null is rejected.
                            if ((colind == null) != (colval == null)) throw new ArgumentException ("colind and colval must be either both null or both non-null");
                            if (colind != null && colval != null) {
                                if (colind.Length != colval.Length)
                                    throw new ArgumentException("array length mismatch");
                                numElms = colind.Length;
                                AddRows(1,numElms,new char[]{rowtype},new double[]{rhs},
                                               new double[]{rng},new int[]{0,numElms},colind,colval);
                            } else {
                                AddRows(1,numElms,new char[]{rowtype},new double[]{rhs},
                                               new double[]{rng},new int[]{0,0},null,null);
                            }
                            // Marked for rollback only once AddRows has succeeded, so a failure
                            // there never deletes an existing row; if naming throws, the finally
                            // block deletes the new row.
                            errIndxs[0] = index;
                            if (name != null)
                                AddNames(Namespaces.Row, new string[] { name }, index, index);
                            // Success: clear the mark so the finally block keeps the row.
                            errIndxs[0] = -1;
                          }
                        finally {
                          if (errIndxs[0] != -1) {
                              DelRows(1, errIndxs);
                          }
                        }
                        return index;
                    }

    /// <summary>
    ///
    /// Adds a new row to the problem.
    ///
    /// </summary>
    /// <remarks>
    ///
    ///  Create a new empty row with no coefficient by calling AddRow() with colind = null and colval = null.
    ///
    ///  Elements in colind cannot be repeated.
    ///
    /// </remarks>
    /// <param name="colind">Array of indexes of the columns in the current problem to build the row from. Use a null reference to create an empty row.</param>
    /// <param name="colval">Array of values of the columns in the current problem to build the row from. Use a null reference to create an empty row.</param>
    /// <param name="rowtype">Type of the coefficients added to the row.</param>
    /// <param name="rhs">RHS of the row.</param>
    /// <param name="name">Name of the row. Use a null reference for default row name.</param>
    public int AddRow(int[]      colind,
                            double[]   colval,
                            char       rowtype,
                            double     rhs,
                            string     name)
                    {
                        // Same steps as the ranged overload above, but no range array is passed.
                        int index = Rows;
                        int[] errIndxs = new int[]{-1};
                        try {
                          int numElms = 0;
                          if ((colind == null) != (colval == null)) throw new ArgumentException ("colind and colval must be either both null or both non-null");
                          if (colind != null && colval != null) {
                              if (colind.Length != colval.Length)
                                  throw new ArgumentException("array length mismatch");
                              numElms = colind.Length;
                              AddRows(1,numElms,new char[]{rowtype},new double[]{rhs},null,new int[]{0,numElms},colind,colval);
                          } else {
                              AddRows(1,numElms,new char[]{rowtype},new double[]{rhs},null,new int[]{0,0},null,null);
                          }
                          // Rollback covers only the naming step, as in the ranged overload.
                          errIndxs[0] = index;
                          if (name != null)
                              AddNames(Namespaces.Row, new string[] { name }, index, index);
                          errIndxs[0] = -1;
                        }
                        finally {
                          if (errIndxs[0] != -1) {
                              DelRows(1, errIndxs);
                          }
                        }
                        return index;
                    }

    /// <summary>
    ///
    /// Adds a new nameless row to the problem.
    ///
    /// </summary>
    /// <remarks>
    ///
    ///  Create a new empty row with no coefficient by calling AddRow() with colind == null and colval == null.
    ///
    /// </remarks>
    /// <param name="colind">Array of indexes of the columns in the current problem to build the row from. Use a null reference to create an empty row.</param>
    /// <param name="colval">Array of values of the columns in the current problem to build the row from. Use a null reference to create an empty row.</param>
    /// <param name="rowtype">Type of the coefficients added to the row.</param>
    /// <param name="rhs">RHS of the row.</param>
    public int AddRow(int[]      colind,
                     double[]   colval,
                     char       rowtype,
                     double     rhs)
    {
            return AddRow(colind, colval, rowtype, rhs, null);
    }

    /// <summary>
    ///
    /// Adds a new row to the problem.
    ///
    /// </summary>
    /// <remarks>Create a new empty nameless row by calling AddRow() with colind == null and colval == null.</remarks>
    /// <param name="row">Pair of arrays containing indexes and values of the row.</param>
    public int AddRow(RowInfo row)
    {
            // Type and rhs are passed through; no name is set.
            return AddRow(row.ind, row.val, row.type, row.rhs);
                }

    /// <summary>
    ///
    /// Adds a new row to the problem.
    ///
    /// </summary>
    /// <param name="row">Pair of arrays containing indexes and values of the row.</param>
    /// <param name="name">Name of the row in the model.</param>
    public int AddRow(RowInfo row, string name)
    {
            return AddRow(row.ind, row.val, row.type, row.rhs, name);
                }

    /// <summary>
    ///
    /// Adds a cut to the cut list.
    ///
    /// </summary>
    /// <remarks>
    ///
    ///  This function adds a row to the active cut list of the current
    ///  optimisation problem matrix.
    ///
    ///  All indices in colind must not be repeated.
    ///
    ///  The cut will be treated as a local cut, i.e.. it will
    ///  be deleted when a new global optimisation is performed according to the
    ///  value of the control XPRS_CUTSTRATEGY and all its descendants.
    ///
    ///  The XPRSprob::LoadCuts() subroutine will be needed to insert the
    ///  cut into the problem (XPRSprob::EstimateGain() will call it internally).
    ///
    ///  XPRS_PRESOLVE controls whether the row will be passed to the presolve.
    /// </remarks>
    /// <param name="cuttype">Cut type.</param>
    /// <param name="colind">Array with the indexes of the columns in the problem.</param>
    /// <param name="colval">Array with the values of the columns in the problem.</param>
    /// <param name="rowtype">Type of cut: L for \f$\leq\f$, E for \f$=\f$, G for \f$\geq\f$.</param>
    /// <param name="rhs">The RHS value of the cut.</param>
    public void AddCut (int cuttype, int[] colind, double[] colval, char rowtype, double rhs)
    {
            if (colind.Length != colval.Length)
                    throw new ArgumentException("array length mismatch");

            // A single cut: start {0, n} spans all n coefficients.
            AddCuts(1, new int[]{cuttype}, new char[]{rowtype}, new double[]{rhs}, new int[]{0,colind.Length}, colind, colval);
    }

    /// <summary>
    ///
    /// Adds a cut to the cut list.
    ///
    /// </summary>
    /// <remarks>
    ///
    ///  This function adds a row to the active cut list of the current
    ///  optimisation problem matrix.
    ///
    ///  All indices in colind must not be repeated.
    ///
    ///  The cut will be treated as a local cut, i.e.. it will
    ///  be deleted when a new global optimisation is performed according to the
    ///  value of the control XPRS_CUTSTRATEGY and all its descendants.
    ///
    ///  The XPRSprob::LoadCuts() subroutine will be needed to insert the
    ///  cut into the problem (XPRSprob::EstimateGain() will call it internally).
    ///
    ///  XPRS_PRESOLVE controls whether the row will be passed to the presolve.
    /// </remarks>
    /// <param name="cuttype">Cut type.</param>
    /// <param name="cut">Row to add to the cut list.</param>
    public void AddCut(int cuttype, RowInfo cut)
    {
            AddCut(cuttype, cut.ind, cut.val, cut.type, cut.rhs);
    }

    /// <summary>
    ///
    /// Run the Xpress presolve phase on a general constraint row.
    ///
    /// </summary>
    /// <remarks>
    /// For efficiency purposes, arrays are not allocated internally.
    /// Instead, the Optimizer expects these arrays to have columns - 1 elements
    ///
    /// Elements in rmind must be between 0 and the number of columns - 1.
    ///
    /// The type of a row can be L for <=, E for =, G for >=.
    ///
    /// If infeasibility is proven during the presolve, the status parameter receives 1 and the row's contents left unchanged.
    ///
    /// If infeasibility is not proven, status will receive 0 and the row's contents replaced by the presolved row.
    /// The presolve process can cause the number of nonzero coefficients in the row to decrease and the presolved row
    /// is not guaranteed to be a subset of the original one.
    ///
    /// If rmind[i] == deletedRow, that element was deleted and so there are only nRow - 1 elements. There is no order among null elements.
    ///
    /// </remarks>
    /// <param name="ind">Indexes of the columns in the row.</param>
    /// <param name="val">Coefficients of the row.</param>
    /// <param name="type">Type of relationship the row models.</param>
    /// <param name="rhs">RHS of the row.</param>
    public RowInfo PresolveRow(int[] ind, double[] val, char type, double rhs)
    {
            if (ind.Length != val.Length)
                throw new ArgumentException("array length mismatch");

            double newRhs;
            int newRow;
            int status;
            int nCols = Cols;
            // Output buffers are sized to the column count since the presolved row may use any
            // column; newRow reports how many entries are filled.
            int[] newInd = new int[nCols];
            double[] newVal = new double[nCols];
            PresolveRow(type, ind.Length, ind, val, rhs,
                    nCols, out newRow,
                    newInd, newVal,
                        out newRhs, out status);

            // A nonzero status returns null instead of a row.
            if (status != 0)
                return null;

            // Trim the buffers to the newRow entries actually filled.
            return new RowInfo(newInd.Take(newRow).ToArray(), newVal.Take(newRow).ToArray(), type, newRhs);
    }

    /// <summary>
    ///
    /// Run the Xpress presolve phase on a row.
    ///
    /// </summary>
    /// <remarks>
    /// For efficiency purposes, arrays are not allocated internally.
    /// Instead, the Optimizer expects these arrays to have columns - 1 elements
    ///
    /// Elements in rmind must be between 0 and the number of columns - 1.
    ///
    /// The type of a row can be L for <=, E for =, G for >=.
    ///
    /// If infeasibility is proven during the presolve, the status parameter receives 1 and the row's contents left unchanged.
    ///
    /// If infeasibility is not proven, status will receive 0 and the row's contents replaced by the presolved row.
    /// The presolve process can cause the number of nonzero coefficients in the row to decrease and the presolved row
    /// is not guaranteed to be a subset of the original one.
    ///
    /// If rmind[i] == deletedRow, that element was deleted and so there are only nRow - 1 elements. There is no order among deleted elements.
    ///
    /// </remarks>
    /// <param name="row">The row to presolve.</param>`
    public RowInfo PresolveRow(RowInfo row)
    {
            return PresolveRow(row.ind, row.val, row.type, row.rhs);
    }

    /// <summary>
    ///
    /// Clears the linear and quadratic part of the objective function.
    ///
    /// </summary>
    public void ClearObjective()
    {
            int n = Cols;
            // One extra slot holds index -1, which ChgObj uses for the objective's constant term;
            // all val entries are 0, so every linear coefficient and the constant are zeroed.
            // Example: 3 columns give indices {0, 1, 2, -1}.
            int[] ind = new int[n+1];
            double[] val = new double[n+1];

            for (int i = 0; i < n; ++i)
                ind[i] = i;
            ind[n] = -1;

            ChgObj(n+1, ind, val);
            // -1 targets the objective's quadratic part.
            DelQMatrix(-1);
        }

        /// <summary>
        ///
        /// (Re)sets the linear part of the objective function.
        ///
        /// </summary>
    /// <remarks>
    /// All other terms are cleared beforehand.
    /// When possible, prefer this function to ChgObj(), which does not clean
    /// the objective before applying the requested changes.
    /// </remarks>
    /// <param name="ind">Indexes of the variables to set in the objective.</param>
    /// <param name="val">Values of the coefficients to set in the objective.</param>
    public void SetObjective(int[] ind, double[] val)
    {
            // ChgObj only touches the listed indices, so everything else is cleared first.
            ClearObjective();
            ChgObj(ind.Length, ind, val);
    }

        /// <summary>
        ///
        /// (Re)sets both the linear part of the objective function and its sense.
        ///
        /// </summary>
    /// <remarks>
    /// When possible, prefer this function to ChgObj() and ChgObjSense.
    /// </remarks>
    /// <param name="ind">Indexes of the variables to set in the objective.</param>
    /// <param name="val">Values of the coefficients to set in the objective.</param>
    /// <param name="sense">Sense of the objective.</param>
    public void SetObjective(int[] ind, double[] val, ObjSense sense)
    {
            ClearObjective();
            ChgObj(ind.Length, ind, val);
            // The sense is changed after the coefficients; a failure there leaves the new
            // coefficients in place.
            ChgObjSense(sense);
        }

    /// <summary>
    ///
    /// Changes the lower bound of a variable.
    ///
    /// </summary>
    /// <param name="j">The index of a variable.</param>
    /// <param name="lb">The new lower bound for variable j.</param>
    public void ChgLB(int j, double lb)
    {
            ChgBounds(1, new int[]{j}, new char[]{'L'}, new double[]{lb});
    }

    /// <summary>
    ///
    /// Changes the upper bound of a variable.
    ///
    /// </summary>
    /// <param name="j">The index of a variable.</param>
    /// <param name="ub">The new upper bound for variable j.</param>
    public void ChgUB(int j, double ub)
    {
            ChgBounds(1, new int[]{j}, new char[]{'U'}, new double[]{ub});
    }

    /// <summary>
    ///
    /// Changes the upper and lower bounds of a variable.
    ///
    /// </summary>
    /// <param name="j">The index of a variable.</param>
    /// <param name="lb">The new lower bound for variable j.</param>
    /// <param name="ub">The new upper bound for variable j.</param>
    public void ChgBounds(int j, double lb, double ub)
    {
            // Both bounds go in one call for the same column, lower then upper.
            ChgBounds(2, new int[]{j,j}, new char[]{'L','U'}, new double[]{lb, ub});
        }

        protected virtual void Drop()
        {
        }

    /// <summary>
    ///
    ///
    ///  Retrieve the information about the general constraints.
    ///
    /// </summary>
    /// <remarks>
    /// One can retrieve the names of the constraints by calling XPRSprob::GetName().
    /// Although the XPRB_GENCONS_PREF_LINEAR { XPRB} represents a linear constraint, it cannot be obtain the coefficients and the right-hand side.
    /// </remarks>
    /// <param name="first">Index of the first constraint in the range</param>
    /// <param name="last">Index of the last constraint in the range</param>
    /// @exception Optimizer.OptimizerException IndexOutOfBoundsException
    /// @exception Optimizer.OptimizerException UnallocatedArgumentException
    public GeneralConstraintInfo GetGenCons(int first, int last)
    {
      // An empty or reversed range returns empty arrays without querying.
      int n = last - first + 1;
      if (n <= 0)
        return new GeneralConstraintInfo();

      int myncols, mynvals;

      GenConsType[] mytype = new GenConsType[n];
      int[] myresultant = new int[n];
      int[] mycolstart = new int[n + 1];
      int[] myvalstart = new int[n + 1];

      // First pass: null buffers and zero capacity only report the sizes myncols and mynvals.
      GetGenCons(mytype, myresultant, mycolstart,
                 null, 0, out myncols, myvalstart,
                 null, 0, out mynvals, first, last);

      GeneralConstraintInfo ret = new GeneralConstraintInfo(mytype, myresultant,
                                                            mycolstart, myvalstart,
                                                            myncols, mynvals);

      // Second pass fills colind and val, sized from the first pass, and refills the other arrays.
      GetGenCons(ret.type, ret.resultant, ret.colstart, ret.colind,
                 myncols, out myncols, ret.valstart, ret.val,
                 mynvals, out mynvals, first, last);

      return ret;
    }

    /// <summary>
    ///
    ///
    ///  Returns the names of a set of problem rows, columns or SOS{ s}.
    ///
    /// </summary>
    /// <param name="type">Type of names to get (rows, columns or SOS).</param>
    /// <param name="first">Index of the first row or column or SOS name to get.</param>
    /// <param name="last">Index of the last row or column or SOS name to get.</param>
    /// <param name="names">Array of names</param>
    public void GetNames(Namespaces type, out string[] names, int first, int last)
    {
            GetNames((int)type, out names, first, last);
    }

    public string[] GetNames(int type, int first, int last)
    {
            // A reversed range yields no names and makes no query.
            if (last < first) return new string[0];

        string[] ret = new string[last - first + 1];
        GetNames(type, out ret, first, last);
        return ret;
    }

    public string[] GetNames(Namespaces type, int first, int last)
    {
            if (last < first) return new string[0];

        string[] ret = new string[last - first + 1];
        GetNames((int)type, out ret, first, last);
        return ret;
    }

    public string GetName(int type, int elt)
    {
            return GetNames(type, elt, elt)[0];
    }

    public string GetName(Namespaces type, int elt)
    {
            return GetNames((int)type, elt, elt)[0];
    }

    public string[] GetRowNames(int first, int last)
    {
            return GetNames(Namespaces.Row, first, last);
    }

    public string GetRowName(int index)
    {
            return GetRowNames(index, index)[0];
    }

    public string[] GetColumnNames(int first, int last)
    {
            return GetNames(Namespaces.Column, first, last);
    }

    public string GetColumnName(int index)
    {
            return GetColumnNames(index, index)[0];
    }

    public string[] GetSetNames(int first, int last)
    {
            return GetNames(Namespaces.Set, first, last);
    }

    public string GetSetName(int index)
    {
            return GetSetNames(index, index)[0];
    }

    public string[] GetPWLNames(int first, int last)
    {
            return GetNames(Namespaces.PwlCons, first, last);
    }

    public string GetPWLName(int index)
    {
            return GetPWLNames(index, index)[0];
    }

    public string[] GetGenConsNames(int first, int last)
    {
            return GetNames(Namespaces.GenCons, first, last);
    }

    public string GetGenConsName(int index)
    {
            return GetGenConsNames(index, index)[0];
    }

    /// <summary>
    ///
    /// Retrieves the sparse representation of the columns in a given range.
    ///
    /// </summary>
    /// <param name="first">Index of the first column to retrieve.</param>
    /// <param name="last">Index of the last column to retrieve.</param>
    public MatrixInfo GetCols(int first, int last)
    {
            MatrixInfo ret = new MatrixInfo();
            // Two passes: the first fills start and reports the element count, the second fills
            // ind and val sized to it. start has one entry per column plus one.
            int n = last-first+1;

            if (n <= 0)
                return ret;

            ret.start = new int[n+1];
            int elements;
            GetCols(ret.start, null, null, 0, out elements, first, last);
            ret.ind = new int[elements];
            ret.val = new double[elements];
            GetCols(ret.start, ret.ind, ret.val, elements, out elements, first, last);
            return ret;
    }

    /// <summary>
    ///
    /// Retrieves the sparse representation of the rows in a given range.
    ///
    /// </summary>
    /// <param name="first">Index of the first row to retrieve.</param>
    /// <param name="last">Index of the last row to retrieve.</param>
    public MatrixInfo GetRows(int first, int last)
    {
            MatrixInfo ret = new MatrixInfo();
            // Same two-pass scheme as GetCols, over rows.
            int n = last - first + 1;

            if (n <= 0)
                return ret;

            ret.start = new int[n+1];
            int elements;
            GetRows(ret.start, null, null, 0, out elements, first, last);
            ret.ind = new int[elements];
            ret.val = new double[elements];
            GetRows(ret.start, ret.ind, ret.val, elements, out elements, first, last);
            return ret;
    }

    /// <summary>
    ///
    /// Retrieves the sparse representation of the quadratic objective matrix for the columns in a given range.
    ///
    /// </summary>
    /// <param name="first">Index of the first column to retrieve.</param>
    /// <param name="last">Index of the last column to retrieve.</param>
    public MatrixInfo GetMQObj(int first, int last)
    {
            MatrixInfo ret = new MatrixInfo();
            // Same two-pass scheme as GetCols, over the quadratic objective.
            int n = last-first+1;

            if (n <= 0)
                return ret;

            ret.start = new int[n+1];
            int elements;
            GetMQObj(ret.start, null, null, 0, out elements, first, last);
            ret.ind = new int[elements];
            ret.val = new double[elements];
            GetMQObj(ret.start, ret.ind, ret.val, elements, out elements, first, last);
            return ret;
    }

    /// <summary>
    ///
    /// Retrieves the information of an IIS{ isolated infeasible subset}.
    ///
    /// </summary>
    /// <remarks>
    /// See IIS for a description of the concept of an Irreducible Infeasible Subset of constraints and bounds.
    /// </remarks>
    /// <param name="number">Number of the set to retrieve.</param>
    public IISData GetIISData(int number)
    {
            int nRows, nCols;
            // Null buffers only report the row and column counts of IIS number; the second call
            // fills arrays of those sizes.
            GetIISData(number, out nRows, out nCols, null, null, null, null, null, null, null, null);
            IISData ret = new IISData(nRows, nCols);
            GetIISData(number, out nRows, out nCols, ret.rowind, ret.colind, ret.contype, ret.bndtype, ret.duals, ret.djs, ret.isolationrows, ret.isolationcols);
            return ret;
    }

    /// <summary>
    ///
    /// Retrieves the quantity of rows, columns and infeasibilities in the sets of {IIS} stored in the continuous optimizer.
    ///
    /// </summary>
    public IISStatusInfo IISStatus()
    {
            int nSets;
            // Counting pass; with nSets 0 or below an empty result is returned.
            IISStatus(out nSets, null, null, null, null);
            if (nSets <= 0)
                return new IISStatusInfo();

            // Each array gets nSets+1 entries.
            IISStatusInfo ret = new IISStatusInfo(nSets);
            IISStatus(out nSets, ret.rowsizes, ret.colsizes, ret.suminfeas, ret.numinfeas);
            return ret;
    }

    /// <summary>
    ///
    ///
    ///  Deletes a set of indicator constraints from the problem.
    ///
    /// </summary>
    /// <remarks>
    /// The row types of the deleted indicator constraints are set to R{ ranged} with the activity left free.
    /// </remarks>
    /// <param name="row">%Index of the indicator.</param>
    public void DelIndicator(int row)
    {
            DelIndicators(row, row);
    }

    /// <summary>
    ///
    ///
    ///  Retrieves a set of indicator constraints stored in a problem.
    ///
    /// </summary>
    /// <remarks>
    /// If the indicator refers to a row that is empty { that is, if the row matrix contains no column entries}, then the value in rncols is zero.
    /// If the indicator refers to a row that is not empty then the value in rncols is one.
    ///
    /// Indicators cannot be over an equality constraint. If an equality indicator is imported, it is treated as a `less than or equal' indicator.
    /// </remarks>
    /// @exception Optimizer.OptimizerException DiscontinuityException
    public IndicatorInfo[] GetIndicators(int first, int last)
    {
            // Math.Max keeps a reversed range from giving negative sizes; the loop then runs zero
            // times and an empty array is returned.
            int[] colind = new int[Math.Max(0, last - first + 1)];
            int[] complement = new int[Math.Max(0, last - first + 1)];

            GetIndicators(colind, complement, first, last);

            List<IndicatorInfo> ret = new List<IndicatorInfo>();
            for (int i = 0; i < last - first + 1; ++i)
            {
                // The sign of complement decides the entry: positive adds a false flag, negative a
                // true flag, zero means the row has no indicator and is skipped. The result can be
                // shorter than the range, and each entry keeps its own row index.
                if (complement[i] > 0)
                    ret.Add(new IndicatorInfo(colind[i], false, first + i));
                else
                if (complement[i] < 0)
                    ret.Add(new IndicatorInfo(colind[i], true, first + i));
            }
            return ret.ToArray();
    }

    /// <summary>
    ///
    ///
    ///  Retrieves a set of indicator constraints stored in a problem.
    ///
    /// </summary>
    /// <remarks>
    /// If the indicator refers to a row that is empty { that is, if the row matrix contains no column entries}, then the value in rncols is zero.
    /// If the indicator refers to a row that is not empty then the value in rncols is one.
    ///
    /// Indicators cannot be over an equality constraint. If an equality indicator is imported, it is treated as a `less than or equal' indicator.
    /// </remarks>
    /// @exception Optimizer.OptimizerException DiscontinuityException
    public IndicatorInfo GetIndicator(int row)
    {
            IndicatorInfo[] ret = GetIndicators(row, row);
            // null when the row carries no indicator.
            return ret.Length == 0 ? null : ret[0];
        }

    /// <summary>
    ///
    ///
    ///  Adds or modifies an indicator constraint on a problem.
    ///
    /// </summary>
    /// <remarks>
    /// If there is no indicator on the specified row, a new indicator will be added.
    ///
    /// The function has no effect if rowind refers to an empty row { that is a row with no nonzero entries}.
    ///
    ///
    /// Indicators cannot be over an equality constraint. If an equality indicator is imported, it is treated as a {`}less than or equal{'} indicator.
    /// </remarks>
    /// <param name="rowind">The index of the row.</param>
    /// <param name="colind">The column to make it constraint.</param>
    /// <param name="complement">0 if the indicator is defined on columns = 1, 1 if the indicator is defined on columns = 0.</param>
    /// @exception Optimizer.OptimizerException DiscontinuityException
    public void SetIndicator(int rowind, int colind, int complement)
    {
            SetIndicators(1, new int[]{rowind}, new int[]{colind}, new int[]{complement});
    }


    /// <summary>
    ///
    ///
    ///  Retrieves all the discrete entities, SOS and PWL constraints in a problem.
    ///
    /// </summary>
    ///
    /// <remarks>
    ///
    ///
    /// Variables that appear in more than one MIP entity are only returned once.
    ///
    ///
    /// Count entities before allocating arrays.
    /// </remarks>
    public MIPEntityInfo GetMIPEntities()
    {
            int nEntities, nSetMembers;

            // Counting pass with null buffers; its counts and SetMembers size the arrays for the
            // second call.
            GetMIPEntities(out nEntities, out nSetMembers, null, null, null, null, (int[])null, null, null);
            if (nEntities <= 0 && nSetMembers <= 0)
                return new MIPEntityInfo();

            // SetMembers must fit an int to size the arrays.
            if (SetMembers > Int32.MaxValue)
                throw new NotSupportedException("cannot handle 64bit set members");

            // The second count sizes settype and setstart; the SetMembers property sizes setind
            // and refval.
            MIPEntityInfo ret = new MIPEntityInfo(nEntities, nSetMembers, (int)SetMembers);
            GetMIPEntities(out nEntities, out nSetMembers, ret.coltype, ret.colind, ret.limit,
                    ret.settype, ret.setstart, ret.setind, ret.refval);
            return ret;
    }

    /// <summary>
    ///
    ///
    ///  Retrieves all the discrete entities, SOS and PWL constraints in a problem.
    ///
    /// </summary>
    ///
    /// <remarks>
    ///
    ///
    /// Variables that appear in more than one MIP entity are only returned once.
    ///
    ///
    /// Count entities before allocating arrays.
    /// </remarks>
    public MIPEntityInfo GetDiscreteCols()
    {
            int nEntities, nSetMembers;

            GetMIPEntities(out nEntities, out nSetMembers, null, null, null, null, (int[])null, null, null);
            // Only column entities: the set arrays stay empty and null is passed for them, so only
            // column data is filled.
            if (nEntities <= 0)
                return new MIPEntityInfo();

            MIPEntityInfo ret = new MIPEntityInfo(nEntities, 0, 0);
            GetMIPEntities(out nEntities, out nSetMembers, ret.coltype, ret.colind, ret.limit,
                    null, (int[])null, null, null);

            return ret;
    }

    /// <summary>
    ///
    /// Returns the SOS defined in a problem.
    ///
    /// </summary>
    /// <remarks>
    /// Count SOS before allocating arrays.
    /// Please prefer GetSetDefinitions().
    /// </remarks>
    [Obsolete("Obsolete since version 44.00, use GetSetDefinitions() instead")]
    public MIPEntityInfo GetSets()
    {
      return GetSetDefinitions();
    }

    /// <summary>
    ///
    /// Returns the SOS defined in a problem.
    ///
    /// </summary>
    /// <remarks>
    /// Count SOS before allocating arrays.
    /// </remarks>
    public MIPEntityInfo GetSetDefinitions()
    {
            // Checked before any query, so an oversized member count fails before anything is
            // allocated.
            if (SetMembers > Int32.MaxValue)
                throw new NotSupportedException("cannot handle 64bit set members");

            int nEntities, nSetMembers;

            GetMIPEntities(out nEntities, out nSetMembers, null, null, null, null, (int[])null, null, null);
            if (nSetMembers <= 0)
                return new MIPEntityInfo();

            // No column entities: only the set arrays are allocated and filled.
            MIPEntityInfo ret = new MIPEntityInfo(0, nSetMembers, (int)SetMembers);
            GetMIPEntities(out nEntities, out nSetMembers, null, null, null,
                    ret.settype, ret.setstart, ret.setind, ret.refval);

            return ret;
    }

    /// <summary>
    ///
    /// Solves a problem.
    ///
    /// </summary>
    /// <remarks>
    ///
    /// Xpress allows to call flags for XPRSprob::Optimize in any combination to control the algorithm.
    ///
    /// <h4>Flags controlling the optimization run</h4>
    ///
    ///  C
    ///      Perform interrupted tasks which still have intermediate results stored.
    ///  G
    ///      Perform the Global Search of an already solved MIP problem.
    ///  F
    ///   Forces the interaction of the Optimizer with the problem after initialization even on trivial cases which could be automatically completed during the problem initialization.
    ///
    /// <h4>Flags controlling the LP simplex algorithm</h4>
    ///
    ///  b
    ///   Cold start the optimization.
    ///  s
    ///      Warm start the optimization by using the primal simplex.
    ///  d
    ///      Warm start the optimization by using the dual simplex.
    ///  n
    ///   Uses the Newton barrier algorithm to solve the problem.
    ///  o
    ///   Switch the crossover of barrier solves off (overwriting the XPRS_CROSSOVER control).
    ///  p
    ///      Primal simplex iteration limit reached
    ///
    /// <h4>Flags controlling the MIP algorithm</h4>
    ///
    ///  g
    ///      Global search cutoff mode.
    ///  x
        ///      Special restart after local cutoff.
    ///
    /// <h4>Statuses after termination</h4>
    ///
    ///  h
    ///      Heuristic search has been finished.
    ///  u
    ///   Search has been stopped because the cutoff value set with XPRSobject::SetDblControl(XPRS_MIPABSCUTOFF,val).
    ///
    /// <h4>Statuses after termination of Newton barrier</h4>
    ///
    ///  i
    ///      Interior solution available.
    ///  q
    ///      Not optimal.
    ///  l
    ///      Analytic center (at least dual-feasible) found.
    ///
    ///
    ///  <h3>%IIS based methods</h3>
    ///
    ///  <h4>Finding an IIS</h4>
    ///
    ///  Use the flag z to perform IIS. Corresponds to XPRSobject::IIS(1).
    ///
    ///  <h4>Conflict refining</h4>
    ///
    ///  Use the flag v to perform the refining of an IIS. Corresponds to XPRSobject::IIS(2).
    ///
    ///  <h4>Stability of the IIS methods</h4>
    ///  The use of flags p, x and v requires that during the optimization no row or column is deleted or added.
    ///
    ///  <h3>LP sensitivity analysis</h3>
    ///
    ///  <h4>Finding sensitivity data</h4>
    ///
    ///  Use the r flag
    ///
    ///  <ul>
    ///   <li>  to perform ranging of the RHSs and objective coefficients after solving an LP. Corresponds to XPRSobject::RangeRhs() and XPRSobject::RangeCost().</li>
    ///   <li>  to calculate and store some additional sensitivity data after solving an LP. Corresponds to XPRSobject::GetBasisSA().</li>
    ///  </ul>
    ///
    ///  <h4>Multiple objectives</h4>
    ///
    ///  Use one of the following flags: g, h or u to:
    ///
    ///  <ul>
    ///   <li>  perform heuristic search of the unprocessed global problem.</li>
    ///   <li>  Continue a global search to prove optimality, using the current cutoff value for pruning.</li>
    ///   <li>  Restart (with a global search) after a partial global search for which a cutoff value was defined. On completion, provide an exact branch and bound direction.</li>
    ///  </ul>
    ///
    /// </remarks>
    /// <param name="flags">String containing desired flags.</param>
    public int Optimize(string flags)
    {
            int stat1, stat2;
            // Only the first status is returned; the second is discarded.
            Optimize(flags, out stat1, out stat2);
        return stat1;
    }

    /// <summary>
    ///
    ///Solves a problem.
    ///
    /// </summary>
    /// <remarks>
    ///
    /// This method performs a global search of the active matrix problem {that is, the matrix as defined by the last call to XPRSprob::LoadProb(), XPRSprob::CrossOver() or XPRSobject::ReadBasis()}, using all available settings.
    /// The active matrix problem may be either continuous or discrete, but it may not be quadratic, or nonlinear.
    /// </remarks>
    public int Optimize()
    {
            return Optimize("");
    }

    /// <summary>
    ///
    /// Add SOS to the problem.
    ///
    /// </summary>
        /// <remarks>
        ///
    /// All indices in setind must be within the range 0 to the number of problem columns minus 1.
    ///
    /// All indices in setind must not be repeated.
        /// </remarks>
  /// <param name="count">Number of SOS to add</param>
  /// <param name="start">Array on the starting element of each SOS.</param>
  /// <param name="type">Array of SOS types.</param>
  /// <param name="setind">Array of column indexes for the variables in the SOS.</param>
  /// <param name="setref">Array of element weights in the SOS. Use a null reference to generate default values for each element in each SOS.</param>
  /// <param name="names">Names of the SOS to add</param>
    public int[] AddSets(int count, int[] start, SetType[] type, int[] setind, double[] setref, string[] names)
    {
            // New sets get consecutive indices starting at the current set count.
            int base_ = Sets;
            int[] ret = new int[count];
            char[] type_ = new char[count];
                        //generate default weights
                        double[] gensetref = null;

                        // Without weights, each set's members are weighted 0, 1, 2, ... in order.
                        // Set i ends at start[i+1], the last set at setind.Length. Example: start
                        // {0, 3} with 5 members gives {0, 1, 2, 0, 1}.
                        if (setref == null)
                        {
                                gensetref = new double[setind.Length];
                                for (int i = 0; i < count; ++i)
                                {
                                        int end = (i == count -1 ) ? setind.Length : start[i+1];
                                        int pos = start[i];
                                        int refval = 0;
                                        for (; pos < end; ++pos, ++refval)
                                                gensetref[pos] = refval;
                                }
                        }
                        double[] setref_ = setref == null ? gensetref : setref;

            // type must have at least count entries; each enum value is narrowed to a character
            // through byte.
            for (int i = 0; i < type_.Length; ++i)
            {
                    ret[i] = base_+i;
                    type_[i] = (char) (byte) type[i];
            }

            int err = 0;
        try {
          AddSets(count, setind.Length, type_, start, setind, setref_);
          // Rollback is armed only after the sets exist; if naming throws, the finally block
          // deletes all count new sets by index.
          err = count;

          if (names != null)
              AddNamesWithNull(Namespaces.Set, base_, err, names);
          // Success: nothing to roll back.
          err = 0;
        }
        finally {
          if (err > 0) {
              DelSets(err, ret);
          }
        }

            return ret;
        }

        /// <summary>
    ///
    /// Add a SOS to the problem.
    ///
    /// </summary>
        /// <remarks>
        ///
    /// All indices in elements must be within the range 0 to the number of problem columns minus 1.
    ///
    /// All indices in elements must not be repeated.
        /// </remarks>
        public int AddSet(SetType type, int[] elements, double[] weights, string name)
        {
                // start {0} makes the single set span all of elements. The new set is the last
                // one, so its index is Sets-1 after adding.
                if (name == null)
                        AddSets(1, new int[1], new SetType[]{type}, elements, weights, null);
                else
                        AddSets(1, new int[1], new SetType[]{type}, elements, weights, new string[]{name});

                return Sets-1;
        }

        /// <summary>
    ///
    /// Add several SOSs to the problem.
    ///
    /// </summary>
        /// <remarks>
        ///
    /// All indices in elements must be within the range 0 to the number of problem columns minus 1.
    ///
    /// Indices in elements cannot repeat.
        /// </remarks>
        public int[] AddSets(SetType[] type, int[][] elements, double[][] weights, string[] name)
        {
                // All array-length checks run before anything is added.
                if (type.Length != elements.Length)
                        throw new ArgumentException("arrays type and elements have different length");
                if (weights != null && elements.Length != weights.Length)
                        throw new ArgumentException("arrays type and weights have different length");
                if (name != null && elements.Length != name.Length)
                        throw new ArgumentException("arrays type and name have different length");

                int n = type.Length;
                int[] ret = new int[n];
                if (n == 0)
                        return ret;

                List<int> setindl = new List<int>();
                List<double> setrefl = new List<double>();
                List<int> setstartl = new List<int>();
                char[] type_ = new char[n];

                int base_ = Sets;

                for (int i = 0; i < n; ++i)
                {
                        // Each set starts where the flattened member list currently ends. Example:
                        // sets of 2 and 3 members give starts {0, 2}.
                        setstartl.Add(setindl.Count);
                        ret[i] = base_+i;
                        type_[i] = (char) (byte) type[i];
                        // A null weights array, or a null entry for one set, gives that set
                        // default weights 1, 2, 3, ..., starting at 1 rather than at the 0 of the
                        // flat overload.
                        if (weights != null && weights[i] != null)//weight given
                        {
                                // Thrown while flattening, before AddSets runs, so nothing needs
                                // rollback.
                                if (elements[i].Length != weights[i].Length)
                                        throw new ArgumentException("arrays elements and weights have different length");
                                for (int j = 0; j < elements[i].Length; ++j)
                                {
                                        setindl.Add(elements[i][j]);
                                        setrefl.Add(weights[i][j]);
                                }
                        }
                        else
                        {//weights not given
                                for (int j = 0; j < elements[i].Length; ++j)
                                {
                                        setindl.Add(elements[i][j]);
                                        setrefl.Add(j+1);
                                }
                        }
                }

                // Adding sits outside the try: if it throws, no set exists to delete.
                AddSets(n, setindl.Count, type_, setstartl.ToArray(), setindl.ToArray(), setrefl.ToArray());

            // Only a naming failure triggers deletion of the n new sets.
            bool err = true;
        try {
          if (name != null)
              AddNamesWithNull(Namespaces.Set, base_, type_.Length, name);
          err = false;
        }
        finally {
          if (err) {
              DelSets(n, ret);
          }
        }

                return ret;
        }

    internal static double MapFunctionDispatch(double value, IntPtr context)
    {
      // context is the handle from the function's ReferenceCounterHandle; it resolves back to the
      // function object.
      var mapfunc = (MapFunction) XPRS.CbDispatchersRefCounter.DereferenceHandle(context);

      try
      {
          return mapfunc.Call(value);
      }
      catch (Exception ex)
      {
          // No exception may escape into the native caller: it is stored on the problem, the
          // solver is interrupted and flagged, and NaN is returned as the value.
          mapfunc.StoreCBException(ex);
          mapfunc.TriggerEvalError();
          return Double.NaN;
      }
    }

    internal static double VecMapFunctionDispatch(IntPtr values, IntPtr context)
    {
      var mapfunc = (VecMapFunction) XPRS.CbDispatchersRefCounter.DereferenceHandle(context);

      try
      {
          // The native buffer holds nIn doubles; they are copied into a managed array before the
          // call.
          var managedValues = new Double[mapfunc.nIn];
          Marshal.Copy(values, managedValues, 0, mapfunc.nIn);
          return mapfunc.Call(managedValues);
      }
      catch (Exception ex)
      {
          mapfunc.StoreCBException(ex);
          mapfunc.TriggerEvalError();
          return Double.NaN;
      }
    }

    internal static int MultiMapFunctionDispatch(IntPtr values, IntPtr results, IntPtr context)
    {
      var mapfunc = (MultiMapFunction) XPRS.CbDispatchersRefCounter.DereferenceHandle(context);

      try
      {
          var managedValues = new Double[mapfunc.nIn];
          Marshal.Copy(values, managedValues, 0, mapfunc.nIn);
          // Exactly nOut results are copied back; a shorter result array throws and is handled
          // below.
          Marshal.Copy(mapfunc.Call(managedValues), 0, results, mapfunc.nOut);
          return 0;
      }
      catch (Exception ex)
      {
          mapfunc.StoreCBException(ex);
          mapfunc.TriggerEvalError();

          // -1 reports failure to the native caller once the exception is stored.
          return -1;
      }
    }

    internal static int MapDeltaFunctionDispatch(double value, double delta, IntPtr result, IntPtr partial, IntPtr context)
    {
      var mapfunc = (MapDeltaFunction) XPRS.CbDispatchersRefCounter.DereferenceHandle(context);

      try
      {
          double[] managedPartial = null;
          // A partial array is created only when the native side supplied a pointer; otherwise the
          // functor sees null.
          if (partial != IntPtr.Zero)
            managedPartial = new Double[1];

          // The value is written first, then the derivative when one was requested.
          Marshal.Copy(new double[]{mapfunc.Call(value, delta, managedPartial)}, 0, result, 1);
          if (managedPartial != null)
            Marshal.Copy(managedPartial, 0, partial, 1);

          return 0;
      }
      catch (Exception ex)
      {
          mapfunc.StoreCBException(ex);
          mapfunc.TriggerEvalError();
          return -1;
      }
    }

    internal static int VecMapDeltaFunctionDispatch(
      IntPtr values, IntPtr deltas,
      IntPtr result, IntPtr partials,
      IntPtr context)
    {
      var mapfunc = (VecMapDeltaFunction) XPRS.CbDispatchersRefCounter.DereferenceHandle(context);

      try
      {
          var managedValues = new Double[mapfunc.nIn];
          Marshal.Copy(values, managedValues, 0, mapfunc.nIn);

          double[] managedDeltas = null;
          // Deltas and partials are each optional; a zero pointer gives the functor a null array.
          if (deltas != IntPtr.Zero)
          {
            managedDeltas = new Double[mapfunc.nIn];
            Marshal.Copy(deltas, managedDeltas, 0, mapfunc.nIn);
          }

          double[] managedPartials = null;
          if (partials != IntPtr.Zero)
            managedPartials = new Double[mapfunc.nIn];

          Marshal.Copy(new double[]{mapfunc.Call(managedValues, managedDeltas, managedPartials)}, 0, result, 1);
          // nIn partial derivatives are copied back, one per input.
          if (managedPartials != null)
            Marshal.Copy(managedPartials, 0, partials, mapfunc.nIn);

          return 0;
      }
      catch (Exception ex)
      {
          mapfunc.StoreCBException(ex);
          mapfunc.TriggerEvalError();
          return -1;
      }
    }

    internal static int MultiMapDeltaFunctionDispatch(
      IntPtr values, IntPtr deltas,
      IntPtr results,
      IntPtr context)
    {
      var mapfunc = (MultiMapDeltaFunction) XPRS.CbDispatchersRefCounter.DereferenceHandle(context);

      try
      {
          var managedValues = new Double[mapfunc.nIn];
          Marshal.Copy(values, managedValues, 0, mapfunc.nIn);

          double[] managedDeltas = null;
          double[] managedPartials = null;
          // Here a non-null deltas pointer also requests partials: nIn per output, stored output
          // by output in managedPartials.
          if (deltas != IntPtr.Zero)
          {
            managedDeltas = new Double[mapfunc.nIn];
            Marshal.Copy(deltas, managedDeltas, 0, mapfunc.nIn);
            managedPartials = new Double[mapfunc.nIn * mapfunc.nOut];
          }
          var managedResults = mapfunc.Call(managedValues, managedDeltas, managedPartials);

          if (deltas != IntPtr.Zero)
          {
            for (int i = 0; i < mapfunc.nOut; ++i)
            {
              // With derivatives, results holds, per output, its value followed by its nIn
              // partials, so each block is nIn+1 doubles of 8 bytes. Example: nIn 2, nOut 3:
              // output i starts at byte 24*i, with the value at +0 and partials at +8 and +16, 9
              // doubles in all.
              long offset = results.ToInt64() + i * (mapfunc.nIn + 1) * 8;
              Marshal.Copy(managedResults, i, new IntPtr(offset), 1);
              Marshal.Copy(managedPartials, i * mapfunc.nIn, new IntPtr(offset + 8), mapfunc.nIn);
            }
          }
          else
          {
            // Without derivatives, results is a plain array of nOut values.
            Marshal.Copy(managedResults, 0, results, mapfunc.nOut);
          }

          return 0;
      }
      catch (Exception ex)
      {
          mapfunc.StoreCBException(ex);
          mapfunc.TriggerEvalError();
          return -1;
      }
    }

    static KeyValuePair<int[], double[]> MapToArrays(IDictionary<int, double> map)
    {
      // Null or empty maps give two empty arrays; otherwise indices and values line up entry by
      // entry in the dictionary's enumeration order.
      var indices = new int[0];
      var objVals = new double[0];
      if (map != null && map.Count > 0)
      {
        indices = new int[map.Count];
        objVals = new double[map.Count];
        var i = 0;
        foreach (var entry in map)
        {
          indices[i] = entry.Key;
          objVals[i] = entry.Value;
          ++i;
        }
      }
      return new KeyValuePair<int[], double[]>(indices, objVals);
    }

    /// <summary>
    /// Build a container from a chain of builder methods.
    /// </summary>
    /// <remarks>
    /// The builder must have been created by XPRSprob::AddColumns().
    ///
    /// By default, columns are unbounded and continuous.
    /// Supply fix0, fixLo, ..., methods to override this behavior.
    /// See for example ColumnArrayBuilder and ColumnMapBuilder.
    ///
    /// If a credentials issue prevents some columns to be added to the prob, all columns from
    /// the builder shall be removed.
    ///
    /// @param builder Builder to construct from
    /// @return  container of new column indices
    /// </remarks>
    public int[] BuildColumns(VariableBuilder.ArrayBuilder builder, Action<int[]> transformResult)
    {
            // Position i records column index Cols+i, in the order columns are queued.
            var retVal = new int[builder.GetDim(0)];
            // Name storage is requested only when the builder has a naming function.
            var creator = new ColumnCreator(this, builder.GetDim(0), (builder.GetName() != null));
            bool failure = true;
        try {
          var numCols = Cols;

          var lb = builder.GetLB();
          var ub = builder.GetUB();
          var limit = builder.GetLimit();
          var name = builder.GetName();
          var coltype = builder.GetType();

          for (var i=0; i < builder.GetDim(0); ++i) {
              // Defaults for unset builder functions: lower bound 0, upper bound +infinity, type
              // 'C', limit 0, no name.
              creator.AddColumn(this,
                lb?.Invoke(i) ?? 0.0,
                ub?.Invoke(i) ?? double.PositiveInfinity,
                coltype == null ? 'C' : (char)(byte)coltype(i),
                limit?.Invoke(i) ?? 0.0,
                name?.Invoke(i)
              );
              retVal[i] = numCols++;
          }
          creator.Commit(this);
          // transformResult runs inside the try: if it throws after Commit, failure is still true
          // and Undo removes the committed columns.
          transformResult(retVal);
          failure = false;
        }
        finally {
          // Any failure, including one in Commit, undoes all columns of this builder.
          if (failure)
              creator.Undo(this);
        }
            return retVal;
    }

    /// <summary>
    /// Build a container from a chain of builder methods.
    /// </summary>
    /// <remarks>
    /// By default, columns are unbounded and continuous; supply the mapper methods to override this behavior.
    /// Example: builder.Lb(d -> 0.0).Ub(d -> 1.0)
    /// </remarks>
    /// <param name="builder"> Builder to construct from
    /// @return container of new column indices </param>
    public int[] BuildColumns(VariableBuilder.ArrayBuilder builder)
    {
      return BuildColumns (builder, (int[] indices) => { });
    }

    /// <summary>
    /// Build a container from a chain of builder methods.
    /// </summary>
    /// <remarks>
    /// By default, columns are unbounded and continuous; supply the mapper methods to override this behavior.
    /// Example: builder.Lb(d -> 0.0).Ub(d -> 1.0)
    /// </remarks>
    /// <param name="builder"> Builder to construct from
    /// @param makeResult Supplier for the result container
    /// @param addResult x-th variable id added with id
    /// @return container of new column indices </param>
    public I BuildColumns<I>(VariableBuilder.ArrayBuilder builder, Func<I> makeResult, Action<I, int, int> addResult)
    {
            I ret = makeResult();
            BuildColumns(builder, (int[] indices) => {
                // Called with position i and the column index created for it.
                for (int i = 0; i < builder.GetDim(0); ++i)
                    addResult(ret, i, indices[i]);
            });
            return ret;
    }

    public void BuildColumns<K1>(VariableBuilder.MapBuilder<K1> builder, Action<K1, int> addKey,
                                        Action makeResult)
    {
          int col = Cols;

          int space = 1; // line up reservation size to the number of objects being added
          IEnumerable<K1> spaceProbe = builder.GetIterable1();
          // The reservation comes from the iterable's size hint, at least 1; the actual count
          // follows the filter.
          space *= Math.Max(Utils.SizeHint(spaceProbe), 1);

          var creator = new ColumnCreator(this, space, (builder.GetName() != null));
          bool failure = true;
        try {
          var lb = builder.GetLB();
          var ub = builder.GetUB();
          var coltype = builder.GetType();
          var limit = builder.GetLimit();
          var name = builder.GetName();
          var filter = builder.GetFilter();

          foreach (var k1 in spaceProbe)
          {
              // Filtered-out keys get no column and no index.
              if (filter == null || filter(k1))
              {
                  creator.AddColumn(this,
                      lb?.Invoke(k1) ?? 0.0,
                      ub?.Invoke(k1) ?? Double.PositiveInfinity,
                      coltype == null ? 'C' : (char)(byte)coltype(k1),
                      limit?.Invoke(k1) ?? 0.0,
                      name?.Invoke(k1)
                  );
                  // Keys are reported as each column is queued, before Commit; Undo on failure
                  // removes the columns but not the keys already handed to addKey.
                  addKey(k1, col++);
              }
          }
          creator.Commit(this);

          // makeResult runs after Commit; if it throws, the columns are undone.
          makeResult();
          failure = false;
        }
        finally {
          if (failure)
              creator.Undo(this);
        }
    }

    /// <summary>
    /// Build a container from a chain of builder methods.
    /// </summary>
    /// <remarks>
    /// By default, variables are unbounded and continuous; supply the mapper methods to override this behavior.
    ///
    ///
    /// Example: builder.Lb(k -> 0.0).Ub(k -> 1.0)
    /// </remarks>
    /// <param name="builder"> Builder to construct from
    /// @return container of new variable id </param>
    public Dictionary<K1, int> BuildColumns<K1>(VariableBuilder.MapBuilder<K1> builder)
    {
            Dictionary<K1, int> ret = new Dictionary<K1, int>();
            BuildColumns(builder, (K1 k1, int idx) => {
                // Indexer assignment: a key yielded twice keeps the last column index.
                ret[k1] = idx;
            }, () => {});
            return ret;
    }

    /// <summary>
    /// Build a container from a chain of builder methods.
    /// </summary>
    /// <remarks>
    /// By default, variables are unbounded and continuous; supply the mapper methods to override this behavior.
    ///
    ///
    /// Example: builder.Lb(k -> 0.0).Ub(k -> 1.0)
    /// </remarks>
    /// <param name="builder"> Builder to construct from
    /// @param makeResult Supplier for the result container
    /// @param addResult Called with containers key to variable id.
    /// @return container of new variable id </param>
    public I BuildColumns<I, K1>(VariableBuilder.MapBuilder<K1> builder, Func<I> makeResult, Action<I, K1, int> addResult)
    {
            I ret = makeResult();
            BuildColumns(builder, (K1 k1, int idx) => {
                addResult(ret, k1, idx);
            }, () => {});
            return ret;
    }

    /// <summary>
    /// Returns a builder for adding columns based on an array pattern.
    /// </summary>
    /// <remarks>
    /// The columns created from the created builder will initially have a default lower bound
    /// of 0, default upper bound of positive infinity, and default type continuous.
    /// Use the builder's lb, ub, vartype, and obj methods to adjust these defaults.
    ///
    /// <example> Example: create four real variable with lower bound 0 and upper bound 5
    /// And name "x_i" where i = 0, 1, 2, 3
    /// @snippet{trimleft} variabletest.cs add cols expr 1
    /// This is shorthand of:
    /// @snippet{trimleft} variabletest.cs add cols expr 2
    ///
    ///
    /// A more complex example: Create eight integer variables with lower bound 0, upper bound 5,
    /// name "y_i", and linear coefficient of squared index for i=0, 1, 2, ...
    /// @snippet{trimleft} variabletest.cs add cols expr 3
    /// </example>
    ///
    /// If  you want to specify the type up-front, you can do that, too:
    /// a = p.addColumns(10).type((i) => ColumnType.INTEGER);
    ///
    /// </remarks>
    /// <param name="dim"> size of zeroth dimension </param>
    /// <returns>builder for given parameters.</returns>
    public VariableBuilder.ColumnArrayBuilder AddColumns(int dim)
    {
            return new VariableBuilder.ColumnArrayBuilder(dim, this);
    }

    /// <summary>
    /// Returns a builder for adding columns based on a single iterable-based expression.
    /// </summary>
    /// <remarks>
    /// Example:
    ///
    /// <code>
    /// using static VariableBuilder;
    /// p.addColumns(Arrays.asList("a", "b"));// add new variables having name a, b
    /// </code>
    ///
    /// If you have a variable set ranging over tuples, it is easiest to use the 2nd dimension via $(1):
    ///
    /// <code>
    /// p.addColumns(Arrays.asList(new Tuple<string, int, int, int>("a", 0, 4, null), new Tuple<string, int, int, int>("b", 5, 20, 5)))
    ///           .Lb((k) => Tuple.Item2).Ub((k) => Tuple.Item3).Limit((k) => Tuple.Item4)
    ///           .Named((k) => Tuple.Item1); //add new variables having name from index 0, bounds from
    ///                                       //index 1 and 2, values from index 3
    /// </code>
    ///
    /// You can attach additional index-based methods, eg. Lb(), after the above.
    ///
    /// </remarks>
    /// <param name="iterable1"> Source of elements </param>
    /// <returns>builder for given parameters, with additional methods (Lb, Ub, Named, Type, Limit)</returns>
    public VariableBuilder.ColumnMapBuilder<K1> AddColumns<K1>(IEnumerable<K1> iterable1)
    {
             return new VariableBuilder.ColumnMapBuilder<K1>(iterable1, this);
    }

    /// <summary>
    /// Returns a builder for adding columns based on a single iterable-based expression.
    /// </summary>
    /// <remarks>
    /// Example:
    ///
    /// <code>
    /// using static VariableBuilder;
    /// p.addColumns("a", "b" );  // add new variables having name a, b
    /// </code>
    ///
    /// If you have a variable set ranging over tuples, it is easiest to use the 2nd dimension via Item2():
    ///
    /// <code>
    /// p.addColumns((("a", 0, 4, null))).Lb((k) => k.Item2).Ub((k) => k.Item3).Limit((k) => k.Item4)
    /// <div class="java">
    ///           .Named((k) -&gt; k._0); //add new variables using values from index 0, lower bounds from
    ///                                   //index 1, upper bounds from
    ///                                   //index 2, and values from index 3
    /// </div>
    ///
    /// </remarks>
    /// <param name="arr1"> Source of elements </param>
    /// <returns> builder for given parameters, with additional methods (Lb, Ub, Named, Type, Limit). </returns>
    public VariableBuilder.ColumnMapBuilder<K1> AddColumns<K1>(K1[] arr1)
    {
             return new VariableBuilder.ColumnMapBuilder<K1>(arr1, this);
    }

        /// <summary>
    ///
    /// Adds a column to the problem.
    ///
    /// </summary>
        /// <remarks>
    ///
    /// @param lb %Column's low bound.
    /// @param ub %Column's upper bound.
    /// @param type %Column's type.
    /// @param name %Column's name.
    ///
    /// @return The new column index.
        /// </remarks>
        public int AddColumn (double lb, double ub, ColumnType type, string name)
        {
            double[] lbs = new double[]{lb};
            double[] ubs = new double[]{ub};
            char[] types = new char[]{(char) (byte) type};
            int[] errCols = new int[]{-1};
            // The new column's index is the current column count.
            int c = Cols;

        try {
          // The column is added with no coefficients; its bounds are given here and set again
          // after the type change.
          AddCols(1, 0, null, null, null, null, lbs, ubs);
          // Rollback is armed only after the column exists, so a failed AddCols deletes nothing.
          errCols[0] = c;
          ChgColType(1, errCols, types);
          // Bounds are reapplied after ChgColType so the final bounds are lb and ub whatever the
          // type change did.
          ChgLB(c, lb);
          ChgUB(c, ub);
          if (name != null)
              AddNames(Namespaces.Column, new string[]{name}, c, c);

                        // Success: keep the column.
                        errCols[0] = -1;
        }
        finally {
          if (errCols[0] != -1) {
              DelCols(1, errCols);
          }
        }

            return c;
    }
  }
}
