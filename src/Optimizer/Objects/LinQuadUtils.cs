/*
 * Static helpers that classify variables and variable pairs by whether they are the null variable,
 * so callers can tell constant, linear and quadratic keys apart and keep pairs in a fixed order.
 */
namespace Optimizer.Objects
{
    /// <summary>
    /// A collection of static methods for the internal use of this package.<br/>
    /// These methods are declared public, but should not be called outside.
    /// </summary>
    public sealed class LinQuadUtils
    {
        internal static Variable UnifyConstantKey(Variable v)
        {
            // The cast to object makes this a plain reference test, so a null reference becomes
            // the null-variable marker whatever == Variable may define.
            return ((object)v != null) ? v : XpressProblem.NULL_VARIABLE;
        }

        internal static bool IsVariablePairOrdered(Variable v1, Variable v2)
        {
            // Real variables sort before the null variable: (null, null) and (x, null) count as
            // ordered and (null, x) does not, while two real variables are ordered when the first
            // index is not larger, e.g. indices 3 and 5 give true, 5 and 3 false.
            if (XpressProblem.IsNullVariable(v1))
            {
                return XpressProblem.IsNullVariable(v2);
            }
            if (XpressProblem.IsNullVariable(v2))
            {
                return true;
            }
            if (v1.GetIndex() <= v2.GetIndex())
            {
                return true;
            }
            return false;
        }

        public static bool IsLinear(Variable v1, Variable v2)
        {
            bool v1Null = XpressProblem.IsNullVariable(v1);
            bool v2Null = XpressProblem.IsNullVariable(v2);
            // Linear means exactly one of the two is the null variable.
            return v1Null != v2Null;
        }

        public static bool IsConstant(Variable x)
        {
            return XpressProblem.IsNullVariable(x);
        }

        public static bool IsConstant(Variable v1, Variable v2)
        {
            return XpressProblem.IsNullVariable(v1) && XpressProblem.IsNullVariable(v2);
        }

        private static readonly QPair qConstantKey = new QPair(XpressProblem.NULL_VARIABLE, XpressProblem.NULL_VARIABLE);

        internal static QPair GetQConstantKey()
        {
            return qConstantKey;
        }
    }
}
