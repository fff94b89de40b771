using System;

namespace Optimizer
{
    /// <summary>
    ///  Communicates information about an indicator constraint.
    /// </summary>
    public sealed class IndicatorInfo
    {
        /// <summary>
        /// Indicator column
        /// </summary>
        public int indicator;
        /// <summary>
        /// Denotes whether the indicator is positive or negative
        /// </summary>
        public bool complemented;
        /// <summary>
        /// Row number of the associated indictor constraint
        /// </summary>
        public int row;
        /// <summary>
        /// Stores the values as given, with no check of the column or row.
        /// </summary>
        public IndicatorInfo(int indicator, Boolean complemented, int row)
        {
            this.indicator = indicator;
            this.complemented = complemented;
            this.row = row;
        }

        /// <summary>
        /// Allows tuple syntax such as var (indicator, complemented, row) = info; the out values
        /// follow field order.
        /// </summary>
        public void Deconstruct(out int indicator, out bool complemented, out int row)
        {
            indicator = this.indicator;
            complemented = this.complemented;
            row = this.row;
        }
    }
}
