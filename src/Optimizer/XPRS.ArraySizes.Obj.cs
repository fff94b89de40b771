/*
 * Declares two structs with the same layout: the int functionID and structSize fields, followed by
 * one FlatArray entry named objcoef.
 */
namespace Optimizer
{
    //XPRSgetobj

    internal struct Cf_ArrayArgSizes_XPRSgetobj
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray objcoef;
    }

    //XPRSgetobjn

    internal struct Cf_ArrayArgSizes_XPRSgetobjn
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray objcoef;
    }
}
