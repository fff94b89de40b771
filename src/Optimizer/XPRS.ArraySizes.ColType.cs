/*
 * Holds the int functionID and structSize fields and a single FlatArray entry, coltype.
 */
namespace Optimizer
{
    //XPRSgetcoltype

    internal struct Cf_ArrayArgSizes_XPRSgetcoltype
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray coltype;
    }
}
