/*
 * Checks quadratic, quadratically constrained, mixed-integer quadratic and formula-based nonlinear
 * models, through both the low-level XPRSprob calls and the Variable-based XpressProblem API. Each
 * test class derives from WithOptimizer, so the optimizer is initialised in the constructor and
 * freed in Dispose around every test. Each test loads a model column by column, then attaches
 * column types, quadratic terms, formulas or callbacks before the solve. The results are compared
 * with optima worked out by hand. Formulas refer to columns by name, so AddNames has to run before
 * any formula string that mentions x or y.
 */
using System;
using System.Collections.Generic;
using Optimizer;
using Optimizer.Objects;
using Xunit;

namespace xprsdn.Tests
{
    public class NonlinearTests : WithOptimizer
    {
        [Fact]
        public void LoadedQPSolves()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // min x^2 - 2x, x >= 0
                prob.LoadQP("qp", 1, 0, new char[0], new double[0], null, new double[] { -2 }, new[] { 0, 0 }, null,
                    new int[0], new double[0], new double[] { 0 }, new[] { XPRS.PLUSINFINITY }, 1, new[] { 0 }, new[] { 0 }, new double[] { 2 });
                // The diagonal entry 2 stands for x^2, so quadratic objective terms are halved:
                // 0.5·2·x^2 - 2x has its minimum at x = 1 with value -1, as asserted below.
                // Without halving the optimum would be x = 0.5.
                prob.Optimize();
                Assert.Equal(1, prob.GetSolution()[0], 5);
                Assert.Equal(-1, prob.ObjVal, 6);
            }
        }

        [Fact]
        public void QuadraticRowSolves()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // max x + y s.t. x^2 + y^2 <= 2
                prob.LoadLP("qc", 2, 1, new[] { 'L' }, new double[] { 2 }, null, new double[] { 1, 1 }, new[] { 0, 0, 0 }, null,
                    new int[0], new double[0], new double[] { 0, 0 }, new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
                prob.ChgObjSense(ObjSense.Maximize);
                // Unlike the objective, row coefficients are taken as given: x^2 + y^2 <= 2 with
                // max x + y gives (1, 1), where halved coefficients would move the optimum to (2,
                // 2). The row's start array {0, 0, 0} leaves it with no linear terms.
                prob.ChgQRowCoeff(0, 0, 0, 1);
                prob.ChgQRowCoeff(0, 1, 1, 1);
                Assert.Equal(1, prob.GetQRows());
                prob.LpOptimize();
                Assert.Equal(LPStatus.Optimal, prob.LPStatus);
                double[] x = prob.GetSolution();
                Assert.Equal(1, x[0], 5);
                Assert.Equal(1, x[1], 5);
                // The dual follows from matching gradients at (1, 1): the objective gradient (1,
                // 1) equals λ times the row gradient (2x, 2y) = (2, 2), so λ = 0.5.
                Assert.Equal(0.5, prob.GetDuals()[0], 5);
            }
        }

        [Fact]
        public void MixedIntegerQuadraticSolves()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // min (x - 2.6)^2 + (y - 1.2)^2 - constant, x + y <= 3, x, y integer
                prob.LoadQP("miqp", 2, 1, new[] { 'L' }, new double[] { 3 }, null, new double[] { -5.2, -2.4 }, new[] { 0, 1, 2 }, null,
                    new[] { 0, 0 }, new double[] { 1, 1 }, new double[] { 0, 0 }, new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY },
                    2, new[] { 0, 1 }, new[] { 0, 1 }, new double[] { 2, 2 });
                // The unconstrained minimum (2.6, 1.2) is cut off by x + y <= 3. With integer
                // columns, (2, 1) gives 4 + 1 - 10.4 - 2.4 = -7.8, ahead of (3, 0) at -6.6 and (1,
                // 2) at -5.
                prob.ChgColType(2, new[] { 0, 1 }, new[] { 'I', 'I' });
                int sols = 0;
                // The lambda counts the integer solutions reported during the search; the assert
                // below only requires one.
                prob.AddIntsolCallback((p, data) => sols++);
                prob.MipOptimize();
                Assert.Equal(MIPStatus.Optimal, prob.MIPStatus);
                Assert.Equal(new double[] { 2, 1 }, prob.GetSolution());
                Assert.Equal(-7.8, prob.MIPObjVal, 5);
                Assert.True(sols >= 1);
            }
        }
        /// <summary>x in [0,10], y free, min y, row y &gt;= 0 plus the formula -(x - 2)^2.</summary>
        static XPRSprob FormulaRowModel()
        {
            // Column x has no linear coefficient (start {0, 0, 1}) and y enters row 0 with 1. Once
            // the formula is added the row reads y - (x - 2)^2 >= 0, so minimising y gives x = 2,
            // y = 0.
            XPRSprob prob = new XPRSprob();
            prob.LoadLP("nlp", 2, 1, new[] { 'G' }, new double[] { 0 }, null, new double[] { 0, 1 }, new[] { 0, 0, 1 }, null,
                new[] { 0 }, new double[] { 1 }, new double[] { 0, XPRS.MINUSINFINITY }, new[] { 10, XPRS.PLUSINFINITY });
            // The formula refers to columns by name, so the names must be set first.
            prob.AddNames((int)Namespaces.Column, new[] { "x", "y" }, 0, 1);
#pragma warning disable CS0618
            prob.NlpChgFormulaString(0, "-(x - 2)^2");
#pragma warning restore CS0618
            return prob;
        }

        [Fact]
        public void FormulaRowsAndUserFunctionsSolve()
        {
            using (XPRSprob prob = FormulaRowModel())
            {
                prob.NlpOptimize("");
                Assert.Equal(2, prob.GetSolution()[0], 3);
                Assert.Equal(0, prob.GetSolution()[1], 5);
                // The formula comes back tokenised, with spaces between the symbols, not as the
                // text it was set from; 100 is the buffer size.
                prob.NlpGetFormulaStr(0, out string formula, 100, out int nbytes);
                Assert.Equal("- ( x - 2 ) ^ 2", formula);

                // Registering sq makes it usable in formula strings, and Call evaluates the
                // delegate directly: 3 · 3 = 9.
                var sq = prob.NlpAddUserFunction("sq", 0, v => v * v);
                Assert.Equal(9, sq.Call(3.0));
                // The row now reads y >= (x - 3)^2, so the optimum moves to x = 3, and the call
                // counter shows that the solver invoked the delegate.
                prob.NlpChgFormulaStr(0, "-sq(x - 3)");
                prob.NlpOptimize("");
                Assert.True(prob.NlpUserFuncCalls > 0);
                var x = new double[2];
#pragma warning disable CS0618
                // Only the primal values are requested; the other outputs are passed as null.
                prob.GetNlpsol(x, null, null, null);
#pragma warning restore CS0618
                Assert.Equal(3, x[0], 3);
            }
        }

        [Fact]
        public void UserFunctionExceptionIsRethrownBySolve()
        {
            using (XPRSprob prob = FormulaRowModel())
            {
                // The delegate throws on every evaluation, and the solve must surface that
                // exception with its type and message unchanged.
                prob.NlpAddUserFunction("bad", 0, v => throw new InvalidOperationException("bad value"));
                prob.NlpChgFormulaStr(0, "-bad(x)");
                var e = Assert.Throws<InvalidOperationException>(() => prob.NlpOptimize(""));
                Assert.Equal("bad value", e.Message);
            }
        }

        [Fact]
        public void MipEntitiesOfQuadraticModelsAreSolved()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // min x^2 - 0.6x, x semi-continuous in {0} or [1, 5]: x = 0
                prob.LoadQP("sc", 1, 0, new char[0], new double[0], null, new double[] { -0.6 }, new[] { 0, 0 }, null,
                    new int[0], new double[0], new double[] { 0 }, new double[] { 5 }, 1, new[] { 0 }, new[] { 0 }, new double[] { 2 });
                // With Q = 2 the objective is x^2 - 0.6x, whose continuous minimum 0.3 lies in the
                // gap. x = 1 costs 0.4 while x = 0 costs 0, so 0 wins.
                prob.ChgColType(1, new[] { 0 }, new[] { 'S' });
                prob.ChgGlbLimit(1, new[] { 0 }, new double[] { 1 });
                prob.MipOptimize();
                Assert.Equal(0, prob.GetSolution()[0], 5);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                // min (x - 1)^2 + (y - 1)^2 less its constant, x, y in [0, 10], SOS1 {x, y}: one of them 0
                prob.LoadQP("sos", 2, 0, new char[0], new double[0], null, new double[] { -2, -2 }, new[] { 0, 0, 0 }, null,
                    new int[0], new double[0], new double[] { 0, 0 }, new double[] { 10, 10 }, 2, new[] { 0, 1 }, new[] { 0, 1 }, new double[] { 2, 2 });
                // SOS1 allows at most one of x and y to be nonzero: one at 1 and the other at 0
                // gives 1 - 2 = -1, the asserted MIP objective. The weights 1 and 2 order the set.
                prob.AddSet(SetType.SOS1, new[] { 0, 1 }, new double[] { 1, 2 }, "sos");
                prob.MipOptimize();
                Assert.Equal(0, Math.Min(prob.GetSolution()[0], prob.GetSolution()[1]), 5);
                Assert.Equal(-1, prob.MIPObjVal, 5);
            }
            using (XPRSprob prob = new XPRSprob())
            {
                // min x^2 - 4x - 3b, x in [0, 10], b binary, indicator b = 1 => x <= 0: x = 2, b = 0
                prob.LoadQP("ind", 2, 1, new[] { 'L' }, new double[] { 0 }, null, new double[] { -4, -3 }, new[] { 0, 1, 1 }, null,
                    new[] { 0 }, new double[] { 1 }, new double[] { 0, 0 }, new double[] { 10, 1 }, 1, new[] { 0 }, new[] { 0 }, new double[] { 2 });
                // Column x enters row 0 with coefficient 1 and b with none (start {0, 1, 1}), so
                // the row is x <= 0. b = 0 with x = 2 scores 4 - 8 = -4, while b = 1 forces x = 0
                // and scores -3, so b = 0 wins.
                prob.ChgColType(1, new[] { 1 }, new[] { 'B' });
                // The row applies only when indicator column 1 takes the value given; otherwise x
                // = 2 would violate x <= 0 outright.
                prob.SetIndicators(1, new[] { 0 }, new[] { 1 }, new[] { 1 });
                prob.MipOptimize();
                Assert.Equal(2, prob.GetSolution()[0], 5);
                Assert.Equal(-4, prob.MIPObjVal, 5);
            }
        }

        [Fact]
        public void UnfinishedIpoptSolvesKeepTheirFeasiblePoint()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // min |x - 1| + (y - 0.4)^2, x - y = 0, x in [-10, 10], y integer in [-3, 3], 5 iterations a solve: node y >= 1 stops at y = 1
                prob.LoadLP("mi", 2, 1, new[] { 'E' }, new double[] { 0 }, null, new double[] { 0, 0 }, new[] { 0, 1, 2 }, null,
                    new[] { 0, 0 }, new double[] { 1, -1 }, new double[] { -10, -3 }, new double[] { 10, 3 });
                prob.AddNames((int)Namespaces.Column, new[] { "x", "y" }, 0, 1);
                prob.ChgColType(1, new[] { 1 }, new[] { 'I' });
                // Capping each solve at 5 iterations stops the search before optimality is proved,
                // so the status asserted below is Solution.
                prob.SetIntControl((int)XPRScontrol.LPIterLimit, 5);
