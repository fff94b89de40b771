using Optimizer.Maps;

namespace Optimizer.Objects
{
  /// <summary>
  ///   An ordered pair of variables appearing in a quadratic expression.
  /// </summary>
  public sealed class QPair : ComparableMapKey2<Variable, Variable>
  {
    /// <summary>
    /// Creates a new ordered pair of variables.
    /// </summary>
    /// <param name="v1">The first variable.</param>
    /// <param name="v2">The second variable.</param>
    public QPair(Variable v1, Variable v2) :
      base(LinQuadUtils.IsVariablePairOrdered(v1,v2) ? v1 : v2,
        LinQuadUtils.IsVariablePairOrdered(v1,v2) ? v2 : v1)
    {
    }

    /// <summary>
    /// Makes a copy of the given variable pair.
    /// </summary>
    /// <param name="q">The variable pair to copy.</param>
    public QPair(QPair q) :
      this(q.Key1, q.Key2)
    {
    }

    /// <summary>
    ///   Used by quadratic expressions to 'invalidate' a variable pair.
    /// </summary>
    internal QPair() : base(XpressProblem.NULL_VARIABLE,XpressProblem.NULL_VARIABLE)
    {
    }

    /// <summary>
    /// The first variable.
    /// </summary>
    public Variable Var1
    {
      // The constructor swaps its arguments when IsVariablePairOrdered says they are out of order.
      // QPair(x, y) and QPair(y, x) therefore hold the same Var1 and Var2.
      get { return Key1; }
    }

    /// <summary>
    /// The second variable.
    /// </summary>
    public Variable Var2
    {
      get { return Key2; }
    }

    /// <summary>
    /// Does the pair represent a linear term?
    /// </summary>
    /// <returns>
    /// <c>true</c> iff the pair represents a linear term.
    /// </returns>
    public bool IsLinear()
    {
      // IsConstant looks only at Var1. Any pair whose first variable is the null variable counts
      // as constant whatever Var2 is, and the parameterless constructor yields such a pair.
      return XpressProblem.IsNullVariable(Var2) && !XpressProblem.IsNullVariable(Var1);
    }

    /// <summary>
    /// Does the pair represent a constant?
    /// </summary>
    /// <returns>
    /// <c>true</c> iff the pair represents a terms expression.
    /// </returns>
    public bool IsConstant()
    {
      return XpressProblem.IsNullVariable(Var1);
    }

    /// <inheritdoc />
    public override string ToString()
    {
      // Both variables are printed even when one is the null variable, as for linear and constant
      // terms.
      var sb = new System.Text.StringBuilder();
      sb.Append("(");
      sb.Append(Var1.ToString());
      sb.Append(",");
      sb.Append(Var2.ToString());
      sb.Append(")");
      return sb.ToString();
    }
  }
}
