/*
 * Stores a quadratic expression as a constant plus parallel arrays of (variable, variable,
 * coefficient) terms, where a linear term pairs its variable with NULL_VARIABLE. Terms are
 * appended without merging, and each AddTerm puts its pair in a fixed order. Compress sorts the
 * terms, merges duplicates and drops zero sums, but only when the list is extracted into a row or
 * into postfix form. Views and Evaluate put the constant first, as a term on the constant key,
 * while the enumerator walks only the first length slots.
 */
using System.Linq;
using System;
using System.Collections.Generic;

namespace Optimizer.Objects
{
    /// <summary>
    /// Collection of quadratic terms. Linear terms use <see cref="XpressProblem.NULL_VARIABLE"/> as second variable.
    /// </summary>
    public sealed class QuadTermList : QuadExpression
    {
        private double constant;

        /// <summary>
        /// Number of used slots; the arrays may be longer, and Reset only sets this to zero.
        /// </summary>
        private int length;
        private Variable[] ind1;
        private Variable[] ind2;
        private double[] val;

        /*******************************************************************/

        /// <summary>
        /// Creates a quadratic term list with zero terms and a zero constant.
        /// </summary>
        public QuadTermList() : this(0, 0)
        {
        }

        /// <summary>
        /// Creates a quadratic term list with zero terms and a given constant.
        /// </summary>
        /// <param name="c"></param>
        public QuadTermList(double c) : this(c, 0)
        {
        }

        /// <summary>
        /// Creates a quadratic term list with zero terms and a given constant.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="capacity">maximal number of terms</param>
        public QuadTermList(double c, int capacity)
        {
            constant = c;
            length = 0;
            Reserve(capacity);
        }

        /// <inheritdoc/>
        public override QuadExpression DeepCopy()
        {
            return DeepCopy(1);
        }

        /// <inheritdoc/>
        public override QuadExpression DeepCopy(double factor)
        {
            if (factor == 0)
            {
                // multiplication by zero would lead to too many zero coefficients
                return new QuadTermList();
            }
            // The copy is presized to the current number of terms.
            QuadTermList newlist = new QuadTermList(constant * factor, length);
            for (int i = 0; i < length; i++)
            {
                newlist.AddTerm(ind1[i], ind2[i], factor * val[i]);
            }
            return newlist;
        }

        /// <inheritdoc/>
        protected override void PrepareToAdd(int newTerms)
        {
            Reserve(newTerms);
        }

        private void Reserve(int l)
        {
            // A request of zero or less leaves the arrays as they are, so a capacity of 0 leaves
            // them null until the first term arrives.
            if (l <= 0)
                return;

            // The arrays grow only when fewer than l free slots remain after length; the flag
            // passed on says whether any used entries exist.
            if (ind1 == null || ind1.Length < length + l)
            {
                ind1 = InternalUtils.ExtendArray(ind1, l, length > 0);
                ind2 = InternalUtils.ExtendArray(ind2, l, length > 0);
                val = InternalUtils.ExtendArray(val, l, length > 0);
            }
        }

