using System;

namespace Optimizer.Objects {
    /// <summary>
    /// Expression representations
    /// </summary>
    public abstract class Expression {
        /// <summary>
        /// Construct a constraint by subtracting this expression from rhs.
        /// </summary>
        /// <param name="rhs">Scalar upper bound</param>
        /// <returns>Constraint that has been set to type &lt;= with scalar alone on rhs</returns>
        public abstract Inequality.Definition Leq(double rhs);
        /// <summary>
        /// Construct a constraint by subtracting this expression from another one.
        /// </summary>
        /// <param name="rhs">Another expression to subtract from the expression</param>
        /// <returns>Constraint that has been set to type &lt;= with expressions on the sides</returns>
        public abstract Inequality.Definition Leq(Expression rhs);

        /// <summary>
        /// Construct a constraint by subtracting rhs from this expression.
        /// </summary>
        /// <param name="rhs">Scalar lower bound</param>
        /// <returns>Constraint that has been set to type &gt;= with scalar alone on rhs</returns>
        public abstract Inequality.Definition Geq(double rhs);
        /// <summary>
        /// Construct a constraint by subtracting another expression from this one.
        /// </summary>
        /// <param name="rhs">Another expression to subtract from self</param>
        /// <returns>Constraint that has been set to type &gt;= with expressions on the sides</returns>
        public abstract Inequality.Definition Geq(Expression rhs);

        /// <summary>
        /// Construct a constraint by subtracting value from this expression.
        /// </summary>
        /// <param name="rhs">Scalar equality value</param>
        /// <returns>Constraint that has been set to type = with scalar alone on rhs</returns>
        public abstract Inequality.Definition Eq(double rhs);
        /// <summary>
        /// Construct a constraint by subtracting another expression from this one.
        /// </summary>
        /// <param name="rhs">Another expression to subtract from the expression</param>
        /// <returns>Constraint that has been set to type = with expressions on the sides</returns>
        public abstract Inequality.Definition Eq(Expression rhs);

        /// <summary>
        /// Build an inequality limiting value of expression within two numbers
        /// </summary>
        /// <param name="lb">Lower bound</param>
        /// <param name="ub">Upper bound</param>
        /// <returns>Definition of the limitation</returns>
        public abstract Inequality.Definition In(double lb, double ub);

        /// <summary>
        /// Extract the expression into a row
        /// </summary>
        /// <param name="factor">Multiplier for collected row data</param>
        /// <param name="creator">Row construction context</param>
        /// <returns>True if still adding to row, false if row no longer open</returns>
        /// <see cref="XPRSprob.RowCreator"/>
        public abstract bool Extract(double factor, XPRSprob.RowCreator creator);

        /// <summary>
        /// Extract the expression in reverse post-fix notation using an extractor
        /// </summary>
        /// <param name="factor">Multiplier for collected row data</param>
        /// <param name="extractor">Extractor object</param>
        /// <see cref="Optimizer.InfixParser"/>
        public abstract void Extract(double factor, IPostfixExtractor extractor);

        /// <summary>
        /// Evaluate the expression given a solution
        /// </summary>
        /// <param name="solution">Solution to evaluate</param>
        /// <returns>Evaluation</returns>
        public abstract double Evaluate(double[] solution);

        /// <summary>
        /// Retrieve expression run-time type information
        /// </summary>
        /// <returns>Expression type</returns>
        public abstract ExpressionRTTI GetRTTI();

        /// <summary>
        /// Maximum power that any variable in the expression is raised to
        /// </summary>
        /// <returns>Maximum variable power</returns>
        public abstract int GetMaxDegree();

        /// <summary>
        /// Value of a constant expression
        /// </summary>
        /// <returns>Constant value</returns>
        public abstract double GetConstantView();

        /// <summary>
        /// Linear terms of a linear expression
        /// </summary>
        /// <returns>Linear terms, <see cref="LinearView"/></returns>
        public abstract LinearView GetLinearView();

        /// <summary>
        /// Abstract quadratic terms
        /// </summary>
        /// <returns>Quadratic terms, <see cref="QuadView"/></returns>
        public abstract QuadView GetQuadView();

