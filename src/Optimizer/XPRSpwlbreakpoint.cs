using System;
using System.Collections.Generic;
using System.Linq;
using Optimizer.Objects;

namespace Optimizer
{
    /// <summary>
    ///  Represents a breakpoint in a 2D PWL function.
    /// </summary>
    public sealed class PwlBreakpoint : IComparable<PwlBreakpoint>, IEquatable<PwlBreakpoint>
    {
        private Double x;
        /**
         *  X-coordinate of breakpoint
         */
        public Double X { get { return x; } set { x = value; } }

        private Double y;
        /**
         *  Y-coordinate of breakpoint
         */
        public Double Y { get { return y; } set { y = value; } }

        /**
         * Constructs a 2D PWL breakpoint at (0,0).
         */
        public PwlBreakpoint() : this(0.0, 0.0) { }
        /**
         *  Constructs a 2D PWL breakpoint at (<var>x</var>, <var>y</var>).
         *  \param x x-coordinate of the breakpoint
         *  \param y y-coordinate of the breakpoint
         */
        public PwlBreakpoint(Double x, Double y)
        {
            this.x = x;
            this.y = y;
        }

        public bool Equals(PwlBreakpoint other)
        {
            // Exact floating-point comparison, so 0.0 and -0.0 are equal and a NaN coordinate is
            // never equal, even to itself.
            return this.X == other.X && this.Y == other.Y;
        }

        /// <summary>
        /// Orders by X first, then Y. A NaN coordinate makes both tests false and ranks equal to
        /// any value.
        /// </summary>
        public int CompareTo(PwlBreakpoint other)
        {
            if (this.X < other.X)
                return -1;
            if (this.X > other.X)
                return 1;
            if (this.Y < other.Y)
                return -1;
            if (this.Y > other.Y)
                return 1;
            return 0;
        }

        public override bool Equals(Object other)
        {
            if (other == null)
                return false;

            // Only PwlBreakpoint instances can be equal. Any other type returns false.
            if (!(other is PwlBreakpoint))
                return false;

            return this.Equals((PwlBreakpoint)other);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes both coordinates so points that are equal under Equals share a hash
                // input.
                return InternalUtils.CombineHash(
                       X,
                       Y);
            }
        }

        public void Deconstruct(out double x, out double y)
        {
            x = this.X;
            y = this.Y;
        }

        private static double[][] Convert(IEnumerable<PwlBreakpoint> breakpoints, int sizeHint)
        {
            // A non-negative hint must match the number of elements, since the arrays are
            // allocated at that exact size.
            if (sizeHint >= 0)
            {
                // Row 0 collects x values and row 1 y values, in enumeration order.
                var result = new[] { new double[sizeHint], new double[sizeHint] };

                int i = 0;
                foreach (var bp in breakpoints)
                {
                    result[0][i] = bp.X;
                    result[1][i] = bp.Y;
                    ++i;
                }

                return result;
            }
            else
            {
                var xval = new List<double>();
                var yval = new List<double>();

                foreach (var bp in breakpoints)
                {
                    xval.Add(bp.X);
                    yval.Add(bp.Y);
                }

                return new[] { xval.ToArray(), yval.ToArray() };
            }
        }

        /// <summary>
        ///  Converts an IEnumerable of <see cref="PwlBreakpoint"/> to an array of two 1D arrays.
        /// </summary>
        /// <param name="breakpoints">IEnumerable of <see cref="PwlBreakpoint"/>s</param>
        /// <returns>Array of two 1D arrays of doubles: xval and yval</returns>
        public static double[][] Convert(IEnumerable<PwlBreakpoint> breakpoints)
        {
            // Enumerates breakpoints once in either branch, so single-pass sequences are fine.
            return Convert(breakpoints, Utils.SizeHint(breakpoints));
        }

        /**
         *  Convert a linear constraint in two arrays (xval and yval) to an array of <see cref="Optimizer.PwlBreakpoint"/>'s.
         *  \param xval array of x-coordinates
         *  \param yval array of y-coordinates
         *  \return array of <see cref="Optimizer.PwlBreakpoint"/>'s
         */
        public static PwlBreakpoint[] Convert(double[] xval, double[] yval)
        {
            // Pairs are matched by index, so the arrays must have the same length. Empty arrays
            // give an empty result.
            if(xval.Length != yval.Length)
                throw new ArgumentException("xval and yval have different length");

            PwlBreakpoint[] pwlpoints = new PwlBreakpoint[xval.Length];
            for(int i = 0; i < xval.Length; ++i)
                pwlpoints[i] = new PwlBreakpoint(xval[i], yval[i]);

            return pwlpoints;
        }
    }
}
