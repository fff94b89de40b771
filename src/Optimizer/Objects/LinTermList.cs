/*
 * Stores a linear expression as two growable parallel arrays, of variables and of coefficients,
 * plus a constant, where only the first length slots are live. Adding a term appends without
 * merging, so a variable may appear several times. Compress sorts both arrays together, sums
 * duplicates and drops zero sums, and Extract runs it first while the static autoCompress switch
 * is on. Extract then emits either row nonzeros plus a right-hand side or postfix tokens, while
 * the views and the enumerator read the live slots lazily.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace Optimizer.Objects
{
    using XPRSprob = Optimizer.XPRSprob;

    /// <summary>
    /// Collection of linear terms.
    /// </summary>
    public sealed class LinTermList : LinExpression
    {
        private double constant;

        /// <summary>
        /// Count of live slots. The arrays may be longer than this, and both stay null until the
        /// first reservation.
        /// </summary>
        private int length;
        private Variable[] ind;
        private double[] val;

        /// <summary>
        /// Static, so it is shared by every instance and switching it affects extraction of all
        /// lists.
        /// </summary>
        private static bool autoCompress = true; // default operation is to compress

        /*******************************************************************/

        /// <summary>
        /// Activates automatic compression on the linear term list when extracting the terms. This means that any
        /// addition of duplicate terms, which refer to the same variable, will be automatically summed up. Compression
        /// is on by default.
        /// </summary>
        public static void SetAutoCompress(bool compress)
        {
            autoCompress = compress;
        }

        /// <summary>
        /// Queries weather automatic compression of linear term lists is active.
        /// </summary>
        /// <returns></returns>
        public static bool IsAutoCompress()
        {
            return autoCompress;
        }

        /// <summary>
        /// Creates a linear term list with zero terms and a zero constant.
        /// </summary>
        public LinTermList()
        {
            constant = 0;
            length = 0;
            ind = null;
            val = null;
        }

        /// <summary>
        /// Creates a linear term list with zero terms and a given constant.
        /// </summary>
        /// <param name="c"></param>
        public LinTermList(double c)
        {
            constant = c;
            length = 0;
            ind = null;
            val = null;
        }

        /// <summary>
        /// Creates a linear term list with zero terms and a given constant.
        /// </summary>
        /// <param name="c"></param>
        /// <param name="capacity">maximal number of terms</param>
        public LinTermList(double c, int capacity)
        {
            constant = c;
            length = 0;
            ind = null;
            val = null;
            // A capacity of zero or less leaves both arrays null, so the first Reserve allocates
            // them.
            if (capacity > 0)
            {
                ind = new Variable[capacity];
                val = new double[capacity];
            }
        }

        public override LinExpression DeepCopy()
        {
            return DeepCopy(1);
        }

        public override LinExpression DeepCopy(double factor)
        {
            // The result has no terms and a zero constant, which is what scaling every term and
            // the constant by 0 would give.
            if (factor == 0)
            {
                // multiplication by zero would lead to two many zero coefficients
                return new LinTermList();
            }
            else
            {
                int count = length;
                // The new list is sized for length terms, so the AddTerm loop allocates nothing
                // more. Duplicates and slot order are copied unchanged.
                LinTermList newlist = new LinTermList(constant * factor, length);
                for (int i = 0; i < count; i++)
                {
                    newlist.AddTerm(ind[i], factor * val[i]);
                }
                return newlist;
            }
        }

        protected override void PrepareToAdd(int newTerms)
        {
            // Zero or negative counts leave the arrays untouched.
            if (newTerms > 0)
            {
                Reserve(newTerms);
            }
        }

        public LinTermList Reserve(int l)
        {
            if (l <= 0)
                return this;

            // Growth happens only when free slots fall short of l. ExtendArray then gives at least
            // double the old size, old plus l, and 8, e.g. an array of 8 with 8 live slots and l
            // of 1 grows to 16. Old contents are copied only when length is above 0.
            if (ind == null || ind.Length < length + l)
                ind = InternalUtils.ExtendArray(ind, l, length > 0);
            if (val == null || val.Length < length + l)
                val = InternalUtils.ExtendArray(val, l, length > 0);
            return this;
        }

        public override LinExpression Reset()
        {
            // Both the constant and the term count go to zero; the arrays keep their capacity for
            // later adds.
            constant = 0;
            length = 0;
            return this;
        }

        public override LinExpression AddTerm(Variable variable, double coefficient)
        {
            // The null variable is refused as a constant term. Nothing is merged here, so adding x
            // twice fills two slots until Compress.
            if (LinQuadUtils.IsConstant(variable))
            {
                throw new ArgumentException("cannot add constant terms");
            }

            Reserve(1);
            ind[length] = variable;
            val[length] = coefficient;
            length++;

            return this;
        }

        public override LinExpression AddTerm(double coefficient, Variable variable)
        {
            return AddTerm(variable, coefficient);
        }

        public override LinExpression AddTerm(Variable x)
        {
            return AddTerm(x, 1);
        }

        public override LinExpression AddTerms(LinExpression expr)
        {
            return AddTerms(expr, 1);
        }

        public override LinExpression AddTerms(LinExpression expr, double factor)
        {
            int start = length;
            // The constant is scaled and added on its own, and the null-variable entry that views
            // such as GetLinearView put first is skipped below so it is not counted twice.
            constant += factor * expr.GetConstant();

            foreach (LinCoef lp in expr.GetLinearView())
            {
                if (!LinQuadUtils.IsConstant(lp.Variable))
                {
                    AddTerm(lp.Variable, factor * lp.Coefficient);
                }
            }

            // Sortedness of terms in LinTermList is required.
            if (!(expr is LinTermList))
            {
                // Only the tail appended by this call, from start on, is sorted by variable;
                // earlier slots keep their places, and a LinTermList source leaves its tail in the
                // source's order.
                InternalUtils.SortParallelArrays(ind, val, start, length - start);
            }
            return this;
        }

        public override LinExpression AddConstant(double c)
        {
            constant += c;
            return this;
        }

        public override LinExpression SetConstant(double c)
        {
            constant = c;
            return this;
        }

        public override double GetConstant()
        {
            return constant;
        }

        internal override LinExpression NormalizeTerms()
        {
            Compress();
            return this;
        }

        /// <summary>
        /// Compresses the collection by removing duplicates and zero terms.
        /// </summary>
        public void Compress()
        {
            // Fewer than two terms are left as they are, so a single zero term is not removed
            // here.
            if (length < 2)
                return;

            // Sorting puts equal variables next to each other, which the merge loop below relies
            // on.
            InternalUtils.SortParallelArrays(ind, val, 0, length);

            int k = 0;
            // last starts as the null variable, a value AddTerm never stores.
            Variable last = XpressProblem.NULL_VARIABLE;

            // compress / remove duplicates and zeros
            for (int i = 0; i < length; ++i)
            {
                Variable curr = ind[i];
                if (!curr.Equals(last))
                {
                    last = curr;
                    // Before a new group opens, a previous group whose sum came to exactly 0 is
                    // dropped by stepping k back, e.g. x:2, x:-2, y:1 leaves only y:1 in slot 0.
                    if (k > 0 && val[k-1] == 0.0)
                    {
                        --k;
                    }
                    ind[k] = curr;
                    val[k] = val[i];
                    ++k;
                }
                else
                {
                    val[k-1] = val[k-1] + val[i];
                }
            }

            // The last group gets the same zero check; slots past k stay in the arrays but are no
            // longer live.
            if (k > 0 && val[k-1] == 0.0)
            {
                --k;
            }
            length = k;
        }

        public override bool Extract(double factor, XPRSprob.RowCreator creator)
        {
            // Compressing rewrites the list itself, so later views, Evaluate and ToString see the
            // merged terms too.
            if (IsAutoCompress())
            {
                Compress();
            }
            XpressProblem prob = (XpressProblem)creator.prob;

            // CheckForVariables runs only when terms exist, and zero coefficients are skipped. The
            // constant goes to the right-hand side with its sign flipped, e.g. factor 1 and
            // constant 5 give AddRhs(-5).
            if (length > 0)
                creator.CheckForVariables();
            for (int i = 0; i < length; ++i)
            {
                if (val[i] != 0.0)
                {
                    creator.AddNonzero(ind[i].GetIndexForProb(prob), factor * val[i]);
                }
            }

            creator.AddRhs(-factor * constant);

            return false;
        }

        public override void Extract(double factor, IPostfixExtractor extractor)
        {
            // An empty list with a zero constant becomes the single token 0, without START or END.
            if (length == 0 && constant == 0.0)
            {
                extractor.StartExpression();
                extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, 0.0);
                extractor.EndExpression();
                return;
            }
            extractor.StartExpression();
            if (IsAutoCompress())
            {
                Compress();
            }

            extractor.AddToken(XPRSprob.XPRSTokenType.START, 0.0);
            bool needsOp = false;
            // Terms go out from last to first, with DELIMITER between entries. A zero coefficient
            // emits NUMBER 0 and no variable, and a coefficient of 1 emits only the variable.
            for (int i = length - 1; i >= 0 ; --i)
            {
                if (needsOp)
                {
                    extractor.AddToken(XPRSprob.XPRSTokenType.DELIMITER, 1.0);
                }
                double coef = factor * val[i];
                if (coef != 1.0)
                {
                    extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, coef);
                }
                if (coef != 0.0)
                {
                    extractor.AddToken(XPRSprob.XPRSTokenType.VARIABLE, extractor.DereferenceVariable(ind[i]));
                    if (coef != 1.0)
                    {
                        extractor.AddToken(XPRSprob.XPRSTokenType.OPERATOR, 3);
                    }
                }
                needsOp = true;
            }
            // A nonzero constant comes last as a scaled number before END closes the list.
            if (constant != 0.0)
            {
                if (needsOp)
                {
                    extractor.AddToken(XPRSprob.XPRSTokenType.DELIMITER, 1.0);
                }
                extractor.AddToken(XPRSprob.XPRSTokenType.NUMBER, factor * constant);
                needsOp = true;
            }
            extractor.AddToken(XPRSprob.XPRSTokenType.END, 36);
            extractor.EndExpression();
        }

        public override double Evaluate(double[] solution)
        {
            // Every live slot is summed, duplicates included, so no Compress is needed; the
            // solution array must cover each variable's index.
            double result = constant;

            for (int i = 0; i < length; ++i)
            {
                result += val[i] * solution[ind[i].GetIndex()];
            }
            return result;
        }

        private IEnumerable<LinCoef> AsIterable()
        {
            // DummyEnumerable calls GetEnumerator again on each pass, so each pass reads the
            // arrays as they are at that moment.
            return new InternalUtils.DummyEnumerable<LinCoef>(() => GetEnumerator());
        }

        public override LinearView GetLinearView()
        {
            // A nonzero constant is yielded first, as a LinCoef on the null variable; a zero
            // constant yields the terms only.
            if (constant == 0)
            {
                return new InternalUtils.LinearViewFromIterable(new InternalUtils.ViewWithInitial<LinCoef>(AsIterable()));
            }
            else
            {
                LinCoef c = new LinCoef(XpressProblem.NULL_VARIABLE, constant);
                return new InternalUtils.LinearViewFromIterable(new InternalUtils.ViewWithInitial<LinCoef>(AsIterable(), c));
            }
        }

        internal override IEnumerator<LinCoef> GetEnumerator()
        {
            // The count is fixed when the enumerator is made, while each LinCoef is built from ind
            // and val only when it is reached.
            return Enumerable.Range(0, length).Select(i => new LinCoef(ind[i], val[i])).GetEnumerator();
        }

        internal override IEnumerator<LinCoef> GetEnumerator(bool ignored)
        {
            // The flag has no effect; items always come in stored slot order.
            return GetEnumerator();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            bool needsOp = false;
            // The constant comes first, then each term with its sign pulled out as an operator,
            // e.g. constant 1 with x:-2 and y:1 prints 1.0-2.0*x+y. If nothing is printed, the
            // result is 0.0.
            if (GetConstant() != 0)
            {
                sb.Append(InternalUtils.FloatToString(GetConstant()));
                needsOp = true;
            }
            for (int i = 0; i < length; ++i)
            {
                Variable v = ind[i];
                double coef = val[i];
                if (needsOp)
                {
                    sb.Append(coef < 0 ? "-" : "+");
                    coef = Math.Abs(coef);
                }
                needsOp = true;
                sb.Append(LinTerm.ToString(v, coef));
            }
            if (!needsOp)
            {
                return "0.0";
            }

            return sb.ToString();
        }
    }
}
