/*
 * Declares two structs, each with the int functionID and structSize fields. The first holds start,
 * colind and colcoef, the counterpart of the column struct. The second holds a single rowtype
 * entry.
 */
namespace Optimizer
{
    //XPRSgetrows

    internal struct Cf_ArrayArgSizes_XPRSgetrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray colcoef;
    }

    //XPRSgetrowtype

    internal struct Cf_ArrayArgSizes_XPRSgetrowtype
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowtype;
    }
}
