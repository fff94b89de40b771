using System;
using System.Collections.Generic;
using Optimizer.Maps;
using Optimizer.Objects;

namespace Optimizer
{
    /// <summary>
    /// Builders for adding arrays and maps of new columns to an <see cref="XPRSprob"/>, or of new variables
    /// to an <see cref="XpressProblem"/>.
    /// </summary>
    /// <remarks>
    /// Get a builder from <c>XPRSprob.AddColumns(...)</c> or <c>XpressProblem.AddVariables(...)</c>, set the properties
    /// of the new columns with <c>Lb</c>, <c>Ub</c>, <c>Limit</c>, <c>Named</c> and <c>Type</c> (and <c>Filter</c> for maps),
    /// then create them with <c>ToArray()</c> or <c>ToMap()</c>. By default, new columns have lower bound 0,
    /// upper bound +infinity, limit 0 and no name, and are continuous. The limit applies to semi-continuous,
    /// semi-integer and partial integer columns. The spec classes' <c>GetType()</c> hides <c>object.GetType()</c>.
    /// <code>
    /// Variable[] x = prob.AddVariables(4).Ub(i => 5.0).Named(i => "x_" + i).ToArray();
    /// </code>
    /// </remarks>
    public static class VariableBuilder
    {
        /// <summary>Describes a one-dimensional array of new columns; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class ArrayBuilder
        {
            private readonly int[] dims;
            internal Func<int, double> lb, ub, limit;
            internal Func<int, string> name;
            internal Func<int, ColumnType> type;

            internal ArrayBuilder(int dim)
            {
                dims = new[] { dim };
            }

            /// <summary>Returns the size of dimension <paramref name="d"/> (0-based).</summary>
            public int GetDim(int d) => dims[d];
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<int, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<int, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<int, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<int, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<int, ColumnType> GetType() => type;
        }

