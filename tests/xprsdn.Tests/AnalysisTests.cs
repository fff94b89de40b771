/*
 * Exercises the solver's analysis tools through XPRSprob on small hand-built LPs. It covers basis
 * reload, sensitivity ranges, irreducible infeasible subsets, infeasibility repair, simplex tools,
 * presolve callbacks, save and restore, solution files and call recording. Models come from LP1 in
 * WithOptimizer, from Infeasible and ModelA, or are loaded inline by LoadLP column-wise, where
 * column j's nonzeros run from start[j] to start[j+1] in rowind and rowcoef. File-based tests work
 * in a fresh temporary directory that they delete at the end.
 */
using System;
using System.IO;
using Optimizer;
using Xunit;

namespace xprsdn.Tests
{
    public class AnalysisTests : WithOptimizer
    {
        /// <summary>Rows x &gt;= 2 and x &lt;= 1, x &gt;= 0: infeasible.</summary>
        private static XPRSprob Infeasible()
        {
            XPRSprob prob = new XPRSprob();
            // Column 0 has coefficient 1 in both rows, so row 0 asks x >= 2 while row 1 asks x <=
            // 1.
            prob.LoadLP("iis", 1, 2, new[] { 'G', 'L' }, new double[] { 2, 1 }, null, new double[] { 1 },
                new[] { 0, 2 }, null, new[] { 0, 1 }, new double[] { 1, 1 }, new double[] { 0 },
                new[] { XPRS.PLUSINFINITY });
            return prob;
        }

        /// <summary>Model A, solved: min -3x - 2y s.t. x + y &lt;= 4, x + 3y &lt;= 7, 0 &lt;= x &lt;= 3, y &gt;= 0; x = 3 at its bound, y = 1.</summary>
        private static XPRSprob ModelA()
        {
            XPRSprob prob = new XPRSprob();
            // By hand: x takes its bound 3, then row 0 caps y at 4 - 3 = 1 before row 1 would (y
            // <= 4/3), giving objective -11.
            prob.LoadLP("a", 2, 2, new[] { 'L', 'L' }, new double[] { 4, 7 }, null, new double[] { -3, -2 }, new[] { 0, 2, 4 }, null,
                new[] { 0, 1, 0, 1 }, new double[] { 1, 1, 1, 3 }, new double[] { 0, 0 }, new[] { 3, XPRS.PLUSINFINITY });
            prob.LpOptimize();
            return prob;
        }

        [Fact]
        public void OptimalBasisReloadedSolvesWithoutIterations()
        {
            // Sizes follow LP1's shape of one row and two columns; the arrays keep the basis after
            // that problem is disposed.
            int[] rowstat = new int[1], colstat = new int[2];
            using (XPRSprob prob = LP1())
            {
                prob.LpOptimize();
                prob.GetBasis(rowstat, colstat);
            }
            // 1 marks column 0 basic and 0 leaves column 1 at its lower bound, matching the
            // optimum (4, 0).
            Assert.Equal(new[] { 1, 0 }, colstat);
            using (XPRSprob prob = LP1())
            {
                // Starting the fresh copy from the optimal basis means the simplex needs no
                // iterations.
                prob.LoadBasis(rowstat, colstat);
                prob.LpOptimize();
                Assert.Equal(0, prob.SimplexIter);
                Assert.Equal(4, prob.LPObjVal, 6);
            }
        }

        [Fact]
        public void ObjectiveRangeOfBasicColumn()
        {
            using (XPRSprob prob = LP1())
            {
                prob.LpOptimize();
                double[] lower = new double[1], upper = new double[1];
                // Column 0 is basic, and its cost may fall to 0.5 or rise without limit while the
                // current basis stays optimal.
                prob.ObjSA(1, new[] { 0 }, lower, upper);
                Assert.Equal(0.5, lower[0], 6);
                Assert.True(upper[0] >= XPRS.PLUSINFINITY);
            }
        }

