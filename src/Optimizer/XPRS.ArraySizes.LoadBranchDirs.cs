/*
 * Holds the int functionID and structSize fields and two FlatArray entries, colind and then dir.
 */
namespace Optimizer
{
    //XPRSloadbranchdirs

    internal struct Cf_ArrayArgSizes_XPRSloadbranchdirs
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray dir;
    }
}
