/*
 * Defines one struct with the int functionID and structSize fields and seventeen FlatArray
 * entries. The first ten, rowtype to ub, match the LP load struct, and seven more entries follow
 * them.
 */
namespace Optimizer
{
    //XPRSloadmip

    internal struct Cf_ArrayArgSizes_XPRSloadmip
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowtype;
        public Cf_ArrayArgSizes_FlatArray rhs;
        public Cf_ArrayArgSizes_FlatArray rng;
        public Cf_ArrayArgSizes_FlatArray objcoef;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray collen;
        public Cf_ArrayArgSizes_FlatArray rowind;
        public Cf_ArrayArgSizes_FlatArray rowcoef;
        public Cf_ArrayArgSizes_FlatArray lb;
        public Cf_ArrayArgSizes_FlatArray ub;
        /// <summary>
        /// The seven entries from coltype to refval also close the MIQP and MIQCQP load structs, in
        /// the same order. All three structs therefore share this tail.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray coltype;
        public Cf_ArrayArgSizes_FlatArray entind;
        public Cf_ArrayArgSizes_FlatArray limit;
        public Cf_ArrayArgSizes_FlatArray settype;
        public Cf_ArrayArgSizes_FlatArray setstart;
        public Cf_ArrayArgSizes_FlatArray setind;
        public Cf_ArrayArgSizes_FlatArray refval;
    }
}