        /// <summary>
        /// Negated expression
        /// </summary>
        /// <returns>New unary expression</returns>
        /// <see cref="UnaryExpression"/>
        public virtual Expression Uminus() {
            // Virtual so subclasses can return a simpler form; this base version always wraps this
            // expression in a new unary node.
            return new UnaryExpression(UnaryExpression.Operator.UMinus, this);
        }

        /// <summary>
        /// Sum with arbitrary expression
        /// </summary>
        /// <param name="arg">Expression to add</param>
        /// <returns>Sum expression</returns>
        /// <see cref="BinaryExpression"/>
        public virtual Expression Plus(Expression arg) {
            // The + operator overloads with an expression on the left end up here, so overriding
            // this changes what expr + e and expr + 2.0 build.
            return new BinaryExpression(this, BinaryExpression.Operator.Plus, arg);
        }

        /// <summary>
        /// Sum with double-precision floating point value
        /// </summary>
        /// <param name="arg">Value to add</param>
        /// <returns>Sum expression</returns>
        /// <see cref="BinaryExpression"/>
        /// <see cref="ConstantExpression"/>
        public virtual Expression Plus(double arg) {
            // Routing the scalar through Plus(Expression) means a subclass that overrides only
            // Plus(Expression) also covers this overload. For example, 3.0 becomes a
            // ConstantExpression on the right.
            return Plus(new ConstantExpression(arg));
        }

        /// <summary>
        /// Subtract other expression
        /// </summary>
        /// <param name="arg">Expression to subtract</param>
        /// <returns>Difference expression</returns>
        /// <see cref="BinaryExpression"/>
        public virtual Expression Minus(Expression arg) {
            // The left/right order is kept in the node: x.Minus(y) is x - y, never y - x.
            return new BinaryExpression(this, BinaryExpression.Operator.Minus, arg);
        }

        /// <summary>
        /// Subtract floating-point
        /// </summary>
        /// <param name="arg">Value to subtract</param>
        /// <returns>Difference expression</returns>
        /// <see cref="ConstantExpression"/>
        /// <see cref="Minus(Expression)"/>
        public virtual Expression Minus(double arg) {
            // Same delegation as Plus(double): x.Minus(5.0) becomes x - ConstantExpression(5).
            return Minus(new ConstantExpression(arg));
        }

        /// <summary>
        /// Multiply by other expression
        /// </summary>
        /// <param name="arg">Other expression to multiply by</param>
        /// <returns>Product expression</returns>
        /// <see cref="BinaryExpression"/>
        public virtual Expression Mul(Expression arg) {
            return new BinaryExpression(this, BinaryExpression.Operator.Multiply, arg);
        }

        /// <summary>
        /// Multiply by floating-point
        /// </summary>
        /// <param name="arg">Value to multiply by</param>
        /// <returns>Product expression</returns>
        public virtual Expression Mul(double arg) {
            // Delegates to Mul(Expression), so an override of that method also handles scalar
            // factors.
            return Mul(new ConstantExpression(arg));
        }

        /// <summary>
        /// Divide by another expression
        /// </summary>
        /// <param name="arg">Expression to divide by</param>
        /// <returns>Quotient expression</returns>
        /// <see cref="BinaryExpression"/>
        public virtual Expression Div(Expression arg) {
            return new BinaryExpression(this, BinaryExpression.Operator.Divide, arg);
        }

        /// <summary>
        /// Divide by convertable number
        /// </summary>
        /// <param name="arg">Value to divide by</param>
        /// <returns>Quotient expression</returns>
        /// <see cref="ConstantExpression"/>
        /// <see cref="Div(Expression)"/>
        public virtual Expression Div(double arg) {
            // There is no zero check here; Div(0.0) still builds a quotient node with a constant 0
            // divisor.
            return Div(new ConstantExpression(arg));
        }

        /// <summary>
        /// Constraint: expression less or equal than a constant
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Constant upper bound</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator <=(Expression lhs, double rhs) {
            // Comparison operators build constraint definitions rather than returning bool, so x
            // <= 4 cannot be used as a condition.
            return new Inequality.Definition(lhs, RowType.Leq, rhs);
        }

