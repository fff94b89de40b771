using Optimizer;
using System;
using System.Linq;

namespace Optimizer.Objects
{
  /// <summary>
  /// A scalar variable of an optimization problem.
  /// </summary>
  /// <remarks>Variable objects are normally obtained by using <c>XPRSprob.NewVar()</c>.</remarks>
  /// <seealso cref="XPRSprob.NewVar()"/>
  public sealed class Variable : Expression, IIndex, IComparable<Variable>
  {
    /// <summary>Each variable must have a unique serial number that does not change over time</summary>
    internal readonly long serial;

    /// <summary>The problem containing the variable</summary>
    internal XpressProblem prob;

    /// <summary>Position in the variable list of the problem</summary>
    private int index;

    /// <summary>Retrieves a variable index</summary>
    /// <returns>The position of the variable in the optimizer.</returns>
    public int GetIndex()
    {
      return index;
    }

    /// <summary>Adjusts permanently the variable index to reflect a shift of the variable vector.</summary>
    /// <param name="delta">The difference between new and old index.</param>
    public void UpdateIndex(int delta)
    {
      // delta is relative: a variable at index 7 becomes 5 with delta -2. Repeated calls
      // accumulate.
      index += delta;
    }

    /// <summary>Retrieves a variable index after checking that the variable belongs to the given problem.</summary>
    /// <param name="xprob">The problem in which a variable supposedly exists.</param>
    /// <returns>The position of the variable in the optimizer.</returns>
    /// <remarks>This must be used for all operations that happen inside the extract operation.</remarks>
    public int GetIndexForProb(XpressProblem xprob)
    {
      // A null problem means MarkDeleted has run.
      if (prob == null)
      {
        throw new NotInProblemException("deleted");
      }

      // The variable is accepted when it belongs to xprob itself or to xprob's toplevel problem.
      // Any other problem throws.
      if (prob != xprob && prob != xprob.toplevel)
      {
        throw new NotInProblemException("not in problem");
      }

      return index;
    }

    /// <summary>Retrieves the problem containing this variable.</summary>
    /// <returns>The problem containing the variable.</returns>
    public XpressProblem GetProblem()
    {
      return prob;
    }

    /// <summary>Retrieves the global serial number of a variable.</summary>
    /// <returns>The serial number.</returns>
    public long GetSerial()
    {
      return serial;
    }

    /// <summary>Marks a variable as deleted by removing the reverse pointer.</summary>
    public void MarkDeleted()
    {
      // After this call, Check, GetName and GetIndexForProb throw NotInProblemException. ToString
      // prints "X[-1]".
      prob = null;
      index = -1;
    }

    /// <summary>
    /// Inherited from type <tt>System.Object</tt>. Should not be called by user code.
    /// </summary>
    /// <param name="other">The object to compare with.</param>
    /// <returns><c>true</c> if the two objects designate the same variable.</returns>
    public sealed override bool Equals(object other)
    {
      // Equality goes through CompareTo, so two variables of different problems make Equals throw
      // ArgumentException instead of returning false. The == operators build constraints, so
      // Equals is the only value comparison on this type.
      return other is Variable && CompareTo((Variable)other) == 0;
    }

    /// <summary>
    /// Orders variables according to their internal serial number.
    /// </summary>
    /// <param name="other">The variable to compare with.</param>
    /// <returns>A integer being:
    ///  <list type="table">
    ///    <item>
    ///      <term>0</term>
    ///      <description>equality of the variables.</description>
    ///    </item>
    ///    <item>
    ///      <term>&lt;0</term>
    ///      <description>left argument is smaller than right argument.</description>
    ///    </item>
    ///    <item>
    ///      <term>&gt;0</term>
    ///      <description>left argument is greater than right argument.</description>
    ///    </item>
    ///  </list>
    /// </returns>
    public int CompareTo(Variable other)
    {
      // The object casts are needed because == between two Variables builds an
      // Inequality.Definition instead of comparing references. other must not be null, since it is
      // dereferenced below.
      if ((object)other == (object)this)
      {
        return 0;
      }

      // A variable carrying the null index sorts before every other variable and compares equal to
      // any other null-index variable, whatever the serials.
      if (index == (int)XpressProblem.NULL_VARIABLE_INDEX)
      {
        if (other.GetIndex() != (int)XpressProblem.NULL_VARIABLE_INDEX)
        {
          return -1;
        }
        else
        {
          return 0;
        }
      }
      else if (other.GetIndex() == (int)XpressProblem.NULL_VARIABLE_INDEX)
      {
        return 1;
      }

      // The problem check applies only when both variables still have a problem, so a deleted
      // variable compares against any variable by serial.
      if (prob != null && other.GetProblem() != null && prob != other.GetProblem())
      {
        throw new ArgumentException("cannot compare objects from different problems");
      }

      // Serials never change, so ordering and hashing stay stable when UpdateIndex moves a
      // variable.
      return serial.CompareTo(other.GetSerial());
    }

    /// <summary>
    /// Inherited from type <tt>System.Object</tt>. Should not be called by user code.
    /// </summary>
    /// <returns>a hash code</returns>
    public sealed override int GetHashCode()
    {
      // Hashing by serial keeps hash codes unchanged across index shifts and deletion.
      return serial.GetHashCode();
    }

