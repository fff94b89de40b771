using System;
using Optimizer;
using Xunit;

namespace xprsdn.Tests
{
    public class PoolTests : WithOptimizer
    {
        [Fact]
        public void PoolCollectsMipSolutionsAndLoadedOnes()
        {
            using (XPRSprob prob = MIP1())
            using (XPRSmipsolpool pool = new XPRSmipsolpool())
            {
                pool.ProbAttach(prob);
                prob.MipOptimize();
                Assert.True(pool.Solutions >= 1);
                pool.LoadSol(out int id, new double[] { 0, 0 }, 2, "mine", out int renamed, out int dup);
                Assert.Equal(id, pool.FindSolByName("mine"));
                Assert.Equal(0, pool.GetDblAttribSol(id, 6500 /* SolPrb_Obj */));
            }
        }

        [Fact]
        public void EnumeratorFindsTheBestSolutionsFirst()
        {
            using (XPRSprob prob = new XPRSprob())
            using (XPRSmipsolpool pool = new XPRSmipsolpool())
            using (XPRSmipsolenum mse = new XPRSmipsolenum())
            {
                // binary max x1 + x2 + x3 s.t. x1 + x2 + x3 <= 2: three solutions of 2, three of 1, one of 0
                prob.LoadLP("bin3", 3, 1, new[] { 'L' }, new double[] { 2 }, null, new double[] { 1, 1, 1 },
                    new[] { 0, 1, 2, 3 }, null, new[] { 0, 0, 0 }, new double[] { 1, 1, 1 }, new double[] { 0, 0, 0 },
                    new double[] { 1, 1, 1 });
                prob.ChgColType(3, new[] { 0, 1, 2 }, new[] { 'B', 'B', 'B' });
                int found = 0, diffs = 0;
                MipSolEnumHandlerCallback h = (MipSolEnumHandlerCallback)((XPRSmipsolenum e, XPRSprob p, XPRSmipsolpool m, object ctx, ref int nMax, double[] x,
                    int nCols, double obj, ref double modObj, ref bool reject, ref bool cutoff) => { found++; return 0; });
                mse.AddGetSolutionDiffCallback((XPRSmipsolenum e, object ctx, int nCols, int id1, int n1, double o1, double[] v1, int[] i1,
                    int id2, int n2, double o2, double[] v2, int[] i2, out double diff) => { diffs++; diff = 1; return 0; });
                int n = 10;
                mse.Maxim(prob, pool, h, null, ref n);
                Assert.Equal(7, n);
                Assert.Equal(7, found);
                Assert.Equal(21, diffs);
                Assert.True(pool.Solutions >= 3);
                int[] ids = new int[4];
                mse.GetSolList(mse.Metric_MipObject, 1, 4, ids, out int nret, out int nsols);
                mse.GetSolMetric(ids[2], out int st, mse.Metric_MipObject, out double third);
                mse.GetSolMetric(ids[3], out st, mse.Metric_MipObject, out double fourth);
                Assert.Equal(2, third);
                Assert.Equal(1, fourth);
                Assert.Equal(1, prob.Rows);
            }
        }
    }
}
