/*
 * Covers the basic XPRSprob life cycle on the LP1 and MIP1 models from WithOptimizer. The steps
 * tested are loading, building row by row, solving, reading back the matrix, names and solution
 * values, controls, file round trips, callbacks and disposal. The callback tests show that an
 * exception thrown inside a callback comes out of the solve call, and that a removed callback is
 * no longer called. The threading test has a problem finalized by the garbage collector while the
 * optimizer stays initialised, then solves another problem on a separate thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using Optimizer;
using Xunit;

namespace xprsdn.Tests
{
    public class ProblemTests : WithOptimizer
    {
        [Fact]
        public void MessageCallbackReceivesTheSolveLog()
        {
            var log = new List<string>();
            using (XPRSprob prob = LP1())
            {
                prob.AddMessageCallback((p, data, msg, len, type) => log.Add(msg));
                // OutputLog 1 turns on the log lines that the callback collects.
                prob.OutputLog = 1;
                prob.LpOptimize();
            }
            Assert.NotEmpty(log);
        }

        /// <summary>
        /// NoInlining keeps prob local to this method, so it is unreachable once the call returns
        /// and the following GC.Collect can finalize it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LeaveUndisposed()
        {
            XPRSprob prob = LP1();
            prob.LpOptimize();
        }

        [Fact]
        public void ProblemsAreFinalizedAndSolvedOnOtherThreads()
        {
            LeaveUndisposed();
            // The forced collection and the wait run the finalizer of the undisposed problem
            // before the next problem is built.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            var log = new List<string>();
            using (XPRSprob prob = LP1())
            {
                prob.AddMessageCallback((p, data, msg, len, type) => log.Add(msg));
                // The worker solves, lowers the rhs to 2 (x = 2, objective 2) and solves again.
                // Join makes sure the result is read only after both solves.
                var worker = new Thread(() => { prob.LpOptimize(); prob.ChgRHS(0, 2); prob.LpOptimize(); });
                worker.Start();
                worker.Join();
                Assert.Equal(2, prob.LPObjVal, 6);
            }
            // Log lines produced on the worker thread still reach the callback's list.
            Assert.Contains(log, m => m.Contains("obj =") || m.Contains("sum ="));
        }

        [Fact]
        public void ProblemIsNamedCopiedAndDisposed()
        {
            // prob is not in a using block, so Dispose can be called explicitly and use after
            // disposal can be checked.
            XPRSprob prob = LP1();
            prob.SetProbName("first");
            Assert.Equal("first", prob.GetProbName());
            Assert.Equal("XPRSprob", prob.GetObjectTypeName());
            using (XPRSprob copy = (XPRSprob)prob.Clone())
            {
                Assert.Equal(2, copy.Cols);
                copy.LpOptimize();
                Assert.Equal(4, copy.LPObjVal, 6);
            }
            prob.Dispose();
            // A disposed problem throws XPRSException instead of solving.
            Assert.Throws<XPRSException>(() => prob.LpOptimize());
        }

        [Fact]
        public void LoadedLPSolvesWithPrimalAndDualValues()
        {
            using (XPRSprob prob = LP1())
            {
                prob.LpOptimize();
                Assert.Equal(LPStatus.Optimal, prob.LPStatus);
                Assert.Equal(4, prob.LPObjVal, 6);
                Assert.Equal(new double[] { 4, 0 }, prob.GetSolution());
                // At x = 4, y = 0 the row binds, so its slack is 0. The dual is 1, the objective
                // coefficient of x over its row coefficient, and the reduced cost of y is 1 - 2 ·
                // 1 = -1.
                Assert.Equal(new double[] { 0 }, prob.GetSlacks());
                Assert.Equal(new double[] { 1 }, prob.GetDuals());
                Assert.Equal(new double[] { 0, -1 }, prob.GetRedCosts());
                Assert.Equal(1, prob.CalcSolInfo(new double[] { -1, 0 }, new double[] { 0 }, 0));
            }
        }

        [Fact]
        public void ModelBuiltStepByStepIsResolvedAfterChanges()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // The columns start with no coefficients ({0, 0}) and bounds [0, +inf); the row x
                // + 2y <= 4 comes from AddRows.
                prob.AddCols(2, 0, new double[] { 0, 0 }, new[] { 0, 0 }, null, null, new double[] { 0, 0 },
                    new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
                prob.AddRows(1, 2, new[] { 'L' }, new double[] { 4 }, new[] { 0 }, new[] { 0, 1 }, new double[] { 1, 2 });
                prob.ChgObj(2, new[] { 0, 1 }, new double[] { 1, 1 });
                prob.ChgObjSense(ObjSense.Maximize);
                prob.LpOptimize();
                Assert.Equal(4, prob.LPObjVal, 6);

                prob.ChgBounds(2, new[] { 0, 1 }, new[] { 'U', 'U' }, new double[] { 3, 10 });
                prob.LpOptimize();
                // With x <= 3 the row leaves 2y <= 1, so y = 0.5 and the objective is 3.5.
                Assert.Equal(new double[] { 3, 0.5 }, prob.GetSolution());

                prob.DelRows(1, new[] { 0 });
                Assert.Equal(0, prob.Rows);
                prob.LpOptimize();
                // With no rows both columns rise to their upper bounds: 3 + 10 = 13.
                Assert.Equal(13, prob.LPObjVal, 6);
            }
        }

        [Fact]
        public void ModelIsReadBack()
        {
            using (XPRSprob prob = LP1())
            {
                var start = new int[2];
                var colind = new int[2];
                var coef = new double[2];
                // The arrays are sized to exactly the 2 coefficients of row 0.
                prob.GetRows(start, colind, coef, 2, out int ncoefs, 0, 0);
                Assert.Equal(2, ncoefs);
                Assert.Equal(new[] { 0, 1 }, colind);
                Assert.Equal(new double[] { 1, 2 }, coef);
                Assert.Equal('L', prob.GetRowType(0));
                Assert.Equal(4, prob.GetRHS(0));
            }
        }

        [Fact]
        public void NamesAreStoredAndRead()
        {
            using (XPRSprob prob = LP1())
            {
                prob.AddNames((int)Namespaces.Column, new[] { "x", "y" }, 0, 1);
                Assert.Equal("y", prob.GetColumnName(1));
                prob.GetNameList((int)Namespaces.Column, out string[] names, 0, 1);
                Assert.Equal(new[] { "x", "y" }, names);
            }
        }

        [Fact]
        public void ControlsAndAttributes()
        {
            using (XPRSprob prob = LP1())
            {
                prob.OutputLog = 0;
                Assert.Equal(0, prob.OutputLog);
                // Restoring the default brings OutputLog back to 1.
                prob.SetDefaultControl(XPRScontrol.OutputLog);
                Assert.Equal(1, prob.OutputLog);
                prob.FeasTol = 1e-7;
                Assert.Equal(1e-7, prob.FeasTol);
                Assert.Equal(1, prob.Rows);
                Assert.Equal(2, prob.Cols);
                prob.LpOptimize();
                Assert.Equal(LPStatus.Optimal, prob.LPStatus);
                Assert.Equal(4, prob.ObjVal, 6);
            }
        }

        [Fact]
        public void IntegerOptimumDiffersFromTheLPOne()
        {
            using (XPRSprob prob = MIP1())
            {
                prob.LpOptimize();
                Assert.Equal(2.5, prob.LPObjVal, 6);
                prob.MipOptimize();
                Assert.Equal(MIPStatus.Optimal, prob.MIPStatus);
                Assert.Equal(2, prob.MIPObjVal, 6);
                double[] x = prob.GetSolution();
                // Only the sum is fixed at 2; more than one integer point reaches it, so the split
                // is not asserted.
                Assert.Equal(2, x[0] + x[1], 6);
            }
        }

        [Fact]
        public void WrittenModelIsReadIntoANewProblem()
        {
            // A Guid in the name keeps runs from colliding, and finally deletes the file even when
            // an assert fails.
            string file = Path.Combine(Path.GetTempPath(), "xprsdn-lp1-" + Guid.NewGuid() + ".lp");
            try
            {
                using (XPRSprob prob = LP1())
                    prob.WriteProb(file, "l");
                using (XPRSprob prob = new XPRSprob())
                {
                    prob.ReadProb(file, "l");
                    prob.LpOptimize();
                    Assert.Equal(4, prob.LPObjVal, 6);
                    Assert.Equal(new double[] { 4, 0 }, prob.GetSolution());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void IntsolCallbackFiresUntilRemoved()
        {
            using (XPRSprob prob = MIP1())
            {
                int calls = 0;
                double best = 0;
                // The callback reads each incumbent, and the last one seen must be the optimum
                // with x + y = 2.
                IntsolCallback cb = (p, data) => { calls++; double[] x = p.GetCallbackSolution(); best = x[0] + x[1]; };
                prob.AddIntsolCallback(cb);
                prob.MipOptimize();
                Assert.True(calls >= 1);
                Assert.Equal(2, best, 6);

                int before = calls;
                prob.RemoveIntsolCallback(cb);
                prob.ChgObj(0, 1.0);
                prob.MipOptimize();
                // After the removal, the second solve leaves the count unchanged.
                Assert.Equal(before, calls);
            }
        }

        [Fact]
        public void ExceptionInACallbackIsRethrownBySolve()
        {
            using (XPRSprob prob = MIP1())
            {
                // The callback throws on its first call, and MipOptimize rethrows the exception
                // with its original type and message.
                prob.AddIntsolCallback((p, data) => throw new InvalidOperationException("from callback"));
                var e = Assert.Throws<InvalidOperationException>(() => prob.MipOptimize());
                Assert.Equal("from callback", e.Message);
            }
        }

        [Fact]
        public void OutOfRangeIndexThrowsAndTheProblemStaysUsable()
        {
            using (XPRSprob prob = LP1())
            {
                // Column 5 does not exist in the two-column LP1. The message names the bad index,
                // and the problem still solves to 4 afterwards.
                var e = Assert.Throws<XPRSException>(() => prob.ChgObj(5, 1.0));
                Assert.Contains("5", e.Message);
                prob.LpOptimize();
                Assert.Equal(4, prob.LPObjVal, 6);
            }
        }
    }
}
