/*
 * Represents one variable times a coefficient as an expression. The constructor rejects the null
 * variable. Extract writes the term either as one row nonzero or as postfix tokens. Arithmetic
 * with constants keeps a LinTerm, while multiplying by a variable or another term yields a
 * QuadTerm. Both views expose the term as a single coefficient, and in the quadratic view the null
 * variable fills the second slot of the pair.
 */
namespace Optimizer.Objects
{
    /// <summary>
    /// A linear term consisted by a variable and its coefficient.
    /// </summary>
    public sealed class LinTerm : AbstractExpression
    {
        private Variable variable;
        private double coefficient;

        /// <summary>
        /// the variable of the term
        /// </summary>
        public Variable Variable
        {
            get { return variable; }
        }

        /// <summary>
        /// the coefficient of the term
        /// </summary>
        public double Coefficient
        {
            get { return coefficient; }
        }

        /// <summary>
        /// Creates a new linear term.
        /// </summary>
        /// <param name="variable">the variable of the term</param>
        /// <param name="coefficient">the coefficient of the term</param>
        public LinTerm(Variable variable, double coefficient)
        {
            this.variable = variable;
            this.coefficient = coefficient;
            // A term on the null variable would be a constant rather than a linear term, so
            // construction fails with ArgumentException.
            if (LinQuadUtils.IsConstant(variable))
            {
                throw new System.ArgumentException("linear terms must have a variable");
            }
        }

        /// <summary>
        /// Always returns <c>ExpressionRTTI.LinTerm</c>.
        /// </summary>
        /// <returns></returns>
        public sealed override ExpressionRTTI GetRTTI()
        {
            return ExpressionRTTI.LinTerm;
        }

        public override bool Extract(double factor, XPRSprob.RowCreator creator)
        {
            // The factor scales the coefficient, e.g. factor -1 with coefficient 2 adds -2 at the
            // variable's column for this problem. It returns false, as LinTermList.Extract does.
            creator.CheckForVariables();
            creator.AddNonzero(Variable.GetIndexForProb((XpressProblem)creator.prob), factor * Coefficient);
            return false;
        }

