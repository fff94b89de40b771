/*
 * Builds one small model with the low-level XPRSprob and another with XpressProblem, solving each
 * first with an integer column and then as an LP, or the reverse. XPRS.Init runs before both
 * problems, and XPRS.Free runs only after both using blocks have disposed of them.
 */
using System;
using Optimizer;
using Optimizer.Objects;

namespace Example
{
    /// <summary>
    /// Solves max 3x + 2y s.t. x + y &lt;= 4, x + 3y &lt;= 5, x &lt;= 3 as an LP, then with y integer,
    /// through <see cref="XPRSprob"/>; then a model written with <see cref="XpressProblem"/>.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            XPRS.Init();
            Console.WriteLine("Optimizer version " + XPRS.GetVersion());
            using (XPRSprob prob = new XPRSprob())
            {
                prob.AddMessageCallback((p, data, msg, len, type) => Console.WriteLine("  [log] " + msg));
                // The data is given by column: the columns start at 0 and 3 in the index and value
                // arrays, with lengths 3 and 2. So x has coefficient 1 in rows 0, 1 and 2, and y
                // has 1 in row 0 and 3 in row 1.
                prob.LoadLP("example", 2, 3, new[] { 'L', 'L', 'L' }, new double[] { 4, 5, 3 }, null,
                    new double[] { 3, 2 }, new[] { 0, 3 }, new[] { 3, 2 }, new[] { 0, 1, 2, 0, 1 },
                    new double[] { 1, 1, 1, 1, 3 }, new double[] { 0, 0 }, new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
                prob.ChgObjSense(ObjSense.Maximize);

                // For this data the LP optimum is x = 3, y = 2/3, with objective 31/3, because x
                // <= 3 and x + 3y <= 5 are tight.
                prob.LpOptimize();
                Console.WriteLine("LP status: " + prob.LPStatus + ", objective " + prob.LPObjVal);
                Console.WriteLine("  x, y  = " + string.Join(", ", prob.GetSolution()));
                Console.WriteLine("  duals = " + string.Join(", ", prob.GetDuals()));

                // Column 1 is y; once y is integer, the best point is x = 3, y = 0, with objective
                // 9.
                prob.ChgColType(1, 'I');
                prob.MipOptimize();
                Console.WriteLine("MIP status: " + prob.MIPStatus + ", objective " + prob.MIPObjVal);
                Console.WriteLine("  x, y  = " + string.Join(", ", prob.GetSolution()));
            }

            using (XpressProblem prob = new XpressProblem("objects"))
            {
                Variable[] v = prob.AddVariables(2)
                    .Named(i => i == 0 ? "x" : "y")
                    .Ub(i => 10)
                    .Type(i => i == 0 ? ColumnType.Continuous : ColumnType.Integer)
                    .ToArray();
                Variable x = v[0], y = v[1];
                // The lambda picks one of the two inequalities by its first index.
                prob.AddConstraints(2, 1, (i, j) => i == 0 ? x + 2 * y <= 10 : 3 * x + y <= 14);
                prob.SetObjective(Utils.Sum(2 * x, 3 * y), ObjSense.Maximize);
                prob.Optimize();
                Console.WriteLine("XpressProblem: status " + prob.MIPStatus + ", objective " + prob.ObjVal);
                Console.WriteLine("  x = " + x.GetSolution() + ", y = " + y.GetSolution());
                // Row 0 is the first inequality added above. The same handle is read again after
                // the type change below, to get the dual of the re-solved LP.
                Inequality first = prob.InequalityForIndex(0);
                Console.WriteLine("  slack of x + 2y <= 10: " + first.GetSlack());
                prob.ChgColType(new[] { y }, new[] { ColumnType.Continuous });
                prob.Optimize();
                Console.WriteLine("  as an LP: objective " + prob.ObjVal + ", dual of x + 2y <= 10: " + first.GetDual());
            }
            XPRS.Free();
        }
    }
}
