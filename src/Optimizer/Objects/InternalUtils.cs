using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Optimizer.Objects;

namespace Optimizer.Objects
{
    /// <summary>
    /// This class is a collection of static methods to support internal functions.<br/>
    /// The methods are declared public, but are not intended to be called from the user.
    /// </summary>
    public sealed class InternalUtils
    {
        #region Vector operations

        /// <summary>
        /// Adds value to the coefficient stored under key. An existing entry whose sum becomes
        /// exactly 0 is removed, so 2.0 plus -2.0 drops the key. An absent key is stored even when
        /// value is 0, because removal only applies to keys that already existed.
        /// </summary>
        public static void MergeCoefficient<T>(IDictionary<T,double> map, T key, double value)
        {
            double ini = 0;
            bool hasini = map.TryGetValue(key, out ini);
            ini += value;
            if (ini == 0 && hasini)
            {
                map.Remove(key);
            }
            else
            {
                map[key] = ini;
            }
        }

        /// <summary>
        /// Returns the sequence of gaps used by the Shell sort methods.
        /// </summary>
        /// <returns></returns>
        public static int[] IncsForSort()
        {
            // Returns the shared array itself, so a caller that writes into it changes the gaps of
            // every later sort.
            return incs;
        }

        /// <summary>
        /// Sorts a long integer array and a double array in lockstep.<br/>
        /// Uses the Shell sort algorithm.
        /// </summary>
        /// <param name="mvec"></param>
        /// <param name="dvec">array with data that is rearranged analogously to <var>mvec</var></param>
        /// <param name="size">size of the section of the arrays that is to be sorted</param>
        /// <returns></returns>
        public static void SortParallelArrays(int[] mvec, double[] dvec, int offset, int size)
        {
            int i,j;
            // Gaps run from largest to smallest and end at 1. The last pass is therefore a plain
            // insertion sort and leaves the range fully ordered. Only indices offset to
            // offset+size-1 are touched; size 0 or 1 leaves the arrays as they are.
            foreach (int dif in IncsForSort()) {
                for (i = dif-1; i < size; i++) {
                    int sv = mvec[offset+i];
                    double sd = dvec[offset+i];
                    // Larger keys move right by one gap, and dvec moves with mvec so each value
                    // stays paired with its key. Shell sort as a whole does not keep the input
                    // order of equal keys.
                    for (j = i; j >= dif && mvec[offset+j-dif]>sv; j-=dif) {
                        mvec[offset+j] = mvec[offset+j-dif];
                        dvec[offset+j] = dvec[offset+j-dif];
                    }
                    mvec[offset+j] = sv;
                    dvec[offset+j] = sd;
                }
            }
        }
        /// <summary>
        /// Sorts a long integer array and a double array in lockstep.<br/>
        /// Uses the Shell sort algorithm.
        /// </summary>
        /// <param name="mvec"></param>
        /// <param name="dvec">array with data that is rearranged analogously to <var>mvec</var></param>
        /// <param name="size">size of the section of the arrays that is to be sorted</param>
        /// <returns></returns>
        public static void SortParallelArrays(int[] key1, int[] key2, double[] dvec, int offset, int size)
        {
            int i,j;
            foreach (int dif in IncsForSort()) {
                for (i = dif-1; i < size; i++) {
                    int sv = key1[offset+i];
                    int sw = key2[offset+i];
                    double sd = dvec[offset+i];
                    // Orders by key1, then by key2 among equal key1; dvec follows both keys.
                    for (j = i; j >= dif && (
                             key1[offset+j-dif] > sv ||
                             (key1[offset+j-dif] == sv && key2[offset+j-dif] > sw)
                           ); j-=dif) {
                        key1[offset+j] = key1[offset+j-dif];
                        key2[offset+j] = key2[offset+j-dif];
                        dvec[offset+j] = dvec[offset+j-dif];
                    }
                    key1[offset+j] = sv;
                    key2[offset+j] = sw;
                    dvec[offset+j] = sd;
                }
            }
        }
        /// <summary>
        /// Sorts a long integer array and a double array in lockstep.<br/>
        /// Uses the Shell sort algorithm.
        /// </summary>
        /// <param name="mvec"></param>
        /// <param name="dvec">array with data that is rearranged analogously to <var>mvec</var></param>
        /// <param name="size">size of the section of the arrays that is to be sorted</param>
        /// <returns></returns>
        public static void SortParallelArrays<T>(T[] mvec, double[] dvec, int offset, int size) where T: IComparable<T>
        {
            int i,j;
            foreach (int dif in IncsForSort()) {
                for (i = dif-1; i < size; i++) {
                    T sv = mvec[offset+i];
                    double sd = dvec[offset+i];
                    // Ordering comes only from CompareTo, so it must be a consistent total order
                    // on T. A null element used as the receiver throws.
                    for (j = i; j >= dif && mvec[offset+j-dif].CompareTo(sv) > 0; j-=dif) {
                        mvec[offset+j] = mvec[offset+j-dif];
                        dvec[offset+j] = dvec[offset+j-dif];
                    }
                    mvec[offset+j] = sv;
                    dvec[offset+j] = sd;
                }
            }
        }
        /// <summary>
        /// Sorts a long integer array and a double array in lockstep.<br/>
        /// Uses the Shell sort algorithm.
        /// </summary>
        /// <param name="key1"></param>
        /// <param name="key2"></param>
        /// <param name="dvec">array with data that is rearranged analogously to the two key arrays</param>
        /// <param name="size">size of the section of the arrays that is to be sorted</param>
        /// <returns></returns>
        public static void SortParallelArrays<T>(T[] key1, T[] key2, double[] dvec, int offset, int size) where T: IComparable<T>
        {
            int i,j;
            foreach (int dif in IncsForSort()) {
                for (i = dif-1; i < size; i++) {
                    T sv = key1[offset+i];
                    T sw = key2[offset+i];
                    double sd = dvec[offset+i];
                    // Same lexicographic rule as the int version, through CompareTo on both keys.
                    for (j = i; j >= dif && (
                             key1[offset+j-dif].CompareTo(sv) > 0 ||
                             (key1[offset+j-dif].CompareTo(sv) == 0 && key2[offset+j-dif].CompareTo(sw) > 0)
                           ); j-=dif) {
                        key1[offset+j] = key1[offset+j-dif];
                        key2[offset+j] = key2[offset+j-dif];
                        dvec[offset+j] = dvec[offset+j-dif];
                    }
                    key1[offset+j] = sv;
                    key2[offset+j] = sw;
                    dvec[offset+j] = sd;
                }
            }
        }
        /// <summary>
        /// Sorts two double arrays in lockstep as if they were points in two dimensions.<br/>
        /// Uses the Shell sort algorithm.
        /// </summary>
        /// <param name="size">size of the section of the arrays that is to be sorted</param>
        public static void SortParallelArraysLex(double[] key1, double[] key2, int offset, int size)
        {
            int i,j;
            foreach (int dif in IncsForSort()) {
                for (i = dif-1; i < size; i++) {
                    double sv = key1[offset+i];
                    double sw = key2[offset+i];
                    // Lexicographic on (key1, key2). A NaN compares false both ways, so it takes
                    // no part in the ordering.
                    for (j = i; j >= dif && (
                             key1[offset+j-dif] > sv ||
                             (key1[offset+j-dif] == sv && key2[offset+j-dif] > sw)
                           ) ; j-=dif) {
                        key1[offset+j] = key1[offset+j-dif];
                        key2[offset+j] = key2[offset+j-dif];
                    }
                    key1[offset+j] = sv;
                    key2[offset+j] = sw;
                }
            }
        }
        private static int CalcExtendedArraySize(int old, int minAdd)
        {
            // Grows at least geometrically. Old 10 with minAdd 3 gives max(20, 13, 8) = 20; old 10
            // with minAdd 25 gives 35; old 0 gives at least 8.
            return Math.Max(old * 2, Math.Max(old + minAdd, 8));
        }
        internal static T[] ExtendArray<T>(T[] old, int minAdd, bool copy)
        {
            // A null array yields a fresh one of max(minAdd, 8) elements.
            if (old == null)
                return new T[Math.Max(minAdd, 8)];
            // Without copy the new array is blank, so callers pass false only when no element
            // needs keeping.
            if (!copy)
                return new T[CalcExtendedArraySize(old.Length, minAdd)];
            T[] nw = new T[CalcExtendedArraySize(old.Length, minAdd)];
            // Copies the whole old array, not just its used part.
            Array.Copy(old, nw, old.Length);
            return nw;
        }
        #endregion

