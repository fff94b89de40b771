/*
 * Tests how MIP entities behave in a solve: SOS sets, semi-continuous and partial-integer columns,
 * indicator rows, general and piecewise-linear constraints, branching directives and cuts. Both
 * the XPRSprob calls and the XpressProblem object API are covered. Most tests build a two-column,
 * one-row model with Model, turn columns into entities, solve, and compare optima or solution
 * values with the ones worked out in the comments. Models with a semi-continuous column or an
 * indicator row over an infinite bound are expected to raise an XPRSException that names the item.
 */
using System;
using System.IO;
using Optimizer;
using Optimizer.Objects;
using Xunit;

namespace xprsdn.Tests
{
    public class EntityTests : WithOptimizer
    {
        /// <summary>Two columns in [0, ub], objective coefficients c, one row of the given type.</summary>
        private static XPRSprob Model(double[] c, double ub, char rowtype, double rhs, double[] row)
        {
            // Each column j has one nonzero, row[j], in row 0 (column starts 0, 1, 2), bounds [0,
            // ub] and objective coefficient c[j]. The caller owns and disposes the returned
            // problem.
            XPRSprob prob = new XPRSprob();
            prob.LoadLP("m", 2, 1, new[] { rowtype }, new[] { rhs }, null, c, new[] { 0, 1, 2 }, null,
                new[] { 0, 0 }, row, new double[] { 0, 0 }, new[] { ub, ub });
            return prob;
        }

        [Fact]
        public void SosAndSemiContinuousColumnsAreSolvedAsGiven()
        {
            // Max x + 2y with x + y <= 4 and both in [0, 3]. SOS1 allows only one nonzero, so y =
            // 3 (objective 6) beats x = 3 (objective 3).
            using (XPRSprob prob = Model(new double[] { 1, 2 }, 3, 'L', 4, new double[] { 1, 1 }))
            {
                prob.ChgObjSense(ObjSense.Maximize);
                prob.AddSet(SetType.SOS1, new[] { 0, 1 }, new double[] { 1, 2 }, "sos");
                prob.MipOptimize();
                Assert.Equal(6, prob.MIPObjVal, 6);
                Assert.Equal(0, prob.GetSolution()[0], 6);
                // The set's column indices are read back in the order they were given.
                Assert.Equal(new[] { 0, 1 }, prob.GetMIPEntities().setind);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                // One column x in [0, 5], one row x >= 1, and min x.
                prob.LoadLP("sc", 1, 1, new[] { 'G' }, new double[] { 1 }, null, new double[] { 1 }, new[] { 0, 1 }, null,
                    new[] { 0 }, new double[] { 1 }, new double[] { 0 }, new double[] { 5 });
                prob.ChgColType(1, new[] { 0 }, new[] { 'S' });
                // With limit 2, the semi-continuous x is either 0 or in [2, 5]; x >= 1 rules out
                // 0, so x = 2.
                prob.ChgGlbLimit(1, new[] { 0 }, new double[] { 2 });
                prob.MipOptimize();
                Assert.Equal(2, prob.GetSolution()[0], 6);
                Assert.Equal('S', prob.GetColType(0));
                // Fixing the entities and re-solving as an LP must keep x at 2.
                prob.FixMIPEntities(0);
                prob.LpOptimize();
                Assert.Equal(2, prob.GetSolution()[0], 6);
            }
        }

