/*
 * Declares two unrelated internal structs, and both start with the int functionID and structSize
 * fields. One holds the FlatArray entries cutind and cutmap. The other holds a single ray entry,
 * the same entry the primal-ray struct has.
 */
namespace Optimizer
{
    //XPRSgetcutmap

    internal struct Cf_ArrayArgSizes_XPRSgetcutmap
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray cutind;
        public Cf_ArrayArgSizes_FlatArray cutmap;
    }

    //XPRSgetdualray

    internal struct Cf_ArrayArgSizes_XPRSgetdualray
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray ray;
    }
}
