/*
 * Declares two structs, each with the int functionID and structSize fields and one private
 * string-array entry. The name-list struct uses the packed descriptor type, and the other struct
 * uses the unpacked type.
 */
namespace Optimizer
{
    //XPRSgetnamelist

    internal struct Cf_ArrayArgSizes_XPRSgetnamelist
    {
        public int functionID;
        public int structSize;
        private Cf_ArrayArgSizes_StringArray_Packed names;
    }

    //XPRSgetnames

    internal struct Cf_ArrayArgSizes_XPRSgetnames
    {
        public int functionID;
        public int structSize;
        private Cf_ArrayArgSizes_StringArray_Unpacked names;
    }
}
