/*
 * Base for expressions that travel to the solver as postfix token formulas, plus the parser that
 * rebuilds an expression tree from such token arrays. Subclasses write their own tokens through
 * Extract(extractor). The shared Extract overloads wrap those tokens in a start/end pair and
 * append a multiplication when a factor other than 1 is given. Parse reads type/value arrays as
 * reverse Polish notation on a SymbolicEvalStack, using two sentinel objects to mark where a
 * function's argument list begins and where an extended delimiter appears. It succeeds only if
 * exactly one expression remains.
 */
using System;
using System.Collections.Generic;

namespace Optimizer.Objects {
  public abstract class FormulaExpression : AbstractExpression {
    public sealed override ExpressionRTTI GetRTTI() {
      return ExpressionRTTI.Formula;
    }

    /// <summary>
    /// A factor of 2 emits the node's tokens followed by Number 2 and a multiply operator, i.e.
    /// postfix for expr * 2. A factor of 1 adds nothing.
    /// </summary>
    public override void Extract(double factor, IPostfixExtractor extractor) {
      extractor.StartExpression();
      this.Extract(extractor);
      if(factor != 1) {
        extractor.AddToken((int)ExpressionToken.Number, factor);
        extractor.AddToken((int)ExpressionToken.Operator, (int)ExpressionTokenSub.multiply);
      }
      extractor.EndExpression();
    }

    /// <summary>
    /// Always returns false after routing the tokens through the creator's postfix extractor.
    /// </summary>
    public sealed override bool Extract(double factor, XPRSprob.RowCreator creator) {
      this.Extract(factor, creator.GetPostfixExtractor());
      return false;
    }

    public abstract void Extract(IPostfixExtractor extractor);

    /// <summary>
    /// Sentinels are recognised only by reference, so their NaN values never matter. dummyRB marks
    /// the start of a function's arguments and dummyCOLON an extended delimiter.
    /// </summary>
    private static readonly ConstantExpression dummyRB = new ConstantExpression(Double.NaN);
    private static readonly ConstantExpression dummyCOLON = new ConstantExpression(Double.NaN);

    /// <summary>
    /// Expects exactly one argument directly above the start marker; anything else in between is
    /// reported as a malformed formula.
    /// </summary>
    private static InternalFunctionExpression ParseUnaryFunction(SymbolicEvalStack stack,
      InternalFunctionExpression.FunctionType type) {
      Expression a = stack.Pop();
      if(!ReferenceEquals(stack.Pop(), dummyRB)) throw new ArgumentException("malformed formula");
      return new InternalFunctionExpression(type, a);
    }

    /// <summary>
    /// Fills the array from its end, so the result holds the list in reverse order: [p, q, r]
    /// becomes [r, q, p].
    /// </summary>
    private static T[] ReverseArgs<T>(List<T> args, Func<int, T[]> mkArray) {
      var a = mkArray(args.Count);
      int x = a.Length;
      foreach(T t in args) a[--x] = t;
      return a;
    }

    /// <summary>
    /// Pops down to the start marker, so arguments come out top first.
    /// InternalFunctionExpression.Extract writes arguments from last to first, which puts the first
    /// argument on top, so the list ends in the original order. For max(a, b) the stack holds
    /// marker, b, a and pops a, then b.
    /// </summary>
    private static InternalFunctionExpression ParseNaryFunction(SymbolicEvalStack stack,
      InternalFunctionExpression.FunctionType type) {
      var args = new List<Expression>();
      for(Expression cur = stack.Pop(); !ReferenceEquals(cur, dummyRB); cur = stack.Pop()) args.Add(cur);
      return new InternalFunctionExpression(type, args.ToArray());
    }

