/*
 * Declares two internal structs with the same shape: the int functionID and structSize fields,
 * then one FlatArray entry, named ub in the first and lb in the second.
 */
namespace Optimizer
{
    //XPRSgetub

    internal struct Cf_ArrayArgSizes_XPRSgetub
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray ub;
    }

    //XPRSgetlb

    internal struct Cf_ArrayArgSizes_XPRSgetlb
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray lb;
    }
}
