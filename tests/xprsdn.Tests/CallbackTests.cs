/*
 * Exercises solver callbacks and related hooks on XPRSprob and XpressProblem. Each test loads a
 * small model, registers lambdas that capture local counters or change the search, runs a solve,
 * and then checks both the solver's attributes and what the lambdas recorded. Several tests reuse
 * the MIP1 and LP1 models and rely on their optima of 2 and 4, as asserted here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Optimizer;
using Optimizer.Objects;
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
                // Objective 0 (max x) gets priority 2 and the objective added next gets priority
                // 1, so x is maximised first: x = 1, after which x + y <= 1 leaves y = 0.
                prob.SetObjIntControl(0, ObjControl.Priority, 2);
                // Adds objective 1 over column 1 alone with coefficient 1, priority 1 and weight
                // 1.0.
                prob.AddObj(1, new[] { 1 }, new double[] { 1 }, 1, 1.0);
                int levels = 0;
                // The callback fires once before each objective level is solved, so two distinct
                // priorities give levels == 2.
                prob.AddBeforeObjectiveCallback((p, d) => levels++);
                prob.LpOptimize();
                Assert.Equal(2, prob.Objectives);
                Assert.Equal(2, prob.SolvedObjs);
                Assert.Equal(2, levels);
                Assert.Equal(new double[] { 1, 0 }, prob.GetSolution());
                Assert.Equal(1, prob.GetObjDblAttrib(0, (int)XPRSattribute.LPObjVal), 6);
                // CalcObjN evaluates objective 1 (that is, y) at the final solution, which is 0
                // because the higher-priority x took the whole row.
                Assert.Equal(0, prob.CalcObjN(1, prob.GetSolution()), 6);
            }
        }

        [Fact]
        public void BranchObjectIsBuiltValidatedAndSteersTheSearch()
        {
            using (XPRSprob prob = MIP1())
            {
                // Branch 0 caps column 0 at 0 and branch 1 raises its lower bound to 1, a plain
                // down/up split; a validation status of 0 means the object was accepted.
                XPRSbranchobject bo = prob.CreateBranchObject(true);
                bo.AddBranches(2);
                bo.AddBounds(0, 1, new[] { 'U' }, new[] { 0 }, new double[] { 0 });
                bo.AddBounds(1, 1, new[] { 'L' }, new[] { 0 }, new double[] { 1 });
                bo.Validate(out int st);
                Assert.Equal(0, st);
                Assert.Equal(2, bo.GetBranches());
                // This object is never handed to the search, so it is disposed here.
                bo.Dispose();

                // the stand-in's own branching reaches the callback; the one returned is applied
                int seen = 0;
                // Replaces each branch object the search offers. It reads the single bound of
                // branch 1 (its column and value), then builds a new object with a distinct ID
                // that splits the same column at val - 1 and val, preferring branch 1.
                prob.AddChangeBranchObjectCallback((XPRSprob p, object d, XPRSbranchobject b, out XPRSbranchobject nb) =>
                {
                    seen++;
                    var bt = new char[1]; var col = new int[1]; var val = new double[1];
                    Assert.Equal(1, b.GetBounds(1, 1, bt, col, val));
                    nb = p.CreateBranchObject(true);
                    b.GetID(out int id); nb.GetID(out int nid); Assert.NotEqual(id, nid);
                    nb.AddBranches(2);
                    nb.AddBounds(0, 1, new[] { 'U' }, col, new[] { val[0] - 1 });
                    nb.AddBounds(1, 1, new[] { 'L' }, col, val);
                    nb.SetPreferredBranch(1);
                });
                prob.MipOptimize();
                // The callback must have run, the replacement must not have been refused, and the
                // optimum stays 2 because the new split still covers every integer value of the
                // column.
                Assert.True(seen >= 1);
                Assert.DoesNotContain("refused", prob.GetLastError());
                Assert.Equal(2, prob.MIPObjVal, 6);
            }
        }

        [Fact]
        public void SearchEventsFireTheirCallbacks()
        {
            var n = new Dictionary<string, int>();
            // Increments the count for key k, starting it at 1 the first time the key is seen.
            void Count(string k) => n[k] = n.TryGetValue(k, out int v) ? v + 1 : 1;
            using (XPRSprob prob = MIP1())
            {
                prob.AddPresolveCallback((p, d) => Count("presolve"));
                prob.AddNodeLPSolvedCallback((p, d) => Count("nodelpsolved"));
                prob.AddCutRoundCallback((XPRSprob p, object d, int x, ref int a) => Count("cutround"));
                prob.AddGapNotifyCallback((XPRSprob p, object d, ref double r, ref double a, ref double o, ref double b) => Count("gapnotify"));
                prob.AddInfnodeCallback((p, d) => Count("infnode"));
                prob.AddNodecutoffCallback((p, d, node) => Count("nodecutoff"));
                // The solution type is appended to the key, so solutions found by the search (type
                // 0) and user solutions (type 2) are counted apart.
                prob.AddPreIntsolCallback((XPRSprob p, object d, int type, ref int rej, ref double cut) => Count("preintsol" + type));
                prob.AddIntsolCallback((p, d) => Count("intsol"));
                // Keys concatenate parent and branch, so newnode10 and newnode11 mean both
                // branches below node 1 were created.
                prob.AddNewnodeCallback((p, d, parent, node, branch) => Count("newnode" + parent + branch));
                prob.MipOptimize();
                Assert.Equal(2, prob.MIPObjVal, 6);
                // The first solve passes exactly one candidate solution of type 0 through this
                // callback.
                Assert.Equal(1, n["preintsol0"]);
                // a user solution the search accepts is an incumbent like GLPK's own
                prob.AddMipSol(2, new double[] { 1, 1 }, null, "mine");
                prob.MipOptimize();
                Assert.Equal(1, prob.MIPSols);
                Assert.Equal(1, n["preintsol2"]);
                // intsol counts across both solves: one incumbent from the first solve and one
                // from the offered solution.
                Assert.Equal(2, n["intsol"]);
                // 2x + 2y = 5 has no integer solution
                prob.ChgRowType(1, new[] { 0 }, new[] { 'E' });
                prob.MipOptimize();
                Assert.Equal(MIPStatus.Infeasible, prob.MIPStatus);
            }
            using (XPRSprob prob = LP1())
            {
                // The barrier log callback returns 0, and the "b" flag on LpOptimize selects the
                // barrier, so both barrier callbacks get a chance to fire.
                prob.AddBarlogCallback((p, d) => { Count("barlog"); return 0; });
                prob.AddBarIterationCallback((XPRSprob p, object d, ref int a) => Count("bariteration"));
                prob.LpOptimize("b");
                Assert.Equal(4, prob.LPObjVal, 5);
            }
            // Only presence is checked for these keys, since how often they fire depends on the
            // search path.
            foreach (string k in new[] { "presolve", "newnode10", "newnode11", "nodelpsolved", "cutround", "gapnotify", "infnode", "nodecutoff", "barlog", "bariteration" })
                Assert.True(n.ContainsKey(k), k);
        }

        [Fact]
        public void NodeVerdictsAndRejectedSolutionsLeaveTheKnapsackWithoutSolution()
        {
            // Three ways to reject everything: mark every optimised node infeasible, mark every
            // node infeasible before it is solved, or reject every candidate solution. Each is
            // applied to a fresh knapsack, so the optimum of 21 is never reached and no solution
            // is stored.
            var verdicts = new Action<XPRSprob>[] {
                p => p.AddOptnodeCallback((XPRSprob q, object d, out int inf) => inf = 1),
                p => p.AddPrenodeCallback((XPRSprob q, object d, out int inf) => inf = 1),
                p => p.AddPreIntsolCallback((XPRSprob q, object d, int type, ref int rej, ref double cut) => rej = 1) };
            foreach (var verdict in verdicts)
                using (XPRSprob prob = new XPRSprob())
                {
                    // max 8a + 11b + 6c + 4d, 5a + 7b + 4c + 3d <= 14, binary: optimum 21 without the callbacks
                    prob.LoadLP("knap", 4, 1, new[] { 'L' }, new double[] { 14 }, null, new double[] { 8, 11, 6, 4 },
                        new[] { 0, 1, 2, 3, 4 }, null, new[] { 0, 0, 0, 0 }, new double[] { 5, 7, 4, 3 }, new double[4], new double[] { 1, 1, 1, 1 });
                    prob.ChgObjSense(ObjSense.Maximize);
                    prob.ChgColType(4, new[] { 0, 1, 2, 3 }, new[] { 'B', 'B', 'B', 'B' });
                    verdict(prob);
                    prob.MipOptimize();
                    Assert.Equal(MIPStatus.Infeasible, prob.MIPStatus);
                    Assert.Equal(0, prob.MIPSols);
                }
        }

        [Fact]
        public void ObjectApiCallbacksReceiveTheProblem()
        {
            using (XpressProblem prob = new XpressProblem("cb"))
            {
                Variable x = prob.AddVariable(0, 1e20, ColumnType.Integer, "x");
                Variable y = prob.AddVariable(0, 1e20, ColumnType.Continuous, "y");
                // One row 2x + 4y <= 5. The LP relaxation gives x = 2.5, so integrality forces x =
                // 2 and y = 0.25, for an objective of 2.25.
                prob.AddConstraints(1, 1, (i, j) => LinExpression.Create().AddTerm(x, 2).AddTerm(y, 4).Leq(5));
                prob.SetObjective(LinExpression.Create().AddTerm(x, 1).AddTerm(y, 1), ObjSense.Maximize);
                int n = 0, nodes = 0;
                double seen = -1;
                // Kept in a local so the same delegate can be passed to RemoveIntsolCallback
                // later.
                XpressProblem.CallbackAPI.IntsolCallback intsol = cb => { n++; seen = cb.GetCallbackSolution(x); };
                prob.callbacks.AddIntsolCallback(intsol);
                prob.callbacks.AddNodeLPSolvedCallback(cb => nodes++);
                prob.Optimize();
                Assert.True(n >= 1);
                Assert.True(nodes >= 1);
                Assert.Equal(2, seen);
                Assert.Equal(2.25, prob.ObjVal, 6);
                // One intsol delegate is removed by reference and all node-LP callbacks are
                // removed at once; the re-solve must then leave n unchanged.
                prob.callbacks.RemoveIntsolCallback(intsol);
                prob.callbacks.RemoveNodeLPSolvedCallbacks();
                int before = n;
                prob.Optimize();
                Assert.Equal(before, n);
            }
        }

        [Fact]
        public void TunerRunsItsMethodAndKeepsTheBest()
        {
            string file = Path.Combine(Path.GetTempPath(), "xprsdn_tuner_m.xtm");
            using (XPRSprob prob = LP1())
            {
                // Round-trips the tuner method through a file before tuning.
                prob.TunerWriteMethod(file);
                prob.TunerReadMethod(file);
                var log = new List<string>();
                prob.AddMessageCallback((p, d, msg, len, type) => log.Add(msg));
                // The log collected by the message callback must show a best-setting line, and the
                // LP optimum of 4 must survive tuning.
                prob.Tune("");
                Assert.Equal(4, prob.LPObjVal, 6);
                Assert.Contains(log, l => l.Contains("best setting"));
                string mps = Path.Combine(Path.GetTempPath(), "xprsdn_tuner_lp1.mps"), set = file + ".set";
                prob.WriteProb(mps, "");
                // The set file lists one problem file per line; here it names only the MPS file
                // written above.
                File.WriteAllText(set, mps + "\n");
                prob.TuneProbSetFile(set, 0, -1);
                Assert.Contains(log, l => l.StartsWith("XPRStuneprobsetfile: run 5:"));
                File.Delete(mps); File.Delete(set);
                // The method file is overwritten with a setting that TunerReadMethod refuses with
                // an XPRSException.
                File.WriteAllText(file, "DEFAULTALG=9\n");
                Assert.Throws<XPRSException>(() => prob.TunerReadMethod(file));
            }
            // Deleted only after the problem is disposed, since the last read used the file.
            File.Delete(file);
        }
    }
}
