/*
 * Defines one struct with the int functionID and structSize fields and six FlatArray entries. In
 * this list colstart comes right before colind, and valstart comes right before val.
 */
namespace Optimizer
{
    //XPRSgetgencons

    internal struct Cf_ArrayArgSizes_XPRSgetgencons
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray contype;
        public Cf_ArrayArgSizes_FlatArray resultant;
        public Cf_ArrayArgSizes_FlatArray colstart;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray valstart;
        public Cf_ArrayArgSizes_FlatArray val;
    }
}