    /// <summary>Checks the context of a variable before calling the actual querying or modifying properties customers want to get or set.</summary>
    /// <param name="operation">The operation that the customer want to perform (or <c>null</c> if it is a simple query).</param>
    /// <exception cref="XPRSprob.CannotPerformOperationException">If the problem is in use or is not the original problem and an operation is requested.</exception>
    /// <exception cref="NotInProblemException">If the variable has been deleted.</exception>
    private void Check(string operation)
    {
      // Deletion is checked first, so a deleted variable fails even for plain queries.
      if (prob == null)
      {
        throw new NotInProblemException("Variable is deleted");
      }

      // A null operation is a read-only query and is allowed while the problem is in use or not
      // original. Any named operation, including the getters that pass a name, requires the
      // original problem not in use.
      if (operation != null && (prob.IsInUse() || !prob.IsOriginal()))
      {
        throw new XPRSprob.CannotPerformOperationException(operation, "Variable");
      }
    }

    /// <summary>Creates a new variable.</summary>
    /// <param name="prob">The problem it belongs to.</param>
    /// <param name="serial">Global serial. Must never change.</param>
    /// <param name="index">Index in the columns of the problem.</param>
    internal Variable(XpressProblem prob, long serial, int index)
    {
      this.prob = prob;
      this.serial = serial;
      this.index = index;
    }

    /// <summary>Retrieves the run-time type information of an expression.</summary>
    /// <returns>The RTTI of the expression.</returns>
    public sealed override ExpressionRTTI GetRTTI()
    {
      return ExpressionRTTI.Variable;
    }

    /// <summary>
    /// Defines a 'less than or equal to' inequality of the form \f$ x \le bound \f$\.
    /// </summary>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>An unnamed inequality.</returns>
    public override Inequality.Definition Leq(double rhs)
    {
      // The variable is wrapped as a LinTerm with coefficient 1 so it has the same shape as other
      // linear left-hand sides.
      return new Inequality.Definition(new LinTerm(this, 1), RowType.Leq, rhs, null);
    }

    /// <summary>
    /// Defines 'less than or equal to' inequality of the form \f$x \le expr\f$\.
    /// </summary>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>An unnamed inequality.</returns>
    public override Inequality.Definition Leq(Expression rhs)
    {
      return new Inequality.Definition(new LinTerm(this, 1), RowType.Leq, rhs, null);
    }

    /// Defines a 'greater than or equal to' inequality of the form \f$x \ge bound\f$\.
    public override Inequality.Definition Geq(double rhs)
    {
      return new Inequality.Definition(new LinTerm(this, 1), RowType.Geq, rhs, null);
    }

    /// <summary>
    /// Defines a 'greater than or equal to' inequality of the form \f$x \ge expr\f$\.
    /// </summary>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>An unnamed inequality.</returns>
    public override Inequality.Definition Geq(Expression rhs)
    {
      return new Inequality.Definition(new LinTerm(this, 1), RowType.Geq, rhs, null);
    }

    /// <summary>
    /// Defines an equality of the form \f$ x = expr \f$\.
    /// </summary>
    /// <param name="rhs">The right hand side of the equality.</param>
    /// <returns>An unnamed inequality.</returns>
    public override Inequality.Definition Eq(double rhs)
    {
      return new Inequality.Definition(new LinTerm(this, 1), RowType.Eq, rhs, null);
    }

    /// <summary>
    /// Defines an equality of the form \f$ x = expr \f$\.
    /// </summary>
    /// <param name="rhs">The right hand side of the equality.</param>
    /// <returns>An unnamed inequality.</returns>
    public override Inequality.Definition Eq(Expression rhs)
    {
      return new Inequality.Definition(new LinTerm(this, 1), RowType.Eq, rhs, null);
    }

    /// <summary>
    /// Defines a range contraint on the variable.
    /// </summary>
    /// <param name="lb">The lower bound on \f$ x \f$\.</param>
    /// <param name="ub">The upper bound on \f$ x \f$\.</param>
    /// <returns>An inequality defining the range.</returns>
    public override Inequality.Definition In(double lb, double ub)
    {
      return new Inequality.Definition(this, lb, ub, null);
    }

    /// <summary>
    /// Returns \f$ x^2 \f$\.
    /// </summary>
    /// <returns>The square of this variable.</returns>
    public QuadTerm Square()
    {
      // Both factors are this variable with coefficient 1, giving x*x.
      return new QuadTerm(this, this, 1);
    }

    /// <summary>Retrieves the lower bound of a variable.</summary>
    /// <returns>The lower bound on a variable.</returns>
    public double GetLB()
    {
      Check("get lower bound");
      return prob.GetLB(GetIndex());
    }

    /// <summary>Retrieves the upper bound on a variable.</summary>
    /// <returns>The upper bound on a variable.</returns>
    public double GetUB()
    {
      Check("get upper bound");
      return prob.GetUB(GetIndex());
    }

    /// <summary>Retrieves a column name.</summary>
    /// <returns>The name of a column.</returns>
    /// <remarks>In case the index is out of range (for example when a problem has been reduced during the presolve), this function return <c>null</c>.</remarks>
    public string GetName()
    {
      // Only deletion is checked, so a name can be read while the problem is in use or not
      // original. GetNameSafe is used because the index can be outside the current column range.
      if (prob == null)
      {
        throw new NotInProblemException("Variable is deleted");
      }

      return prob.GetNameSafe(Namespaces.Column, GetIndex());
    }

