/*
 * Gives six token-type values from Constants internal names, reachable within the assembly through
 * XPRSprob.
 */
namespace Optimizer {
  public partial class XPRSprob {
    internal static class XPRSTokenType {
      internal const int NUMBER = Constants.TOK_CON;
      internal const int VARIABLE = Constants.TOK_COL;
      internal const int OPERATOR = Constants.TOK_OP;
      internal const int DELIMITER = Constants.TOK_DEL;
      internal const int START = Constants.TOK_RB;
      internal const int END = Constants.TOK_IFUN;
    }
  }
}
