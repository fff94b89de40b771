namespace Optimizer.Objects
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  ///   Abstract base for quadratic expressions. 
  /// </summary>
  /// <remarks>
  /// Use the <see cref="Create()"/>, <see cref="Create(double)"/>, or
  /// <see cref="Create(double,int)"/> methods to construct a new expression. These create implementations optimized
  /// for constructing problems by adding terms one at a time.
  /// </remarks>
  /// <seealso cref="QuadTermMap"/>
  /// <seealso cref="QuadTermList"/>
  /// <seealso cref="LinExpression"/>
  public abstract class QuadExpression : AbstractExpression
  {
    /// <summary>
    /// Switch that toggles default implementation of quadratic expressions between hash maps and lists.
    /// </summary>
    /// <seealso cref="SetCreateLists"/>
    private static bool createLists = false;

    /// <summary>
    ///   Used to obtain the coefficient matrix of the quadratic part.
    ///   for this expression.
    /// </summary>
    /// <returns>
    /// an enumerator of coefficients.
    /// </returns>
    internal abstract IEnumerator<QuadCoef> GetEnumerator();
    /// <summary>
    ///   Get an enumerator of the quadratic coefficients of this expression.
    /// </summary>
    /// <param name="deterministic">
    ///   switch that determines if the order is deterministic. Very
    ///   useful for tests!
    /// </param>
    /// <returns>
    /// An enumerator over the elements of this expression, potentially ordered in  a deterministic way.
    /// </returns>
    internal abstract IEnumerator<QuadCoef> GetEnumerator(bool deterministic);
    /// <inheritdoc/>
    public abstract QuadExpression DeepCopy();

    /// <inheritdoc/>
    public abstract QuadExpression DeepCopy(double factor);
    /// <summary>
    /// Get the constant value of this expression. Note that
    /// there is always such a term in any instance of this class.
    /// </summary>
    /// 
    /// <returns>
    /// the constant value of this expression.
    /// </returns>
    public abstract double GetConstant();

    /// <summary>
    /// Add to the constant value of this expression.
    /// </summary>
    /// <param name="c">
    /// The constant to add.
    /// </param>
    /// <returns>
    /// this expression.
    /// </returns>
    public abstract QuadExpression AddConstant(double c);
    /// <summary>
    /// Set the constant value of this expression.
    /// </summary>
    /// <param name="c">
    /// The constant to set the value of the expression to.
    /// </param>
    /// <returns>
    /// this expression.
    /// </returns>
    public abstract QuadExpression SetConstant(double c);
    /// <summary>
    ///   Reset this expression.
    /// </summary>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression Reset();

    /// <summary>
    ///   Add a linear term to this expression.
    /// </summary>
    /// <param name="variable">
    ///   The variable of the term.
    /// </param>
    /// <param name="coefficient">
    ///   The coefficient of the term.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerm(Variable variable, double coefficient);

    /// <summary>
    ///   Add a linear term to this expression.
    /// </summary>
    /// <param name="coefficient">
    ///   The coefficient of the term.
    /// </param>
    /// <param name="variable">
    ///   The variable of the term.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerm(double coefficient, Variable variable);

    /// <summary>
    ///   Add a variable (linear term with coefficient <c>1</c>) to this expression.
    /// </summary>
    /// <param name="x">
    ///   The variable.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerm(Variable x);

    /// <summary>
    ///   Add a quadratic term to this expression.
    /// </summary>
    /// <param name="variable1">
    ///   The first variable of the term.
    /// </param>
    /// <param name="variable2">
    ///   The second variable of the term.
    /// </param>
    /// <param name="coefficient">
    ///   The coefficient of the term.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerm(Variable variable1, Variable variable2, double coefficient);

    /// <summary>
    ///   Add a quadratic term to this expression.
    /// </summary>
    /// <param name="coefficient">
    ///   The coefficient of the term.
    /// </param>
    /// <param name="variable1">
    ///   The first variable of the term.
    /// </param>
    /// <param name="variable2">
    ///   The second variable of the term.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerm(double coefficient, Variable variable1, Variable variable2);

    /// <summary>
    ///   Add a quadratic variable (quadratic term with coefficient <c>1</c>) to this expression.
    /// </summary>
    /// <param name="x1">
    ///   The first variable.
    /// </param>
    /// <param name="x2">
    ///   The second variable.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerm(Variable x1, Variable x2);

    /// <summary>
    ///   Add all terms occurring in a linear expression to this quadratic expression.
    /// </summary>
    /// <param name="expr">
    ///   The linear expression to add.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerms(LinExpression expr);

    /// <summary>
    ///   Add all terms occurring in a quadratic expression to this quadratic expression.
    /// </summary>
    /// <param name="expr">
    ///   The quadratic expression to add.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerms(QuadExpression expr);

    /// <summary>
    ///   Add all terms occurring in a linear expression to this quadratic expression.
    /// </summary>
    /// <param name="expr">
    ///   The linear expression to add.
    /// </param>
    /// <param name="factor">
    ///   The factor to apply to the terms of the expression.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerms(LinExpression expr, double factor);

    /// <summary>
    ///   Add all terms occurring in a quadratic expression to this quadratic expression.
    /// </summary>
    /// <param name="expr">
    ///   The quadratic expression to add.
    /// </param>
    /// <param name="factor">
    ///   The factor to apply to the terms of the expression.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public abstract QuadExpression AddTerms(QuadExpression expr, double factor);

    /// <inheritdoc />
    public sealed override ExpressionRTTI GetRTTI()
    {
      // Sealed, so every subclass reports QuadExpression.
      return ExpressionRTTI.QuadExpression;
    }

    /// <summary>
    ///   Take this expression in its normal form, removing zero coefficient terms,
    ///   combining coefficients of identical variables etc.
    /// </summary>
    /// <returns>
    ///   Normalized expression.
    /// </returns>
    internal virtual QuadExpression NormalizeTerms()
    {
      // The base form returns this unchanged. Subclasses may return a normalized copy or
      // themselves.
      return this;
    }

    /// <summary>
    ///   Pre-allocate space for new terms.
    /// </summary>
    /// <param name="newTerms">The number of new terms to be added.</param>
    protected virtual void PrepareToAdd(int newTerms)
    {
    }

    /// <summary>
    ///   Adds the given terms to the quadratic expression.
    /// </summary>
    /// <remarks>
    ///   The supplied collections must have the same size.
    /// </remarks>
    /// <param name="variables">The variables.</param>
    /// <param name="coefficients">The coefficients.</param>
    /// <returns>This quadratic expression.</returns>
    public QuadExpression AddTerms(IEnumerable<Variable> variables, IEnumerable<Double> coefficients)
    {
      // The larger of the two size hints is used, and Math.Max(0, …) keeps a negative hint out of
      // PrepareToAdd.
      PrepareToAdd(Math.Max(0, Math.Max(Utils.SizeHint(variables), Utils.SizeHint(coefficients))));
      var i1 = variables.GetEnumerator();
      var first = i1.MoveNext();
      var i2 = coefficients.GetEnumerator();
      var second = i2.MoveNext();
      // The enumerators advance in lockstep, one linear term per pair. This stops as soon as
      // either enumerator runs out.
      while (first && second)
      {
        var v = i1.Current;
        var c = i2.Current;
        AddTerm(v, c);
        first = i1.MoveNext();
        second = i2.MoveNext();
      }
      // Leftover items in either input throw, but the terms already added stay. For example, 3
      // variables and 2 coefficients add two terms and then throw.
      if (first || second)
      {
        throw new ArgumentException("input data has different dimensions");
      }
      return this;
    }

    /// <summary>
    ///   Adds the given terms to the quadratic expression.
    /// </summary>
    /// <remarks>
    ///   The supplied collections must have the same size.
    /// </remarks>
    /// <param name="variables1">The first variables.</param>
    /// <param name="variables2">The second variables.</param>
    /// <param name="coefficients">The coefficients.</param>
    /// <returns>This quadratic expression.</returns>
    public QuadExpression AddTerms(IEnumerable<Variable> variables1, IEnumerable<Variable> variables2, IEnumerable<double> coefficients)
    {
      // The largest of the three size hints is used, clamped at zero.
      PrepareToAdd(Math.Max(0, Math.Max(Math.Max(Utils.SizeHint(variables1), Utils.SizeHint(variables2)), Utils.SizeHint(coefficients))));
      var i1 = variables1.GetEnumerator();
      var first = i1.MoveNext();
      var i2 = variables2.GetEnumerator();
      var second = i2.MoveNext();
      var i3 = coefficients.GetEnumerator();
      var third = i3.MoveNext();
      // Each triple adds one quadratic term. Stopping early on a mismatch leaves the terms added
      // so far in place.
      while (first && second && third)
      {
        var v = i1.Current;
        var w = i2.Current;
        var c = i3.Current;
        AddTerm(v, w, c);
        first = i1.MoveNext();
        second = i2.MoveNext();
        third = i3.MoveNext();
      }
      // Any input with items left over throws after earlier terms were already added.
      if (first || second || third)
      {
        throw new ArgumentException("input data has different dimensions");
      }
      return this;
    }

    /// <summary>
    ///   Adds the given terms to the quadratic expression.
    /// </summary>
    /// <remarks>
    ///   The supplied arrays must have the same size.
    /// </remarks>
    /// <param name="variables">The variables.</param>
    /// <param name="coefficients">The coefficients.</param>
    /// <param name="offset">Offset of first value in arrays.</param>
    /// <param name="count">How many values to consume from the arrays.</param>
    /// <returns>This quadratic expression.</returns>
    public QuadExpression AddTerms(Variable[] variables, double [] coefficients, int offset, int count)
    {
      // The array lengths are not compared. Indices offset to offset+count-1 must exist in both
      // arrays, or an IndexOutOfRangeException follows the terms already added.
      PrepareToAdd(count);
      for (var i = 0; i < count; ++i)
      {
        AddTerm(variables[offset + i], coefficients[offset + i]);
      }
      return this;
    }

    /// <summary>
    ///   Adds the given terms to the quadratic expression.
    /// </summary>
    /// <remarks>
    ///   The supplied arrays must have the same size.
    /// </remarks>
    /// <param name="variables1">The first variables.</param>
    /// <param name="variables2">The second variables.</param>
    /// <param name="coefficients">The coefficients.</param>
    /// <param name="offset">Offset of first value in arrays.</param>
    /// <param name="count">How many values to consume from the arrays.</param>
    /// <returns>This quadratic expression.</returns>
    public QuadExpression AddTerms(Variable[] variables1, Variable[] variables2, double[] coefficients, int offset, int count)
    {
      // All three arrays must reach index offset+count-1. For example, offset 2 and count 3 read
      // indices 2, 3 and 4.
      PrepareToAdd(count);
      for (var i = 0; i < count; ++i)
      {
        AddTerm(variables1[offset + i], variables2[offset + i], coefficients[offset + i]);
      }
      return this;
    }

    /// <summary>
    ///   Add a term to this quadratic expression.
    /// </summary>
    /// <param name="term">
    ///   The term to add.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public QuadExpression AddTerm(LinTerm term)
    {
      // This forwards to the abstract AddTerm, so each implementation's own merging rules apply.
      return AddTerm(term.Variable, term.Coefficient);
    }

    /// <summary>
    ///   Add a term to this quadratic expression.
    /// </summary>
    /// <param name="term">
    ///   The term to add.
    /// </param>
    /// <returns>
    ///   This quadratic expression.
    /// </returns>
    public QuadExpression AddTerm(QuadTerm term)
    {
      // This forwards to the abstract quadratic AddTerm, so each implementation decides how the
      // variable order is normalized.
      return AddTerm(term.Variable1, term.Variable2, term.Coefficient);
    }

    /// <summary>
    /// Toggle settings for this library. 
    /// </summary>
    /// <param name="newValue">
    ///   If true, use 'list'-based default implementation, else use 'map'-based one.
    /// </param>
    /// <returns>
    /// The old value of the setting.
    /// </returns>
    /// 
    /// <remarks>
    /// You probably should not use this unless you know what you are doing, or you need 
    /// to be backwards compatible with programs that depend on the old behavior.
    /// </remarks>
    public static bool SetCreateLists(bool newValue)
    {
      // This is a process-wide static with no locking. It only affects later Create calls, and
      // existing expressions keep their type.
      bool result = createLists;
      createLists = newValue;
      return result;
    }

    /// <summary>
    /// Create a new quadratic expression in its default implementation.
    /// </summary>
    /// <seealso cref="SetCreateLists" />
    /// <seealso cref="QuadExpression.Create()"/>
    /// 
    /// <returns> A new <see cref="QuadTermList"/> if <c>createLists</c> is <c>true</c>,
    /// or <see cref="QuadTermMap"/> if it is <c>false</c>.
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static QuadExpression Create()
    {
      // Which type is returned depends on createLists at the moment of the call.
      return createLists ? (QuadExpression) new QuadTermList() : new QuadTermMap();
    }

    /// <summary>
    /// Create a new quadratic expression in its default implementation.
    /// </summary>
    /// <seealso cref="SetCreateLists" />
    /// <seealso cref="QuadExpression.Create()"/>
    ///
    /// <param name="constant">The constant value of this expression.</param>
    /// <returns>A new <see cref="QuadTermList"/> if <c>createLists</c> is <c>true</c>,
    /// or <see cref="QuadTermMap"/> if it is <c>false</c>.
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static QuadExpression Create(double constant)
    {
      return createLists ? (QuadExpression) new QuadTermList(constant) : new QuadTermMap(constant);
    }

    /// <summary>
    /// Create a new quadratic expression of its default implementation with the given
    /// constant and initial capacity, if the implementation requires this argument.
    /// </summary>
    /// <seealso cref="SetCreateLists" />
    /// <seealso cref="QuadExpression.Create()"/>
    ///
    /// <param name="constant">The constant value of this expression.</param>
    /// <param name="reserve">
    ///   The initial capacity reserve line <c>{@link ArrayList#ArrayList(int)}</c>,
    ///   only usable with <c>createLists</c> set to <c>true</c>.
    /// </param>
    /// <returns>
    ///   A new <see cref="QuadTermList"/> if <c>createLists</c> is <c>true</c>,
    ///   or <see cref="QuadTermMap"/> if it is <c>false</c>.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static QuadExpression Create(double constant, int reserve)
    {
      // reserve only reaches QuadTermList. The map variant ignores it.
      return createLists ? (QuadExpression) new QuadTermList(constant, reserve) : new QuadTermMap(constant);
    }

    /// <inheritdoc/>
    public override int GetMaxDegree()
    {
      // This reports 2 even when the expression has no quadratic terms.
      return 2;
    }
  }
}
