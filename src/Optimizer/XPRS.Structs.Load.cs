namespace Optimizer
{
    using System;
    using System.Text;

    /// <summary>
    /// Every struct in this file uses the C# default of sequential layout, so field order is the
    /// contract with the native side. Inserting, removing or reordering a field shifts the offset
    /// of every field after it.
    /// </summary>
    internal struct Cf_Args_XPRSnlpgetstrattrib
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// functionID and structSize are two 4-byte ints that fill the first 8 bytes. prob
        /// therefore starts at offset 8, which is aligned for a native-sized value on both 32- and
        /// 64-bit processes.
        /// </summary>
        public nint prob;
        public int attrib;
        /// <summary>
        /// No size field accompanies value. The only limit is the StringBuilder's own capacity.
        /// </summary>
        public StringBuilder value;
    }

    internal struct Cf_Args_XPRSnlpgetstrcontrol
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int control;
        /// <summary>
        /// As in Cf_Args_XPRSnlpgetstrattrib, value has no separate size field beside it.
        /// </summary>
        public StringBuilder value;
    }

    internal struct Cf_Args_XPRSnlp_record_UF_return
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nOutput;
        public double RetValue;
        public double[] RetArray;
    }

    internal struct Cf_ArrayArgSizes_XPRS_mse_getcullchoice
    {
        /// <summary>
        /// The two ints fill 8 bytes, so each 8-byte FlatArray follows with no padding. The struct
        /// occupies 8 + 2 × 8 = 24 bytes.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray cull_sol_id_list;
        public Cf_ArrayArgSizes_FlatArray x;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_mse_handler
    {
        /// <summary>
        /// The two 4-byte ints plus one 8-byte FlatArray give 8 + 8 = 16 bytes with no padding.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x_Zb;
    }

    internal struct Cf_ArrayArgSizes_XPRS_mse_getcbarraygetsolutiondiff
    {
        /// <summary>
        /// The two ints plus three FlatArray sizes give 8 + 3 × 8 = 32 bytes.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_mse_getsolutiondiff
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray Vals_1;
        public Cf_ArrayArgSizes_FlatArray iSparseIndices_1;
        public Cf_ArrayArgSizes_FlatArray Vals_2;
        public Cf_ArrayArgSizes_FlatArray iSparseIndices_2;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_input
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray line;
    }

    internal struct Cf_ArrayArgSizes_FlatArray
    {
        /// <summary>
        /// len is 64-bit on every platform, unlike the nint fields in the argument structs. Sizes
        /// here are not limited to the 32-bit range, and this struct is always 8 bytes.
        /// </summary>
        public long len;
    };

    /* Struct for proper marshaling of 2d string arrays w/fixed dimension length. */
    internal struct Cf_ArrayArgSizes_StringArray_Unpacked
    {
        /// <summary>
        /// These are three 64-bit sizes, 24 bytes in all, with strSize first. Code that fills or
        /// reads them by position must keep the order strSize, len, strCount.
        /// </summary>
        public long strSize;
        public long len;
        public long strCount;
    };

    /// <summary>
    /// Unlike the unpacked form there is no strSize field, so nothing here gives a per-string
    /// width. The struct is 16 bytes: len at offset 0, strCount at 8.
    /// </summary>
    internal struct Cf_ArrayArgSizes_StringArray_Packed
    {
        public long len;
        public long strCount;
    }

    /// <summary>
    /// This has the same fields as the callback_added, callback_removed and other getcbarray size
    /// structs. Each is its own type, so a layout change made to one does not carry over to the
    /// others.
    /// </summary>
    internal struct Cf_ArrayArgSizes_XPRS_ge_getcbarraythread_event
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_callbacks;
        public Cf_ArrayArgSizes_FlatArray r_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ge_getcbarrayuser_callback_added
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_callbacks;
        public Cf_ArrayArgSizes_FlatArray r_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ge_getcbarrayuser_callback_removed
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_callbacks;
        public Cf_ArrayArgSizes_FlatArray r_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRS_bo_addcuts
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray cutind;
    }

    internal struct Cf_ArrayArgSizes_XPRS_bo_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    #region Native argument structs

    /// <summary>
    /// <c>XPRSiisstatus</c> retrieves the status of the IISs found so far.
    /// </summary>
    internal struct Cf_Args_XPRSiisstatus
    {
        /*  Struct we use to pass IIS status args without any space between fields. */
        /*  Arg packing is solely determined by native struct definition.           */
        public int functionID;
        public int structSize;
        public nint prob;
        /// <summary>
        /// p_niis is nint, not int, so its width follows the process. On 64-bit, prob is at offset
        /// 8 and p_niis at 16. On 32-bit they are at 8 and 12, and every later field moves with
        /// them.
        /// </summary>
        public nint p_niis;
        public int[] nrows;
        public int[] ncols;
        public double[] suminfeas;
        public int[] numinfeas;
    }

    /// <summary>The <c>XPRSlicense</c> procedure checks if an unexpired license is
    /// available to run Xpress-Optimizer.</summary>
    internal struct Cf_Args_XPRSlicense
    {
        /* Params */
        public int functionID; // in - enum (never marshaled)
        public int structSize; // in - number uint8_t's in struct
        public nint p_i;
        public StringBuilder p_c;
    }

    /// <summary>This procedure is used to load a basis into the problem.</summary>
    /// <remarks> This function cannot be used to load presolved basis information</remarks>
    internal struct Cf_Args_XPRSloadbasis
    {
        /// <summary>in - enum (never marshaled)</summary>
        public int functionID;
        /// <summary>in - number uint8_t's in struct</summary>
        public int structSize;
        /// <summary>in</summary>
        public nint prob;
        /// <summary>in</summary>
        public int[] rowstat;
        /// <summary>in</summary>
        public int[] colstat;
    }

    /// <summary>This procedure loads the defined set of branching directions. If any entities 
    /// are already assigned directions those directions will be overwritten. This may be 
    /// called multiple times for different entities and the joint set of directions will be 
    /// retained in each case. This is a per-node feature, so any directions will only be 
    /// present on the current node. As a result, after backtracking this operation must be 
    /// re-issued if still required.</summary>
    /// <remarks>parameter <c>dir</c> unknown documentated values / value range</remarks>
    internal struct Cf_Args_XPRSloadbranchdirs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        /// <summary>
        /// ncols is carried separately from colind and dir. Nothing in this struct derives it from
        /// their Length, so it is set on its own.
        /// </summary>
        public int ncols;
        public int[] colind;
        /// <summary>
        /// dir is int[] here, while the loaddirs and loadpresolvedirs structs use char[]. Values
        /// meant for one do not fit the other's element width.
        /// </summary>
        public int[] dir;
    }

    internal struct Cf_Args_XPRSloadcuts
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int cuttype;
        public int interp;
        public int ncuts;
        /// <summary>
        /// cutind holds native-sized elements, so each entry is 4 bytes in a 32-bit process and 8
        /// in a 64-bit one. For example, 10 cuts take 40 bytes on 32-bit and 80 on 64-bit.
        /// </summary>
        public nint[] cutind;
    }

    internal struct Cf_Args_XPRSloaddelayedrows
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nrows;
        public int[] rowind;
    }

    internal struct Cf_Args_XPRSloaddirs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ndirs;
        public int[] colind;
        public int[] priority;
        /// <summary>
        /// dir is char[] here but int[] in Cf_Args_XPRSloadbranchdirs. The element widths differ,
        /// so the two arrays cannot be copied into each other as raw memory.
        /// </summary>
        public char[] dir;
        public double[] uppseudo;
        public double[] downpseudo;
    }

    /// <summary><c>XPRSloadsecurevecs</c> loads a secure solution vector into the problem.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSloadsecurevecs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nrows;
        public int ncols;
        public int[] rowind;
        public int[] colind;
    }

    /// <summary><c>XPRSmsaddjob</c> adds a pre-solve or solve job to the current multi-start search.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSmsaddjob
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string description;
        public int ninitial;
        public int[] colind;
        public double[] initial;
        public int nintcontrols;
        public int[] intcontrolid;
        public int[] intcontrolval;
        public int ndblcontrols;
        public int[] dblcontrolid;
        public double[] dblcontrolval;
        public nint data;
    }

    /// <summary><c>XPRSmsaddcustompreset</c> adds a custom multistart search preset.</summary>
    internal struct Cf_Args_XPRSmsaddcustompreset
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string description;
        public int preset;
        public int maxjobs;
        public int ninitial;
        public int[] colind;
        public double[] initial;
        public int nintcontrols;
        public int[] intcontrolid;
        public int[] intcontrolval;
        public int ndblcontrols;
        public int[] dblcontrolid;
        public double[] dblcontrolval;
        public nint data;
    }

    /// <summary>
    /// <c>XPRSloadlp</c> creates a new optimization problem and loads a linear program given in
    /// matrix form.
    /// </summary>
    internal struct Cf_Args_XPRSloadlp
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string probname;
        public int ncols;
        public int nrows;
        public char[] rowtype;
        public double[] rhs;
        public double[] rng;
        public double[] objcoef;
        public int[] start;
        public int[] collen;
        public int[] rowind;
        public double[] rowcoef;
        public double[] lb;
        public double[] ub;
    }

    /// <summary><c>XPRSloadlpsol</c> loads a primal and an associated dual solution and performs an initial
    /// basis construction.</summary>
    internal struct Cf_Args_XPRSloadlpsol
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] x;
        public double[] slack;
        public double[] duals;
        public double[] djs;
        public nint p_status;
    }

    /// <summary>
    /// <c>XPRSloadmip</c> creates a new optimization problem and loads a mixed integer program proble
    /// into the environment.
    /// </summary>
    internal struct Cf_Args_XPRSloadmip
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string probname;
        public int ncols;
        public int nrows;
        public char[] rowtype;
        public double[] rhs;
        public double[] rng;
        public double[] objcoef;
        public int[] start;
        public int[] collen;
        public int[] rowind;
        public double[] rowcoef;
        public double[] lb;
        public double[] ub;
        public int nentities;
        public int nsets;
        public char[] coltype;
        public int[] entind;
        public double[] limit;
        public char[] settype;
        public int[] setstart;
        public int[] setind;
        public double[] refval;
    }

    /// <summary>
    /// <c>XPRSloadmipsol</c> supplies an initial integer feasible solution. The input solution
    /// is checked for feasibility and either accepted as the new initial solution if
    /// feasible or rejected otherwise.
    /// </summary>
    /// <remarks>The <c>status</c> member is ignored upon input.</remarks>
    internal struct Cf_Args_XPRSloadmipsol
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] x;
        /// <summary>
        /// p_status is nint, not int, so it is 8 bytes in a 64-bit process. The summary says it is
        /// ignored on input.
        /// </summary>
        public nint p_status;
    }

    /// <summary>The <c>XPRSloadmiqcqp</c> procedure creates a new optimization problem and loads
    /// a mixed integer quadratically constrained program given in matrix form.</summary>
    internal struct Cf_Args_XPRSloadmiqcqp
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string probname;
        public int ncols;
        public int nrows;
        public char[] rowtype;
        public double[] rhs;
        public double[] rng;
        public double[] objcoef;
        public int[] start;
        public int[] collen;
        public int[] rowind;
        public double[] rowcoef;
        public double[] lb;
        public double[] ub;
        public int nobjqcoefs;
        public int[] objqcol1;
        public int[] objqcol2;
        public double[] objqcoef;
        public int nqrows;
        public int[] qrowind;
        public int[] nrowqcoefs;
        public int[] rowqcol1;
        public int[] rowqcol2;
        public double[] rowqcoef;
        public int nentities;
        public int nsets;
        public char[] coltype;
        public int[] entind;
        public double[] limit;
        public char[] settype;
        public int[] setstart;
        public int[] setind;
        public double[] refval;
    }

    /// <summary><c>XPRSloadmiqp</c> procedure creates a new optimization problem and
    /// loads a mixed integer quadratic program given in matrix form.</summary>
    internal struct Cf_Args_XPRSloadmiqp
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string probname;
        public int ncols;
        public int nrows;
        public char[] rowtype;
        public double[] rhs;
        public double[] rng;
        public double[] objcoef;
        public int[] start;
        public int[] collen;
        public int[] rowind;
        public double[] rowcoef;
        public double[] lb;
        public double[] ub;
        public int nobjqcoefs;
        public int[] objqcol1;
        public int[] objqcol2;
        public double[] objqcoef;
        public int nentities;
        public int nsets;
        public char[] coltype;
        public int[] entind;
        public double[] limit;
        public char[] settype;
        public int[] setstart;
        public int[] setind;
        public double[] refval;
    }

    /// <summary><c>XPRSloadmodelcuts</c> loads the defined set of model cuts.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSloadmodelcuts
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nrows;
        public int[] rowind;
    }

    /// <summary>This procedure is used to load a basis into the presolved problem.</summary>
    /// <remarks> This function can only be used to load presolved basis information, that is,
    /// when global search is in progress.</remarks>
    internal struct Cf_Args_XPRSloadpresolvebasis
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int[] rowstat;
        public int[] colstat;
    }

    /// <summary>This procedure loads the defined set of branching directions for presolved entities. 
    /// If any entities are already assigned directions those directions will be 
    /// overwritten. This may be called multiple times for different entities and the joint 
    /// set of directions will be retained in each case. This is a per-node feature, so any 
    /// directions will only be present on the current node. As a result, after 
    /// backtracking this operation must be re-issued if still required.</summary>
    /// <remarks>Parameter <c>dir</c> unknown documentated values / value range.</remarks>
    internal struct Cf_Args_XPRSloadpresolvedirs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ndirs;
        public int[] colind;
        public int[] priority;
        /// <summary>
        /// dir is char[] here, matching Cf_Args_XPRSloaddirs and not the int[] of
        /// Cf_Args_XPRSloadbranchdirs.
        /// </summary>
        public char[] dir;
        public double[] uppseudo;
        public double[] downpseudo;
    }

    /// <summary>The <c>XPRSloadqcqp</c> procedure creates a new optimization problem and loads
    /// a quadratically constrained program given in matrix form.</summary>
    internal struct Cf_Args_XPRSloadqcqp
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string probname;
        public int ncols;
        public int nrows;
        public char[] rowtype;
        public double[] rhs;
        public double[] rng;
        public double[] objcoef;
        public int[] start;
        public int[] collen;
        public int[] rowind;
        public double[] rowcoef;
        public double[] lb;
        public double[] ub;
        public int nobjqcoefs;
        public int[] objqcol1;
        public int[] objqcol2;
        public double[] objqcoef;
        public int nqrows;
        public int[] qrowind;
        public int[] nrowqcoefs;
        public int[] rowqcol1;
        public int[] rowqcol2;
        public double[] rowqcoef;
    }

    /// <summary><c>XPRSloadqp</c> procedure creates a new optimization problem and loads a
    /// quadratic program given in matrix form.</summary>
    internal struct Cf_Args_XPRSloadqp
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public string probname;
        public int ncols;
        public int nrows;
        public char[] rowtype;
        public double[] rhs;
        public double[] rng;
        public double[] objcoef;
        public int[] start;
        public int[] collen;
        public int[] rowind;
        public double[] rowcoef;
        public double[] lb;
        public double[] ub;
        public int nobjqcoefs;
        public int[] objqcol1;
        public int[] objqcol2;
        public double[] objqcoef;
    }

    /// <summary><c>XPRSobjsa</c> performs a ranging analysis for objective function coefficients.</summary>
    internal struct Cf_Args_XPRSobjsa
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ncols;
        public int[] colind;
        public double[] lower;
        public double[] upper;
    }

    /// <summary><c>XPRSpostsolvesol</c> takes as input a vector <c>origx</c> with the solution to a
    /// presolved problem and returns vector <c>prex</c>, the solution to the original problem.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSpostsolvesol
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] prex;
        public double[] origx;
    }

    /// <summary><c>XPRSpresolverow</c> takes an arbitrary row of the matrix and identifies
    /// possible reductions by applying presolve operations.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSpresolverow
    {
        public int functionID;
        public int structSize;
        public nint prob;
        /// <summary>
        /// rowtype is a single char between the native-sized prob and the int norigcoefs. The width
        /// char is marshaled with decides the padding before norigcoefs, so changing either affects
        /// every later offset.
        /// </summary>
        public char rowtype;
        public int norigcoefs;
        public int[] origcolind;
        public double[] origrowcoef;
        /// <summary>
        /// origrhs is an input passed by value. The presolved right-hand side does not come back in
        /// a double field; it comes back through the native-sized p_rhs.
        /// </summary>
        public double origrhs;
        public int maxcoefs;
        public nint p_ncoefs;
        public int[] colind;
        public double[] rowcoef;
        public nint p_rhs;
        public nint p_status;
    }

    /// <summary><c>XPRSpresolvesol</c> takes as input a vector <c>origx</c> with the solution to an
    /// original problem and returns vector <c>prex</c>, the solution to the presolved problem.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSpresolvesol
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] origx;
        public double[] prex;
    }

    /// <summary><c>XPRSpresolvecut</c> takes an inequality in original space, identified by its type, right-hand side and non-zero 
    /// values and the identifiers of the corresponding variables and transforms it into global presolved space. 
    /// In particular, it removes fixed variables and shifts the right-hand side by the corresponding amounts.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSpresolvecut
    {
        public int functionID;
        public int structSize;
        public nint prob;
        /// <summary>
        /// qrtype is a single char followed directly by a double. The padding between them depends
        /// on the marshaled char width and on double alignment, so keep this order.
        /// </summary>
        public char qrtype;
        public double drhso;
        public int nzo;
        public int[] mcolso;
        public double[] dvalo;
        /// <summary>
        /// The original-space inputs drhso and nzo are held by value. Their presolved counterparts
        /// drhsp and nzp are nint, so those results travel as native-sized values rather than as a
        /// double and an int.
        /// </summary>
        public nint drhsp;
        public nint nzp;
        public int[] mcolsp;
        public double[] dvalp;
        public nint status;
    }

    /// <summary>
    ///Arguments used when storing a callback to be dispatched within XPRSrhssa
    ///(Native struct definition).
    ///</summary>
    internal struct Cf_Args_XPRSrhssa
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nrows;
        public int[] rowind;
        public double[] lower;
        public double[] upper;
    }

    internal struct Cf_Args_XPRSrepairweightedinfeas
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public nint p_status;
        public double[] lepref;
        public double[] gepref;
        public double[] lbpref;
        public double[] ubpref;
        public char phase2;
        /// <summary>
        /// delta is a double after the single char phase2. Padding between them depends on the
        /// marshaled char width and double alignment.
        /// </summary>
        public double delta;
        public string flags;
    }
    internal struct Cf_Args_XPRSrepairweightedinfeasbounds
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public nint p_status;
        public double[] lepref;
        public double[] gepref;
        public double[] lbpref;
        public double[] ubpref;
        public double[] lerelax;
        public double[] gerelax;
        public double[] lbrelax;
        public double[] ubrelax;
        /// <summary>
        /// As in Cf_Args_XPRSrepairweightedinfeas, the char phase2 is followed by the double delta.
        /// Their order fixes the padding between them.
        /// </summary>
        public char phase2;
        public double delta;
        public string flags;
    }
    internal struct Cf_Args_XPRSrepairweightedinfeasboundscb
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public nint scode;
        public double[] lrp_array;
        public double[] grp_array;
        public double[] lbp_array;
        public double[] ubp_array;
        public double[] lrb_array;
        public double[] grb_array;
        public double[] lbb_array;
        public double[] ubb_array;
        /// <summary>
        /// second_phase is a single char followed by the double delta. Moving either changes the
        /// padding and every later offset, including the delegate.
        /// </summary>
        public char second_phase;
        public double delta;
        public string optflags;
        /// <summary>
        /// Native code receives a delegate stored here as a function pointer. The delegate object
        /// must stay reachable for as long as native code may call through that pointer. Otherwise
        /// the garbage collector can reclaim it and the pointer is left dangling.
        /// </summary>
        public DLLImports.StrongBranchSolveDllDelegate f_strongbranchsolve;
        public nint vContext;
    }

    /// <summary><c>XPRSscale</c> sets unit row and column scales for the matrix.</summary>
    /// <remarks>members and parameter has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSscale
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int[] rowscale;
        public int[] colscale;
    }

    /// <summary><c>XPRSsetindicators</c> creates a set of indicator entities. This takes a set of
    /// indicator constraints that lead to definitions of the entities, and correctly sends
    /// an indicator sets block to the optimizer via the binary file format.</summary>
    internal struct Cf_Args_XPRSsetindicators
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nrows;
        public int[] rowind;
        public int[] colind;
        public int[] complement;
    }

    /// <summary>
    /// <c>XPRSslpaddcoefs</c> procedure adds coefficients to the coefficient matrix of the SLP program.
    /// Each non-zero coefficient should only be added once to the matrix by this procedure. Any pre-existing
    /// non-zero coefficients must be deleted before being added again.
    /// </summary>
    internal struct Cf_Args_XPRSslpaddcoefs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ncoefs;
        public int[] rowind;
        public int[] colind;
        public double[] factor;
        public int[] formulastart;
        public int parsed;
        public int[] type;
        public double[] value;
    }

    /// <summary>
    /// <c>XPRSslpadddfs</c> procedure adds derivative function entries to the derivative function matrix for the SLP problem.
    /// Each non-zero derivative function entry should only be added once to the matrix by this procedure.
    /// Any pre-existing entries must be deleted before being added again.
    /// </summary>
    internal struct Cf_Args_XPRSslpadddfs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ndf;
        public int[] colind;
        public int[] rowind;
        public double[] value;
    }

    /// <summary>
    /// <c>XPRSslpaddtolsets</c> procedure adds tolerance values to the SLP problem.
    /// </summary>
    internal struct Cf_Args_XPRSslpaddtolsets
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ntol;
        public double[] tol;
    }

    /// <summary>
    /// <c>XPRSslpaddvars</c> procedure adds variable definitions to the SLP problem.
    /// Each column should be added only once.
    /// </summary>
    internal struct Cf_Args_XPRSslpaddvars
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nvars;
        public int[] colind;
        public int[] coltype;
        public int[] detrow;
        public int[] seqnum;
        public int[] tolind;
        public double[] initial;
        public double[] stepbound;
    }

    /// <summary>
    /// <c>XPRSslpchgcoef</c> procedure changes a coefficient in the SLP coefficient matrix. If the corresponding entry does
    /// not yet exist in the matrix it will be added. Use the value 0 for <c>value</c> to delete an entry.
    /// </summary>
    internal struct Cf_Args_XPRSslpchgcoef
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public int col;
        /// <summary>
        /// factor is a native-sized value here, not the double[] used in Cf_Args_XPRSslpaddcoefs
        /// and Cf_Args_XPRSslploadcoefs. The struct holds no double for it directly, and its width
        /// follows the process.
        /// </summary>
        public nint factor;
        public int parsed;
        public int[] type;
        public double[] value;
    }

    /// <summary>
    /// <c>XPRSslpchgdeltatype</c> procedure changes the delta types of a set of variables.
    /// </summary>
    internal struct Cf_Args_XPRSslpchgdeltatype
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nvars;
        public int[] varind;
        public int[] deltatypes;
        public double[] values;
    }

    /// <summary>
    /// <c>XPRSslpchgtolset</c> procedure changes one of the tolerance value sets.
    /// </summary>
    internal struct Cf_Args_XPRSslpchgtolset
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int tolset;
        public nint status;
        public double[] tols;
    }

    /// <summary>
    /// <c>XPRSslpdelcoefs</c> procedure deletes coefficients from the coefficient matrix.
    /// </summary>
    internal struct Cf_Args_XPRSslpdelcoefs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ncoefs;
        public int[] rowind;
        public int[] colind;
    }

    /// <summary>
    /// <c>XPRSslpdelvars</c> procedure deletes variable from the SLP problem.
    /// </summary>
    internal struct Cf_Args_XPRSslpdelvars
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nvars;
        public int[] colind;
    }

    /// <summary>
    /// <c>XPRSslpgetccoef</c> procedure returns a matrix coefficient from the coefficient matrix.
    /// Will return an error if the entry is not defined in the matrix.
    /// </summary>
    internal struct Cf_Args_XPRSslpgetccoef
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public int col;
        public nint p_factor;
        public StringBuilder formula;
        /// <summary>
        /// Nothing in this struct links maxbytes to formula's capacity. The two are separate fields
        /// and are set independently.
        /// </summary>
        public int maxbytes;
    }

    /// <summary>
    /// <c>XPRSslpgetcoefformula</c> procedure returns a matrix coefficient from the coefficient matrix in formula format.
    /// Will return an error if the entry is not defined in the matrix.
    /// </summary>
    internal struct Cf_Args_XPRSslpgetcoefformula
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public int col;
        public nint p_factor;
        public int parsed;
        public int maxtypes;
        public nint p_ntypes;
        public int[] type;
        public double[] value;
    }

    /// <summary>
    /// <c>XPRSslpgetcoefs</c> procedure returns the number of non-zeroes in the coefficient matrix.
    /// </summary>
    internal struct Cf_Args_XPRSslpgetcoefs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public nint p_ncoefs;
        public int[] rowind;
        public int[] colind;
    }

    /// <summary>
    /// <c>XPRSslpgetcoefstr</c> procedure returns a matrix coefficient from the coefficient matrix as a string.
    /// Will return an error if the entry is not defined in the matrix.
    /// </summary>
    internal struct Cf_Args_XPRSslpgetcoefstr
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public int col;
        public nint p_factor;
        public StringBuilder formula;
        /// <summary>
        /// maxbytes and formula are set independently. p_nbytes follows as a native-sized value, so
        /// on 64-bit padding may sit between the int maxbytes and it.
        /// </summary>
        public int maxbytes;
        public nint p_nbytes;
    }

    /// <summary>
    /// <c>XPRSslpgettolset</c> procedure returns the tolerance values. If the call returns
    /// a negative status value then the given set contains the default tolerance values.
    /// </summary>
    internal struct Cf_Args_XPRSslpgettolset
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int tolset;
        public nint p_status;
        public double[] tols;
    }

    /// <summary>
    /// <c>XPRSslploadcoefs</c> procedure loads coefficients into the SLP coefficient matrix. Any pre-existing matrix entries
    /// will be overwritten by this procedure.
    /// </summary>
    internal struct Cf_Args_XPRSslploadcoefs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ncoefs;
        public int[] rowind;
        public int[] colind;
        public double[] factor;
        public int[] formulastart;
        public int parsed;
        public int[] type;
        public double[] coef;
    }

    /// <summary>
    /// <c>XPRSslploaddfs</c> procedure loads derivative function entries into the SLP derivative function matrix.
    /// Any pre-existing entries in this matrix will be overwritten by this procedure.
    /// </summary>
    internal struct Cf_Args_XPRSslploaddfs
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ndfs;
        public int[] colind;
        public int[] rowind;
        public double[] value;
    }

    /// <summary>
    /// <c>XPRSslploadtolsets</c> procedure loads sets of tolerance values into the SLP problem.
    /// Any pre-existing tolerance values are overwritten without warning.
    /// </summary>
    internal struct Cf_Args_XPRSslploadtolsets
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ntolsets;
        public double[] tols;
    }

    /// <summary>
    /// <c>XPRSslploadvars</c> procedure loads variable definitions into the SLP problem.
    /// Any pre-existing definitions will be overwritten by this procedure.
    /// </summary>
    internal struct Cf_Args_XPRSslploadvars
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nvars;
        public int[] colind;
        public int[] vartype;
        public int[] detrow;
        public int[] seqnum;
        public int[] tolind;
        public double[] initial;
        public double[] stepbound;
    }

    /// <summary>
    /// <c>
    /// XPRSslpsetdetrow
    /// </c>
    /// procedure changes the determinant row associated with the
    /// given variable or set of variables.
    /// </summary>
    internal struct Cf_Args_XPRSslpsetdetrow
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nvars;
        public int[] colind;
        public int[] rowind;
    }

    /// <summary>
    /// <c>XPRSslpsetinitstepbounds</c> procedure changes the initial step bound for the
    /// given variable or set of variables.
    /// </summary>
    internal struct Cf_Args_XPRSslpsetinitstepbounds
    {
        public int functionID;
        public int structSize;
        public nint prob;
        /// <summary>
        /// ncols sits beside colind and initial as a separate int. The struct does not take it from
        /// either array's Length.
        /// </summary>
        public int ncols;
        public int[] colind;
        public double[] initial;
    }


    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSsparseftran
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] val;
        public int[] ind;
        /// <summary>
        /// This layout matches Cf_Args_XPRSsparsebtran field for field. They are separate types, so
        /// keep them in step by hand.
        /// </summary>
        public nint p_ncoefs;
    }

    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSsparsebtran
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] val;
        public int[] ind;
        public nint p_ncoefs;
    }


    /// <summary>
    /// Unlike Cf_Args_XPRSloadcuts, cuttype here is an int[] rather than a single int, and rowtype
    /// is a char[].
    /// </summary>
    internal struct Cf_Args_XPRSstorecuts
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ncuts;
        public int nodups;
        /// <summary>
        /// cuttype is an array here, whereas Cf_Args_XPRSloadcuts carries a single int cuttype.
        /// </summary>
        public int[] cuttype;
        public char[] rowtype;
        public double[] rhs;
        public int[] start;
        /// <summary>
        /// As in Cf_Args_XPRSloadcuts, cutind entries are native-sized. The byte length doubles
        /// from a 32-bit to a 64-bit process, for example 5 entries take 20 or 40 bytes.
        /// </summary>
        public nint[] cutind;
        public int[] colind;
        public double[] cutcoef;
    }

    /// <summary><c>XPRSstrongbranch</c> solves a set of strong branching sub-problems.</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSstrongbranch
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nbounds;
        public int[] colind;
        public char[] bndtype;
        public double[] bndval;
        public int iterlim;
        public double[] objval;
        public int[] status;
    }


    /// <summary><c>XPRSstrongbranchcb</c> solves a set of strong branching sub-problems.
    /// It has identical behavior to XPRSstrongbranch except for one additional parameter,
    /// the callback that is called to evaluate each bound.
    /// </summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSstrongbranchcb
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nbounds;
        public int[] colind;
        public char[] bndtype;
        public double[] bndval;
        public int iterlim;
        public double[] objval;
        public int[] status;
        /// <summary>
        /// Native code receives this delegate as a function pointer. Keep the delegate reachable
        /// for as long as native code may call it, or the garbage collector can reclaim it while
        /// the pointer is still in use.
        /// </summary>
        public DLLImports.StrongBranchSolveDllDelegate callback;
        public nint data;
    }

    internal struct Cf_Args_XPRSnlpitemname
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int type;
        /// <summary>
        /// value is a double held by value after the int type. Sequential layout may insert padding
        /// before it to meet double alignment.
        /// </summary>
        public double value;
        public StringBuilder buffer;
    }

    internal struct Cf_Args_XPRSnlpgetslpsol
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] x;
        public double[] slack;
        public double[] duals;
        public double[] djs;
    }

    internal struct Cf_Args_XPRSnlpgetobjformulastr
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public StringBuilder formula;
        /// <summary>
        /// maxbytes is a 4-byte int followed by the native-sized p_nbytes. On a 64-bit process, 4
        /// bytes of padding fall between them.
        /// </summary>
        public int maxbytes;
        public nint p_nbytes;
    }

    internal struct Cf_Args_XPRSnlpgetobjformula
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int parsed;
        public int maxtypes;
        public nint p_ntypes;
        public int[] type;
        public double[] value;
    }

    internal struct Cf_Args_XPRSnlpgetlasterror
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public nint p_code;
        /// <summary>
        /// msg has no size field beside it, while p_code before it is a native-sized value.
        /// </summary>
        public StringBuilder msg;
    }

    internal struct Cf_Args_XPRSnlpgetformulastr
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public StringBuilder formula;
        /// <summary>
        /// As with the other formula-string getters, the int maxbytes precedes the native-sized
        /// p_nbytes. This leaves padding between them on 64-bit.
        /// </summary>
        public int maxbytes;
        public nint p_nbytes;
    }

    internal struct Cf_Args_XPRSnlpgetformulastring
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public StringBuilder formula;
        public int maxbytes;
    }

    internal struct Cf_Args_XPRSnlpgetformularows
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public nint p_nformulas;
        public int[] rowind;
    }

    internal struct Cf_Args_XPRSnlpevaluateformula
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int parsed;
        public int[] type;
        public double[] values;
        /// <summary>
        /// values is a managed array passed in. The single evaluated result is not a double field;
        /// it is carried by the native-sized p_value.
        /// </summary>
        public nint p_value;
    }

    internal struct Cf_Args_XPRSnlpgetformula
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public int parsed;
        public int maxtypes;
        public nint p_ntypes;
        public int[] type;
        public double[] value;
    }

    internal struct Cf_Args_XPRSnlpsetinitval
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nvars;
        public int[] colind;
        public double[] initial;
    }

    internal struct Cf_Args_XPRSnlploadformulas
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nnlpcoefs;
        public int[] rowind;
        public int[] formulastart;
        public int parsed;
        public int[] type;
        public double[] value;
    }

    internal struct Cf_Args_XPRSnlpgetbanner
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// No byte-count field accompanies banner, unlike the formula-string getters. The only size
        /// involved is the StringBuilder's own capacity.
        /// </summary>
        public StringBuilder banner;
    }

    /// <summary>
    ///<c>XPRSnlpchgobjformula</c> changes the NLP objective function formula.
    ///</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSnlpchgobjformula
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int parsed;
        public int[] type;
        public double[] value;
    }

    /// <summary>
    ///<c>XPRSnlpchgformula</c> changes the NLP row formula
    ///</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSnlpchgformula
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int row;
        public int parsed;
        public int[] type;
        public double[] value;
    }
    /// <summary>
    ///<c>XPRSnlpdelformulas</c> deletes NLP row formulas.
    ///</summary>
    /// <remarks>Members and parameters has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSnlpdelformulas
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int nformulas;
        public int[] rowind;
    }

    /// <summary>
    ///<c>XPRSnlpcalcslacks</c> calculates slack columns from <c>solution</c>.
    ///</summary>
    /// <remarks>members, parameter and return value has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSnlpcalcslacks
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] solution;
        public double[] slack;
    }

    /// <summary>
    ///<c>XPRSnlpaddformulas</c> adds equality constraints to an NLP problem.
    ///</summary>
    /// <remarks>members, parameter and return value has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSnlpaddformulas
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public int ncoefs;
        public int[] rowind;
        public int[] formulastart;
        public int parsed;
        public int[] type;
        public double[] value;
    }

    /// <summary>
    ///<c>XPRSnlpvalidatevector</c> validates the suppied NLP vector
    ///and calculates the residual, the scaled residual and the
    ///objective responses.
    ///</summary>
    /// <remarks>members, parameter and return value has unknown documentated value / value range</remarks>
    internal struct Cf_Args_XPRSnlpvalidatevector
    {
        public int functionID;
        public int structSize;
        public nint prob;
        public double[] solution;
        /// <summary>
        /// The three results are all native-sized values, not doubles held in the struct. On 64-bit
        /// each takes 8 bytes at offsets 24, 32 and 40 after solution.
        /// </summary>
        public nint p_suminf;
        public nint p_sumscaledinf;
        public nint p_objval;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ge_getcbarraymsghandler
    {
        /// <summary>
        /// This layout matches the other getcbarray size structs field for field, 32 bytes under
        /// sequential layout. Keep them in step by hand when one changes.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_callbacks;
        public Cf_ArrayArgSizes_FlatArray r_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }
    internal struct Cf_ArrayArgSizes_XPRS_ge_getcbarrayobject_destroyed
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_callbacks;
        public Cf_ArrayArgSizes_FlatArray r_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ge_getlasterror
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray msg;
    }

    internal struct Cf_ArrayArgSizes_XPRS_bo_getbounds
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray bndtype;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray bndval;
    }


    internal struct Cf_ArrayArgSizes_XPRS_bo_addbounds
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray bndtype;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray bndval;
    }


    internal struct Cf_ArrayArgSizes_XPRS_bo_addrows
    {
        /// <summary>
        /// The two ints plus five FlatArray sizes give 8 + 5 × 8 = 48 bytes. The order rowtype,
        /// rhs, start, colind, rowcoef fixes each size's offset, from 8 up to 40.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowtype;
        public Cf_ArrayArgSizes_FlatArray rhs;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray rowcoef;
    }


    internal struct Cf_ArrayArgSizes_XPRS_bo_getlasterror
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray msg;
    }


    internal struct Cf_ArrayArgSizes_XPRS_bo_getrows
    {
        /// <summary>
        /// This has the same five sizes in the same order as Cf_ArrayArgSizes_XPRS_bo_addrows,
        /// again 48 bytes. It is a separate type, so a change to one is not picked up by the other.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray rowtype;
        public Cf_ArrayArgSizes_FlatArray rhs;
        public Cf_ArrayArgSizes_FlatArray start;
        public Cf_ArrayArgSizes_FlatArray colind;
        public Cf_ArrayArgSizes_FlatArray rowcoef;
    }


    internal struct Cf_ArrayArgSizes_XPRS_branch_getcandidatelist
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray mcandidx;
        public Cf_ArrayArgSizes_FlatArray mcandtype;
    }


    internal struct Cf_ArrayArgSizes_XPRS_branch_calculateattribute
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray dattrbranch;
    }


    internal struct Cf_ArrayArgSizes_XPRS_ldl_create
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray mqc1;
        public Cf_ArrayArgSizes_FlatArray mqc2;
        public Cf_ArrayArgSizes_FlatArray dqew;
    }


    internal struct Cf_ArrayArgSizes_XPRS_mse_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }


    internal struct Cf_ArrayArgSizes_XPRS_mse_getlasterror
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _msg;
    }

    internal struct Cf_ArrayArgSizes_XPRS_mse_getsolbasename
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _sname;
    }


    internal struct Cf_ArrayArgSizes_XPRS_mse_getsollist
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray iSolutionIds;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_calcprobsolattribs
    {
        /// <summary>
        /// The two ints plus five FlatArray sizes give 48 bytes. x is at offset 8, and the
        /// attribute and id sizes follow at 16, 24, 32 and 40.
        /// </summary>
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
        public Cf_ArrayArgSizes_FlatArray IntProbSolAttribs;
        public Cf_ArrayArgSizes_FlatArray IntProbSolAttribIds;
        public Cf_ArrayArgSizes_FlatArray DblProbSolAttribs;
        public Cf_ArrayArgSizes_FlatArray DblProbSolAttribIds;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_findduplicate
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_getlasterror
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _msg;
    }

    internal struct Cf_ArrayArgSizes_XPRS_msp_getprobsolattribname
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _sname;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_getslack
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray slack;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_getsol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_getsollist
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray iSolutionIds_Zb;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_getsollist2
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray iSolutionIds_Zb;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_getsolname
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _sname;
    }


    internal struct Cf_ArrayArgSizes_XPRS_msp_loadsol
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray x;
    }


    /// <summary>
    /// names uses the packed string-array sizes: len and strCount only, with no per-string width.
    /// </summary>
    internal struct Cf_ArrayArgSizes_XPRS_nml_addnames
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// This field has no access modifier, so it is private. Sequential layout still places it
        /// right after structSize, and it counts toward size and offsets like a public field. Its
        /// 16-byte Packed struct makes the whole struct 8 + 16 = 24 bytes.
        /// </summary>
        Cf_ArrayArgSizes_StringArray_Packed names;
    }

    internal struct Cf_ArrayArgSizes_XPRS_nml_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }
    #endregion
}
