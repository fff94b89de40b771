using System;
using Optimizer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace xprsdn.Tests
{
    /// <summary>
    /// Initialises the optimizer for each test and frees it afterwards; builds the reference models.
    /// </summary>
    public abstract class WithOptimizer : IDisposable
    {
        /// <summary>
        /// Each test's constructor pairs one Init with the Free in Dispose. Test parallelization is
        /// disabled for the assembly, so these pairs do not interleave across tests.
        /// </summary>
        protected WithOptimizer()
        {
            XPRS.Init();
        }

        public void Dispose()
        {
            XPRS.Free();
        }

        /// <summary>LP1: max x + y s.t. x + 2y &lt;= 4, x, y &gt;= 0; optimum x = 4, y = 0, objective 4.</summary>
        protected static XPRSprob LP1()
        {
            XPRSprob prob = new XPRSprob();
            // Column starts {0, 1, 2} give each column one nonzero, and both lie in row 0 (indices
            // {0, 0}). With coefficients 1 and 2 the row reads x + 2y <= 4.
            prob.LoadLP("lp1", 2, 1, new[] { 'L' }, new double[] { 4 }, null, new double[] { 1, 1 },
                new[] { 0, 1, 2 }, null, new[] { 0, 0 }, new double[] { 1, 2 }, new double[] { 0, 0 },
                new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
            prob.ChgObjSense(ObjSense.Maximize);
            return prob;
        }

        /// <summary>MIP1: max x + y s.t. 2x + 2y &lt;= 5, x, y integer &gt;= 0; LP optimum 2.5, MIP optimum 2.</summary>
        protected static XPRSprob MIP1()
        {
            XPRSprob prob = new XPRSprob();
            prob.LoadLP("mip1", 2, 1, new[] { 'L' }, new double[] { 5 }, null, new double[] { 1, 1 },
                new[] { 0, 1, 2 }, null, new[] { 0, 0 }, new double[] { 2, 2 }, new double[] { 0, 0 },
                new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
            prob.ChgObjSense(ObjSense.Maximize);
            // Typing both columns 'I' turns the model into a MIP. The relaxation reaches x + y =
            // 2.5, while integer points reach only 2.
            prob.ChgColType(2, new[] { 0, 1 }, new[] { 'I', 'I' });
            return prob;
        }
    }
}
