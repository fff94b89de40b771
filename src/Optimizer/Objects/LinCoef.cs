namespace Optimizer.Objects
{
    /// <summary>
    /// A linear coefficient consisted of a variable and its coefficient.<br/>
    /// Used to implement a view of a linear expression. 
    /// </summary>
    public sealed class LinCoef
    {
        /// <summary>
        /// Set only by the constructors, so a LinCoef does not change after creation.
        /// </summary>
        private Variable variable;
        private double coefficient;

        /// <summary>
        /// the variable part of a linear term
        /// </summary>
        public Variable Variable
        {
            get { return variable; }
        }

        /// <summary>
        /// the coefficient part of a linear term
        /// </summary>
        public double Coefficient
        {
            get { return coefficient; }
        }

        public LinCoef(Variable variable, double coefficient)
        {
            this.variable = variable;
            this.coefficient = coefficient;
        }

        public LinCoef(LinCoef other)
            : this(other.Variable, other.Coefficient)
        { }

        /// <summary>
        /// Defaults to NULL_VARIABLE with 0.0, the same variable GetLinearView uses for a constant
        /// entry.
        /// </summary>
        public LinCoef()
            : this(XpressProblem.NULL_VARIABLE, 0.0)
        { }
    }
}
