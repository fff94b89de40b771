using System;

namespace Optimizer.Objects
{
    /// <summary>
    /// A branching object created by <see cref="XpressProblem.CreateBranchObject"/>.
    /// </summary>
    public class BranchObject : XPRSbranchobject
    {
        internal BranchObject(IntPtr ptr, XpressProblem prob) : base(ptr, true)
        {
        }
    }
}
