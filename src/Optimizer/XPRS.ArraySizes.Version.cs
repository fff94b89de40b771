/*
 * Holds the int functionID and structSize fields and one FlatArray entry, named version.
 */
namespace Optimizer
{
    //XPRSgetversion

    internal struct Cf_ArrayArgSizes_XPRSgetversion
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray version;
    }
}