        public override void Extract(double factor, IPostfixExtractor extractor)
        {
            extractor.StartExpression();

            // A zero product emits only NUMBER 0, and a product of 1 emits only the variable.
            // Otherwise it emits the number, the variable and OPERATOR 3, e.g. factor 2 with
            // coefficient 1.5 gives NUMBER 3, VARIABLE, OPERATOR 3.
            double fullfactor = factor * Coefficient;
            if (fullfactor == 0.0)
            {
                extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, 0.0);
            }
            else
            {
                if (fullfactor != 1.0)
                {
                    extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, fullfactor);
                }
                extractor.AddToken(XPRSprob.XPRSTokenType.VARIABLE, extractor.DereferenceVariable(Variable));
                if (fullfactor != 1.0)
                {
                    extractor.AddToken(XPRSprob.XPRSTokenType.OPERATOR, 3);
                }
            }
            extractor.EndExpression();
        }

        public override double Evaluate(double[] solution)
        {
            // The solution array must cover the variable's index, e.g. coefficient 2 with solution
            // value 4 gives 8.
            return Coefficient * solution[Variable.GetIndex()];
        }

        /// <summary>
        /// Creates a linear term.
        /// </summary>
        /// <param name="variable">the variable</param>
        /// <param name="coefficient">the coefficient</param>
        /// <returns></returns>
        public static LinTerm LTerm(Variable variable, double coefficient)
        {
            return new LinTerm(variable, coefficient);
        }

        /// <summary>
        /// Creates a linear term whose coefficient is 1.
        /// </summary>
        /// <param name="variable">the variable</param>
        /// <returns></returns>
        public static LinTerm LTerm(Variable variable)
        {
            return new LinTerm(variable, 1);
        }

        /// <summary>
        /// Gets the variable and the coefficient of the linear term.<br/>
        /// Enables automatic deconstruction of a term like <code>(var, coeff) = linTerm;</code>.
        /// </summary>
        /// <param name="variable">the variable of the term</param>
        /// <param name="coefficient">the coefficient of the term</param>
        public void Deconstruct(out Variable variable, out double coefficient)
        {
            variable = Variable;
            coefficient = Coefficient;
        }

        /// <summary>
        /// Multiplies the term by itself.
        /// </summary>
        /// <returns></returns>
        public QuadTerm Square()
        {
            // This goes through Mul(LinTerm), so 3x becomes a QuadTerm on (x, x) with coefficient
            // 9.
            return this.Mul(this);
        }

        public override string ToString()
        {
            return ToString(Variable, Coefficient);
        }

        public static string ToString(Variable v, double coef)
        {
            // Zero prints as 0.0 before the variable is looked at. The null variable prints only
            // the number, and coefficients 1 and -1 drop the number, e.g. (x, -1) gives -x and (x,
            // 2.5) gives 2.5*x in FloatToString's invariant format.
            if (coef == 0.0)
            {
                return "0.0";
            }

            if (LinQuadUtils.IsConstant(v))
            {
                return InternalUtils.FloatToString(coef);
            }
            else if (coef == 1.0)
            {
                return v.ToString();
            }
            else if (coef == -1.0)
            {
                return "-" + v.ToString();
            }
            else
            {
                return InternalUtils.FloatToString(coef) + "*" + v.ToString();
            }
        }

        public override int GetMaxDegree()
        {
            return 1;
        }

        public override LinearView GetLinearView()
        {
            // A single LinCoef for this term, with no constant entry.
            return InternalUtils.GetSingletonLinView(Variable, Coefficient);
        }

        public override QuadView GetQuadView()
        {
            // The null variable in the second slot makes LinQuadUtils.IsLinear true for this pair.
            return InternalUtils.GetSingletonQuadView(Variable, XpressProblem.NULL_VARIABLE, Coefficient);
        }

        public override Expression Uminus()
        {
            return new LinTerm(Variable, -Coefficient);
        }

        public override Expression Mul(Expression arg)
        {
            // Constants, variables and other linear terms are dispatched by their RTTI tag; any
            // other argument falls back to the base class.
            switch (arg.GetRTTI())
            {
                case ExpressionRTTI.Constant:
                    return Mul((ConstantExpression)arg);
                case ExpressionRTTI.Variable:
                    return Mul((Variable)arg);
                case ExpressionRTTI.LinTerm:
                    return Mul((LinTerm)arg);
                default:
                    return base.Mul(arg);
            }
        }

        public LinTerm Mul(ConstantExpression arg)
        {
            // Only the coefficient changes, so the result stays linear.
            return new LinTerm(Variable, Coefficient * arg.Value);
        }

        public override Expression Mul(double arg)
        {
            return new LinTerm(Variable, Coefficient * arg);
        }

        public QuadTerm Mul(Variable arg)
        {
            // The coefficient is kept, and the pair is this term's variable followed by the
            // argument.
            return new QuadTerm(Variable, arg, Coefficient);
        }

        public QuadTerm Mul(LinTerm arg)
        {
            // Coefficients multiply, e.g. 2x times 3y gives a QuadTerm on (x, y) with 6.
            return new QuadTerm(Variable, arg.Variable, Coefficient * arg.Coefficient);
        }

        public override Expression Div(Expression arg)
        {
            switch (arg.GetRTTI())
            {
                case ExpressionRTTI.Constant:
                    return Div((ConstantExpression)arg);
                default:
                    return base.Div(arg);
            }
        }

        public LinTerm Div(ConstantExpression arg)
        {
            // Dividing by a constant keeps a LinTerm, e.g. 3x divided by 2 gives 1.5x.
            return new LinTerm(Variable, Coefficient / arg.Value);
        }

        public override Expression Div(double arg)
        {
            return new LinTerm(Variable, Coefficient / arg);
        }

        /// <summary>
        /// These casts hold because the Uminus, Mul(double) and Div(double) overrides above each
        /// build a LinTerm.
        /// </summary>
        public static LinTerm operator -(LinTerm term) => (LinTerm)term.Uminus();
        public static LinTerm operator *(LinTerm l, double d) => (LinTerm)l.Mul(d);
        public static LinTerm operator *(double d, LinTerm l) => (LinTerm)l.Mul(d);
        public static LinTerm operator *(LinTerm l, ConstantExpression d) => l.Mul(d);
        public static QuadTerm operator *(LinTerm l, Variable v) => l.Mul(v);
        public static QuadTerm operator *(LinTerm l, LinTerm t) => l.Mul(t);
        public static LinTerm operator /(LinTerm l, double d) => (LinTerm)l.Div(d);
        public static LinTerm operator /(LinTerm l, ConstantExpression d) => l.Div(d);
    }
}
