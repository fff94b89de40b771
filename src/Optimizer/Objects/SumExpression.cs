/*
 * Represents a sum of arbitrary Expression terms without merging them: evaluation, the constant
 * part and the maximum degree are all combined term by term. Sums of degree at most 2 are written
 * to a row through the problem's AddToRow, with linear or quadratic views that chain the terms'
 * own views. Higher-degree sums become a postfix formula in which each term extracts itself as one
 * argument.
 */
using System;
using System.Linq;

namespace Optimizer.Objects {
  /// <summary>
  /// Sum of an arbitrary number of expressions.
  /// </summary>
  public sealed class SumExpression : AbstractExpression {
    readonly Expression[] terms;

    /// <summary>
    /// Creates the sum of the given terms.
    /// </summary>
    /// <param name="terms">The terms to add up.</param>
    public SumExpression(Expression[] terms) {
      // The array reference is kept, not copied, so later changes to the caller's array change
      // this sum.
      this.terms = terms;
    }

    /// <inheritdoc/>
    public override double Evaluate(double[] solution) {
      // An empty sum evaluates to 0.
      return terms.Sum(t => t.Evaluate(solution));
    }

    /// <inheritdoc/>
    public override ExpressionRTTI GetRTTI() {
      return ExpressionRTTI.Sum;
    }

    /// <inheritdoc/>
    public override int GetMaxDegree() {
      // DefaultIfEmpty makes an empty sum degree 0 instead of letting Max throw on an empty
      // sequence.
      return terms.Select(t => t.GetMaxDegree()).DefaultIfEmpty(0).Max();
    }

    /// <inheritdoc/>
    public override bool Extract(double factor, XPRSprob.RowCreator creator) {
      // up to degree 2 the terms are added by the views, otherwise as a formula
      if(GetMaxDegree() <= 2) return ((XpressProblem)creator.prob).AddToRow(factor, this, creator);
      // Above degree 2 the sum goes to the row's postfix extractor, and false is returned instead
      // of the AddToRow result.
      Extract(factor, creator.GetPostfixExtractor());
      return false;
    }

    /// <inheritdoc/>
    public override void Extract(double factor, IPostfixExtractor extractor) {
      // Each term is extracted unscaled as one argument between START and END. The factor is
      // applied once afterwards as a NUMBER followed by OPERATOR 3, and only when it differs from
      // 1.0.
      extractor.StartExpression();
      extractor.AddToken(XPRSprob.XPRSTokenType.START, 0.0);
      for(int i = 0; i < terms.Length; ++i) {
        if(i > 0) extractor.AddToken(XPRSprob.XPRSTokenType.DELIMITER, 1.0);
        terms[i].Extract(1.0, extractor);
      }
      // Without this token an empty sum would produce START immediately followed by END.
      if(terms.Length == 0) extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, 0.0);
      extractor.AddToken(XPRSprob.XPRSTokenType.END, 36);
      if(factor != 1.0) {
        extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, factor);
        extractor.AddToken(XPRSprob.XPRSTokenType.OPERATOR, 3);
      }
      extractor.EndExpression();
    }

    /// <inheritdoc/>
    public override double GetConstantView() {
      // Each term's constant part is summed; an empty sum gives 0.
      return terms.Sum(t => t.GetConstantView());
    }

    /// <inheritdoc/>
    public override LinearView GetLinearView() {
      if(GetMaxDegree() > 1) throw new ArgumentException("not a linear expression");
      // MultiView joins the terms' linear views one after another, so the same variable may appear
      // once per term rather than merged.
      return new InternalUtils.LinearViewFromIterable(new InternalUtils.MultiView<LinCoef, Expression>(terms, x => x.GetLinearView()));
    }

    /// <inheritdoc/>
    public override QuadView GetQuadView() {
      if(GetMaxDegree() > 2) throw new ArgumentException("not a quadratic expression");
      // As for the linear view, the quadratic views of all terms are chained in term order.
      return new InternalUtils.QuadViewFromIterable(new InternalUtils.MultiView<QuadCoef, Expression>(terms, x => x.GetQuadView()));
    }

    /// <inheritdoc/>
    public override string ToString() {
      // For example, terms x and 2y print as "(x) + (2y)", while an empty sum prints as "0.0".
      return terms.Length == 0 ? "0.0" : "(" + string.Join(") + (", terms.Select(t => t.ToString())) + ")";
    }
  }
}
