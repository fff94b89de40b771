/*
 * Stores a quadratic expression as a dictionary from variable pairs to coefficients. One reserved
 * key holds the constant, and linear terms are keyed with NULL_VARIABLE as the second variable.
 * Every AddTerm and AddTerms overload ends in the three-argument AddTerm, which rejects constant
 * pairs; constants go only through AddConstant and SetConstant. Readers come in two kinds:
 * GetQuadView includes the constant entry, while GetEnumerator leaves it out and can sort by pair.
 * The static helpers at the end are internal and take any IEnumerable<QuadCoef>, not only this
 * map's terms.
 */
namespace Optimizer.Objects
{
  using System;
  using System.Linq;
  using System.Collections.Generic;

  /// <summary>
  /// Implementation of <see cref="QuadExpression"/> that maps variable pairs to coefficients.
  /// Linear terms use <see cref="XpressProblem.NULL_VARIABLE"/> as second variable.
  /// </summary>
  public sealed class QuadTermMap : QuadExpression
  {
    #region Private members
    /// <summary>
    /// Map from variable pairs to coefficients.
    /// </summary>
    private Dictionary<QPair, double> map;
    #endregion

    #region Construction

    /// <summary>
    /// Create empty terms expression.
    /// </summary>
    public QuadTermMap()
    {
      map = new Dictionary<QPair, double>();
    }

    /// <summary>
    /// Create a terms expression that contains a single constant.
    /// </summary>
    /// 
    /// <param name="constant">The constant.</param>
    public QuadTermMap(double constant) : this()
    {
      // The constant lives in the same dictionary under the key from GetQConstantKey, so it shows
      // up in GetQuadView like any term.
      map[LinQuadUtils.GetQConstantKey()] = constant;
    }

    /// <inheritdoc/>
    public override QuadExpression DeepCopy()
    {
      return DeepCopy(1.0);
    }

    /// <inheritdoc/>
    public override QuadExpression DeepCopy(double factor)
    {
      var result = new QuadTermMap();
      // A factor of 0 leaves the copy empty, constant included, which GetConstant then reports as
      // 0.0. Any other factor scales every entry, the constant among them.
      if (factor != 0.0)
        foreach (var entry in map)
          result.map[entry.Key] = factor * entry.Value;
      return result;
    }

    /// <inheritdoc/>
    public override QuadExpression Reset()
    {
      map.Clear();
      return this;
    }
    #endregion

    #region Terms

