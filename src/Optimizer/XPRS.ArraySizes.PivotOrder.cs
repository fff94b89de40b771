/*
 * Holds the int functionID and structSize fields and one FlatArray entry, named pivotorder.
 */
namespace Optimizer
{
    //XPRSgetpivotorder

    internal struct Cf_ArrayArgSizes_XPRSgetpivotorder
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray pivotorder;
    }
}
