/*
 * Holds the int functionID and structSize fields and one FlatArray entry, named name.
 */
namespace Optimizer
{
    //XPRSgetprobname

    internal struct Cf_ArrayArgSizes_XPRSgetprobname
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray name;
    }
}
