/*
 * Defines one struct with the int functionID and structSize fields and six FlatArray entries. The
 * first four entries, _upact to _udn, have the same names and order as the whole entry list of the
 * row-range struct.
 */
namespace Optimizer
{
    //XPRSgetcolrange

    internal struct Cf_ArrayArgSizes_XPRSgetcolrange
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _upact;
        public Cf_ArrayArgSizes_FlatArray _loact;
        public Cf_ArrayArgSizes_FlatArray _uup;
        public Cf_ArrayArgSizes_FlatArray _udn;
        public Cf_ArrayArgSizes_FlatArray _ucost;
        public Cf_ArrayArgSizes_FlatArray _lcost;
    }
}
