/*
 * Holds the int functionID and structSize fields and four FlatArray entries: x, slack, duals and
 * djs. Several solution structs use this same list.
 */
namespace Optimizer
{
    //XPRSgetinfeas

    internal struct Cf_ArrayArgSizes_XPRSgetinfeas
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
        public Cf_ArrayArgSizes_FlatArray slack;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray djs;
    }
}
