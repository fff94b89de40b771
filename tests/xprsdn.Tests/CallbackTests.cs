using System;
using System.Collections.Generic;
using System.IO;
using Optimizer;
using Xunit;

namespace xprsdn.Tests
{
    public class CallbackTests : WithOptimizer
    {
        [Fact]
        public void ObjectivesAreSolvedByPriority()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // x, y in [0,1], x + y <= 1; max x (priority 2), then max y (priority 1)
                prob.LoadLP("mo", 2, 1, new[] { 'L' }, new double[] { 1 }, null, new double[] { 1, 0 },
                    new[] { 0, 1, 2 }, null, new[] { 0, 0 }, new double[] { 1, 1 }, new double[] { 0, 0 }, new double[] { 1, 1 });
                prob.ChgObjSense(ObjSense.Maximize);
                prob.SetObjIntControl(0, ObjControl.Priority, 2);
                prob.AddObj(1, new[] { 1 }, new double[] { 1 }, 1, 1.0);
                int levels = 0;
                prob.AddBeforeObjectiveCallback((p, d) => levels++);
                prob.LpOptimize();
                Assert.Equal(2, prob.Objectives);
                Assert.Equal(2, prob.SolvedObjs);
                Assert.Equal(2, levels);
                Assert.Equal(new double[] { 1, 0 }, prob.GetSolution());
                Assert.Equal(1, prob.GetObjDblAttrib(0, (int)XPRSattribute.LPObjVal), 6);
                Assert.Equal(0, prob.CalcObjN(1, prob.GetSolution()), 6);
            }
        }
    }
}
