namespace Optimizer.Objects
{
  using System;
  using System.Linq;
  using System.Collections.Generic;

  /// <summary>
  /// Implementation of <see cref="LinExpression"/> that maps variables to coefficients.
  /// </summary>
  public sealed class LinTermMap : LinExpression
  {
    #region Private members
    /// <summary>
    /// Map from variables to coefficients.
    /// </summary>
    private Dictionary<Variable, double> map;

    /// <summary>
    /// Reusable instance of the constant <c>0.0</c>.
    /// </summary>
    private static readonly double ZERO = 0.0;

    /// <summary>
    /// Postfix token type of a numerical constant.
    /// </summary>
    private const int TOKEN_CONSTANT = 1;

    /// <summary>
    /// Postfix token type of a variable.
    /// </summary>
    private const int TOKEN_VARIABLE = 10;

    /// <summary>
    /// Postfix token type of an internal function.
    /// </summary>
    private const int TOKEN_INTERNAL_FUNCTION = 12;

    /// <summary>
    /// Postfix token type of a right bracket.
    /// </summary>
    private const int TOKEN_RIGHT_BRACKET = 22;

    /// <summary>
    /// Postfix token type of a delimiter.
    /// </summary>
    private const int TOKEN_DELIMITER = 24;

    /// <summary>
    /// Postfix token type of an operator.
    /// </summary>
    private const int TOKEN_OPERATOR = 31;

    /// <summary>
    /// Value of the comma delimiter token.
    /// </summary>
    private const int DELIMITER_COMMA = 1;

    /// <summary>
    /// Value of the multiplication operator token.
    /// </summary>
    private const int OPERATOR_MULTIPLY = 3;

    /// <summary>
    /// Value of the sum internal function token.
    /// </summary>
    private const int FUNCTION_SUM = 36;
    #endregion
    
    #region Construction

    /// <summary>
    /// Create empty terms expression.
    /// </summary>
    public LinTermMap()
    {
      // The constant term lives in this same map under the key NULL_VARIABLE.
      map = new Dictionary<Variable, double>();
    }

    /// <summary>
    /// Create a terms expression that contains a single constant.
    /// </summary>
    /// 
    /// <param name="constant">The constant.</param>
    public LinTermMap(double constant) : this()
    {
      map[XpressProblem.NULL_VARIABLE] = constant;
    }

    /// <inheritdoc/>
    public override LinExpression DeepCopy()
    {
      return DeepCopy(1.0);
    }

    /// <inheritdoc/>
    public override LinExpression DeepCopy(double factor)
    {
      // A zero factor gives an empty expression, so no zero-valued entries are copied.
      if (factor == 0.0)
        return new LinTermMap();

      var result = new LinTermMap();

      foreach (var entry in map) {
        var variable = entry.Key;
        if (LinQuadUtils.IsConstant(variable)) {
          // The constant is always copied, even when zero. Variable entries whose scaled
          // coefficient is zero are dropped by SetCoefficient.
          result.SetConstant(factor * entry.Value);
        } else {
          result.SetCoefficient(variable, factor * entry.Value);
        }
      }

      return result;
    }

    /// <inheritdoc/>
    public override LinExpression Reset()
    {
      map.Clear();
      return this;
    }
    #endregion

    #region Emulating the LinearView interface

    /// <inheritdoc/>
    public override LinExpression AddTerm(Variable variable, double coefficient)
    {
      // NULL_VARIABLE is reserved for the constant, which goes through AddConstant or SetConstant.
      if (LinQuadUtils.IsConstant(variable)) {
        throw new ArgumentException("cannot add constant terms");
      }
      InternalUtils.MergeCoefficient(map, variable, coefficient);
      return this;
    }

    /// <inheritdoc/>
    public override LinExpression AddTerm(double coefficient, Variable variable)
    {
      return AddTerm(variable, coefficient);
    }

    /// <inheritdoc/>
    public override LinExpression AddTerm(Variable x)
    {
      return AddTerm(x, 1.0);
    }

    /// <inheritdoc/>
    public override LinExpression AddTerms(LinExpression expr)
    {
      return AddTerms(expr, 1.0);
    }

