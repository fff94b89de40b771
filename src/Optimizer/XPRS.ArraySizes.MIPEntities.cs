/*
 * Defines one struct with the int functionID and structSize fields and seven FlatArray entries.
 * The count matches the MIP load tail. However, the second, fifth and sixth entries are named
 * colind, start and setcols here, where the tail has entind, setstart and setind.
 */
namespace Optimizer
{
    //XPRSgetmipentities

    internal struct Cf_ArrayArgSizes_XPRSgetmipentities
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray coltype;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray limit;
        public Cf_ArrayArgSizes_FlatArray settype;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray setcols;
        public Cf_ArrayArgSizes_FlatArray refval;
    }
}
