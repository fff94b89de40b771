/*
 * Defines a callback signature that receives a problem, a context object, and solution, slack,
 * dual and reduced-cost arrays.
 */
using System;

namespace Optimizer
{
    /// <summary>
    /// Handlers must assign status and ifbasisloaded before returning, because C# requires every
    /// out parameter to be set.
    /// </summary>
    internal delegate int SolveNodeCallback(
        XPRSprob prob, 
        Object vContext, 
        out int status, 
        out int ifbasisloaded, 
        double[] solution, 
        double[] slacks, 
        double[] duals, 
        double[] reducedcosts, 
        int IfHeuristic);
}
