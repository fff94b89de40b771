/*
 * Declares three structs with the same shape: the int functionID and structSize fields, then one
 * FlatArray entry. Only the entry's name differs between them: errmsg, buffer and msg. Because of
 * this, all three have the same size and the same field offsets.
 */
namespace Optimizer
{
    //XPRSgetlasterror

    internal struct Cf_ArrayArgSizes_XPRSgetlasterror
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray errmsg;
    }

    //XPRSgetlicerrmsg

    internal struct Cf_ArrayArgSizes_XPRSgetlicerrmsg
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray buffer;
    }

    //XPRSgetrecordingerrmsg

    internal struct Cf_ArrayArgSizes_XPRSgetrecordingerrmsg
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray msg;
    }
}