    /// <inheritdoc/>
    public override LinExpression AddTerms(LinExpression expr, double factor)
    {
      // The constant is merged directly because AddTerm rejects the constant key. The loop then
      // skips any constant entry the linear view may contain.
      InternalUtils.MergeCoefficient(map, XpressProblem.NULL_VARIABLE, factor * expr.GetConstant());
      foreach (var term in expr.GetLinearView())
      {
        if (!LinQuadUtils.IsConstant(term.Variable))
        {
          AddTerm(term.Variable, factor * term.Coefficient);
        }
      }
      return this;
    }

    /// <summary>
    ///   Set the coefficient of the given variable in this sum of terms to the given value.
    ///   Contrary to <see cref="AddTerm(Optimizer.Objects.Variable,double)"/>
    ///   does not add the coefficient to any previously accumulated coefficient,
    ///   but replaces it.
    /// </summary>
    /// 
    /// <param name="variable">The variable to replace the coefficient of.</param>
    /// <param name="coefficient">The new coefficient of the variable.</param>
    public LinTermMap SetCoefficient(Variable variable, double coefficient)
    {
      if (LinQuadUtils.IsConstant(variable)) {
        throw new ArgumentException("cannot add constant terms");
      }
      // A zero coefficient removes the entry instead of storing 0.
      if (coefficient == 0.0)
        map.Remove(variable);
      else
        map[variable] = coefficient;
      return this;
    }

    /// <summary>
    /// Get the coefficient of the given variable in this sum of terms.
    /// </summary>
    /// 
    /// <param name="variable">The variable to return the coefficient of.</param>
    /// <returns>The coefficient of the given variable.</returns>
    public double GetCoefficient(Variable variable)
    {
      if (LinQuadUtils.IsConstant(variable)) {
        throw new ArgumentException("cannot add constant terms");
      }
      // A variable that is not in the map reads as 0.
      if (!map.TryGetValue(variable, out double result))
        result = ZERO;
      return result;
    }

    /// <inheritdoc/>
    public override LinExpression AddConstant(double c)
    {
      InternalUtils.MergeCoefficient(map, XpressProblem.NULL_VARIABLE, c);
      return this;
    }

    /// <inheritdoc/>
    public override LinExpression SetConstant(double c)
    {
      map[XpressProblem.NULL_VARIABLE] = c;
      return this;
    }

    /// <inheritdoc/>
    public override double GetConstant()
    {
      var value = 0d;
      if (!map.TryGetValue(XpressProblem.NULL_VARIABLE, out value))
        value = ZERO;
      return value;
    }

    /// <inheritdoc/>
    public override bool Extract(double factor, XPRSprob.RowCreator creator)
    {
      var prob = (XpressProblem) creator.prob;
      var hasVars = false;
      foreach (var entry in map)
      {
        var variable = entry.Key;
        if (XpressProblem.IsNullVariable(variable)) {
          // The constant moves to the right-hand side with its sign flipped. For example, 2x + 5
          // with factor 1 adds nonzero 2 for x and rhs -5.
          creator.AddRhs(-factor * entry.Value);
        } else {
          hasVars = true;
          creator.AddNonzero(
                             variable.GetIndexForProb(prob),
                             factor * entry.Value);
        }
      }
      // CheckForVariables runs only when at least one non-constant entry was emitted.
      if (hasVars)
        creator.CheckForVariables();
      return true;
    }

