namespace Optimizer.Objects
{
  using System;
  using System.Linq;

  /// <summary>
  /// Objects of this class represent a general non-convex piecewise linear function.
  ///
  ///   This type of constraints requires the insertion into the
  ///   problem of a set of new variables per PWL:
  ///   N  breakpoints
  ///   N-1 binary variables
  ///
  ///   Chapter 6 of Mosek's PDF version of Modelling Cookbook
  ///   explains the general construction and gives a good example.
  ///
  ///   This type of constraints should be avoided whenever
  ///   a convex function may be used (an ordered PWL)
  /// </summary>
  public sealed class PWL : IIndex, IComparable<PWL>
  {
    #region Properties

    /// <summary>
    /// The problem we are based in.
    /// </summary>
    internal XpressProblem prob;
    /// <summary>
    /// Our problem-unique serial number.
    /// </summary>
    internal readonly long serial;

    #endregion

    #region Private members
    /// <summary>
    /// Our index in the problem-space.
    /// </summary>
    private int index;
    #endregion

    #region IIndex Members

    /// <inheritdoc />
    public int GetIndex()
    {
      return index;
    }

    /// <inheritdoc />
    public void UpdateIndex(int delta)
    {
      index += delta;
    }

    /// <inheritdoc />
    public int GetIndexForProb(XpressProblem xprob)
    {
      // A null problem means MarkDeleted has run. This is tested first, so a deleted PWL reports
      // "deleted" rather than "not in problem".
      if (prob == null)
      {
        throw new NotInProblemException("deleted");
      }
      // The index is accepted for the owning problem itself. It is also accepted for any problem
      // whose toplevel is the owner, so a PWL of the top-level problem still resolves inside a
      // sub-problem.
      if (!ReferenceEquals(prob, xprob) && !ReferenceEquals(prob, xprob.toplevel))
      {
        throw new NotInProblemException("not in problem");
      }
      return index;
    }

    /// <inheritdoc />
    public XpressProblem GetProblem()
    {
      return prob;
    }
    /// <inheritdoc />
    public long GetSerial()
    {
      return serial;
    }

    /// <inheritdoc />
    public void MarkDeleted()
    {
      prob = null;
      // After deletion GetIndex returns -1, since it does no check of its own.
      index = -1;
    }
    #endregion

    #region Object overrides

    /// <inheritdoc />
    public sealed override bool Equals(object other)
    {
      // Equality is decided by serial through CompareTo. Comparing with a live PWL of a different
      // problem therefore throws ArgumentException instead of returning false.
      return other is PWL && CompareTo((PWL)other) == 0;
    }

    /// <inheritdoc />
    public int CompareTo(PWL other)
    {
      if (ReferenceEquals(other,this))
        return 0;
      // Only two live objects of different problems are rejected. If either one is deleted, the
      // serials are compared directly.
      if (prob != null && other.GetProblem() != null && !ReferenceEquals(prob,other.GetProblem()))
        throw new ArgumentException("cannot compare objects from different problems");
      return serial.CompareTo(other.GetSerial());
    }

    /// <inheritdoc />
    public sealed override int GetHashCode()
    {
      // The hash uses the serial alone, matching Equals and CompareTo, which also go by serial.
      return serial.GetHashCode();
    }
    #endregion

    /// <summary>
    ///   Throws an exception if deleted or not in top level.
    /// </summary>
    /// <param name="operation">
    ///   What are we trying to do? It is used when we check whether the problem is in use
    ///   in the Callback class it is null.
    /// </param>
    private void Check(string operation)
    {
      if (prob == null) {
        throw new NotInProblemException("PWL is deleted");
      }
      // A null operation skips the in-use and original-problem test, as from a callback. Deletion
      // is still checked.
      if (operation != null && (prob.IsInUse() || !prob.IsOriginal())) {
        throw new XPRSprob.CannotPerformOperationException(operation, "PWL");
      }
    }

    /// <summary>
    /// Constructs a new instance.
    /// </summary>
    /// <param name="prob">The problem.</param>
    /// <param name="serial">The serial number.</param>
    /// <param name="index">The index.</param>
    internal PWL(XpressProblem prob, long serial, int index)
    {
      this.prob = prob;
      this.serial = serial;
      this.index = index;
    }

    #region Inspection

    /// <summary>
    /// Obtain information about the variables defining the function.
    /// </summary>
    /// <returns>
    /// the input variable.
    /// </returns>
    public Variable GetInput()
    {
      Check("get input");
      // Buffers of one entry with a size of 1 fetch only the first breakpoint of this PWL. Passing
      // index as both first and last selects just this constraint, and only the input column is
      // read.
      int[] columns = new int[1];
      int nPWLVars;
      double[] x = new double[1];
      double[] y = new double[1];
      int[] nPWLVal = new int[2];
      prob.GetPwlCons(columns, null, nPWLVal, x, y, 1, out nPWLVars, index, index);
      return prob.VariableForIndex(columns[0]);
    }
    /// <summary>
    /// Obtain information about the variables defining the function.
    /// </summary>
    /// <returns>
    /// the resultant variable.
    /// </returns>
    public Variable GetResultant()
    {
      Check("get resultant");
      int[] columns = new int[1];
      int nPWLVars;
      double[] x = new double[1];
      double[] y = new double[1];
      int[] nPWLVal = new int[2];
      // Here the input column argument is null, so the single column slot receives the resultant
      // instead.
      prob.GetPwlCons(null, columns, nPWLVal, x, y, 1, out nPWLVars, index, index);
      return prob.VariableForIndex(columns[0]);
    }

