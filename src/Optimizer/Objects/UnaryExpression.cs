using System;
using System.Text;

namespace Optimizer.Objects {
    /// <summary>
    /// Representation of unary arithmetic expression
    /// </summary> 
    public sealed class UnaryExpression : FormulaExpression {
        /// <summary>
        /// Unary operator for expressions
        /// </summary> 
        public enum Operator {
            /// <summary>
            /// The numeric value of each operator is emitted as the operator token in Extract
            /// through (int)op, so renumbering a member changes the postfix output.
            /// </summary>
            UMinus = 1
        }

        private Operator op;
        private Expression argument;

        /// <summary>
        /// The unary operator of the expression
        /// </summary>
        /// <see cref="Operator"/>
        public Operator Op { 
            get {
                return op;
            }
        }

        /// <summary>
        /// The expression the unary operator is applied to
        /// </summary>
        public Expression Argument { 
            get {
                return argument;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="op">Operator</param>
        /// <param name="argument">Expression as the argument of the operator</param>
        public UnaryExpression(Operator op, Expression argument) {
            this.op = op;
            this.argument = argument;
        }

        /// <summary>
        /// Compute the value of the expression for the given solution
        /// </summary>
        /// <param name="solution">Primal solution columns as an index-accessible object, may be null.</param>
        /// <returns>Evaluation result</returns>
        public override double Evaluate(double[] solution) {
            // An operator with no case below evaluates to 0.
            double result = 0;
            switch (op) {
                case Operator.UMinus:
                    result = -argument.Evaluate(solution);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Extract the expression in reverse post-fix notation using an extractor
        /// </summary>
        /// <param name="extractor">Extractor object</param>
        /// <see cref="Optimizer.InfixParser"/>
        public override void Extract(IPostfixExtractor extractor) {
            extractor.StartExpression();
            // Postfix order puts the operand before the operator, so the argument is extracted
            // with factor 1 and the operator token follows it: -x becomes "x UMinus".
            argument.Extract(1, extractor);
            extractor.AddToken((int)ExpressionToken.Operator, (int) op);
            extractor.EndExpression();
        }

        /// <summary>
        /// Convert expression to printable string
        /// </summary>
        /// <returns>String representation of self</returns>
        public override string ToString() {
            StringBuilder buff = new StringBuilder();
            switch (op) {
                case Operator.UMinus:
                    buff.Append("-");
                    buff.Append(argument.ToString());
                    break;
            }
            return buff.ToString();
        }

        /// <summary>
        /// Maximum power that any variable in the expression is raised to
        /// </summary>
        /// <returns>Maximum variable power</returns>
        public override int GetMaxDegree() {
            switch (op) {
                case Operator.UMinus:
                    return argument.GetMaxDegree();
                default:
                    // Any other operator reports int.MaxValue, which makes GetLinearView and
                    // GetQuadView reject the expression.
                    return int.MaxValue;
            }
        }

        /// <summary>
        /// Value of a constant expression
        /// </summary>
        /// <returns>Constant value</returns>
        public override double GetConstantView() {
            // Negates without consulting op, which matches while UMinus is the only operator.
            double result = -argument.GetConstantView();
            return result;
        }

        /// <summary>
        /// Linear terms of a linear expression
        /// </summary>
        /// <returns>Linear terms, <see cref="LinearView"/></returns>
        public override LinearView GetLinearView() {
            // The degree check runs first, so a non-linear argument throws here before its own
            // linear view is requested.
            if (GetMaxDegree() > 1) {
                throw new ArgumentException("not a linear expression");
            }
            switch (op) {
                case Operator.UMinus:
                    return ScaledLinView(argument.GetLinearView(), -1);
                default:
                    throw new ArgumentException("not a linear expression");
            }
        }

        /// <summary>
        /// Abstract quadratic terms
        /// </summary>
        /// <returns>Quadratic terms, <see cref="QuadView"/></returns>
        public override QuadView GetQuadView() {
            if (GetMaxDegree() > 2) {
                throw new ArgumentException("not a quadratic expression");
            }
            switch (op) {
                case Operator.UMinus:
                    return ScaledQuadView(argument.GetQuadView(), -1);
                default:
                    throw new ArgumentException("not a quadratic expression");
            }
        }

        /// <summary>
        /// Multiplies every coefficient by factor and leaves the variables unchanged: 3x with
        /// factor -1 becomes -3x.
        /// </summary>
        internal static LinearView ScaledLinView(LinearView data, double factor) {
            return new InternalUtils.LinearViewFromIterable(new InternalUtils.ViewWithInitial<LinCoef>(data,
                l => new LinCoef(l.Variable, factor * l.Coefficient)));
        }

        /// <summary>
        /// Same scaling as ScaledLinView for quadratic terms: 2xy with factor -1 becomes -2xy.
        /// </summary>
        internal static QuadView ScaledQuadView(QuadView data, double factor) {
            return new InternalUtils.QuadViewFromIterable(new InternalUtils.ViewWithInitial<QuadCoef>(data,
                q => new QuadCoef(q.Variables, factor * q.Coefficient)));
        }
    }
}
