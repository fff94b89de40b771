/*
 * Holds the int functionID and structSize fields and a single FlatArray entry, named x.
 */
namespace Optimizer
{
    //XPRSgetsolution

    internal struct Cf_ArrayArgSizes_XPRSgetsolution
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
    }
}
