/*
 * Holds the int functionID and structSize fields and two FlatArray entries, x and slack. Unlike
 * the four-entry solution structs, it has no duals or djs entries.
 */
namespace Optimizer
{
    //XPRSgetmipsol

    internal struct Cf_ArrayArgSizes_XPRSgetmipsol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
        public Cf_ArrayArgSizes_FlatArray slack;
    }
}
