/*
 * Declares three structs, each with the int functionID and structSize fields and one FlatArray
 * entry. The first two both name their entry rowind, so they share one layout. The third names its
 * entry cutind.
 */
namespace Optimizer
{
    //XPRSloadmodelcuts

    internal struct Cf_ArrayArgSizes_XPRSloadmodelcuts
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowind;
    }

    //XPRSloaddelayedrows

    internal struct Cf_ArrayArgSizes_XPRSloaddelayedrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowind;
    }

    //XPRSloadcuts

    internal struct Cf_ArrayArgSizes_XPRSloadcuts
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray cutind;
    }
}
