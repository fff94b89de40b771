using System;
using System.Collections.Generic;

namespace Optimizer
{
  /**
   * <summary>
   * Class to store an Xpress optimization problem (user class).
   * </summary>
   */
  public partial class XPRSprob : XPRSobject, ICloneable
  {
    /*
     * USER FUNCTIONS MANIPULATING PROBLEM DIRECTORIES
     */

    /** 
     * <summary>
     * Load specified directives from arrays into the current problem.
     * </summary>
     *
     * <param name="ndirs">
     * Number of directives to be loaded.
     * </param>
     *
     * <param name="colind">
     * Indices of the entity that the directive specifies
     * </param>
     *
     * <param name="priority">
     * Priority levels that are to be assigned if there is tie in the branching decisions
     * </param>
     *
     * <param name="dir">
     * Branching directions.
     * </param>
     *
     * <param name="uppseudo">
     * Pseudocosts for up branches
     * </param>
     *
     * <param name="downpseudo">
     * Pseudocosts for down branches
     * </param>
     */
    public void LoadDirs(int ndirs, int[] colind, int[] priority, char[] dir, double[] uppseudo, double[] downpseudo)
    {
      // CheckNullObject runs before the try. When it throws, no native call is made and the
      // finally block is never entered.
      CheckNullObject();
      // The try/finally exists so GC.KeepAlive(this) runs after the native call returns, whether
      // it succeeds or throws. Without it, this object could count as unreachable as soon as
      // objPtr has been read, and the collector could treat it as dead while native code is still
      // working on that handle. Every wrapper in this file has the same shape, and a new one
      // should keep it.
      try
      {
        // These locals are plain copies of the arguments. Arrays are reference types, so the
        // locals point at the caller's own array objects, not at copies of their contents.
        int _ndirs = ndirs;
        int[] _colind = colind;
        int[] _priority = priority;
        char[] _dir = dir;
        double[] _uppseudo = uppseudo;
        double[] _downpseudo = downpseudo;

        // Each array is passed with its own Length, and a null array is passed with length 0. The
        // separate count (ndirs here) is never compared with those lengths in this method. A
        // mismatch between the count and an array size is therefore not caught on the managed
        // side.
        int r = DLLImports.XPRSloaddirs_witharraysizes(objPtr, _ndirs, _colind, (_colind != null) ? _colind.Length : 0, _priority, (_priority != null) ? _priority.Length : 0, _dir, (_dir != null) ? _dir.Length : 0, _uppseudo, (_uppseudo != null) ? _uppseudo.Length : 0, _downpseudo, (_downpseudo != null) ? _downpseudo.Length : 0);
        // This runs before the return code is inspected, so it is reached after every native call,
        // successful or not. If it were moved below the throw, it would be skipped on every
        // failure.
        ConsumeCBException();
        // Zero is the only return code treated as success. Any other value becomes an exception
        // built from this problem and the code.
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /** 
     * <summary>
     * Load the specified branch directions.
     * </summary>
     *
     * <param name="ncols">
     * Number of branch directions to be loaded.
     * </param>
     *
     * <param name="colind">
     * Indices of the variables to which the specifications apply
     * </param>
     *
     * <param name="dir">
     * Branch directions.
     * </param>
     */
    public void LoadBranchDirs(int ncols, int[] colind, int[] dir)
    {
      CheckNullObject();
      try
      {
        int _ncols = ncols;
        int[] _colind = colind;
        int[] _dir = dir;

        int r = DLLImports.XPRSloadbranchdirs_witharraysizes(objPtr, _ncols, _colind, (_colind != null) ? _colind.Length : 0, _dir, (_dir != null) ? _dir.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /** 
     * <summary>
     * Specify a branch direction for a single variable in the problem.
     * </summary>
     *
     * <param name="x">
     * Column index of a variable
     * </param>
     *
     * <param name="value">
     * Branch direction.
     * </param>
     */
    public void LoadBranchDirs(int x, int value)
    {
      // The single pair is wrapped in one-element arrays with a count of 1, so the count and both
      // array lengths agree. Example: LoadBranchDirs(7, 1) becomes LoadBranchDirs(1, {7}, {1}).
      LoadBranchDirs(1, new int[] { x }, new int[] { value });
    }

    /** 
     * <summary>
     * Load specified presolve directives from arrays into the current problem.
     * </summary>
     *
     * <param name="ndirs">
     * Number of directives to be loaded.
     * </param>
     *
     * <param name="colind">
     * Indices of the entity that the directive specifies
     * </param>
     *
     * <param name="priority">
     * Priority levels that are to be assigned if there is tie in the branching decisions
     * </param>
     *
     * <param name="dir">
     * Branching directions.
     * </param>
     *
     * <param name="uppseudo">
     * Pseudocosts for up branches
     * </param>
     *
     * <param name="downpseudo">
     * Pseudocosts for down branches
     * </param>
     */
    public void LoadPresolveDirs(int ndirs, int[] colind, int[] priority, char[] dir, double[] uppseudo, double[] downpseudo)
    {
      CheckNullObject();
      try
      {
        int _ndirs = ndirs;
        int[] _colind = colind;
        int[] _priority = priority;
        char[] _dir = dir;
        double[] _uppseudo = uppseudo;
        double[] _downpseudo = downpseudo;

        int r = DLLImports.XPRSloadpresolvedirs_witharraysizes(objPtr, _ndirs, _colind, (_colind != null) ? _colind.Length : 0, _priority, (_priority != null) ? _priority.Length : 0, _dir, (_dir != null) ? _dir.Length : 0, _uppseudo, (_uppseudo != null) ? _uppseudo.Length : 0, _downpseudo, (_downpseudo != null) ? _downpseudo.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }


    /*
     * USER FUNCTIONS MANIPULATING PROBLEM TEXTUAL DATA
     */
  
    /** 
     * <summary>
     * Load a complete MIP or LP matrix by individual arrays (32-bit version).
     * An exception is thrown on failure.
     * </summary>
     *
     * <param name="probname">
     * Name of the new problem that is being loaded
     * </param>
     *
     * <param name="ncols">
     * Number of columns of the matrix
     * </param>
     *
     * <param name="nrows">
     * Number of rows of the matrix
     * </param>
     *
     * <param name="rowtype">
     * Types of constraints that are to be loaded
     * </param>
     *
     * <param name="rhs">
     * Right-hand sides of the constraints
     * </param>
     *
     * <param name="rng">
     * Ranges of the range constraints
     * </param>
     *
     * <param name="objcoef">
     * Coefficients of the objective function
     * </param>
     *
     * <param name="start">
     * Index in the rowind and rowcoef arrays of the first element of each column
     * </param>
     *
     * <param name="collen">
     * The number of nonzero elements in each column
     * </param>
     *
     * <param name="rowind">
     * Row indices of the matrix elements
     * </param>
     *
     * <param name="rowcoef">
     * The values of the corresponding matrix elements
     * </param>
     *
     * <param name="lb">
     * Lower bounds for the variables
     * </param>
     *
     * <param name="ub">
     * Upper bounds for the variables
     * </param>
     *
     * <param name="nentities">
     * The number of entities - MIP-optimization only
     * </param>
     *
     * <param name="nsets">
     * The number of sets - MIP-optimization only
     * </param>
     *
     * <param name="coltype">
     * Types of the entities - MIP-optimization only
     * </param>
     *
     * <param name="entind">
     * Column indices of the entities - MIP-optimization only
     * </param>
     *
     * <param name="limit">
     * Limits for the entities - MIP-optimization only
     * </param>
     *
     * <param name="settype">
     * Types of the sets - MIP-optimization only
     * </param>
     * 
     * <param name="setstart">
     * Index in the setind array of the first entry for each set - MIP-optimization only
     * </param>
     *
     * <param name="setind">
     * List of variables in a set - MIP-optimization only
     * </param>
     *
     * <param name="refval">
     * Reference values for the set members - MIP-optimization only
     * </param>
     */
    public void LoadMIP(string probname, int ncols, int nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, int[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub, int nentities, int nsets, char[] coltype, int[] entind, double[] limit, char[] settype, int[] setstart, int[] setind, double[] refval)
    {
      CheckNullObject();
      // Drop() runs outside the try and before any argument reaches the native side, so its effect
      // stays in place even if the load that follows fails. If Drop() itself throws, neither the
      // load nor the finally block runs.
      Drop();
      try
      {
        string _probname = probname;
        int _ncols = ncols;
        int _nrows = nrows;
        char[] _rowtype = rowtype;
        double[] _rhs = rhs;
        double[] _rng = rng;
        double[] _objcoef = objcoef;
        int[] _start = start;
        int[] _collen = collen;
        int[] _rowind = rowind;
        double[] _rowcoef = rowcoef;
        double[] _lb = lb;
        double[] _ub = ub;
        int _nentities = nentities;
        int _nsets = nsets;
        char[] _coltype = coltype;
        int[] _entind = entind;
        double[] _limit = limit;
        char[] _settype = settype;
        int[] _setstart = setstart;
        int[] _setind = setind;
        double[] _refval = refval;

        // The 32-bit overload differs from the 64-bit one only in the element type of start and
        // setstart and in the entry point called. Argument order and null handling are identical.
        int r = DLLImports.XPRSloadmip_witharraysizes(objPtr, _probname, _ncols, _nrows, _rowtype, (_rowtype != null) ? _rowtype.Length : 0, _rhs, (_rhs != null) ? _rhs.Length : 0, _rng, (_rng != null) ? _rng.Length : 0, _objcoef, (_objcoef != null) ? _objcoef.Length : 0, _start, (_start != null) ? _start.Length : 0, _collen, (_collen != null) ? _collen.Length : 0, _rowind, (_rowind != null) ? _rowind.Length : 0, _rowcoef, (_rowcoef != null) ? _rowcoef.Length : 0, _lb, (_lb != null) ? _lb.Length : 0, _ub, (_ub != null) ? _ub.Length : 0, _nentities, _nsets, _coltype, (_coltype != null) ? _coltype.Length : 0, _entind, (_entind != null) ? _entind.Length : 0, _limit, (_limit != null) ? _limit.Length : 0, _settype, (_settype != null) ? _settype.Length : 0, _setstart, (_setstart != null) ? _setstart.Length : 0, _setind, (_setind != null) ? _setind.Length : 0, _refval, (_refval != null) ? _refval.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /** 
     * <summary>
     * Load a complete MIP or LP matrix by individual arrays (64-bit version).
     * An exception is thrown on failure.
     * </summary>
     *
     * <param name="probname">
     * Name of the new problem that is being loaded
     * </param>
     *
     * <param name="ncols">
     * Number of columns of the matrix
     * </param>
     *
     * <param name="nrows">
     * Number of rows of the matrix
     * </param>
     *
     * <param name="rowtype">
     * Types of constraints that are to be loaded
     * </param>
     *
     * <param name="rhs">
     * Right-hand sides of the constraints
     * </param>
     *
     * <param name="rng">
     * Ranges of the range constraints
     * </param>
     *
     * <param name="objcoef">
     * Coefficients of the objective function
     * </param>
     *
     * <param name="start">
     * Index in the rowind and rowcoef arrays of the first element of each column
     * </param>
     *
     * <param name="collen">
     * The number of nonzero elements in each column
     * </param>
     *
     * <param name="rowind">
     * Row indices of the matrix elements
     * </param>
     *
     * <param name="rowcoef">
     * The values of the corresponding matrix elements
     * </param>
     *
     * <param name="lb">
     * Lower bounds for the variables
     * </param>
     *
     * <param name="ub">
     * Upper bounds for the variables
     * </param>
     *
     * <param name="nentities">
     * The number of entities - MIP-optimization only
     * </param>
     *
     * <param name="nsets">
     * The number of sets - MIP-optimization only
     * </param>
     *
     * <param name="coltype">
     * Types of the entities - MIP-optimization only
     * </param>
     *
     * <param name="entind">
     * Column indices of the entities - MIP-optimization only
     * </param>
     *
     * <param name="limit">
     * Limits for the entities - MIP-optimization only
     * </param>
     *
     * <param name="settype">
     * Types of the sets - MIP-optimization only
     * </param>
     * 
     * <param name="setstart">
     * Index in the setind array of the first entry for each set - MIP-optimization only
     * </param>
     *
     * <param name="setind">
     * List of variables in a set - MIP-optimization only
     * </param>
     *
     * <param name="refval">
     * Reference values for the set members - MIP-optimization only
     * </param>
     */
    public void LoadMIP(string probname, int ncols, int nrows, char[] rowtype, double[] rhs, double[] rng, double[] objcoef, long[] start, int[] collen, int[] rowind, double[] rowcoef, double[] lb, double[] ub, int nentities, int nsets, char[] coltype, int[] entind, double[] limit, char[] settype, long[] setstart, int[] setind, double[] refval)
    {
      CheckNullObject();
      Drop();
      try
      {
        string _probname = probname;
        int _ncols = ncols;
        int _nrows = nrows;
        char[] _rowtype = rowtype;
        double[] _rhs = rhs;
        double[] _rng = rng;
        double[] _objcoef = objcoef;
        // Only start and setstart widen to long, so offsets into rowind/rowcoef and into setind
        // can exceed int.MaxValue (2,147,483,647). Every count, including ncols, nrows, nentities
        // and nsets, stays int in both overloads.
        long[] _start = start;
        int[] _collen = collen;
        int[] _rowind = rowind;
        double[] _rowcoef = rowcoef;
        double[] _lb = lb;
        double[] _ub = ub;
        int _nentities = nentities;
        int _nsets = nsets;
        char[] _coltype = coltype;
        int[] _entind = entind;
        double[] _limit = limit;
        char[] _settype = settype;
        long[] _setstart = setstart;
        int[] _setind = setind;
        double[] _refval = refval;

        int r = DLLImports.XPRSloadmip64_witharraysizes(objPtr, _probname, _ncols, _nrows, _rowtype, (_rowtype != null) ? _rowtype.Length : 0, _rhs, (_rhs != null) ? _rhs.Length : 0, _rng, (_rng != null) ? _rng.Length : 0, _objcoef, (_objcoef != null) ? _objcoef.Length : 0, _start, (_start != null) ? _start.Length : 0, _collen, (_collen != null) ? _collen.Length : 0, _rowind, (_rowind != null) ? _rowind.Length : 0, _rowcoef, (_rowcoef != null) ? _rowcoef.Length : 0, _lb, (_lb != null) ? _lb.Length : 0, _ub, (_ub != null) ? _ub.Length : 0, _nentities, _nsets, _coltype, (_coltype != null) ? _coltype.Length : 0, _entind, (_entind != null) ? _entind.Length : 0, _limit, (_limit != null) ? _limit.Length : 0, _settype, (_settype != null) ? _settype.Length : 0, _setstart, (_setstart != null) ? _setstart.Length : 0, _setind, (_setind != null) ? _setind.Length : 0, _refval, (_refval != null) ? _refval.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /** 
     * <summary>
     * Scale the rows and columns of the matrix.
     * An exception is thrown on failure.
     * </summary>
     *
     * <param name="rowscale">
     * The scaling to be applied to each row.
     * </param>
     *
     * <param name="colscale">
     * The scaling to be applied to each column.
     * </param>
     */
    public void Scale(int[] rowscale, int[] colscale)
    {
      CheckNullObject();
      try
      {
        int[] _rowscale = rowscale;
        int[] _colscale = colscale;

        // Either scaling array may be null, in which case it is passed with length 0. No length
        // check against the problem's row or column count is made here.
        int r = DLLImports.XPRSscale_witharraysizes(objPtr, _rowscale, (_rowscale != null) ? _rowscale.Length : 0, _colscale, (_colscale != null) ? _colscale.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }


    /*
     * USER FUNCTIONS CROSSING FILE BOUNDARIES
     */

    /** 
     * <summary>
     * Read an optimization directive file (user function).
     * An exception is thrown on failure.
     * </summary>
     *
     * <param name="filename">
     * Name of the directive file from which directives
     * are to be read.
     * </param>
     */
    public void ReadDirs(string filename)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
  
        int r = DLLImports.XPRSreaddirs(objPtr, _filename);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Read an optimization directive file.
    /// An exception is thrown on failure.
    /// </summary>
    public void ReadDirs()
    {
      // The no-argument form passes null as the file name, not an empty string. WriteDirs() does
      // the same.
      string filename = null;
      ReadDirs(filename);
    }

    /** 
     * <summary>
     * Write an optimization directive file (user function).
     * An exception is thrown on failure.
     * </summary>
     *
     * <param name="filename">
     * Name of the directive file to which the directives
     * are to be written.
     * </param>
     */
    public void WriteDirs(string filename)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
  
        int r = DLLImports.XPRSwritedirs(objPtr, _filename);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Write an optimization directive file.
    /// An exception is thrown on failure.
    /// </summary>
    public void WriteDirs()
    {
      string filename = null;
      WriteDirs(filename);
    }


    /*
     * MISCELLANEOUS 
     */

    internal void Check(int iTestType, out double dSumViolations, out int iNumViolations, int iBufferSize, int[] pIndices, double[] pViolations, double[] pValues, double[] pSlacks, ref double pObjective, ref double pSolutionComplementarity, double[] pCosts, double[] pDuals, int[] pColumnBasis, int[] pRowBasis, ref double pFeasTol, ref double pOptTol, ref double pIntegrality, ref double pComplementarity, ref double pCompGap)
    {
      CheckNullObject();
      try
      {
        int _iTestType = iTestType;

        double _dSumViolations;
        int _iNumViolations;
        int _iBufferSize = iBufferSize;
        int[] _pIndices = pIndices;
        double[] _pViolations = pViolations;
        double[] _pValues = pValues;
        double[] _pSlacks = pSlacks;
        // Every ref value starts from what the caller passed in, so it serves as input to the
        // native call as well as output from it.
        double _pObjective = pObjective;
        double _pSolutionComplementarity = pSolutionComplementarity;
        double[] _pCosts = pCosts;
        double[] _pDuals = pDuals;
        int[] _pColumnBasis = pColumnBasis;
        int[] _pRowBasis = pRowBasis;
        double _pFeasTol = pFeasTol;
        double _pOptTol = pOptTol;
        double _pIntegrality = pIntegrality;
        double _pComplementarity = pComplementarity;
        double _pCompGap = pCompGap;

        int r = DLLImports.XPRScheck_witharraysizes(objPtr, _iTestType, out _dSumViolations, out _iNumViolations, _iBufferSize, _pIndices, (_pIndices != null) ? _pIndices.Length : 0, _pViolations, (_pViolations != null) ? _pViolations.Length : 0, _pValues, (_pValues != null) ? _pValues.Length : 0, _pSlacks, (_pSlacks != null) ? _pSlacks.Length : 0, ref _pObjective, ref _pSolutionComplementarity, _pCosts, (_pCosts != null) ? _pCosts.Length : 0, _pDuals, (_pDuals != null) ? _pDuals.Length : 0, _pColumnBasis, (_pColumnBasis != null) ? _pColumnBasis.Length : 0, _pRowBasis, (_pRowBasis != null) ? _pRowBasis.Length : 0, ref _pFeasTol, ref _pOptTol, ref _pIntegrality, ref _pComplementarity, ref _pCompGap);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        // Results are copied back only after the return code has been checked. On failure the
        // exception propagates, and the caller's ref variables keep their previous values.
        dSumViolations = _dSumViolations;
        iNumViolations = _iNumViolations;
        pIndices = _pIndices;
        pViolations = _pViolations;
        pObjective = _pObjective;
        pSolutionComplementarity = _pSolutionComplementarity;
        pFeasTol = _pFeasTol;
        pOptTol = _pOptTol;
        pIntegrality = _pIntegrality;
        pComplementarity = _pComplementarity;
        pCompGap = _pCompGap;
      }
      finally { GC.KeepAlive(this); }
    }


    /// <summary>
    /// The false argument makes any use compile with a warning rather than an error.
    /// </summary>
    [System.Obsolete("Obsolete since version 45.00", false)]
    public void UnloadProb()
    {
      CheckNullObject();
      try
      {
        int r = DLLImports.XPRSunloadprob(objPtr);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Set indicator constraints.
    /// </summary>
    /// <param name="nrows">Number of indicator constraints.</param>
    /// <param name="rowind">Row indices of the indicator constraints.</param>
    /// <param name="colind">Indices of binary complement variables.</param>
    /// <param name="complement">Values 0 or 1 to set whether the binary complement(s)
    /// is to be present positive or negative in the indicator constraints.</param>
    public void SetIndicators(int nrows, int[] rowind, int[] colind, int[] complement)
    {
      CheckNullObject();
      try
      {
        int _nrows = nrows;
        int[] _rowind = rowind;
        int[] _colind = colind;
        int[] _complement = complement;

        // rowind, colind and complement are positional: entry i of each describes the same
        // indicator constraint. The parameter doc limits complement entries to 0 or 1, but nothing
        // here enforces that.
        int r = DLLImports.XPRSsetindicators_witharraysizes(objPtr, _nrows, _rowind, (_rowind != null) ? _rowind.Length : 0, _colind, (_colind != null) ? _colind.Length : 0, _complement, (_complement != null) ? _complement.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Add PWL constraints (short version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are int.
    /// </remarks>
    public void AddPwlCons(int npwls, int npoints, int[] colind, int[] resultant, int[] start, double[] xval, double[] yval)
    {
      CheckNullObject();
      try
      {
        int _npwls = npwls;
        int _npoints = npoints;
        int[] _colind = colind;
        int[] _resultant = resultant;
        int[] _start = start;
        double[] _xval = xval;
        double[] _yval = yval;

        int r = DLLImports.XPRSaddpwlcons_witharraysizes(objPtr, _npwls, _npoints, _colind, (_colind != null) ? _colind.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _start, (_start != null) ? _start.Length : 0, _xval, (_xval != null) ? _xval.Length : 0, _yval, (_yval != null) ? _yval.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Add PWL constraints (long version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are long.
    /// </remarks>
    public void AddPwlCons(int npwls, long npoints, int[] colind, int[] resultant, long[] start, double[] xval, double[] yval)
    {
      CheckNullObject();
      try
      {
        int _npwls = npwls;
        // npoints and start are long in this overload, while npwls stays int. Choose this form
        // when point offsets may exceed the int range.
        long _npoints = npoints;
        int[] _colind = colind;
        int[] _resultant = resultant;
        long[] _start = start;
        double[] _xval = xval;
        double[] _yval = yval;

        int r = DLLImports.XPRSaddpwlcons64_witharraysizes(objPtr, _npwls, _npoints, _colind, (_colind != null) ? _colind.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _start, (_start != null) ? _start.Length : 0, _xval, (_xval != null) ? _xval.Length : 0, _yval, (_yval != null) ? _yval.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve PWL constraints (short version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are int.
    /// </remarks>
    public void GetPwlCons(int[] colind, int[] resultant, int[] start, double[] xval, double[] yval, int maxpoints, out int p_npoints, int first, int last)
    {
      CheckNullObject();
      try
      {
        int[] _colind = colind;
        int[] _resultant = resultant;
        int[] _start = start;
        double[] _xval = xval;
        double[] _yval = yval;
        int _maxpoints = maxpoints;
        int _npoints;
        int _first = first;
        int _last = last;

        // maxpoints is passed as given, independently of the array lengths sent alongside it. The
        // resulting count arrives in p_npoints only after the return-code check.
        int r = DLLImports.XPRSgetpwlcons_witharraysizes(objPtr, _colind, (_colind != null) ? _colind.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _start, (_start != null) ? _start.Length : 0, _xval, (_xval != null) ? _xval.Length : 0, _yval, (_yval != null) ? _yval.Length : 0, _maxpoints, out _npoints, _first, _last);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        colind = _colind;
        resultant = _resultant;
        start = _start;
        xval = _xval;
        yval = _yval;
        p_npoints = _npoints;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve PWL constraints (long version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are long.
    /// </remarks>
    public void GetPwlCons(int[] colind, int[] resultant, long[] start, double[] xval, double[] yval, long maxpoints, out long p_npoints, int first, int last)
    {
      CheckNullObject();
      try
      {
        int[] _colind = colind;
        int[] _resultant = resultant;
        long[] _start = start;
        double[] _xval = xval;
        double[] _yval = yval;
        // In this overload maxpoints, the returned count and start are long. first and last stay
        // int, as in the int overload.
        long _maxpoints = maxpoints;
        long _npoints;
        int _first = first;
        int _last = last;

        int r = DLLImports.XPRSgetpwlcons64_witharraysizes(objPtr, _colind, (_colind != null) ? _colind.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _start, (_start != null) ? _start.Length : 0, _xval, (_xval != null) ? _xval.Length : 0, _yval, (_yval != null) ? _yval.Length : 0, _maxpoints, out _npoints, _first, _last);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        colind = _colind;
        resultant = _resultant;
        start = _start;
        xval = _xval;
        yval = _yval;
        p_npoints = _npoints;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Add general constraints (short version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are int.
    /// </remarks>
    public void AddGenCons(int ncons, int ncols, int nvals, GenConsType[] contype, int[] resultant, int[] colstart, int[] colind, int[] valstart, double[] val)
    {
      CheckNullObject();
      try
      {
        int _ncons = ncons;
        int _ncols = ncols;
        int _nvals = nvals;
        int[] _contype;
        if (contype != null)
        {
          // A GenConsType array cannot be passed where the native signature takes ints, so each
          // element is cast into a new int array of the same length. For example, a contype of
          // length 3 becomes an int[3] holding the underlying values of the three enum members.
          // Null stays null and is passed with length 0.
          _contype = new int[contype.Length];
          for(var i=0; i<contype.Length; ++i)
          {
            _contype[i] = (int)contype[i];
          }
        }
        else
        {
          _contype = null;
        }
        int[] _resultant = resultant;
        int[] _colstart = colstart;
        int[] _colind = colind;
        int[] _valstart = valstart;
        double[] _val = val;

        int r = DLLImports.XPRSaddgencons_witharraysizes(objPtr, _ncons, _ncols, _nvals, _contype, (_contype != null) ? _contype.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _colstart, (_colstart != null) ? _colstart.Length : 0, _colind, (_colind != null) ? _colind.Length : 0, _valstart, (_valstart != null) ? _valstart.Length : 0, _val, (_val != null) ? _val.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Add general constraints (long version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are long.
    /// </remarks>
    public void AddGenCons(int ncons, long ncols, long nvals, GenConsType[] contype, int[] resultant, long[] colstart, int[] colind, long[] valstart, double[] val)
    {
      CheckNullObject();
      try
      {
        int _ncons = ncons;
        long _ncols = ncols;
        long _nvals = nvals;
        int[] _contype;
        if (contype != null)
        {
          _contype = new int[contype.Length];
          for(var i=0; i<contype.Length; ++i)
          {
            _contype[i] = (int)contype[i];
          }
        }
        else
        {
          _contype = null;
        }
        int[] _resultant = resultant;
        long[] _colstart = colstart;
        int[] _colind = colind;
        long[] _valstart = valstart;
        double[] _val = val;

        int r = DLLImports.XPRSaddgencons64_witharraysizes(objPtr, _ncons, _ncols, _nvals, _contype, (_contype != null) ? _contype.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _colstart, (_colstart != null) ? _colstart.Length : 0, _colind, (_colind != null) ? _colind.Length : 0, _valstart, (_valstart != null) ? _valstart.Length : 0, _val, (_val != null) ? _val.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve general constraints (short version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are int.
    /// </remarks>
    public void GetGenCons(GenConsType[] contype, int[] resultant, int[] colstart, int[] colind, int maxcols, out int p_ncols, int[] valstart, double[] val, int maxvals, out int p_nvals, int first, int last)
    {
      CheckNullObject();
      try
      {
        int[] _contype;
        if (contype != null)
        {
          // The int buffer is created at the caller's contype length, so contype must already be
          // allocated to the size wanted before the call. A null contype goes out as a null buffer
          // with length 0, and nothing is copied back.
          _contype = new int[contype.Length];
          for(var i=0; i<contype.Length; ++i)
          {
            _contype[i] = (int)contype[i];
          }
        }
        else
        {
          _contype = null;
        }
        int[] _resultant = resultant;
        int[] _colstart = colstart;
        int[] _colind = colind;
        int _maxcols = maxcols;
        int _ncols;
        int[] _valstart = valstart;
        double[] _val = val;
        int _maxvals = maxvals;
        int _nvals;
        int _first = first;
        int _last = last;

        int r = DLLImports.XPRSgetgencons_witharraysizes(objPtr, _contype, (_contype != null) ? _contype.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _colstart, (_colstart != null) ? _colstart.Length : 0, _colind, (_colind != null) ? _colind.Length : 0, _maxcols, out _ncols, _valstart, (_valstart != null) ? _valstart.Length : 0, _val, (_val != null) ? _val.Length : 0, _maxvals, out _nvals, _first, _last);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        if (_contype != null)
        {
          for(var i=0; i<_contype.Length; ++i)
          {
            // The native call receives the int buffer, not contype. Those are two separate arrays,
            // so results reach the caller's contype only through this loop. Without it, the caller
            // would still hold the values it passed in.
            contype[i] = (GenConsType)_contype[i];
          }
        }
        else
        {
          contype = null;
        }
        resultant = _resultant;
        colstart = _colstart;
        colind = _colind;
        p_ncols = _ncols;
        valstart = _valstart;
        val = _val;
        p_nvals = _nvals;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve general constraints (long version).
    /// </summary>
    /// <remarks>
    /// Counts and starts are long.
    /// </remarks>
    public void GetGenCons(GenConsType[] contype, int[] resultant, long[] colstart, int[] colind, long maxcols, out long p_ncols, long[] valstart, double[] val, long maxvals, out long p_nvals, int first, int last)
    {
      CheckNullObject();
      try
      {
        int[] _contype;
        if (contype != null)
        {
          _contype = new int[contype.Length];
          for(var i=0; i<contype.Length; ++i)
          {
            _contype[i] = (int)contype[i];
          }
        }
        else
        {
          _contype = null;
        }
        int[] _resultant = resultant;
        long[] _colstart = colstart;
        int[] _colind = colind;
        long _maxcols = maxcols;
        long _ncols;
        long[] _valstart = valstart;
        double[] _val = val;
        long _maxvals = maxvals;
        long _nvals;
        int _first = first;
        int _last = last;

        int r = DLLImports.XPRSgetgencons64_witharraysizes(objPtr, _contype, (_contype != null) ? _contype.Length : 0, _resultant, (_resultant != null) ? _resultant.Length : 0, _colstart, (_colstart != null) ? _colstart.Length : 0, _colind, (_colind != null) ? _colind.Length : 0, _maxcols, out _ncols, _valstart, (_valstart != null) ? _valstart.Length : 0, _val, (_val != null) ? _val.Length : 0, _maxvals, out _nvals, _first, _last);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        if (_contype != null)
        {
          for(var i=0; i<_contype.Length; ++i)
          {
            contype[i] = (GenConsType)_contype[i];
          }
        }
        else
        {
          contype = null;
        }
        resultant = _resultant;
        colstart = _colstart;
        colind = _colind;
        p_ncols = _ncols;
        valstart = _valstart;
        val = _val;
        p_nvals = _nvals;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Delete PWL constraints.
    /// </summary>
    public virtual void DelPwlCons(int npwls, int[] pwlind)
    {
      CheckNullObject();
      try
      {
        int _npwls = npwls;
        int[] _pwlind = pwlind;

        int r = DLLImports.XPRSdelpwlcons_witharraysizes(objPtr, _npwls, _pwlind, (_pwlind != null) ? _pwlind.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Delete general constraints.
    /// </summary>
    public virtual void DelGenCons(int ncons, int[] conind)
    {
      // The virtual delete wrappers keep the same call shape as the other methods. An override
      // that skips this sequence also skips the return-code check and the keep-alive.
      CheckNullObject();
      try
      {
        int _ncons = ncons;
        int[] _conind = conind;

        int r = DLLImports.XPRSdelgencons_witharraysizes(objPtr, _ncons, _conind, (_conind != null) ? _conind.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Print all parameters that differ from their default values (user function).
    /// An exception is thrown on failure.
    /// </summary>
    public void DumpControls()
    {
      CheckNullObject();
      try
      {
        // DumpControls passes only the handle, so a failure shows up solely as a non-zero return
        // code turned into an exception.
        int r = DLLImports.XPRSdumpcontrols(objPtr);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve indicator constraints.
    /// </summary>
    /// <param name="colind">Returned indices of binary complement variables.</param>
    /// <param name="complement">Returned complement status of the binary
    /// complement variables.</param>
    /// <param name="first">First row under consideration.</param>
    /// <param name="last">Last row under consideration.</param>
    public void GetIndicators(int[] colind, int[] complement, int first, int last)
    {
      CheckNullObject();
      try
      {
        int[] _colind = colind;
        int[] _complement = complement;
        int _first = first;
        int _last = last;

        // colind and complement come from the caller and are passed with their lengths. first and
        // last are passed through unchanged, with no range check here.
        int r = DLLImports.XPRSgetindicators_witharraysizes(objPtr, _colind, (_colind != null) ? _colind.Length : 0, _complement, (_complement != null) ? _complement.Length : 0, _first, _last);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        colind = _colind;
        complement = _complement;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Delete indicator constraints.
    /// </summary>
    /// <param name="first">First row under consideration.</param>
    /// <param name="last">Last row under consideration.</param>
    /// <seealso cref="SetIndicators"/>
    public void DelIndicators(int first, int last)
    {
      CheckNullObject();
      try
      {
        int _first = first;
        int _last = last;

        // DelIndicators takes only a row range and no arrays, so it calls the plain entry point,
        // without the array-size arguments.
        int r = DLLImports.XPRSdelindicators(objPtr, _first, _last);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }


    /// <summary>
    /// Minimize the problem.
    /// </summary>
    [System.Obsolete("Obsolete since version 38.00, use Optimize() instead")]
    public void Minim(string flags)
    {
      CheckNullObject();
      try
      {
        string _flags = flags;

        int r = DLLImports.XPRSminim(objPtr, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Minimize the problem.
    /// </summary>
    [System.Obsolete("Obsolete since version 38.00, use Optimize() instead")]
    public void Minim()
    {
      // The no-flag Minim() and Maxim() forms pass an empty flags string, as do the no-flag
      // LpOptimize() and MipOptimize().
      string flags = "";
      Minim(flags);
    }

    /// <summary>
    /// Maximize the problem.
    /// </summary>
    [System.Obsolete("Obsolete since version 38.00, use Optimize() instead")]
    public void Maxim(string flags)
    {
      CheckNullObject();
      try
      {
        string _flags = flags;

        int r = DLLImports.XPRSmaxim(objPtr, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Maximize the problem.
    /// </summary>
    [System.Obsolete("Obsolete since version 38.00, use Optimize() instead")]
    public void Maxim()
    {
      string flags = "";
      Maxim(flags);
    }

    /// <summary>
    /// Solve the problem as an LP (user function).
    /// </summary>
    /// <param name="flags">Flag modifiers.</param>
    public void LpOptimize(string flags)
    {
      CheckNullObject();
      try
      {
        string _flags = flags;

        int r = DLLImports.XPRSlpoptimize(objPtr, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Solve the problem as an LP (user function).
    /// </summary>
    public void LpOptimize()
    {
      string flags = "";
      LpOptimize(flags);
    }

    /// <summary>
    /// Solve the problem as a MIP (user function).
    /// </summary>
    /// <param name="flags">Flag modifiers.</param>
    public void MipOptimize(string flags)
    {
      CheckNullObject();
      try
      {
        string _flags = flags;

        int r = DLLImports.XPRSmipoptimize(objPtr, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Solve the problem as a MIP (user function).
    /// </summary>
    public void MipOptimize()
    {
      string flags = "";
      MipOptimize(flags);
    }

    /// <summary>
    /// Call the optimizer (user function).
    /// </summary>
    public void Optimize(string flags, out int solvestatus, out int solstatus)
    {
      CheckNullObject();
      try
      {
        string _flags = flags;
        int _solvestatus;
        int _solstatus;

        // flags is passed exactly as given, and the two statuses are separate out values, so
        // callers have to read them rather than rely on the return code alone.
        int r = DLLImports.XPRSoptimize(objPtr, _flags, out _solvestatus, out _solstatus);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        // The two statuses are assigned only when the native call returns 0. On failure the
        // exception leaves the caller's out variables unassigned.
        solvestatus = _solvestatus;
        solstatus = _solstatus;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Read a SLX solution (user function).
    /// </summary>
    /// <param name="filename">Name of the solution file.</param>
    /// <param name="flags">Flag modifiers.</param>
    public void ReadSlxSol(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;

        int r = DLLImports.XPRSreadslxsol(objPtr, _filename, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Read a SLX solution (user function).
    /// </summary>
    /// <param name="filename">Name of the solution file.</param>
    public void ReadSlxSol(string filename)
    {
      string flags = "";
      ReadSlxSol(filename, flags);
    }

    /// <summary>
    /// Read a SLX solution (user function).
    /// </summary>
    public void ReadSlxSol()
    {
      // Both the file name and the flags are empty strings here, unlike ReadDirs() and
      // WriteDirs(), which pass null for the file name. ReadBasis() and ReadBinSol() follow this
      // form.
      string filename = "";
      string flags = "";
      ReadSlxSol(filename, flags);
    }

    [System.Obsolete("Obsolete since version 45.00, use functions to directly manipulate matrix data", false)]
    public void Alter(string filename)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;

        int r = DLLImports.XPRSalter(objPtr, _filename);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }


    /// <summary>
    /// Read an (advanced) basis (user function).
    /// </summary>
    /// <param name="filename">Name of the file containing the basis.</param>
    /// <param name="flags">Flag modifiers.</param>
    public void ReadBasis(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;
  
        int r = DLLImports.XPRSreadbasis(objPtr, _filename, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Read an (advanced) basis (user function).
    /// </summary>
    /// <param name="filename">Name of the file containing the basis.</param>
    public void ReadBasis(string filename)
    {
      string flags = "";
      ReadBasis(filename, flags);
    }

    /// <summary>
    /// Read an (advanced) basis (user function).
    /// </summary>
    public void ReadBasis()
    {
      string filename = "";
      string flags = "";
      ReadBasis(filename, flags);
    }

    /// <summary>
    /// Read a solution file in binary format (user function).
    /// </summary>
    /// <param name="filename">Name of the solution file.</param>
    /// <param name="flags">Flag modifiers.</param>
    public void ReadBinSol(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;

        int r = DLLImports.XPRSreadbinsol(objPtr, _filename, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Read a solution file in binary format (user function).
    /// </summary>
    /// <param name="filename">Name of the solution file.</param>
    public void ReadBinSol(string filename)
    {
      string flags = "";
      ReadBinSol(filename, flags);
    }

    /// <summary>
    /// Read a solution file in binary format (user function).
    /// </summary>
    public void ReadBinSol()
    {
      string filename = "";
      string flags = "";
      ReadBinSol(filename, flags);
    }

    /// <summary>
    /// Retrieve infeasibility information for the LP solution (user function).
    /// </summary>
    /// <param name="p_nprimalcols">Will contain the number of primal infeasible columns.</param>
    /// <param name="p_nprimalrows">Will contain the number of primal infeasible rows.</param>
    /// <param name="p_ndualrows">Will contain the number of dual infeasible rows.</param>
    /// <param name="p_ndualcols">Will contain the number of dual infeasible columns.</param>
    /// <param name="x">Will contain the primal infeasible columns.</param>
    /// <param name="slack">Will contain the primal infeasible rows.</param>
    /// <param name="duals">Will contain the dual infeasible rows.</param>
    /// <param name="djs">Will contain the dual infeasible columns.</param>
    public void GetInfeas(out int p_nprimalcols, out int p_nprimalrows, out int p_ndualrows, out int p_ndualcols, int[] x, int[] slack, int[] duals, int[] djs)
    {
      CheckNullObject();
      try
      {
        int _p_nprimalcols;
        int _p_nprimalrows;
        int _p_ndualrows;
        int _p_ndualcols;
        // The four index arrays come from the caller and are passed with their lengths. None is
        // allocated here, so sizing them is up to the caller, and a null array goes out with
        // length 0.
        int[] _x = x;
        int[] _slack = slack;
        int[] _duals = duals;
        int[] _djs = djs;

        int r = DLLImports.XPRSgetinfeas_witharraysizes(objPtr, out _p_nprimalcols, out _p_nprimalrows, out _p_ndualrows, out _p_ndualcols, _x, (_x != null) ? _x.Length : 0, _slack, (_slack != null) ? _slack.Length : 0, _duals, (_duals != null) ? _duals.Length : 0, _djs, (_djs != null) ? _djs.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        // The four counts are set only after a zero return code.
        p_nprimalcols = _p_nprimalcols;
        p_nprimalrows = _p_nprimalrows;
        p_ndualrows = _p_ndualrows;
        p_ndualcols = _p_ndualcols;
        x = _x;
        slack = _slack;
        duals = _duals;
        djs = _djs;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve infeasibility information for the LP solution based on
    /// the scaled values of the model (user function).
    /// </summary>
    /// <param name="p_nprimalcols">Will contain the number of primal infeasible columns.</param>
    /// <param name="p_nprimalrows">Will contain the number of primal infeasible rows.</param>
    /// <param name="p_ndualrows">Will contain the number of dual infeasible rows.</param>
    /// <param name="p_ndualcols">Will contain the number of dual infeasible columns.</param>
    /// <param name="x">Will contain the primal infeasible columns.</param>
    /// <param name="slack">Will contain the primal infeasible rows.</param>
    /// <param name="duals">Will contain the dual infeasible rows.</param>
    /// <param name="djs">Will contain the dual infeasible columns.</param>
    public void GetScaledInfeas(out int p_nprimalcols, out int p_nprimalrows, out int p_ndualrows, out int p_ndualcols, int[] x, int[] slack, int[] duals, int[] djs)
    {
      CheckNullObject();
      try
      {
        int _p_nprimalcols;
        int _p_nprimalrows;
        int _p_ndualrows;
        int _p_ndualcols;
        int[] _x = x;
        int[] _slack = slack;
        int[] _duals = duals;
        int[] _djs = djs;

        // This differs from GetInfeas only in the native entry point called. The argument order
        // and the handling of the arrays and counts are the same.
        int r = DLLImports.XPRSgetscaledinfeas_witharraysizes(objPtr, out _p_nprimalcols, out _p_nprimalrows, out _p_ndualrows, out _p_ndualcols, _x, (_x != null) ? _x.Length : 0, _slack, (_slack != null) ? _slack.Length : 0, _duals, (_duals != null) ? _duals.Length : 0, _djs, (_djs != null) ? _djs.Length : 0);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        p_nprimalcols = _p_nprimalcols;
        p_nprimalrows = _p_nprimalrows;
        p_ndualrows = _p_ndualrows;
        p_ndualcols = _p_ndualcols;
        x = _x;
        slack = _slack;
        duals = _duals;
        djs = _djs;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve the unbounded vector of an unbounded problem (user function).
    /// </summary>
    /// <param name="p_seq">Will contain the sequence number of the unbounded vector.</param>
    public void GetUnbVec(out int p_seq)
    {
      CheckNullObject();
      try
      {
        int _p_seq;

        int r = DLLImports.XPRSgetunbvec(objPtr, out _p_seq);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        p_seq = _p_seq;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Retrieve the unbounded vector of an unbounded problem (user function).
    /// </summary>
    public int GetUnbVec()
    {
      int p_seq;
      // This form only turns the out parameter into a return value. An exception from the native
      // call passes through unchanged, and no value is returned.
      GetUnbVec(out p_seq);
      return p_seq;
    }

    /// <summary>
    /// Perform crossover from the current solution to a basis
    /// solution (user function).
    /// </summary>
    /// <param name="p_status">Will contain the status of the crossover.</param>
    public void CrossoverLpSol(out int p_status)
    {
      CheckNullObject();
      try
      {
        int _p_status;

        int r = DLLImports.XPRScrossoverlpsol(objPtr, out _p_status);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);

        p_status = _p_status;
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Perform crossover from the current solution to a basis
    /// solution (user function).
    /// </summary>
    /// <returns>The status of the crossover.</returns>
    public int CrossoverLpSol()
    {
      int p_status;
      // This follows the same pattern as GetUnbVec(): the status is returned only when the call
      // succeeds.
      CrossoverLpSol(out p_status);
      return p_status;
    }

    /// <summary>
    /// Call the Tuner (user function).
    /// </summary>
    /// <param name="flags">Flag modifiers.</param>
    public void Tune(string flags)
    {
      CheckNullObject();
      try
      {
        string _flags = flags;

        int r = DLLImports.XPRStune(objPtr, _flags);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Tune the problems listed in a file (user function).
    /// An exception is thrown on failure.
    /// </summary>
    /// <param name="setfile">Name of the file listing the problems</param>
    /// <param name="ifmip">Whether the problems are MIPs</param>
    /// <param name="sense">Sense of the objectives</param>
    public void TuneProbSetFile(string setfile, int ifmip, int sense)
    {
      CheckNullObject();
      try
      {
        string _setfile = setfile;
        int _ifmip = ifmip;
        int _sense = sense;

        // ifmip and sense are passed to the native call as raw ints, with no range check here.
        int r = DLLImports.XPRStuneprobsetfile(objPtr, _setfile, _ifmip, _sense);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }

    /// <summary>
    /// Write a tuning method file (user function).
    /// An exception is thrown on failure.
    /// </summary>
    /// <param name="methodfile">Name of method file to write.</param>
    public void TunerWriteMethod(string methodfile)
    {
      CheckNullObject();
      try
      {
        string _methodfile = methodfile;

        int r = DLLImports.XPRStunerwritemethod(objPtr, _methodfile);
        ConsumeCBException();
        if (r != 0) throw XPRSException.FromRetCode(this, r);
      }
      finally { GC.KeepAlive(this); }
    }
  }
}
