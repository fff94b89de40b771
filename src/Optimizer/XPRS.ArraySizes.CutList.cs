/*
 * Holds the int functionID and structSize fields and one FlatArray entry, named cutind.
 */
namespace Optimizer
{
    //XPRSgetcutlist

    internal struct Cf_ArrayArgSizes_XPRSgetcutlist
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray cutind;
    }
}