        [Fact]
        public void IndicatorOnSemiContinuousCallbackManagedCutAndFixedPartialIntegerGiveTheirOptima()
        {
            // b binary, x semi-continuous in [2, 10]; -x <= -5 holds only when b = 1; min x
            using (XPRSprob prob = Model(new double[] { 0, 1 }, 10, 'L', -5, new double[] { 0, -1 }))
            {
                // Column 0 becomes binary b and column 1 semi-continuous x, whose bounds are then
                // set to [2, 10].
                prob.ChgColType(2, new[] { 0, 1 }, new[] { 'B', 'S' });
                prob.ChgBounds(1, 2, 10);
                // Row 0 is tied to column 0 so that it is enforced only when b = 1. Choosing b = 0
                // frees x to be 0, which gives the objective 0.
                prob.SetIndicators(1, new[] { 0 }, new[] { 0 }, new[] { 1 });
                prob.MipOptimize();
                Assert.Equal(0, prob.MIPObjVal, 6);
            }
            // Max x + y over integers in [0, 10] with only x + y <= 15.5 would give 15.
            using (XPRSprob prob = Model(new double[] { 1, 1 }, 10, 'L', 15.5, new double[] { 1, 1 }))
            {
                prob.ChgObjSense(ObjSense.Maximize);
                prob.ChgColType(2, new[] { 0, 1 }, new[] { 'I', 'I' });
                prob.AddOptnodeCallback((XPRSprob cb, object d, out int infeas) =>
                {
                    infeas = 0;
                    // The managed cut x <= 3 is added at every optimised node, so the optimum
                    // drops to 3 + 10 = 13.
                    cb.AddManagedCuts(1, 1, new[] { 'L' }, new double[] { 3 }, new[] { 0, 1 }, new[] { 0 }, new double[] { 1 });
                });
                prob.MipOptimize();
                Assert.Equal(13, prob.MIPObjVal, 6);
            }
            // x partial integer with limit 5: the MIP's x = 3 is fixed at 3
            using (XPRSprob prob = Model(new double[] { 1, 0 }, 10, 'L', 3.5, new double[] { 1, 0 }))
            {
                prob.ChgObjSense(ObjSense.Maximize);
                // Below its limit of 5, a partial-integer column must be integral, so x <= 3.5
                // yields x = 3.
                prob.ChgColType(1, new[] { 0 }, new[] { 'P' });
                prob.ChgGlbLimit(1, new[] { 0 }, new double[] { 5 });
                prob.MipOptimize();
                prob.FixMIPEntities(0);
                prob.LpOptimize();
                Assert.Equal(3, prob.LPObjVal, 6);
            }
        }

        [Fact]
        public void UnboundedSemiContinuousColumnIsRefused()
        {
            // Model gives column y an infinite upper bound before it is made semi-continuous.
            using (XPRSprob prob = Model(new double[] { 1, 1 }, XPRS.PLUSINFINITY, 'G', 1, new double[] { 1, 1 }))
            {
                // Names are added so that the error message can name column y.
                prob.AddNames(Namespaces.Column, new[] { "x", "y" }, 0, 1);
                prob.ChgColType(1, new[] { 1 }, new[] { 'S' });
                XPRSException e = Assert.Throws<XPRSException>(() => prob.MipOptimize());
                Assert.Contains("column y", e.Message);
            }
        }

        [Fact]
        public void IndicatorRowHoldsOnlyWhenItsBinaryIsSet()
        {
            // Runs the same model twice, with the binary fixed to 1 and then to 0 through its
            // bounds.
            foreach (double b in new double[] { 1, 0 })
            {
                // Max -0.5b + y, with row y <= 1 made an indicator row on b.
                using (XPRSprob prob = Model(new double[] { -0.5, 1 }, 10, 'L', 1, new double[] { 0, 1 }))
                {
                    prob.ChgObjSense(ObjSense.Maximize);
                    prob.ChgColType(1, new[] { 0 }, new[] { 'B' });
                    prob.ChgBounds(0, b, b);
                    prob.SetIndicators(1, new[] { 0 }, new[] { 0 }, new[] { 1 });
                    prob.MipOptimize();
                    // With b = 1 the row binds, so y = 1 with slack 0. With b = 0 the row is
                    // dropped, y goes to its bound of 10, and the reported slack is 1 - 10 = -9.
                    Assert.Equal(b == 1 ? 1 : 10, prob.GetSolution()[1], 6);
                    Assert.Equal(b == 1 ? 0 : -9, prob.GetSlacks()[0], 6);
                }
            }
        }

        [Fact]
        public void UnboundedIndicatorRowIsRefused()
        {
            // y has no upper bound, and row 0 (y <= 1) is tied to binary column 0; MipOptimize
            // refuses this and puts the row's name in the message.
            using (XPRSprob prob = Model(new double[] { 0, 1 }, XPRS.PLUSINFINITY, 'L', 1, new double[] { 0, 1 }))
            {
                prob.ChgColType(1, new[] { 0 }, new[] { 'B' });
                prob.AddNames(Namespaces.Row, new[] { "ind" }, 0, 0);
                prob.SetIndicators(1, new[] { 0 }, new[] { 0 }, new[] { 1 });
                XPRSException e = Assert.Throws<XPRSException>(() => prob.MipOptimize());
                Assert.Contains("indicator row ind", e.Message);
            }
        }

