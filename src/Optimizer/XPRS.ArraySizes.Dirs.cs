/*
 * Defines one struct with the int functionID and structSize fields and five FlatArray entries. The
 * last two, uppseudo and downpseudo, also close both of the load-dirs structs.
 */
namespace Optimizer
{
    //XPRSgetdirs

    internal struct Cf_ArrayArgSizes_XPRSgetdirs
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray indices;
        public Cf_ArrayArgSizes_FlatArray prios;
        public Cf_ArrayArgSizes_FlatArray branchdirs;
        public Cf_ArrayArgSizes_FlatArray uppseudo;
        public Cf_ArrayArgSizes_FlatArray downpseudo;
    }
}
