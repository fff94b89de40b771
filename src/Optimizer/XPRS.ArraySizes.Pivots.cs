/*
 * Holds the int functionID and structSize fields and two FlatArray entries, outlist and then x.
 */
namespace Optimizer
{
    //XPRSgetpivots

    internal struct Cf_ArrayArgSizes_XPRSgetpivots
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray outlist;
        public Cf_ArrayArgSizes_FlatArray x;
    }
}
