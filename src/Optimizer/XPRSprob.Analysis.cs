using System;
using System.IO;
using System.Diagnostics.CodeAnalysis;

namespace Optimizer
{
    /// <summary>
    /// An XPRSprob object represents a Xpress problem.  It holds
    /// all problem data and other problem-specific settings.
    /// </summary>
    public partial class XPRSprob : XPRSobject, ICloneable
    {
        /// <summary>
        /// Read tuner method file
        /// </summary>
        public void TunerReadMethod(string methodfile)
        {
            // This check runs before the try block. If it throws, no native call is made and the
            // finally block does not run. Every wrapper in this class starts with the same check.
            CheckNullObject();
            try
            {
                /* methodfile */
                string parg0 = methodfile;
                // The native return code is kept in rval and looked at only after
                // ConsumeCBException has run. Zero means success; any other value is turned into
                // an XPRSException that carries this problem.
                int rval = DLLImports.XPRStunerreadmethod(objPtr, parg0);
                // This runs before the return-code check, so it is reached whether or not the
                // native call reported a failure. Each wrapper keeps this order: native call
                // first, then ConsumeCBException, then the rval test.
                ConsumeCBException();
                // XPRSException.FromRetCode builds the exception, and it is thrown here. This
                // method has no out parameters, so nothing is left half-assigned when it throws.
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                // This keeps this instance reachable until the native call has returned. Without
                // it, the garbage collector could collect the object while native code is still
                // using objPtr. It sits in finally so it also covers the paths that throw.
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// [To be obsoleted in a future release] Obtains the number of basic variables or of unstable basis elements for the cleated LP basis
        /// </summary>
        /// <remarks>
        /// </remarks>
        [Obsolete("Obsolete since version 45.00", false)]
        public void GetBarNumStability(int[] colstab, int[] rowstab)
        {
            // Both arrays may be null. A null array is passed to the native side with a length of
            // 0, and a non-null one with its own Length, so the native side always receives a size
            // with each buffer.
            CheckNullObject();
            // These copyOf locals hold the same references as the parameters. No new array is
            // allocated in this method.
            int[] copyOfcolstab = null; /* colstab - optional */
            int[] copyOfrowstab = null; /* rowstab - optional */
            try
            {
                /* colstab - optional */
                copyOfcolstab = colstab;

                /* rowstab - optional */
                copyOfrowstab = rowstab;

                /* Marshaling (free or update[optional]) */
                int rval = DLLImports.XPRSgetbarnumstability_witharraysizes(objPtr, copyOfcolstab, (copyOfcolstab == null) ? 0 : copyOfcolstab.Length, copyOfrowstab, (copyOfrowstab == null) ? 0 : copyOfrowstab.Length);
                // The native call has already returned here, so the arrays it was given are no
                // longer in use by native code when the return code is checked.
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                colstab = copyOfcolstab;
                rowstab = copyOfrowstab;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Retrieves the last interior point solution computed by the barrier optimizer   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void GetLastBarSol(double[] x, double[] slack, double[] duals, double[] djs, out int p_status)
        {
            // Each of the four solution arrays is optional. A null array goes out with a size of
            // 0, and a non-null one with its own Length, so the caller chooses which parts of the
            // solution to request and how large each buffer is.
            CheckNullObject();
            double[] copyOfx = null; /* x - optional */
            double[] copyOfslack = null; /* slack - optional */
            double[] copyOfduals = null; /* duals - optional */
            double[] copyOfdjs = null; /* djs - optional */
            try
            {
                /* x - optional */
                copyOfx = x;

                /* slack - optional */
                copyOfslack = slack;

                /* duals - optional */
                copyOfduals = duals;

                /* djs - optional */
                copyOfdjs = djs;

                /* p_status */
                int p_statusLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSgetlastbarsol_witharraysizes(objPtr, copyOfx, (copyOfx == null) ? 0 : copyOfx.Length, copyOfslack, (copyOfslack == null) ? 0 : copyOfslack.Length, copyOfduals, (copyOfduals == null) ? 0 : copyOfduals.Length, copyOfdjs, (copyOfdjs == null) ? 0 : copyOfdjs.Length, out p_statusLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                x = copyOfx;
                slack = copyOfslack;
                duals = copyOfduals;
                djs = copyOfdjs;
                // p_status is assigned only after the return code has been checked. When the call
                // fails, the method throws and the caller's out variable is not given a value.
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Clears all IIS information from the problem object   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ClearIIS()
        {
            CheckNullObject();
            try
            {
                /* Call the native function */
                int rval = DLLImports.XPRSiisclear(objPtr);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Computes the first IIS   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void FirstIIS(int mode, out int p_status)
        {
            // mode is passed to the native side unchanged. This wrapper does not validate its
            // range.
            CheckNullObject();
            try
            {
                /* mode */
                int imode = mode;

                /* p_status */
                int p_statusLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSiisfirst(objPtr, imode, out p_statusLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                // The status is copied out only on success. A failed call throws from the line
                // above instead.
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Computes the first IIS   
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public int FirstIIS(int mode)
        {
            // This is a convenience form of FirstIIS(mode, out status): it returns the status
            // instead of using an out parameter. Failures surface as XPRSException from the inner
            // call, never as a special return value.
            int p_status;
            FirstIIS(mode, out p_status);
            return p_status;
        }

        /// <summary>  
        /// Computes the next IIS from a set containing multiple ones.   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void NextIIS(out int p_status)
        {
            CheckNullObject();
            try
            {
                /* p_status */
                int p_statusLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSiisnext(objPtr, out p_statusLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Computes the next IIS from a set containing multiple ones.   
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public int NextIIS()
        {
            // This works the same way as FirstIIS(mode): it returns the out status of NextIIS, and
            // any failure is thrown rather than encoded in the result.
            int p_status;
            NextIIS(out p_status);
            return p_status;
        }

        /// <summary>  
        /// Prints an IIS   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void PrintIIS(int iis)
        {
            CheckNullObject();
            try
            {
                /* iis */
                int iiis = iis;

                /* Call the native function */
                int rval = DLLImports.XPRSiisprint(objPtr, iiis);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// If only one IIS is stored this function gives its size characteristics, else it gives the characteristics of all IIS in the storage.   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void IISStatus(out int p_niis, int[] nrows, int[] ncols, double[] suminfeas, int[] numinfeas)
        {
            CheckNullObject();
            // All four per-IIS arrays are optional and each is sent with its own Length. p_niis is
            // always returned, even when every array is null, so a caller can read the count first
            // and size the arrays on a second call.
            int[] copyOfnrows = null; /* nrows - optional */
            int[] copyOfncols = null; /* ncols - optional */
            double[] copyOfsuminfeas = null; /* suminfeas - optional */
            int[] copyOfnuminfeas = null; /* numinfeas - optional */
            try
            {
                /* nrows - optional */
                copyOfnrows = nrows;

                /* ncols - optional */
                copyOfncols = ncols;

                /* suminfeas - optional */
                copyOfsuminfeas = suminfeas;

                /* numinfeas - optional */
                copyOfnuminfeas = numinfeas;

                /* p_niis */
                int p_niisLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSiisstatus_witharraysizes(objPtr, out p_niisLocal, copyOfnrows, (copyOfnrows == null) ? 0 : copyOfnrows.Length, copyOfncols, (copyOfncols == null) ? 0 : copyOfncols.Length, copyOfsuminfeas, (copyOfsuminfeas == null) ? 0 : copyOfsuminfeas.Length, copyOfnuminfeas, (copyOfnuminfeas == null) ? 0 : copyOfnuminfeas.Length);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);

                /* return values */
                p_niis = p_niisLocal;
                nrows = copyOfnrows;
                ncols = copyOfncols;
                suminfeas = copyOfsuminfeas;
                numinfeas = copyOfnuminfeas;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Computes all IIS   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void IISAll()
        {
            CheckNullObject();
            try
            {
                /* Call the native function */
                int rval = DLLImports.XPRSiisall(objPtr);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Writes an IIS to a file.   
        /// </summary>
        /// <remarks>
        /// When writing to a file, the Optimizer accepts any filename extension. The extension defines the file format, the interpretation of the option flags or the file compression as follows: 
        /// 
        /// Standard Xpress file format extensions: 
        /// lp   Writes the IIS in the row-oriented format, default option flags for this format are "idtaubr". 
        /// rhs   Writes the IIS in the sparse format, default option flags for this format are "idtaubr". 
        /// 
        /// File compression. The extension defines the used compression format, but if in the chain of extensions there are more extensions, the subsequent is interpreted as a format extension. 
        /// gz   Compress the file with GNU zip (gzip) format compression. 
        /// bz2   Compress the file with bzip2 format compression. 
        /// 
        /// For example "results.lp.gz" compresses the file with gzip, and writes the IIS in row-oriented format. 
        /// </remarks>
        public void WriteIIS(int iis, string filename, int filetype, string flags)
        {
            CheckNullObject();
            try
            {
                /* iis */
                int iiis = iis;

                /* filename */
                string fn = filename;

                /* filetype */
                int ft = filetype;

                /* flags */
                string fl = flags;

                /* Call the native function */
                int rval = DLLImports.XPRSiiswrite(objPtr, iiis, fn, ft, fl);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Writes an IIS to a file.   
        /// </summary>
        /// <remarks>
        /// When writing to a file, the Optimizer accepts any filename extension. The extension defines the file format, the interpretation of the option flags or the file compression as follows: 
        /// 
        /// Standard Xpress file format extensions: 
        /// lp   Writes the IIS in the row-oriented format, default option flags for this format are "idtaubr". 
        /// rhs   Writes the IIS in the sparse format, default option flags for this format are "idtaubr". 
        /// 
        /// File compression. The extension defines the used compression format, but if in the chain of extensions there are more extensions, the subsequent is interpreted as a format extension. 
        /// gz   Compress the file with GNU zip (gzip) format compression. 
        /// bz2   Compress the file with bzip2 format compression. 
        /// 
        /// For example "results.lp.gz" compresses the file with gzip, and writes the IIS in row-oriented format. 
        /// </remarks>
        public void WriteIIS(int iis, string filename, int filetype)
        {
            string flags = "lp";
            WriteIIS(iis, filename, filetype, flags);
        }

        /// <summary>  
        /// Computes irreducible infeasible set (IIS) isolations for an existing IIS stored in the problem object.   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void IISIsolations(int iis)
        {
            CheckNullObject();
            try
            {
                /* iis */
                int iiis = iis;

                /* Call the native function */
                int rval = DLLImports.XPRSiisisolations(objPtr, iiis);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Retrieves matrix and bound information of the rows and columns contained in the IIS   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void GetIISData(int iis, out int p_nrows, out int p_ncols, int[] rowind, int[] colind, char[] contype, char[] bndtype, double[] duals, double[] djs, char[] isolationrows, char[] isolationcols)
        {
            // All eight result arrays are optional, and each is passed with its own Length.
            // p_nrows and p_ncols are returned even when the arrays are null, so one call can
            // report the counts used to size the arrays for a second call.
            CheckNullObject();
            int[] copyOfrowind = null; /* rowind - optional */
            int[] copyOfcolind = null; /* colind - optional */
            char[] copyOfcontype = null; /* contype - optional */
            char[] copyOfbndtype = null; /* bndtype - optional */
            double[] copyOfduals = null; /* duals - optional */
            double[] copyOfdjs = null; /* djs - optional */
            char[] copyOfisolationrows = null; /* isolationrows - optional */
            char[] copyOfisolationcols = null; /* isolationcols - optional */
            try
            {
                /* iis */
                int iiis = iis;

                /* rowind - optional */
                copyOfrowind = rowind;

                /* colind - optional */
                copyOfcolind = colind;

                /* contype - optional */
                copyOfcontype = contype;

                /* bndtype - optional */
                copyOfbndtype = bndtype;

                /* duals - optional */
                copyOfduals = duals;

                /* djs - optional */
                copyOfdjs = djs;

                /* isolationrows - optional */
                copyOfisolationrows = isolationrows;

                /* isolationcols - optional */
                copyOfisolationcols = isolationcols;

                /* p_nrows */
                int p_nrowsLocal;

                /* p_ncols */
                int p_ncolsLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSgetiisdata_witharraysizes(objPtr, iiis, out p_nrowsLocal, out p_ncolsLocal, copyOfrowind, (copyOfrowind == null) ? 0 : copyOfrowind.Length, copyOfcolind, (copyOfcolind == null) ? 0 : copyOfcolind.Length, copyOfcontype, (copyOfcontype == null) ? 0 : copyOfcontype.Length, copyOfbndtype, (copyOfbndtype == null) ? 0 : copyOfbndtype.Length, copyOfduals, (copyOfduals == null) ? 0 : copyOfduals.Length, copyOfdjs, (copyOfdjs == null) ? 0 : copyOfdjs.Length, copyOfisolationrows, (copyOfisolationrows == null) ? 0 : copyOfisolationrows.Length, copyOfisolationcols, (copyOfisolationcols == null) ? 0 : copyOfisolationcols.Length);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);

                /* return values */
                p_nrows = p_nrowsLocal;
                // The counts are assigned only after a successful native call. On failure the
                // method throws before reaching this point.
                p_ncols = p_ncolsLocal;
                rowind = copyOfrowind;
                colind = copyOfcolind;
                contype = copyOfcontype;
                bndtype = copyOfbndtype;
                duals = copyOfduals;
                djs = copyOfdjs;
                isolationrows = copyOfisolationrows;
                isolationcols = copyOfisolationcols;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Loads a basis for the presolved problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void LoadPresolveBasis(int[] rowstat, int[] colstat)
        {
            // Either status array may be null. Each is passed with its own Length, or with 0 when
            // null.
            CheckNullObject();
            int[] copyOfrowstat = null; /* rowstat - optional */
            int[] copyOfcolstat = null; /* colstat - optional */
            try
            {
                /* rowstat - optional */
                copyOfrowstat = rowstat;

                /* colstat - optional */
                copyOfcolstat = colstat;

                /* Call the native function */
                int rval = DLLImports.XPRSloadpresolvebasis_witharraysizes(objPtr, copyOfrowstat, (copyOfrowstat == null) ? 0 : copyOfrowstat.Length, copyOfcolstat, (copyOfcolstat == null) ? 0 : copyOfcolstat.Length);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Load secure vectors.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void LoadSecureVecs(int nrows, int ncols, int[] rowind, int[] colind)
        {
            // nrows and ncols are passed separately from the array lengths. The native side
            // receives both the declared counts and the actual buffer sizes, so any mismatch
            // between them is left for the native side to handle.
            CheckNullObject();
            int[] copyOfrowind = null; /* rowind - optional */
            int[] copyOfcolind = null; /* colind - optional */
            try
            {
                /* nrows */
                int nr = nrows;

                /* ncols */
                int nc = ncols;

                /* rowind - optional */
                copyOfrowind = rowind;

                /* colind - optional */
                copyOfcolind = colind;

                /* Call the native function */
                int rval = DLLImports.XPRSloadsecurevecs_witharraysizes(objPtr, nr, nc, copyOfrowind, (copyOfrowind == null) ? 0 : copyOfrowind.Length, copyOfcolind, (copyOfcolind == null) ? 0 : copyOfcolind.Length);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Adds a set of constraints to the matrix of constraints of the current problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddRows(int nrows, int ncoefs, char[] rowtype, double[] rhs, double[] rng, int[] start, int[] colind, double[] rowcoef)
        {
            // rng is the only optional array in this overload. The others are passed with their
            // Length or with 0 if null, alongside the separate nrows and ncoefs counts.
            CheckNullObject();
            try
            {
                /* nrows */
                int nr = nrows;

                /* ncoefs */
                int nc = ncoefs;

                /* rowtype */
                char[] rt = rowtype;

                /* rhs */
                double[] r = rhs;

                /* rng - optional */
                double[] ra = rng;

                /* start */
                int[] s = start;

                /* colind */
                int[] ci = colind;

                /* rowcoef */
                double[] rc = rowcoef;

                /* Call the native function */
                int rval = DLLImports.XPRSaddrows_witharraysizes(objPtr, nr, nc, rt, (rt == null) ? 0 : rt.Length, r, (r == null) ? 0 : r.Length, ra, (ra == null) ? 0 : ra.Length, s, (s == null) ? 0 : s.Length, ci, (ci == null) ? 0 : ci.Length, rc, (rc == null) ? 0 : rc.Length);
                // The native call may have added rows when it reaches here. ConsumeCBException and
                // the rval check come only after that call, in the same order as in every other
                // wrapper.
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Adds a set of constraints to the matrix of constraints of the current problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddRows(int nrows, int ncoefs, char[] rowtype, double[] rhs, int[] start, int[] colind, double[] rowcoef)
        {
            // This overload passes rng as null. That reaches the native side as a null array with
            // a size of 0.
            double[] rng = null;
            AddRows(nrows, ncoefs, rowtype, rhs, rng, start, colind, rowcoef);
        }
        /// <summary>
        /// Adds a set of constraints to the matrix of constraints of the current problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddRows(int nrows, long ncoefs, char[] rowtype, double[] rhs, double[] rng, long[] start, int[] colind, double[] rowcoef)
        {
            // This overload takes ncoefs and start as long and calls the 64-bit native entry
            // point. It is for coefficient counts or start offsets that do not fit in an int.
            // nrows and colind stay int.
            CheckNullObject();
            try
            {
                /* nrows */
                int nr = nrows;

                /* ncoefs */
                long nc = ncoefs;

                /* rowtype */
                char[] rt = rowtype;

                /* rhs */
                double[] r = rhs;

                /* rng - optional */
                double[] ra = rng;

                /* start */
                long[] s = start;

                /* colind */
                int[] ci = colind;

                /* rowcoef */
                double[] rc = rowcoef;

                /* Call the native function */
                int rval = DLLImports.XPRSaddrows64_witharraysizes(objPtr, nr, nc, rt, (rt == null) ? 0 : rt.Length, r, (r == null) ? 0 : r.Length, ra, (ra == null) ? 0 : ra.Length, s, (s == null) ? 0 : s.Length, ci, (ci == null) ? 0 : ci.Length, rc, (rc == null) ? 0 : rc.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Adds a set of constraints to the matrix of constraints of the current problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddRows(int nrows, long ncoefs, char[] rowtype, double[] rhs, long[] start, int[] colind, double[] rowcoef)
        {
            // This passes a null rng to the 64-bit AddRows overload, the same way the int overload
            // above does.
            double[] rng = null;
            AddRows(nrows, ncoefs, rowtype, rhs, rng, start, colind, rowcoef);
        }

        /// <summary>
        /// Deletes a set of constraints (rows) from the problem
        /// </summary>
        /// <remarks>
        /// </remarks>
        public virtual void DelRows(int nrows, int[] rowind)
        {
            // DelRows is virtual, so a subclass can run its own logic around this native deletion.
            CheckNullObject();
            try
            {
                /* nrows */
                int nr = nrows;

                /* rowind */
                int[] rr = rowind;

                /* Call the native function */
                int rval = DLLImports.XPRSdelrows_witharraysizes(objPtr, nr, rr, (rr == null) ? 0 : rr.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }
        /// <summary>
        /// Adds new variables to the problem
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddCols(int ncols, int ncoefs, double[] objcoef, int[] start, int[] rowind, double[] rowcoef, double[] lb, double[] ub)
        {
            // objcoef, lb and ub are optional. start, rowind and rowcoef are always passed with
            // their Length, or 0 if null, together with the ncols and ncoefs counts.
            CheckNullObject();
            try
            {
                /* ncols */
                int nc = ncols;

                /* ncoefs */
                int nc0 = ncoefs;

                /* objcoef - optional */
                double[] oc = objcoef;

                /* start */
                int[] s = start;

                /* rowind */
                int[] r = rowind;

                /* rowcoef */
                double[] rc = rowcoef;

                /* lb - optional */
                double[] l = lb;

                /* ub - optional */
                double[] u = ub;

                /* Call the native function */
                int rval = DLLImports.XPRSaddcols_witharraysizes(objPtr, nc, nc0, oc, (oc == null) ? 0 : oc.Length, s, (s == null) ? 0 : s.Length, r, (r == null) ? 0 : r.Length, rc, (rc == null) ? 0 : rc.Length, l, (l == null) ? 0 : l.Length, u, (u == null) ? 0 : u.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }
        /// <summary>
        /// Adds new variables to the problem
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddCols(int ncols, long ncoefs, double[] objcoef, long[] start, int[] rowind, double[] rowcoef, double[] lb, double[] ub)
        {
            // This is the 64-bit form of AddCols. ncoefs and start are long and go to the 64-bit
            // native entry point, while ncols and rowind stay int.
            CheckNullObject();
            try
            {
                /* ncols */
                int nc = ncols;

                /* ncoefs */
                long nc0 = ncoefs;

                /* objcoef - optional */
                double[] oc = objcoef;

                /* start */
                long[] s = start;

                /* rowind */
                int[] r = rowind;

                /* rowcoef */
                double[] rc = rowcoef;

                /* lb - optional */
                double[] l = lb;

                /* ub - optional */
                double[] u = ub;

                /* Call the native function */
                int rval = DLLImports.XPRSaddcols64_witharraysizes(objPtr, nc, nc0, oc, (oc == null) ? 0 : oc.Length, s, (s == null) ? 0 : s.Length, r, (r == null) ? 0 : r.Length, rc, (rc == null) ? 0 : rc.Length, l, (l == null) ? 0 : l.Length, u, (u == null) ? 0 : u.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Deletes a set of variables from the problem
        /// </summary>
        /// <remarks>
        /// </remarks>
        public virtual void DelCols(int ncols, int[] colind)
        {
            // DelCols is virtual, so a subclass can run its own logic around this native deletion.
            CheckNullObject();
            try
            {
                /* ncols */
                int nc = ncols;

                /* colind */
                int[] ci = colind;

                /* Call the native function */
                int rval = DLLImports.XPRSdelcols_witharraysizes(objPtr, nc, ci, (ci == null) ? 0 : ci.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Changes the (variable type) type of a set of variables.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ChgColType(int ncols, int[] colind, char[] coltype)
        {
            CheckNullObject();
            try
            {
                /* ncols */
                int nc = ncols;

                /* colind */
                int[] ci = colind;

                /* coltype - optional */
                char[] ct = coltype;

                /* Call the native function */
                int rval = DLLImports.XPRSchgcoltype_witharraysizes(objPtr, nc, ci, (ci == null) ? 0 : ci.Length, ct, (ct == null) ? 0 : ct.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }
        /// <summary>
        /// Changes the (variable type) type of a set of variables.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ChgColType(int x, char value)
        {
            // This changes a single column. It wraps x and value in one-element arrays and passes
            // a count of 1.
            ChgColType(1, new int[] { x }, new char[] { value });
        }

        /// <summary>
        /// Loads an advanced basis into the problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void LoadBasis(int[] rowstat, int[] colstat)
        {
            CheckNullObject();
            int[] copyOfrowstat = null; /* rowstat - optional */
            int[] copyOfcolstat = null; /* colstat - optional */
            try
            {
                /* rowstat - optional */
                copyOfrowstat = rowstat;

                /* colstat - optional */
                copyOfcolstat = colstat;

                /* Call the native function */
                int rval = DLLImports.XPRSloadbasis_witharraysizes(objPtr, copyOfrowstat, (copyOfrowstat == null) ? 0 : copyOfrowstat.Length, copyOfcolstat, (copyOfcolstat == null) ? 0 : copyOfcolstat.Length);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Post-MIP-solves a model   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void PostSolve()
        {
            CheckNullObject();
            try
            {
                /* Call the native function */
                int rval = DLLImports.XPRSpostsolve(objPtr);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Deletes a set of variable sets from the problem
        /// </summary>
        /// <remarks>
        /// </remarks>
        public virtual void DelSets(int nsets, int[] setind)
        {
            // DelSets is virtual, so a subclass can run its own logic around this native deletion.
            CheckNullObject();
            try
            {
                /* nsets */
                int ns = nsets;

                /* setind */
                int[] si = setind;

                /* Call the native function */
                int rval = DLLImports.XPRSdelsets_witharraysizes(objPtr, ns, si, (si == null) ? 0 : si.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Adds a set of set constraints to the matrix of constraints of the current problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddSets(int nsets, int nelems, char[] settype, int[] start, int[] colind, double[] refval)
        {
            CheckNullObject();
            try
            {
                /* nsets */
                int ns = nsets;

                /* nelems */
                int ne = nelems;

                /* settype */
                char[] st = settype;

                /* start */
                int[] s = start;

                /* colind */
                int[] ci = colind;

                /* refval */
                double[] r = refval;

                /* Call the native function */
                int rval = DLLImports.XPRSaddsets_witharraysizes(objPtr, ns, ne, st, (st == null) ? 0 : st.Length, s, (s == null) ? 0 : s.Length, ci, (ci == null) ? 0 : ci.Length, r, (r == null) ? 0 : r.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Adds a set of set constraints to the matrix of constraints of the current problem.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void AddSets(int nsets, long nelems, char[] settype, long[] start, int[] colind, double[] refval)
        {
            // This is the 64-bit form of AddSets. nelems and start are long and go to the 64-bit
            // native entry point, while nsets and colind stay int.
            CheckNullObject();
            try
            {
                /* nsets */
                int ns = nsets;

                /* nelems */
                long ne = nelems;

                /* settype */
                char[] st = settype;

                /* start */
                long[] s = start;

                /* colind */
                int[] ci = colind;

                /* refval */
                double[] r = refval;

                /* Call the native function */
                int rval = DLLImports.XPRSaddsets64_witharraysizes(objPtr, ns, ne, st, (st == null) ? 0 : st.Length, s, (s == null) ? 0 : s.Length, ci, (ci == null) ? 0 : ci.Length, r, (r == null) ? 0 : r.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Performs branching on the given bounds, and reports the objective value for the branch and bound (B&amp;B) subproblems solved.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void StrongBranch(int nbounds, int[] colind, char[] bndtype, double[] bndval, int iterlim, double[] objval, int[] status)
        {
            // objval and status are the result buffers. Each is passed with its Length, or 0 if
            // null, so the native side is told how much room each buffer has.
            CheckNullObject();
            try
            {
                /* nbounds */
                int nb = nbounds;

                /* colind */
                int[] ci = colind;

                /* bndtype */
                char[] bt = bndtype;

                /* bndval */
                double[] bv = bndval;

                /* iterlim */
                int il = iterlim;

                /* objval */
                double[] ov = objval;

                /* status */
                int[] s = status;

                /* Call the native function */
                int rval = DLLImports.XPRSstrongbranch_witharraysizes(objPtr, nb, ci, (ci == null) ? 0 : ci.Length, bt, (bt == null) ? 0 : bt.Length, bv, (bv == null) ? 0 : bv.Length, il, ov, (ov == null) ? 0 : ov.Length, s, (s == null) ? 0 : s.Length);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                objval = ov;
                status = s;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Performs branching on the given bounds, and reports the objective value for the branch and bound (B&amp;B) subproblems solved.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void StrongBranchCB(int nbounds, int[] colind, char[] bndtype, double[] bndval, int iterlim, double[] objval, int[] status, StrongBranchSolveCallback callback, object data)
        {
            // callback and data are wrapped in a dispatcher bound to this problem. The native code
            // gets the shared static delegate together with an opaque context handle instead of
            // the managed callback itself.
            CheckNullObject();
            try
            {
                /* nbounds */
                int nb = nbounds;

                /* colind */
                int[] ci = colind;

                /* bndtype */
                char[] bt = bndtype;

                /* bndval */
                double[] bv = bndval;

                /* iterlim */
                int il = iterlim;

                /* objval */
                double[] ov = objval;

                /* status */
                int[] s = status;

                /* callback */
                StrongBranchSolveDispatcherXPRSprob f_strongbranchsolve_cbcontext = new StrongBranchSolveDispatcherXPRSprob(callback, data, this);
                // Every call passes the same static DllDelegate. The handle created on the next
                // line is what tells the native callback which dispatcher, callback and data to
                // use.
                DLLImports.StrongBranchSolveDllDelegate f_strongbranchsolve = StrongBranchSolveDispatcher.DllDelegate;
                // This handle holds a reference count on the dispatcher. The count is taken before
                // the native call so the dispatcher stays reachable while native code can still
                // call back through vContext.
                IntPtr vContext = f_strongbranchsolve_cbcontext.CreateReferenceCounterHandle();

                /* Call the native function */
                int rval = DLLImports.XPRSstrongbranchcb_witharraysizes(objPtr, nb, ci, (ci == null) ? 0 : ci.Length, bt, (bt == null) ? 0 : bt.Length, bv, (bv == null) ? 0 : bv.Length, il, ov, (ov == null) ? 0 : ov.Length, s, (s == null) ? 0 : s.Length, f_strongbranchsolve, vContext);
                // The reference count is released as soon as the native call returns. This happens
                // before ConsumeCBException and the rval check, so it is released on both the
                // success and the failure paths.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(vContext);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                objval = ov;
                status = s;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Estimates a range of dual values for which the current basis is optimal, assuming that everything else (bounds, right-hand sides, objective coefficients, etc.) remains fixed.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void EstimateRowDualRanges(int nrows, int[] rowind, int iterlim, double[] mindual, double[] maxdual)
        {
            CheckNullObject();
            try
            {
                /* nrows */
                int nr = nrows;

                /* rowind */
                int[] ri = rowind;

                /* iterlim */
                int il = iterlim;

                /* mindual */
                double[] md1 = mindual;

                /* maxdual */
                double[] md2 = maxdual;

                /* Call the native function */
                int rval = DLLImports.XPRSestimaterowdualranges_witharraysizes(objPtr, nr, ri, (ri == null) ? 0 : ri.Length, il, md1, (md1 == null) ? 0 : md1.Length, md2, (md2 == null) ? 0 : md2.Length);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                mindual = md1;
                maxdual = md2;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Changes which of the Optimizer&apos;s messages will be output or will stop the
        /// Optimizer if a specified error-condition occurs.
        /// </summary>
        /// <remarks>
        /// It overrides the default behaviour of or sets new behaviour for the Optimizer&apos;s messages.
        /// </remarks>
        public void SetMessageStatus(int msgcode, int status)
        {
            // msgcode and status are passed to the native side unchanged, with no range check
            // here.
            CheckNullObject();
            try
            {
                /* msgcode */
                int mc = msgcode;

                /* status */
                int s = status;

                /* Call the native function */
                int rval = DLLImports.XPRSsetmessagestatus(objPtr, mc, s);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Obtains the current status settings for the Optimizer&apos;s messages.
        /// </summary>
        /// <remarks>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#", Justification = "Following standard Xpress API for now")]
        public void GetMessageStatus(int msgcode, out int p_status)
        {
            CheckNullObject();
            try
            {
                /* msgcode */
                int mc = msgcode;

                /* p_status */
                int p_statusLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSgetmessagestatus(objPtr, mc, out p_statusLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Obtains the current status settings for the Optimizer&apos;s messages.
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public int GetMessageStatus(int msgcode)
        {
            // This returns the out status of GetMessageStatus(msgcode, out status). Any failure is
            // thrown rather than returned.
            int p_status;
            GetMessageStatus(msgcode, out p_status);
            return p_status;
        }

        /// <summary>
        /// Changes the sense of the problem's optimization objective (minimization or maximization).
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ChgObjSense(ObjSense objsense)
        {
            // objsense is cast to int before the native call, so the numeric values of the
            // ObjSense members must match the codes the native side expects.
            CheckNullObject();
            try
            {
                /* objsense */
                int os = (int)objsense;

                /* Call the native function */
                int rval = DLLImports.XPRSchgobjsense(objPtr, os);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Changes the value of the cutoff bound by which to truncate the branch and bound (B&amp;B) tree when
        /// solving MIP problems.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ChgGlbLimit(int ncols, int[] colind, double[] limit)
        {
            CheckNullObject();
            try
            {
                /* ncols */
                int nc = ncols;

                /* colind - optional */
                int[] ci = colind;

                /* limit */
                double[] l = limit;

                /* Call the native function */
                int rval = DLLImports.XPRSchgglblimit_witharraysizes(objPtr, nc, ci, (ci == null) ? 0 : ci.Length, l, (l == null) ? 0 : l.Length);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Changes the value of the cutoff bound by which to truncate the branch and bound (B&amp;B) tree when
        /// solving MIP problems.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void ChgGlbLimit(int x, double value)
        {
            // This changes the limit for a single column. It wraps x and value in one-element
            // arrays and passes a count of 1.
            ChgGlbLimit(1, new int[] { x }, new double[] { value });
        }

        /// <summary>  
        /// Saves the Xpress optimization problem to an Xpress binary file   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void Save()
        {
            CheckNullObject();
            try
            {
                /* Call the native function */
                int rval = DLLImports.XPRSsave(objPtr);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Saves the Xpress optimization problem to a specified Xpress binary file   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void SaveAs(string filename)
        {
            CheckNullObject();
            try
            {
                /* filename */
                string fn = filename;

                /* Call the native function */
                int rval = DLLImports.XPRSsaveas(objPtr, fn);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Restores an Xpress optimization problem that has been previously saved   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void Restore(string probname, string flags)
        {
            // The null check runs before Drop. If the object fails the check, Drop is not called.
            CheckNullObject();
            // Drop is called before the try block and before the native restore. If Drop throws,
            // XPRSrestore is never called and the finally block does not run.
            Drop();
            try
            {
                /* probname */
                string pn = probname;

                /* flags */
                string fl = flags;

                /* Call the native function */
                int rval = DLLImports.XPRSrestore(objPtr, pn, fl);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Restores an Xpress optimization problem that has been previously saved   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void Restore()
        {
            string probname = "";
            string flags = "";
            Restore(probname, flags);
        }

        /// <summary>  
        /// Restores an Xpress optimization problem that has been previously saved   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void Restore(string probname)
        {
            string flags = "";
            Restore(probname, flags);
        }

        /// <summary>  
        /// Performs a pivot on the current basis   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void Pivot(int enter, int leave)
        {
            CheckNullObject();
            try
            {
                /* enter */
                int e = enter;

                /* leave */
                int l = leave;

                /* Call the native function */
                int rval = DLLImports.XPRSpivot(objPtr, e, l);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Takes a primal and a dual blind solution, and loads it into the problem instance as an LP solution.
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void LoadLPSol(double[] x, double[] slack, double[] duals, double[] djs, out int p_status)
        {
            // All four arrays are optional inputs. A null array is passed with a size of 0. Only
            // p_status is written back to the caller.
            CheckNullObject();
            double[] copyOfx = null; /* x - optional */
            double[] copyOfslack = null; /* slack - optional */
            double[] copyOfduals = null; /* duals - optional */
            double[] copyOfdjs = null; /* djs - optional */
            try
            {
                /* x - optional */
                copyOfx = x;

                /* slack - optional */
                copyOfslack = slack;

                /* duals - optional */
                copyOfduals = duals;

                /* djs - optional */
                copyOfdjs = djs;

                /* p_status */
                int p_statusLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSloadlpsol_witharraysizes(objPtr, copyOfx, (copyOfx == null) ? 0 : copyOfx.Length, copyOfslack, (copyOfslack == null) ? 0 : copyOfslack.Length, copyOfduals, (copyOfduals == null) ? 0 : copyOfduals.Length, copyOfdjs, (copyOfdjs == null) ? 0 : copyOfdjs.Length, out p_statusLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Takes a primal and a dual blind solution, and loads it into the problem instance as an LP solution.
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public int LoadLPSol(double[] x, double[] slack, double[] duals, double[] djs)
        {
            // This returns the out status of LoadLPSol. A failure is thrown rather than returned
            // as a status.
            int p_status;
            LoadLPSol(x, slack, duals, djs, out p_status);
            return p_status;
        }

        /// <summary>  
        /// Computes the condition number of the cleated LP basis matrix, which indicates how well-conditioned the problem is   
        /// </summary>
        /// <remarks>
        /// </remarks>
        [Obsolete("Obsolete since version 38.00, use BasisStability() instead", false)]
        public void BasisCondition(out double p_cond, out double p_scaledcond)
        {
            // Both values are assigned only after a successful native call. The method is marked
            // Obsolete with error set to false, so callers get a compiler warning, not an error.
            CheckNullObject();
            try
            {
                /* p_cond */
                double p_condLocal;

                /* p_scaledcond */
                double p_scaledcondLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSbasiscondition(objPtr, out p_condLocal, out p_scaledcondLocal);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_cond = p_condLocal;
                p_scaledcond = p_scaledcondLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Repairs an infeasible problem by relaxing the bounds on the constraints in order to make the problem feasible.   
        /// </summary>
        /// <remarks>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#", Justification = "Following standard Xpress API for now")]
        public void RepairWeightedInfeas(out int p_status, double[] lepref, double[] gepref, double[] lbpref, double[] ubpref, char phase2, double delta, string flags)
        {
            // All four preference arrays are optional, and each is sent with its own Length or 0.
            // phase2, delta and flags are passed to the native side unchanged.
            CheckNullObject();
            double[] copyOflepref = null; /* lepref - optional */
            double[] copyOfgepref = null; /* gepref - optional */
            double[] copyOflbpref = null; /* lbpref - optional */
            double[] copyOfubpref = null; /* ubpref - optional */
            try
            {
                /* p_status */
                int p_statusLocal;

                /* lepref - optional */
                copyOflepref = lepref;

                /* gepref - optional */
                copyOfgepref = gepref;

                /* lbpref - optional */
                copyOflbpref = lbpref;

                /* ubpref - optional */
                copyOfubpref = ubpref;

                /* phase2 */
                char phase2Local = phase2;

                /* delta */
                double deltaLocal = delta;

                /* flags */
                string flagsLocal = flags;

                /* Call the native function */
                int rval = DLLImports.XPRSrepairweightedinfeas_witharraysizes(objPtr, out p_statusLocal, copyOflepref, (copyOflepref == null) ? 0 : copyOflepref.Length, copyOfgepref, (copyOfgepref == null) ? 0 : copyOfgepref.Length, copyOflbpref, (copyOflbpref == null) ? 0 : copyOflbpref.Length, copyOfubpref, (copyOfubpref == null) ? 0 : copyOfubpref.Length, phase2Local, deltaLocal, flagsLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Repairs an infeasible problem by relaxing the bounds on the constraints in order to make the problem feasible.   
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public int RepairWeightedInfeas(double[] lepref, double[] gepref, double[] lbpref, double[] ubpref, char phase2, double delta, string flags)
        {
            // This returns the out status of RepairWeightedInfeas. A failure is thrown rather than
            // returned.
            int p_status;
            RepairWeightedInfeas(out p_status, lepref, gepref, lbpref, ubpref, phase2, delta, flags);
            return p_status;
        }

        /// <summary>  
        /// Repairs an infeasible problem by relaxing the bounds on the constraints and also the bounds on the variables in order to make the problem   
        /// </summary>
        /// <remarks>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#", Justification = "Following standard Xpress API for now")]
        public void RepairWeightedInfeasBounds(out int p_status, double[] lepref, double[] gepref, double[] lbpref, double[] ubpref, double[] lerelax, double[] gerelax, double[] lbrelax, double[] ubrelax, char phase2, double delta, string flags)
        {
            // All eight preference and relaxation arrays are optional, and each is sent with its
            // own Length or 0. p_status is written only after the return code has been checked.
            CheckNullObject();
            double[] copyOflepref = null; /* lepref - optional */
            double[] copyOfgepref = null; /* gepref - optional */
            double[] copyOflbpref = null; /* lbpref - optional */
            double[] copyOfubpref = null; /* ubpref - optional */
            double[] copyOflerelax = null; /* lerelax - optional */
            double[] copyOfgerelax = null; /* gerelax - optional */
            double[] copyOflbrelax = null; /* lbrelax - optional */
            double[] copyOfubrelax = null; /* ubrelax - optional */
            try
            {
                /* p_status */
                int p_statusLocal;

                /* lepref - optional */
                copyOflepref = lepref;

                /* gepref - optional */
                copyOfgepref = gepref;

                /* lbpref - optional */
                copyOflbpref = lbpref;

                /* ubpref - optional */
                copyOfubpref = ubpref;

                /* lerelax - optional */
                copyOflerelax = lerelax;

                /* gerelax - optional */
                copyOfgerelax = gerelax;

                /* lbrelax - optional */
                copyOflbrelax = lbrelax;

                /* ubrelax - optional */
                copyOfubrelax = ubrelax;

                /* phase2 */
                char phase2Local = phase2;

                /* delta */
                double deltaLocal = delta;

                /* flags */
                string flagsLocal = flags;

                /* Call the native function */
                int rval = DLLImports.XPRSrepairweightedinfeasbounds_witharraysizes(objPtr, out p_statusLocal, copyOflepref, (copyOflepref == null) ? 0 : copyOflepref.Length, copyOfgepref, (copyOfgepref == null) ? 0 : copyOfgepref.Length, copyOflbpref, (copyOflbpref == null) ? 0 : copyOflbpref.Length, copyOfubpref, (copyOfubpref == null) ? 0 : copyOfubpref.Length, copyOflerelax, (copyOflerelax == null) ? 0 : copyOflerelax.Length, copyOfgerelax, (copyOfgerelax == null) ? 0 : copyOfgerelax.Length, copyOflbrelax, (copyOflbrelax == null) ? 0 : copyOflbrelax.Length, copyOfubrelax, (copyOfubrelax == null) ? 0 : copyOfubrelax.Length, phase2Local, deltaLocal, flagsLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Repairs an infeasible problem by relaxing the bounds on the constraints and also the bounds on the variables in order to make the problem   
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public int RepairWeightedInfeasBounds(double[] lepref, double[] gepref, double[] lbpref, double[] ubpref, double[] lerelax, double[] gerelax, double[] lbrelax, double[] ubrelax, char phase2, double delta, string flags)
        {
            // This returns the out status of RepairWeightedInfeasBounds. A failure is thrown
            // rather than returned.
            int p_status;
            RepairWeightedInfeasBounds(out p_status, lepref, gepref, lbpref, ubpref, lerelax, gerelax, lbrelax, ubrelax, phase2, delta, flags);
            return p_status;
        }

        /// <summary>  
        /// Repairs an infeasible problem by relaxing the bounds on the constraints in order to make the problem feasible with a callback.   
        /// </summary>
        /// <remarks>
        /// </remarks>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "0#", Justification = "Following standard Xpress API for now")]
        internal void RepairWeightedInfeasBoundsCB(out int scode, double[] lrp_array, double[] grp_array, double[] lbp_array, double[] ubp_array, double[] lrb_array, double[] grb_array, double[] lbb_array, double[] ubb_array, char second_phase, double delta, string optflags, StrongBranchSolveCallback f_strongbranchsolve, object vContext)
        {
            // This internal method uses the same callback scheme as StrongBranchCB. The parameter
            // vContext is the user data given to the dispatcher. The native side receives a
            // separate handle, vContextLocal, instead of that object.
            CheckNullObject();
            double[] copyOflrp_array = null; /* lrp_array - optional */
            double[] copyOfgrp_array = null; /* grp_array - optional */
            double[] copyOflbp_array = null; /* lbp_array - optional */
            double[] copyOfubp_array = null; /* ubp_array - optional */
            double[] copyOflrb_array = null; /* lrb_array - optional */
            double[] copyOfgrb_array = null; /* grb_array - optional */
            double[] copyOflbb_array = null; /* lbb_array - optional */
            double[] copyOfubb_array = null; /* ubb_array - optional */
            try
            {
                /* scode */
                int scodeLocal;

                /* lrp_array - optional */
                copyOflrp_array = lrp_array;

                /* grp_array - optional */
                copyOfgrp_array = grp_array;

                /* lbp_array - optional */
                copyOflbp_array = lbp_array;

                /* ubp_array - optional */
                copyOfubp_array = ubp_array;

                /* lrb_array - optional */
                copyOflrb_array = lrb_array;

                /* grb_array - optional */
                copyOfgrb_array = grb_array;

                /* lbb_array - optional */
                copyOflbb_array = lbb_array;

                /* ubb_array - optional */
                copyOfubb_array = ubb_array;

                /* second_phase */
                char second_phaseLocal = second_phase;

                /* delta */
                double deltaLocal = delta;

                /* optflags */
                string optflagsLocal = optflags;

                /* f_strongbranchsolve */
                StrongBranchSolveDispatcherXPRSprob f_strongbranchsolve_cbcontext = new StrongBranchSolveDispatcherXPRSprob(f_strongbranchsolve, vContext, this);
                // This is the shared static delegate. Which callback and data it runs is decided
                // by the handle created on the next line, not by the delegate itself.
                DLLImports.StrongBranchSolveDllDelegate f_strongbranchsolveLocal = StrongBranchSolveDispatcher.DllDelegate;
                // The reference count taken here keeps the dispatcher alive for the duration of
                // the native call, during which the callback can be invoked.
                IntPtr vContextLocal = f_strongbranchsolve_cbcontext.CreateReferenceCounterHandle();

                /* Call the native function */
                int rval = DLLImports.XPRSrepairweightedinfeasboundscb_witharraysizes(objPtr, out scodeLocal, copyOflrp_array, (copyOflrp_array == null) ? 0 : copyOflrp_array.Length, copyOfgrp_array, (copyOfgrp_array == null) ? 0 : copyOfgrp_array.Length, copyOflbp_array, (copyOflbp_array == null) ? 0 : copyOflbp_array.Length, copyOfubp_array, (copyOfubp_array == null) ? 0 : copyOfubp_array.Length, copyOflrb_array, (copyOflrb_array == null) ? 0 : copyOflrb_array.Length, copyOfgrb_array, (copyOfgrb_array == null) ? 0 : copyOfgrb_array.Length, copyOflbb_array, (copyOflbb_array == null) ? 0 : copyOflbb_array.Length, copyOfubb_array, (copyOfubb_array == null) ? 0 : copyOfubb_array.Length, second_phaseLocal, deltaLocal, optflagsLocal, f_strongbranchsolveLocal, vContextLocal);
                // The count is released right after the native call returns, before
                // ConsumeCBException and the return-code check, so it is released whether the call
                // succeeded or not.
                XPRS.CbDispatchersRefCounter.DecrementReferenceCount(vContextLocal);

                /* Marshaling (free or update[optional]) */
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                scode = scodeLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Relaxes a problem so it is not infeasible anymore if it is infeasible or it can be phase2ed   
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void RepairInfeas(out int p_status, char penalty, char phase2, char flags, double lepref, double gepref, double lbpref, double ubpref, double delta)
        {
            // Every argument here is a scalar and goes to the native side unchanged. Only the
            // status comes back, and only on success.
            CheckNullObject();
            try
            {
                /* p_status */
                int p_statusLocal;

                /* penalty */
                char penaltyLocal = penalty;

                /* phase2 */
                char phase2Local = phase2;

                /* flags */
                char flagsLocal = flags;

                /* lepref */
                double lerefLocal = lepref;

                /* gepref */
                double gerefLocal = gepref;

                /* lbpref */
                double lbrefLocal = lbpref;

                /* ubpref */
                double ubrefLocal = ubpref;

                /* delta */
                double deltaLocal = delta;

                /* Call the native function */
                int rval = DLLImports.XPRSrepairinfeas(objPtr, out p_statusLocal, penaltyLocal, phase2Local, flagsLocal, lerefLocal, gerefLocal, lbrefLocal, ubrefLocal, deltaLocal);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_status = p_statusLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>  
        /// Relaxes a problem so it is not infeasible anymore if it is infeasible or it can be phase2ed   
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public int RepairInfeas(char penalty, char phase2, char flags, double lepref, double gepref, double lbpref, double ubpref, double delta)
        {
            // This returns the out status of RepairInfeas. A failure is thrown rather than
            // returned.
            int p_status;
            RepairInfeas(out p_status, penalty, phase2, flags, lepref, gepref, lbpref, ubpref, delta);
            return p_status;
        }

        /// <summary>
        /// Obtains the condition number of the cleated LP basis matrix, which indicates how well-conditioned the problem is
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void BasisStability(int type, int norm, int scaled, out double p_value)
        {
            // type, norm and scaled are passed to the native side unchanged. p_value is assigned
            // only when the native call succeeds.
            CheckNullObject();
            try
            {
                /* type */
                int ty = type;

                /* norm */
                int nr = norm;

                /* scaled */
                int sc = scaled;

                /* p_value */
                double p_valueLocal;

                /* Call the native function */
                int rval = DLLImports.XPRSbasisstability(objPtr, ty, nr, sc, out p_valueLocal);
                ConsumeCBException();
                if (rval != 0) throw XPRSException.FromRetCode(this, rval);
                p_value = p_valueLocal;
            }
            finally
            {
                GC.KeepAlive(this); /* for safety in reentering the problem. */
            }
        }

        /// <summary>
        /// Obtains the condition number of the cleated LP basis matrix, which indicates how well-conditioned the problem is
        /// </summary>
        /// <remarks>
        /// </remarks>
        /// <returns>The return value on success.</returns>
        public double BasisStability(int type, int norm, int scaled)
        {
            // This returns the out value of BasisStability. A failure is thrown rather than
            // returned.
            double p_value;
            BasisStability(type, norm, scaled, out p_value);
            return p_value;
        }

    }
}
