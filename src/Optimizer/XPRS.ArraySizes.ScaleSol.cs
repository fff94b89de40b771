/*
 * Declares two structs, each with the int functionID and structSize fields. The first holds the
 * FlatArray entries x, slack, duals and djs, which several other solution structs share. The
 * second holds rowscale and colscale.
 */
namespace Optimizer
{
    //XPRSgetsol

    internal struct Cf_ArrayArgSizes_XPRSgetsol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
        public Cf_ArrayArgSizes_FlatArray slack;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray djs;
    }

    //XPRSgetscale

    internal struct Cf_ArrayArgSizes_XPRSgetscale
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowscale;
        public Cf_ArrayArgSizes_FlatArray colscale;
    }
}
