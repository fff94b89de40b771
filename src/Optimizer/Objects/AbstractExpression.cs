using System;

namespace Optimizer.Objects {
    /// <summary>
    /// Base implementation of expressions with default views and constraint builders.
    /// </summary>
    /// <see cref="Expression"/>
    public abstract class AbstractExpression : Expression {

        /// <summary>
        /// Value of a constant expression
        /// </summary>
        /// <returns>Constant value</returns>
        public override double GetConstantView() {
            // Any expression type that does not override this throws ArgumentException instead of
            // returning a value, so a caller asking for a constant view must be ready for that
            // exception.
            throw new ArgumentException("not a constant expression");
        }

        /// <summary>
        /// Linear terms of a linear expression
        /// </summary>
        /// <returns>Linear terms, <see cref="LinearView"/></returns>
        public override LinearView GetLinearView() {
            // Same rule for the linear view: only subclasses that override this can provide one,
            // and all others throw ArgumentException.
            throw new ArgumentException("not a linear expression");
        }

        /// <summary>
        /// Abstract quadratic terms
        /// </summary>
        /// <returns>Quadratic terms, <see cref="QuadView"/></returns>
        public override QuadView GetQuadView() {
            // Same rule for the quadratic view: without an override, this throws
            // ArgumentException.
            throw new ArgumentException("not a quadratic expression");
        }

        /// <summary>
        /// Construct a constraint by subtracting this expression from rhs.
        /// </summary>
        /// <param name="rhs">Scalar upper bound</param>
        /// <returns>Constraint that has been set to type &lt;= with scalar alone on rhs</returns>
        public override Inequality.Definition Leq(double rhs) {
            // This expression is always the left side and the scalar is the right side as given,
            // so x.Leq(5) reads as x <= 5.
            return new Inequality.Definition(this, RowType.Leq, rhs);
        }

        /// <summary>
        /// Construct a constraint by subtracting this expression from another one.
        /// </summary>
        /// <param name="rhs">Another expression to subtract from the expression</param>
        /// <returns>Constraint that has been set to type &lt;= with expressions on the sides</returns>
        public override Inequality.Definition Leq(Expression rhs) {
            // Both operands are passed on as separate sides; no difference expression is built
            // here.
            return new Inequality.Definition(this, RowType.Leq, rhs);
        }

        /// <summary>
        /// Construct a constraint by subtracting rhs from this expression.
        /// </summary>
        /// <param name="rhs">Scalar lower bound</param>
        /// <returns>Constraint that has been set to type &gt;= with scalar alone on rhs</returns>
        public override Inequality.Definition Geq(double rhs) {
            // Mirror of Leq(double): x.Geq(2) reads as x >= 2, with this expression on the left.
            return new Inequality.Definition(this, RowType.Geq, rhs);
        }

        /// <summary>
        /// Construct a constraint by subtracting another expression from this one.
        /// </summary>
        /// <param name="rhs">Another expression to subtract from self</param>
        /// <returns>Constraint that has been set to type &gt;= with expressions on the sides</returns>
        public override Inequality.Definition Geq(Expression rhs) {
            return new Inequality.Definition(this, RowType.Geq, rhs);
        }

        /// <summary>
        /// Construct a constraint by subtracting value from this expression.
        /// </summary>
        /// <param name="rhs">Scalar equality value</param>
        /// <returns>Constraint that has been set to type = with scalar alone on rhs</returns>
        public override Inequality.Definition Eq(double rhs) {
            return new Inequality.Definition(this, RowType.Eq, rhs);
        }

        /// <summary>
        /// Construct a constraint by subtracting another expression from this one.
        /// </summary>
        /// <param name="rhs">Another expression to subtract from the expression</param>
        /// <returns>Constraint that has been set to type = with expressions on the sides</returns>
        public override Inequality.Definition Eq(Expression rhs) {
            // Equality keeps the same side order as Leq and Geq: this expression on the left, rhs
            // on the right.
            return new Inequality.Definition(this, RowType.Eq, rhs);
        }

        /// <summary>
        /// Build an inequality limiting value of expression within two numbers
        /// </summary>
        /// <param name="lb">Lower bound</param>
        /// <param name="ub">Upper bound</param>
        /// <returns>Definition of the limitation</returns>
        public override Inequality.Definition In(double lb, double ub) {
            // Both bounds go into a single ranged definition rather than two separate rows; the
            // order of lb and ub is not checked here.
            return new Inequality.Definition(this, lb, ub);
        }
    }
}