        /// <summary>
        /// Constraint: expression more or equal than a constant
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Constant lower bound</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator >=(Expression lhs, double rhs) {
            return new Inequality.Definition(lhs, RowType.Geq, rhs);
        }

        /// <summary>
        /// Constraint: constant less or equal than an expression
        /// </summary>
        /// <param name="lhs">Constant lower bound</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator <=(double lhs, Expression rhs) {
            // The constant stays on the left and is not wrapped, so 3 <= x states that x is at
            // least 3.
            return new Inequality.Definition(lhs, RowType.Leq, rhs);
        }

        /// <summary>
        /// Constraint: constant more or equal than an expression
        /// </summary>
        /// <param name="lhs">Constant upper bound</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator >=(double lhs, Expression rhs) {
            // With the constant on the left, 10 >= x states that x is at most 10.
            return new Inequality.Definition(lhs, RowType.Geq, rhs);
        }

        /// <summary>
        /// Constraint: expression less or equal than an expression
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator <=(Expression lhs, Expression rhs) {
            return new Inequality.Definition(lhs, RowType.Leq, rhs);
        }

        /// <summary>
        /// Constraint: expression more or equal to an expression
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator >=(Expression lhs, Expression rhs) {
            return new Inequality.Definition(lhs, RowType.Geq, rhs);
        }

        /// <summary>
        /// Constraint: expression equals a constant
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Constant equality value</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator ==(Expression lhs, double rhs) {
            // == is overloaded to return a constraint, not bool. Because of this, expr == null
            // selects the (Expression, Expression) overload and yields a definition, so reference
            // checks on expressions need ReferenceEquals or the "is null" pattern.
            return new Inequality.Definition(lhs, RowType.Eq, rhs);
        }

        /// <summary>
        /// Constraint: expression does not equal to a constant
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Constant de-equality value</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator !=(Expression lhs, double rhs) {
            // C# requires == and != to be declared in pairs, so every != overload exists, and each
            // one always throws NotSupportedException.
            throw new NotSupportedException("Cannot have 'not equal' for constraints");
        }

        /// <summary>
        /// Constraint: constant equal to an expression
        /// </summary>
        /// <param name="lhs">Constant equality value</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator ==(double lhs, Expression rhs) {
            return new Inequality.Definition(lhs, RowType.Eq, rhs);
        }

        /// <summary>
        /// Constraint: constant not equal to an expression
        /// </summary>
        /// <param name="lhs">Constant de-equality value</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator !=(double lhs, Expression rhs) {
            // Same pairing rule as the (Expression, double) form; this one also always throws.
            throw new NotSupportedException("Cannot have 'not equal' for constraints");
        }

        /// <summary>
        /// Constraint: expression equals an expression
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator ==(Expression lhs, Expression rhs) {
            return new Inequality.Definition(lhs, RowType.Eq, rhs);
        }

        /// <summary>
        /// Constraint: expression does not equal an expression
        /// </summary>
        /// <param name="lhs">Left hand side expression</param>
        /// <param name="rhs">Right hand side expression</param>
        /// <returns>Built-in constraint definition</returns>
        public static Inequality.Definition operator !=(Expression lhs, Expression rhs) {
            // Same pairing rule; comparing two expressions with != never produces a value.
            throw new NotSupportedException("Cannot have 'not equal' for constraints");
        }

        /// <summary>
        /// Negated expression
        /// </summary>
        /// <param name="expr">Expression</param>
        /// <returns>New negated expression</returns>
        /// <see cref="UnaryExpression"/>
        public static Expression operator -(Expression expr) {
            // Dispatches to the virtual Uminus; a null operand throws NullReferenceException here.
            return expr.Uminus();
        }

        /// <summary>
        /// Sum of two expressions
        /// </summary>
        /// <param name="expr">First expression</param>
        /// <param name="e">Second expression</param>
        /// <returns>New summed expression</returns>
        public static Expression operator +(Expression expr, Expression e) {
            return expr.Plus(e);
        }

        /// <summary>
        /// Sum of expression with floating-point number
        /// </summary>
        /// <param name="expr">Expression</param>
        /// <param name="d">Real value to add</param>
        /// <returns>New summed expression</returns>
        public static Expression operator +(Expression expr, double d) {
            // Calls the virtual Plus(double) on expr, so overrides on expr's type apply to expr +
            // 2.0.
            return expr.Plus(d);
        }

        /// <summary>
        /// Sum of floating-point number with expression
        /// </summary>
        /// <param name="d">Real value to add</param>
        /// <param name="expr">Expression</param>
        /// <returns>New summed expression</returns>
        public static Expression operator +(double d, Expression expr) {
            // The constant becomes the left operand to keep the written order. This means
            // ConstantExpression.Plus is used, not expr.Plus, so an override on expr's type is not
            // consulted for 2.0 + expr.
            return new ConstantExpression(d).Plus(expr);
        }

        /// <summary>
        /// Difference of two expressions
        /// </summary>
        /// <param name="expr">First expression</param>
        /// <param name="e">Second expression</param>
        /// <returns>New summed expression</returns>
        public static Expression operator -(Expression expr, Expression e) {
            return expr.Minus(e);
        }

        /// <summary>
        /// Expression minus floating-point number
        /// </summary>
        /// <param name="expr">Expression</param>
        /// <param name="d">Real value to subtract</param>
        /// <returns>New expression</returns>
        public static Expression operator -(Expression expr, double d) {
            // x - 5.0 goes to x.Minus(5.0), which puts the wrapped 5 on the right.
            return expr.Minus(d);
        }

        /// <summary>
        /// Subtract expression from floating-point number
        /// </summary>
        /// <param name="d">Real value to be subtracted from</param>
        /// <param name="expr">Expression</param>
        /// <returns>New expression</returns>
        public static Expression operator -(double d, Expression expr) {
            // Order matters here: 5 - x builds ConstantExpression(5).Minus(x). Calling x.Minus(5)
            // instead would mean x - 5.
            return new ConstantExpression(d).Minus(expr);
        }

        /// <summary>
        /// Product of two expressions
        /// </summary>
        /// <param name="expr">First expression</param>
        /// <param name="e">Second expression</param>
        /// <returns>New expression</returns>
        public static Expression operator *(Expression expr, Expression e) {
            return expr.Mul(e);
        }

        /// <summary>
        /// Product of expression and floating-point number
        /// </summary>
        /// <param name="expr">Expression</param>
        /// <param name="d">Real-number value to multiply by</param>
        /// <returns>New product</returns>
        public static Expression operator *(Expression expr, double d) { 
            return expr.Mul(d);
        }

        /// <summary>
        /// Product of floating-point number and expression
        /// </summary>
        /// <param name="d">Real-number value to multiply by</param>
        /// <param name="expr">Expression</param>
        /// <returns>New product</returns>
        public static Expression operator *(double d, Expression expr) {
            // Same shape as 2.0 + expr: the tree keeps the constant on the left, and
            // ConstantExpression.Mul is the method used.
            return new ConstantExpression(d).Mul(expr);
        }

        /// <summary>
        /// Divide two expressions
        /// </summary>
        /// <param name="expr">Divideend</param>
        /// <param name="e">Divisor</param>
        /// <returns>New fraction</returns>
        public static Expression operator /(Expression expr, Expression e) {
            return expr.Div(e);
        }

        /// <summary>
        /// Divide expression by floating-point number
        /// </summary>
        /// <param name="expr">Expression divideend</param>
        /// <param name="d">Real-number divisor</param>
        /// <returns>New quotient</returns>
        public static Expression operator /(Expression expr, double d) {
            return expr.Div(d);
        }

        /// <summary>
        /// Divide floating-point number by expression
        /// </summary>
        /// <param name="d">Real-number divideend</param>
        /// <param name="expr">Expression divisor</param>
        /// <returns>New quotient</returns>
        public static Expression operator /(double d, Expression expr) {
            // 1 / x builds ConstantExpression(1).Div(x), which makes x the divisor.
            return new ConstantExpression(d).Div(expr);
        }
    }
}
