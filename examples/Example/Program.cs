using System;
using Optimizer;

namespace Example
{
    /// <summary>
    /// Solves max 3x + 2y s.t. x + y &lt;= 4, x + 3y &lt;= 5, x &lt;= 3 as an LP, then with y integer.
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
                prob.LoadLP("example", 2, 3, new[] { 'L', 'L', 'L' }, new double[] { 4, 5, 3 }, null,
                    new double[] { 3, 2 }, new[] { 0, 3 }, new[] { 3, 2 }, new[] { 0, 1, 2, 0, 1 },
                    new double[] { 1, 1, 1, 1, 3 }, new double[] { 0, 0 }, new[] { XPRS.PLUSINFINITY, XPRS.PLUSINFINITY });
                prob.ChgObjSense(ObjSense.Maximize);

                prob.LpOptimize();
                Console.WriteLine("LP status: " + prob.LPStatus + ", objective " + prob.LPObjVal);
                Console.WriteLine("  x, y  = " + string.Join(", ", prob.GetSolution()));
                Console.WriteLine("  duals = " + string.Join(", ", prob.GetDuals()));

                prob.ChgColType(1, 'I');
                prob.MipOptimize();
                Console.WriteLine("MIP status: " + prob.MIPStatus + ", objective " + prob.MIPObjVal);
                Console.WriteLine("  x, y  = " + string.Join(", ", prob.GetSolution()));
            }
            XPRS.Free();
        }
    }
}
