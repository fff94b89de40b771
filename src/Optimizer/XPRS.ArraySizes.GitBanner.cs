/*
 * Holds the int functionID and structSize fields and one FlatArray entry, named banner.
 */
namespace Optimizer
{
    //XPRSgetgitbanner

    internal struct Cf_ArrayArgSizes_XPRSgetgitbanner
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray banner;
    }
}
