/*
 * Exercises the object layer. XpressProblem hands out Variable and Inequality handles, operators
 * and Utils build LinExpression and QuadExpression terms, and AddConstraints turns each built
 * relation into a row. Each test builds a model, then solves it or reads it back with the
 * low-level getters. It compares the matrix, the right-hand sides and the optima with values
 * worked out by hand.
 */
using Optimizer;
using Optimizer.Objects;
using Xunit;

namespace xprsdn.Tests
{
    public class ObjectsTests : WithOptimizer
    {
        [Fact]
        public void XpressProblemSolvesAnLPAndAMIP()
        {
            using (XpressProblem prob = new XpressProblem("objects"))
            {
                Variable[] v = prob.AddVariables(2).Ub(i => 10).Named(i => i == 0 ? "x" : "y").ToArray();
                Variable x = v[0], y = v[1];
                // The rows cross at x = 3.6, y = 3.2: substituting x = 10 - 2y into 3x + y = 14
                // gives 30 - 5y = 14. The objective is 7.2 + 9.6 = 16.8.
                prob.AddConstraints(2, 1, (i, j) => i == 0 ? x + 2 * y <= 10 : 3 * x + y <= 14);
                prob.SetObjective(Utils.Sum(2 * x, 3 * y), ObjSense.Maximize);
                prob.Optimize();
                Assert.Equal(16.8, prob.ObjVal, 6);
                Assert.Equal(3.6, x.GetSolution(), 6);
                Assert.Equal(3.2, y.GetSolution(), 6);

                // With y integer, y = 3 leaves x <= 4 from the first row and x <= 11/3 from the
                // second. The optimum is therefore 22/3 + 9 = 49/3, and the same Optimize call now
                // returns it.
                prob.ChgColType(new[] { y }, new[] { ColumnType.Integer });
                prob.Optimize();
                Assert.Equal(49.0 / 3, prob.ObjVal, 6);
                Assert.Equal(3, y.GetSolution(), 6);
            }
        }

        [Fact]
        public void LinearAndQuadraticExpressionsEvaluateAndExtract()
        {
            // The setting is static, so the value returned here is put back in finally for later
            // tests.
            bool lists = QuadExpression.SetCreateLists(false);
            try
            {
                using (XpressProblem prob = new XpressProblem())
                {
                    Variable[] v = prob.AddVariables(2).ToArray();
                    Variable x = v[0], y = v[1];
                    // The expression is the constant 1 plus 2x + 3y; AddTerm accepts the variable
                    // and the coefficient in either order. At (1, 2) it gives 1 + 2 + 6 = 9.
                    LinExpression lin = LinExpression.Create(1).AddTerm(x, 2).AddTerm(3, y);
                    Assert.Equal(9, lin.Evaluate(new double[] { 1, 2 }));
                    foreach (bool useLists in new[] { false, true })
                    {
                        QuadExpression.SetCreateLists(useLists);
                        // Repeated x·y terms merge: 2xy + x + xy = 3xy + x, which is 6 + 1 = 7 at
                        // (1, 2), with and without lists.
                        QuadExpression quad = QuadExpression.Create().AddTerm(x, y, 2).AddTerm(x).AddTerm(x, y);
                        Assert.Equal(7, quad.Evaluate(new double[] { 1, 2 }));
                    }
                    QuadExpression q = QuadExpression.Create().AddTerm(x, y, 2).AddTerm(x);

                    prob.AddConstraints(2, 1, (i, j) => i == 0 ? lin <= 10 : q <= 4);
                    prob.SetObjective(lin);
                    var rows = prob.GetRows(0, 1);
                    // Row 0 holds x:2 and y:3, and row 1 holds only the linear x term of q, so the
                    // starts are {0, 2, 3}.
                    Assert.Equal(new[] { 0, 2, 3 }, rows.start);
                    Assert.Equal(new[] { 0, 1, 0 }, rows.ind);
                    Assert.Equal(new double[] { 2, 3, 1 }, rows.val);
                    // The constant 1 of lin moves to the right-hand side: 10 - 1 = 9.
                    Assert.Equal(9, prob.GetRHS(0));
                    Assert.Equal(1, prob.GetQRows());
                    var col1 = new int[1];
                    var col2 = new int[1];
                    var coef = new double[1];
                    // The quadratic part of row 1 is the single x·y pair, returned as columns 0
                    // and 1.
                    Assert.Equal(1, prob.GetQRowQMatrixTriplets(1, col1, col2, coef));
                    Assert.Equal(0, col1[0]);
                    Assert.Equal(1, col2[0]);
                    // The objective keeps only the linear coefficients; the constant of lin is not
                    // among them.
                    Assert.Equal(new double[] { 2, 3 }, prob.GetObj(0, 1));

                    var creator = new XPRSprob.ConstraintCreator(prob, false, false);
                    // Each value is scaled by the last argument 2, so row 2 reads back as {2, 4}
                    // once Commit has run.
                    creator.AddNonzeros(new[] { 0, 1 }, new double[] { 1, 2 }, 2);
                    creator.SetType('L');
                    creator.FinishRow(false);
                    creator.Commit();
                    Assert.Equal(new double[] { 2, 4 }, prob.GetRows(2, 2).val);
                }
            }
            finally
            {
                QuadExpression.SetCreateLists(lists);
            }
        }

