namespace Optimizer.Objects
{
  using System;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  ///   A quadratic term in a quadratic expression.
  /// </summary>
  /// <seealso cref="QuadExpression"/>
  public sealed class QuadTerm : AbstractExpression
  {
    /// <summary>
    /// Postfix token type of a numerical constant.
    /// </summary>
    private const int TOKEN_CONSTANT = 1;

    /// <summary>
    /// Postfix token type of a variable.
    /// </summary>
    private const int TOKEN_VARIABLE = 10;

    /// <summary>
    /// Postfix token type of an operator.
    /// </summary>
    private const int TOKEN_OPERATOR = 31;

    /// <summary>
    /// Value of the multiplication operator token.
    /// </summary>
    private const int OPERATOR_MULTIPLY = 3;

    /// <summary>
    /// The variable of the term.
    /// </summary>
    private Variable variable1;

    /// <summary>
    /// The variable of the term.
    /// </summary>
    private Variable variable2;

    /// <summary>
    ///   The coefficient of the term.
    /// </summary>
    private double coefficient;

    /// <summary>
    ///   The variable of the term.
    /// </summary>
    public Variable Variable1
    {
      get { return variable1; }
    }

    /// <summary>
    ///   The variable of the term.
    /// </summary>
    public Variable Variable2
    {
      get { return variable2; }
    }

    /// <summary>
    ///   The coefficient of the term.
    /// </summary>
    public double Coefficient
    {
      get { return coefficient; }
    }

    /// <summary>
    ///   Create a new quadratic term.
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
    /// <exception cref="ArgumentException">
    ///   if the arguments designate a linear or constant term, i.e. at least one of the variables is the null variable.
    /// </exception>
    public QuadTerm(Variable variable1, Variable variable2, double coefficient)
    {
      // Both fields come from the same ordering test on the original arguments, so (x, y) and (y,
      // x) produce identical fields.
      this.variable1 = (LinQuadUtils.IsVariablePairOrdered(variable1, variable2)) ? variable1 : variable2;
      this.variable2 = (LinQuadUtils.IsVariablePairOrdered(variable1, variable2)) ? variable2 : variable1;
      this.coefficient = coefficient;
      // The check runs on the raw arguments and rejects constant or linear pairs, so every
      // instance that exists has passed both checks.
      if (LinQuadUtils.IsConstant(variable1, variable2) || LinQuadUtils.IsLinear(variable1, variable2))
      {
        throw new ArgumentException("quadratic terms must have two variables");
      }
    }

    /// <inheritdoc />
    public sealed override ExpressionRTTI GetRTTI()
    {
      return ExpressionRTTI.QuadTerm;
    }

    /// <inheritdoc/>
    public override bool Extract(double factor, XPRSprob.RowCreator creator)
    {
      creator.CheckForVariables();
      var prob = (XpressProblem)creator.prob;
      var v1 = Variable1.GetIndexForProb(prob);
      var v2 = Variable2.GetIndexForProb(prob);
      // Distinct variables receive half of factor times Coefficient, and a repeated variable
      // receives the full product. For example, 4*x*y adds 2.0 at (x, y), while 4*x*x adds 4.0 at
      // (x, x).
      creator.AddNonzero(v1, v2, ((v1 == v2) ? 1.0 : 0.50) * factor * Coefficient);
      return false;
    }

    /// <inheritdoc/>
    public override void Extract(double factor, IPostfixExtractor extractor) 
    {
      extractor.StartExpression();
      var c = factor * Coefficient;
      // A zero term is written as the single constant 0 rather than as an empty expression.
      if (c == 0)
      {
        extractor.AddToken(TOKEN_CONSTANT, 0.0);
      }
      else
      {
        // A coefficient of one is left out, together with the trailing multiply that would apply
        // it. So 3*x*y becomes 3 x y * *, while 1*x*y becomes x y *.
        if (c != 1)
          extractor.AddToken(TOKEN_CONSTANT, c);
        extractor.AddToken(TOKEN_VARIABLE, extractor.DereferenceVariable(Variable1));
        extractor.AddToken(TOKEN_VARIABLE, extractor.DereferenceVariable(Variable2));
        extractor.AddToken(TOKEN_OPERATOR, OPERATOR_MULTIPLY);
        if (c != 1)
          extractor.AddToken(TOKEN_OPERATOR, OPERATOR_MULTIPLY);
      }
      extractor.EndExpression();
    }