    /// <summary>Retrieves the type of the variable.</summary>
    /// <returns>The type of the variable.</returns>
    public ColumnType GetType()
    {
      Check("get type");
      return (ColumnType)prob.GetColType(GetIndex());
    }

    /// <summary>Sets the column <c>lower</c>- and <c>upper</c>-bound to the same value (fix the column).</summary>
    /// <param name="value">The value at which to fix the column.</param>
    /// <returns><c>this</c> after modification.</returns>
    public Variable Fix(double value)
    {
      Check("fix");
      // Bound type 'B' sets the lower and upper bound together, for one column.
      prob.ChgBounds(1, new[] {GetIndex()}, new[] {'B'}, new[] {value});
      return this;
    }

    /// <summary>Sets the lower bound for a variable to a new value</summary>
    /// <param name="newLB">The new lower bound.</param>
    /// <returns><c>this</c> after modification.</returns>
    public Variable SetLB(double newLB)
    {
      Check("set lower bound");
      prob.ChgLB(GetIndex(), newLB);
      return this;
    }

    /// <summary>Sets the upper bound for a variable to a new value</summary>
    /// <param name="newUB">The new upper bound.</param>
    /// <returns><c>this</c> after modification.</returns>
    public Variable SetUB(double newUB)
    {
      Check("set upper bound");
      prob.ChgUB(GetIndex(), newUB);
      return this;
    }

    /// <summary>Sets a new type for a variable.</summary>
    /// <param name="newType">The new type for the variable.</param>
    /// <returns><c>this</c> after modification.</returns>
    public Variable SetType(ColumnType newType)
    {
      Check("set type");
      ((XPRSprob)prob).ChgColType(GetIndex(), (char)newType);
      return this;
    }

    /// <summary>Sets a limit for a discrete variable.</summary>
    /// <param name="newLimit">The new limit for the variable.</param>
    /// <returns><c>this</c> after modification.</returns>
    public Variable SetLimit(double newLimit)
    {
      Check("set limit");
      prob.ChgGlbLimit(1, new[] {GetIndex()}, new[] {newLimit});
      return this;
    }

    /// <summary>Sets a variable name</summary>
    /// <param name="newName">The new name.</param>
    /// <returns><c>this</c> after modification.</returns>
    public Variable SetName(string newName)
    {
      Check("set name");
      // Passing the same index as first and last names exactly one column.
      int t = GetIndex();
      prob.AddNames(Namespaces.Column, new[] {newName}, t, t);
      return this;
    }

    /// <summary>Get a variable value in a solution.</summary>
    /// <param name="data">	An array of size at least equal to <c>XPRS::ATTR::Cols</c>.</param>
    /// <returns>The value of the variable in the given solution.</returns>
    public double GetValue(double[] data)
    {
      // Read-only, so this works during a solve. data is indexed by column position and must cover
      // GetIndex().
      Check(null);
      return data[GetIndex()];
    }

    /// <summary>Get a Solution.</summary>
    /// <returns>The current solution of the variable</returns>
    public double GetSolution()
    {
      Check(null);
      // Requires the problem to be an XPRSprob at runtime.
      XPRSprob mainProb = (XPRSprob) this.prob;
      return mainProb.GetSolution(GetIndex());
    }

    /// <summary>Retrieves a variable's reduced cost.</summary>
    /// <returns> The reduced cost of the variable in the current optimal</returns>
    /// <remarks>The method can fail if no optimal solution is loaded.
    /// </remarks>
    public double GetRedCost()
    {
      Check(null);
      return prob.GetRedCost(GetIndex());
    }

    /// <summary>Get a variable value in a solution during an optimal solution callback.</summary>
    /// <returns> The current incumbent's improving solution of the variable</returns>
    /// <remarks>The method can fail if not called within an optimal callback.</remarks>
    public double GetCallbackSolution()
    {
      Check(null);
      // Requires the problem to be an XPRSprob at runtime.
      XPRSprob mainProb = (XPRSprob) this.prob;
      return mainProb.GetCallbackSolution(GetIndex());
    }

    /// <summary>Retrieves a variable's reduced cost in an optimal solution callback.</summary>
    /// <returns> The reduced cost of the variable in the optimal callback's node</returns>
    /// <remarks>The method can fail if not called within an optimal callback.
    /// </remarks>
    public double GetCallbackRedCost()
    {
      Check(null);
      return prob.GetCallbackRedCost(GetIndex());
    }

    /// <summary>
    /// Gets the variable's contribution to a row.
    /// </summary>
    /// <param name="factor">Scalar factor to apply to the variable contribution.</param>
    /// <param name="creator">The row creator passed to Constant</param>
    public override bool Extract(double factor, XPRSprob.RowCreator creator)
    {
      // Row building uses GetIndexForProb instead of GetIndex, so a deleted variable or one from
      // an unrelated problem throws instead of writing into a wrong column.
      creator.CheckForVariables();
      creator.AddNonzero(GetIndexForProb((XpressProblem)creator.prob), factor);
      return true;
    }

    /// <summary>
    /// Returns the value of the variable as provided in a mip solution.
    /// </summary>
    /// <param name="solution">The mip solution vector.</param>
    /// <returns>The value of the variable for the current solution.</returns>
    public override double Evaluate(double[] solution)
    {
      // solution is indexed by column position and must hold at least GetIndex()+1 entries.
      Check(null);
      return solution[GetIndex()];
    }

