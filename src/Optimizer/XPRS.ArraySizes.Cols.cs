/*
 * Defines a struct with the int functionID and structSize fields and three FlatArray entries:
 * start, rowind and rowcoef. It mirrors the row struct, which holds start, colind and colcoef.
 */
namespace Optimizer
{
    //XPRSgetcols

    internal struct Cf_ArrayArgSizes_XPRSgetcols
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray rowind;
        public Cf_ArrayArgSizes_FlatArray rowcoef;
    }
}