    /// <inheritdoc/>
    public override double Evaluate(double [] solution)
    {
      if (LinQuadUtils.IsConstant(Variable1, Variable2))
        return Coefficient;
      if (LinQuadUtils.IsLinear(Variable1, Variable2))
        return Coefficient * solution[Variable1.GetIndex()];
      return Coefficient * solution[Variable1.GetIndex()] * solution[Variable2.GetIndex()];
    }

    /// <summary>
    /// Create a new term.
    /// </summary>
    /// <param name="variable1"> The first variable.</param>
    /// <param name="variable2"> The second variable.</param>
    /// <param name="coefficient"> The coefficient.</param>
    /// 
    /// <returns> A new term.</returns>
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static QuadTerm QTerm(Variable variable1, Variable variable2, double coefficient)
    {
      return new QuadTerm(variable1, variable2, coefficient);
    }

    /// <summary>
    /// Create a new term with a coefficient of one.
    /// </summary>
    /// 
    /// <param name="variable1"> The first variable.</param>
    /// <param name="variable2"> The second variable.</param>
    ///
    /// <returns> A new term.</returns>
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    public static QuadTerm QTerm(Variable variable1, Variable variable2)
    {
      return new QuadTerm(variable1, variable2, 1.0);
    }

    /// <summary>
    /// Destructure the given term.
    /// </summary>
    /// <param name="variable1">First variable in the term.</param>
    /// <param name="variable2">Second variable in the term.</param>
    /// <param name="coefficient">The coefficient in the term.</param>
    public void Deconstruct(out Variable variable1, out Variable variable2, out double coefficient)
    {
      variable1 = Variable1;
      variable2 = Variable2;
      coefficient = Coefficient;
    }

    /// <inheritdoc />
    public override String ToString()
    {
      return ToString(Variable1, Variable2, Coefficient);
    }

    /// <summary>
    ///   Puts the given pair of variables time the given coefficient into a string.
    /// </summary>
    /// <param name="v1">The first variable.</param>
    /// <param name="v2">The second variable.</param>
    /// <param name="coef">The coefficient.</param>
    /// <returns>A string that represents the given pair of variables and their mutually shared coefficient.</returns>
    [SuppressMessage("Microsoft.Design", "CA1002:DoNotExposeGenericLists")]
    public static string ToString(Variable v1, Variable v2, double coef)
    {
      // A zero coefficient prints as "0.0" whatever the variables are.
      if (coef == 0.0)
        return "0.0";
      // Pairs are ordered with the same test the constructor uses, so x*y and y*x print the same.
      var ordered = LinQuadUtils.IsVariablePairOrdered(v1, v2);
      var var1 = ordered ? v1 : v2;
      var var2 = ordered ? v2 : v1;
      if (LinQuadUtils.IsConstant(ordered ? var1 : var2, ordered ? var2 : var1))
        return InternalUtils.FloatToString(coef);
      if (LinQuadUtils.IsLinear(var1, var2))
      {
        // Coefficients of 1 and -1 print as a bare or negated product, e.g. "-x*y" rather than a
        // number times x*y.
        if (coef == 1.0)
          return var1.ToString();

        if (coef == -1.0)
          return "-" + var1.ToString();

        return InternalUtils.FloatToString(coef) + "*" + var1.ToString();
      }
      if (coef == 1.0)
        return var1.ToString() + "*" + var2.ToString();

      if (coef == -1.0)
        return "-" + var1.ToString() + "*" + var2.ToString();

      return InternalUtils.FloatToString(coef) + "*" + var1.ToString() + "*" + var2.ToString();
    }

    /// <inheritdoc />
    public override int GetMaxDegree()
    {
      return 2;
    }

