/*
 * Represents a built-in mathematical function applied to one or more argument expressions, such as
 * a logarithm, a trigonometric function, min, max, sum or product. Construction enforces exactly
 * one argument for the unary functions through a bitmask of their type codes. Evaluate computes
 * every argument at the given solution before applying the function, and Extract writes postfix
 * tokens in the layout FormulaExpression.Parse reads back.
 */
using System;
using System.Text;

namespace Optimizer.Objects {
  public sealed class InternalFunctionExpression : FormulaExpression {
    /// <summary>
    /// The numeric values double as function token codes; Parse converts token values straight into
    /// this enum.
    /// </summary>
    public enum FunctionType {
      Log10 = 14,
      Ln = 15,
      Exp = 16,
      Abs = 17,
      Sqrt = 18,
      Sin = 27,
      Cos = 28,
      Tan = 29,
      ArcSin = 30,
      ArcCos = 31,
      ArcTan = 32,
      Min = 33,
      Max = 34,
      Sum = 36,
      Prod = 37,
      Sign = 46
    }

    FunctionType function;
    Expression[] arguments;

    /// <summary>
    /// One bit per unary function, at the position given by its enum value. All values are below
    /// 64, so each bit fits in a long.
    /// </summary>
    static readonly long unary = (1L << (int)FunctionType.Log10) | (1L << (int)FunctionType.Ln) |
                                 (1L << (int)FunctionType.Exp) | (1L << (int)FunctionType.Abs) |
                                 (1L << (int)FunctionType.Sqrt) | (1L << (int)FunctionType.Sin) |
                                 (1L << (int)FunctionType.Cos) | (1L << (int)FunctionType.Tan) |
                                 (1L << (int)FunctionType.ArcSin) | (1L << (int)FunctionType.ArcCos) |
                                 (1L << (int)FunctionType.ArcTan) | (1L << (int)FunctionType.Sign);

    public FunctionType Function { get { return function; } }

    public Expression[] Arguments { get { return arguments; } }

    public InternalFunctionExpression(FunctionType function, Expression[] arguments) {
      this.function = function;
      this.arguments = arguments;
      // Multi-argument functions get no count check, so Min, Max, Sum or Prod may hold any number
      // of arguments, including none.
      if(((1L << (int)function) & unary) != 0 && arguments.Length != 1)
        throw new ArgumentException("unary function requires exactly one argument");
    }

    public InternalFunctionExpression(FunctionType function, Expression argument) : this(function,
      new Expression[] { argument }) { }

    public InternalFunctionExpression(FunctionType function, Expression firstArgument, Expression secondArgument) :
      this(function, new Expression[] { firstArgument, secondArgument }) { }

    private static Expression[] CollectArguments(Expression firstArgument, Expression secondArgument,
      params Expression[] more) {
      var res = new Expression[2 + more.Length];
      res[0] = firstArgument;
      res[1] = secondArgument;
      Array.Copy(more, 0, res, 2, more.Length);
      return res;
    }

    public InternalFunctionExpression(FunctionType function, Expression firstArgument, Expression secondArgument,
      params Expression[] moreArguments) :
      this(function, CollectArguments(firstArgument, secondArgument, moreArguments)) { }

    public override double Evaluate(double[] solution) {
      double result = 0;
      double[] args = new double[this.arguments.Length];
      for(int i = 0; i < this.arguments.Length; i++) args[i] = this.arguments[i].Evaluate(solution);
      switch(this.function) {
        case FunctionType.Log10: result = Math.Log10(args[0]); break;
        case FunctionType.Ln: result = Math.Log(args[0]); break;
        case FunctionType.Exp: result = Math.Exp(args[0]); break;
        case FunctionType.Abs: result = Math.Abs(args[0]); break;
        case FunctionType.Sqrt: result = Math.Sqrt(args[0]); break;
        case FunctionType.Sin: result = Math.Sin(args[0]); break;
        case FunctionType.Cos: result = Math.Cos(args[0]); break;
        case FunctionType.Tan: result = Math.Tan(args[0]); break;
        case FunctionType.ArcSin: result = Math.Asin(args[0]); break;
        case FunctionType.ArcCos: result = Math.Acos(args[0]); break;
        case FunctionType.ArcTan: result = Math.Atan(args[0]); break;
        // With no arguments, Min yields +∞, Max −∞, Sum 0 and Prod 1, the starting values of each
        // loop.
        case FunctionType.Min:
          result = Double.PositiveInfinity;
          foreach(double value in args) result = Math.Min(result, value);
          break;
        case FunctionType.Max:
          result = Double.NegativeInfinity;
          foreach(double value in args) result = Math.Max(result, value);
          break;
        case FunctionType.Sum:
          result = 0;
          foreach(double value in args) result += value;
          break;
        case FunctionType.Prod:
          result = 1;
          foreach(double value in args) result *= value;
          break;
        // NaN fails both comparisons and so gives 0.
        case FunctionType.Sign:
          if(args[0] > 0) result = 1;
          else if(args[0] < 0) result = -1;
          else result = 0;
          break;
      }
      return result;
    }

    public override void Extract(IPostfixExtractor extractor) {
      extractor.StartExpression();
      // Start marker; Parse pushes its sentinel here and collects arguments down to it.
      extractor.AddToken((int)ExpressionToken.Delimiter, 0); // not SpecialDelimiter
      // Set true after the first argument is emitted, so a separator precedes every argument
      // except the first one written.
      bool first = false;
      // Arguments go out last to first, which leaves the first argument on top of Parse's stack.
      for(int i = this.arguments.Length - 1; i >= 0; i--) {
        if(first) extractor.AddToken((int)ExpressionToken.SpecialDelimiter, (int)ExpressionTokenSub.normal);
        this.arguments[i].Extract(1, extractor);
        first = true;
      }
      extractor.AddToken((int)ExpressionToken.InternalFunction, (int)this.function);
      extractor.EndExpression();
    }

    public override string ToString() {
      var buffer = new StringBuilder();
      string funcName = this.function.ToString();
      // The printed name is the lowercased enum name, e.g. ArcSin prints as arcsin(...).
      funcName = funcName.ToLower();
      buffer.Append(funcName);
      string delim = "";
      buffer.Append("(");
      for(int i = 0; i < this.arguments.Length; i++) {
        buffer.Append(delim);
        delim = ", ";
        buffer.Append(this.arguments[i].ToString());
      }
      buffer.Append(")");
      return buffer.ToString();
    }

    /// <summary>
    /// Marks the function as non-polynomial. Any BinaryExpression with it as an operand also gets
    /// degree int.MaxValue and refuses constant, linear and quadratic views.
    /// </summary>
    public override int GetMaxDegree() {
      return int.MaxValue;
    }
  }
}
