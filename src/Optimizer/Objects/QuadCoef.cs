namespace Optimizer.Objects
{
  /// <summary>
  ///   A coefficient term in a quadratic expressions.
  /// </summary>
  /// <seealso cref="QuadExpression"/>
  /// <seealso cref="QuadView"/>
  public sealed class QuadCoef
  {
    /// <summary>
    ///   The variables of the coefficient.
    /// </summary>
    private QPair variables;

    /// <summary>
    ///   The numerical coefficient.
    /// </summary>
    private double coefficient;

    /// <summary>
    /// The variables of the coefficient.
    /// </summary>
    public QPair Variables
    {
      get { return variables; }
    }

    /// <summary>
    /// The numerical coefficient.
    /// </summary>
    public double Coefficient
    {
      get { return coefficient; }
    }

    /// <summary>
    /// Construct a new coefficient.
    /// </summary>
    /// <param name="variables">The variables.</param>
    /// <param name="coefficient">The numerical coefficient.</param>    
    public QuadCoef(QPair variables, double coefficient)
    {
      // The pair is stored, not copied. The copy constructor thus shares the same QPair instance
      // with the coefficient it copies.
      this.variables = variables;
      this.coefficient = coefficient;
    }

    /// <summary>
    ///   Construct a new coefficient.
    /// </summary>
    /// <param name="var1">The first variable.</param>
    /// <param name="var2">The second variable.</param>
    /// <param name="coefficient">The numerical coefficient.</param>
    public QuadCoef(Variable var1, Variable var2, double coefficient)
      : this(new QPair(var1, var2), coefficient)
    {
    }

    /// <summary>
    ///   Copy another coefficient.
    /// </summary>
    /// <param name="other">The coefficient to copy.</param>
    public QuadCoef(QuadCoef other) : this(other.Variables,other.Coefficient)
    {
    }

    /// <summary>
    /// Create an empty coefficient with coefficient zero.
    /// </summary>
    public QuadCoef() : this(new QPair(), 0.0)
    {
    }

    /// <summary>
    /// Returns the first variable (it may be the null variable).
    /// </summary>
    public Variable Var1
    {
      // Var1 comes from the ordered pair, so it may be the var2 argument given to the constructor
      // if the pair was swapped. For the parameterless constructor both variables are the null
      // variable and the coefficient is 0.0.
      get { return Variables.Var1; }
    }

    /// <summary>
    /// Returns the second variable, same caveats as for <see cref="Var1"/>.
    /// </summary>
    public Variable Var2
    {
      get { return Variables.Var2; }
    }
  }
}