    internal static Expression Parse(XpressProblem prob, int[] type, double[] value) {
      // The two arrays are parallel: type[i] tells how to read value[i].
      if(type.Length != value.Length) throw new ArgumentException("arrays have different length");
      // Trim the token sequence, which eliminates the arg count and the terminator.
      var tokenList = new List<Token>();
      for(int i = 0; i < type.Length; i++) {
        // Tokens from the first Terminator onward are dropped.
        if(type[i] == (int)ExpressionToken.Terminator) break;
        tokenList.Add(Token.Of(type[i], value[i]));
      }
      // Interpret the token sequence by reverse Polish evaluation.
      var stack = new SymbolicEvalStack(tokenList.Count);
      Expression a, b;
      // Each token pushes at most one entry, so a capacity of tokenList.Count is never exceeded.
      // Missing operands surface as a malformed formula from Pop or Peek.
      foreach(Token t in tokenList) {
        switch(t.Type) {
          case (int)ExpressionToken.LeftBracket:
            throw new ArgumentException("invalid token " + t.ToString() + " for parsed formula");
          case (int)ExpressionToken.Delimiter:
            // A delimiter opens a function's argument list; the marker goes below the arguments
            // that follow.
            stack.Push(dummyRB);
            break;
          case (int)ExpressionToken.Operator:
            // The top of the stack is the right operand, since postfix writes it last.
            b = stack.Pop();
            switch((int)t.Value) {
              case (int)ExpressionTokenSub.uminus:
                stack.Push(new UnaryExpression(UnaryExpression.Operator.UMinus, b));
                break;
              case (int)ExpressionTokenSub.exponent:
              case (int)ExpressionTokenSub.multiply:
              case (int)ExpressionTokenSub.divide:
              case (int)ExpressionTokenSub.add:
              case (int)ExpressionTokenSub.subtract:
                a = stack.Pop();
                // The token value is cast directly, which works because BinaryExpression.Operator
                // shares the ExpressionTokenSub codes.
                stack.Push(new BinaryExpression(a, (BinaryExpression.Operator)t.Value, b));
                break;
              default:
                throw new ArgumentException("unknown operator " + t.ToString());
            }
            break;
          case (int)ExpressionToken.SpecialDelimiter:
            switch((int)t.Value) {
              case (int)ExpressionTokenSub.normal:
                // A normal special delimiter only separates arguments and leaves the stack
                // unchanged.
                break;
              case (int)ExpressionTokenSub.extended:
                stack.Push(dummyCOLON);
                break;
              default:
                throw new ArgumentException("unknown delimiter " + t.ToString());
            }
            break;
          case (int)ExpressionToken.Number:
            stack.Push(new ConstantExpression(t.Value));
            break;
          case (int)ExpressionToken.ColReference:
            // Column indices are resolved to the problem's Variable objects.
            stack.Push(prob.VariableForIndex((int)t.Value));
            break;
          case (int)ExpressionToken.FunctionCall:
            var args1 = new List<Expression>();
            // Collects arguments until either marker reaches the top.
            for(; !ReferenceEquals(stack.Peek(), dummyRB) && !ReferenceEquals(stack.Peek(), dummyCOLON);
              args1.Add(stack.Pop())) ;
            // After an extended marker, the value below it must be a whole-number constant, or the
            // formula is rejected as malformed.
            if(ReferenceEquals(stack.Peek(), dummyCOLON)) {
              stack.Pop(); // ignore the function index, since user functions are
              // not supported out-of-the-box
              Expression c = stack.Pop();
              if(!(c is ConstantExpression)) throw new ArgumentException("malformed user function");
              ConstantExpression idx = (ConstantExpression)c;
              if((int)Math.Round(idx.Value) != idx.Value) throw new ArgumentException("malformed user function");
              int funindex = (int)Math.Round(idx.Value);
            }
            if(!ReferenceEquals(stack.Pop(), dummyRB)) throw new ArgumentException("malformed formula");
            // Any call that passes the checks above still ends here with NotSupportedException.
            throw new NotSupportedException("user functions currently not supported");
          case (int)ExpressionToken.InternalFunction:
            Expression res = null;
            switch((int)t.Value) {
              case (int)InternalToken.log10:
              case (int)InternalToken.ln:
              case (int)InternalToken.exp:
              case (int)InternalToken.abs:
              case (int)InternalToken.sqrt:
              case (int)InternalToken.sin:
              case (int)InternalToken.cos:
              case (int)InternalToken.tan:
              case (int)InternalToken.arcsin:
              case (int)InternalToken.arccos:
              case (int)InternalToken.arctan:
              case (int)InternalToken.sign:
                // The token value is converted straight to FunctionType by its number.
                res = ParseUnaryFunction(stack, (InternalFunctionExpression.FunctionType)t.Value);
                break;
              case (int)InternalToken.min:
              case (int)InternalToken.max:
              case (int)InternalToken.sum:
              case (int)InternalToken.prod:
                res = ParseNaryFunction(stack, (InternalFunctionExpression.FunctionType)t.Value);
                break;
              case (int)InternalToken.pwl:
                // As PWLExpression.Extract writes them, PWL tokens leave the argument column on
                // top, then an x and a y for each breakpoint in ascending index, down to the
                // marker.
                Expression c = stack.Peek();
                if(!(c is Variable)) throw new ArgumentException("malformed PWL");
                Variable argument = (Variable)stack.Pop();
                var breakList = new List<PwlBreakpoint>();
                // Each pass takes one x and the y beneath it; a non-constant value in either fails
                // as a malformed PWL.
                for(Expression cur = stack.Peek(); !ReferenceEquals(cur, dummyRB); cur = stack.Peek()) {
                  Expression x = stack.Pop();
                  Expression y = stack.Pop();
                  if((!(x is ConstantExpression)) || (!(y is ConstantExpression)))
                    throw new ArgumentException("malformed PWL");
                  breakList.Add(new PwlBreakpoint(((ConstantExpression)x).Value, ((ConstantExpression)y).Value));
                }
                // Removes the start marker.
                stack.Pop();
                // The collected breakpoints are reversed before PWLExpression receives them.
                res = new PWLExpression(argument, ReverseArgs(breakList, n => new PwlBreakpoint[n]));
                break;
            }
            if(res is null) throw new ArgumentException("unknown internal function " + t.ToString());
            stack.Push(res);
            break;
          default:
            throw new ArgumentException("unknown token " + t.ToString());
          // Tokens were cut at the first Terminator, so this case does not occur inside the loop.
          case (int)ExpressionToken.Terminator:
            break; // do nothing
        }
      }
      // The parsed expression must occupy only a single stack entry.
      if(stack.Size() != 1) throw new ArgumentException("malformed formula");
      return stack.Pop();
    }
  }
}
