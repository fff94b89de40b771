/*
 * Declares two structs, and both start with the int functionID and structSize fields. The first
 * holds four FlatArray entries, nrows to numinfeas. The second holds eight entries, rowind to
 * isolationcols.
 */
namespace Optimizer
{
    //XPRSiisstatus

    internal struct Cf_ArrayArgSizes_XPRSiisstatus
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray nrows;
        public Cf_ArrayArgSizes_FlatArray ncols;
        public Cf_ArrayArgSizes_FlatArray suminfeas;
        public Cf_ArrayArgSizes_FlatArray numinfeas;
    }

    //XPRSgetiisdata

    internal struct Cf_ArrayArgSizes_XPRSgetiisdata
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// C# structs are laid out sequentially by default, so these eight entries take their
        /// offsets from this order. Reordering them changes the struct's layout.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray rowind;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray contype;
        public Cf_ArrayArgSizes_FlatArray bndtype;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray djs;
        public Cf_ArrayArgSizes_FlatArray isolationrows;
        public Cf_ArrayArgSizes_FlatArray isolationcols;
    }
}
