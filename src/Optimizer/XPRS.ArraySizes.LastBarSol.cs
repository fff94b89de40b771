/*
 * Defines one struct with the int functionID and structSize fields and the FlatArray entries x,
 * slack, duals and djs. The infeasibility and solution structs use the same four entries.
 */
namespace Optimizer
{
    //XPRSgetlastbarsol

    internal struct Cf_ArrayArgSizes_XPRSgetlastbarsol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
        public Cf_ArrayArgSizes_FlatArray slack;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray djs;
    }
}
