/*
 * Declares four structs with one shape: the int functionID and structSize fields, followed by a
 * single FlatArray entry. Only the entry's name differs between them: djs, rhs, rng or flags.
 */
namespace Optimizer
{
    //XPRSgetredcosts

    internal struct Cf_ArrayArgSizes_XPRSgetredcosts
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray djs;
    }

    //XPRSgetrhs

    internal struct Cf_ArrayArgSizes_XPRSgetrhs
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rhs;
    }

    //XPRSgetrhsrange

    internal struct Cf_ArrayArgSizes_XPRSgetrhsrange
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// rng is also the third entry in every load struct from LP to MIQCQP.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray rng;
    }

    //XPRSgetrowflags

    internal struct Cf_ArrayArgSizes_XPRSgetrowflags
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray flags;
    }
}