    /// <summary>
    /// Extracts the scaled string fragments.
    /// </summary>
    /// <param name="factor">The factor of the fragments.</param>
    /// <param name="extractor">The extractor that accepts the extract method string fragments.</param>
    public override void Extract(double factor, IPostfixExtractor extractor)
    {
      extractor.StartExpression();
      extractor.AddToken((int)ExpressionToken.ColReference, extractor.DereferenceVariable(this));
      // A factor of exactly 1 emits only the column reference. Otherwise the postfix form is "x 3
      // *" for factor 3.
      if (factor != 1.0)
      {
        extractor.AddToken((int)ExpressionToken.Number, factor);
        extractor.AddToken((int)ExpressionToken.Operator, (int)ExpressionTokenSub.multiply);
      }

      extractor.EndExpression();
    }

    /// <summary>Changes a constraint coefficient in the matrix</summary>
    /// <param name="r">The constraint in which the coefficient appears.</param>
    /// <param name="newCoef">The new coefficient.</param>
    public void ChgCoef(Inequality r, double newCoef)
    {
      Check("change coefficient");
      prob.ChgCoef(r, this, newCoef);
    }

    /// <summary>Changes a batch of constraint coefficients in the matrix</summary>
    /// <param name="r">The constraints in which the coefficients appear.</param>
    /// <param name="newCoef">The new coefficients.</param>
    public void ChgCoefs(Inequality[] r, double[] newCoef)
    {
      Check("change coefficients");
      // The same variable is repeated once per row so that r[i], v[i] and newCoef[i] form one
      // coefficient change each. newCoef needs at least r.Length entries.
      Variable[] v = new Variable[r.Length];
      for (int i = 0; i < r.Length; i++)
      {
        v[i] = this;
      }

      prob.ChgCoefs(r, v, newCoef);
    }

    /// <summary>Changes the objective function coefficient for a variable.</summary>
    /// <param name="newCoef">The new objective function coefficient.</param>
    /// <returns>this after modification.</returns>
    public Variable ChgObj(double newCoef)
    {
      Check("change objective coefficient");
      prob.ChgObj(1, new[] {GetIndex()}, new[] {newCoef});
      return this;
    }

    /// <summary>Retrieves the objective function coefficient for a variable.</summary>
    /// <returns>The objective coefficient for the variable.</returns>
    public double GetObj()
    {
      Check("get objective coefficient");
      double[] val = new double[1];
      // The first and last index are both this column, so exactly one value is written to val[0].
      prob.GetObj(val, GetIndex(), GetIndex());
      return val[0];
    }

    /// <summary>Changes the objective function coefficient for a variable in a secondary objective function</summary>
    /// <param name="objidx">Index of the objective function to which the modification applies.</param>
    /// <param name="newCoef">The new objective function coefficient.</param>
    /// <returns>this after modification.</returns>
    public Variable ChgObjN(int objidx, double newCoef)
    {
      Check("change objective coefficient");
      prob.ChgObjN(objidx, 1, new[] {GetIndex()}, new[] {newCoef});
      return this;
    }

    /// <summary>Retrieves the objective function coefficient for a variable in a secondary objective.</summary>
    /// <param name="objIdx">Index of the objective function from which to retrieve the coefficient.</param>
    /// <returns>The objective coefficient for the variable.</returns>
    public double GetObjN(int objIdx)
    {
      Check("get objective coefficient");
      double[] val = new double[1];
      // Single-column range, as in GetObj, but read from objective objIdx.
      prob.GetObjN(objIdx, val, GetIndex(), GetIndex());
      return val[0];
    }

    /// <summary>Returns a piecewise linear function of <c>this</c> variable that can be used to define a constraint with.</summary>
    /// <param name="input">The variable for which the PWL is defined.</param>
    /// <param name="xval">The X values of the breakpoints of the PWL.</param>
    /// <param name="yval">The Y values of the breakpoints of the PWL.</param>
    /// <returns>The definition of the PWL.</returns>
    public PWL.Definition PwlOf(Variable input, double[] xval, double[] yval)
    {
      return PwlOf(input, xval, yval, null);
    }

    /// <summary>Returns a piecewise linear function of <c>this</c> variable that can be used to define a constraint with.</summary>
    /// <param name="input">The variable for which the PWL is defined.</param>
    /// <param name="xval">The X values of the breakpoints of the PWL.</param>
    /// <param name="yval">The Y values of the breakpoints of the PWL.</param>
    /// <param name="name">The name of the PWL (or <c>null</c>).</param>
    /// <returns>The definition of the PWL.</returns>
    public PWL.Definition PwlOf(Variable input, double[] xval, double[] yval, string name)
    {
      // this is the output (y) and input is the argument (x) of the piecewise linear function.
      return new PWL.Definition(input, this, xval, yval, name);
    }

    /// <summary>
    /// Returns a piecewise linear function of <c>this</c> variable that can be used to define a constraint with.
    /// </summary>
    /// <param name="input">The variable for which the PWL is defined.</param>
    /// <param name="breakpoints">A collection of breakpoints.</param>
    /// <returns>The definition of the PWL.</returns>
    public PWL.Definition PwlOf(Variable input, params PwlBreakpoint[] breakpoints)
    {
      return PwlOf(input, breakpoints, null);
    }

