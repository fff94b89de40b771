/*
 * Represents a piecewise linear function of one column, given either as a column index or as a
 * Variable, through parallel arrays of breakpoint x and y values. Both construction paths check
 * that the arrays match in length and hold at least two points, then pass them to
 * InternalUtils.SortParallelArraysLex. Evaluate interpolates between neighbouring breakpoints and
 * extends the first and last segments beyond the ends. Extract writes the breakpoints and the
 * argument as postfix tokens in the order FormulaExpression.Parse expects.
 */
using System;
using System.Text;

namespace Optimizer.Objects {
  public class PWLExpression : FormulaExpression {
    /// <summary>
    /// Returns null for a null array; otherwise copies each X in order.
    /// </summary>
    static double[] BreakToX(PwlBreakpoint[] points) {
      if(points == null) return null;
      int length = points.Length;
      double[] res = new double[length];
      for(int i = 0; i < length; i++)
        res[i] = points[i].X;
      return res;
    }

    static double[] BreakToY(PwlBreakpoint[] points) {
      if(points == null) return null;
      int length = points.Length;
      double[] res = new double[length];
      for(int i = 0; i < length; i++)
        res[i] = points[i].Y;
      return res;
    }

    // the argument is given as column index (this.argumentColumn) or as a variable (this.argumentVariable)
    int argumentColumn;
    /// <summary>
    /// argumentColumn is -1 when a Variable is given, and argumentVariable is null when a column
    /// index is given. Evaluate, Extract and ToString test the variable to choose between them.
    /// </summary>
    Variable argumentVariable;
    // the breakpoints are the arguments at which the slope of the PWL funtion changes
    // it must be at least 2 points
    double[] breakX;
    double[] breakY; // the breakpoint y value is the value of the function

    public int ArgumentColumn { get { return this.argumentColumn; } }

    public Variable ArgumentVariable { get { return this.argumentVariable; } }

    public double[] BreakX { get { return this.breakX; } }

    public double[] BreakY { get { return this.breakY; } }

    /// <summary>
    /// The arrays are stored by reference, so the caller's own arrays are the ones passed to
    /// SortParallelArraysLex and read later.
    /// </summary>
    public PWLExpression(Variable argument, double[] breakX, double[] breakY) {
      this.argumentColumn = -1;
      this.argumentVariable = argument;
      this.breakX = breakX;
      this.breakY = breakY;
      if(breakX.Length != breakY.Length) throw new ArgumentException("arrays have different lengths");
      if(breakX.Length < 2) throw new ArgumentException("at least two breakpoints are required");
      InternalUtils.SortParallelArraysLex(this.breakX, this.breakY, 0, this.breakX.Length);
    }

    public PWLExpression(Variable argument, params PwlBreakpoint[] points) : this(argument, BreakToX(points),
      BreakToY(points)) { }

    public PWLExpression(int argument, double[] breakX, double[] breakY) {
      this.argumentColumn = argument;
      this.argumentVariable = null;
      this.breakX = breakX;
      this.breakY = breakY;
      if(breakX.Length != breakY.Length) throw new ArgumentException("arrays have different lengths");
      if(breakX.Length < 2) throw new ArgumentException("at least two breakpoints are required");
      InternalUtils.SortParallelArraysLex(this.breakX, this.breakY, 0, this.breakX.Length);
    }

    public PWLExpression(int argument, params PwlBreakpoint[] points) : this(argument, BreakToX(points),
      BreakToY(points)) { }

    /// <summary>
    /// With breakpoints (0,0), (1,2), (3,2): x = -1 extends the first slope 2 to give -2. x = 2
    /// falls in the segment from 1 to 3 with slope 0 and gives 2. x = 4 extends the last slope 0
    /// and gives 2.
    /// </summary>
    public override double Evaluate(double[] solution) {
      double x = this.argumentVariable is null ? solution[this.argumentColumn] : this.argumentVariable.GetValue(solution);
      int last = this.breakX.Length - 1;
      if(x <= this.breakX[0]) {
        // careful, the only information is breakX[0] != breakX[1], nothing else
        double slope = (this.breakY[1] - this.breakY[0]) / (this.breakX[1] - this.breakX[0]);
        return this.breakY[0] - slope * (this.breakX[0] - x);
      }
      if(x >= this.breakX[last]) {
        // careful, the only information is breakX[last-1] != breakX[last], nothing else
        double slope = (this.breakY[last] - this.breakY[last - 1]) / (this.breakX[last] - this.breakX[last - 1]);
        return this.breakY[last] + slope * (x - this.breakX[last]);
      }
      // The scan stops at the first breakpoint not below x, which exists because x is below
      // breakX[last]. An x equal to a breakpoint uses the segment ending there.
      int i = 0;
      while(this.breakX[i + 1] < x) i++;
      double intpSlope = (this.breakY[i + 1] - this.breakY[i]) / (this.breakX[i + 1] - this.breakX[i]);
      return this.breakY[i] + intpSlope * (x - this.breakX[i]);
    }

    public override void Extract(IPostfixExtractor extractor) {
      extractor.StartExpression();
      // Start marker for Parse, followed by y then x for each breakpoint from last to first, so
      // breakpoint 0 ends nearest the top.
      extractor.AddToken((int)ExpressionToken.Delimiter, 0); // not SpecialDelimiter
      for(int i = this.breakX.Length - 1; i >= 0; i--) {
        extractor.AddToken((int)ExpressionToken.Number, this.breakY[i]);
        extractor.AddToken((int)ExpressionToken.Number, this.breakX[i]);
      }
      // The argument is written last, so it sits on top of Parse's stack. A Variable is turned
      // into its column index by the extractor.
      if(this.argumentVariable is null)
        extractor.AddToken((int)ExpressionToken.ColReference, this.argumentColumn);
      else extractor.AddToken((int)ExpressionToken.ColReference, extractor.DereferenceVariable(this.argumentVariable));
      extractor.AddToken((int)ExpressionToken.InternalFunction, (int)ExpressionTokenSub.pwl);
      extractor.EndExpression();
    }

    /// <summary>
    /// Produces pwl(argument, (x0, y0), (x1, y1), ...), printing a bare column as column[i].
    /// </summary>
    public override string ToString() {
      var buffer = new StringBuilder();
      buffer.Append("pwl");
      buffer.Append("(");
      if(this.argumentVariable is null) {
        buffer.Append("column[");
        buffer.Append(this.argumentColumn);
        buffer.Append("]");
      } else {
        buffer.Append(this.argumentVariable.ToString());
      }
      // delim holds ", " once for the separator after the argument, then is cleared so the first
      // pair gets no leading separator.
      string delim = ", ";
      buffer.Append(delim);
      delim = "";
      for(int i = 0; i < this.breakX.Length; i++) {
        buffer.Append(delim);
        delim = ", ";
        buffer.Append("(");
        buffer.Append(InternalUtils.FloatToString(this.breakX[i]));
        buffer.Append(delim);
        buffer.Append(InternalUtils.FloatToString(this.breakY[i]));
        buffer.Append(")");
      }
      buffer.Append(")");
      return buffer.ToString();
    }

    /// <summary>
    /// Non-polynomial, so no constant, linear or quadratic view applies.
    /// </summary>
    public override int GetMaxDegree() {
      return int.MaxValue;
    }
  }
}
