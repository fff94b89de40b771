/*
 * Holds the int functionID and structSize fields and two FlatArray entries, colind and complement.
 */
namespace Optimizer
{
    //XPRSgetindicators

    internal struct Cf_ArrayArgSizes_XPRSgetindicators
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray complement;
    }
}
