using System;
using System.Text;

namespace Optimizer
{
    using static DLLImports;

    public partial class XPRSprob
    {
        private static long Len(Array a)
        {
            // A null array maps to length 0, so optional arrays can be passed as null and the
            // native side receives a size of 0 next to the null pointer; new int[3] gives 3.
            return a == null ? 0 : a.Length;
        }

        /// <summary>
        /// Throws an <see cref="XPRSException"/> if a native call failed.
        /// </summary>
        private void Check(int retcode)
        {
            // This runs before the return code is examined, so an exception it throws is raised
            // even on a zero return code and takes precedence over the error built from retcode.
            ConsumeCBException();
            if (retcode != 0)
                throw XPRSException.FromRetCode(this, retcode);
        }

        #region Controls and attributes
        /// <summary>Retrieves the value of an integer control.</summary>
        /// <param name="_index">the control id</param>
        /// <param name="_ivalue">the value of the control</param>
        public void GetIntControl(int _index, out int _ivalue)
        {
            // Each accessor checks the native object before the call, so a problem without one
            // fails before objPtr is used.
            CheckNullObject();
            // KeepAlive in the finally keeps this object reachable until the native call has
            // returned, so it cannot be collected, and any finalizer cannot run, while objPtr is
            // still in use.
            try { Check(XPRSgetintcontrol(objPtr, _index, out _ivalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Returns the value of an integer control.</summary>
        /// <param name="_index">the control id</param>
        public int GetIntControl(int _index) { int v; GetIntControl(_index, out v); return v; }

        /// <summary>Sets the value of an integer control.</summary>
        /// <param name="_index">the control id</param>
        /// <param name="_ivalue">the new value</param>
        public void SetIntControl(int _index, int _ivalue)
        {
            CheckNullObject();
            try { Check(XPRSsetintcontrol(objPtr, _index, _ivalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Retrieves the value of a 64-bit integer control.</summary>
        /// <param name="_index">the control id</param>
        /// <param name="_ivalue">the value of the control</param>
        public void GetLongControl(int _index, out long _ivalue)
        {
            CheckNullObject();
            // The 64-bit control goes through XPRSgetintcontrol64, which is separate from the
            // 32-bit getter.
            try { Check(XPRSgetintcontrol64(objPtr, _index, out _ivalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Returns the value of a 64-bit integer control.</summary>
        /// <param name="_index">the control id</param>
        public long GetLongControl(int _index) { long v; GetLongControl(_index, out v); return v; }

        /// <summary>Sets the value of a 64-bit integer control.</summary>
        /// <param name="_index">the control id</param>
        /// <param name="_ivalue">the new value</param>
        public void SetLongControl(int _index, long _ivalue)
        {
            CheckNullObject();
            // 64-bit values are set through their own native call rather than being narrowed to
            // int.
            try { Check(XPRSsetintcontrol64(objPtr, _index, _ivalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Retrieves the value of a double control.</summary>
        /// <param name="_index">the control id</param>
        /// <param name="_dvalue">the value of the control</param>
        public void GetDblControl(int _index, out double _dvalue)
        {
            CheckNullObject();
            try { Check(XPRSgetdblcontrol(objPtr, _index, out _dvalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Returns the value of a double control.</summary>
        /// <param name="_index">the control id</param>
        public double GetDblControl(int _index) { double v; GetDblControl(_index, out v); return v; }

        /// <summary>Sets the value of a double control.</summary>
        /// <param name="_index">the control id</param>
        /// <param name="_dvalue">the new value</param>
        public void SetDblControl(int _index, double _dvalue)
        {
            CheckNullObject();
            try { Check(XPRSsetdblcontrol(objPtr, _index, _dvalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Sets the value of a string control.</summary>
        /// <param name="_index">the control id</param>
        /// <param name="_svalue">the new value</param>
        public void SetStrControl(int _index, string _svalue)
        {
            CheckNullObject();
            // The string is handed to the native call as given, with no length or content check
            // here.
            try { Check(XPRSsetstrcontrol(objPtr, _index, _svalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Retrieves the value of an integer attribute.</summary>
        /// <param name="_index">the attribute id</param>
        /// <param name="_ivalue">the value of the attribute</param>
        public void GetIntAttrib(int _index, out int _ivalue)
        {
            CheckNullObject();
            try { Check(XPRSgetintattrib(objPtr, _index, out _ivalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Returns the value of an integer attribute.</summary>
        /// <param name="_index">the attribute id</param>
        public int GetIntAttrib(int _index) { int v; GetIntAttrib(_index, out v); return v; }

        /// <summary>Retrieves the value of a 64-bit integer attribute.</summary>
        /// <param name="_index">the attribute id</param>
        /// <param name="_ivalue">the value of the attribute</param>
        public void GetLongAttrib(int _index, out long _ivalue)
        {
            CheckNullObject();
            // The 64-bit attribute is read through XPRSgetintattrib64, so values beyond the int
            // range come back unchanged.
            try { Check(XPRSgetintattrib64(objPtr, _index, out _ivalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Returns the value of a 64-bit integer attribute.</summary>
        /// <param name="_index">the attribute id</param>
        public long GetLongAttrib(int _index) { long v; GetLongAttrib(_index, out v); return v; }

        /// <summary>Retrieves the value of a double attribute.</summary>
        /// <param name="_index">the attribute id</param>
        /// <param name="_dvalue">the value of the attribute</param>
        public void GetDblAttrib(int _index, out double _dvalue)
        {
            CheckNullObject();
            try { Check(XPRSgetdblattrib(objPtr, _index, out _dvalue)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>Returns the value of a double attribute.</summary>
        /// <param name="_index">the attribute id</param>
        public double GetDblAttrib(int _index) { double v; GetDblAttrib(_index, out v); return v; }
        #endregion

        /// <summary>
        /// Returns the message of the last error on this problem.
        /// </summary>
        public override string GetLastError()
        {
            CheckNullObject();
            StringBuilder msg = new StringBuilder(2048);
            try
            {
                // The buffer capacity is passed as the size, so the native side can write no more
                // than 2048 characters into msg.
                int retcode = XPRSgetlasterror_witharraysizes(objPtr, msg, msg.Capacity);
                // This throws directly instead of going through Check, so a failure here does not
                // call XPRSException.FromRetCode or ConsumeCBException.
                if (retcode != 0)
                    throw new XPRSException("Error " + retcode + " returned by XPRSgetlasterror");
                // Returning inside the try still runs the finally, so KeepAlive covers the native
                // call.
                return msg.ToString();
            }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Returns the name of the problem.
        /// </summary>
        public string GetProbName()
        {
            CheckNullObject();
            StringBuilder name = new StringBuilder(1024);
            // The name is read only after the native call has filled the buffer; the call can
            // write at most 1024 characters.
            try { Check(XPRSgetprobname_witharraysizes(objPtr, name, name.Capacity)); }
            finally { GC.KeepAlive(this); }
            return name.ToString();
        }

        /// <summary>
        /// Copies the controls of another problem into this problem.
        /// </summary>
        /// <param name="src">the problem whose controls are copied</param>
        public void CopyControls(XPRSprob src)
        {
            CheckNullObject();
            // Controls flow from src into this problem, and src.objPtr is read here, so src is
            // also kept alive until the native call returns.
            try { Check(XPRScopycontrols(objPtr, src.objPtr)); }
            finally { GC.KeepAlive(this); GC.KeepAlive(src); }
        }

        /// <summary>
        /// Interrupts the optimization of this problem.
        /// </summary>
        /// <param name="reason">the reason for stopping</param>
        public void Interrupt(StopType reason)
        {
            CheckNullObject();
            // The enum is passed as its underlying int value.
            try { Check(XPRSinterrupt(objPtr, (int)reason)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Adds an objective to the problem (multi-objective optimization).
        /// </summary>
        /// <param name="ncols">the number of objective coefficients</param>
        /// <param name="colind">the column indices of the coefficients</param>
        /// <param name="objcoef">the coefficients</param>
        /// <param name="priority">the priority of the objective</param>
        /// <param name="weight">the weight of the objective</param>
        public void AddObj(int ncols, int[] colind, double[] objcoef, int priority, double weight)
        {
            CheckNullObject();
            // colind and objcoef are paired entry by entry, and ncols is the declared count that
            // travels beside both array lengths.
            try { Check(XPRSaddobj_witharraysizes(objPtr, ncols, colind, Len(colind), objcoef, Len(objcoef), priority, weight)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Changes coefficients of an objective of a multi-objective problem.
        /// </summary>
        /// <param name="objidx">the index of the objective</param>
        /// <param name="ncols">the number of coefficients</param>
        /// <param name="colind">the column indices of the coefficients</param>
        /// <param name="objcoef">the new coefficients</param>
        public void ChgObjN(int objidx, int ncols, int[] colind, double[] objcoef)
        {
            CheckNullObject();
            // objidx selects which objective is changed, and the other arguments follow the same
            // layout as in AddObj.
            try { Check(XPRSchgobjn_witharraysizes(objPtr, objidx, ncols, colind, Len(colind), objcoef, Len(objcoef))); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Adds quadratic terms to a row, or to the objective with row -1.
        /// </summary>
        /// <param name="row">the row index</param>
        /// <param name="ncoefs">the number of quadratic terms</param>
        /// <param name="rowqcol1">the first column of each term</param>
        /// <param name="rowqcol2">the second column of each term</param>
        /// <param name="rowqcoef">the coefficients</param>
        public void AddQMatrix(int row, int ncoefs, int[] rowqcol1, int[] rowqcol2, double[] rowqcoef)
        {
            CheckNullObject();
            // The three arrays describe one term per position, so the entries at a given index of
            // rowqcol1, rowqcol2 and rowqcoef form a single quadratic term.
            try { Check(XPRSaddqmatrix_witharraysizes(objPtr, row, ncoefs, rowqcol1, Len(rowqcol1), rowqcol2, Len(rowqcol2), rowqcoef, Len(rowqcoef))); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Deletes the quadratic terms of a row, or of the objective with row -1.
        /// </summary>
        /// <param name="row">the row index</param>
        public void DelQMatrix(int row)
        {
            CheckNullObject();
            try { Check(XPRSdelqmatrix(objPtr, row)); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Sensitivity analysis on the objective coefficients.
        /// </summary>
        /// <param name="ncols">the number of columns</param>
        /// <param name="colind">the column indices</param>
        /// <param name="lower">the lower limits of the coefficients</param>
        /// <param name="upper">the upper limits of the coefficients</param>
        public void ObjSA(int ncols, int[] colind, double[] lower, double[] upper)
        {
            CheckNullObject();
            // lower and upper are output arrays filled for each column in colind.
            try { Check(XPRSobjsa_witharraysizes(objPtr, ncols, colind, Len(colind), lower, Len(lower), upper, Len(upper))); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Sensitivity analysis on the bounds of columns.
        /// </summary>
        /// <param name="ncols">the number of columns</param>
        /// <param name="colind">the column indices</param>
        /// <param name="lblower">the lower limits of the lower bounds</param>
        /// <param name="lbupper">the upper limits of the lower bounds</param>
        /// <param name="ublower">the lower limits of the upper bounds</param>
        /// <param name="ubupper">the upper limits of the upper bounds</param>
        public void BndSA(int ncols, int[] colind, double[] lblower, double[] lbupper, double[] ublower, double[] ubupper)
        {
            CheckNullObject();
            // The four result arrays are filled per entry of colind, and each array's own length
            // is passed so the native side knows how much it may write.
            try { Check(XPRSbndsa_witharraysizes(objPtr, ncols, colind, Len(colind), lblower, Len(lblower), lbupper, Len(lbupper), ublower, Len(ublower), ubupper, Len(ubupper))); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Sensitivity analysis on the right-hand sides of rows.
        /// </summary>
        /// <param name="nrows">the number of rows</param>
        /// <param name="rowind">the row indices</param>
        /// <param name="lower">the lower limits of the right-hand sides</param>
        /// <param name="upper">the upper limits of the right-hand sides</param>
        public void RhsSA(int nrows, int[] rowind, double[] lower, double[] upper)
        {
            CheckNullObject();
            // lower and upper are output arrays filled for each row in rowind.
            try { Check(XPRSrhssa_witharraysizes(objPtr, nrows, rowind, Len(rowind), lower, Len(lower), upper, Len(upper))); }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Loads a mixed integer problem with quadratic objective and quadratic rows.
        /// </summary>
        public void LoadMIQCQP(string probname, int ncols, int nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef,
            int[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            int nobjqcoefs, int[] objqcol1, int[] objqcol2, double[] objqcoef,
            int nqrows, int[] qrowind, int[] nrowqcoefs, int[] rowqcol1, int[] rowqcol2, double[] rowqcoef,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit, char[] settype, int[] setstart, int[] setind, double[] refval)
        {
            CheckNullObject();
            // Drop runs after the null check but before the load and outside the try, so it takes
            // effect even when the load then fails.
            this.Drop();
            try
            {
                // Each array goes with its own length from Len beside the declared counts such as
                // ncols and nrows, so the native side receives the count and the actual array size
                // separately.
                Check(XPRSloadmiqcqp_witharraysizes(objPtr, probname, ncols, nrows, rowtype, Len(rowtype), rhs, Len(rhs), rng, Len(rng), objcoef, Len(objcoef),
                    start, Len(start), collen, Len(collen), rowind, Len(rowind), rowcoef, Len(rowcoef), lb, Len(lb), ub, Len(ub),
                    nobjqcoefs, objqcol1, Len(objqcol1), objqcol2, Len(objqcol2), objqcoef, Len(objqcoef),
                    nqrows, qrowind, Len(qrowind), nrowqcoefs, Len(nrowqcoefs), rowqcol1, Len(rowqcol1), rowqcol2, Len(rowqcol2), rowqcoef, Len(rowqcoef),
                    nentities, nsets, coltype, Len(coltype), entind, Len(entind), limit, Len(limit), settype, Len(settype), setstart, Len(setstart), setind, Len(setind), refval, Len(refval)));
            }
            finally { GC.KeepAlive(this); }
        }

        /// <summary>
        /// Loads a mixed integer problem with quadratic objective and quadratic rows (64-bit start arrays).
        /// </summary>
        public void LoadMIQCQP(string probname, int ncols, int nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef,
            long[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            long nobjqcoefs, int[] objqcol1, int[] objqcol2, double[] objqcoef,
            int nqrows, int[] qrowind, long[] nrowqcoefs, int[] rowqcol1, int[] rowqcol2, double[] rowqcoef,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit, char[] settype, long[] setstart, int[] setind, double[] refval)
        {
            // This overload takes long start, nrowqcoefs and setstart arrays and a long
            // nobjqcoefs, so the index arrays can hold positions beyond int.MaxValue.
            CheckNullObject();
            // As in the 32-bit overload, Drop runs before the load, even if the load fails.
            this.Drop();
            try
            {
                Check(XPRSloadmiqcqp64_witharraysizes(objPtr, probname, ncols, nrows, rowtype, Len(rowtype), rhs, Len(rhs), rng, Len(rng), objcoef, Len(objcoef),
                    start, Len(start), collen, Len(collen), rowind, Len(rowind), rowcoef, Len(rowcoef), lb, Len(lb), ub, Len(ub),
                    nobjqcoefs, objqcol1, Len(objqcol1), objqcol2, Len(objqcol2), objqcoef, Len(objqcoef),
                    nqrows, qrowind, Len(qrowind), nrowqcoefs, Len(nrowqcoefs), rowqcol1, Len(rowqcol1), rowqcol2, Len(rowqcol2), rowqcoef, Len(rowqcoef),
                    nentities, nsets, coltype, Len(coltype), entind, Len(entind), limit, Len(limit), settype, Len(settype), setstart, Len(setstart), setind, Len(setind), refval, Len(refval)));
            }
            finally { GC.KeepAlive(this); }
        }
    }
}