        /// <inheritdoc/>
        public override QuadExpression Reset()
        {
            // The arrays and their capacity are kept for reuse; stale entries past length are
            // ignored.
            constant = 0;
            length = 0;
            return this;
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerm(Variable variable, double coefficient)
        {
            return AddTerm(variable, XpressProblem.NULL_VARIABLE, coefficient);
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerm(double coefficient, Variable variable)
        {
            return AddTerm(variable, coefficient);
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerm(Variable x)
        {
            return AddTerm(x, 1);
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerm(Variable variable1, Variable variable2, double coefficient)
        {
            // Pairs that LinQuadUtils treats as constant are rejected; a constant goes through
            // AddConstant or SetConstant.
            if (LinQuadUtils.IsConstant(variable1, variable2))
            {
                throw new ArgumentException("cannot add constant terms");
            }

            // Storing each pair in one fixed order makes (a, b) and (b, a) the same key, so
            // Compress can merge them.
            bool ordered = LinQuadUtils.IsVariablePairOrdered(variable1, variable2);
            Reserve(1);
            ind1[length] = ordered ? variable1 : variable2;
            ind2[length] = ordered ? variable2 : variable1;
            val[length] = coefficient;
            length++;

            return this;
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerm(double coefficient, Variable variable1, Variable variable2)
        {
            return AddTerm(variable1, variable2, coefficient);
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerm(Variable x1, Variable x2)
        {
            return AddTerm(x1, x2, 1);
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerms(LinExpression expr)
        {
            return AddTerms(expr, 1);
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerms(QuadExpression expr)
        {
            return AddTerms(expr, 1);
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerms(LinExpression expr, double factor)
        {
            // The source's constant is scaled and added here. View entries with a constant
            // variable are skipped below, so it is not counted twice.
            constant += factor * expr.GetConstant();

            foreach (LinCoef lp in expr.GetLinearView())
            {
                if (!LinQuadUtils.IsConstant(lp.Variable))
                {
                    AddTerm(lp.Variable, factor * lp.Coefficient);
                }
            }
            return this;
        }

        /// <inheritdoc/>
        public override QuadExpression AddTerms(QuadExpression expr, double factor)
        {
            constant += factor * expr.GetConstant();

            foreach (QuadCoef qp in expr.GetQuadView())
            {
                if (!qp.Variables.IsConstant())
                {
                    AddTerm(qp.Var1, qp.Var2, factor * qp.Coefficient);
                }
            }
            return this;
        }

        /// <inheritdoc/>
        public override QuadExpression AddConstant(double c)
        {
            constant += c;
            return this;
        }

        /// <inheritdoc/>
        public override QuadExpression SetConstant(double c)
        {
            constant = c;
            return this;
        }

        /// <inheritdoc/>
        public override double GetConstant()
        {
            return constant;
        }

        /// <summary>
        /// Compresses the collection by removing duplicates and zero terms.
        /// </summary>
        private void Compress()
        {
            // Lists of zero or one term are left unchanged, even a single zero term.
            if (length < 2)
                return;

            // The merge below compares only neighbouring entries, so it relies on the sort placing
            // equal pairs next to each other.
            InternalUtils.SortParallelArrays(ind1, ind2, val, 0, length);

            int k = 0;

            // compress / remove duplicates and zeros
            for (int i = 0; i < length; ++i)
            {
                // k is the write position; an entry with the same pair as the last written one is
                // added into it.
                if (k > 0 && ind1[i].Equals(ind1[k-1]) && ind2[i].Equals(ind2[k-1]))
                {
                    val[k-1] = val[k-1] + val[i];
                }
                else
                {
                    // A previous pair whose merged coefficient is exactly 0 is overwritten before
                    // the next pair is written. Example: [(a,b,2),(a,b,-2),(c,d,5)] sets val[0] to
                    // 0 at i = 1. At i = 2, k drops to 0 and (c,d,5) is written at slot 0, leaving
                    // length 1.
                    if (k > 0 && val[k-1] == 0.0)
                    {
                        --k;
                    }
                    ind1[k] = ind1[i];
                    ind2[k] = ind2[i];
                    val[k] = val[i];
                    ++k;
                }
            }

            // The last group has no later entry to trigger the check above, so it is tested here.
            if (k > 0 && val[k-1] == 0.0)
            {
                --k;
            }
            length = k;
        }

        /// <inheritdoc/>
        public override bool Extract(double factor, XPRSprob.RowCreator creator)
        {
            // Duplicates and zero sums are removed before the terms reach the row.
            Compress();
            if (length > 0)
                creator.CheckForVariables();
            // The creator's problem is cast to XpressProblem, which adds the terms scaled by
            // factor.
            return ((XpressProblem)creator.prob).AddToRow(factor, this, creator);
        }

        /// <inheritdoc/>
        public override void Extract(double factor, IPostfixExtractor extractor)
        {
            Compress();
            // Terms go to the extractor in reverse view order, so the constant, which is first in
            // the view, comes last.
            QuadTermMap.ExtractTerms(GetQuadView().Reverse(), factor, extractor);
        }

        /// <inheritdoc/>
        public override double Evaluate(double[] solution)
        {
            // The constant is part of the view, so it is included; the terms are not compressed
            // first.
            return QuadTermMap.EvaluateTerms(GetQuadView(), solution);
        }

        /// <inheritdoc/>
        public override QuadView GetQuadView()
        {
            // The constant goes ahead of the terms as a coefficient on the constant key, so
            // consumers see it as an ordinary entry.
            QuadCoef c = new QuadCoef(LinQuadUtils.GetQConstantKey(), constant);
            return new InternalUtils.QuadViewFromIterable(new InternalUtils.ViewWithInitial<QuadCoef>(
                new InternalUtils.DummyEnumerable<QuadCoef>(GetEnumerator), c));
        }

        internal override IEnumerator<QuadCoef> GetEnumerator()
        {
            // Only the first length slots are enumerated, and a new QuadCoef is built from the
            // current arrays for each one.
            return Enumerable.Range(0, length).Select(i => new QuadCoef(ind1[i], ind2[i], val[i])).GetEnumerator();
        }

        internal override IEnumerator<QuadCoef> GetEnumerator(bool ignored)
        {
            return GetEnumerator();
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return QuadTermMap.TermsToString(GetQuadView());
        }
    }
}
