/*
 * Declares two structs whose fields match one for one: the int functionID and structSize fields,
 * then the FlatArray entries colind, priority, dir, uppseudo and downpseudo.
 */
namespace Optimizer
{
    //XPRSloaddirs

    internal struct Cf_ArrayArgSizes_XPRSloaddirs
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray priority;
        public Cf_ArrayArgSizes_FlatArray dir;
        public Cf_ArrayArgSizes_FlatArray uppseudo;
        public Cf_ArrayArgSizes_FlatArray downpseudo;
    }

    //XPRSloadpresolvedirs

    internal struct Cf_ArrayArgSizes_XPRSloadpresolvedirs
    {
        /// <summary>
        /// These fields repeat the previous struct's fields exactly, so the two types have the same
        /// size and the same offsets.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray priority;
        public Cf_ArrayArgSizes_FlatArray dir;
        public Cf_ArrayArgSizes_FlatArray uppseudo;
        public Cf_ArrayArgSizes_FlatArray downpseudo;
    }
}
