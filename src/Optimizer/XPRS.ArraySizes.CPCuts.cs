/*
 * Defines one internal struct that starts with the int functionID and structSize fields and then
 * holds seven FlatArray entries, running from rowind to rhs. C# structs are laid out sequentially
 * by default, so the entries' order fixes their offsets.
 */
namespace Optimizer
{
    //XPRSgetcpcuts

    internal struct Cf_ArrayArgSizes_XPRSgetcpcuts
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowind;
        public Cf_ArrayArgSizes_FlatArray cuttype;
        public Cf_ArrayArgSizes_FlatArray rowtype;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray cutcoef;
        public Cf_ArrayArgSizes_FlatArray rhs;
    }
}