    /// <summary>
    /// Get the breakpoints and their values of this PWL constraint.
    /// </summary>
    /// 
    /// <returns>
    /// an array where each element is a pair representing a breakpoint.
    /// </returns>
    public PwlBreakpoint [] GetBreakpoints()
    {
      Check("get breakpoints");
      int numBreakpoints;
      int [] nPWLVal = new int[2];
      // The first call passes size 0 and null buffers only to learn the breakpoint count. The
      // second call fills arrays of exactly that length.
      prob.GetPwlCons(null, null, nPWLVal, null, null, 0, out numBreakpoints, index, index);
      var x = new double[numBreakpoints];
      var y = new double[numBreakpoints];
      prob.GetPwlCons(null, null, nPWLVal, x, y, numBreakpoints, out numBreakpoints, index, index);
      return PwlBreakpoint.Convert(x, y);
    }
    #endregion

    #region Name

    /// <summary>
    /// Get the name of this PWL constraint.
    /// </summary>
    /// 
    /// <returns>
    /// the name of this PWL constraint.
    /// </returns>
    public string GetName()
    {
      // Only deletion is checked here, so the name can be read while the problem is in use or is
      // not the original. SetName refuses in that case.
      if (prob == null) {
        throw new NotInProblemException("PWL is deleted");
      }
      return prob.GetNameSafe(Namespaces.PwlCons, index);
    }

    /// <summary>
    /// Set the name of this PWL constraint.
    /// 
    /// <para/>
    /// May be useful for warning/infeasibility analysis.
    /// 
    /// </summary>
    /// <param name="newName">
    /// the new name.
    /// </param>
    /// 
    /// <returns>
    /// this PWL constraint.
    /// </returns>
    public PWL SetName(string newName)
    {
      Check("set name");
      // The same index is passed as first and last, so exactly one name entry is replaced.
      var idx = GetIndex();
      prob.AddNames(Namespaces.PwlCons, new [] { newName }, idx, idx);
      return this; 
    }
    #endregion

    /// <summary>
    ///   A definition of a PWL constraint.
    /// </summary>
    public sealed class Definition : ConstraintDefinition<PWL>
    {
      /// <summary>
      /// The xpress input variable.
      /// </summary>
      private Variable input,
        /// <summary>
        /// The xpress resultant variable.
        /// </summary>
        resultant;
      /// <summary>
      /// The x values
      /// </summary>
      private double[] xval,
        /// <summary>
        /// The y values
        /// </summary>
        yval;

      /// <summary>
      ///   Constructs a new piece-wise linear constraint with the given an input
      ///   variable and resultant variable and xVal yVal pairs.
      /// </summary>
      /// 
      /// <param name="input">
      ///   the input variable.
      /// </param>
      /// <param name="resultant">
      ///   the resultant variable.
      /// </param>
      /// <param name="xval">
      ///   an array of <c>x</c> values of the PWL.
      /// </param>
      /// <param name="yval">
      ///   an array of <c>y</c> values of the PWL.
      /// </param>
      /// <param name="name">
      ///   the name of the constraint.
      /// </param>
      /// 
      /// <exception cref="ArgumentException">
      ///   if <c>xval</c> does not have the same length as <c>yval</c>
      /// </exception>
      public Definition(Variable input, Variable resultant, double[] xval, double[] yval, string name)
        : base(name)
      {
        this.input = input;
        this.resultant = resultant;
        this.xval = xval;
        this.yval = yval;
        // The fields are assigned before the length check. A null xval or yval fails here with
        // NullReferenceException rather than ArgumentException.
        if (xval.Length != yval.Length)
          throw new ArgumentException("xval and yval have different length");
      }

      /// <inheritdoc />
      protected override void CreateInternal(XPRSprob.ConstraintCreator creator)
      {
        // Variable indices are resolved against the creator's problem when the constraint is
        // created, not when the definition is built. The xval and yval arrays are held by
        // reference, so caller changes made before creation are what gets added.
        creator.AddPWL(input.GetIndexForProb((XpressProblem)creator.prob), resultant.GetIndexForProb((XpressProblem)creator.prob), xval, yval, GetName());
      }
      /// <summary>
      /// Set the name of the range.
      /// </summary>
      /// <remarks>
      /// May be useful for warning/infeasibility analysis.
      /// </remarks>
      /// <param name="newName">
      /// The new name.
      /// </param>
      /// <returns>
      /// this definition.
      /// </returns>
      public Definition SetName(string newName)
      {
        SetConstraintName(newName);
        return this;
      }

      internal override IndexHandler<PWL> GetIndexHandler(XpressProblem prob)
      {
        // Definitions of this kind are registered through the problem's PWL handler.
        return prob.pwlHandler;
      }
    }
  }
}
