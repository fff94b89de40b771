/*
 * Declares two structs, each with the int functionID and structSize fields and one FlatArray
 * entry. The entry is named value in the first struct and _cvalue in the 2-suffixed one.
 */
namespace Optimizer
{
    //XPRSgetstringattrib

    internal struct Cf_ArrayArgSizes_XPRSgetstringattrib
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray value;
    }

    //XPRSgetstringattrib2

    internal struct Cf_ArrayArgSizes_XPRSgetstringattrib2
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _cvalue;
    }
}