    /// <summary>
    /// Returns a piecewise linear function of <c>this</c> variable that can be used to define a constraint with.
    /// </summary>
    /// <param name="input">The variable for which the PWL is defined.</param>
    /// <param name="breakpoints">A collection of breakpoints.</param>
    /// <returns>The definition of the PWL.</returns>
    public PWL.Definition PwlOf(Variable input, System.Collections.Generic.IEnumerable<PwlBreakpoint> breakpoints)
    {
      return PwlOf(input, breakpoints, null);
    }

    /// <summary>
    /// Returns a piecewise linear function of <c>this</c> variable that can be used to define a constraint with.
    /// </summary>
    /// <param name="input">The variable for which the PWL is defined.</param>
    /// <param name="breakpoints">A collection of breakpoints.</param>
    /// <param name="name">The name of the PWL (or <c>null</c>).</param>
    /// <returns>The definition of the PWL.</returns>
    public PWL.Definition PwlOf(Variable input, System.Collections.Generic.IEnumerable<PwlBreakpoint> breakpoints, string name)
    {
      double[][] vals = PwlBreakpoint.Convert(breakpoints);
      // Convert returns the x values in vals[0] and the y values in vals[1].
      return new PWL.Definition(input, this, vals[0], vals[1], name);
    }

    /// <summary>
    /// Defines the result variable as the maximum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    /// <param name="values">An optional collection of double constants to add to the variables.</param>
    public GeneralConstraint.Definition MaxOf(Variable[] variables, params double[] values)
    {
      // values are constants added to the arguments. An empty array means plain max of the
      // variables.
      return new GeneralConstraint.Definition(this, GenConsType.max, variables, values, null);
    }

    /// <summary>
    /// Defines the result variable as the maximum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    /// <param name="values">An optional collection of double constants to add to the variables.</param>
    /// <param name="name">The name of the <tt>MaxOf</tt> relation.</param>
    public GeneralConstraint.Definition MaxOf(System.Collections.Generic.IEnumerable<Variable> variables, System.Collections.Generic.IEnumerable<double> values, string name)
    {
      return new GeneralConstraint.Definition(this, GenConsType.max, variables.ToArray(), values.ToArray(), name);
    }

    /// <summary>
    /// Defines the result variable as the maximum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    /// <param name="values">An optional collection of double constants to add to the variables.</param>
    public GeneralConstraint.Definition MaxOf(System.Collections.Generic.IEnumerable<Variable> variables, System.Collections.Generic.IEnumerable<double> values)
    {
      return MaxOf(variables, values, null);
    }

    /// <summary>
    /// Defines the result variable as the maximum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    public GeneralConstraint.Definition MaxOf(params Variable[] variables)
    {
      // No constants are added.
      return new GeneralConstraint.Definition(this, GenConsType.max, variables, new double[0], null);
    }

    /// <summary>
    /// Defines the result variable as the minimum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    /// <param name="values">An optional collection of double constants to add to the variables.</param>
    public GeneralConstraint.Definition MinOf(Variable[] variables, params double[] values)
    {
      return new GeneralConstraint.Definition(this, GenConsType.min, variables, values, null);
    }

    /// <summary>
    /// Defines the result variable as the minimum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    /// <param name="values">An optional collection of double constants to add to the variables.</param>
    /// <param name="name">The name of the <tt>MinOf</tt> relation.</param>
    public GeneralConstraint.Definition MinOf(System.Collections.Generic.IEnumerable<Variable> variables, System.Collections.Generic.IEnumerable<double> values, string name)
    {
      return new GeneralConstraint.Definition(this, GenConsType.min, variables.ToArray(), values.ToArray(), name);
    }

    /// <summary>
    /// Defines the result variable as the minimum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    /// <param name="values">An optional collection of double constants to add to the variables.</param>
    public GeneralConstraint.Definition MinOf(System.Collections.Generic.IEnumerable<Variable> variables, System.Collections.Generic.IEnumerable<double> values)
    {
      return MinOf(variables, values, null);
    }

    /// <summary>
    /// Defines the result variable as the minimum over a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the expression.</param>
    public GeneralConstraint.Definition MinOf(params Variable[] variables)
    {
      return new GeneralConstraint.Definition(this, GenConsType.min, variables, new double[0], null);
    }

    /// <summary>
    /// Defines the result variable as the disjunction of a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the disjunction.</param>
    /// <param name="name">The name of the <tt>OrOf</tt> relation.</param>
    public GeneralConstraint.Definition OrOf(System.Collections.Generic.IEnumerable<Variable> variables, string name)
    {
      return new GeneralConstraint.Definition(this, GenConsType.or, variables.ToArray(), new double[0], name);
    }

    /// <summary>
    /// Defines the result variable as the disjunction of a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the disjunction.</param>
    public GeneralConstraint.Definition OrOf(System.Collections.Generic.IEnumerable<Variable> variables)
    {
      return OrOf(variables, null);
    }

    /// <summary>
    /// Defines the result variable as the disjunction of a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the disjunction.</param>
    public GeneralConstraint.Definition OrOf(params Variable[] variables)
    {
      return new GeneralConstraint.Definition(this, GenConsType.or, variables, new double[0], null);
    }

    /// <summary>
    /// Defines the result variable as the conjunction of a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the conjunction.</param>
    /// <param name="name">The name of the <tt>AndOf</tt> relation.</param>
    public GeneralConstraint.Definition AndOf(System.Collections.Generic.IEnumerable<Variable> variables, string name)
    {
      return new GeneralConstraint.Definition(this, GenConsType.and, variables.ToArray(), new double[0], name);
    }

