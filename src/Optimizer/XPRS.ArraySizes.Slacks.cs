/*
 * Holds the int functionID and structSize fields and one FlatArray entry, named slacks.
 */
namespace Optimizer
{
    //XPRSgetslacks

    internal struct Cf_ArrayArgSizes_XPRSgetslacks
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray slacks;
    }
}
