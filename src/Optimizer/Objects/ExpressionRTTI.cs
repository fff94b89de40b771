/*
 * Lists expression kinds, each pinned to an explicit integer code running from 0 through 11
 * without gaps.
 */
namespace Optimizer.Objects
{
    public enum ExpressionRTTI
    {
        Constant = 0,
        Variable = 1,
        LinTerm = 2,
        QuadTerm = 3,
        LinExpression = 4,
        QuadExpression = 5,
        Formula = 6,
        Sum = 7,
        MetaBinary = 8,
        BinaryMin = 9,
        BinaryMax = 10,
        MetaAbs = 11
    }
}