    /// <summary>
    /// Defines the result variable as the conjunction of a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the conjunction.</param>
    public GeneralConstraint.Definition AndOf(System.Collections.Generic.IEnumerable<Variable> variables)
    {
      return AndOf(variables, null);
    }

    /// <summary>
    /// Defines the result variable as the conjunction of a set of variables.
    /// </summary>
    /// <param name="variables">The collection of arguments of the conjunction.</param>
    public GeneralConstraint.Definition AndOf(params Variable[] variables)
    {
      return new GeneralConstraint.Definition(this, GenConsType.and, variables, new double[0], null);
    }

    /// <summary>
    /// Defines the result variable as the absolute value of another variable.
    /// </summary>
    /// <param name="x">The variable of which the absolute value is computed.</param>
    public GeneralConstraint.Definition AbsOf(Variable x)
    {
      // The argument becomes a one-element variable array with no constants.
      return new GeneralConstraint.Definition(this, GenConsType.abs, new Variable[] {x}, new double[0], null);
    }

    /// <summary>
    /// Defines a constraint that indicates that the definition of an implied constraint may apply if <c>this</c> variable is set to 1.
    /// </summary>
    /// <param name="implied">The implied variable constraint.</param>
    public IndicatorDescription IfThen(Inequality.Definition implied)
    {
      // true means the implied constraint applies when this variable is 1.
      return new IndicatorDescription(this, true, implied);
    }

    /// <summary>
    /// Defines a constraint that indicates that the definition of an implied constraint may apply if <c>this</c> variable is set to 0.
    /// </summary>
    /// <param name="implied">The implied variable constraint.</param>
    public IndicatorDescription IfNotThen(Inequality.Definition implied)
    {
      // false means the implied constraint applies when this variable is 0.
      return new IndicatorDescription(this, false, implied);
    }

    /// <summary>
    /// Returns the name of the variable, or a generic text built from its index.
    /// </summary>
    /// <returns>A text describing the variable.</returns>
    public override string ToString()
    {
      // Names are used only for the original problem. Otherwise, including after deletion, the
      // text is built from the index, for example "X[5]".
      if (prob != null && prob.IsOriginal())
      {
        return GetName();
      }

      return "X[" + index.ToString() + "]";
    }

    /// <summary>
    /// Retrieves the maximum degree of the expression.
    /// </summary>
    /// <returns>Always 1.</returns>
    public override int GetMaxDegree()
    {
      return 1;
    }

    /// <summary>
    /// A variable is not a constant expression.
    /// </summary>
    /// <exception cref="ArgumentException">Always.</exception>
    public override double GetConstantView()
    {
      throw new ArgumentException("not a constant expression");
    }

    /// <summary>
    /// Retrieves the linear view of the variable.
    /// </summary>
    /// <returns>A linear view with this variable as single term.</returns>
    public override LinearView GetLinearView()
    {
      return InternalUtils.GetSingletonLinView(this, 1);
    }

    /// <summary>
    /// Retrieves the quadratic view of the variable.
    /// </summary>
    /// <returns>A quadratic view with this variable as single term.</returns>
    public override QuadView GetQuadView()
    {
      // NULL_VARIABLE as the second variable marks a purely linear entry inside a quadratic view.
      return InternalUtils.GetSingletonQuadView(this, XpressProblem.NULL_VARIABLE, 1);
    }

    /// <summary>
    /// Computes \f$ -x\f$\.
    /// </summary>
    /// <returns>The negated variable.</returns>
    public override Expression Uminus()
    {
      return new LinTerm(this, -1);
    }

    /// <summary>
    /// Multiplies the variable by an expression.
    /// </summary>
    /// <param name="arg">The factor.</param>
    /// <returns>The product.</returns>
    public override Expression Mul(Expression arg)
    {
      // Constants, variables and linear terms are dispatched to overloads that build LinTerm or
      // QuadTerm directly. Every other kind goes through the base class.
      switch (arg.GetRTTI())
      {
        case ExpressionRTTI.Constant:
          return Mul((ConstantExpression)arg);
        case ExpressionRTTI.Variable:
          return Mul((Variable)arg);
        case ExpressionRTTI.LinTerm:
          return Mul((LinTerm)arg);
        default:
          return base.Mul(arg);
      }
    }

    /// <summary>
    /// Multiplies the variable by a constant.
    /// </summary>
    /// <param name="arg">The constant factor.</param>
    /// <returns>A linear term.</returns>
    public LinTerm Mul(ConstantExpression arg)
    {
      return new LinTerm(this, arg.Value);
    }

    /// <summary>
    /// Multiplies the variable by a number.
    /// </summary>
    /// <param name="arg">The factor.</param>
    /// <returns>A linear term.</returns>
    public override Expression Mul(double arg)
    {
      return new LinTerm(this, arg);
    }

    /// <summary>
    /// Multiplies the variable by another variable.
    /// </summary>
    /// <param name="arg">The other variable.</param>
    /// <returns>A quadratic term.</returns>
    public QuadTerm Mul(Variable arg)
    {
      return new QuadTerm(this, arg, 1);
    }

    /// <summary>
    /// Multiplies the variable by a linear term.
    /// </summary>
    /// <param name="arg">The linear term.</param>
    /// <returns>A quadratic term.</returns>
    public QuadTerm Mul(LinTerm arg)
    {
      // x times (c*y) becomes c*x*y, keeping the linear term's coefficient.
      return new QuadTerm(this, arg.Variable, arg.Coefficient);
    }

