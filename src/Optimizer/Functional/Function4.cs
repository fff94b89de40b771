/*
 * A delegate type taking four independently typed arguments and returning TResult.
 */
namespace Optimizer.Functional
{
    public delegate TResult Function4<T1, T2, T3, T4, TResult>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);
}
