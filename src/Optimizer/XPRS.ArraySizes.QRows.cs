/*
 * Declares three structs, each starting with the int functionID and structSize fields. The first
 * holds start, colind and rowqcoef. The second holds the triplet entries. The third holds a single
 * rowind entry.
 */
namespace Optimizer
{
    //XPRSgetqrowqmatrix

    internal struct Cf_ArrayArgSizes_XPRSgetqrowqmatrix
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray rowqcoef;
    }

    //XPRSgetqrowqmatrixtriplets

    internal struct Cf_ArrayArgSizes_XPRSgetqrowqmatrixtriplets
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// These are the same three names, in the same order, that the QCQP load structs place
        /// after nrowqcoefs.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray rowqcol1;
        public Cf_ArrayArgSizes_FlatArray rowqcol2;
        public Cf_ArrayArgSizes_FlatArray rowqcoef;
    }

    //XPRSgetqrows

    internal struct Cf_ArrayArgSizes_XPRSgetqrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowind;
    }
}
