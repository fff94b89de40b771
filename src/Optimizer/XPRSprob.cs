using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using System.Collections;

namespace Optimizer
{
    using static DLLImports;

    /// <summary>
    /// An Xpress problem.
    /// </summary>
    public partial class XPRSprob : XPRSobject, ICloneable
    {
        /// <summary>
        /// Stays null for problems created by the public constructors; it is set only when an
        /// existing native pointer is wrapped.
        /// </summary>
        private readonly XPRSprob master;
        /// <summary>
        /// Set to 1 only by the path constructor, which also initialized the library; Destroy
        /// exchanges it back to 0.
        /// </summary>
        private int callFree;
        private readonly KeepReferenceList msjobdataRefs = new KeepReferenceList();

        /// <summary>
        /// Creates an Xpress problem instance.
        /// </summary>
        public XPRSprob() : base(true)
        {
            // base(true) marks this as an object whose native problem Destroy will release.
            var dataprob = IntPtr.Zero;
            var retcode = XPRScreateprob(out dataprob);

            // Both a null pointer and a nonzero return code count as failure, and in either case
            // nothing is stored in objPtr.
            if (dataprob.Equals(IntPtr.Zero) || retcode != 0)
            {
                throw new XPRSException("XPRScreateprob failed, returned " + retcode);
            }

            // objPtr must hold the new pointer before addObject registers this instance.
            objPtr = dataprob;

            addObject(this);

            // A null master marks this as a top-level problem rather than a wrapped child.
            master = null;
        }

        /// <summary>
        /// Wraps an existing Xpress problem pointer.
        /// </summary>
        /// <param name="prob">the native problem pointer</param>
        /// <param name="master">the problem this instance belongs to</param>
        public XPRSprob(IntPtr prob, XPRSprob master) : base(false)
        {
            // The base gets false here, unlike the creating constructors, and Destroy only
            // destroys the native problem when isUserObject is set.
            objPtr = prob;
            this.master = master;
            addObject(this);
        }

        /// <summary>
        /// Runs as the base-constructor argument, so XPRS.Init completes before any native problem
        /// is created; it returns true so the base sees an owning object.
        /// </summary>
        private static bool implicitInit(string path)
        {
            XPRS.Init(path);
            return true;
        }

        /// <summary>
        /// Initializes the Xpress library from the given path and creates an Xpress problem instance.
        /// </summary>
        /// <param name="path">the path of the directory containing the Xpress library.</param>
        public XPRSprob(string path) : base(implicitInit(path))
        {
            // Holds the pointer while this constructor still owns it; the finally block cleans up
            // only if it is still non-zero.
            var dataprob = IntPtr.Zero;


            try
            {
                master = null;
                var retcode = XPRScreateprob(out dataprob);

                // A non-zero pointer paired with a failure code stays in dataprob, so the finally
                // block destroys it and frees the library.
                if (dataprob.Equals(IntPtr.Zero) || retcode != 0)
                {
                    throw new XPRSException("XPRScreateprob failed, returned " + retcode);
                }

                objPtr = dataprob;

                addObject(this);

                // Clearing dataprob hands ownership to objPtr and stops the finally block from
                // destroying the problem.
                dataprob = IntPtr.Zero;
                // Records that Destroy must call XPRS.Free later to balance the Init done in
                // implicitInit.
                callFree = 1;
            }
            finally
            {
                // Only a pointer still held locally is released here, together with the library,
                // and only on a failed path.
                if (!IntPtr.Zero.Equals(dataprob))
                {
                    XPRSdestroyprob(dataprob);
                    XPRS.Free();
                }
            }
        }

        /// <summary>
        /// Wraps a native pointer as an XPRScallbackprob whose master is this problem; it is
        /// virtual so subclasses can choose the wrapper type.
        /// </summary>
        internal virtual XPRSprob MakeChild(IntPtr ptr)
        {
            return new XPRScallbackprob(ptr, this);
        }