    /// <inheritdoc/>
    public override QuadExpression AddTerm(Variable variable, double coefficient)
    {
      // Linear terms are stored as the pair of the variable and NULL_VARIABLE, so adding x twice
      // sums both into one entry.
      return AddTerm(variable, XpressProblem.NULL_VARIABLE, coefficient);
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerm(double coefficient, Variable variable)
    {
      return AddTerm(variable, coefficient);
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerm(Variable x)
    {
      return AddTerm(x, 1.0);
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerm(Variable variable1, Variable variable2, double coefficient)
    {
      // A pair that counts as constant would collide with the reserved constant key, so it is
      // refused here. Constants must go through AddConstant.
      if (LinQuadUtils.IsConstant(variable1, variable2)) {
        throw new ArgumentException("cannot add constant terms");
      }
      // MergeCoefficient receives the pair and the coefficient; AddConstant hands the constant key
      // to the same helper.
      InternalUtils.MergeCoefficient(map, new QPair(variable1, variable2), coefficient);
      return this;
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerm(double coefficient, Variable variable1, Variable variable2)
    {
      return AddTerm(variable1, variable2, coefficient);
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerm(Variable x1, Variable x2)
    {
      return AddTerm(x1, x2, 1.0);
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerms(LinExpression expr)
    {
      return AddTerms(expr, 1.0);
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerms(QuadExpression expr)
    {
      return AddTerms(expr, 1.0);
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerms(LinExpression expr, double factor)
    {
      // The constant is scaled and added first. Terms whose variable counts as constant are then
      // skipped, because the AddTerm call below throws on a constant pair.
      AddConstant(factor * expr.GetConstant());
      foreach (var term in expr.GetLinearView())
      {
        if (!LinQuadUtils.IsConstant(term.Variable))
          AddTerm(term.Variable, factor * term.Coefficient);
      }
      return this;
    }

    /// <inheritdoc/>
    public override QuadExpression AddTerms(QuadExpression expr, double factor)
    {
      // The same pattern as the linear overload: the scaled constant is added, then every
      // non-constant pair is added with its coefficient times factor.
      AddConstant(factor * expr.GetConstant());
      foreach (var term in expr.GetQuadView())
      {
        if (!term.Variables.IsConstant())
          AddTerm(term.Var1, term.Var2, factor * term.Coefficient);
      }
      return this;
    }

    /// <inheritdoc/>
    public override QuadExpression AddConstant(double c)
    {
      InternalUtils.MergeCoefficient(map, LinQuadUtils.GetQConstantKey(), c);
      return this;
    }

    /// <inheritdoc/>
    public override QuadExpression SetConstant(double c)
    {
      // Unlike AddConstant, this overwrites any constant already present instead of merging into
      // it.
      map[LinQuadUtils.GetQConstantKey()] = c;
      return this;
    }

    /// <inheritdoc/>
    public override double GetConstant()
    {
      double value;
      // A missing constant key, for example after Reset or DeepCopy(0), reads as 0.0.
      return map.TryGetValue(LinQuadUtils.GetQConstantKey(), out value) ? value : 0.0;
    }
    #endregion

    #region Extraction and views

    /// <inheritdoc/>
    public override bool Extract(double factor, XPRSprob.RowCreator creator)
    {
      // GetEnumerator skips the constant entry, so CheckForVariables runs only when at least one
      // variable term exists. A map holding only a constant skips the check.
      if (GetEnumerator().MoveNext())
        creator.CheckForVariables();
      return ((XpressProblem) creator.prob).AddToRow(factor, this, creator);
    }

    /// <inheritdoc/>
    public override void Extract(double factor, IPostfixExtractor extractor)
    {
      // Sorting by pair gives the postfix output a fixed order. Wherever the constant entry lands,
      // ExtractTerms collects it and writes it last.
      ExtractTerms(GetQuadView().OrderByDescending(x => x.Variables), factor, extractor);
    }

    /// <inheritdoc/>
    public override double Evaluate(double [] solution)
    {
      return EvaluateTerms(GetQuadView(), solution);
    }

    /// <inheritdoc/>
    public override QuadView GetQuadView()
    {
      // This view includes the constant entry; use GetEnumerator for variable terms only.
      return new InternalUtils.QuadViewFromIterable(
        map.Select(e => new QuadCoef(e.Key, e.Value)));
    }

    /// <inheritdoc/>
    internal override IEnumerator<QuadCoef> GetEnumerator()
    {
      return GetEnumerator(false);
    }

    /// <inheritdoc/>
    internal override IEnumerator<QuadCoef> GetEnumerator(bool deterministic)
    {
      var terms = map
        .Where(e => !e.Key.IsConstant())
        .Select(e => new QuadCoef(e.Key, e.Value));
      // With deterministic set, terms are sorted by their pair; otherwise they come in dictionary
      // order.
      return (deterministic ? terms.OrderBy(e => e.Variables) : terms).GetEnumerator();
    }

    /// <inheritdoc/>
    public override String ToString()
    {
      // Sorting by pair makes the text independent of insertion order.
      return TermsToString(GetQuadView().OrderBy(x => x.Variables));
    }
    #endregion

    #region Helpers shared with QuadTermList

    /// <summary>
    /// Writes a sum of terms in postfix notation, with the constant last.
    /// </summary>
    internal static void ExtractTerms(IEnumerable<QuadCoef> terms, double factor, IPostfixExtractor extractor)
    {
      // For example, with factor 2 and terms in the order x*y:1.5, z:0.5, constant 3, the tokens
      // are START, NUMBER 3, VARIABLE x, VARIABLE y, OPERATOR 3, OPERATOR 3, DELIMITER, VARIABLE
      // z, DELIMITER, NUMBER 6, END. z needs no NUMBER because its scaled coefficient is exactly
      // 1.0.
      extractor.StartExpression();
      extractor.AddToken(XPRSprob.XPRSTokenType.START, 0.0);
      var needComma = false;
      double extractedConstant = 0;
      foreach (var term in terms)
      {
        var coefficient = factor * term.Coefficient;
        if (term.Variables.IsConstant()) {
          extractedConstant += coefficient;
          continue;
        }
        if (needComma)
          extractor.AddToken(XPRSprob.XPRSTokenType.DELIMITER, 1.0);
        if (coefficient != 1.0)
          extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, coefficient);
        // A scaled coefficient of 0 still emits its NUMBER 0 token above but no variables or
        // operators, so that argument slot is just 0.
        if (coefficient != 0.0)
        {
          extractor.AddToken(XPRSprob.XPRSTokenType.VARIABLE, extractor.DereferenceVariable(term.Var1));
          if (!term.Variables.IsLinear())
          {
            extractor.AddToken(XPRSprob.XPRSTokenType.VARIABLE, extractor.DereferenceVariable(term.Var2));
            extractor.AddToken(XPRSprob.XPRSTokenType.OPERATOR, 3);
          }
          if (coefficient != 1.0)
            extractor.AddToken(XPRSprob.XPRSTokenType.OPERATOR, 3);
        }
        needComma = true;
      }
      // The constant goes last and only if it is nonzero. The exception is a sum with no variable
      // terms, which still gets a NUMBER token, possibly 0, so the formula is never empty.
      if (extractedConstant != 0 || !needComma)
      {
        if (needComma)
          extractor.AddToken(XPRSprob.XPRSTokenType.DELIMITER, 1.0);
        extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, extractedConstant);
      }
      extractor.AddToken(XPRSprob.XPRSTokenType.END, 36);
      extractor.EndExpression();
    }

    /// <summary>
    /// Evaluates a sum of terms for a solution.
    /// </summary>
    internal static double EvaluateTerms(IEnumerable<QuadCoef> terms, double[] solution)
    {
      var result = 0d;
      foreach (var term in terms)
      {
        // For example, coefficient 2 on x*y with x=3 and y=4 gives 2*3*4 = 24. A linear term
        // multiplies only by its first variable's value.
        var value = term.Coefficient;
        if (!term.Variables.IsConstant())
          value *= solution[term.Var1.GetIndex()];
        if (!XpressProblem.IsNullVariable(term.Var2))
          value *= solution[term.Var2.GetIndex()];
        result += value;
      }
      return result;
    }

    /// <summary>
    /// Formats a sum of terms, skipping a zero constant.
    /// </summary>
    internal static String TermsToString(IEnumerable<QuadCoef> terms)
    {
      var sb = new System.Text.StringBuilder();
      foreach (var term in terms)
      {
        var coefficient = term.Coefficient;
        if (term.Variables.IsConstant() && coefficient == 0.0)
          continue;
        // From the second printed term on, the sign is written separately and the magnitude is
        // passed on. For example, a later coefficient -3 appends "-" and then the term with 3,
        // while the first term keeps its own sign.
        if (sb.Length > 0)
        {
          sb.Append(coefficient < 0 ? "-" : "+");
          coefficient = Math.Abs(coefficient);
        }
        sb.Append(QuadTerm.ToString(term.Var1, term.Var2, coefficient));
      }
      // When nothing was printed, as for an empty map or only a zero constant, the result is
      // "0.0".
      return sb.Length > 0 ? sb.ToString() : "0.0";
    }
    #endregion
  }
}
