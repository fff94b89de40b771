using System.Collections;
using System.Collections.Generic;

namespace Optimizer.Objects
{
    /// <summary>
    /// An internal view of a linear expression's terms.
    /// </summary>
    public abstract class LinearView : IEnumerable<LinCoef>
    {
        /// <summary>
        /// Returns an iterator over its coefficients.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerator<LinCoef> GetEnumerator();

        /// <summary>
        /// The non-generic enumerator forwards to the typed one, so both walk the same
        /// coefficients.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
