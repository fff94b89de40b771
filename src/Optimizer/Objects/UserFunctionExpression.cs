using System;
using System.Text;

namespace Optimizer.Objects {
    /// <summary>
    /// Representation of user function in arithmetic expression
    /// </summary>
    public class UserFunctionExpression : FormulaExpression {
        private XPRSprob.AbstractUserFunction function;
        private Expression[] arguments;
        private int output;

        /// <summary>
        /// The linear programming function callback of the function
        /// </summary>
        /// <see cref="XPRSprob.AbstractUserFunction"/>
        public XPRSprob.AbstractUserFunction Function {
            get {
                return function;
            }
        }

        /// <summary>
        /// The input arguments of the function
        /// </summary>
        public Expression[] Arguments { 
            get {
                return arguments;
            }
        }

        /// <summary>
        /// The function output to evaluate
        /// </summary>
        public int Output {
            get {
                return output;
            }
        }

        /// <summary>
        /// Constructor for a single-output function
        /// </summary>
        /// <param name="function">The LP function callback</param>
        /// <param name="arguments">The function arguments</param>
        public UserFunctionExpression(XPRSprob.AbstractUserFunction function, params Expression[] arguments) {
            this.function = function;
            this.arguments = arguments;
            // A single-output function always evaluates output 1.
            this.output = 1;
        }

        /// <summary>
        /// Constructor for multi-output functions
        /// </summary>
        /// <param name="function">The LP function callback</param>
        /// <param name="output">Output number to evaluate</param>
        /// <param name="arguments">The function arguments</param>
        /// <see cref="XPRSprob.AbstractUserFunction.IsMultiOutput"/>
        public UserFunctionExpression(XPRSprob.AbstractUserFunction function, int output, params Expression[] arguments) {
            this.function = function;
            this.arguments = arguments;
            this.output = output;
        }

        /// <summary>
        /// Compute the value of the expression for the given solution
        /// </summary>
        /// <param name="solution">Primal solution columns as an index-accessible object, may be null.</param>
        /// <returns>Evaluation result</returns>
        public override double Evaluate(double[] solution) {
            // Arguments are evaluated left to right, and args keeps their declared order.
            double[] args = new double[arguments.Length];
            for (int i = 0; i < arguments.Length; i++) {
                args[i] = arguments[i].Evaluate(solution);
            }
            return function.Evaluate(output, args);
        }

        /// <summary>
        /// Extract the expression in reverse post-fix notation using an extractor
        /// </summary>
        /// <param name="extractor">Extractor object</param>
        /// <see cref="Optimizer.InfixParser"/>
        public override void Extract(IPostfixExtractor extractor) {
            extractor.StartExpression();
            // The delimiter opens the argument list, and the FunctionCall token at the end closes
            // it.
            extractor.AddToken((int)ExpressionToken.Delimiter, 0);
            // For a multi-output function, the requested output number and an extended delimiter
            // are emitted before the arguments.
            if (function.IsMultiOutput()) {
                extractor.AddToken((int)ExpressionToken.Number, output);
                extractor.AddToken((int)ExpressionToken.SpecialDelimiter, (int)ExpressionTokenSub.extended);
            }
            // The flag is false only for the first argument emitted, so a separator goes between
            // arguments but never before the first one.
            bool first = false;
            // Arguments are emitted last to first: f(a, b, c) yields c, separator, b, separator,
            // a. A function with no arguments emits only the opening delimiter and the call token.
            for (int i = arguments.Length - 1; i >= 0; i--) { 
                if (first) { 
                    extractor.AddToken((int)ExpressionToken.SpecialDelimiter, (int)ExpressionTokenSub.normal);
                }
                arguments[i].Extract(1.0, extractor);
                first = true;
            }
            // The function is identified by its id, not its name, and the token follows all
            // arguments.
            extractor.AddToken((int)ExpressionToken.FunctionCall, function.GetId());
            extractor.EndExpression();
        }

        /// <summary>
        /// Convert expression to printable string
        /// </summary>
        /// <returns>String representation of self</returns>
        public override string ToString() {
            StringBuilder buff = new StringBuilder();
            buff.Append(function.GetName());
            buff.Append("(");
            if (function.IsMultiOutput()) {
                // The output number prefixes the argument list, for example "f(2: x, y)".
                buff.Append(output + ": ");
            }
            string separator = "";
            for (int i = 0; i < arguments.Length; i++) {
                buff.Append(separator);
                separator = ", ";
                buff.Append(arguments[i].ToString());
            }
            buff.Append(")");
            return buff.ToString();
        }

        /// <summary>
        /// Maximum power that any variable in the expression is raised to
        /// </summary>
        /// <returns>Maximum variable power</returns>
        public override int GetMaxDegree() {
            // A user function is opaque to degree analysis, so int.MaxValue keeps it out of linear
            // and quadratic views.
            return int.MaxValue; 
        }
    }
}
