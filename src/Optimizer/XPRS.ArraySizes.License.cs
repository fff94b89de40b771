/*
 * Holds the int functionID and structSize fields and a single FlatArray entry, named p_c.
 */
namespace Optimizer
{
    //XPRSlicense

    internal struct Cf_ArrayArgSizes_XPRSlicense
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray p_c;
    }
}
