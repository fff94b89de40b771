/*
 * Solution flags stored as distinct bits, so the Flags attribute lets both combine into 3.
 */
using System;

namespace Optimizer
{
    [Flags]
    public enum XPRSmipsolpool_soln_flags : uint
    {
        IsUserSolution = 1,
        IsReprocessedUserSolution = 2,
    }
}
