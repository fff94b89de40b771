/*
 * Holds the int functionID and structSize fields and three FlatArray entries: start, colind and
 * objqcoef, in that order.
 */
namespace Optimizer
{
    //XPRSgetmqobj

    internal struct Cf_ArrayArgSizes_XPRSgetmqobj
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray objqcoef;
    }
}