        [Fact]
        public void SumOverVariables()
        {
            using (XpressProblem prob = new XpressProblem())
            {
                // Each of the three variables has upper bound 2, and the sum evaluates to 6 at (1,
                // 2, 3).
                Variable[] v = prob.AddVariables(3).Ub(i => 2).ToArray();
                Expression sum = Utils.Sum(v);
                Assert.Equal(6, sum.Evaluate(new double[] { 1, 2, 3 }));
                prob.AddConstraints(1, 1, (i, j) => sum <= 5);
                prob.SetObjective(sum, ObjSense.Maximize);
                // The upper bounds would allow 6, but the row, with coefficient 1 on each
                // variable, cuts the optimum to 5.
                prob.Optimize();
                Assert.Equal(new double[] { 1, 1, 1 }, prob.GetRows(0, 0).val);
                Assert.Equal(5, prob.ObjVal, 6);
            }
        }

        [Fact]
        public void ModelIsChangedThroughTheObjects()
        {
            using (XpressProblem prob = new XpressProblem())
            {
                Variable[] v = prob.AddVariables(2).Ub(i => 10).ToArray();
                Variable x = v[0], y = v[1];
                prob.AddConstraints(1, 1, (i, j) => Utils.Sum(x, y) <= 4);
                prob.SetObjective(Utils.Sum(x, 2 * y), ObjSense.Maximize);
                // The handle to row 0 is taken once and reused for the later right-hand side and
                // coefficient changes.
                Inequality c = prob.InequalityForIndex(0);
                prob.Optimize();
                // With y worth 2 per unit, y alone takes the whole row: 2 · 4 = 8.
                Assert.Equal(8, prob.ObjVal, 6);

                // Trace of the edits: y <= 1 gives x = 3, for 3 + 2 = 5. Rhs 6 gives x = 5, for 7.
                // Coefficient 2 on x gives 2x + 1 <= 6, so x = 2.5, for 4.5. Objective 3 on x
                // gives 7.5 + 2 = 9.5.
                y.SetUB(1);
                prob.Optimize();
                Assert.Equal(5, prob.ObjVal, 6);
                c.SetRhs(6);
                prob.Optimize();
                Assert.Equal(7, prob.ObjVal, 6);
                c.ChgCoef(x, 2);
                prob.Optimize();
                Assert.Equal(4.5, prob.ObjVal, 6);
                x.ChgObj(3);
                prob.Optimize();
                Assert.Equal(9.5, prob.ObjVal, 6);
                Assert.Equal(2.5, x.GetSolution(), 6);
            }
        }

        [Fact]
        public void ColumnTypesAndQuadraticLeftHandSideReadBackAsGiven()
        {
            using (XpressProblem prob = new XpressProblem())
            {
                Variable x = prob.AddVariable(0, 1, ColumnType.Integer, "x");
                // SetUB returns the variable, so y is bounded at 0 but still reads back as type B.
                Variable y = prob.AddVariable(0, 1, ColumnType.Binary, "y").SetUB(0);
                Assert.Equal(new[] { 'I', 'B' }, prob.GetColType(0, 1));
                Assert.Equal(new[] { 'I', 'B' }, prob.GetMIPEntities().coltype);
                prob.AddConstraints(1, 1, (i, j) => QuadExpression.Create().AddTerm(x, x).AddTerm(x, y).AddTerm(y, 2) <= 3);
                // AddTerm(y, 2) adds the linear term 2y, so x^2 + xy + 2y at (1, 2) is 1 + 2 + 4 =
                // 7. The read-back left-hand side evaluates the same.
                Assert.Equal(7, prob.GetLhsExpression(0).Evaluate(new double[] { 1, 2 }));
            }
        }

        [Fact]
        public void VariableOfAnotherProblemIsRejected()
        {
            using (XpressProblem first = new XpressProblem())
            using (XpressProblem second = new XpressProblem())
            {
                Variable x = first.AddVariables(1).ToArray()[0];
                second.AddVariables(1).ToArray();
                // Both calls fail on the foreign variable, and the failed AddConstraints leaves
                // second without any rows.
                Assert.Throws<NotInProblemException>(() => second.SetObjective(Utils.Sum(x)));
                Assert.Throws<NotInProblemException>(() => second.AddConstraints(1, 1, (i, j) => Utils.Sum(x) <= 1));
                Assert.Equal(0, second.Rows);
            }
        }
    }
}
