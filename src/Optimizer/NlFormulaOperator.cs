/*
 * Gives formula operator names to two existing token constants from Constants.
 */
namespace Optimizer
{
    internal enum NlFormulaOperator
    {
        END_EXPRESSION = Constants.TOK_EOF,
        ADD = Constants.TOK_IFUN
    }
}
