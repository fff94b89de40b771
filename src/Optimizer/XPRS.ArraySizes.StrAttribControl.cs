/*
 * Declares four structs, each with the int functionID and structSize fields and one FlatArray
 * entry. The two structs named without the 2 suffix call their entry value. The 2-suffixed structs
 * use _cvalue for the attribute and _svalue for the control. Because every entry has the same
 * type, all four structs have the same size.
 */
namespace Optimizer
{
    //XPRSgetstrattrib

    internal struct Cf_ArrayArgSizes_XPRSgetstrattrib
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray value;
    }

    //XPRSgetstrattrib2

    internal struct Cf_ArrayArgSizes_XPRSgetstrattrib2
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _cvalue;
    }

    //XPRSgetstrcontrol

    internal struct Cf_ArrayArgSizes_XPRSgetstrcontrol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray value;
    }

    //XPRSgetstrcontrol2

    internal struct Cf_ArrayArgSizes_XPRSgetstrcontrol2
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _svalue;
    }
}