        [Fact]
        public void GeneralAndPiecewiseLinearConstraintsGiveTheirFunctionValue()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // columns x1 = 3, x2 = 5 (fixed), y; min y with y = max(x1, x2)
                prob.LoadLP("gc", 3, 0, new char[0], new double[0], null, new double[] { 0, 0, 1 }, new[] { 0, 0, 0, 0 }, null,
                    new int[0], new double[0], new double[] { 3, 5, -100 }, new double[] { 3, 5, 100 });
                // One max constraint makes column 2 equal the max of columns 0 and 1 (start 0, two
                // columns, no constant values), so y = max(3, 5) = 5.
                prob.AddGenCons(1, 2, 0, new[] { GenConsType.max }, new[] { 2 }, new[] { 0 }, new[] { 0, 1 }, null, null);
                prob.MipOptimize();
                Assert.Equal(5, prob.MIPObjVal, 6);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                // x = 1.5 (fixed), y = f(x) through (0,0), (1,2), (2,3)
                prob.LoadLP("pwl", 2, 0, new char[0], new double[0], null, new double[] { 0, 1 }, new[] { 0, 0, 0 }, null,
                    new int[0], new double[0], new double[] { 1.5, -100 }, new double[] { 1.5, 100 });
                // One piecewise-linear constraint with three breakpoints maps column 0 to column
                // 1. x = 1.5 lies between (1,2) and (2,3), so y = 2 + 0.5 * (3 - 2) = 2.5.
                prob.AddPwlCons(1, 3, new[] { 0 }, new[] { 1 }, new[] { 0 }, new double[] { 0, 1, 2 }, new double[] { 0, 2, 3 });
                prob.MipOptimize();
                Assert.Equal(2.5, prob.GetSolution()[1], 6);
            }
        }

        [Fact]
        public void BranchingDirectivesAreKeptAndWrittenAndRead()
        {
            // A unique name keeps concurrent runs from sharing the file, and the finally block
            // deletes it.
            string f = Path.Combine(Path.GetTempPath(), "xprsdn_dirs_" + Guid.NewGuid().ToString("N") + ".dir");
            try
            {
                using (XPRSprob prob = MIP1())
                {
                    // One directive on column 0 with priority 1, preferred direction 'U' and two
                    // zero pseudo-costs.
                    prob.LoadDirs(1, new[] { 0 }, new[] { 1 }, new[] { 'U' }, new double[] { 0 }, new double[] { 0 });
                    Assert.Equal(1, prob.GetDirs());
                    prob.MipOptimize();
                    // The directive must not change the MIP optimum of 2.
                    Assert.Equal(2, prob.MIPObjVal, 6);
                    prob.AddSet(SetType.SOS1, new[] { 0, 1 }, new double[] { 1, 2 }, null);
                    prob.LoadBranchDirs(-1, 1);  // a directive on the set, written as S1
                    prob.WriteDirs(f);
                }
                using (XPRSprob prob = MIP1())
                {
                    prob.AddSet(SetType.SOS1, new[] { 0, 1 }, new double[] { 1, 2 }, null);
                    prob.ReadDirs(f);
                    prob.DelSets(1, new[] { 0 });  // the set's directive goes with it
                    var ind = new int[1];
                    var dir = new char[1];
                    // After the set is deleted, exactly one directive remains: column 0,
                    // preferring the up branch.
                    prob.GetDirs(out int n, ind, new int[1], dir, new double[1], new double[1]);
                    Assert.Equal(1, n);
                    Assert.Equal(0, ind[0]);
                    Assert.Equal('U', dir[0]);
                }
            }
            finally { File.Delete(f); }
        }

        [Fact]
        public void ManagedCutsAndCallbackCutsTakePartInTheSolve()
        {
            using (XPRSprob prob = MIP1())
            {
                // The managed cut x + y <= 1 (columns 0 and 1) lowers the MIP1 optimum from 2 to
                // 1.
                prob.AddManagedCuts(1, 1, new[] { 'L' }, new double[] { 1 }, new[] { 0, 2 }, new[] { 0, 1 }, new double[] { 1, 1 });
                prob.MipOptimize();
                Assert.Equal(1, prob.MIPObjVal, 6);
            }
            using (XPRSprob prob = MIP1())
            {
                // left holds how many cuts remain after the first-node deletion, inlp the cut
                // count seen by the last callback, and slack the slack of the first cut listed.
                int inlp = 0, left = -1;
                double slack = double.NaN;
                prob.AddOptnodeCallback((XPRSprob cb, object d, out int infeas) =>
                {
                    infeas = 0;
                    // Only the first call does the add-and-delete, because left stays -1 until
                    // GetCutList sets it.
                    if (left < 0)
                    {
                        // x + y = 2.5 at the first node: slacks -8, 4.5, 0.5, -0.5; those above 1 in absolute value go
                        cb.AddCuts(4, new[] { 1, 1, 1, 1 }, new[] { 'G', 'L', 'L', 'L' }, new double[] { -5.5, 7, 3, 2 }, new[] { 0, 2, 4, 6, 8 },
                            new[] { 0, 1, 0, 1, 0, 1, 0, 1 }, new double[] { 1, 1, 1, 1, 1, 1, 1, 1 });
                        cb.DelCuts(0, -1, -1, 1);
                        // Of the four cuts, the ones with slacks 0.5 and -0.5 remain, so left = 2.
                        cb.GetCutList(-1, -1, out left, 10, new Cut[10]);
                    }
                    // Every call adds x + y <= 1, which brings the optimum down to 1.
                    cb.AddCuts(1, new[] { 1 }, new[] { 'L' }, new double[] { 1 }, new[] { 0, 2 }, new[] { 0, 1 }, new double[] { 1, 1 });
                    var cuts = new Cut[10];
                    // GetCutList fills at most 10 entries and reports the total in inlp; the slack
                    // of cuts[0] is checked to be finite.
                    cb.GetCutList(-1, -1, out inlp, 10, cuts);
                    slack = cb.GetCutSlack(cuts[0]);
                });
                prob.MipOptimize();
                Assert.Equal(1, prob.MIPObjVal, 6);
                Assert.Equal(2, left);
                Assert.Equal(3, inlp);
                Assert.False(double.IsNaN(slack) || double.IsInfinity(slack));
            }
        }

        [Fact]
        public void ObjectApiIndicatorGeneralPwlAndSosConstraintsSolve()
        {
            using (XpressProblem prob = new XpressProblem())
            {
                // x1 = 3 and x2 = 5 are fixed, so every constrained variable is determined: y =
                // max(3, 5) = 5, z on the line through (0,0) and (4,8) is 2 * 3 = 6, and a = |3| =
                // 3.
                Variable x1 = prob.AddVariable(3, 3, ColumnType.Continuous, "x1");
                Variable x2 = prob.AddVariable(5, 5, ColumnType.Continuous, "x2");
                Variable y = prob.AddVariable(-100, 100, ColumnType.Continuous, "y");
                Variable z = prob.AddVariable(-100, 100, ColumnType.Continuous, "z");
                Variable a = prob.AddVariable(0, 100, ColumnType.Continuous, "a");
                prob.AddConstraints(1, 1, (i, j) => y.MaxOf(x1, x2));
                prob.AddConstraints(1, 1, (i, j) => z.PwlOf(x1, new double[] { 0, 4 }, new double[] { 0, 8 }));
                prob.AddConstraints(1, 1, (i, j) => a.AbsOf(x1));
                prob.SetObjective(Utils.Sum(y, z, -1.0 * a), ObjSense.Minimize);
                prob.Optimize();
                Assert.Equal(5, y.GetSolution(), 6);
                Assert.Equal(6, z.GetSolution(), 6);
                Assert.Equal(3, a.GetSolution(), 6);

                // Constraints added through the creator reach the problem on Commit. The second
                // one, named "g", is the last general constraint, so its name is read at GenCons -
                // 1.
                var creator = new XPRSprob.ConstraintCreator(prob, true, false);
                creator.AddGeneralConstraint(y.GetIndex(), GenConsType.max, new[] { x1.GetIndex() }, null, null);
                creator.Commit();
                creator.AddGeneralConstraint(a.GetIndex(), GenConsType.abs, new[] { x2.GetIndex() }, null, "g");
                creator.Commit();
                Assert.Equal("g", prob.GetGenConsName(prob.GenCons - 1));
            }
            using (XpressProblem prob = new XpressProblem())
            {
                Variable b = prob.AddVariable(1, 1, ColumnType.Binary, "b");
                Variable x = prob.AddVariable(0, 10, ColumnType.Continuous, "x");
                Variable w = prob.AddVariable(0, 10, ColumnType.Continuous, "w");
                // b is fixed at 1, so x <= 1 is enforced.
                prob.AddConstraints(1, 1, (i, j) => b.IfThen(x <= 1));
                var creator = new XPRSprob.ConstraintCreator(prob, false, false);
                // SOS1 on x and w lets only one of them be nonzero: w = 10 gives 0.5 * 10 = 5,
                // which beats x = 1.
                creator.AddSet(SetType.SOS1, new[] { x.GetIndex(), w.GetIndex() }, new double[] { 1, 2 }, null);
                creator.Commit();
                prob.SetObjective(Utils.Sum(x, 0.5 * w), ObjSense.Maximize);
                prob.Optimize();
                Assert.Equal(5, prob.ObjVal, 6);
                Assert.Equal(0, x.GetSolution(), 6);
            }
        }
    }
}
