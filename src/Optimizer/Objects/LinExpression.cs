using System;
using System.Collections.Generic;
using System.Collections;
using System.Numerics;

using Optimizer.Objects;

namespace Optimizer.Objects
{    
    /// <summary>
    /// A linear expression consisted of a collection of terms and a constant.
    /// </summary>
    public abstract class LinExpression : AbstractExpression
    {
        /// <summary>
        /// Global switch read by every Create overload. Changing it affects all later expressions
        /// in every thread.
        /// </summary>
        private static bool createLists = false;

        internal abstract IEnumerator<LinCoef> GetEnumerator();

        /// <summary>
        /// Implementations whose order is already fixed may ignore deterministic.
        /// </summary>
        internal abstract IEnumerator<LinCoef> GetEnumerator(bool deterministic);

        /// <summary>
        /// Creates a copy of a linear expression.
        /// </summary>
        /// <returns>a copy of the expression</returns>
        public abstract LinExpression DeepCopy();

        /// <summary>
        /// Creates a copy of a linear expression, in which the coefficients of each term
        /// and the expression constant are multiplied with a given factor.
        /// </summary>
        /// <param name="factor"></param>
        /// <returns></returns>
        public abstract LinExpression DeepCopy(double factor);

        /// <summary>
        /// Returns the constant part of a linear expression.
        /// </summary>
        /// <returns></returns>
        public abstract double GetConstant();

        /// <summary>
        /// Adds a constant to a linear expression.
        /// </summary>
        /// <param name="c">the constant to add</param>
        /// <returns>the expression</returns>
        public abstract LinExpression AddConstant(double c);

        /// <summary>
        /// Sets the constant term of a linear expression.
        /// </summary>
        /// <param name="c">the new constant value of the expression</param>
        /// <returns>the expression</returns>
        public abstract LinExpression SetConstant(double c);

        /// <summary>
        /// Deletes all the terms from an expression. Therefore, only the constant value remains afterwards.
        /// </summary>
        /// <returns>the expression</returns>
        public abstract LinExpression Reset();

        /// <summary>
        /// Adds a term to a linear expression.
        /// </summary>
        /// <param name="variable">the variable of the term</param>
        /// <param name="coefficient">the coefficient of the term</param>
        /// <returns>the expression</returns>
        public abstract LinExpression AddTerm(Variable variable, double coefficient);

        /// <summary>
        /// Adds a term to an expression.
        /// </summary>
        /// <param name="coefficient">the coefficient of the term</param>
        /// <param name="variable">the variable of the term</param>
        /// <returns>the expression</returns>
        public abstract LinExpression AddTerm(double coefficient, Variable variable);

        /// <summary>
        /// Adds a term to a linear expression.
        /// </summary>
        /// <param name="x"></param>
        /// <returns>the expression</returns>
        public abstract LinExpression AddTerm(Variable x);

        /// <summary>
        /// Adds all the terms of another linear expression to the expression.
        /// </summary>
        /// <param name="expr">all the terms of this expression are added</param>
        /// <returns>the expression</returns>
        public abstract LinExpression AddTerms(LinExpression expr);
        /// <summary>
        /// Adds all the terms of another linear expression
        /// multiplied by a factor to the expression.
        /// </summary>
        /// <param name="expr">the linear expression to add</param>
        /// <param name="factor">the factor of the terms added</param>
        /// <returns>the expression</returns>
        public abstract LinExpression AddTerms(LinExpression expr, double factor);

        /// <summary>
        /// Always returns {@link ExpressionRTTI.LinExpression}.
        /// </summary>
        /// <returns></returns>
        public sealed override ExpressionRTTI GetRTTI()
        {
            return ExpressionRTTI.LinExpression;
        }

        /// <summary>
        /// The default changes nothing; LinTermList overrides it to compress duplicates and zeros
        /// in place.
        /// </summary>
        internal virtual LinExpression NormalizeTerms()
        {
            return this;
        }