        /// <summary>
        /// Destroys an Xpress problem instance.
        /// </summary>
        /// <remarks>
        /// Destroys the underlying problem if this is a user object and releases the library
        /// if this instance initialized it.
        /// </remarks> 
        [Obsolete("Calling this directly is obsolete. Use the functionality provided by IDisposable instead.")]
        public override void Destroy()
        {
            // The pointer is copied out and objPtr cleared under the registry lock, so at most one
            // caller ever sees a non-zero pointer to destroy.
            var ptr = IntPtr.Zero;

            lock (currentObjects.SyncRoot)
            {
                // Wrapped objects skip this block and never destroy a problem they do not own.
                if (isUserObject)
                {
                    if (!objPtr.Equals(IntPtr.Zero))
                    {
                        ptr = objPtr;
                        removeObject(this);
                        objPtr = IntPtr.Zero;
                    }
                }
            }

            if (ptr != IntPtr.Zero)
            {
                // The native destroy runs outside the lock, so a slow destroy does not block other
                // registry users.
                XPRSdestroyprob(ptr);
            }

            // Interlocked.Exchange guarantees XPRS.Free runs at most once, even when Destroy is
            // called twice or from two threads.
            if (Interlocked.Exchange(ref callFree, 0) != 0)
            {
                XPRS.Free();
            }
            // Keeps this instance reachable until the native calls above have returned.
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// Used to clone an XPRSprob object.<br></br>
        /// See <seecer cref="System.ICloneable.Clone()"/>.
        /// </summary>
        /// <returns>
        /// A copy of the XPRSprob object with:
        /// - a copy of the problem (see <see cref="CopyProb(XPRSprob)"/>)
        /// - a copy of the controls (see <see cref="CopyControls(XPRSprob)"/>)
        /// - a copy of the callbacks (see <see cref="CopyCallbacks(XPRSprob)"/>)
        /// </returns>
        public object Clone()
        {
            // The clone gets a fresh native problem from the default constructor, so it owns its
            // own pointer and does not share the library init of this object.
            CheckNullObject();
            XPRSprob p = new XPRSprob();
            // The problem is copied first, then controls, then callbacks; the empty name makes
            // CopyProb use "Copy of " plus the source name.
            p.CopyProb(this, "");
            p.CopyControls(this);
            p.CopyCallbacks(this);
            return p;
        }

        /// <summary>
        /// Copies a source problem into this problem. Equivalent to <c>CopyProb(src,"")</c>.
        /// </summary>
        /// <remarks>
        /// This method is part of <a href="/xpress/cppxpress">Beta-level functionality</a>.
        /// The signatures, semantics, and behaviors of Beta-level functionality can change without versioning.
        /// </remarks>
        /// <param name="src">an xpress problem to use as the source of the copy</param>
        public void CopyProb(XPRSprob src)
        {
            CopyProb(src, "");
        }

        /// <summary>
        /// Copies a source problem into this problem. Extended attributes for nodes, IPs
        /// and objectives/qobjectives are not copied or are only partially copied.
        /// </summary>
        /// <remarks>
        /// This method is part of <a href="/xpress/cppxpress">Beta-level functionality</a>.
        /// The signatures, semantics, and behaviors of Beta-level functionality can change without versioning.
        /// </remarks>
        /// <param name="src">an xpress problem to use as the source of the copy</param>
        /// <param name="probname">the name of the new problem. Can be <code>null</code> or the empty string.</param>
        public void CopyProb(XPRSprob src, string probname)
        {
            CheckNullObject();
            // Null and empty names are treated alike; for a source named "diet" the copy is named
            // "Copy of diet".
            if (probname == null || probname.Length == 0)
                probname = string.Format("Copy of {0}", src.GetProbName());
            // Only the raw pointer of src is passed, so src itself is not referenced during the
            // native call.
            int retcode = XPRScopyprob(objPtr, src.objPtr, probname);
            if (retcode != 0)
                throw XPRSException.FromRetCode(this, retcode);
            // Keeps src reachable until XPRScopyprob has returned, since only its raw pointer was
            // used.
            GC.KeepAlive(src);
        }

        /// <summary>
        /// Sets a control of this problem to its default value.
        /// </summary>
        public void SetDefaultControl(XPRScontrol Ctrl)
        {
            CheckNullObject();
            // The control enum is passed as its underlying int.
            int retcode = XPRSsetdefaultcontrol(objPtr, (int) Ctrl);

            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }
        }

        /// <summary>
        /// Used to retrieve parameters.
        /// </summary>
        /// <param name="_index">a control index</param>
        /// <param name="_svalue">destination of retrieved value</param>
        /// <remarks>
        /// This method returns the current value of the specified string control parameter.
        /// </remarks>
        public void GetStrControl(int _index, out string _svalue)
        {
            CheckNullObject();
            int buflen;

            // The first call passes a null buffer only to learn the required size, returned in
            // buflen.
            int retcode = XPRSgetstringcontrol_witharraysizes(objPtr, _index,
                null, (Int64)0, 0, out buflen);

            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }

            // The size reported by the first call is used both as the buffer capacity and as the
            // length passed to the second call.
            StringBuilder buf = new StringBuilder(buflen);