    /// <inheritdoc/>
    public override void Extract(double factor, IPostfixExtractor extractor)
    {
      // An empty map is written as the single constant 0, not as a sum with no arguments.
      if (map.Count == 0)
      {
        extractor.StartExpression();
        extractor.AddToken(TOKEN_CONSTANT, 0);
        extractor.EndExpression();
        return;
      }

      extractor.StartExpression();
      // The postfix form is a right bracket, comma-separated arguments, then SUM. For example, 2x
      // + 3 becomes ], 2, x, *, ",", 3, SUM.
      extractor.AddToken(TOKEN_RIGHT_BRACKET, 0);
      var needComma = false;
      double extractedConstant = 0;
      // Descending order over Variable keys makes the token order repeatable. The constant is held
      // back and emitted last, whatever its position in the sort.
      foreach (var entry in map.OrderByDescending(x => x.Key))
      {
        var variable = entry.Key;
        var coefficient = factor * entry.Value;
        if (XpressProblem.IsNullVariable(variable)) {
          extractedConstant = coefficient;
          continue;
        }
        if (needComma)
          extractor.AddToken(TOKEN_DELIMITER, DELIMITER_COMMA);
        // A coefficient of 1 emits the bare variable. A coefficient of 0 emits only the constant 0
        // as the argument.
        if (coefficient != 1.0)
          extractor.AddToken(TOKEN_CONSTANT, coefficient);
        if (coefficient != 0.0)
        {
          extractor.AddToken(TOKEN_VARIABLE,
                             extractor.DereferenceVariable(variable));
          if (coefficient != 1.0)
            extractor.AddToken(TOKEN_OPERATOR, OPERATOR_MULTIPLY);
        }
        needComma = true;
      }
      if (extractedConstant != 0)
      {
        if (needComma)
          extractor.AddToken(TOKEN_DELIMITER, DELIMITER_COMMA);
        extractor.AddToken(TOKEN_CONSTANT, extractedConstant);
        needComma = true;
      }
      // A map holding only a zero constant still gives SUM one argument, 0.
      if (!needComma) {
        extractor.AddToken(TOKEN_CONSTANT, 0.0);
      }
      extractor.AddToken(TOKEN_INTERNAL_FUNCTION, FUNCTION_SUM);
      extractor.EndExpression();
    }

    /// <inheritdoc/>
    public override double Evaluate(double [] solution)
    {
      var result = 0d;
      foreach (var entry in map) {
        var variable = entry.Key;
        if (XpressProblem.IsNullVariable(variable)) {
          result += entry.Value;
        } else {
          // solution is indexed by GetIndex(), unlike Extract, which uses the problem-specific
          // index.
          result += solution[variable.GetIndex()] * entry.Value;
        }
      }
      return result;
    }

    /// <inheritdoc/>
    public override LinearView GetLinearView()
    {
      // Unlike GetEnumerator, this view includes the NULL_VARIABLE constant entry.
      return new InternalUtils.LinearViewFromIterable(
        map.Select(e => new LinCoef(e.Key, e.Value)));
    }

    /// <inheritdoc/>
    internal override IEnumerator<LinCoef> GetEnumerator()
    {
      return map
          .Where(e => !ReferenceEquals(e.Key, XpressProblem.NULL_VARIABLE))
          .Select(e => new LinCoef(e.Key, e.Value))
          .GetEnumerator();
    }

    /// <inheritdoc/>
    internal override IEnumerator<LinCoef> GetEnumerator(bool deterministic) 
    { 
      if (!deterministic)
        return GetEnumerator();
      // The deterministic variant sorts by Variable, so output does not depend on dictionary
      // order.
      return map
             .Where(e => !ReferenceEquals(e.Key, XpressProblem.NULL_VARIABLE))
        .Select(e => new LinCoef(e.Key, e.Value))
        .OrderBy(e => e.Variable)
        .GetEnumerator();
    }

    /// <inheritdoc/>
    public override String ToString()
    {
      var sb = new System.Text.StringBuilder();
      var needOp = false;
      // The constant is printed first. Each later term gets an explicit + or - with its absolute
      // coefficient, e.g. "3 + 2 x - x".
      if (GetConstant() != 0.0)
      {
        sb.Append(InternalUtils.FloatToString(GetConstant()));
        needOp = true;
      }
      foreach (var entry in map.OrderByDescending(x => x.Key))
      {
        var variable = entry.Key;
        var coefficient = entry.Value;
        if (LinQuadUtils.IsConstant(variable))
          continue;
        if (needOp)
        {
          sb.Append(coefficient < 0 ? "-" : "+");
          coefficient = Math.Abs(coefficient);
        }
        needOp = true;
        sb.Append(LinTerm.ToString(variable, coefficient));
      }

      // An empty map, or one holding only a zero constant, prints "0.0".
      if (!needOp)
        return "0.0";
      return sb.ToString();
    }
    #endregion
  }
}
