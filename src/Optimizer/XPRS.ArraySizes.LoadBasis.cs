/*
 * Declares two structs with the same layout: the int functionID and structSize fields, then the
 * FlatArray entries rowstat and colstat. The presolve-basis struct uses the same two entry names
 * in the same order.
 */
namespace Optimizer
{
    //XPRSloadbasis

    internal struct Cf_ArrayArgSizes_XPRSloadbasis
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowstat;
        public Cf_ArrayArgSizes_FlatArray colstat;
    }

    //XPRSloadpresolvebasis

    internal struct Cf_ArrayArgSizes_XPRSloadpresolvebasis
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowstat;
        public Cf_ArrayArgSizes_FlatArray colstat;
    }
}
