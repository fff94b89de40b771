/*
 * Checks the MIP solution pool and the solution enumerator around XPRSprob solves. Attaching a
 * pool with ProbAttach before MipOptimize lets it gather the solutions found, and solutions can
 * also be loaded by hand and looked up by name. The enumerator runs the solve itself and calls a
 * handler for each solution and a diff callback for comparisons. Its solutions can afterwards be
 * listed in objective order.
 */
using System;
using System.Linq;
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
                // The all-zero point is loaded under the name mine, and its objective under MIP1
                // is 0 + 0 = 0.
                pool.LoadSol(out int id, new double[] { 0, 0 }, 2, "mine", out int renamed, out int dup);
                Assert.Equal(id, pool.FindSolByName("mine"));
                Assert.Equal(0, pool.GetDblAttribSol(id, 6500 /* SolPrb_Obj */));
            }
        }

        [Fact]
        public void EveryIncumbentEntersThePoolAndAGapStopIsOptimal()
        {
            using (XPRSprob prob = new XPRSprob())
            using (XPRSmipsolpool pool = new XPRSmipsolpool())
            {
                // 30 binaries, three rows <= 150, maximised: some incumbents come from GLPK's heuristics
                var r = new Random(1);
                // The fixed seed 1 makes the random costs and row coefficients the same on every
                // run.
                double[] obj = Enumerable.Range(0, 30).Select(_ => (double)r.Next(5, 40)).ToArray(), a = Enumerable.Range(0, 90).Select(_ => (double)r.Next(3, 30)).ToArray();
                // Column j starts at 3j and has one coefficient in each of the three rows (k % 3);
                // every column is bounded by 0 and 1.
                prob.LoadLP("pool", 30, 3, new[] { 'L', 'L', 'L' }, new double[] { 150, 150, 150 }, null, obj, Enumerable.Range(0, 31).Select(j => 3 * j).ToArray(),
                    null, Enumerable.Range(0, 90).Select(k => k % 3).ToArray(), a, new double[30], Enumerable.Repeat(1.0, 30).ToArray());
                prob.ChgObjSense(ObjSense.Maximize);
                prob.ChgColType(30, Enumerable.Range(0, 30).ToArray(), Enumerable.Repeat('B', 30).ToArray());
                pool.ProbAttach(prob);
                prob.MipOptimize();
                Assert.True(prob.MIPSols > 1);
                // Equality with MIPSols shows that every incumbent reached the pool, not just the
                // last one.
                Assert.Equal(prob.MIPSols, pool.Solutions);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                // max 3.01x + 2.003y, 2x + 2y <= 20001, x, y integer in [0, 10000]: MIPRELSTOP ends the search at 30100
                prob.LoadLP("gap", 2, 1, new[] { 'L' }, new double[] { 20001 }, null, new double[] { 3.01, 2.003 },
                    new[] { 0, 1, 2 }, null, new[] { 0, 0 }, new double[] { 2, 2 }, new double[] { 0, 0 }, new double[] { 10000, 10000 });
                prob.ChgObjSense(ObjSense.Maximize);
                prob.ChgColType(2, new[] { 0, 1 }, new[] { 'I', 'I' });
                prob.MipOptimize();
                // x = 10000 uses 20000 of the 20001, leaving y = 0 and 3.01 · 10000 = 30100. The
                // LP bound, with y = 0.5, is about 30101.0015, a relative gap near 3.3e-5, yet the
                // status is still Optimal.
                Assert.Equal(30100, prob.MIPObjVal, 6);
                Assert.Equal(MIPStatus.Optimal, prob.MIPStatus);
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
                // Three binaries with a sum of at most 2 give 1 + 3 + 3 = 7 feasible points.
                prob.ChgColType(3, new[] { 0, 1, 2 }, new[] { 'B', 'B', 'B' });
                int found = 0, diffs = 0;
                MipSolEnumHandlerCallback h = (MipSolEnumHandlerCallback)((XPRSmipsolenum e, XPRSprob p, XPRSmipsolpool m, object ctx, ref int nMax, double[] x,
                    int nCols, double obj, ref double modObj, ref bool reject, ref bool cutoff) => { found++; return 0; });
                mse.AddGetSolutionDiffCallback((XPRSmipsolenum e, object ctx, int nCols, int id1, int n1, double o1, double[] v1, int[] i1,
                    int id2, int n2, double o2, double[] v2, int[] i2, out double diff) => { diffs++; diff = 1; return 0; });
                int n = 10;
                // n goes in as a cap of 10 solutions and comes back as the number found.
                mse.Maxim(prob, pool, h, null, ref n);
                Assert.Equal(7, n);
                Assert.Equal(7, found);
                // 21 is the number of pairs among 7 solutions: 7 · 6 / 2.
                Assert.Equal(21, diffs);
                Assert.True(pool.Solutions >= 3);
                int[] ids = new int[4];
                // Ids are listed from position 1 in objective order. Positions 1 to 3 hold the
                // three solutions of value 2, and position 4 holds the first of value 1.
                mse.GetSolList(mse.Metric_MipObject, 1, 4, ids, out int nret, out int nsols);
                mse.GetSolMetric(ids[2], out int st, mse.Metric_MipObject, out double third);
                mse.GetSolMetric(ids[3], out st, mse.Metric_MipObject, out double fourth);
                Assert.Equal(2, third);
                Assert.Equal(1, fourth);
                // The enumeration leaves the problem with its single row.
                Assert.Equal(1, prob.Rows);
            }
        }
    }
}
