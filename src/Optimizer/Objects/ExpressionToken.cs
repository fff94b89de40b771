/*
 * Gives names to the Constants token codes of formula tokens: the token kind, a sub-code, and the
 * built-in functions.
 */
namespace Optimizer.Objects
{
    internal enum ExpressionToken
    {
        Terminator = Constants.TOK_EOF,
        Number = Constants.TOK_CON,
        ColReference = Constants.TOK_COL,
        FunctionCall = Constants.TOK_FUN,
        InternalFunction = Constants.TOK_IFUN,
        LeftBracket = Constants.TOK_LB,
        /// <summary>
        /// Delimiter takes the right-bracket code, while SpecialDelimiter takes the delimiter code.
        /// </summary>
        Delimiter = Constants.TOK_RB,
        SpecialDelimiter = Constants.TOK_DEL,
        Operator = Constants.TOK_OP
    }

    /// <summary>
    /// Holds operator codes, comma and colon delimiter codes, and the piecewise-linear function
    /// code in one enum.
    /// </summary>
    internal enum ExpressionTokenSub
    {
        uminus = Constants.OP_UMINUS,
        exponent = Constants.OP_EXPONENT,
        multiply = Constants.OP_MULTIPLY,
        divide = Constants.OP_DIVIDE,
        add = Constants.OP_PLUS,
        subtract = Constants.OP_MINUS,
        normal = Constants.DEL_COMMA,
        extended = Constants.DEL_COLON,
        pwl = Constants.IFUN_PWL
    }

    /// <summary>
    /// Codes for the built-in functions; pwl also appears in ExpressionTokenSub with the same
    /// constant.
    /// </summary>
    internal enum InternalToken
    {
        log10 = Constants.IFUN_LOG10,
        ln = Constants.IFUN_LN,
        exp = Constants.IFUN_EXP,
        abs = Constants.IFUN_ABS,
        sqrt = Constants.IFUN_SQRT,
        sin = Constants.IFUN_SIN,
        cos = Constants.IFUN_COS,
        tan = Constants.IFUN_TAN,
        arcsin = Constants.IFUN_ARCSIN,
        arccos = Constants.IFUN_ARCCOS,
        arctan = Constants.IFUN_ARCTAN,
        min = Constants.IFUN_MIN,
        max = Constants.IFUN_MAX,
        pwl = Constants.IFUN_PWL,
        sum = Constants.IFUN_SUM,
        prod = Constants.IFUN_PROD,
        sign = Constants.IFUN_SIGN
    }
}