    /// <summary>
    /// Divides the variable by an expression.
    /// </summary>
    /// <param name="arg">The divisor.</param>
    /// <returns>The quotient.</returns>
    public override Expression Div(Expression arg)
    {
      if (arg.GetRTTI() == ExpressionRTTI.Constant)
      {
        return Div((ConstantExpression)arg);
      }

      return base.Div(arg);
    }

    /// <summary>
    /// Divides the variable by a constant.
    /// </summary>
    /// <param name="arg">The constant divisor.</param>
    /// <returns>A linear term.</returns>
    public LinTerm Div(ConstantExpression arg)
    {
      // Division is multiplication by the reciprocal: x/4 gives coefficient 0.25. A zero divisor
      // gives an infinite coefficient, not an exception.
      return new LinTerm(this, 1.0 / arg.Value);
    }

    /// <summary>
    /// Divides the variable by a number.
    /// </summary>
    /// <param name="arg">The divisor.</param>
    /// <returns>A linear term.</returns>
    public override Expression Div(double arg)
    {
      // Same reciprocal rule as the ConstantExpression overload: x/0 yields an infinite
      // coefficient.
      return new LinTerm(this, 1.0 / arg);
    }

    /// <summary>
    /// Defines a 'less than or equal to' inequality of the form \f$This \le rhs\f$\.
    /// </summary>
    /// <param name="lhs">X in the inequality part.</param>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator <=(Variable lhs, double rhs)
    {
      return new Inequality.Definition(lhs, RowType.Leq, rhs, null);
    }

    /// <summary>
    /// Defines a 'greater than or equal to' inequality of the form \f$This \ge rhs\f$\.
    /// </summary>
    /// <param name="lhs">X in the inequality part.</param>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator >=(Variable lhs, double rhs)
    {
      return new Inequality.Definition(lhs, RowType.Geq, rhs, null);
    }

    /// <summary>
    /// Defines a 'less than or equal to' inequality of the form \f$This \le rhs\f$\.
    /// </summary>
    /// <param name="lhs">The left hand side of the inequality.</param>
    /// <param name="rhs">X in the inequality part.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator <=(double lhs, Variable rhs)
    {
      // The inequality is flipped so the variable stays on the left: 5 <= x becomes x >= 5.
      return new Inequality.Definition(rhs, RowType.Geq, lhs, null);
    }

    /// <summary>
    /// Defines a 'greater than or equal to' inequality of the form \f$ rhs \le This \f$\.
    /// </summary>
    /// <param name="lhs">The left hand side of the inequality.</param>
    /// <param name="rhs">X in the inequality part.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator >=(double lhs, Variable rhs)
    {
      // Flipped in the same way: 5 >= x becomes x <= 5.
      return new Inequality.Definition(rhs, RowType.Leq, lhs, null);
    }

    /// <summary>
    /// Defines a 'less than or equal to' inequality of the form \f$This \le rhs\f$\.
    /// </summary>
    /// <param name="lhs">X in the inequality part.</param>
    /// <param name="rhs">Y in the inequality part.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator <=(Variable lhs, Variable rhs)
    {
      return new Inequality.Definition(lhs, RowType.Leq, rhs, null);
    }

    /// <summary>
    /// Defines a 'greater than or equal to' inequality of the form \f$This \ge rhs\f$\.
    /// </summary>
    /// <param name="lhs">X in the inequality part.</param>
    /// <param name="rhs">Y in the inequality part.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator >=(Variable lhs, Variable rhs)
    {
      return new Inequality.Definition(lhs, RowType.Geq, rhs, null);
    }

    /// <summary>
    /// Defines a 'less than or equal to' inequality of the form \f$This \le rhs\f$\.
    /// </summary>
    /// <param name="lhs">The left hand side of the inequality.</param>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator <=(Variable lhs, Expression rhs)
    {
      return new Inequality.Definition(lhs, RowType.Leq, rhs, null);
    }

    /// <summary>
    /// Defines a 'greater than or equal to' inequality of the form \f$This \ge rhs\f$\.
    /// </summary>
    /// <param name="lhs">The left hand side of the inequality.</param>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>An inequality which must immediately be typecast or assigned to an Inequality.Definition.</returns>
    public static Inequality.Definition operator >=(Variable lhs, Expression rhs)
    {
      return new Inequality.Definition(lhs, RowType.Geq, rhs, null);
    }

    /// <summary>
    /// Defines an equality of the form \f$This = rhs\f$\.
    /// </summary>
    /// <param name="lhs">X in the inequality part.</param>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>The constraint created from the arguments.</returns>
    public static Inequality.Definition operator ==(Variable lhs, double rhs)
    {
      // Returns a constraint, not a bool, so x == 3 cannot be used as a condition.
      return new Inequality.Definition(lhs, RowType.Eq, rhs, null);
    }

    /// <summary>Not supported</summary>
    public static Inequality.Definition operator !=(Variable lhs, double rhs)
    {
      // C# requires != whenever == is overloaded. It exists only to throw.
      throw new NotSupportedException("Cannot have 'not equal' for constraints");
    }

