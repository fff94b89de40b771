/*
 * Holds the int functionID and structSize fields and one FlatArray entry, ray, as the dual-ray
 * struct does.
 */
namespace Optimizer
{
    //XPRSgetprimalray

    internal struct Cf_ArrayArgSizes_XPRSgetprimalray
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray ray;
    }
}
