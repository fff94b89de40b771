/*
 * Represents a two-operand arithmetic node in a formula tree and turns it into whatever form a
 * caller asks for: a number at a given solution, postfix tokens, text, or a constant, linear or
 * quadratic view. GetMaxDegree computes and caches the polynomial degree of the node. The view
 * methods check that degree first, so a request it rules out fails with ArgumentException before
 * any child view is built. Multiplication and division are split by the degrees of the children,
 * addition and subtraction combine the views of both children, and a product of two linear
 * children becomes a LinExprProductView.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Optimizer.Objects {
  public sealed class BinaryExpression : FormulaExpression {
    /// <summary>
    /// Each member takes the numeric code of the matching ExpressionTokenSub value, so
    /// FormulaExpression.Parse can cast an operator token value straight to this type.
    /// </summary>
    public enum Operator {
      Exponent = (int)ExpressionTokenSub.exponent,
      Multiply = (int)ExpressionTokenSub.multiply,
      Divide = (int)ExpressionTokenSub.divide,
      Plus = (int)ExpressionTokenSub.add,
      Minus = (int)ExpressionTokenSub.subtract
    }

    Expression left;
    Operator op;
    Expression right;

    /// <summary>
    /// Cached degree; -1 means it has not been computed yet.
    /// </summary>
    int maxDegree;

    public Expression Left { get { return left; } }

    public Operator Op { get { return op; } }

    public Expression Right { get { return right; } }

    public BinaryExpression(Expression left, Operator op, Expression right) {
      this.left = left;
      this.op = op;
      this.right = right;
      this.maxDegree = -1;
    }

    /// <summary>
    /// Both children are evaluated for every operator. Division follows IEEE rules, so a zero
    /// divisor yields an infinity or NaN rather than an exception.
    /// </summary>
    public override double Evaluate(double[] solution) {
      double result = 0;
      switch(op) {
        case Operator.Plus: result = left.Evaluate(solution) + right.Evaluate(solution); break;
        case Operator.Minus: result = left.Evaluate(solution) - right.Evaluate(solution); break;
        case Operator.Multiply: result = left.Evaluate(solution) * right.Evaluate(solution); break;
        case Operator.Divide: result = left.Evaluate(solution) / right.Evaluate(solution); break;
        case Operator.Exponent: result = Math.Pow(left.Evaluate(solution), right.Evaluate(solution)); break;
      }
      return result;
    }

    /// <summary>
    /// Emits postfix order: the left operand's tokens, then the right operand's tokens, then the
    /// operator token. Parse pops them back in that order.
    /// </summary>
    public override void Extract(IPostfixExtractor extractor) {
      extractor.StartExpression();
      left.Extract(1, extractor);
      right.Extract(1, extractor);
      extractor.AddToken((int)ExpressionToken.Operator, (int)op);
      extractor.EndExpression();
    }

    /// <summary>
    /// Each operand is parenthesised regardless of precedence, e.g. a sum of children printing as x
    /// and 2 gives (x) + (2).
    /// </summary>
    public override string ToString() {
      var buffer = new System.Text.StringBuilder();
      buffer.Append("(");
      buffer.Append(left.ToString());
      buffer.Append(")");
      switch(op) {
        case Operator.Exponent: buffer.Append(" ^ "); break;
        case Operator.Multiply: buffer.Append(" * "); break;
        case Operator.Divide: buffer.Append(" / "); break;
        case Operator.Plus: buffer.Append(" + "); break;
        case Operator.Minus: buffer.Append(" - "); break;
      }
      buffer.Append("(");
      buffer.Append(right.ToString());
      buffer.Append(")");
      return buffer.ToString();
    }

    /// <summary>
    /// Interlocked.Add with zero reads the cached degree atomically. Concurrent callers that both
    /// see -1 compute the same value and both store it.
    /// </summary>
    public override int GetMaxDegree() {
      var value = Interlocked.Add(ref this.maxDegree, 0);
      if(value < 0) {
        var ld = left.GetMaxDegree();
        var rd = right.GetMaxDegree();
        // saturating arithmetic
        value = int.MaxValue;
        // Exponent is not listed, so any power keeps int.MaxValue and counts as beyond quadratic.
        switch(op) {
          // The sum is formed only when it cannot overflow. Degrees 1 and 1 give 2, while a child
          // at int.MaxValue leaves the result at int.MaxValue.
          case Operator.Multiply: if(ld < int.MaxValue - rd) value = ld + rd; break;
          // Dividing by a constant keeps the numerator's degree; any non-constant divisor makes
          // the node non-polynomial.
          case Operator.Divide: value = (rd == 0) ? ld : int.MaxValue; break;
          case Operator.Plus: value = Math.Max(ld, rd); break;
          case Operator.Minus: value = Math.Max(ld, rd); break;
        }
        Interlocked.Exchange(ref this.maxDegree, value);
      }
      return value;
    }

    /// <summary>
    /// Only degree 0 passes. An exponent already fails here because its degree is int.MaxValue.
    /// </summary>
    public override double GetConstantView() {
      if(GetMaxDegree() != 0) throw new ArgumentException("not a constant expression");
      switch(op) {
        case Operator.Exponent: throw new ArgumentException("not a constant expression");
        case Operator.Multiply: return left.GetConstantView() * right.GetConstantView();
        case Operator.Divide: return left.GetConstantView() / right.GetConstantView();
        case Operator.Plus: return left.GetConstantView() + right.GetConstantView();
        case Operator.Minus: return left.GetConstantView() - right.GetConstantView();
      }
      // Reached only for an op value outside the five named members.
      return Double.NaN;
    }

    // expression is trusted to be linear, or exception will be thrown

    public override LinearView GetLinearView() {
      // Through GetMaxDegree, degree at most 1 also guarantees that a Divide has a constant right
      // side and that a Multiply has at most one non-constant side.
      if(this.GetMaxDegree() > 1) throw new ArgumentException("not a linear expression");
      switch(this.op) {
        case Operator.Multiply:
          int maxDegreeLeft = this.left.GetMaxDegree();
          int maxDegreeRight = this.right.GetMaxDegree();
          // Two constants fold into one term on NULL_VARIABLE, e.g. 3 * 4 gives coefficient 12.
          if(maxDegreeLeft + maxDegreeRight == 0) {
            return InternalUtils.GetSingletonLinView(XpressProblem.NULL_VARIABLE,
              this.left.GetConstantView() * this.right.GetConstantView());
          }
          if(maxDegreeLeft == 0) {
            return UnaryExpression.ScaledLinView(this.right.GetLinearView(), this.left.GetConstantView());
          }
          if(maxDegreeRight == 0) {
            return UnaryExpression.ScaledLinView(this.left.GetLinearView(), this.right.GetConstantView());
          }
          // Reached only if both sides are non-constant, which the degree check above already
          // excludes.
          goto default;
        case Operator.Divide:
          // Scales the left view by the reciprocal, e.g. dividing by 4 multiplies every
          // coefficient by 0.25.
          return UnaryExpression.ScaledLinView(this.left.GetLinearView(), 1 / this.right.GetConstantView());
        case Operator.Plus:
          // The two children are combined through MultiView, which applies GetLinearView to each
          // operand.
          return new InternalUtils.LinearViewFromIterable(new InternalUtils.MultiView<LinCoef, Expression>(new[] { this.left, this.right },
            x => x.GetLinearView()));
        case Operator.Minus:
          // The right side is wrapped with factor -1 so its coefficients are negated, while the
          // left keeps factor 1.
          return new InternalUtils.LinearViewFromIterable(new InternalUtils.MultiView<LinCoef, Operand>(
            new[] { new Operand(this.left, 1), new Operand(this.right, -1) }, x => x.GetLinearView()));
        default:
          throw new ArgumentException("not a linear expression");
      }
    }

    /// <summary>
    /// Pairs an expression with a constant multiplier, so Minus can hand both operands to MultiView
    /// through one delegate.
    /// </summary>
    private sealed class Operand {
      Expression expr;
      double factor;

      public Operand(Expression expr, double factor) {
        this.expr = expr;
        this.factor = factor;
      }

      public LinearView GetLinearView() {
        return UnaryExpression.ScaledLinView(this.expr.GetLinearView(), this.factor);
      }

      public QuadView GetQuadView() {
        return UnaryExpression.ScaledQuadView(this.expr.GetQuadView(), this.factor);
      }
    }

    // expression is trusted to be quadratic, or exception will be thrown

    public override QuadView GetQuadView() {
      // Degree at most 2 excludes exponents and non-constant divisors, but allows a product of two
      // linear sides.
      if(this.GetMaxDegree() > 2) throw new ArgumentException("not a quadratic expression");
      switch(this.op) {
        case Operator.Multiply:
          int maxDegreeLeft = this.left.GetMaxDegree();
          int maxDegreeRight = this.right.GetMaxDegree();
          if(maxDegreeLeft + maxDegreeRight == 0) {
            return InternalUtils.GetSingletonQuadView(XpressProblem.NULL_VARIABLE, XpressProblem.NULL_VARIABLE,
              this.left.GetConstantView() * this.right.GetConstantView());
          }
          if(maxDegreeLeft == 0) {
            return UnaryExpression.ScaledQuadView(this.right.GetQuadView(), this.left.GetConstantView());
          }
          if(maxDegreeRight == 0) {
            return UnaryExpression.ScaledQuadView(this.left.GetQuadView(), this.right.GetConstantView());
          }
          // Two linear factors yield every pairwise product of their terms.
          if(maxDegreeLeft == 1 && maxDegreeRight == 1) {
            return new LinExprProductView(this.left.GetLinearView(), this.right.GetLinearView());
          }
          goto default;
        case Operator.Divide:
          return UnaryExpression.ScaledQuadView(this.left.GetQuadView(), 1 / this.right.GetConstantView());
        case Operator.Plus:
          return new InternalUtils.QuadViewFromIterable(new InternalUtils.MultiView<QuadCoef, Expression>(
            new[] { this.left, this.right }, x => x.GetQuadView()));
        case Operator.Minus:
          return new InternalUtils.QuadViewFromIterable(new InternalUtils.MultiView<QuadCoef, Operand>(
            new[] { new Operand(this.left, 1), new Operand(this.right, -1) }, x => x.GetQuadView()));
        default:
          throw new ArgumentException("not a quadratic expression");
      }
    }

    /// <summary>
    /// Lazy product of two linear views: each enumeration walks e2 once for every term of e1. For
    /// example, (2x + 3y)(z) yields (x,z,2) and (y,z,3). Pairs are not merged here, so (x + y)(x +
    /// y) yields both (x,y,1) and (y,x,1) as separate entries.
    /// </summary>
    private sealed class LinExprProductView : QuadView {
      private readonly LinearView e1, e2;

      public LinExprProductView(LinearView e1, LinearView e2) {
        this.e1 = e1;
        this.e2 = e2;
      }

      public override IEnumerator<QuadCoef> GetEnumerator() {
        return (
          from i in this.e1
          from j in this.e2
          select new QuadCoef(new QPair(i.Variable, j.Variable), i.Coefficient * j.Coefficient)).GetEnumerator();
      }
    }
  }
}
