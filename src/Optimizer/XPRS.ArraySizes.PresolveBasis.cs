/*
 * Declares two structs, each with the int functionID and structSize fields and two FlatArray
 * entries. The first holds rowstat and colstat, matching the basis load structs. The second holds
 * rowmap and colmap.
 */
namespace Optimizer
{
    //XPRSgetpresolvebasis

    internal struct Cf_ArrayArgSizes_XPRSgetpresolvebasis
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowstat;
        public Cf_ArrayArgSizes_FlatArray colstat;
    }

    //XPRSgetpresolvemap

    internal struct Cf_ArrayArgSizes_XPRSgetpresolvemap
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowmap;
        public Cf_ArrayArgSizes_FlatArray colmap;
    }
}
