namespace Optimizer.Objects {
    /// <summary>
    /// Representation of constant expression as real number
    /// </summary>
    public sealed class ConstantExpression : AbstractExpression {
        /// <summary>
        /// This is assigned only in the constructor. Every arithmetic method returns a new
        /// instance, so a constant never changes after creation.
        /// </summary>
        private double value;

        /// <summary>
        /// Real-valued value of the expression
        /// </summary>
        public double Value {
            get {
                return value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="value">Real-valued value of the expression</param>
        public ConstantExpression(double value) {
            this.value = value;
        }

        /// <summary>
        /// Construct a new read-only constant expression
        /// </summary>
        /// <param name="cnst">Constant value</param>
        /// <returns>Constant expression</returns>
        public static ConstantExpression Constant(double cnst) {
            return new ConstantExpression(cnst);
        }

        /// <summary>
        /// Retrieve expression run-time type information
        /// </summary>
        /// <returns>Expression type</returns>
        public sealed override ExpressionRTTI GetRTTI() {
            return ExpressionRTTI.Constant;
        }

        /// <summary>
        /// Extract the expression into a row
        /// </summary>
        /// <param name="factor">Multiplier for collected row data</param>
        /// <param name="creator">Row construction context</param>
        /// <returns>True if still adding to row, false if row no longer open</returns>
        /// <see cref="XPRSprob.RowCreator"/>
        public override bool Extract(double factor, XPRSprob.RowCreator creator) {
            // The constant moves to the right-hand side with its sign flipped. For example, factor
            // 2 and Value 3 add -6 to the rhs, and factor -1 with Value 5 adds 5. It never adds a
            // column entry, so it returns false.
            creator.AddRhs(-factor * Value);
            return false;
        }

        /// <summary>
        /// Evaluate the expression given a solution
        /// </summary>
        /// <param name="solution">Solution to evaluate</param>
        /// <returns>Evaluation</returns>
        public override double Evaluate(double[] solution) {
            return Value;
        }

        /// <summary>
        /// Extract the expression in reverse post-fix notation using an extractor
        /// </summary>
        /// <param name="factor">Multiplier for collected row data</param>
        /// <param name="extractor">Extractor object</param>
        /// <see cref="Optimizer.InfixParser"/>
        public override void Extract(double factor, IPostfixExtractor extractor) {
            extractor.StartExpression();
            // The factor is folded into a single number token here, so factor -1 with Value 4
            // emits the number -4. FormulaExpression instead appends separate number and multiply
            // tokens.
            extractor.AddToken((int)ExpressionToken.Number, factor * Value);
            extractor.EndExpression();
        }

        /// <summary>
        /// Return a printable representation of the expression
        /// </summary>
        /// <returns>Result</returns>
        public override string ToString() {
            return InternalUtils.FloatToString(Value);
        }

        /// <summary>
        /// Maximum power that any variable in the expression is raised to
        /// </summary>
        /// <returns>Maximum variable power</returns>
        public override int GetMaxDegree() {
            // A constant contains no variable, so its degree is 0.
            return 0;
        }

        /// <summary>
        /// Value of a constant expression
        /// </summary>
        /// <returns>Constant value</returns>
        public override double GetConstantView() {
            return Value;
        }

        /// <summary>
        /// Linear terms of a linear expression
        /// </summary>
        /// <returns>Linear terms, <see cref="LinearView"/></returns>
        public override LinearView GetLinearView() {
            // A constant has no variable, so its linear view is one entry on
            // XpressProblem.NULL_VARIABLE with coefficient Value.
            return InternalUtils.GetSingletonLinView(XpressProblem.NULL_VARIABLE, Value);
        }

        /// <summary>
        /// Abstract quadratic terms
        /// </summary>
        /// <returns>Quadratic terms, <see cref="QuadView"/></returns>
        public override QuadView GetQuadView() {
            // In the quadratic view the constant is the entry whose two variables are both
            // XpressProblem.NULL_VARIABLE.
            return InternalUtils.GetSingletonQuadView(XpressProblem.NULL_VARIABLE, XpressProblem.NULL_VARIABLE, Value);
        }

        /// <summary>
        /// Negated constant
        /// </summary>
        /// <returns>New negated constant expression</returns>
        public override Expression Uminus() {
            return new ConstantExpression(-Value);
        }

        /// <summary>
        /// Sum with arbitrary expression
        /// </summary>
        /// <param name="arg">Expression to add</param>
        /// <returns>Sum expression</returns>
        /// <see cref="BinaryExpression"/>
        public override Expression Plus(Expression arg) {
            // Two constants fold into one constant. Any other expression falls back to the base
            // implementation. The cast depends on ExpressionRTTI.Constant being reported only by
            // ConstantExpression; otherwise it throws InvalidCastException.
            if (arg.GetRTTI() == ExpressionRTTI.Constant) {
                return Plus((ConstantExpression) arg);
            }
            return base.Plus(arg);
        }

        /// <summary>
        /// Sum with constant
        /// </summary>
        /// <param name="arg">Constant to add</param>
        /// <returns>Sum expression</returns>
        public ConstantExpression Plus(ConstantExpression arg) {
            // NaN and infinities propagate by IEEE rules. Once one side is NaN, the sum is NaN.
            return new ConstantExpression(Value + arg.Value);
        }

        /// <summary>
        /// Sum with double-precision floating point value
        /// </summary>
        /// <param name="arg">Value to add</param>
        /// <returns>Sum expression</returns>
        /// <see cref="BinaryExpression"/>
        /// <see cref="ConstantExpression"/>
        public override Expression Plus(double arg) {
            return new ConstantExpression(Value + arg);
        }

        /// <summary>
        /// Subtract other expression
        /// </summary>
        /// <param name="arg">Expression to subtract</param>
        /// <returns>Difference expression</returns>
        /// <see cref="BinaryExpression"/>
        /// <see cref="ConstantExpression"/>
        public override Expression Minus(Expression arg) {
            if (arg.GetRTTI() == ExpressionRTTI.Constant) {
                return Minus((ConstantExpression) arg);
            }
            return base.Minus(arg);
        }

        /// <summary>
        /// Subtract expression
        /// </summary>
        /// <param name="arg">Constant to subtract</param>
        /// <returns>Difference expression</returns>
        public ConstantExpression Minus(ConstantExpression arg) {
            return new ConstantExpression(Value - arg.Value);
        }

        /// <summary>
        /// Subtract floating-point
        /// </summary>
        /// <param name="arg">Value to subtract</param>
        /// <returns>Difference expression</returns>
        /// <see cref="ConstantExpression"/>
        public override Expression Minus(double arg) {
            return new ConstantExpression(Value - arg);
        }

        /// <summary>
        /// Multiply by other expression
        /// </summary>
        /// <param name="arg">Other expression to multiply by</param>
        /// <returns>Product expression</returns>
        public override Expression Mul(Expression arg) {
            // Products with simple operands stay simple terms. Constant times Variable gives a
            // LinTerm, and LinTerm or QuadTerm operands only have their coefficient scaled. Every
            // other kind goes to the base product.
            switch (arg.GetRTTI()) {
                case ExpressionRTTI.Constant:
                    return Mul((ConstantExpression) arg);
                case ExpressionRTTI.Variable:
                    return Mul((Variable) arg);
                case ExpressionRTTI.LinTerm:
                    return Mul((LinTerm) arg);
                case ExpressionRTTI.QuadTerm:
                    return Mul((QuadTerm) arg);
                default:
                    return base.Mul(arg);
            }
        }

        /// <summary>
        /// Multiply by other constants
        /// </summary>
        /// <param name="arg">Other constant to multiply by</param>
        /// <returns>Product constant</returns>
        /// <see cref="ConstantExpression"/>
        public ConstantExpression Mul(ConstantExpression arg) {
            return new ConstantExpression(Value * arg.Value);
        }

        /// <summary>
        /// Multiply by a floating-point number
        /// </summary>
        /// <param name="arg">Value to multiply by</param>
        /// <returns>Product expression</returns>
        public override Expression Mul(double arg) {
            return new ConstantExpression(Value * arg);
        }

        /// <summary>
        /// Multiply by a variable producing a linear term
        /// </summary>
        /// <param name="arg">Variable to multiply by</param>
        /// <returns>Linear term</returns>
        /// <see cref="LinTerm"/>
        public LinTerm Mul(Variable arg) {
            // The constant becomes the coefficient of the variable, so 3 times x gives the term
            // 3·x.
            return new LinTerm(arg, Value);
        }

        /// <summary>
        /// Multiply by a linear term producing a scaled linear term
        /// </summary>
        /// <param name="arg">Term to multiply by</param>
        /// <returns>Linear term</returns>
        /// <see cref="LinTerm"/>
        public LinTerm Mul(LinTerm arg) {
            return new LinTerm(arg.Variable, arg.Coefficient * Value);
        }

        /// <summary>
        /// Multiply by a quadratic term producing a scaled quadratic term
        /// </summary>
        /// <param name="arg">Term to multiply by</param>
        /// <returns>Quadratic term</returns>
        /// <see cref="QuadTerm"/>
        public QuadTerm Mul(QuadTerm arg) {
            // Both variables keep their order and only the coefficient is scaled. For example,
            // coefficient 3 times Value 2 gives 6.
            return new QuadTerm(arg.Variable1, arg.Variable2, arg.Coefficient * Value);
        }

        /// <summary>
        /// Divide by another expression
        /// </summary>
        /// <param name="arg">Expression to divide by</param>
        /// <returns>Quotient expression</returns>
        public override Expression Div(Expression arg) {
            if (arg.GetRTTI() == ExpressionRTTI.Constant) {
                return Div((ConstantExpression) arg);
            }
            return base.Div(arg);
        }

        /// <summary>
        /// Divide by a constant
        /// </summary>
        /// <param name="arg">Constant to divide by</param>
        /// <returns>Quotient constant</returns>
        /// <see cref="ConstantExpression"/>
        public ConstantExpression Div(ConstantExpression arg) {
            // This is plain IEEE double division, so no exception is raised on a zero divisor. 1/0
            // gives +Infinity and 0/0 gives NaN, and these values then flow into rows and views.
            return new ConstantExpression(Value / arg.Value);
        }

        /// <summary>
        /// Divide by a floating-point number
        /// </summary>
        /// <param name="arg">Value to divide by</param>
        /// <returns>Quotient expression</returns>
        /// <see cref="ConstantExpression"/>
        public override Expression Div(double arg) {
            // The same IEEE rules apply here: a zero arg gives an infinity or NaN, not an
            // exception.
            return new ConstantExpression(Value / arg);
        }

        /// <summary>
        /// Negated constant
        /// </summary>
        /// <param name="c">Constant</param>
        /// <returns>New constant negated</returns>
        public static ConstantExpression operator -(ConstantExpression c) {
            // The cast always succeeds because Uminus in this class always returns a new
            // ConstantExpression.
            return (ConstantExpression) c.Uminus();
        }

        /// <summary>
        /// Sum constant with floating-point
        /// </summary>
        /// <param name="v">Constant</param>
        /// <param name="d">Real value to add</param>
        /// <returns>Constant sum</returns>
        public static ConstantExpression operator +(ConstantExpression v, double d) {
            return (ConstantExpression) v.Plus(d);
        }

        /// <summary>
        /// Sum floating-point with constant
        /// </summary>
        /// <param name="d">Real value to add</param>
        /// <param name="v">Constant</param>
        /// <returns>Constant sum</returns>
        public static ConstantExpression operator +(double d, ConstantExpression v) {
            // Addition commutes, so d + v reuses v.Plus(d).
            return (ConstantExpression) v.Plus(d);
        }

        /// <summary>
        /// Sum two constants
        /// </summary>
        /// <param name="v">First constant</param>
        /// <param name="d">Second constant</param>
        /// <returns>Constant sum</returns>
        public static ConstantExpression operator +(ConstantExpression v, ConstantExpression d) {
            return v.Plus(d);
        }

        /// <summary>
        /// Subtract floating-point from constant
        /// </summary>
        /// <param name="v">Constant</param>
        /// <param name="d">Real value to subtract</param>
        /// <returns>Constant difference</returns>
        public static ConstantExpression operator -(ConstantExpression v, double d) {
            return (ConstantExpression) v.Minus(d);
        }

        /// <summary>
        /// Subtract constant from floating-point
        /// </summary>
        /// <param name="d">Real value to be subtracted from</param>
        /// <param name="v">Constant</param>
        /// <returns>Constant difference</returns>
        public static ConstantExpression operator -(double d, ConstantExpression v) {
            // Subtraction does not commute, so d is wrapped first. For example, 5 - constant(2)
            // gives 3, not -3.
            return new ConstantExpression(d).Minus(v);
        }

        /// <summary>
        /// Subtract two constants
        /// </summary>
        /// <param name="v">First constant</param>
        /// <param name="d">Second constant</param>
        /// <returns>Constant difference</returns>
        public static ConstantExpression operator -(ConstantExpression v, ConstantExpression d) {
            return v.Minus(d);
        }

        /// <summary>
        /// Multiply constant by floating-point
        /// </summary>
        /// <param name="v">Constant</param>
        /// <param name="d">Real value to multiply by</param>
        /// <returns>Constant product</returns>
        public static ConstantExpression operator *(ConstantExpression v, double d) {
            return (ConstantExpression) v.Mul(d);
        }

        /// <summary>
        /// Multiply floating-point with constant
        /// </summary>
        /// <param name="d">Real value to multiply by</param>
        /// <param name="v">Constant</param>
        /// <returns>Constant product</returns>
        public static ConstantExpression operator *(double d, ConstantExpression v) {
            // Multiplication commutes, so the double can be applied through v.Mul(d).
            return (ConstantExpression) v.Mul(d);
        }

        /// <summary>
        /// Multiply two constants
        /// </summary>
        /// <param name="v">First constant</param>
        /// <param name="d">Second constant</param>
        /// <returns>Constant product</returns>
        public static ConstantExpression operator *(ConstantExpression v, ConstantExpression d) {
            return v.Mul(d);
        }

        /// <summary>
        /// Multiply constant by a variable
        /// </summary>
        /// <param name="c">Constant</param>
        /// <param name="v">Variable to multiply by</param>
        /// <returns>Linear expression: (constant) * (variable)</returns>
        public static LinTerm operator *(ConstantExpression c, Variable v) {
            return c.Mul(v);
        }

        /// <summary>
        /// Multiply constant by a linear term
        /// </summary>
        /// <param name="v">Constant</param>
        /// <param name="t">Linear expression</param>
        /// <returns>Linear term</returns>
        public static LinTerm operator *(ConstantExpression v, LinTerm t) {
            return v.Mul(t);
        }

        /// <summary>
        /// Multiply constant by a quadratic term
        /// </summary>
        /// <param name="v">Constant</param>
        /// <param name="t">Quadratic expression</param>
        /// <returns>Quadratic term</returns>
        public static QuadTerm operator *(ConstantExpression v, QuadTerm t) {
            return v.Mul(t);
        }

        /// <summary>
        /// Divide constant by floating-point
        /// </summary>
        /// <param name="v">Constant divideend</param>
        /// <param name="d">Real-valued divisor</param>
        /// <returns>Constant quotient</returns>
        public static ConstantExpression operator /(ConstantExpression v, double d) {
            return (ConstantExpression) v.Div(d);
        }

        /// <summary>
        /// Divide floating-point by constant
        /// </summary>
        /// <param name="d">Real-valued divideend</param>
        /// <param name="v">Constant divisor</param>
        /// <returns>Constant product</returns>
        public static ConstantExpression operator /(double d, ConstantExpression v) {
            // Division does not commute, so d is wrapped as the dividend. For example, 6 /
            // constant(2) gives 3.
            return new ConstantExpression(d).Div(v);
        }

        /// <summary>
        /// Divide constant by constant
        /// </summary>
        /// <param name="v">Constant divideend</param>
        /// <param name="d">Constant divisor</param>
        /// <returns>Constant product</returns>
        public static ConstantExpression operator /(ConstantExpression v, ConstantExpression d) {
            return v.Div(d);
        }
    }
}
