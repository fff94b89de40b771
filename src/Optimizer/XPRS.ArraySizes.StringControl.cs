/*
 * Declares two structs, each with the int functionID and structSize fields and one FlatArray
 * entry. The entry is named value in the first struct and _svalue in the 2-suffixed one.
 */
namespace Optimizer
{
    //XPRSgetstringcontrol

    internal struct Cf_ArrayArgSizes_XPRSgetstringcontrol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray value;
    }

    //XPRSgetstringcontrol2

    internal struct Cf_ArrayArgSizes_XPRSgetstringcontrol2
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _svalue;
    }
}