    /// <inheritdoc />
    public override QuadView GetQuadView()
    {
      return InternalUtils.GetSingletonQuadView(Variable1, Variable2, Coefficient);
    }

    /// <inheritdoc />
    public override Expression Uminus()
    {
      // The fields are assigned only in the constructor. Negation, multiplication and division
      // therefore always return a new term and leave this one unchanged.
      return new QuadTerm(Variable1, Variable2, -Coefficient);
    }

    /// <inheritdoc />
    public override Expression Mul(Expression arg)
    {
      // Only a constant argument keeps the result a QuadTerm; any other expression goes to the
      // base implementation.
      if (arg.GetRTTI() == ExpressionRTTI.Constant)
        return Mul((ConstantExpression)arg);
      return base.Mul(arg);
    }

    /// <summary>
    /// Multiplies this by the given constant.
    /// </summary>
    /// <param name="arg">What we multiply by.</param>
    /// <returns>A new expression representing this times the argument.</returns>
    public QuadTerm Mul(ConstantExpression arg)
    {
      // A zero factor still yields a QuadTerm holding a zero coefficient, because the constructor
      // does not reject it.
      return new QuadTerm(Variable1, Variable2, Coefficient * arg.Value);
    }

    /// <inheritdoc />
    public override Expression Mul(double arg)
    {
      return new QuadTerm(Variable1, Variable2, Coefficient * arg);
    }

    /// <inheritdoc />
    public override Expression Div(Expression arg)
    {
      if (arg.GetRTTI() == ExpressionRTTI.Constant)
        return Div((ConstantExpression)arg);
      return base.Div(arg);
    }

    /// <summary>
    /// Divides this by the given constant.
    /// </summary>
    /// <param name="arg">What we divide by.</param>
    /// <returns>A new expression representing this divided by the argument.</returns>
    public QuadTerm Div(ConstantExpression arg)
    {
      return new QuadTerm(Variable1, Variable2, Coefficient / arg.Value);
    }

    /// <inheritdoc />
    public override Expression Div(double arg)
    {
      // Dividing by zero follows floating-point rules and gives an infinite or NaN coefficient
      // instead of throwing.
      return new QuadTerm(Variable1, Variable2, Coefficient / arg);
    }


    /// <summary>
    /// Operator overload for unary minus.
    /// </summary>
    /// <param name="term">The term negate.</param>
    /// <returns>A new quadratic term.</returns>
    public static QuadTerm operator -(QuadTerm term)
    {
      // The cast holds because Uminus here always returns a QuadTerm.
      return (QuadTerm) term.Uminus();
    }

    /// <summary>
    /// Operator overload for multiplication with a scalar.
    /// </summary>
    /// <param name="q">The quadratic term.</param>
    /// <param name="d">The scalar.</param>
    /// <returns>A new quadratic term.</returns>
    public static QuadTerm operator *(QuadTerm q, double d)
    {
      // The cast holds because Mul(double) here always returns a QuadTerm.
      return (QuadTerm)q.Mul(d);
    }
    /// <summary>
    /// Operator overload for multiplication with a scalar.
    /// </summary>
    /// <param name="q">The quadratic term.</param>
    /// <param name="d">The scalar.</param>
    /// <returns>A new quadratic term.</returns>
    public static QuadTerm operator *(double d, QuadTerm q)
    {
      return (QuadTerm)q.Mul(d);
    }
    /// <summary>
    /// Operator overload for multiplication with a scalar.
    /// </summary>
    /// <param name="q">The quadratic term.</param>
    /// <param name="d">The scalar.</param>
    /// <returns>A new quadratic term.</returns>
    public static QuadTerm operator *(QuadTerm q, ConstantExpression d)
    {
      return q.Mul(d);
    }

    /// <summary>
    /// Operator overload for division with a scalar.
    /// </summary>
    /// <param name="q">The quadratic term.</param>
    /// <param name="d">The scalar.</param>
    /// <returns>A new quadratic term.</returns>
    public static QuadTerm operator /(QuadTerm q, double d)
    {
      // The cast holds because Div(double) here always returns a QuadTerm.
      return (QuadTerm)q.Div(d);
    }
  }
}