        #region Miscellaneous Helper Functions
        internal static int CombineHash<T1, T2>(T1 a1, T2 a2)
        {
            // unchecked makes the multiply-add wrap on overflow even in a checked build. The
            // scheme depends on order: 17*23 = 391, so the result is (391 + h(a1))*23 + h(a2),
            // which usually differs with the arguments swapped. A null reference-type argument
            // throws when GetHashCode is called on it.
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + a1.GetHashCode();
                hash = hash * 23 + a2.GetHashCode();
                return hash;
            }
        }
        /// <summary>
        /// Same scheme as the two-argument form, with one more multiply-add per argument.
        /// </summary>
        internal static int CombineHash<T1, T2, T3>(T1 a1, T2 a2, T3 a3)
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + a1.GetHashCode();
                hash = hash * 23 + a2.GetHashCode();
                hash = hash * 23 + a3.GetHashCode();
                return hash;
            }
        }
        internal static int CombineHash<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4)
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + a1.GetHashCode();
                hash = hash * 23 + a2.GetHashCode();
                hash = hash * 23 + a3.GetHashCode();
                hash = hash * 23 + a4.GetHashCode();
                return hash;
            }
        }
        internal static int CombineHash<T1, T2, T3, T4, T5>(T1 a1, T2 a2, T3 a3, T4 a4, T5 a5)
        {
            unchecked
            {
                int hash = 17;
                hash = hash * 23 + a1.GetHashCode();
                hash = hash * 23 + a2.GetHashCode();
                hash = hash * 23 + a3.GetHashCode();  
                hash = hash * 23 + a4.GetHashCode();  
                hash = hash * 23 + a5.GetHashCode(); 
                return hash;
            }
        }

        /// <summary>
        /// The view holds exactly one coefficient, kept as given, zero included.
        /// </summary>
        internal static LinearView GetSingletonLinView(Variable v, double c)
        {
            LinCoef lc = new LinCoef(v, c);
            return new LinearViewFromIterable(new[] { lc });
        }

        /// <summary>
        /// Pairing with NULL_VARIABLE as v2 is how LinTerm.GetQuadView expresses a linear term
        /// here.
        /// </summary>
        internal static QuadView GetSingletonQuadView(Variable v1, Variable v2, double c)
        {
            QPair key = new QPair(v1, v2);
            QuadCoef val = new QuadCoef(key, c);
            return new QuadViewFromIterable(new[] { val });
        }

        /// <summary>
        /// Adapts any sequence to LinearView without copying it. Each enumeration calls
        /// GetEnumerator on the source again, so a lazy source shows its state at that moment.
        /// </summary>
        internal sealed class LinearViewFromIterable : LinearView
        {
            private readonly IEnumerable<LinCoef> iterable;
            public LinearViewFromIterable(IEnumerable<LinCoef> iterable)
            {
                this.iterable = iterable;
            }
            public override IEnumerator<LinCoef> GetEnumerator()
            {
                return iterable.GetEnumerator();
            }
        }

        /// <summary>
        /// Quadratic counterpart of LinearViewFromIterable, with the same pass-through enumeration.
        /// </summary>
        internal sealed class QuadViewFromIterable : QuadView
        {
            private readonly IEnumerable<QuadCoef> iterable;
            public QuadViewFromIterable(IEnumerable<QuadCoef> iterable)
            {
                this.iterable = iterable;
            }
            public override IEnumerator<QuadCoef> GetEnumerator()
            {
                return iterable.GetEnumerator();
            }
        }

        /// <summary>
        /// Enumerates an optional leading item, then data mapped through xform. The leading item is
        /// emitted as given and never passes through xform.
        /// </summary>
        internal class ViewWithInitialBase<T, R> : IEnumerable<T>
        {
            private readonly IEnumerable<R> data;
            private readonly T initialValue;
            /// <summary>
            /// A separate flag is used because default(T) may itself be a value a caller wants
            /// emitted, so it cannot mark "no initial value".
            /// </summary>
            private readonly bool haveValue;
            private readonly Func<R, T> xform;
            public ViewWithInitialBase(IEnumerable<R> data, Func<R, T> xform)
            {
                this.data = data;
                this.initialValue = default(T);
                this.haveValue = false;
                this.xform = xform;
            }
            public ViewWithInitialBase(IEnumerable<R> data, T initialValue, Func<R, T> xform)
            {
                this.data = data;
                this.initialValue = initialValue;
                this.haveValue = true;
                this.xform = xform;
            }
            public virtual IEnumerator<T> GetEnumerator()
            {
                if (haveValue)
                {
                    // The initial value is yielded first, so a view with a constant lists it ahead
                    // of the terms.
                    return InternalUtils.SingletonStream(initialValue).Concat(data.Select(xform)).GetEnumerator();
                }
                else
                {
                    return data.Select(xform).GetEnumerator();
                }
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        internal class ViewWithInitial<T> : ViewWithInitialBase<T, T>
        {
            public ViewWithInitial(IEnumerable<T> data)
                : base(data, x => x)
            { }
            public ViewWithInitial(IEnumerable<T> data, Func<T, T> xform)
                : base(data, xform)
            { }
            public ViewWithInitial(IEnumerable<T> data, T initialValue)
                : base(data, initialValue, x => x)
            { }
        }

        /* Convert a LinView into a QuadView, by lifting each LinCoef into a QuadCoef. */
        internal class LinToQuadView : ViewWithInitialBase<QuadCoef, LinCoef>
        {
            /// <summary>
            /// Each coefficient becomes (variable, NULL_VARIABLE); an entry whose variable is
            /// already NULL_VARIABLE becomes (NULL_VARIABLE, NULL_VARIABLE).
            /// </summary>
            public LinToQuadView(IEnumerable<LinCoef> linIterable)
                : base(linIterable, e => new QuadCoef(new QPair(e.Variable, XpressProblem.NULL_VARIABLE), e.Coefficient))
            { }
        }

        /// <summary>
        /// Flattens the sequences produced for each element of data, in array order. newIterable
        /// runs lazily, once per element on each enumeration.
        /// </summary>
        internal sealed class MultiView<T, O> : IEnumerable<T>
        {
            private readonly O[] data;
            private readonly Func<O, IEnumerable<T>> newIterable;

            public MultiView(O[] data, Func<O, IEnumerable<T>> newIterable)
            {
                this.data = data;
                this.newIterable = newIterable;
            }
            public IEnumerator<T> GetEnumerator()
            {
                return data.Select(x => newIterable(x)).SelectMany(x => x).GetEnumerator();
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        /* Iterates over a single item. */
        internal static IEnumerable<T> SingletonIterable<T>(T arg)
        {
            yield return arg;
        }

        /// <summary>
        /// Same as SingletonIterable; each enumeration yields arg once.
        /// </summary>
        internal static IEnumerable<T> SingletonStream<T>(T arg)
        {
            yield return arg;
        }

        // Wrapper that constructs a new enumerator by calling 'mkIter'.
        internal class DummyEnumerable<T> : IEnumerable<T>
        {
            /// <summary>
            /// mkIter is called on every enumeration, so each GetEnumerator returns a fresh
            /// enumerator over the current state.
            /// </summary>
            private readonly Func<IEnumerator<T>> mkIter;
            internal DummyEnumerable(Func<IEnumerator<T>> mkIter)
            {
                this.mkIter = mkIter;
            }
            public virtual IEnumerator<T> GetEnumerator()
            {
                return mkIter();
            }
            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }

        #endregion

        /// <summary>
        /// The invariant culture keeps '.' as the decimal separator whatever the thread culture.
        /// The pattern always shows at least one fraction digit and at most 17: 3 prints as 3.0,
        /// and -0.25 as -0.25.
        /// </summary>
        internal static string FloatToString(double value)
        {
            return String.Format(CultureInfo.InvariantCulture, "{0:0.0################}", value);
        }

        /// <summary>
        /// Shell sort gaps, strictly descending and ending in 1; read through IncsForSort.
        /// </summary>
        private static int[] incs;
        static InternalUtils()
        {
            incs = new int[]{
                1391376, 463792, 198768, 86961, 33936, 13776, 4592, 1968, 861, 336,
                112, 48, 21, 7, 3, 1
            };
        }
    }
}