        // If 'newTerms' is nonnegative, group consecutive additions.
        // Otherwise, perform a default action on each addition.
        protected virtual void PrepareToAdd(int newTerms)
        { }

        /// <summary>
        /// Adds a sequence of variables and a sequence of coefficients
        /// to a given linear expression.
        /// </summary>
        /// <param name="variables">the sequence of variables</param>
        /// <param name="coefficients">the sequence of coefficients</param>
        /// <returns>the expression</returns>
        /// <exception cref="ArgumentException">if the input data has different dimensions</exception>
        public virtual LinExpression AddTerms(IEnumerable<Variable> variables, IEnumerable<double> coefficients)
        {
            // Hints are clamped at 0 so a negative hint never reaches PrepareToAdd, and the larger
            // of the two is reserved.
            PrepareToAdd(Math.Max(0, Math.Max(Utils.SizeHint(variables), Utils.SizeHint(coefficients))));

            var vars = variables.GetEnumerator();
            var varsNext = vars.MoveNext();
            var coefs = coefficients.GetEnumerator();
            var coefsNext = coefs.MoveNext();
            // Pairs are added in step. On a length mismatch, the pairs already added stay in the
            // expression when ArgumentException is thrown.
            while (varsNext && coefsNext)
            {
                Variable var = vars.Current;
                double coef = coefs.Current;
                AddTerm(var, coef);
                varsNext = vars.MoveNext();
                coefsNext = coefs.MoveNext();
            }
            if (varsNext || coefsNext)
            {
                throw new ArgumentException("input data has different dimensions");
            }

            return this;
        }

        /// <exception cref="IndexOutOfRangeException"></exception>
        internal virtual LinExpression AddTerms(Variable[] variables, double[] coefficients, int offset, int count)
        {
            // count is reserved up front. An index out of range throws after the earlier terms
            // were already added.
            PrepareToAdd(count);

            for (int i = 0; i < count; ++i)
            {
                AddTerm(variables[offset + i], coefficients[offset + i]);
            }

            return this;
        }

        public LinExpression AddTerm(LinTerm term)
        {
            // The term's variable and coefficient are copied in; the LinTerm object itself is not
            // kept.
            return AddTerm(term.Variable, term.Coefficient);
        }

        /// <summary>
        /// Multiplies the expression by itself.
        /// </summary>
        /// <returns></returns>
        public Expression Square()
        {
            // The product is quadratic in general, hence the Expression return type.
            return Mul(this);
        }

        /// <summary>
        /// Sets a the type of collection to use when constructing
        /// linear expressions and returns the previous setting.
        /// </summary>
        /// <param name="newValue"></param>
        /// 
        public static bool SetCreateLists(bool newValue)
        {
            // Returns the previous value so callers can restore it afterwards.
            bool ret = createLists;
            createLists = newValue;
            return ret;
        }

        /// <summary>
        /// Creates a linear expression.
        /// </summary>
        /// <returns></returns>
        public static LinExpression Create()
        {
            if (createLists) return new LinTermList(); else return new LinTermMap();
        }

        /// <summary>
        /// Creates a linear expression, with a given constant.
        /// </summary>
        /// <param name="constant"></param>
        /// <returns></returns>
        public static LinExpression Create(double constant)
        {
            if (createLists) return new LinTermList(constant); else return new LinTermMap(constant);
        }

        /// <summary>
        /// Creates a linear expression, with a given constant.
        /// </summary>
        /// <param name="constant"></param>
        /// <param name="reserve">the number of terms this expression is sized for</param>
        /// <returns></returns>
        public static LinExpression Create(double constant, int reserve)
        {
            // Only the list form uses reserve; the map form is created without it.
            if (createLists) return new LinTermList(constant, reserve); else return new LinTermMap(constant); 
        }

        public override int GetMaxDegree()
        {
            return 1;
        }

        public override QuadView GetQuadView()
        {
            // Whatever the linear view yields, including any constant entry, is lifted the same
            // way.
            return new InternalUtils.QuadViewFromIterable(new InternalUtils.LinToQuadView(GetLinearView()));
        }

    }
}
