/*
 * A void delegate type taking four arguments of independently chosen types.
 */
namespace Optimizer.Functional
{
    public delegate void Action4<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);
}
