using System.Collections;
using System.Collections.Generic;

namespace Optimizer.Objects
{
    /// <summary>
    /// An internal view of a quadratic expression's terms.
    /// </summary>
    public abstract class QuadView : IEnumerable<QuadCoef>
    {
        /// <summary>
        /// Returns an iterator over its coefficients.
        /// </summary>
        /// <returns></returns>
        public abstract IEnumerator<QuadCoef> GetEnumerator();

        /// <summary>
        /// Non-generic enumeration forwards to the generic enumerator, so both walk the same terms.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