        [Fact]
        public void RangesOfNonbasicColumnAndBasicEqualityRow()
        {
            double[] lower = new double[2], upper = new double[2];
            using (XPRSprob prob = ModelA())
            {
                // x sits at its upper bound, so lowering its cost -3 changes nothing; raising it
                // past -2, y's cost, makes trading x for y along x + y <= 4 profitable.
                prob.ObjSA(1, new[] { 0 }, lower, upper);
                Assert.True(lower[0] <= XPRS.MINUSINFINITY);
                Assert.Equal(-2, upper[0], 6);
                string alter = Path.GetTempFileName();
                // The RHS section names rows R1 and R2; the assert after GetRHS expects these to
                // be rows 0 and 1, with lower reused as the buffer.
                File.WriteAllText(alter, "RHS\n    RHS R1 5 R2 6\n");
#pragma warning disable CS0618 // Alter is obsolete
                prob.Alter(alter);
#pragma warning restore CS0618
                File.Delete(alter);
                prob.GetRHS(lower, 0, 1);
                Assert.Equal(new double[] { 5, 6 }, lower);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                // min x s.t. x + y = 2, 2x + 2y = 4: the first row is basic
                prob.LoadLP("e", 2, 2, new[] { 'E', 'E' }, new double[] { 2, 4 }, null, new double[] { 1, 0 }, new[] { 0, 2, 4 }, null,
                    new[] { 0, 1, 0, 1 }, new double[] { 1, 2, 1, 2 }, new double[] { 0, 0 }, new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
                prob.LpOptimize();
                // The second row doubles the first, so any other right-hand side for row 0 makes
                // the pair inconsistent and the range collapses to [2, 2].
                prob.RhsSA(1, new[] { 0 }, lower, upper);
                Assert.Equal(2, lower[0], 6);
                Assert.Equal(2, upper[0], 6);
            }
        }

        [Fact]
        public void InfeasibleRowsFormOneIIS()
        {
            using (XPRSprob prob = Infeasible())
            {
                prob.LpOptimize();
                Assert.Equal(LPStatus.Infeasible, prob.LPStatus);
                // Neither row conflicts alone, so the single IIS must hold rows 0 and 1.
                Assert.Equal(0, prob.FirstIIS(1));
                Assert.Equal(1, prob.NumIIS);
                var iis = prob.GetIISData(1);
                Assert.Equal(new[] { 0, 1 }, iis.rowind);
            }
        }

        [Fact]
        public void RepairInfeasRelaxesByTheLeastViolation()
        {
            using (XPRSprob prob = Infeasible())
            {
                // Every x in [1, 2] violates the rows by (2 - x) + (x - 1) = 1, so x is checked
                // only against that interval and that sum.
                Assert.Equal(0, prob.RepairInfeas('c', 'o', ' ', 1, 1, 0, 0, 0));
                double x = prob.GetSolution()[0];
                Assert.InRange(x, 1 - 1e-6, 2 + 1e-6);
                Assert.Equal(1, Math.Max(0, 2 - x) + Math.Max(0, x - 1), 6);
            }
        }

        [Fact]
        public void RepairMaximisesInPhaseTwoAndTakesNegativePreferencesAsQuadratic()
        {
            foreach (double pref in new double[] { 1, -1 })
                using (XPRSprob prob = new XPRSprob())
                {
                    // min x s.t. x + y >= 5, x <= 1, y <= 2: least total violation 2 for x in [1, 3]; least squares at x = 5/3, y = 8/3
                    prob.LoadLP("c", 2, 3, new[] { 'G', 'L', 'L' }, new double[] { 5, 1, 2 }, null, new double[] { 1, 0 }, new[] { 0, 2, 4 }, null,
                        new[] { 0, 1, 0, 2 }, new double[] { 1, 1, 1, 1 }, new double[] { 0, 0 }, new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
                    // The two row-sized arrays get the preference; the two column-sized arrays are
                    // zeros.
                    double[] p = { pref, pref, pref };
                    Assert.Equal(0, prob.RepairWeightedInfeas(p, p, new double[2], new double[2], pref > 0 ? 'x' : 'f', 0, ""));
                    // Linear case: phase two pushes x to 3, all violation on x <= 1. Quadratic
                    // case: the needed relaxation 2 splits as 2/3 per row, giving x = 1 + 2/3 and
                    // y = 2 + 2/3.
                    Assert.Equal(pref > 0 ? 3 : 5.0 / 3, prob.GetSolution()[0], 6);
                    Assert.Equal(pref > 0 ? 2 : 8.0 / 3, prob.GetSolution()[1], 6);
                }
        }

        [Fact]
        public void SimplexToolsUseTheOptimalBasis()
        {
            using (XPRSprob prob = LP1())
            {
                prob.LpOptimize();
                double[] v = { 1 };
                // Both transforms return the unit vector unchanged in LP1's one-row basis.
                prob.BTran(v);
                Assert.Equal(1, v[0], 9);
                v[0] = 1;
                prob.FTran(v);
                Assert.Equal(1, v[0], 9);
#pragma warning disable CS0618 // BasisCondition is obsolete
                // A condition number is never below 1, hence the lower-bound check.
                prob.BasisCondition(out double cond, out double scaled);
#pragma warning restore CS0618
                Assert.True(cond >= 1);
            }
            using (XPRSprob prob = ModelA())
            {
                Assert.Equal(11, prob.BasisStability(0, 2, 0), 6);
                double[] x = new double[4];
                prob.GetPivots(2, new int[4], x, out double obj, out int npiv, 4);
                Assert.Equal(1, npiv);
                Assert.Equal(new[] { 0, 0, 2.5, 1.5 }, x);
            }
        }

        [Fact]
        public void PresolveCallbackSeesTheIdentityMapping()
        {
            int calls = 0;
            int[] rowmap = new int[1], colmap = new int[2];
            double[] prex = new double[2];
            using (XPRSprob prob = new XPRSprob())
            {
                // min y s.t. x + y >= 3, x fixed at 1, y free
                prob.LoadLP("pre", 2, 1, new[] { 'G' }, new double[] { 3 }, null, new double[] { 0, 1 },
                    new[] { 0, 1, 2 }, null, new[] { 0, 0 }, new double[] { 1, 1 },
                    new double[] { 1, XPRS.MINUSINFINITY }, new double[] { 1, XPRS.PLUSINFINITY });
                // The callback fills arrays captured from outside, so the asserts after the using
                // block read what it saw.
                prob.AddPresolveCallback((p, data) =>
                {
                    calls++;
                    p.GetPresolveMap(rowmap, colmap);
                    // Mapping the original solution (1, 2) into the presolved space leaves it
                    // unchanged, as the identity column map predicts.
                    p.PresolveSol(new double[] { 1, 2 }, prex);
                });
                prob.LpOptimize();
                // With x fixed at 1, x + y >= 3 forces y >= 2.
                Assert.Equal(2, prob.LPObjVal, 6);
            }
            Assert.Equal(1, calls);
            Assert.Equal(new[] { 0, 1 }, colmap);
            Assert.Equal(new double[] { 1, 2 }, prex);
        }

        [Fact]
        public void SavedProblemIsRestoredWithItsSolution()
        {
            string dir = Directory.CreateTempSubdirectory("xprsdn").FullName;
            string snap = Path.Combine(dir, "snap");
            using (XPRSprob prob = LP1())
            {
                prob.LpOptimize();
                // Restore in a new problem must bring back the two columns and the solution (4,
                // 0).
                prob.SaveAs(snap);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                prob.Restore(snap);
                Assert.Equal(2, prob.Cols);
                Assert.Equal(new double[] { 4, 0 }, prob.GetSolution());
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SavedProblemIsRestoredWithItsSet()
        {
            string dir = Directory.CreateTempSubdirectory("xprsdn").FullName;
            string snap = Path.Combine(dir, "sos");
            using (XPRSprob prob = new XPRSprob())
            {
                // max x + y s.t. x + y <= 3, x, y in [0, 2], SOS1 {x, y}: MIP optimum 2
                prob.LoadLP("sos", 2, 1, new[] { 'L' }, new double[] { 3 }, null, new double[] { 1, 1 }, new[] { 0, 1, 2 }, null,
                    new[] { 0, 0 }, new double[] { 1, 1 }, new double[] { 0, 0 }, new double[] { 2, 2 });
                prob.ChgObjSense(ObjSense.Maximize);
                // SOS1 lets at most one of x, y be nonzero, so the MIP optimum is 2 rather than
                // the LP's 3.
                prob.AddSet(SetType.SOS1, new[] { 0, 1 }, new double[] { 1, 2 }, "sos");
                prob.SaveAs(snap);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                prob.Restore(snap);
                Assert.Equal(1, prob.Sets);
                prob.MipOptimize();
                Assert.Equal(2, prob.MIPObjVal, 6);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SlxSolutionIsWrittenAndReadBack()
        {
            string dir = Directory.CreateTempSubdirectory("xprsdn").FullName;
            string file = Path.Combine(dir, "lp1.slx");
            using (XPRSprob prob = LP1())
            {
                prob.LpOptimize();
                prob.WriteSlxSol(file);
            }
            using (XPRSprob prob = LP1())
            {
                // This copy of LP1 is unsolved, so (4, 0) can only come from the file.
                prob.ReadSlxSol(file);
                Assert.Equal(new double[] { 4, 0 }, prob.GetSolution());
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void RecordingHoldsTheCallsMade()
        {
            string dir = Directory.CreateTempSubdirectory("xprsdn").FullName;
            string file = Path.Combine(dir, "rec.xr");
            // The problem created and disposed between StartRecord and StopRecord should leave its
            // create and destroy calls in the file.
            XPRS.StartRecord(file);
            using (new XPRSprob()) { }
            XPRS.StopRecord();
            string text = File.ReadAllText(file);
            Assert.Contains("XPRScreateprob", text);
            Assert.Contains("XPRSdestroyprob", text);
            // A path inside missing directories cannot be opened, so StartRecord must throw.
            Assert.Throws<XPRSException>(() => XPRS.StartRecord(Path.Combine(dir, "no", "such", "rec.xr")));
            Directory.Delete(dir, true);
        }
    }
}