        /// <summary>Builder for a one-dimensional array of new columns, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnArrayBuilder : ArrayBuilder
        {
            private readonly XPRSprob prob;

            internal ColumnArrayBuilder(int dim, XPRSprob prob) : base(dim)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnArrayBuilder Lb(Func<int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnArrayBuilder Ub(Func<int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnArrayBuilder Limit(Func<int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnArrayBuilder Named(Func<int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnArrayBuilder Type(Func<int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the columns and returns their indices.</summary>
            public int[] ToArray() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a one-dimensional array of new variables, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableArrayBuilder : ArrayBuilder
        {
            private readonly XpressProblem prob;

            internal VariableArrayBuilder(int dim, XpressProblem prob) : base(dim)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableArrayBuilder Lb(Func<int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableArrayBuilder Ub(Func<int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableArrayBuilder Limit(Func<int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableArrayBuilder Named(Func<int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableArrayBuilder Type(Func<int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the variables and returns them.</summary>
            public Variable[] ToArray() => prob.BuildVariables(this);
        }

        /// <summary>Describes a two-dimensional array of new columns; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Array2Builder
        {
            private readonly int[] dims;
            internal Func<int, int, double> lb, ub, limit;
            internal Func<int, int, string> name;
            internal Func<int, int, ColumnType> type;

            internal Array2Builder(int dim1, int dim2)
            {
                dims = new[] { dim1, dim2 };
            }

            /// <summary>Returns the size of dimension <paramref name="d"/> (0-based).</summary>
            public int GetDim(int d) => dims[d];
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<int, int, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<int, int, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<int, int, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<int, int, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<int, int, ColumnType> GetType() => type;
        }

        /// <summary>Builder for a two-dimensional array of new columns, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnArray2Builder : Array2Builder
        {
            private readonly XPRSprob prob;

            internal ColumnArray2Builder(int dim1, int dim2, XPRSprob prob) : base(dim1, dim2)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnArray2Builder Lb(Func<int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnArray2Builder Ub(Func<int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnArray2Builder Limit(Func<int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnArray2Builder Named(Func<int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnArray2Builder Type(Func<int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the columns and returns their indices.</summary>
            public int[,] ToArray() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a two-dimensional array of new variables, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableArray2Builder : Array2Builder
        {
            private readonly XpressProblem prob;

            internal VariableArray2Builder(int dim1, int dim2, XpressProblem prob) : base(dim1, dim2)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableArray2Builder Lb(Func<int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableArray2Builder Ub(Func<int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableArray2Builder Limit(Func<int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableArray2Builder Named(Func<int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableArray2Builder Type(Func<int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the variables and returns them.</summary>
            public Variable[,] ToArray() => prob.BuildVariables(this);
        }

        /// <summary>Describes a three-dimensional array of new columns; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Array3Builder
        {
            private readonly int[] dims;
            internal Func<int, int, int, double> lb, ub, limit;
            internal Func<int, int, int, string> name;
            internal Func<int, int, int, ColumnType> type;

            internal Array3Builder(int dim1, int dim2, int dim3)
            {
                dims = new[] { dim1, dim2, dim3 };
            }

            /// <summary>Returns the size of dimension <paramref name="d"/> (0-based).</summary>
            public int GetDim(int d) => dims[d];
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<int, int, int, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<int, int, int, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<int, int, int, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<int, int, int, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<int, int, int, ColumnType> GetType() => type;
        }

        /// <summary>Builder for a three-dimensional array of new columns, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnArray3Builder : Array3Builder
        {
            private readonly XPRSprob prob;

            internal ColumnArray3Builder(int dim1, int dim2, int dim3, XPRSprob prob) : base(dim1, dim2, dim3)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnArray3Builder Lb(Func<int, int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnArray3Builder Ub(Func<int, int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnArray3Builder Limit(Func<int, int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnArray3Builder Named(Func<int, int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnArray3Builder Type(Func<int, int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the columns and returns their indices.</summary>
            public int[,,] ToArray() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a three-dimensional array of new variables, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableArray3Builder : Array3Builder
        {
            private readonly XpressProblem prob;

            internal VariableArray3Builder(int dim1, int dim2, int dim3, XpressProblem prob) : base(dim1, dim2, dim3)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableArray3Builder Lb(Func<int, int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableArray3Builder Ub(Func<int, int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableArray3Builder Limit(Func<int, int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableArray3Builder Named(Func<int, int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableArray3Builder Type(Func<int, int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the variables and returns them.</summary>
            public Variable[,,] ToArray() => prob.BuildVariables(this);
        }

        /// <summary>Describes a four-dimensional array of new columns; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Array4Builder
        {
            private readonly int[] dims;
            internal Func<int, int, int, int, double> lb, ub, limit;
            internal Func<int, int, int, int, string> name;
            internal Func<int, int, int, int, ColumnType> type;

            internal Array4Builder(int dim1, int dim2, int dim3, int dim4)
            {
                dims = new[] { dim1, dim2, dim3, dim4 };
            }

            /// <summary>Returns the size of dimension <paramref name="d"/> (0-based).</summary>
            public int GetDim(int d) => dims[d];
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<int, int, int, int, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<int, int, int, int, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<int, int, int, int, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<int, int, int, int, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<int, int, int, int, ColumnType> GetType() => type;
        }

        /// <summary>Builder for a four-dimensional array of new columns, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnArray4Builder : Array4Builder
        {
            private readonly XPRSprob prob;

            internal ColumnArray4Builder(int dim1, int dim2, int dim3, int dim4, XPRSprob prob) : base(dim1, dim2, dim3, dim4)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnArray4Builder Lb(Func<int, int, int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnArray4Builder Ub(Func<int, int, int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnArray4Builder Limit(Func<int, int, int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnArray4Builder Named(Func<int, int, int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnArray4Builder Type(Func<int, int, int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the columns and returns their indices.</summary>
            public int[,,,] ToArray() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a four-dimensional array of new variables, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableArray4Builder : Array4Builder
        {
            private readonly XpressProblem prob;

            internal VariableArray4Builder(int dim1, int dim2, int dim3, int dim4, XpressProblem prob) : base(dim1, dim2, dim3, dim4)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableArray4Builder Lb(Func<int, int, int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableArray4Builder Ub(Func<int, int, int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableArray4Builder Limit(Func<int, int, int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableArray4Builder Named(Func<int, int, int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableArray4Builder Type(Func<int, int, int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the variables and returns them.</summary>
            public Variable[,,,] ToArray() => prob.BuildVariables(this);
        }

        /// <summary>Describes a five-dimensional array of new columns; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Array5Builder
        {
            private readonly int[] dims;
            internal Func<int, int, int, int, int, double> lb, ub, limit;
            internal Func<int, int, int, int, int, string> name;
            internal Func<int, int, int, int, int, ColumnType> type;

            internal Array5Builder(int dim1, int dim2, int dim3, int dim4, int dim5)
            {
                dims = new[] { dim1, dim2, dim3, dim4, dim5 };
            }

            /// <summary>Returns the size of dimension <paramref name="d"/> (0-based).</summary>
            public int GetDim(int d) => dims[d];
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<int, int, int, int, int, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<int, int, int, int, int, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<int, int, int, int, int, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<int, int, int, int, int, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<int, int, int, int, int, ColumnType> GetType() => type;
        }

        /// <summary>Builder for a five-dimensional array of new columns, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnArray5Builder : Array5Builder
        {
            private readonly XPRSprob prob;

            internal ColumnArray5Builder(int dim1, int dim2, int dim3, int dim4, int dim5, XPRSprob prob) : base(dim1, dim2, dim3, dim4, dim5)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnArray5Builder Lb(Func<int, int, int, int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnArray5Builder Ub(Func<int, int, int, int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnArray5Builder Limit(Func<int, int, int, int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnArray5Builder Named(Func<int, int, int, int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnArray5Builder Type(Func<int, int, int, int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the columns and returns their indices.</summary>
            public int[,,,,] ToArray() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a five-dimensional array of new variables, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableArray5Builder : Array5Builder
        {
            private readonly XpressProblem prob;

            internal VariableArray5Builder(int dim1, int dim2, int dim3, int dim4, int dim5, XpressProblem prob) : base(dim1, dim2, dim3, dim4, dim5)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableArray5Builder Lb(Func<int, int, int, int, int, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableArray5Builder Ub(Func<int, int, int, int, int, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableArray5Builder Limit(Func<int, int, int, int, int, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableArray5Builder Named(Func<int, int, int, int, int, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableArray5Builder Type(Func<int, int, int, int, int, ColumnType> type) { this.type = type; return this; }
            /// <summary>Creates the variables and returns them.</summary>
            public Variable[,,,,] ToArray() => prob.BuildVariables(this);
        }

        /// <summary>Describes a map of new columns with one key; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class MapBuilder<K1>
        {
            private readonly IEnumerable<K1> iterable1;
            internal Func<K1, double> lb, ub, limit;
            internal Func<K1, string> name;
            internal Func<K1, ColumnType> type;
            internal Func<K1, bool> filter;

            internal MapBuilder(IEnumerable<K1> iterable1)
            {
                this.iterable1 = iterable1;
            }

            /// <summary>Returns the keys of the first dimension.</summary>
            public IEnumerable<K1> GetIterable1() => iterable1;
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<K1, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<K1, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<K1, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<K1, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<K1, ColumnType> GetType() => type;
            /// <summary>Returns the key filter; null means that every key tuple gets a column.</summary>
            public Func<K1, bool> GetFilter() => filter;
        }

        /// <summary>Builder for a map of new columns with one key, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnMapBuilder<K1> : MapBuilder<K1>
        {
            private readonly XPRSprob prob;

            internal ColumnMapBuilder(IEnumerable<K1> iterable1, XPRSprob prob) : base(iterable1)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnMapBuilder<K1> Lb(Func<K1, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnMapBuilder<K1> Ub(Func<K1, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnMapBuilder<K1> Limit(Func<K1, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnMapBuilder<K1> Named(Func<K1, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnMapBuilder<K1> Type(Func<K1, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new column.</summary>
            public ColumnMapBuilder<K1> Filter(Func<K1, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the columns and their indices and returns them by key.</summary>
            public Dictionary<K1, int> ToMap() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a map of new variables with one key, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableMapBuilder<K1> : MapBuilder<K1>
        {
            private readonly XpressProblem prob;

            internal VariableMapBuilder(IEnumerable<K1> iterable1, XpressProblem prob) : base(iterable1)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableMapBuilder<K1> Lb(Func<K1, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableMapBuilder<K1> Ub(Func<K1, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableMapBuilder<K1> Limit(Func<K1, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableMapBuilder<K1> Named(Func<K1, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableMapBuilder<K1> Type(Func<K1, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new variable.</summary>
            public VariableMapBuilder<K1> Filter(Func<K1, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the variables and returns them by key.</summary>
            public Dictionary<K1, Variable> ToMap() => prob.BuildVariables(this);
        }

        /// <summary>Describes a map of new columns with two keys; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Map2Builder<K1, K2>
        {
            private readonly IEnumerable<K1> iterable1;
            private readonly IEnumerable<K2> iterable2;
            internal Func<K1, K2, double> lb, ub, limit;
            internal Func<K1, K2, string> name;
            internal Func<K1, K2, ColumnType> type;
            internal Func<K1, K2, bool> filter;

            internal Map2Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2)
            {
                this.iterable1 = iterable1;
                this.iterable2 = iterable2;
            }

            /// <summary>Returns the keys of the first dimension.</summary>
            public IEnumerable<K1> GetIterable1() => iterable1;
            /// <summary>Returns the keys of the second dimension.</summary>
            public IEnumerable<K2> GetIterable2() => iterable2;
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<K1, K2, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<K1, K2, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<K1, K2, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<K1, K2, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<K1, K2, ColumnType> GetType() => type;
            /// <summary>Returns the key filter; null means that every key tuple gets a column.</summary>
            public Func<K1, K2, bool> GetFilter() => filter;
        }

        /// <summary>Builder for a map of new columns with two keys, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnMap2Builder<K1, K2> : Map2Builder<K1, K2>
        {
            private readonly XPRSprob prob;

            internal ColumnMap2Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, XPRSprob prob) : base(iterable1, iterable2)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnMap2Builder<K1, K2> Lb(Func<K1, K2, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnMap2Builder<K1, K2> Ub(Func<K1, K2, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnMap2Builder<K1, K2> Limit(Func<K1, K2, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnMap2Builder<K1, K2> Named(Func<K1, K2, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnMap2Builder<K1, K2> Type(Func<K1, K2, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new column.</summary>
            public ColumnMap2Builder<K1, K2> Filter(Func<K1, K2, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the columns and their indices and returns them by key.</summary>
            public HashMap2<K1, K2, int> ToMap() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a map of new variables with two keys, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableMap2Builder<K1, K2> : Map2Builder<K1, K2>
        {
            private readonly XpressProblem prob;

            internal VariableMap2Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, XpressProblem prob) : base(iterable1, iterable2)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableMap2Builder<K1, K2> Lb(Func<K1, K2, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableMap2Builder<K1, K2> Ub(Func<K1, K2, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableMap2Builder<K1, K2> Limit(Func<K1, K2, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableMap2Builder<K1, K2> Named(Func<K1, K2, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableMap2Builder<K1, K2> Type(Func<K1, K2, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new variable.</summary>
            public VariableMap2Builder<K1, K2> Filter(Func<K1, K2, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the variables and returns them by key.</summary>
            public HashMap2<K1, K2, Variable> ToMap() => prob.BuildVariables(this);
        }

        /// <summary>Describes a map of new columns with three keys; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Map3Builder<K1, K2, K3>
        {
            private readonly IEnumerable<K1> iterable1;
            private readonly IEnumerable<K2> iterable2;
            private readonly IEnumerable<K3> iterable3;
            internal Func<K1, K2, K3, double> lb, ub, limit;
            internal Func<K1, K2, K3, string> name;
            internal Func<K1, K2, K3, ColumnType> type;
            internal Func<K1, K2, K3, bool> filter;

            internal Map3Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3)
            {
                this.iterable1 = iterable1;
                this.iterable2 = iterable2;
                this.iterable3 = iterable3;
            }

            /// <summary>Returns the keys of the first dimension.</summary>
            public IEnumerable<K1> GetIterable1() => iterable1;
            /// <summary>Returns the keys of the second dimension.</summary>
            public IEnumerable<K2> GetIterable2() => iterable2;
            /// <summary>Returns the keys of the third dimension.</summary>
            public IEnumerable<K3> GetIterable3() => iterable3;
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<K1, K2, K3, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<K1, K2, K3, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<K1, K2, K3, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<K1, K2, K3, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<K1, K2, K3, ColumnType> GetType() => type;
            /// <summary>Returns the key filter; null means that every key tuple gets a column.</summary>
            public Func<K1, K2, K3, bool> GetFilter() => filter;
        }

        /// <summary>Builder for a map of new columns with three keys, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnMap3Builder<K1, K2, K3> : Map3Builder<K1, K2, K3>
        {
            private readonly XPRSprob prob;

            internal ColumnMap3Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, XPRSprob prob) : base(iterable1, iterable2, iterable3)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnMap3Builder<K1, K2, K3> Lb(Func<K1, K2, K3, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnMap3Builder<K1, K2, K3> Ub(Func<K1, K2, K3, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnMap3Builder<K1, K2, K3> Limit(Func<K1, K2, K3, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnMap3Builder<K1, K2, K3> Named(Func<K1, K2, K3, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnMap3Builder<K1, K2, K3> Type(Func<K1, K2, K3, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new column.</summary>
            public ColumnMap3Builder<K1, K2, K3> Filter(Func<K1, K2, K3, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the columns and their indices and returns them by key.</summary>
            public HashMap3<K1, K2, K3, int> ToMap() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a map of new variables with three keys, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableMap3Builder<K1, K2, K3> : Map3Builder<K1, K2, K3>
        {
            private readonly XpressProblem prob;

            internal VariableMap3Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, XpressProblem prob) : base(iterable1, iterable2, iterable3)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableMap3Builder<K1, K2, K3> Lb(Func<K1, K2, K3, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableMap3Builder<K1, K2, K3> Ub(Func<K1, K2, K3, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableMap3Builder<K1, K2, K3> Limit(Func<K1, K2, K3, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableMap3Builder<K1, K2, K3> Named(Func<K1, K2, K3, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableMap3Builder<K1, K2, K3> Type(Func<K1, K2, K3, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new variable.</summary>
            public VariableMap3Builder<K1, K2, K3> Filter(Func<K1, K2, K3, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the variables and returns them by key.</summary>
            public HashMap3<K1, K2, K3, Variable> ToMap() => prob.BuildVariables(this);
        }

        /// <summary>Describes a map of new columns with four keys; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Map4Builder<K1, K2, K3, K4>
        {
            private readonly IEnumerable<K1> iterable1;
            private readonly IEnumerable<K2> iterable2;
            private readonly IEnumerable<K3> iterable3;
            private readonly IEnumerable<K4> iterable4;
            internal Func<K1, K2, K3, K4, double> lb, ub, limit;
            internal Func<K1, K2, K3, K4, string> name;
            internal Func<K1, K2, K3, K4, ColumnType> type;
            internal Func<K1, K2, K3, K4, bool> filter;

            internal Map4Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4)
            {
                this.iterable1 = iterable1;
                this.iterable2 = iterable2;
                this.iterable3 = iterable3;
                this.iterable4 = iterable4;
            }

            /// <summary>Returns the keys of the first dimension.</summary>
            public IEnumerable<K1> GetIterable1() => iterable1;
            /// <summary>Returns the keys of the second dimension.</summary>
            public IEnumerable<K2> GetIterable2() => iterable2;
            /// <summary>Returns the keys of the third dimension.</summary>
            public IEnumerable<K3> GetIterable3() => iterable3;
            /// <summary>Returns the keys of the fourth dimension.</summary>
            public IEnumerable<K4> GetIterable4() => iterable4;
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<K1, K2, K3, K4, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<K1, K2, K3, K4, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<K1, K2, K3, K4, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<K1, K2, K3, K4, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<K1, K2, K3, K4, ColumnType> GetType() => type;
            /// <summary>Returns the key filter; null means that every key tuple gets a column.</summary>
            public Func<K1, K2, K3, K4, bool> GetFilter() => filter;
        }

        /// <summary>Builder for a map of new columns with four keys, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnMap4Builder<K1, K2, K3, K4> : Map4Builder<K1, K2, K3, K4>
        {
            private readonly XPRSprob prob;

            internal ColumnMap4Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, XPRSprob prob) : base(iterable1, iterable2, iterable3, iterable4)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnMap4Builder<K1, K2, K3, K4> Lb(Func<K1, K2, K3, K4, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnMap4Builder<K1, K2, K3, K4> Ub(Func<K1, K2, K3, K4, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnMap4Builder<K1, K2, K3, K4> Limit(Func<K1, K2, K3, K4, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnMap4Builder<K1, K2, K3, K4> Named(Func<K1, K2, K3, K4, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnMap4Builder<K1, K2, K3, K4> Type(Func<K1, K2, K3, K4, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new column.</summary>
            public ColumnMap4Builder<K1, K2, K3, K4> Filter(Func<K1, K2, K3, K4, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the columns and their indices and returns them by key.</summary>
            public HashMap4<K1, K2, K3, K4, int> ToMap() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a map of new variables with four keys, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableMap4Builder<K1, K2, K3, K4> : Map4Builder<K1, K2, K3, K4>
        {
            private readonly XpressProblem prob;

            internal VariableMap4Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, XpressProblem prob) : base(iterable1, iterable2, iterable3, iterable4)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableMap4Builder<K1, K2, K3, K4> Lb(Func<K1, K2, K3, K4, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableMap4Builder<K1, K2, K3, K4> Ub(Func<K1, K2, K3, K4, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableMap4Builder<K1, K2, K3, K4> Limit(Func<K1, K2, K3, K4, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableMap4Builder<K1, K2, K3, K4> Named(Func<K1, K2, K3, K4, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableMap4Builder<K1, K2, K3, K4> Type(Func<K1, K2, K3, K4, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new variable.</summary>
            public VariableMap4Builder<K1, K2, K3, K4> Filter(Func<K1, K2, K3, K4, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the variables and returns them by key.</summary>
            public HashMap4<K1, K2, K3, K4, Variable> ToMap() => prob.BuildVariables(this);
        }

        /// <summary>Describes a map of new columns with five keys; read by <c>BuildColumns</c> and <c>BuildVariables</c>.</summary>
        public abstract class Map5Builder<K1, K2, K3, K4, K5>
        {
            private readonly IEnumerable<K1> iterable1;
            private readonly IEnumerable<K2> iterable2;
            private readonly IEnumerable<K3> iterable3;
            private readonly IEnumerable<K4> iterable4;
            private readonly IEnumerable<K5> iterable5;
            internal Func<K1, K2, K3, K4, K5, double> lb, ub, limit;
            internal Func<K1, K2, K3, K4, K5, string> name;
            internal Func<K1, K2, K3, K4, K5, ColumnType> type;
            internal Func<K1, K2, K3, K4, K5, bool> filter;

            internal Map5Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, IEnumerable<K5> iterable5)
            {
                this.iterable1 = iterable1;
                this.iterable2 = iterable2;
                this.iterable3 = iterable3;
                this.iterable4 = iterable4;
                this.iterable5 = iterable5;
            }

            /// <summary>Returns the keys of the first dimension.</summary>
            public IEnumerable<K1> GetIterable1() => iterable1;
            /// <summary>Returns the keys of the second dimension.</summary>
            public IEnumerable<K2> GetIterable2() => iterable2;
            /// <summary>Returns the keys of the third dimension.</summary>
            public IEnumerable<K3> GetIterable3() => iterable3;
            /// <summary>Returns the keys of the fourth dimension.</summary>
            public IEnumerable<K4> GetIterable4() => iterable4;
            /// <summary>Returns the keys of the fifth dimension.</summary>
            public IEnumerable<K5> GetIterable5() => iterable5;
            /// <summary>Returns the lower bound function; null means 0.</summary>
            public Func<K1, K2, K3, K4, K5, double> GetLB() => lb;
            /// <summary>Returns the upper bound function; null means +infinity.</summary>
            public Func<K1, K2, K3, K4, K5, double> GetUB() => ub;
            /// <summary>Returns the limit function; null means 0.</summary>
            public Func<K1, K2, K3, K4, K5, double> GetLimit() => limit;
            /// <summary>Returns the name function; null means no names.</summary>
            public Func<K1, K2, K3, K4, K5, string> GetName() => name;
            /// <summary>Returns the column type function; null means continuous.</summary>
            public new Func<K1, K2, K3, K4, K5, ColumnType> GetType() => type;
            /// <summary>Returns the key filter; null means that every key tuple gets a column.</summary>
            public Func<K1, K2, K3, K4, K5, bool> GetFilter() => filter;
        }

        /// <summary>Builder for a map of new columns with five keys, returned by <c>XPRSprob.AddColumns</c>.</summary>
        public sealed class ColumnMap5Builder<K1, K2, K3, K4, K5> : Map5Builder<K1, K2, K3, K4, K5>
        {
            private readonly XPRSprob prob;

            internal ColumnMap5Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, IEnumerable<K5> iterable5, XPRSprob prob) : base(iterable1, iterable2, iterable3, iterable4, iterable5)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public ColumnMap5Builder<K1, K2, K3, K4, K5> Lb(Func<K1, K2, K3, K4, K5, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public ColumnMap5Builder<K1, K2, K3, K4, K5> Ub(Func<K1, K2, K3, K4, K5, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public ColumnMap5Builder<K1, K2, K3, K4, K5> Limit(Func<K1, K2, K3, K4, K5, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public ColumnMap5Builder<K1, K2, K3, K4, K5> Named(Func<K1, K2, K3, K4, K5, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public ColumnMap5Builder<K1, K2, K3, K4, K5> Type(Func<K1, K2, K3, K4, K5, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new column.</summary>
            public ColumnMap5Builder<K1, K2, K3, K4, K5> Filter(Func<K1, K2, K3, K4, K5, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the columns and their indices and returns them by key.</summary>
            public HashMap5<K1, K2, K3, K4, K5, int> ToMap() => prob.BuildColumns(this);
        }

        /// <summary>Builder for a map of new variables with five keys, returned by <c>XpressProblem.AddVariables</c>.</summary>
        public sealed class VariableMap5Builder<K1, K2, K3, K4, K5> : Map5Builder<K1, K2, K3, K4, K5>
        {
            private readonly XpressProblem prob;

            internal VariableMap5Builder(IEnumerable<K1> iterable1, IEnumerable<K2> iterable2, IEnumerable<K3> iterable3, IEnumerable<K4> iterable4, IEnumerable<K5> iterable5, XpressProblem prob) : base(iterable1, iterable2, iterable3, iterable4, iterable5)
            {
                this.prob = prob;
            }

            /// <summary>Sets the lower bound function.</summary>
            public VariableMap5Builder<K1, K2, K3, K4, K5> Lb(Func<K1, K2, K3, K4, K5, double> lb) { this.lb = lb; return this; }
            /// <summary>Sets the upper bound function.</summary>
            public VariableMap5Builder<K1, K2, K3, K4, K5> Ub(Func<K1, K2, K3, K4, K5, double> ub) { this.ub = ub; return this; }
            /// <summary>Sets the limit function.</summary>
            public VariableMap5Builder<K1, K2, K3, K4, K5> Limit(Func<K1, K2, K3, K4, K5, double> limit) { this.limit = limit; return this; }
            /// <summary>Sets the name function.</summary>
            public VariableMap5Builder<K1, K2, K3, K4, K5> Named(Func<K1, K2, K3, K4, K5, string> name) { this.name = name; return this; }
            /// <summary>Sets the column type function.</summary>
            public VariableMap5Builder<K1, K2, K3, K4, K5> Type(Func<K1, K2, K3, K4, K5, ColumnType> type) { this.type = type; return this; }
            /// <summary>Sets the key filter: only key tuples for which it returns true get a new variable.</summary>
            public VariableMap5Builder<K1, K2, K3, K4, K5> Filter(Func<K1, K2, K3, K4, K5, bool> filter) { this.filter = filter; return this; }
            /// <summary>Creates the variables and returns them by key.</summary>
            public HashMap5<K1, K2, K3, K4, K5, Variable> ToMap() => prob.BuildVariables(this);
        }
    }
}