    /// <summary>
    /// Defines an equality of the form \f$This = rhs\f$\.
    /// </summary>
    /// <param name="lhs">The left hand side of the inequality.</param>
    /// <param name="rhs">X in the inequality part.</param>
    /// <returns>The constraint created from the arguments.</returns>
    public static Inequality.Definition operator ==(double lhs, Variable rhs)
    {
      return new Inequality.Definition(rhs, RowType.Eq, lhs, null);
    }

    /// <summary>Not supported</summary>
    public static Inequality.Definition operator !=(double lhs, Variable rhs)
    {
      throw new NotSupportedException("Cannot have 'not equal' for constraints");
    }

    /// <summary>
    /// Defines an equality of the form \f$This = rhs\f$\.
    /// </summary>
    /// <param name="lhs">X in the inequality part.</param>
    /// <param name="rhs">Y in the inequality part.</param>
    /// <returns>The constraint created from the arguments.</returns>
    public static Inequality.Definition operator ==(Variable lhs, Variable rhs)
    {
      return new Inequality.Definition(lhs, RowType.Eq, rhs, null);
    }

    /// <summary>Not supported</summary>
    public static Inequality.Definition operator !=(Variable lhs, Variable rhs)
    {
      throw new NotSupportedException("Cannot have 'not equal' for constraints");
    }

    /// <summary>
    /// Defines an equality of the form \f$This = rhs\f$\.
    /// </summary>
    /// <param name="lhs">The left hand side of the inequality.</param>
    /// <param name="rhs">The right hand side of the inequality.</param>
    /// <returns>The constraint created from the arguments.</returns>
    public static Inequality.Definition operator ==(Variable lhs, Expression rhs)
    {
      return new Inequality.Definition(lhs, RowType.Eq, rhs, null);
    }

    /// <summary>Not supported</summary>
    public static Inequality.Definition operator !=(Variable lhs, Expression rhs)
    {
      throw new NotSupportedException("Cannot have 'not equal' for constraints");
    }

    /// <summary>
    /// Computes \f$ -x\f$\.
    /// </summary>
    /// <param name="v">\c x \f$ \in \mathbb{R} \f$</param>
    /// <returns>The negation of a \f$ x\f$.
    /// </returns>
    public static LinTerm operator -(Variable v)
    {
      // Uminus always returns a LinTerm for a variable, so the cast cannot fail.
      return (LinTerm)v.Uminus();
    }

    /// <summary>
    /// Computes \f$ cx \f$\.
    /// </summary>
    /// <param name="v">\f$ x \in \mathbb{R} \f$</param>
    /// <param name="d">The real coefficient \c c\f$ \in \mathbb{R} \f$</param>
    /// <returns>A linear expression \c cx </returns>
    public static LinTerm operator *(Variable v, double d)
    {
      // Mul(double) always returns a LinTerm, so the cast cannot fail.
      return (LinTerm)v.Mul(d);
    }

    /// <summary>
    /// Computes \f$ cx \f$\.
    /// </summary>
    /// <param name="d">The real coefficient \c c\f$ \in \mathbb{R} \f$</param>
    /// <param name="v">\c x \f$ \in \mathbb{R} \f$</param>
    /// <returns>A linear expression \c cx </returns>
    public static LinTerm operator *(double d, Variable v)
    {
      return (LinTerm)v.Mul(d);
    }

    /// <summary>
    /// Computes \f$ cx \f$\.
    /// </summary>
    /// <param name="v">\f$ x \in \mathbb{R} \f$</param>
    /// <param name="d">Constant representing \c c \f$ \in \mathbb{R} \f$</param>
    /// <returns>A linear expression \c cx </returns>
    public static LinTerm operator *(Variable v, ConstantExpression d)
    {
      return v.Mul(d);
    }

    /// <summary>
    /// Computes \f$ x_1x_2\f$\.
    /// </summary>
    /// <param name="v">\c x1 \f$ \in \mathbb{R} \f$</param>
    /// <param name="v2">\c x2 \f$ \in \mathbb{R} \f$</param>
    /// <returns>The product of two variables</returns>
    public static QuadTerm operator *(Variable v, Variable v2)
    {
      return v.Mul(v2);
    }

    /// <summary>
    /// Computes \f$ xy where x is a variable and y is linear \f$\.
    /// </summary>
    /// <param name="v">\c x \f$ \in \mathbb{R} \f$</param>
    /// <param name="t">\c y \f$ \in \mathbb{R} \f$</param>
    /// <returns>The product of the variable and the linear term</returns>
    public static QuadTerm operator *(Variable v, LinTerm t)
    {
      return v.Mul(t);
    }

    /// <summary>
    /// Computes \f$\frac{x}{c}\f$.
    /// </summary>
    /// <param name="v">\f$ x \in \mathbb{R} \f$</param>
    /// <param name="d">Constant representing \c c \f$ \in \mathbb{R} \f$</param>
    /// <returns>A linear expression \c x/c </returns>
    public static LinTerm operator /(Variable v, double d)
    {
      // Div(double) always returns a LinTerm, so the cast cannot fail.
      return (LinTerm)v.Div(d);
    }

    /// <summary>
    /// Computes \f$\frac{x}{c}\f$.
    /// </summary>
    /// <param name="v">\f$ x \in \mathbb{R} \f$</param>
    /// <param name="d">Constant representing \c c \f$ \in \mathbb{R} \f$</param>
    /// <returns>A linear expression \c x/c </returns>
    public static LinTerm operator /(Variable v, ConstantExpression d)
    {
      return v.Div(d);
    }
  }
}
