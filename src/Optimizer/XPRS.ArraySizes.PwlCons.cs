/*
 * Defines one struct with the int functionID and structSize fields and five FlatArray entries.
 * colind and resultant also appear in the general-constraint struct, but in the opposite order
 * there.
 */
namespace Optimizer
{
    //XPRSgetpwlcons

    internal struct Cf_ArrayArgSizes_XPRSgetpwlcons
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray resultant;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray xval;
        public Cf_ArrayArgSizes_FlatArray yval;
    }
}