#pragma warning disable CS0618
                // Row index -1 puts the formula into the objective. With x = y forced by the
                // equality row, y = 1 gives 0 + 0.36 = 0.36 and y = 0 gives 1 + 0.16 = 1.16.
                prob.NlpChgFormulaString(-1, "abs(x - 1) + (y - 0.4)^2");
                prob.MipOptimize();
                Assert.Equal(MIPStatus.Solution, prob.MIPStatus);
                Assert.Equal(0.36, prob.MIPObjVal, 4);
                // no rows, min (x - 3)^4: Ipopt stops near x = 3.46, a feasible point, the solution with its objective
                prob.DelRows(1, new[] { 0 });
                // After the equality row is deleted the model has no rows, and this formula
                // replaces the previous objective.
                prob.NlpChgFormulaString(-1, "(x - 3)^4");
                prob.LpOptimize();
#pragma warning restore CS0618
                double x = prob.GetSolution()[0];
                Assert.Equal(SolStatus.Feasible, prob.SolStatus);
                Assert.Equal(Constants.NLPSTATUS_UNFINISHED, prob.NlpStatus);
                Assert.True(x > 3.1);
                // The reported objective must match the returned point, even though the solve
                // ended unfinished.
                Assert.Equal(Math.Pow(x - 3, 4), prob.LPObjVal, 9);
            }
        }

        [Fact]
        public void SlpCoefficientFormulaSolves()
        {
            using (XPRSprob prob = new XPRSprob())
            {
                // min y s.t. y - x * x >= 0, x >= 1: x's coefficient in the row is the formula -1 * x
                prob.LoadLP("slp", 2, 1, new[] { 'G' }, new double[] { 0 }, null, new double[] { 0, 1 }, new[] { 0, 1, 2 }, null,
                    new[] { 0, 0 }, new double[] { -1, 1 }, new double[] { 1, 0 }, new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
                prob.AddNames((int)Namespaces.Column, new[] { "x", "y" }, 0, 1);
                double factor = -1;
                // The factor is passed by reference and the formula is the column name x, so the
                // coefficient of x in row 0 becomes -1 · x and the row reads y - x^2 >= 0. With x
                // >= 1, min y gives y = 1.
                prob.SlpChgCoefStr(0, 0, ref factor, "x");
                prob.NlpOptimize("");
                Assert.Equal(1, prob.GetSolution()[1], 4);
                // Reading back returns the formula and the factor separately, not their product.
                prob.SlpGetCoefStr(0, 0, out double f, out string formula, 100, out int nbytes);
                Assert.Equal("x", formula);
                Assert.Equal(-1, f);
            }
        }

        [Fact]
        public void MultistartRunsEveryJob()
        {
            using (XPRSprob prob = FormulaRowModel())
            {
                int started = 0, won = 0;
                // The job-start callback must set its out status, and each of the 4 preset jobs
                // increments started.
                prob.AddMsJobStartCallback((XPRSprob p, object data, object job, string desc, out int status) => { status = 0; started++; return 0; });
                prob.AddMsWinnerCallback((p, data, job, desc) => { won++; return 0; });
                // Four jobs are added, and exactly one is reported as the winner; the returned
                // point is still the x = 2 optimum of FormulaRowModel.
                prob.MsAddPreset("p", 3, 4, null);
                prob.NlpOptimize("");
                Assert.Equal(4, started);
                Assert.Equal(1, won);
                Assert.Equal(2, prob.GetSolution()[0], 3);
            }
        }

        [Fact]
        public void PiecewiseLinearFormulaSolves()
        {
            using (XpressProblem prob = new XpressProblem())
            {
                // Equal bounds fix x at 1.5, so the test reads a point off the curve: between (1,
                // 2) and (2, 3), the line at 1.5 gives 2 + 0.5 · 1 = 2.5.
                Variable x = prob.AddVariable(1.5, 1.5, ColumnType.Continuous, "x");
                Variable y = prob.AddVariable(XPRS.MINUSINFINITY, XPRS.PLUSINFINITY, ColumnType.Continuous, "y");
                // min y, y >= pwl(x) through (0,0), (1,2), (2,3): y = 2.5
                prob.AddConstraints(1, 1, (i, j) => y.Geq(new PWLExpression(x, new double[] { 0, 1, 2 }, new double[] { 0, 2, 3 })));
                prob.SetObjective(y);
                prob.Optimize();
                Assert.Equal(2.5, y.GetSolution(), 4);
            }
        }

        [Fact]
        public void ObjectAPIFormulasAndUserFunctionsSolve()
        {
            // A MapFunction is evaluated here without a problem: sq at 3.0 yields 9.
            Assert.Equal(9, new XPRSprob.MapFunction(null, "sq", v => v * v).Evaluate(0, new[] { 3.0 }));
            using (XpressProblem prob = new XpressProblem())
            {
                Variable x = prob.AddVariable(0, 10, ColumnType.Continuous, "x");
                Variable y = prob.AddVariable(XPRS.MINUSINFINITY, XPRS.PLUSINFINITY, ColumnType.Continuous, "y");
                var sq = prob.NlpAddUserFunction("sq", 0, v => v * v);
                // min y, y >= (x - 2)^2, y >= sq(x - 3): x = 2.5, y = 0.25
                prob.AddConstraints(2, 1, (i, j) => i == 0 ? y.Geq(Utils.Pow(x.Minus(2), 2)) : y.Geq(sq.Call(0, x.Minus(3))));
                // A start value is given for x only; y is left to the solver.
                prob.NlpSetInitVal(new[] { x }, new[] { 1.0 });
                prob.SetObjective(y);
                prob.Optimize();
                Assert.Equal(2.5, x.GetSolution(), 3);
                Assert.Equal(0.25, y.GetSolution(), 4);
            }
        }
    }
}
