/*
 * Holds the int functionID and structSize fields and a single FlatArray entry, named duals.
 */
namespace Optimizer
{
    //XPRSgetduals

    internal struct Cf_ArrayArgSizes_XPRSgetduals
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray duals;
    }
}
