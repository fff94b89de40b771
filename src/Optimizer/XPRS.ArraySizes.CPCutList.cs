/*
 * Defines one internal struct that starts with the int functionID and structSize fields and then
 * holds two FlatArray entries, cutind and viol.
 */
namespace Optimizer
{
    //XPRSgetcpcutlist

    internal struct Cf_ArrayArgSizes_XPRSgetcpcutlist
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray cutind;
        public Cf_ArrayArgSizes_FlatArray viol;
    }
}
