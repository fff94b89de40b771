/*
 * Receives typed numeric tokens; AddToken returns an extractor, so calls can be chained.
 */
namespace Optimizer.Objects
{
    public interface IPostfixExtractor
    {
        IPostfixExtractor AddToken(int type, double value);

        int DereferenceVariable(Variable x);

        void StartExpression();

        void EndExpression();
    }
}