            retcode = XPRSgetstringcontrol_witharraysizes(objPtr, _index,
                      buf, buflen, buflen, out buflen);

            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }
            _svalue = buf.ToString();
        }

        /// <summary>
        /// Overload of <see cref="GetStrControl(int, out string)"/>, where the caller expects the parameter value as the return value.
        /// </summary>
        /// <param name="_index">a control index</param>
        /// <returns>the retrieved control value</returns>
        public string GetStrControl(int _index)
        {
            string sval;
            GetStrControl(_index, out sval);
            return sval;
        }

        /// <summary>
        /// Returns the value of an string (constant) attribute.
        /// </summary>
        /// <param name="_index">the index of the attribute to obtain</param>
        /// <param name="_svalue">a variable to obtain the value of the attribute</param>
        public void GetStrAttrib(int _index, out string _svalue)
        {
            CheckNullObject();
            int buflen;

            // Same two-call pattern as GetStrControl: query the size with a null buffer, then
            // fetch into a buffer of that size.
            int retcode = XPRSgetstringattrib_witharraysizes(objPtr, _index,
                null, (Int64)0, 0, out buflen);

            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }

            StringBuilder buf = new StringBuilder(buflen);

            retcode = XPRSgetstringattrib_witharraysizes(objPtr, _index,
                      buf, buflen, buflen, out buflen);

            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }
            _svalue = buf.ToString();
        }

        /// <summary>
        /// Overload of <see cref="GetStrAttrib(int, out string)"/>, where the caller
        /// expects the attribute as the return value.
        /// </summary>
        /// <param name="_index">the index of the attribute to obtain</param>
        /// <returns>The attribute</returns>
        public string GetStrAttrib(int _index)
        {
            string sval;
            GetStrAttrib(_index, out sval);
            return sval;
        }

        /// <summary>
        /// Adds symbolic names to an item.
        /// </summary>
        /// <remarks>
        /// This method adds symbolic names to an item.
        /// </remarks>
        /// <param name="itype">the type of item to which to add a name</param>
        /// <param name="names">the names to add</param>
        /// <param name="first">the index of the first name to add, inclusive</param>
        /// <param name="last">the index of the last name to add, inclusive</param>
        /// <seealso cref="GetNameList(int, out string[], int, int)"/>
        public void AddNames(int itype, string[] names, int first, int last)
        {
            CheckNullObject();
            // Indices are inclusive, so the count is 1 + l - f; for f = 3 and l = 5 three names
            // are added.
            int retcode = Utils.AddNames(names, first, last, (bytes, len, f, l) =>
                    XPRSaddnames_witharraysizes(objPtr, itype, bytes, len, (1 + l - f), f, l));
            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }
        }

        /// <summary>
        /// Deprecated since 45.00. Use <see cref="SetNames(int, string[], int, int)"/> with a type of <see cref="Namespace.Set"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 45.00. Use SetNames() with a type of Optimizer.Namespace.Set instead.")]
        public void AddSetNames(string[] names, int first, int last)
        {
            // Forwards to AddNames with the Set namespace, so the same inclusive first and last
            // rules apply.
            AddNames((int)Namespaces.Set, names, first, last);
        }

        /// <summary>
        /// Returns the names of items.
        /// </summary>
        /// <param name="_itype">the type of item whose name is to get obtained</param>
        /// <param name="_sbuff">will be filled with the names; unset
        /// names are <code>null</code></param>
        /// <param name="first">the lowest index of the items whose name is to be obtained</param>
        /// <param name="last">the largest index of the item whose name is to be obtained</param>
        /// <see cref="GetNames(int, out string[], int, int)"/>
        /// <see cref="AddNames(int, string[], int, int)"/>
        public void GetNameList(int _itype, out string[] _sbuff, int first, int last)
        {
            CheckNullObject();
            int bufflen;

            // The first call, with a null buffer and zero sizes, only reports the number of chars
            // needed in bufflen.
            int retcode = XPRSgetnamelist_witharraysizes(objPtr, _itype, null,
                (Int64)0, (Int64)0, 0, out bufflen, first, last);

            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }

            var buf = new char[bufflen];

            // The name count is last - first + 1, so first = 0 and last = 9 requests ten names
            // into a buffer of bufflen chars.
            retcode = XPRSgetnamelist_witharraysizes(objPtr, _itype, buf, bufflen,
                (last - first + 1), bufflen, out bufflen, first, last);

            if (retcode != 0)
            {
                throw XPRSException.FromRetCode(this, retcode);
            }

            // The flat char buffer is split into one string per item; the documented contract is
            // that unset names come back as null.
            _sbuff = StringArrayUtils.CharArrayToStringArray(buf);
        }

        /// <summary>
        /// Returns name of a specified item in an array of strings.
        /// </summary>
        /// <param name="_itype">the type of object for which to obtain the names</param>
        /// <param name="first">the index of the first name to be obtained, inclusive</param>
        /// <param name="last">the index of the last name to be obtained, inclusive</param>
        /// <returns>the names of the specified items; if an item of that index hasn't got a name,
        ///     then the name is <code>null</code></returns>
        /// <see cref="GetNames(int, out string[], int, int)"/>
        /// <see cref="GetNameList(int, out string[], int, int)"/>
        public string[] GetNameList(int _itype, int first, int last)
        {
            string[] sbuff;
            GetNameList(_itype, out sbuff, first, last);
            return sbuff;
        }

        /// <summary>
        /// Same as <see cref="GetNameList(int, out string[], int, int)"/>.
        /// </summary>
        /// <param name="_itype">the type of item whose name is to get obtained</param>
        /// <param name="_sbuff">will be filled with the names; unset
        /// names are <code>null</code></param>
        /// <param name="first">the lowest index of the items whose name is to be obtained</param>
        /// <param name="last">the largest index of the item whose name is to be obtained</param>
        /// <see cref="GetNameList(int, out string[], int, int)"/>
        public void GetNames(int _itype, out string[] _sbuff, int first, int last)
        {
            GetNameList(_itype, out _sbuff, first, last);
        }

        /// <summary>
        /// Obtains a name list.
        /// </summary>
        /// <param name="_itype">the type of object for which to obtain a name list</param>
        /// <returns>a name list</returns>
        public XPRSnamelist GetNameListObject(int _itype)
        {
            // The finally block keeps this problem reachable until the native call and the wrapper
            // construction are done, even when an exception is thrown.
            try
            {
                CheckNullObject();
                IntPtr listptr;
                int retcode = XPRSgetnamelistobject(objPtr, _itype, out listptr);
                if (retcode != 0)
                    throw XPRSException.FromRetCode(this, retcode);

                return new XPRSnamelist(listptr, this);
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Creates a new <see cref="XPRSbranchobject"/> object.
        /// </summary>
        /// <param name="isoriginal">whether the branch object is original</param>
        /// <returns>a new instance of <see cref="XPRSbranchobject"/></returns>
        public XPRSbranchobject CreateBranchObject(bool isoriginal)
        {
            try
            {
                CheckNullObject();
                IntPtr newbranch;
                // The bool is passed to the native call as 1 or 0.
                int retcode = XPRS_bo_create(out newbranch, objPtr, isoriginal ? 1 : 0);
                if (retcode != 0)
                    throw XPRSException.FromRetCode(this, retcode);
                return new XPRSbranchobject(newbranch, true);
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Create a new <see cref="XPRSbranchobject"/>.
        /// </summary>
        /// <param name="icol">the index of a column (variable) of the problem</param>
        /// <returns>a new instance of <see cref="XPRSbranchobject"/>,
        /// based on the global bounds of the variable (as opposed to to the current bounds at the node)</returns>
        [Obsolete("Deprecated since 44.00, will be removed in a future release.", false)]
        public XPRSbranchobject CreateBranchObjectFromGlobal(int icol)
        {
            try
            {
                CheckNullObject();
                IntPtr newbranch;
                // Same KeepAlive and error pattern as CreateBranchObject, with a column index in
                // place of the flag.
                int retcode = XPRS_bo_createfromglobal(out newbranch, objPtr, icol);
                if (retcode != 0)
                    throw XPRSException.FromRetCode(this, retcode);
                return new XPRSbranchobject(newbranch, true);
            }
            finally
            {
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Set the sense of the objective function (maximize or minimize).
        /// </summary>
        /// <param name="objsense">the objective sense as the integer value of an <see cref="ObjSense"/>.</param>
        public void ChgObjSense(int objsense)
        {
            // The int is cast to ObjSense without a range check, so an unnamed value reaches the
            // enum overload as given.
            ChgObjSense((ObjSense)objsense);
        }

        /// <summary>
        /// Use <see cref="FixMIPEntities(int)"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use FixMIPEntities instead.")]
        public void FixGlobals(int options)
        {
            FixMIPEntities(options);
        }

        /// <summary>
        /// Use <see cref="GetMIPEntities(out int, out int, char[], int[], double[], char[], int[], int[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use GetMIPEntities instead.")]
        public void GetGlobal(out int p_nentities, out int p_nsets,
           char[] coltype, int[] colind, double[] limit,
           char[] settype, int[] start, int[] setcols, double[] refval)
        {
            GetMIPEntities(out p_nentities, out p_nsets, coltype, colind, limit, settype, start, setcols, refval);
        }

        /// <summary>
        /// Use <see cref="LoadMIQP(string, int, int, char[], double[], double[], double[], int[], int[], int[], double[], double[], double[], int, int[], int[], double[], int, int, char[], int[], double[], char[], int[], int[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use LoadMIQP instead.")]
        public void LoadQGlobal(string probname, int ncols, int nrows, char[] rowtype,
            double[] rhs, double[] rng, double[] objcoef, int[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            int nobjqcoefs, int[] objqcol1, int[] objqcol2, double[] objqcoef,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit,
            char[] settype, int[] setstart, int[] setind, double[] refval)
        {
            LoadMIQP(probname, ncols, nrows, rowtype, rhs, rng, objcoef, start, collen, rowind, rowcoef, lb, ub, nobjqcoefs, objqcol1, objqcol2, objqcoef, nentities, nsets, coltype, entind, limit, settype, setstart, setind, refval);
        }
        /// <summary>
        /// Use <see cref="LoadMIQP(string, int, int, char[], double[], double[], double[], long[], int[], int[], double[], double[], double[], long, int[], int[], double[], int, int, char[], int[], double[], char[], long[], int[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use LoadMIQP instead.")]
        public void LoadQGlobal(string probname, int ncols, int nrows, char[] rowtype,
            double[] rhs, double[] rng, double[] objcoef, Int64[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            Int64 nobjqcoefs, int[] objqcol1, int[] objqcol2, double[] objqcoef,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit,
            char[] settype, Int64[] setstart, int[] setind, double[] refval)
        {
            LoadMIQP(probname, ncols, nrows, rowtype, rhs, rng, objcoef, start, collen, rowind, rowcoef, lb, ub, nobjqcoefs, objqcol1, objqcol2, objqcoef, nentities, nsets, coltype, entind, limit, settype, setstart, setind, refval);
        }

        /// <summary>
        /// Use <see cref="LoadMIP(string, int, int, char[], double[], double[], double[], int[], int[], int[], double[], double[], double[], int, int, char[], int[], double[], char[], int[], int[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use LoadMIP instead.")]
        public void LoadGlobal(string probname, int ncols, int nrows, char[] rowtype,
            double[] rhs, double[] rng, double[] objcoef, int[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit,
            char[] settype, int[] setstart, int[] setind, double[] refval)
        {
            LoadMIP(probname, ncols, nrows, rowtype, rhs, rng, objcoef, start, collen, rowind, rowcoef, lb, ub, nentities, nsets, coltype, entind, limit, settype, setstart, setind, refval);
        }

        /// <summary>
        /// Use <see cref="LoadMIP(string, int, int, char[], double[], double[], double[], long[], int[], int[], double[], double[], double[], int, int, char[], int[], double[], char[], long[], int[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use LoadMIP instead.")]
        public void LoadGlobal(string probname, int ncols, int nrows, char[] rowtype,
            double[] rhs, double[] rng, double[] objcoef, Int64[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit,
            char[] settype, Int64[] setstart, int[] setind, double[] refval)
        {
            LoadMIP(probname, ncols, nrows, rowtype, rhs, rng, objcoef, start, collen, rowind, rowcoef, lb, ub, nentities, nsets, coltype, entind, limit, settype, setstart, setind, refval);
        }

        /// <summary>
        /// Use <see cref="LoadMIQCQP(string, int, int, char[], double[], double[], double[], int[], int[], int[], double[], double[], double[], int, int[], int[], double[], int, int[], int[], int[], int[], double[], int, int, char[], int[], double[], char[], int[], int[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use LoadMIQCQP instead.")]
        public void LoadQCQPGlobal(string probname, int ncols, int nrows, char[] rowtype,
            double[] rhs, double[] rng, double[] objcoef, int[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            int nobjqcoefs, int[] objqcol1, int[] objqcol2, double[] objqcoef,
            int nqrows, int[] qrowind, int[] nrowqcoefs, int[] rowqcol1, int[] rowqcol2, double[] rowqcoef,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit,
            char[] settype, int[] setstart, int[] setind, double[] refval)
        {
            LoadMIQCQP(probname, ncols, nrows, rowtype, rhs, rng, objcoef, start, collen, rowind, rowcoef, lb, ub, nobjqcoefs, objqcol1, objqcol2, objqcoef, nqrows, qrowind, nrowqcoefs, rowqcol1, rowqcol2, rowqcoef, nentities, nsets, coltype, entind, limit, settype, setstart, setind, refval);
        }

        /// <summary>
        /// Use <see cref="LoadMIQCQP(string, int, int, char[], double[], double[], double[], long[], int[], int[], double[], double[], double[], long, int[], int[], double[], int, int[], long[], int[], int[], double[], int, int, char[], int[], double[], char[], long[], int[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 40.01, use LoadMIQCQP instead.")]
        public void LoadQCQPGlobal(string probname, int ncols, int nrows, char[] rowtype,
            double[] rhs, double[] rng, double[] objcoef, Int64[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub,
            Int64 nobjqcoefs, int[] objqcol1, int[] objqcol2, double[] objqcoef,
            int nqrows, int[] qrowind, Int64[] nrowqcoefs, int[] rowqcol1, int[] rowqcol2, double[] rowqcoef,
            int nentities, int nsets, char[] coltype, int[] entind, double[] limit,
            char[] settype, Int64[] setstart, int[] setind, double[] refval)
        {
            LoadMIQCQP(probname, ncols, nrows, rowtype, rhs, rng, objcoef, start, collen, rowind, rowcoef, lb, ub, nobjqcoefs, objqcol1, objqcol2, objqcoef, nqrows, qrowind, nrowqcoefs, rowqcol1, rowqcol2, rowqcoef, nentities, nsets, coltype, entind, limit, settype, setstart, setind, refval);
        }

        /// <summary>
        /// Use <see cref="ObjSA(int, int[], double[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 47.01, use ObjSA instead.")]
        public void Objsa(int ncols, int[] colind, double[] lower, double[] upper)
        {
            ObjSA(ncols, colind, lower, upper);
        }

        /// <summary>
        /// Use <see cref="BndSA(int, int[], double[], double[], double[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 47.01, use BndSA instead.")]
        public void Bndsa(int ncols, int[] colind, double[] lblower, double[] lbupper, double[] ublower, double[] ubupper)
        {
            BndSA(ncols, colind, lblower, lbupper, ublower, ubupper);
        }

        /// <summary>
        /// Use <see cref="RhsSA(int, int[], double[], double[])"/> instead.
        /// </summary>
        [Obsolete("Deprecated since 47.01, use RhsSA instead.")]
        public void RHSsa(int nrows, int[] rowind, double[] lower, double[] upper)
        {
            RhsSA(nrows, rowind, lower, upper);
        }

        /// <summary>
        /// Convert an array of <see cref="ColumnType"/> to an array of <c>char</c>.
        /// </summary>
        /// <param name="types">the array of <see cref="ColumnType"/>s</param>
        /// <returns>the array of <c>char</c> with values corresponding to <see cref="ColumnType"/> values</returns>
        protected char[] ColumnTypeToArray(ColumnType[] types)
        {
            // A null array throws at Length; an empty array returns a new empty char array.
            var len = types.Length;
            if (len == 0)
                return new char[] { };
            var result = new char[len];
            for (var i = 0; i < len; i++)
                result[i] = (char)(byte)types[i];
            return result;
        }

        /// <summary>
        /// Add one column with errror recovery.
        /// </summary>
        /// <param name="obj">objective coefficient</param>
        /// <param name="lb">lower bound</param>
        /// <param name="ub">upper bound</param>
        /// <param name="type">column type</param>
        /// <param name="rowind">indices of the constraints to add to</param>
        /// <param name="rowval">coefficients of the constraints to add to</param>
        /// <param name="name">column name</param>
        /// <returns>index of the newly added variable (column)</returns>
        private int AddOneColumn(double obj, double lb, double ub, char type, int[] rowind, double[] rowval, string name)
        {
            // colidx holds -1 while there is nothing to roll back; a failure inside AddCols
            // therefore deletes no column.
            int[] colidx = {-1};
            // The new column is assumed to be appended, so its index is the column count taken
            // before adding.
            int index = Cols;
            try
            {
                var nlen = 0;
                // Exactly one of the two arrays being null is rejected before anything is added.
                if ((rowind == null) != (rowval == null))
                {
                    throw new ArgumentException("rowind and rowval must either both be null or both be non-null");
                }
                else if (rowind != null && rowval != null)
                {
                    if (rowind.Length != rowval.Length)
                        throw new ArgumentException("array length mismatch");
                    nlen = rowind.Length;
                    // One column whose coefficients span positions 0 to nlen; three entries give
                    // {0, 3}.
                    var start = new[] {0, nlen};
                    AddCols(1, nlen, new[] {obj}, start, rowind, rowval, new[] {lb}, new[] {ub});
                }
                else
                {
                    // The (int[]) cast picks the int-start overload for a column with no
                    // coefficients.
                    AddCols(1, nlen, new[] {obj}, (int[])null, null, null, new[] {lb}, new[] {ub});
                }

                // From here on the column exists, so a failure in ChgColType or AddNames makes the
                // finally block delete it.
                colidx[0] = index;
                ChgColType(1, colidx, new[] {type});
                if (name != null)
                {
                    AddNames(Namespaces.Column, new[] {name}, index, index);
                }

                // Reset last, after every step has succeeded, so the finally block keeps the
                // column.
                colidx[0] = -1; // so we don't remove in the finally block
            }
            finally
            {
                if (colidx[0] != -1)
                {
                    DelCols(1, colidx);
                }
            }

            return index;
        }

        /// <summary>
        /// Obsolete since version 45.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 45.00, use AddColumn() instead")]
        public int AddCol(double obj, double lb, double ub, char type, int[] rowind, double[] rowval, string name) { return AddOneColumn(obj, lb, ub, type, rowind, rowval, name); }
        /// <summary>
        /// Obsolete since version 45.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 45.00, use AddColumn() instead")]
        public int AddCol(double obj, double lb, double ub, char type, int[] rowind, double[] rowval) { return AddOneColumn(obj, lb, ub, type, rowind, rowval, null); }
        /// <summary>
        /// Obsolete since version 45.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 45.00, use AddColumn() instead")]
        public int AddCol(double obj, double lb, double ub) { return AddOneColumn(obj, lb, ub, 'C', null, null, null); }
        /// <summary>
        /// Obsolete since version 45.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 45.00, use AddColumn() instead")]
        public int AddCol(double obj, double lb, double ub, char type) { return AddOneColumn(obj, lb, ub, type, null, null, null); }
        /// <summary>
        /// Obsolete since version 45.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 45.00, use AddColumn() instead")]
        public int AddCol(double obj, double lb, double ub, string name) { return AddOneColumn(obj, lb, ub, 'C', null, null, name); }
        /// <summary>
        /// Obsolete since version 45.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 45.00, use AddColumn() instead")]
        public int AddCol(double obj, double lb, double ub, char type, string name) { return AddOneColumn(obj, lb, ub, type, null, null, name); }


        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] VarArray(char type, int count, double lb, double ub, Func<int, string> name)
        {
            // Returned indices assume the new columns are appended at beginning, beginning + 1,
            // and so on; objective coefficients stay 0.
            int beginning = this.Cols;
            int[] colidx = new int[count];
            double[] objcoefs = new double[colidx.Length];
            double[] lbs = new double[colidx.Length];
            double[] ubs = new double[colidx.Length];
            char[] types = new char[colidx.Length];
            bool doNames = name != null;
            string[] names = null;
            if (doNames)
            {
                names = new string[colidx.Length];
            }

            // Name callbacks run before any column is added, so an exception from name leaves the
            // problem unchanged.
            for (int i = 0; i < count; i++)
            {
                colidx[i] = beginning + i;
                lbs[i] = lb;
                ubs[i] = ub;
                types[i] = type;
                if (doNames)
                    names[i] = name(i);
            }

            // A count of 0 makes no native call and returns an empty array; a negative count
            // already throws when the arrays are allocated.
            if (colidx.Length > 0)
            {
                // AddCols sits outside the try block, so if it fails there are no columns to
                // delete.
                AddCols(colidx.Length, 0L, objcoefs, null, null, null, lbs, ubs);

                bool addFailed = true;
                try
                {
                    ChgColType(colidx.Length, colidx, types);
                    if (doNames)
                        AddNames(Namespaces.Column, names, beginning, beginning + colidx.Length - 1);
                    addFailed = false;
                }
                finally
                {
                    // On any failure after AddCols, all columns added here are deleted again, so
                    // the problem keeps its previous column count.
                    if (addFailed)
                        DelCols(colidx.Length, colidx);
                }
            }

            return colidx;
        }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] VarArray(char type, int count, double[] lb, double[] ub, string[] name)
        {
            // The lb, ub and name arrays are passed on as given, without being copied or
            // length-checked here.
            int beginning = this.Cols;
            int[] colidx = new int[count];
            char[] types = new char[colidx.Length];
            for (int i = 0; i < count; i++)
            {
                colidx[i] = beginning + i;
                types[i] = type;
            }

            double[] objcoefs = new double[colidx.Length];

            if (colidx.Length > 0)
            {
                AddCols(colidx.Length, 0L, objcoefs, null, null, null, lb, ub);

                bool addFailed = true;
                try
                {
                    ChgColType(colidx.Length, colidx, types);
                    if (name != null)
                        AddNames(Namespaces.Column, name, beginning, beginning + colidx.Length - 1);
                    addFailed = false;
                }
                finally
                {
                    if (addFailed)
                        DelCols(colidx.Length, colidx);
                }
            }

            return colidx;
        }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] VarArray(char type, int count, Func<int, double> lb, Func<int, double> ub, Func<int, string> name)
        {
            int beginning = this.Cols;
            int[] colidx = new int[count];
            double[] objcoefs = new double[colidx.Length];
            double[] lbs = new double[colidx.Length];
            double[] ubs = new double[colidx.Length];
            char[] types = new char[colidx.Length];
            bool doNames = name != null;
            string[] names = null;
            if (doNames)
            {
                names = new string[colidx.Length];
            }

            for (int i = 0; i < count; i++)
            {
                colidx[i] = beginning + i;
                // lb and ub are called once per index in ascending order, all before any native
                // call.
                lbs[i] = lb(i);
                ubs[i] = ub(i);
                types[i] = type;
                if (doNames)
                    names[i] = name(i);
            }

            if (colidx.Length > 0)
            {
                AddCols(colidx.Length, 0L, objcoefs, null, null, null, lbs, ubs);

                bool addFailed = true;
                try
                {
                    ChgColType(colidx.Length, colidx, types);
                    if (doNames)
                        AddNames(Namespaces.Column, names, beginning, beginning + colidx.Length - 1);
                    addFailed = false;
                }
                finally
                {
                    if (addFailed)
                        DelCols(colidx.Length, colidx);
                }
            }

            return colidx;
        }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] VarArray<T>(char type, ICollection<T> objs, double lb, double ub, Func<T, string> name)
        {
            int beginning = this.Cols;
            // objs.Count sizes the arrays, and enumeration order decides which object gets which
            // column.
            int[] colidx = new int[objs.Count];
            double[] objcoefs = new double[colidx.Length];
            double[] lbs = new double[colidx.Length];
            double[] ubs = new double[colidx.Length];
            char[] types = new char[colidx.Length];
            bool doNames = name != null;
            string[] names = null;
            if (doNames)
            {
                names = new string[colidx.Length];
            }

            int i = 0;
            foreach (var obj in objs)
            {
                colidx[i] = beginning + i;
                lbs[i] = lb;
                ubs[i] = ub;
                types[i] = type;
                if (doNames)
                    names[i] = name(obj);
                i++;
            }

            if (colidx.Length > 0)
            {
                AddCols(colidx.Length, 0L, objcoefs, null, null, null, lbs, ubs);

                bool addFailed = true;
                try
                {
                    ChgColType(colidx.Length, colidx, types);
                    if (doNames)
                        AddNames(Namespaces.Column, names, beginning, beginning + colidx.Length - 1);
                    addFailed = false;
                }
                finally
                {
                    if (addFailed)
                        DelCols(colidx.Length, colidx);
                }
            }

            return colidx;
        }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] VarArray<T>(char type, ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name)
        {
            int beginning = this.Cols;
            int[] colidx = new int[objs.Count];
            double[] objcoefs = new double[colidx.Length];
            double[] lbs = new double[colidx.Length];
            double[] ubs = new double[colidx.Length];
            char[] types = new char[colidx.Length];
            bool doNames = name != null;
            string[] names = null;
            if (doNames)
            {
                names = new string[colidx.Length];
            }

            int i = 0;
            foreach (var obj in objs)
            {
                colidx[i] = beginning + i;
                lbs[i] = lb(obj);
                ubs[i] = ub(obj);
                types[i] = type;
                if (doNames)
                    names[i] = name(obj);
                i++;
            }

            if (colidx.Length > 0)
            {
                AddCols(colidx.Length, 0L, objcoefs, null, null, null, lbs, ubs);

                bool addFailed = true;
                try
                {
                    ChgColType(colidx.Length, colidx, types);
                    if (doNames)
                        AddNames(Namespaces.Column, names, beginning, beginning + colidx.Length - 1);
                    addFailed = false;
                }
                finally
                {
                    if (addFailed)
                        DelCols(colidx.Length, colidx);
                }
            }

            return colidx;
        }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public IDictionary<T, int> VarMap<T>(char type, ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name, IDictionary<T, int> map)
        {
            int beginning = this.Cols;
            int[] colidx = new int[objs.Count];
            // Records the enumeration order so the map is filled with the same object-to-index
            // pairing used for the names.
            var orderedObjs = new List<T>();
            double[] objcoefs = new double[colidx.Length];
            double[] lbs = new double[colidx.Length];
            double[] ubs = new double[colidx.Length];
            char[] types = new char[colidx.Length];
            bool doNames = name != null;
            string[] names = null;
            if (doNames)
            {
                names = new string[colidx.Length];
            }

            int i = 0;
            foreach (var obj in objs)
            {
                colidx[i] = beginning + i;
                orderedObjs.Add(obj);
                lbs[i] = lb(obj);
                ubs[i] = ub(obj);
                types[i] = type;
                if (doNames)
                    names[i] = name(obj);
                i++;
            }

            if (colidx.Length > 0)
            {
                AddCols(colidx.Length, 0L, objcoefs, null, null, null, lbs, ubs);

                bool addFailed = true;
                try
                {
                    ChgColType(colidx.Length, colidx, types);
                    // The map is written only after types and names have succeeded.
                    if (doNames)
                        AddNames(Namespaces.Column, names, beginning, beginning + colidx.Length - 1);
                    i = 0;
                    foreach (var obj in orderedObjs)
                    {
                        // A duplicate object is overwritten and ends up mapped to its last column,
                        // while both columns stay in the problem.
                        map[obj] = colidx[i++];
                    }
                    addFailed = false;
                }
                finally
                {
                    // If writing to the map throws, the columns are deleted, but entries already
                    // written remain in map.
                    if (addFailed)
                        DelCols(colidx.Length, colidx);
                }
            }

            return map;
        }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public IDictionary<T, int> VarMap<T>(char type, ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name)
        {
            // A new Dictionary with the default equality comparer decides which objects count as
            // duplicates.
            return VarMap(type, objs, lb, ub, name, new Dictionary<T, int>());
        }

        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int ContVar() { return AddOneColumn(0.0, 0.0, double.PositiveInfinity, 'C', null, null, null); }
        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int ContVar(string name) { return AddOneColumn(0.0, 0.0, double.PositiveInfinity, 'C', null, null, name); }
        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int ContVar(double lb, double ub) { return AddOneColumn(0.0, lb, ub, 'C', null, null, null); }
        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int ContVar(double lb, double ub, string name) { return AddOneColumn(0.0, lb, ub, 'C', null, null, name); }

        /// <summary>
        /// Continuous columns with zero objective; this and the other array variants only forward
        /// to VarArray.
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] ContVarArray(int count, double lb, double ub, Func<int, string> name) { return VarArray('C', count, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] ContVarArray(int count, double[] lb, double[] ub, string[] name) { return VarArray('C', count, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] ContVarArray(int count, Func<int, double> lb, Func<int, double> ub, Func<int, string> name) { return VarArray('C', count, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] ContVarArray<T>(ICollection<T> objs, double lb, double ub, Func<T, string> name) { return VarArray<T>('C', objs, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] ContVarArray<T>(ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name) { return VarArray<T>('C', objs, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public IDictionary<T, int> ContVarMap<T>(ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name, IDictionary<T, int> map) { return VarMap<T>('C', objs, lb, ub, name, map); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public IDictionary<T, int> ContVarMap<T>(ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name) { return VarMap<T>('C', objs, lb, ub, name, new Dictionary<T, int>()); }

        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int IntVar() { return AddOneColumn(0.0, 0.0, double.PositiveInfinity, 'I', null, null, null); }
        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int IntVar(string name) { return AddOneColumn(0.0, 0.0, double.PositiveInfinity, 'I', null, null, name); }
        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int IntVar(double lb, double ub) { return AddOneColumn(0.0, lb, ub, 'I', null, null, null); }
        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int IntVar(double lb, double ub, string name) { return AddOneColumn(0.0, lb, ub, 'I', null, null, name); }

        /// <summary>
        /// Same as ContVarArray, but with type 'I'.
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] IntVarArray(int count, double lb, double ub, Func<int, string> name) { return VarArray('I', count, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] IntVarArray(int count, double[] lb, double[] ub, string[] name) { return VarArray('I', count, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] IntVarArray(int count, Func<int, double> lb, Func<int, double> ub, Func<int, string> name) { return VarArray('I', count, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] IntVarArray<T>(ICollection<T> objs, double lb, double ub, Func<T, string> name) { return VarArray<T>('I', objs, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] IntVarArray<T>(ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name) { return VarArray<T>('I', objs, lb, ub, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public IDictionary<T, int> IntVarMap<T>(ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name, IDictionary<T, int> map) { return VarMap<T>('I', objs, lb, ub, name, map); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public IDictionary<T, int> IntVarMap<T>(ICollection<T> objs, Func<T, double> lb, Func<T, double> ub, Func<T, string> name) { return VarMap<T>('I', objs, lb, ub, name, new Dictionary<T, int>()); }

        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int BinVar() { return AddOneColumn(0.0, 0.0, 1.0, 'B', null, null, null); }
        /// <summary>
        /// Obsolete since version 43.00, use <see cref="AddColumn"/> instead
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumn() instead")]
        public int BinVar(string name) { return AddOneColumn(0.0, 0.0, 1.0, 'B', null, null, name); }

        /// <summary>
        /// Binary columns get bounds 0 and 1 and type 'B'; the names follow VarArray's rules.
        /// </summary>
        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] BinVarArray(int count, Func<int, string> name) { return VarArray('B', count, 0.0, 1.0, name); }

        [Obsolete("Obsolete since version 43.00, use AddColumns() instead")]
        public int[] BinVarArray<T>(ICollection<T> objs, Func<T, string> name) { return VarArray<T>('B', objs, 0.0, 1.0, name); }
    }
}
