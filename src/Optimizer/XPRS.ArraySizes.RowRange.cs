/*
 * Holds the int functionID and structSize fields and four FlatArray entries, _upact to _udn. These
 * are the same entries the column-range struct starts with.
 */
namespace Optimizer
{
    //XPRSgetrowrange

    internal struct Cf_ArrayArgSizes_XPRSgetrowrange
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _upact;
        public Cf_ArrayArgSizes_FlatArray _loact;
        public Cf_ArrayArgSizes_FlatArray _uup;
        public Cf_ArrayArgSizes_FlatArray _udn;
    }
}
