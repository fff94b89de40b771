namespace Optimizer
{
  #pragma warning disable 0465

  //
  // CLASS XPRSprob
  //

  public partial class XPRSprob: XPRSobject, System.ICloneable
  {

  // Auxiliary methods ////////////////////////////////////////////////////////

  /**
   * <summary>Read the primal ray of an unbounded problem.</summary>
   * <param name="ray">Primal ray array (XPRS_TYPE_DOUBLE)</param>
   * <param name="p_hasray">
   *  A non-zero value is returned in <c>p_hasray</c> if a ray is already 
   *  stored in the problem. If not, no error is produced, but 
   *  <c>p_hasray</c> is set to zero. You may use
   *  <see cref="AttributeInfo.HASPRIMALRAY"/> to check if a ray is stored in
   *  the problem.
   * </param>
   * <seealso cref="AttributeInfo.HASPRIMALRAY"/>
   */
  public void GetPrimalRay(double[] ray, ref int p_hasray)
  {
    // This check is outside the try block because it runs before any native work. A failure here
    // leaves nothing for the finally block to cover.
    CheckNullObject();
    try
    {
      // The ray reaches the caller through the contents of the array it passed in, which the
      // native call writes in place. The native side receives the managed length alongside the
      // pointer, with 0 standing for a null array.
      double[] p_ray = ray;
      // The ref value is copied in, so the native call starts from the caller's current value. The
      // caller sees the new value only when the call succeeds; otherwise p_hasray keeps what it
      // held.
      int p_p_hasray = p_hasray;
      int __rc__ = DLLImports.XPRSgetprimalray_witharraysizes(objPtr, p_ray, p_ray == null ? 0 : p_ray.Length, ref p_p_hasray);
      // Runs right after the native call and before the return code is looked at. It therefore
      // runs on every call, failed or not, and anything it throws takes precedence over the
      // exception built from the return code.
      ConsumeCBException();
      // Any non-zero return code becomes an exception built from this problem and that code. The
      // assignments after this line are then skipped, so out and ref values are written only on
      // success.
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      ray = p_ray;
      p_hasray = p_p_hasray;
    }
    finally
    {
      // Keeps this object reachable until the native call has returned. objPtr is the last use of
      // the object inside the call, so without this the garbage collector could treat the object
      // as dead while native code still works on its problem. It sits in finally so it also runs
      // when the return-code check throws.
      System.GC.KeepAlive(this);
    }
  }/* GetPrimalRay */


  /**
   * <summary>Read the dual ray of an infeasible problem.</summary>
   * <param name="ray">Dual ray array (XPRS_TYPE_DOUBLE)</param>
   * <param name="p_hasray">
   *  A non-zero value is returned in <c>p_hasray</c> if a ray is already 
   *  stored in the problem. If not, no error is produced, but 
   *  <c>p_hasray</c> is set to zero. You may use
   *  <see cref="AttributeInfo.HASDUALRAY"/> to check if a ray is stored in
   *  the problem.
   *  </param>
   * <seealso cref="AttributeInfo.HASDUALRAY"/>
   */
  public void GetDualRay(double[] ray, ref int p_hasray)
  {
    CheckNullObject();
    try
    {
      double[] p_ray = ray;
      int p_p_hasray = p_hasray;
      // Same contract as GetPrimalRay: the dual ray is written into the caller's array, and
      // p_hasray is zero rather than an error when no ray is stored.
      int __rc__ = DLLImports.XPRSgetdualray_witharraysizes(objPtr, p_ray, p_ray == null ? 0 : p_ray.Length, ref p_p_hasray);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      ray = p_ray;
      p_hasray = p_p_hasray;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetDualRay */


  /**
   * <summary>Load a solution into the global search.</summary>
   * <param name="x">Solution array (XPRS_TYPE_DOUBLE)</param>
   * <param name="p_status">
   *  The function may return an integer value in <c>p_status</c>:
   *  <list type="table">
   *  <item><term>0</term><description>No feasible integer solution has 
   *    been found.</description></item>
   *  <item><term>1</term><description>A feasible solution found.</description></item>
   *  </list>
   *  This information is returned in 
   *  <see cref="AttributeInfo.MIPSOLINENUMHEURISTIC"/> as well.
   *  </param>
   */
  public void LoadMipSol(double[] x, out int p_status)
  {
    CheckNullObject();
    try
    {
      double[] p_x = x;
      int p_p_status;
      // x is passed with its length, 0 when null. p_status is written only on success: 1 when a
      // feasible solution was found and 0 otherwise, per the remarks.
      int __rc__ = DLLImports.XPRSloadmipsol_witharraysizes(objPtr, p_x, p_x == null ? 0 : p_x.Length, out p_p_status);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_status = p_p_status;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* LoadMipSol */

  /**
   * <summary>Load a solution into the global search.</summary>
   * <param name="x">Solution array (XPRS_TYPE_DOUBLE)</param>
   * <returns>
   *  The function may return an integer value:
   *  <list type="table">
   *  <item><term>0</term><description>No feasible integer solution has 
   *    been found.</description></item>
   *  <item><term>1</term><description>A feasible solution found.</description></item>
   *  </list>
   *  This information is returned in 
   *  <see cref="AttributeInfo.MIPSOLINENUMHEURISTIC"/> as well.
   *  </returns>
   */
  public int LoadMipSol(double[] x)
  {
    int p_status;
    // Turns the out status into the return value; exceptions from the full overload pass through
    // unchanged.
    LoadMipSol(x, out p_status);
    return p_status;
  }/* LoadMipSol */

  /**
   * <summary>Obtain the arrays specifying the current basis. You may 
   *  obtain the same information for particular rows/columns using
   *  <see cref="GetBasisVal"/>.</summary>
   * <remarks>
   *  The basis information is stored using the following coding:
   *  <list type="table">
   *   <listheader>
   *     <term>Value</term>
   *     <description>Meaning</description>
   *   </listheader>
   *   <item><term>XPRS_AT_LOWER</term>
   *     <description>At lower bound</description></item>
   *   <item><term>XPRS_AT_UPPER</term>
   *     <description>At upper bound</description></item>
   *   <item><term>XPRS_FREE_SUPER</term>
   *     <description>Free/superbasic</description></item>
   *   <item><term>XPRS_BASIC</term>
   *     <description>Basic</description></item>
   *  </list>
   *  </remarks>
   * <param name="rowstat">
   *  Array (XPRS_TYPE_INT) of row basis status.
   *  </param>
   * <param name="colstat">
   *  Array (XPRS_TYPE_INT) of column basis status.
   *  </param>
   * <seealso cref="AttributeInfo.PRIMALPIVOTS"/>
   * <seealso cref="AttributeInfo.DUALPIVOTS"/>
   */
  public void GetBasis(int[] rowstat, int[] colstat)
  {
    CheckNullObject();
    try
    {
      int[] p_rowstat = rowstat;
      int[] p_colstat = colstat;
      // Both status arrays are filled in place. A null array is sent with length 0.
      int __rc__ = DLLImports.XPRSgetbasis_witharraysizes(objPtr, p_rowstat, p_rowstat == null ? 0 : p_rowstat.Length, p_colstat, p_colstat == null ? 0 : p_colstat.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      rowstat = p_rowstat;
      colstat = p_colstat;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetBasis */


  /**
   * <summary>Get basis status of a specific row or column.</summary>
   * <remarks>
   *  The basis information is stored using the following coding:
   *  <list type="table">
   *   <listheader>
   *     <term>Value</term>
   *     <description>Meaning</description>
   *   </listheader>
   *   <item><term>XPRS_AT_LOWER</term>
   *     <description>At lower bound</description></item>
   *   <item><term>XPRS_AT_UPPER</term>
   *     <description>At upper bound</description></item>
   *   <item><term>XPRS_FREE_SUPER</term>
   *     <description>Free/superbasic</description></item>
   *   <item><term>XPRS_BASIC</term>
   *     <description>Basic</description></item>
   *  </list>
   *  </remarks>
   * <param name="row">
   *  Row number in a range from <c>0</c> to <c>NumRows - 1</c> (XPRS_TYPE_INT):
   *  specify <c>-1</c> if interested in the basis status for a column.
   *  </param>
   * <param name="col">
   *  Column number in a range from <c>0</c> to <c>NumCols - 1</c> 
   *  (XPRS_TYPE_INT): specify <c>-1</c> if interested in the basis status for 
   *  a row.
   *  </param>
   * <param name="p_rowstat">
   *  Basis status for specified row (XPRS_TYPE_INT).
   *  </param>
   * <param name="p_colstat">
   *  Basis status for specified column (XPRS_TYPE_INT).
   *  </param>
   * <seealso cref="AttributeInfo.PRIMALPIVOTS"/>
   * <seealso cref="AttributeInfo.DUALPIVOTS"/>
   */
  public void GetBasisVal(int row, int col, out int p_rowstat, out int p_colstat)
  {
    CheckNullObject();
    try
    {
      int p_row = row;
      int p_col = col;
      int p_p_rowstat;
      int p_p_colstat;
      // Scalars only, so the plain entry point without array sizes is used. Pass -1 for row to
      // query only a column, or -1 for col to query only a row.
      int __rc__ = DLLImports.XPRSgetbasisval(objPtr, p_row, p_col, out p_p_rowstat, out p_p_colstat);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_rowstat = p_p_rowstat;
      p_colstat = p_p_colstat;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetBasisVal */


  /**
   * <summary>Loads cuts to the <c>XPRSprob</c> in the managed list and tagges
   *  cuts are globalvalid.</summary>
   * <remarks>
   *  The row coefficients must be stored in reverse order in the <c>cutcoef</c>
   *  array.</para>
   *  <para>
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).
   *  </remarks>
   * <param name="globalvalid">
   * Set to non-zero (XPRS_TYPE_INT) if the cuts are valid globally (i.e. in the
   * B&B sense).
   * </param>
   * <param name="ncuts">Number of cuts to be added (XPRS_TYPE_INT).</param>
   * <param name="rowtype">
   * Types (<c>L</c>,<c>G</c> or <c>E</c>).
   * </param>
   * <param name="rhs">Right-hand sides.</param>
   * <param name="start">
   * Indices of the cuts to be added. You must not pass <c>null</c> if
   *  <c>ncuts>1</c>.
   * </param>
   * <param name="colind">Column indices.</param>
   * <param name="cutcoef">Cut coefficients.</param>
   */
  public void AddManagedCuts
    (int globalvalid, int ncuts, char[] rowtype, double[] rhs, int[] start,
     int[] colind, double[] cutcoef)
  {
    CheckNullObject();
    try
    {
      // globalvalid is forwarded unchanged; any non-zero value marks the cuts as globally valid.
      int p_globalvalid = globalvalid;
      int p_ncuts = ncuts;
      char[] p_rowtype = rowtype;
      double[] p_rhs = rhs;
      int[] p_start = start;
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      // With this int[] overload and the long[] one below, a literal null for start matches both,
      // and the compiler rejects the call as ambiguous. A caller who wants to pass no starts must
      // cast, for example (int[])null. ncuts is passed separately from the array lengths and is
      // not compared with them here, so the native side receives both.
      int __rc__ = DLLImports.XPRSaddmanagedcuts_witharraysizes(objPtr, p_globalvalid, p_ncuts, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length, p_start, p_start == null ? 0 : p_start.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* AddManagedCuts */

  /**
   * <summary>Loads cuts to the <c>XPRSprob</c> in the managed list and tagges
   *  cuts are globalvalid.</summary>
   * <remarks>
   *  The row coefficients must be stored in reverse order in the <c>cutcoef</c>
   *  array.
   *  </para>
   *  <para>
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).
   *  </remarks>
   * <param name="globalvalid">
   * Set to non-zero (XPRS_TYPE_INT) if the cuts are valid globally (i.e. in the
   * B&B sense).
   * </param>
   * <param name="ncuts">Number of cuts to be added (XPRS_TYPE_INT).</param>
   * <param name="rowtype">
   * Types (<c>L</c>,<c>G</c> or <c>E</c>).
   * </param>
   * <param name="rhs">Right-hand sides.</param>
   * <param name="start">
   * Indices of the cuts to be added. You must not pass <c>null</c> if
   *  <c>ncuts>1</c>.
   * </param>
   * <param name="colind">Column indices.</param>
   * <param name="cutcoef">Cut coefficients.</param>
   */
  public void AddManagedCuts
    (int globalvalid, int ncuts, char[] rowtype, double[] rhs, long[] start,
     int[] colind, double[] cutcoef)
  {
    CheckNullObject();
    try
    {
      int p_globalvalid = globalvalid;
      int p_ncuts = ncuts;
      char[] p_rowtype = rowtype;
      double[] p_rhs = rhs;
      long[] p_start = start;
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      // A long[] start selects the 64-bit entry point, so coefficient offsets beyond int range can
      // be expressed. Every other argument is handled exactly as in the int[] overload.
      int __rc__ = DLLImports.XPRSaddmanagedcuts64_witharraysizes(objPtr, p_globalvalid, p_ncuts, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length, p_start, p_start == null ? 0 : p_start.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* AddManagedCuts */


  /**
   * <summary>Loads cuts to the <c>XPRSprob</c>.</summary>
   * <remarks>
   *  The row coefficients must be stored in reverse order in the <c>cutcoef</c>
   *  array.</para>
   *  <para>
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).
   *  </remarks>
   * <param name="ncuts">Number of cuts to be added (XPRS_TYPE_INT).</param>
   * <param name="cuttype">Cut types (user defined).</param>
   * <param name="rowtype">
   *  Types (<c>L</c>,<c>G</c> or <c>E</c>).
   *  </param>
   * <param name="rhs">Right-hand sides.</param>
   * <param name="start">
   *  Indices of the cuts to be added. You must not pass <c>null</c> if 
   *  <c>ncuts>1</c>.
   *  </param>
   * <param name="colind">Column indices.</param>
   * <param name="cutcoef">Cut coefficients.</param>
   */
  public void AddCuts
    (int ncuts, int[] cuttype, char[] rowtype, double[] rhs, int[] start, 
     int[] colind, double[] cutcoef)
  {
    CheckNullObject();
    try
    {
      int p_ncuts = ncuts;
      int[] p_cuttype = cuttype;
      char[] p_rowtype = rowtype;
      double[] p_rhs = rhs;
      int[] p_start = start;
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      // cuttype carries one user-defined type per cut. Otherwise the sizing rules and the
      // null-start ambiguity match AddManagedCuts.
      int __rc__ = DLLImports.XPRSaddcuts_witharraysizes(objPtr, p_ncuts, p_cuttype, p_cuttype == null ? 0 : p_cuttype.Length, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length, p_start, p_start == null ? 0 : p_start.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* AddCuts */

  /**
   * <summary>Loads cuts to the <c>XPRSprob</c>.</summary>
   * <remarks>
   *  The row coefficients must be stored in reverse order in the <c>cutcoef</c>
   *  array.
   *  </para>
   *  <para>
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).
   *  </remarks>
   * <param name="ncuts">Number of cuts to be added (XPRS_TYPE_INT).</param>
   * <param name="cuttype">Cut types (user defined).</param>
   * <param name="rowtype">
   *  Types (<c>L</c>,<c>G</c> or <c>E</c>).
   *  </param>
   * <param name="rhs">Right-hand sides.</param>
   * <param name="start">
   *  Indices of the cuts to be added. You must not pass <c>null</c> if 
   *  <c>ncuts>1</c>.
   *  </param>
   * <param name="colind">Column indices.</param>
   * <param name="cutcoef">Cut coefficients.</param>
   */
  public void AddCuts
    (int ncuts, int[] cuttype, char[] rowtype, double[] rhs, long[] start,
     int[] colind, double[] cutcoef)
  {
    CheckNullObject();
    try
    {
      int p_ncuts = ncuts;
      int[] p_cuttype = cuttype;
      char[] p_rowtype = rowtype;
      double[] p_rhs = rhs;
      long[] p_start = start;
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      // The long[] start uses the 64-bit entry point, so starts beyond int range can be expressed.
      int __rc__ = DLLImports.XPRSaddcuts64_witharraysizes(objPtr, p_ncuts, p_cuttype, p_cuttype == null ? 0 : p_cuttype.Length, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length, p_start, p_start == null ? 0 : p_start.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* AddCuts */


  /**
   * <summary>Deletes cuts with the given basis status, or which have been
   *  violated, from the matrix and from the cut pool. Cuts which are not 
   *  currently tight or which have been violated can be removed from the
   *  matrix as well as the cut pool.</summary>
   * <param name="basis">
   *  If <c>basis</c> is <c>1</c> (XPRS_TYPE_INT):
   *  cuts which are not tight (determined with respect to cut
   *  violation) will be removed from the active matrix as well as the cut
   *  pool. If <c>basis</c> is <c>0</c> (XPRS_TYPE_INT):
   *  the method removes tight cuts from
   *  the active matrix and the pool, returning them to the cut list (so
   *  they cannot be retrieved by a procedure call).
   *  </param>
   * <param name="cuttype">
   *  If <c>-1</c> (XPRS_TYPE_INT) ignores <c>cuttype</c>.</param>
   * <param name="interp">
   *  If <c>-1</c> (XPRS_TYPE_INT) ignores <c>interp</c>.</param>
   * <param name="delta">
   *  If <c>-1.0E+20</c> (XPRS_TYPE_DOUBLE) ignores <c>delta</c>.</param>
   * <param name="ncuts">Number of entries in <c>cutind</c> (XPRS_TYPE_INT).</param>
   * <param name="cutind">Indices of cuts to be deleted.</param>
   */
  public void DelCuts(
    int basis, int cuttype, int interp, double delta, int ncuts,
    Cut[] cutind)
  {
    CheckNullObject();
    try
    {
      int p_basis = basis;
      int p_cuttype = cuttype;
      int p_interp = interp;
      double p_delta = delta;
      int p_ncuts = ncuts;
      nint[] p_cutind = null;
      // Cut objects are converted to a native handle array before the call. p_cutind starts as
      // null so that, if the conversion leaves it null, it is sent with length 0. Deleting returns
      // no handles, so nothing is converted back.
      Cut.CutArrayToIntPtrArray(ref p_cutind, cutind);
      // ncuts is forwarded as given and is not checked against cutind.Length here.
      int __rc__ = DLLImports.XPRSdelcuts_witharraysizes(objPtr, p_basis, p_cuttype, p_interp, p_delta, p_ncuts, p_cutind, p_cutind == null ? 0 : p_cutind.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* DelCuts */

  /**
   * <summary>Deletes cuts with the given basis status, or which have been
   *  violated, from the matrix and from the cut pool. Cuts which are not 
   *  currently tight or which have been violated can be removed from the
   *  matrix as well as the cut pool.</summary>
   * <param name="basis">
   *  If <c>basis</c> is <c>1</c> (XPRS_TYPE_INT):
   *  cuts which are not tight (determined with respect to cut
   *  violation) will be removed from the active matrix as well as the cut
   *  pool. If <c>basis</c> is <c>0</c> (XPRS_TYPE_INT):
   *  the method removes tight cuts from
   *  the active matrix and the pool, returning them to the cut list (so
   *  they cannot be retrieved by a procedure call).</para>
   */
  public void DelCuts(int basis)
  {
    // This overload sends cuttype 0, interp -1 and delta -1.0E+20, the value the parameter docs
    // give for ignoring delta. It sends no cut list.
    int p_cuttype = 0;
    int p_interp = -1;
    double p_delta = -1.0E+20;
    Cut[] p_cutind = null;
    // p_cutind is null on the line above, so this always yields 0 and no explicit cut list is
    // sent.
    int p_ncuts = p_cutind == null ? 0 : p_cutind.Length;
    DelCuts(basis, p_cuttype, p_interp, p_delta, p_ncuts, p_cutind);
  }/* DelCuts */

  /**
   * <summary>Deletes cuts with the given basis status, or which have been
   *  violated, from the matrix and from the cut pool. Cuts which are not 
   *  currently tight or which have been violated can be removed from the
   *  matrix as well as the cut pool.</summary>
   * <param name="basis">
   *  If <c>basis</c> is <c>1</c> (XPRS_TYPE_INT):
   *  cuts which are not tight (determined with respect to cut violation) 
   *  will be removed from the active matrix as well as the cut pool. If 
   *  <c>basis</c> is <c>0</c> (XPRS_TYPE_INT): the method removes tight cuts 
   *  from the active matrix and the pool, returning them to the cut list (so
   *  they cannot be retrieved by a procedure call).</para>
   * <param name="cuttype">If <c>-1</c> (XPRS_TYPE_INT) ignores <c>cuttype</c>.</param>
   * <param name="interp">If <c>-1</c> (XPRS_TYPE_INT) ignores <c>interp</c>.</param>
   */
  public void DelCuts(int basis, int cuttype, int interp)
  {
    // delta defaults to -1.0E+20, which the parameter docs say is ignored. There is no cut list,
    // so ncuts is always 0.
    double p_delta = -1.0E+20;
    Cut[] p_cutind = null;
    int p_ncuts = p_cutind == null ? 0 : p_cutind.Length;
    DelCuts(basis, cuttype, interp, p_delta, p_ncuts, p_cutind);
  }/* DelCuts */

  /**
   * <summary>Deletes cuts with the given basis status, or which have been
   *  violated, from the matrix and from the cut pool. Cuts which are not 
   *  currently tight or which have been violated can be removed from the
   *  matrix as well as the cut pool.</summary>
   * <param name="basis">
   *  If <c>basis</c> is <c>1</c> (XPRS_TYPE_INT):
   *  cuts which are not tight (determined with respect to cut violation) 
   *  will be removed from the active matrix as well as the cut pool. If 
   *  <c>basis</c> is <c>0</c> (XPRS_TYPE_INT): the method removes tight cuts 
   *  from the active matrix and the pool, returning them to the cut list (so
   *  they cannot be retrieved by a procedure call).</para>
   * <param name="cuttype">If <c>-1</c> (XPRS_TYPE_INT) ignores <c>cuttype</c>.</param>
   * <param name="interp">If <c>-1</c> (XPRS_TYPE_INT) ignores <c>interp</c>.</param>
   * <param name="delta">
   *  If <c>-1.0E+20</c> (XPRS_TYPE_DOUBLE) ignores <c>delta</c>.</param>
   */
  public void DelCuts(int basis, int cuttype, int interp, double delta)
  {
    // Only the cut list is defaulted here: null, and therefore ncuts 0.
    Cut[] p_cutind = null;
    int p_ncuts = p_cutind == null ? 0 : p_cutind.Length;
    DelCuts(basis, cuttype, interp, delta, p_ncuts, p_cutind);
  }/* DelCuts */

  /**
   * <summary>Deletes cuts with the given basis status, or which have been
   *  violated, from the matrix and from the cut pool. Cuts which are not 
   *  currently tight or which have been violated can be removed from the
   *  matrix as well as the cut pool.</summary>
   * <param name="basis">
   *  If <c>basis</c> is <c>1</c> (XPRS_TYPE_INT):
   *  cuts which are not tight (determined with respect to cut violation) 
   *  will be removed from the active matrix as well as the cut pool. If 
   *  <c>basis</c> is <c>0</c> (XPRS_TYPE_INT): the method removes tight cuts 
   *  from the active matrix and the pool, returning them to the cut list (so
   *  they cannot be retrieved by a procedure call).</para>
   * <param name="ncuts">Number of entries in <c>cutind</c> (XPRS_TYPE_INT).</param>
   * <param name="cutind">Indices of cuts to be deleted.</param>
   */
  public void DelCuts(int basis, int ncuts, Cut[] cutind)
  {
    // Same cuttype, interp and delta defaults as the one-argument overload, while the caller's
    // list and count are forwarded.
    int p_cuttype = 0;
    int p_interp = -1;
    double p_delta = -1.0E+20;
    DelCuts(
      basis, p_cuttype, p_interp, p_delta, ncuts, cutind);
  }/* DelCuts */

  
  /**
   * <summary>Deletes convex programming cuts.</summary>
   * <param name="cuttype">
   *  If <c>-1</c> (XPRS_TYPE_INT) ignores <c>cuttype</c>.</param>
   * <param name="interp">
   *  If <c>-1</c> (XPRS_TYPE_INT) ignores <c>interp</c>.</param>
   * <param name="ncuts">Number of entries in <c>cutind</c> (XPRS_TYPE_INT).</param>
   * <param name="cutind">Indices of cuts to be deleted.</param>
   */
  public void DelCPCuts(int cuttype, int interp, int ncuts, Cut[] cutind)
  {
    CheckNullObject();
    try
    {
      int p_cuttype = cuttype;
      int p_interp = interp;
      int p_ncuts = ncuts;
      nint[] p_cutind = null;
      // Handles are only read here, so nothing is converted back after the call.
      Cut.CutArrayToIntPtrArray(ref p_cutind, cutind);
      // ncuts is forwarded as given and is not checked against cutind.Length here.
      int __rc__ = DLLImports.XPRSdelcpcuts_witharraysizes(objPtr, p_cuttype, p_interp, p_ncuts, p_cutind, p_cutind == null ? 0 : p_cutind.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* DelCPCuts */

  /**
   * <summary>Deletes convex programming cuts.</summary>
   */
  public void DelCPCuts()
  {
    int p_cuttype = 0;
    int p_interp = -1;
    Cut[] p_cutind = null;
    // p_cutind is null, so ncuts is always 0. cuttype 0 and interp -1 are the defaults sent.
    int p_ncuts = p_cutind == null ? 0 : p_cutind.Length;
    DelCPCuts(p_cuttype, p_interp, p_ncuts, p_cutind);
  }/* DelCPCuts */

  /**
   * <summary>Deletes convex programming cuts.</summary>
   * <param name="cuttype">
   *  If <c>-1</c> (XPRS_TYPE_INT) ignores <c>cuttype</c>.</param>
   * <param name="interp">
   *  If <c>-1</c> (XPRS_TYPE_INT) ignores <c>interp</c>.</param>
   */
  public void DelCPCuts(int cuttype, int interp)
  {
    Cut[] p_cutind = null;
    // p_cutind is null, so ncuts is always 0 and only the filters are applied.
    int p_ncuts = p_cutind == null ? 0 : p_cutind.Length;
    DelCPCuts(cuttype, interp, p_ncuts, p_cutind);
  }/* DelCPCuts */

  /**
   * <summary>Deletes convex programming cuts.</summary>
   * <param name="ncuts">Number of entries in <c>cutind</c> (XPRS_TYPE_INT).</param>
   * <param name="cutind">Indices of cuts to be deleted.</param>
   */
  public void DelCPCuts(int ncuts, Cut[] cutind)
  {
    // The cuttype 0 and interp -1 defaults are used while the caller's list is forwarded.
    int p_cuttype = 0;
    int p_interp = -1;
    DelCPCuts(p_cuttype, p_interp, ncuts, cutind);
  }/* DelCPCuts */

  
  /**
   * <summary>Obtains indices of the cuts in the cut pool.</summary>
   * <remarks>
   *  The returned indices may be used in further calls to 
   *  <see cref="GetRowCut"/>  and <see cref="StoreCuts"/>.
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).</remarks>
   * <param name="cuttype">
   *  Only cuts with a matching cut type are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="interp">
   *  Only cuts with a matching interp value are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="p_ncuts">
   *  Number of cuts copied to the array <c>cutind</c> (XPRS_TYPE_INT).</param>
   * <param name="maxcuts">
   *  The maximum number of cuts to be returned (XPRS_TYPE_INT).</param>
   * <param name="cutind">
   *  Pointer to cut indices array, recording cuts from the incipient cut pool 
   *  or branch and bound (XPRS_TYPE_INT).</param>
   */
  public void GetCutList(int cuttype, int interp, out int p_ncuts, int maxcuts, Cut[] cutind)
  {
    CheckNullObject();
    try
    {
      int p_cuttype = cuttype;
      int p_interp = interp;
      int p_p_ncuts;
      int p_maxcuts = maxcuts;
      nint[] p_cutind = null;
      // cutind is converted on entry so the native call has a handle buffer of the caller's size
      // to write into. maxcuts is passed separately and is not compared with cutind.Length here.
      Cut.CutArrayToIntPtrArray(ref p_cutind, cutind);
      // p_ncuts reports how many handles were written. Entries of cutind past that count should
      // not be read as results.
      int __rc__ = DLLImports.XPRSgetcutlist_witharraysizes(objPtr, p_cuttype, p_interp, out p_p_ncuts, p_maxcuts, p_cutind, p_cutind == null ? 0 : p_cutind.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_ncuts = p_p_ncuts;
      // Called only after a zero return code, so handles from a failed call are never converted
      // back into cutind.
      Cut.CreateCutArray(ref cutind, p_cutind);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetCutlist */

  /**
   * <summary>Obtains indices of the cuts in the cut pool.</summary>
   * <remarks>
   *  The returned indices may be used in further calls to 
   *  <see cref="GetRowCut"/>  and <see cref="StoreCuts"/>.
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).</remarks>
   * <param name="cuttype">
   *  Only cuts with a matching cut type are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="interp">
   *  Only cuts with a matching interp value are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="maxcuts">
   *  The maximum number of cuts to be returned (XPRS_TYPE_INT).</param>
   * <param name="cutind">
   *  Pointer to cut indices array, recording cuts from the incipient cut pool 
   *  or branch and bound (XPRS_TYPE_INT).</param>
   * <returns>
   *  Number of cuts copied to the array <c>cutind</c> (XPRS_TYPE_INT).</returns>
   */
  public int GetCutList(int cuttype, int interp, int maxcuts, Cut[] cutind)
  {
    int p_ncuts;
    // Turns the out count into the return value; exceptions from the full overload pass through
    // unchanged.
    GetCutList(
      cuttype, interp, out p_ncuts, maxcuts, cutind);
    return p_ncuts;
  }/* GetCutlist */

  /**
   * <summary>Obtains indices of the cuts in the cut pool.</summary>
   * <remarks>
   *  The returned indices may be used in further calls to 
   *  <see cref="GetRowCut"/>  and <see cref="StoreCuts"/>.
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).</remarks>
   * <param name="maxcuts">
   *  The maximum number of cuts to be returned (XPRS_TYPE_INT).</param>
   * <param name="cutind">
   *  Pointer to cut indices array, recording cuts from the incipient cut pool 
   *  or branch and bound (XPRS_TYPE_INT).</param>
   * <returns>
   *  Number of cuts copied to the array <c>cutind</c> (XPRS_TYPE_INT).</returns>
   */
  public int GetCutList(int maxcuts, Cut[] cutind)
  {
    int p_ncuts;
    // cuttype 0 and interp -1 are the defaults used here, the same pair the DelCuts and LoadCuts
    // overloads use.
    int p_cuttype = 0;
    int p_interp = -1;
    GetCutList(
      p_cuttype, p_interp, out p_ncuts, maxcuts, cutind);
    return p_ncuts;
  }/* GetCutlist */

  
  /**
   * <summary>Obtains indices of the cuts in the convexity cut pool.</summary>
   * <remarks>
   *  The returned indices may be used in further calls to 
   *  <see cref="GetCPCuts"/> and <see cref="LoadCuts"/>. 
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).</remarks>
   * <param name="cuttype">
   *  Only cuts with a matching cut type are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="interp">
   *  Only cuts with a matching interp value are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="delta">
   *  Select/reject tolerance for points (XPRS_TYPE_DOUBLE):
   *  Any cuts within this
   *  tolerance will not be returned.</param>
   * <param name="p_ncuts">
   *  Number of cut indices returned in <c>cutind</c> (XPRS_TYPE_INT).</param>
   * <param name="maxcuts">
   *  The maximum number of cut indices to be returned (XPRS_TYPE_INT).</param>
   * <param name="cutind">
   *  Pointer to array of cut indices, recording cuts from the incipient cut 
   *  pool or branch and bound (XPRS_TYPE_INT).</param>
   * <param name="viol">
   *  Pointer to array of violation info. These values are defined with respect
   *  to the point last used to add globally valid cuts (XPRS_TYPE_DOUBLE).
   *  That is, <c>viol[i]</c> tells the violation of the 
   *  <c>i</c>'th cut using the saved point. The point can be saved with 
   *  <see cref="StoreBestSolution"/>.</param>
   */
  public void GetCPCutList(int cuttype, int interp, double delta, out int p_ncuts, int maxcuts, 
    Cut[] cutind, double[] viol)
  {
    CheckNullObject();
    try
    {
      int p_cuttype = cuttype;
      int p_interp = interp;
      double p_delta = delta;
      int p_p_ncuts;
      int p_maxcuts = maxcuts;
      nint[] p_cutind = null;
      // cutind is converted on entry so the native side has a handle buffer to write into. Its
      // length and viol's length are each passed separately from maxcuts.
      Cut.CutArrayToIntPtrArray(ref p_cutind, cutind);
      double[] p_viol = viol;
      int __rc__ = DLLImports.XPRSgetcpcutlist_witharraysizes(objPtr, p_cuttype, p_interp, p_delta, out p_p_ncuts, p_maxcuts, p_cutind, p_cutind == null ? 0 : p_cutind.Length, p_viol, p_viol == null ? 0 : p_viol.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_ncuts = p_p_ncuts;
      // Reached only on success; the handles the native call wrote are converted back for cutind.
      // viol is filled in place, one violation per returned cut, so it should be sized like
      // cutind.
      Cut.CreateCutArray(ref cutind, p_cutind);
      viol = p_viol;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetCPCutlist */
  
  /**
   * <summary>Obtains indices of the cuts in the convexity cut pool.</summary>
   * <remarks>
   *  The returned indices may be used in further calls to 
   *  <see cref="GetCPCuts"/> and <see cref="LoadCuts"/>. 
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).</remarks>
   * <param name="cuttype">
   *  Only cuts with a matching cut type are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="interp">
   *  Only cuts with a matching interp value are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="delta">
   *  Select/reject tolerance for points (XPRS_TYPE_DOUBLE):
   *  Any cuts within this
   *  tolerance will not be returned.</param>
   * <param name="maxcuts">
   *  The maximum number of cut indices to be returned (XPRS_TYPE_INT).</param>
   * <param name="cutind">
   *  Pointer to array of cut indices, recording cuts from the incipient cut 
   *  pool or branch and bound (XPRS_TYPE_INT).</param>
   * <param name="viol">
   *  Pointer to array of violation info. These values are defined with respect
   *  to the point last used to add globally valid cuts (XPRS_TYPE_DOUBLE).
   *  That is, <c>viol[i]</c> tells the violation of the 
   *  <c>i</c>'th cut using the saved point. The point can be saved with 
   *  <see cref="StoreBestSolution"/>.</param>
   * <returns>
   *  Number of cut indices returned in <c>cutind</c> (XPRS_TYPE_INT).</returns>
   */
  public int GetCPCutList(int cuttype, int interp, double delta, int maxcuts, 
    Cut[] cutind, double[] viol)
  {
    int p_ncuts;
    // Turns the out count into the return value.
    GetCPCutList(
      cuttype, interp, delta, out p_ncuts, maxcuts, cutind, viol);
    return p_ncuts;
  }/* GetCPCutlist */
  
  /**
   * <summary>Obtains indices of the cuts in the convexity cut pool.</summary>
   * <remarks>
   *  The returned indices may be used in further calls to 
   *  <see cref="GetCPCuts"/> and <see cref="LoadCuts"/>. 
   *  If the global search is in the post-solve phase then this method will have
   *  no effect unless a global solution is currently loaded (see 
   *  <see cref="LoadMipSol"/>).</remarks>
   * <param name="maxcuts">
   *  The maximum number of cut indices to be returned (XPRS_TYPE_INT).</param>
   * <param name="cutind">
   *  Pointer to array of cut indices, recording cuts from the incipient cut 
   *  pool or branch and bound (XPRS_TYPE_INT).</param>
   * <param name="viol">
   *  Pointer to array of violation info. These values are defined with respect
   *  to the point last used to add globally valid cuts (XPRS_TYPE_DOUBLE).
   *  That is, <c>viol[i]</c> tells the violation of the 
   *  <c>i</c>'th cut using the saved point. The point can be saved with 
   *  <see cref="StoreBestSolution"/>.</param>
   * <returns>
   *  Number of cut indices returned in <c>cutind</c> (XPRS_TYPE_INT).</returns>
   */
  public int GetCPCutList(int maxcuts, Cut[] cutind, double[] viol)
  {
    int p_ncuts;
    int p_cuttype = 0;
    int p_interp = -1;
    // delta defaults to -1.0E+20, the same sentinel the DelCuts overloads use. cuttype and interp
    // default to 0 and -1.
    double p_delta = -1.0E+20;
    GetCPCutList(
      p_cuttype, p_interp, p_delta, out p_ncuts, maxcuts, cutind, viol);
    return p_ncuts;
  }/* GetCPCutlist */

  
  /**
   * <summary>Retrieves the details of the indices that were recorded by 
   *  <see cref="GetCPCutList"/>.</summary>
   * <remarks>
   *  This is used to describe the convexity cuts in the cut pool and is the 
   *  only way they can be stored into the problem matrix. 
   *  This method retrieves the details of the indices that were recorded by 
   *  <see cref="GetCPCutList"/>.</remarks>
   * <param name="rowind"> 
   *  Array of indices of rows that described cuts (XPRS_TYPE_STRING[]).</param>
   * <param name="ncuts">
   *  Number of rows - the length of the arrays (XPRS_TYPE_INT).</param>
   * <param name="maxcoefs">
   *  Maximum number of coeffs to be put into <c>colind</c> and 
   *  <c>cutcoef</c> (XPRS_TYPE_INT).</param>
   * <param name="cuttype">
   *  Cut type corresponding to each row.Are set by the Optimizer as output.
   *  user-defined cuttype will not be returned, and -1 will be returned.
   *  (user defined) (XPRS_TYPE_INT).</param>
   * <param name="rowtype">
   *  Types (<c>L</c>,<c>G</c> or <c>E</c>).</param>
   * <param name="start">
   *  Start of each row in <c>colind</c> and <c>cutcoef</c> 
   *  (XPRS_TYPE_INT) of length ncuts+1.</param>
   * <param name="colind">
   *  Column indices.</param>
   * <param name="cutcoef">
   *  The row values themselves.</param>
   * <param name="rhs">
   *  Right-hand sides.</param>
   */
  public void GetCPCuts(
    Cut[] rowind, int ncuts, int maxcoefs, int[] cuttype, char[] rowtype, 
    int[] start, int[] colind, double[] cutcoef, double[] rhs
  )
  {
    CheckNullObject();
    try
    {
      nint[] p_rowind = null;
      // rowind holds handles previously returned by GetCPCutList. They are converted into native
      // pointers and only read, never converted back.
      Cut.CutArrayToIntPtrArray(ref p_rowind, rowind);
      int p_ncuts = ncuts;
      int p_maxcoefs = maxcoefs;
      int[] p_cuttype = cuttype;
      char[] p_rowtype = rowtype;
      int[] p_start = start;
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      double[] p_rhs = rhs;
      // start describes ncuts cuts in ncuts+1 entries. For example, two cuts with 3 and 2
      // coefficients give start {0, 3, 5}, so colind and cutcoef need room for at least 5 entries,
      // which maxcoefs should allow for. cuttype, rowtype and rhs need one entry per cut.
      int __rc__ = DLLImports.XPRSgetcpcuts_witharraysizes(objPtr, p_rowind, p_rowind == null ? 0 : p_rowind.Length, p_ncuts, p_maxcoefs, p_cuttype, p_cuttype == null ? 0 : p_cuttype.Length, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_start, p_start == null ? 0 : p_start.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      cuttype = p_cuttype;
      rowtype = p_rowtype;
      start = p_start;
      colind = p_colind;
      cutcoef = p_cutcoef;
      rhs = p_rhs;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetCPCuts */

  /**
   * <summary>Retrieves the details of the indices that were recorded by 
   *  <see cref="GetCPCutList"/>.</summary>
   * <remarks>
   *  This is used to describe the convexity cuts in the cut pool and is the 
   *  only way they can be stored into the problem matrix. 
   *  This method retrieves the details of the indices that were recorded by 
   *  <see cref="GetCPCutList"/>.</remarks>
   * <param name="rowind"> 
   *  Array of indices of rows that described cuts (XPRS_TYPE_STRING[]).</param>
   * <param name="ncuts">
   *  Number of rows - the length of the arrays (XPRS_TYPE_INT).</param>
   * <param name="maxcoefs">
   *  Maximum number of coeffs to be put into <c>colind</c> and 
   *  <c>cutcoef</c> (XPRS_TYPE_INT).</param>
   * <param name="cuttype">
   *  Cut type corresponding to each row.Are set by the Optimizer as output.
   *  user-defined cuttype will not be returned, and -1 will be returned.
   *  (user defined) (XPRS_TYPE_INT).</param>
   * <param name="rowtype">
   *  Types (<c>L</c>,<c>G</c> or <c>E</c>).</param>
   * <param name="start">
   *  Start of each row in <c>colind</c> and <c>cutcoef</c> (XPRS_TYPE_BIGINT) 
   *  of length ncuts+1.</param>
   * <param name="colind">
   *  Column indices (XPRS_TYPE_INT).</param>
   * <param name="cutcoef">
   *  The row values themselves (XPRS_TYPE_DOUBLE).</param>
   * <param name="rhs">
   *  Right-hand sides (XPRS_TYPE_DOUBLE).</param>
   */
  public void GetCPCuts(
    Cut[] rowind, int ncuts, long maxcoefs, int[] cuttype, char[] rowtype, 
    long[] start, int[] colind, double[] cutcoef, double[] rhs
  )
  {
    CheckNullObject();
    try
    {
      nint[] p_rowind = null;
      Cut.CutArrayToIntPtrArray(ref p_rowind, rowind);
      int p_ncuts = ncuts;
      // maxcoefs and start are long in this overload, so it uses the 64-bit entry point. The other
      // arrays keep their int and double types.
      long p_maxcoefs = maxcoefs;
      int[] p_cuttype = cuttype;
      char[] p_rowtype = rowtype;
      long[] p_start = start;
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      double[] p_rhs = rhs;
      // Same sizing rules as the int overload: start needs ncuts+1 entries and colind and cutcoef
      // at least as many as the last start value.
      int __rc__ = DLLImports.XPRSgetcpcuts64_witharraysizes(objPtr, p_rowind, p_rowind == null ? 0 : p_rowind.Length, p_ncuts, p_maxcoefs, p_cuttype, p_cuttype == null ? 0 : p_cuttype.Length, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_start, p_start == null ? 0 : p_start.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      cuttype = p_cuttype;
      rowtype = p_rowtype;
      start = p_start;
      colind = p_colind;
      cutcoef = p_cutcoef;
      rhs = p_rhs;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetCPCuts */


  /**
   * <summary>Loads cuts from the cut pool into the problem matrix from a 
   *  previous call to <see cref="GetCutList"/>.</summary>
   * <remarks>
   *  If the search is in the post-solve stage then this procedure has no 
   *  effect unless there is a saved global solution currently loaded.
   *  </remarks>
   * <param name="cuttype">
   *  Only cuts with a matching cut type are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="interp">
   *  Only cuts with a matching interp value are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="ncuts">Number of cuts loaded (XPRS_TYPE_INT).</param>
   * <param name="cutind">Indices of the cuts to be loaded.</param>
   */
  public void LoadCuts(int cuttype, int interp, int ncuts, Cut[] cutind)
  {
    CheckNullObject();
    try
    {
      int p_cuttype = cuttype;
      int p_interp = interp;
      int p_ncuts = ncuts;
      nint[] p_cutind = null;
      // Handles are only read here; loading produces no new handles, so nothing is converted back.
      Cut.CutArrayToIntPtrArray(ref p_cutind, cutind);
      // ncuts is forwarded as given and is not checked against cutind.Length here.
      int __rc__ = DLLImports.XPRSloadcuts_witharraysizes(objPtr, p_cuttype, p_interp, p_ncuts, p_cutind, p_cutind == null ? 0 : p_cutind.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* LoadCuts */

  /**
   * <summary>Loads cuts from the cut pool into the problem matrix from a 
   *  previous call to <see cref="GetCutList"/>.</summary>
   * <remarks>
   *  If the search is in the post-solve stage then this procedure has no 
   *  effect unless there is a saved global solution currently loaded.
   *  </remarks>
   * <param name="cuttype">
   *  Only cuts with a matching cut type are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   * <param name="interp">
   *  Only cuts with a matching interp value are returned if different from -1
   *  (XPRS_TYPE_INT).</param>
   */
  public void LoadCuts(int cuttype, int interp)
  {
    Cut[] p_cutind = null;
    // p_cutind is null, so ncuts is always 0 and no explicit cut list is sent.
    int p_ncuts = p_cutind == null ? 0 : p_cutind.Length;
    LoadCuts(cuttype, interp, p_ncuts, p_cutind);
  }/* LoadCuts */

  /**
   * <summary>Loads cuts from the cut pool into the problem matrix from a 
   *  previous call to <see cref="GetCutList"/>.</summary>
   * <remarks>
   *  If the search is in the post-solve stage then this procedure has no 
   *  effect unless there is a saved global solution currently loaded.
   *  </remarks>
   * <param name="ncuts">Number of cuts loaded (XPRS_TYPE_INT).</param>
   * <param name="cutind">Indices of the cuts to be loaded.</param>
   */
  public void LoadCuts(int ncuts, Cut[] cutind)
  {
    // The cuttype 0 and interp -1 defaults are used while the caller's list is forwarded.
    int p_cuttype = 0;
    int p_interp = -1;
    LoadCuts(
      p_cuttype, p_interp, ncuts, cutind);
  }/* LoadCuts */

  
  /**
   * <summary>Stores a set of rows from the active constraint matrix into the 
   *  cut pool. This routine can be used to build a starting cut pool before 
   *  problem optimization.</summary>
   * <remarks>
   *  The arrays of matrix data (<c>rowtype, rhs</c> etc.) must be in the usual
   *  format for an addcuts call. You may NOT store a cut if the global search is
   *  in the postsolve phase.
   *  </remarks>
   * <param name="ncuts">Number of cuts loaded (XPRS_TYPE_INT).</param>
   * <param name="nodups">
   *  Whether to allow or disallow duplicate cuts. If <c>nodups=0</c>, then we 
   *  allow duplicate cuts to be added to the cut pool. If <c>nodups=1</c> 
   *  duplicate cuts are not allowed to be added (XPRS_TYPE_INT).</param>
   * <param name="cuttype">
   *  Cut types (user defined) (XPRS_TYPE_INT).</param>
   * <param name="rowtype">
   *  Types (<c>L</c>,<c>G</c> or <c>E</c>).</param>
   * <param name="rhs">
   *  Right-hand sides (XPRS_TYPE_DOUBLE).</param>
   * <param name="start">
   *  Start of each row in <c>colind</c> and <c>cutcoef</c> (XPRS_TYPE_INT) 
   *  of length ncuts+1.</param>
   * <param name="cutind">
   *  Pointer to a structure <c>XPRScut</c> that will be set by the Optimizer 
   *  to record the indices of the newly stored cuts within the cut pool 
   *  (XPRS_TYPE_STRING[]).</param>
   * <param name="colind">
   *  Column indices (XPRS_TYPE_INT).</param>
   * <param name="cutcoef">
   *  The row values themselves (XPRS_TYPE_DOUBLE).</param>
   */
  public void StoreCuts(
    int ncuts, int nodups, int[] cuttype, char[] rowtype, double[] rhs, 
    int[] start, Cut[] cutind, int[] colind, double[] cutcoef
  )
  {
    CheckNullObject();
    try
    {
      int p_ncuts = ncuts;
      int p_nodups = nodups;
      int[] p_cuttype = cuttype;
      char[] p_rowtype = rowtype;
      double[] p_rhs = rhs;
      int[] p_start = start;
      nint[] p_cutind = null;
      // cutind is an output buffer. It is converted on entry so the native call can write one
      // handle per stored cut into it, and it should hold at least ncuts entries.
      Cut.CutArrayToIntPtrArray(ref p_cutind, cutind);
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      // nodups is forwarded unchanged: 0 lets duplicate cuts into the pool, and 1 rejects them.
      // start follows the ncuts+1 layout described for GetCPCuts.
      int __rc__ = DLLImports.XPRSstorecuts_witharraysizes(objPtr, p_ncuts, p_nodups, p_cuttype, p_cuttype == null ? 0 : p_cuttype.Length, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length, p_start, p_start == null ? 0 : p_start.Length, p_cutind, p_cutind == null ? 0 : p_cutind.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      // Only after success are the new pool handles converted back for cutind, so a failed store
      // leaves no new handles in it.
      Cut.CreateCutArray(ref cutind, p_cutind);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* StoreCuts */

  /**
   * <summary>Stores a set of rows from the active constraint matrix into the 
   *  cut pool. This routine can be used to build a starting cut pool before 
   *  problem optimization.</summary>
   * <remarks>
   *  The arrays of matrix data (<c>rowtype, rhs</c> etc.) must be in the usual
   *  format for an addcuts call. You may NOT store a cut if the global search is
   *  in the postsolve phase.
   *  </remarks>
   * <param name="ncuts">Number of cuts loaded (XPRS_TYPE_INT).</param>
   * <param name="nodups">
   *  Whether to allow or disallow duplicate cuts. If <c>nodups=0</c>, then we 
   *  allow duplicate cuts to be added to the cut pool. If <c>nodups=1</c> 
   *  duplicate cuts are not allowed to be added (XPRS_TYPE_INT).</param>
   * <param name="cuttype">
   *  Cut types (user defined) (XPRS_TYPE_INT).</param>
   * <param name="rowtype">
   *  Types (<c>L</c>,<c>G</c> or <c>E</c>).</param>
   * <param name="rhs">
   *  Right-hand sides (XPRS_TYPE_DOUBLE).</param>
   * <param name="start">
   *  Start of each row in <c>colind</c> and <c>cutcoef</c> (XPRS_TYPE_BIGINT) 
   *  of length ncuts+1.</param>
   * <param name="cutind">
   *  Pointer to a structure <c>XPRScut</c> that will be set by the Optimizer 
   *  to record the indices of the newly stored cuts within the cut pool 
   *  (XPRS_TYPE_STRING[]).</param>
   * <param name="colind">
   *  Column indices (XPRS_TYPE_INT).</param>
   * <param name="cutcoef">
   *  The row values themselves (XPRS_TYPE_DOUBLE).</param>
   */
  public void StoreCuts(
    int ncuts, int nodups, int[] cuttype, char[] rowtype, double[] rhs, 
    long[] start, Cut[] cutind, int[] colind, double[] cutcoef
  )
  {
    CheckNullObject();
    try
    {
      int p_ncuts = ncuts;
      int p_nodups = nodups;
      int[] p_cuttype = cuttype;
      char[] p_rowtype = rowtype;
      double[] p_rhs = rhs;
      long[] p_start = start;
      nint[] p_cutind = null;
      Cut.CutArrayToIntPtrArray(ref p_cutind, cutind);
      int[] p_colind = colind;
      double[] p_cutcoef = cutcoef;
      // The long[] start uses the 64-bit entry point; all other arguments are handled as in the
      // int[] overload.
      int __rc__ = DLLImports.XPRSstorecuts64_witharraysizes(objPtr, p_ncuts, p_nodups, p_cuttype, p_cuttype == null ? 0 : p_cuttype.Length, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_rhs, p_rhs == null ? 0 : p_rhs.Length, p_start, p_start == null ? 0 : p_start.Length, p_cutind, p_cutind == null ? 0 : p_cutind.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_cutcoef, p_cutcoef == null ? 0 : p_cutcoef.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      // Only after success are the new pool handles converted back for cutind.
      Cut.CreateCutArray(ref cutind, p_cutind);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* StoreCuts */

  
  /**
   * <summary>Presolves a set of rows for a special cut.</summary>
   * <remarks>
   *  <para> This is a projection of a cut onto the space: the thing which
   *  creates a special cut is known to deal with the transformed problem. This
   *  procedure can be used to map that cut onto the preprocessed problem.
   *  </para><para>
   *  If you (want to) use the managed SlowTreeCallback constructor with a
   *  presolve callback, the method overrides the return values of this function.
   *  Please inspect the (undocumented) parameters
   *  qrtypep, drhsp and mcolsp of the function you implement.
   *  </para>
   * <param name="qrtype">
   *  Types (<c>L</c>,<c>G</c> or <c>E</c>).</param>
   * <param name="drhso">Right-hand sides.</param>
   * <param name="nzo">The number of nonzero coefficients in the cut.</param>
   * <param name="mcolso">Column indices.</param>
   * <param name="dvalo">Cut coefficients.</param>
   * <param name="drhsp">
   *  Primal right-hand sides. </param>
   * <param name="nzp">The number of nonzero coefficients.</param>
   * <param name="mcolsp">Primal column indices.</param>
   * <param name="dvalp">Primal cut coefficients.</param>
   * <param name="status"> A return code from the preprocessor 
   *  (XPRS_TYPE_INT):
   *  <list type="table">
   *  <item><term>-1</term><description>Success, but trivially infeasible.</description></item>
   *  <item><term>0</term><description>Success, cut already satisfied.</description></item>
   *  <item><term>1</term><description>Success, cut is valid.</description></item>
   * </list>
   * </param>
   **/
  internal void PresolveCut(
    char qrtype, double drhso, int nzo, int[] mcolso, double[] dvalo,
    out double drhsp, out int nzp, int[] mcolsp, double[] dvalp, out int status
  )
  {
    CheckNullObject();
    try
    {
      char p_qrtype = qrtype;
      double p_drhso = drhso;
      int p_nzo = nzo;
      int[] p_mcolso = mcolso;
      double[] p_dvalo = dvalo;
      double p_p_drhsp;
      int p_p_nzp;
      int[] p_mcolsp = mcolsp;
      double[] p_dvalp = dvalp;
      int p_p_status;
      // The input cut is qrtype, drhso and the first nzo entries of mcolso and dvalo. The
      // projected cut comes back in drhsp and nzp and in the mcolsp and dvalp buffers, which the
      // caller must size for the result.
      int __rc__ = DLLImports.XPRSpresolvecut_witharraysizes(objPtr, p_qrtype, p_drhso, p_nzo, p_mcolso, p_mcolso == null ? 0 : p_mcolso.Length, p_dvalo, p_dvalo == null ? 0 : p_dvalo.Length, out p_p_drhsp, out p_p_nzp, p_mcolsp, p_mcolsp == null ? 0 : p_mcolsp.Length, p_dvalp, p_dvalp == null ? 0 : p_dvalp.Length, out p_p_status);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      // Outputs are assigned only after a zero return code. status is -1 for trivially infeasible,
      // 0 for already satisfied and 1 for a valid cut, all of which count as success.
      drhsp = p_p_drhsp;
      nzp = p_p_nzp;
      mcolsp = p_mcolsp;
      dvalp = p_dvalp;
      status = p_p_status;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* PresolveCut */

  
  /**
   * <summary>Presolve the coefficient vector of a constraint row. Given a 
   *  constraint in the original problem (whose range is the original columns), 
   *  this projects the constraint onto the columns of the presolved problem 
   *  and strengthens it.</summary>
   * <remarks>
   *  If the range direction <c>qrtype</c> is <c>R</c> then the row bounds are 
   *  given by <c>origrhs-rngval</c> and <c>origrhs+rngval</c>.
   *  The procedure then returns either <c>R</c> or one of the other types, 
   *  contracting the interval as appropriate. The convention for <c>R</c>-type
   *  rows is that the sense is <c>G</c> if the original row was singleton, 
   *  <c>G</c> if it was a <c>L</c>-row and <c>L</c> if it was a <c>G</c>-row.
   *  </remarks>
   * <param name="rowtype">
   *  Types (<c>L</c>,<c>G</c>,<c>E</c> or <c>R</c>).</param>
   * <param name="norigcoeffs">
   *  The number of coefficients in the original row (XPRS_TYPE_INT).</param>
   * <param name="origcolind">
   *  The column indices of the original row (XPRS_TYPE_INT).</param>
   * <param name="origrowcoef">
   *  The values of the original row (XPRS_TYPE_DOUBLE).</param>
   * <param name="origrhs">
   *  Right-hand sides. The row rhs, or center of its interval if the row is of 
   *  type <c>R</c> (XPRS_TYPE_DOUBLE).</param>
   * <param name="maxcoefs">
   *  Maximum number of coefficients to be put in <c>colind</c> and 
   *  <c>rowcoef</c> (XPRS_TYPE_INT).</param>
   * <param name="ncoefs">
   *  The number of coefficients in the projected row (XPRS_TYPE_INT).</param>
   * <param name="colind">
   *  The column indices of the projected row (XPRS_TYPE_INT).</param>
   * <param name="rowcoef">
   *  The values of the projected row (XPRS_TYPE_DOUBLE).</param>
   * <param name="rhs">
   *  The rhs of the row, or center of the interval if the row is of type 
   *  <c>R</c> (XPRS_TYPE_DOUBLE).</param>
   * <param name="status">
   *  A return code from the preprocessor (XPRS_TYPE_INT):
   *  <list type="table">
   *  <item><term>-1</term><description> Success, but trivially infeasible.</description></item>
   *  <item><term>0</term><description>Success, constraint already satisfied.</description></item>
   *  <item><term>1</term><description>Success, constraint is valid.</description></item>
   *  </list>
   * </param>
   * <seealso cref="GetDblControl"/>
   */
  public void PresolveRow(
    char rowtype, int norigcoefs, int[] origcolind, double[] origrowcoef, 
    double origrhs, int maxcoefs, out int p_ncoefs, int[] colind, double[] rowcoef, out double p_rhs, out int p_status
  )
  {
    CheckNullObject();
    try
    {
      char p_rowtype = rowtype;
      int p_norigcoefs = norigcoefs;
      int[] p_origcolind = origcolind;
      double[] p_origrowcoef = origrowcoef;
      double p_origrhs = origrhs;
      int p_maxcoefs = maxcoefs;
      int p_p_ncoefs;
      int[] p_colind = colind;
      double[] p_rowcoef = rowcoef;
      double p_p_rhs;
      int p_p_status;
      // colind and rowcoef receive at most maxcoefs coefficients of the projected row. Their
      // managed lengths are passed separately, so maxcoefs should not exceed them.
      int __rc__ = DLLImports.XPRSpresolverow_witharraysizes(objPtr, p_rowtype, p_norigcoefs, p_origcolind, p_origcolind == null ? 0 : p_origcolind.Length, p_origrowcoef, p_origrowcoef == null ? 0 : p_origrowcoef.Length, p_origrhs, p_maxcoefs, out p_p_ncoefs, p_colind, p_colind == null ? 0 : p_colind.Length, p_rowcoef, p_rowcoef == null ? 0 : p_rowcoef.Length, out p_p_rhs, out p_p_status);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      // p_ncoefs tells how many entries of colind and rowcoef were written. p_status uses -1, 0
      // and 1 as listed in the remarks, and none of them is an error.
      p_ncoefs = p_p_ncoefs;
      colind = p_colind;
      rowcoef = p_rowcoef;
      p_rhs = p_p_rhs;
      p_status = p_p_status;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* PresolveRow */

  
  /**
   * <summary>Computes a primal solution for the preprocessed problem from a 
   *  solution to the original (user) problem. </summary>
   * <param name="origx">
   *  Array (size sufficiently large to hold the original problem's variables) 
   *  containing the solution to the original (user) problem (XPRS_TYPE_DOUBLE).
   *  </param>
   * <param name="prex">
   *  Array of length equal to the number of rows in the preprocessed problem.
   *  This must have been dimensioned appropriately by the caller (XPRS_TYPE_DOUBLE).</param>
   */
  public void PresolveSol(double[] origx, double[] prex)
  {
    CheckNullObject();
    try
    {
      double[] p_origx = origx;
      double[] p_prex = prex;
      // prex must already be sized by the caller for the preprocessed problem; this wrapper does
      // not allocate it.
      int __rc__ = DLLImports.XPRSpresolvesol_witharraysizes(objPtr, p_origx, p_origx == null ? 0 : p_origx.Length, p_prex, p_prex == null ? 0 : p_prex.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      prex = p_prex;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* PresolveSol */

  /**
   * <summary>Computes a solution for the original (user) problem from a 
   *  solution of the preprocessed problem. This also maps any value 
   *  <c>PropValue*DBL_SPECIAL</c> to an <c>Inf</c>.</summary>
   * <param name="prex">
   *  Array containing the solution to the presolved problem (XPRS_TYPE_DOUBLE).
   *  Its length must be equal to the number of variables in the preprocessed 
   *  problem.</param>
   * <param name="origx">
   *  Array of length equal to the number of columns in the original problem 
   *  (XPRS_TYPE_DOUBLE), containing the solution to the original (user) 
   *  problem.</param>
   */
  public void PostSolveSol(double[] prex, double[] origx)
  {
    CheckNullObject();
    try
    {
      double[] p_prex = prex;
      double[] p_origx = origx;
      // origx must already be sized for the original problem's columns and is filled in place.
      int __rc__ = DLLImports.XPRSpostsolvesol_witharraysizes(objPtr, p_prex, p_prex == null ? 0 : p_prex.Length, p_origx, p_origx == null ? 0 : p_origx.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      origx = p_origx;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* PostSolveSol */

  
  /**
   * <summary>During the primal simplex algorithm, returns the 
   *  list of basic variables that prevent a specified nonbasic variable 
   *  from entering the basis.</summary>
   * <remarks>
   *  This method must be called
   *  from the event callback, once you have stopped the optimization
   *  of the problem, for example, using <see cref="Interrupt"/>.</remarks>
   * <param name="enter">
   *  The nonbasic variable (XPRS_TYPE_INT).</param>
   * <param name="outlist">
   *  Pointer to a vector of size at least <c>maxpivots</c> (XPRS_TYPE_INT).
   *  On termination, the last <c>p_npivots</c> entries are the intransigent 
   *  variables.</param>
   * <param name="x">
   *  Array with one entry per column, recording the pivot values (XPRS_TYPE_DOUBLE).
   *  The entries at each position in <c>outlist</c>. That is, on termination
   *  <c>x[outlist[i]]</c> is the pivot value that would have occurred had
   *  <c>outlist[i]</c> exited the basis.</param>
   * <param name="p_objval">
   *  Recorded objective function value of the primal solution 
   *  (XPRS_TYPE_DOUBLE).</param>
   * <param name="p_npivots">
   *  Number of returned entering-basic pairs (XPRS_TYPE_INT).</param>
   * <param name="maxpivots">
   *  The maximum number of entering-basic pairs (XPRS_TYPE_INT).</param>
   */
  public void GetPivots(
    int enter, int[] outlist, double[] x, out double p_objval, out int p_npivots, int maxpivots
  )
  {
    CheckNullObject();
    try
    {
      int p_enter = enter;
      int[] p_outlist = outlist;
      double[] p_x = x;
      double p_p_objval;
      int p_p_npivots;
      int p_maxpivots = maxpivots;
      // outlist should hold at least maxpivots entries and x one entry per column. p_npivots tells
      // how many pairs were returned, at most maxpivots.
      int __rc__ = DLLImports.XPRSgetpivots_witharraysizes(objPtr, p_enter, p_outlist, p_outlist == null ? 0 : p_outlist.Length, p_x, p_x == null ? 0 : p_x.Length, out p_p_objval, out p_p_npivots, p_maxpivots);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      outlist = p_outlist;
      x = p_x;
      p_objval = p_p_objval;
      p_npivots = p_p_npivots;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetPivots */


  /**
   * <summary>Writes the current problem to file in an ASCII format.</summary>
   * <remarks>
   *  The format used (e.g., MPS or LP) is determined
   *  by the extension of the filename. Specify any flags for the writing. You 
   *  can use character <c>M</c> to produce a general linear programming problem
   *  with quadratic objective function or quadratic constraints in Mosel 
   *  format.</remarks>
   * <param name="filename">Name of the file to be written.</param>
   * <param name="flags">
   *  Optional characters to specify any flags for the writing (XPRS_TYPE_STRING).
   *  Multiple values may be specified.
   *  <list type="table">
   *  <item>
   *   <term><c>l</c></term>
   *   <description>Write as LP to <c>filename.lp</c>.</description></item>
   *  <item>
   *   <term><c>m</c></term>
   *   <description>Write as MPS to <c>filename.mps</c>.</description></item>
   *  <item>
   *   <term><c>r</c></term>
   *   <description>Brief info on certain events 
   *     (<see cref="BranchCallback"/>).</description></item>
   *  <item>
   *   <term><c>s</c></term>
   *   <description>Write the current basis using the same filename, 
   *     with a variable <c>.bss</c> extension appended.</description></item>
   *  <item>
   *   <term><c>l</c></term>
   *   <description>Print containers, quadratic information and 
   *     INDICATOR CONSTRAINTS.</description></item>
   *  <item>
   *   <term><c>b</c></term>
   *   <description>Write the BINV vectors for the current basis to 
   *     a file.</description></item>
   *   </list>
   *  </param>
   */
  public void WriteProb(string filename, string flags)
  {
    CheckNullObject();
    try
    {
      string p_filename = filename;
      string p_flags = flags;
      // Scalars and strings only, so the plain entry point without array sizes is used. flags may
      // combine several single-character options.
      int __rc__ = DLLImports.XPRSwriteprob(objPtr, p_filename, p_flags);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* WriteProb */

  /**
   * <summary>Writes the current problem to file in MPS format.</summary>
   * <param name="filename">Name of the file to be written.</param>
   */
  public void WriteProb(string filename)
  {
    // No flags are passed; the writer's default format applies.
    string p_flags = "";
    WriteProb(filename, p_flags);
  }/* WriteProb */

  /**
   * <summary>Writes the current problem to the <c>DefaultOutputFilename</c> 
   *  control in MPS format.</summary>
   */
  public void WriteProb()
  {
    // Both strings are empty, and the native writer decides what that means for the file name and
    // the format.
    string p_filename = "";
    string p_flags = "";
    WriteProb(p_filename, p_flags);
  }/* WriteProb */

  
  /**
   * <summary>Computes the slack values of all constraints for the given 
   *  solution.</summary>
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>
   * <param name="slacks">
   *  Array (XPRS_TYPE_DOUBLE) containing the slack values of all 
   *  constraints.</param>
   */
  public void CalcSlacks(double[] solution, double[] slacks)
  {
    CheckNullObject();
    try
    {
      double[] p_solution = solution;
      double[] p_slacks = slacks;
      // solution is read and slacks is written in place, one value per constraint, so slacks
      // should be sized to the row count.
      int __rc__ = DLLImports.XPRScalcslacks_witharraysizes(objPtr, p_solution, p_solution == null ? 0 : p_solution.Length, p_slacks, p_slacks == null ? 0 : p_slacks.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      slacks = p_slacks;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* CalcSlacks */

  /**
   * <summary>Computes reduced costs of all columns.</summary>
   * <param name="duals">
   *  Array containing the dual values (XPRS_TYPE_DOUBLE).</param>
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>        
   * <param name="djs">
   *  Resulting reduced costs (XPRS_TYPE_DOUBLE).</param>
   */
  public void CalcReducedCosts(double[] duals, double[] solution, double[] djs)
  {
    CheckNullObject();
    try
    {
      double[] p_duals = duals;
      double[] p_solution = solution;
      double[] p_djs = djs;
      // duals and solution are inputs; djs is written in place with one reduced cost per column.
      int __rc__ = DLLImports.XPRScalcreducedcosts_witharraysizes(objPtr, p_duals, p_duals == null ? 0 : p_duals.Length, p_solution, p_solution == null ? 0 : p_solution.Length, p_djs, p_djs == null ? 0 : p_djs.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      djs = p_djs;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* CalcReducedCosts */

  /**
   * <summary>Computes the value of a linear objective function for a given 
   *  solution.</summary>
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>
   * <param name="p_objval">
   *  Computed objective function value (XPRS_TYPE_DOUBLE).</param>
   */
  public void CalcObjective(double[] solution, out double p_objval)
  {
    CheckNullObject();
    try
    {
      double[] p_solution = solution;
      double p_p_objval;
      // Only the scalar objective comes back; solution is read and not modified by this wrapper.
      int __rc__ = DLLImports.XPRScalcobjective_witharraysizes(objPtr, p_solution, p_solution == null ? 0 : p_solution.Length, out p_p_objval);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_objval = p_p_objval;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* CalcObjective */

  /**
   * <summary>Computes the value of a linear objective function for a given 
   *  solution.</summary>
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>
   * <returns>
   *  Computed objective function value (XPRS_TYPE_DOUBLE).</returns> 
   */
  public double CalcObjective(double[] solution)
  {
    double p_objval;
    // Turns the out value into the return value.
    CalcObjective(solution, out p_objval);
    return p_objval;
  }/* CalcObjective */

  
  /**
   * <summary>Computes the obj N function value for a given solution. </summary>
   * <param name="objidx">
   *  One of the available objective functions (XPRS_TYPE_INT).</param>        
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>
   * <param name="p_objval">
   *  The computed objective function value (XPRS_TYPE_DOUBLE).</param>
   */
  public void CalcObjN(int objidx, double[] solution, out double p_objval)
  {
    CheckNullObject();
    try
    {
      int p_objidx = objidx;
      double[] p_solution = solution;
      double p_p_objval;
      // objidx selects which objective is evaluated, and an index the problem does not have
      // surfaces as a non-zero return code.
      int __rc__ = DLLImports.XPRScalcobjn_witharraysizes(objPtr, p_objidx, p_solution, p_solution == null ? 0 : p_solution.Length, out p_p_objval);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_objval = p_p_objval;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* CalcObjN */

  /**
   * <summary>Computes the obj N function value for a given solution. </summary>
   * <param name="objidx">
   *  One of the available objective functions (XPRS_TYPE_INT).</param>        
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>
   * <returns>
   *  The computed objective function value (XPRS_TYPE_DOUBLE).</returns>
   */
  public double CalcObjN(int objidx, double[] solution)
  {
    double p_objval;
    // Turns the out value into the return value.
    CalcObjN(objidx, solution, out p_objval);
    return p_objval;
  }/* CalcObjN */

  
  /**
   * <summary>Computes dual information (e.g. infeasibilty) for a given 
   *  solution.</summary>
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>
   * <param name="duals">
   *  Array containing the dual values (XPRS_TYPE_DOUBLE).</param>        
   * <param name="property">
   *  The property to compute (XPRS_TYPE_INT):
   *  <list type="table">
   *  <item>
   *   <term><c>0</c></term>
   *   <description>Lagrangean dual objective.</description></item>
   *  <item>
   *   <term><c>1</c></term>
   *   <description>Sum of dual infeasibility.</description></item>
   *  <item>
   *   <term><c>2</c></term>
   *   <description>Sum of reduced cost infeasibility.</description></item>
   *  </list></param>
   * <param name="p_value">
   *  The computed value (XPRS_TYPE_DOUBLE).</param>
   */
  public void CalcSolInfo(double[] solution, double[] duals, /* enum */ int property, out double p_value)
  {
    CheckNullObject();
    try
    {
      double[] p_solution = solution;
      double[] p_duals = duals;
      int p_property = property;
      double p_p_value;
      // property is forwarded as a plain int: 0 for the Lagrangean dual objective, 1 for the sum
      // of dual infeasibility and 2 for the sum of reduced cost infeasibility.
      int __rc__ = DLLImports.XPRScalcsolinfo_witharraysizes(objPtr, p_solution, p_solution == null ? 0 : p_solution.Length, p_duals, p_duals == null ? 0 : p_duals.Length, p_property, out p_p_value);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_value = p_p_value;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* CalcSolInfo */

  /**
   * <summary>Computes dual information (e.g. infeasibilty) for a given 
   *  solution.</summary>
   * <param name="solution">
   *  Array containing the solution (XPRS_TYPE_DOUBLE).</param>
   * <param name="duals">
   *  Array containing the dual values (XPRS_TYPE_DOUBLE).</param>        
   * <param name="property">
   *  The property to compute (XPRS_TYPE_INT):
   *  <list type="table">
   *  <item>
   *   <term><c>0</c></term>
   *   <description>Lagrangean dual objective.</description></item>
   *  <item>
   *   <term><c>1</c></term>
   *   <description>Sum of dual infeasibility.</description></item>
   *  <item>
   *   <term><c>2</c></term>
   *   <description>Sum of reduced cost infeasibility.</description></item>
   *  </list></param>        
   * <returns>
   *  The computed value (XPRS_TYPE_DOUBLE).</returns>
   */
  public double CalcSolInfo(double[] solution, double[] duals, /* enum */ int property)
  {
    double p_value;
    // Turns the out value into the return value.
    CalcSolInfo(solution, duals, property, out p_value);
    return p_value;
  }/* CalcSolInfo */

  
  /**
   * <summary>Obtains row types for a range of rows.</summary>
   * <remarks>
   *  Obtains row types for some or all rows of matrix. This routine is used 
   *  when memory for the complete array has been allocated by the calling
   *  routine, for example, a user interface package.
   *  </remarks>
   * <param name="rowtype">
   *  Array to hold row type entries returned (XPRS_TYPE_STRING[]).</param>
   * <param name="first">
   *  Index of first row for which information required 
   *  (XPRS_TYPE_INT) (set <c>first</c> and <c>last</c> to 
   *  <c>0</c> to pass matrix data to Optimizer).</param>
   * <param name="last">
   *  Index of last row for which information required 
   *  (XPRS_TYPE_INT).</param>
   */
  public void GetRowType(char[] rowtype, int first, int last)
  {
    CheckNullObject();
    try
    {
      char[] p_rowtype = rowtype;
      int p_first = first;
      int p_last = last;
      // The caller's array must hold last-first+1 entries. Its length is passed so the native side
      // has the size alongside the range.
      int __rc__ = DLLImports.XPRSgetrowtype_witharraysizes(objPtr, p_rowtype, p_rowtype == null ? 0 : p_rowtype.Length, p_first, p_last);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      rowtype = p_rowtype;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetRowType */

  
  /**
   * <summary>Obtains row type for a specific row.</summary>
   * <param name="x">
   *  Row number in the range from <c>0</c> to <c>NumRows - 1</c> 
   *  (XPRS_TYPE_INT).</param>        
   * <returns>
   *  The row type (XPRS_TYPE_STRING).</returns>
   */
  public char GetRowType(int x)
  {
    // A one-element buffer is enough because the range below starts and ends at x.
    char[] p_rowtype = new char[1];
    GetRowType(p_rowtype, x, x);
    return p_rowtype[0];
  }/* GetRowType */

  /**
   * <summary>Obtains row types for a range of rows.</summary>
   * <param name="first">
   *  Index of first row for which information required 
   *  (XPRS_TYPE_INT) (set <c>first</c> and <c>last</c> to 
   *  <c>0</c> to pass matrix data to Optimizer).</param>
   * <param name="last">
   *  Index of last row for which information required 
   *  (XPRS_TYPE_INT).</param>
   * <returns>
   *  Array to hold row type entries returned (XPRS_TYPE_STRING[]).</returns>
   */
  public char[] GetRowType(int first, int last)
  {
    // An empty or reversed range returns an empty array without calling the native side. For
    // example, first 5 and last 4 yield a zero-length result.
    if(last < first) return new char[0];
    // The range is inclusive. For example, first 3 and last 5 allocate 3 entries, one each for
    // rows 3, 4 and 5.
    char[] p_rowtype = new char[last-first+1];
    GetRowType(p_rowtype, first, last);
    return p_rowtype;
  }/* GetRowType */


  /**
   * <summary>Obtains the basis for the current problem in the presolved 
   * state.</summary>
   * <param name="rowstat">
   *  Array (XPRS_TYPE_INT) of row basis status.</param>
   * <param name="colstat">
   *  Array (XPRS_TYPE_INT) of column basis status.</param>
   * <seealso cref="GetBasis"/>
   */
  public void GetPresolveBasis(int[] rowstat, int[] colstat)
  {
    CheckNullObject();
    try
    {
      int[] p_rowstat = rowstat;
      int[] p_colstat = colstat;
      // Same contract as GetBasis, but the statuses refer to the presolved problem, so the arrays
      // must be sized for its rows and columns.
      int __rc__ = DLLImports.XPRSgetpresolvebasis_witharraysizes(objPtr, p_rowstat, p_rowstat == null ? 0 : p_rowstat.Length, p_colstat, p_colstat == null ? 0 : p_colstat.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      rowstat = p_rowstat;
      colstat = p_colstat;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetPresolveBasis */

  
  /**
   * <summary>Obtains column types for a range of columns.</summary>
   * <remarks>
   *  Obtains column types for some or all columns of matrix. This routine is 
   *  used when memory for the complete array has been allocated by the calling
   *  routine, for example, a user interface package.
   *  </remarks>
   * <param name="coltype">
   *  Array to hold column type entries returned (XPRS_TYPE_STRING[]).</param>
   * <param name="first">
   *  Index of first column for which information required 
   *  (XPRS_TYPE_INT) (set <c>first</c> and <c>last</c> to 
   *  <c>0</c> to pass matrix data to Optimizer).</param>
   * <param name="last">
   *  Index of last column for which information required 
   *  (XPRS_TYPE_INT).</param>
   */
  public void GetColType(char[] coltype, int first, int last)
  {
    CheckNullObject();
    try
    {
      char[] p_coltype = coltype;
      int p_first = first;
      int p_last = last;
      // The caller's array must hold last-first+1 entries. Its length is passed so the native side
      // has the size alongside the range.
      int __rc__ = DLLImports.XPRSgetcoltype_witharraysizes(objPtr, p_coltype, p_coltype == null ? 0 : p_coltype.Length, p_first, p_last);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      coltype = p_coltype;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetColType */

  /**
   * <summary>Obtains column type for a specific column.</summary>
   * <param name="x">
   *  Column number in the range from <c>0</c> to <c>NumCols - 1</c> 
   *  (XPRS_TYPE_INT).</param>        
   * <returns>
   *  The column type (XPRS_TYPE_STRING).</returns>
   */
  public char GetColType(int x)
  {
    // A one-element buffer is enough because the range below starts and ends at x.
    char[] p_coltype = new char[1];
    GetColType(p_coltype, x, x);
    return p_coltype[0];
  }/* GetColType */

  /**
   * <summary>Obtains column types for a range of columns.</summary>
   * <param name="first">
   *  Index of first column for which information required 
   *  (XPRS_TYPE_INT) (set <c>first</c> and <c>last</c> to 
   *  <c>0</c> to pass matrix data to Optimizer).</param>
   * <param name="last">
   *  Index of last column for which information required 
   *  (XPRS_TYPE_INT).</param>
   * <returns>
   *  Array to hold column type entries returned (XPRS_TYPE_STRING[]).</returns>
   */
  public char[] GetColType(int first, int last)
  {
    // An empty or reversed range returns an empty array without calling the native side. For
    // example, first 5 and last 4 yield a zero-length result.
    if(last < first) return new char[0];
    // The range is inclusive. For example, first 0 and last 9 allocate 10 entries, one per column.
    char[] p_coltype = new char[last-first+1];
    GetColType(p_coltype, first, last);
    return p_coltype;
  }/* GetColType */


  // qrow functions ///////////////////////////////////////////////////////////

  /**
   * <summary>Retrieves the specified quadratic matrix <c>Qo/2</c> coefficient for a constraint
   *  row.</summary>
   * <remarks>
   *  Only unique elements will be returned for <c>rowqcol1</c> and 
   *  <c>rowqcol2</c> specified, since the quadratic term is symmetric.</remarks>
   * <param name="row">Row number (XPRS_TYPE_INT).</param>
   * <param name="rowqcol1">
   *  First column index (XPRS_TYPE_INT).</param>
   * <param name="rowqcol2">
   *  Second column index (XPRS_TYPE_INT).</param>
   * <param name="p_rowqcoef">
   *  Coefficient for second degree term corresponding to: <c>rowqcol1*rowqcol2</c>
   *  (XPRS_TYPE_DOUBLE).</param>
   */
  public void GetQRowCoeff
    (int row, int rowqcol1, int rowqcol2, out double p_rowqcoef)
  {
    CheckNullObject();
    try
    {
      int p_row = row;
      int p_rowqcol1 = rowqcol1;
      int p_rowqcol2 = rowqcol2;
      double p_p_rowqcoef;
      // Scalars only, so the plain entry point is used. Because the quadratic term is symmetric,
      // swapping rowqcol1 and rowqcol2 addresses the same coefficient.
      int __rc__ = DLLImports.XPRSgetqrowcoeff(objPtr, p_row, p_rowqcol1, p_rowqcol2, out p_p_rowqcoef);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_rowqcoef = p_p_rowqcoef;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetQRowCoeff */

  /**
   * <summary>Retrieves the specified quadratic matrix <c>Qo/2</c> coefficient for a constraint
   *  row.</summary>
   * <remarks>
   *  Only unique elements will be returned for <c>rowqcol1</c> and 
   *  <c>rowqcol2</c> specified, since the quadratic term is symmetric.</remarks>
   * <param name="row">Row number (XPRS_TYPE_INT).</param>
   * <param name="rowqcol1">
   *  First column index (XPRS_TYPE_INT).</param>
   * <param name="rowqcol2">
   *  Second column index (XPRS_TYPE_INT).</param>
   * <returns>
   *  Coefficient for second degree term corresponding to: <c>rowqcol1*rowqcol2</c>
   *  (XPRS_TYPE_DOUBLE).</returns>
   */
  public double GetQRowCoeff
    (int row, int rowqcol1, int rowqcol2)
  {
    double p_rowqcoef;
    // Turns the out value into the return value.
    GetQRowCoeff(row, rowqcol1, rowqcol2, out p_rowqcoef);
    return p_rowqcoef;
  }/* GetQRowCoeff */


  /**
   * <summary>Retrieves the specified part of the <c>m X n</c> quadratic term coefficient of a
   *  constraint row in <c>Qy </c> part of the XPRESS matrix.</summary>
   * <remarks>
   *  The quadratic (constant) coefficient of the row, <c>rowqcol*rowqcol</c> will
   *  also be retrieved.</remarks>
   * <param name="row">Row number (XPRS_TYPE_INT).</param>
   * <param name="start">
   *  Starts index of rows in <c>colind</c> and <c>rowqcoef</c> (XPRS_TYPE_INT)
   *  with length last-first+1.</param>
   * <param name="colind">
   *  Column indices (XPRS_TYPE_INT).</param>
   * <param name="rowqcoef">
   *  Coefficient for second degree term corresponding to column in 
   *  <c>colind</c> (XPRS_TYPE_DOUBLE).</param>
   * <param name="maxcoefs">
   *  Size of <c>colind</c> and <c>rowqcoef</c> arrays (XPRS_TYPE_INT).</param>
   * <param name="p_ncoefs">
   *  Number of columns which make up the quadratic form (XPRS_TYPE_INT).</param>
   * <param name="first">
   *  First column index of quadratic coefficient matrix (XPRS_TYPE_INT).</param>
   * <param name="last">
   *  Last column index of quadratic coefficient matrix (XPRS_TYPE_INT).</param> 
   */
  public void GetQRowQMatrix
    (int row, int[] start, int[] colind, double[] rowqcoef,
     int maxcoefs, out int p_ncoefs, int first, int last)
  {
    CheckNullObject();
    try
    {
      int p_row = row;
      int[] p_start = start;
      int[] p_colind = colind;
      double[] p_rowqcoef = rowqcoef;
      int p_maxcoefs = maxcoefs;
      int p_p_ncoefs;
      int p_first = first;
      int p_last = last;
      // colind and rowqcoef receive at most maxcoefs entries, and start is laid out over the
      // first..last column range. p_ncoefs reports how many coefficients were written.
      int __rc__ = DLLImports.XPRSgetqrowqmatrix_witharraysizes(objPtr, p_row, p_start, p_start == null ? 0 : p_start.Length, p_colind, p_colind == null ? 0 : p_colind.Length, p_rowqcoef, p_rowqcoef == null ? 0 : p_rowqcoef.Length, p_maxcoefs, out p_p_ncoefs, p_first, p_last);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      start = p_start;
      colind = p_colind;
      rowqcoef = p_rowqcoef;
      p_ncoefs = p_p_ncoefs;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetQRowQMatrix */

  /**
   * <summary>Retrieves the specified part of the <c>m X n</c> quadratic term coefficient of a
   *  constraint row in <c>Qy </c> part of the XPRESS matrix.</summary>
   * <remarks>
   *  The quadratic (constant) coefficient of the row, <c>rowqcol*rowqcol</c> will
   *  also be retrieved.</remarks>
   * <param name="row">Row number (XPRS_TYPE_INT).</param>
   * <param name="start">
   *  Starts index of rows in <c>colind</c> and <c>rowqcoef</c> (XPRS_TYPE_INT)
   *  with length last-first+1.</param>
   * <param name="colind">
   *  Column indices (XPRS_TYPE_INT).</param>
   * <param name="rowqcoef">
   *  Coefficient for second degree term corresponding to column in 
   *  <c>colind</c> (XPRS_TYPE_DOUBLE).</param>
   * <param name="maxcoefs">
   *  Size of <c>colind</c> and <c>rowqcoef</c> arrays (XPRS_TYPE_INT).</param>
   * <param name="first">
   *  First column index of quadratic coefficient matrix (XPRS_TYPE_INT).</param>
   * <param name="last">
   *  Last column index of quadratic coefficient matrix (XPRS_TYPE_INT).</param> 
   * <returns>
   *  Number of columns which make up the quadratic form (XPRS_TYPE_INT).</returns>
   */
  public int GetQRowQMatrix
    (int row, int[] start, int[] colind, double[] rowqcoef,
     int maxcoefs, int first, int last)
  {
    int p_ncoefs;
    // Turns the out count into the return value.
    GetQRowQMatrix(
      row, start, colind, rowqcoef,
      maxcoefs, out p_ncoefs, first, last);
    return p_ncoefs;
  }/* GetQRowQMatrix */


  /**
   * <summary>Retrieves the specified part of the <c>m X n</c> quadratic term coefficient of a
   *  constraint row in <c>Qy </c> part of the XPRESS matrix.</summary>
   * <remarks>
   *  The quadratic (constant) coefficient of the row, <c>rowqcol*rowqcol</c> will
   *  also be retrieved.</remarks>
   * <param name="row">Row number (XPRS_TYPE_INT).</param>
   * <param name="p_ncoefs">
   *  Number of columns which make up the quadratic form (XPRS_TYPE_INT).</param>
   * <param name="rowqcol1">
   *  Column index part of the XPRESS matrix (XPRS_TYPE_INT).</param>
   * <param name="rowqcol2">
   *  Column index part of the XPRESS matrix (XPRS_TYPE_INT).</param>
   * <param name="rowqcoef">
   *  Coefficient for second degree term corresponding to column in 
   *  <c>colind</c> (XPRS_TYPE_DOUBLE).</param>
   */
  public void GetQRowQMatrixTriplets
    (int row, out int p_ncoefs, int[] rowqcol1, int[] rowqcol2, double[] rowqcoef)
  {
    CheckNullObject();
    try
    {
      int p_row = row;
      int p_p_ncoefs;
      int[] p_rowqcol1 = rowqcol1;
      int[] p_rowqcol2 = rowqcol2;
      double[] p_rowqcoef = rowqcoef;
      // The three triplet arrays are parallel, and entry i of each describes one coefficient. All
      // three should have room for the row's full coefficient count, which comes back in p_ncoefs.
      int __rc__ = DLLImports.XPRSgetqrowqmatrixtriplets_witharraysizes(objPtr, p_row, out p_p_ncoefs, p_rowqcol1, p_rowqcol1 == null ? 0 : p_rowqcol1.Length, p_rowqcol2, p_rowqcol2 == null ? 0 : p_rowqcol2.Length, p_rowqcoef, p_rowqcoef == null ? 0 : p_rowqcoef.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_ncoefs = p_p_ncoefs;
      rowqcol1 = p_rowqcol1;
      rowqcol2 = p_rowqcol2;
      rowqcoef = p_rowqcoef;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetQRowQMatrixTriplets */

  /**
   * <summary>Retrieves the specified part of the <c>m X n</c> quadratic term coefficient of a
   *  constraint row in <c>Qy </c> part of the XPRESS matrix.</summary>
   * <remarks>
   *  The quadratic (constant) coefficient of the row, <c>rowqcol*rowqcol</c> will
   *  also be retrieved.</remarks>
   * <param name="row">Row number (XPRS_TYPE_INT).</param>
   * <param name="rowqcol1">
   *  Column index part of the XPRESS matrix (XPRS_TYPE_INT).</param>
   * <param name="rowqcol2">
   *  Column index part of the XPRESS matrix (XPRS_TYPE_INT).</param>
   * <param name="rowqcoef">
   *  Coefficient for second degree term corresponding to column in 
   *  <c>colind</c> (XPRS_TYPE_DOUBLE).</param>
   * <returns>
   *  Number of columns which make up the quadratic form (XPRS_TYPE_INT).</returns>
   */
  public int GetQRowQMatrixTriplets
    (int row, int[] rowqcol1, int[] rowqcol2, double[] rowqcoef)
  {
    int p_ncoefs;
    // Turns the out count into the return value.
    GetQRowQMatrixTriplets(
      row, out p_ncoefs, rowqcol1, rowqcol2, rowqcoef);
    return p_ncoefs;
  }/* GetQRowQMatrixTriplets */


  /**
   * <summary>Changes specified coefficient of the quadratic matrix <c>Qo/2</c> of the row.</summary>
   * <param name="row">Row number (XPRS_TYPE_INT).</param>
   * <param name="rowqcol1">
   *  First column index (XPRS_TYPE_INT).</param>
   * <param name="rowqcol2">
   *  Second column index (XPRS_TYPE_INT).</param>
   * <param name="rowqcoef">
   *  New coefficient for quadratic term corresponding to: 
   *  <c>rowqcol1*rowqcol2</c>.</param>
   */
  public void ChgQRowCoeff
    (int row, int rowqcol1, int rowqcol2, double rowqcoef)
  {
    CheckNullObject();
    try
    {
      int p_row = row;
      int p_rowqcol1 = rowqcol1;
      int p_rowqcol2 = rowqcol2;
      double p_rowqcoef = rowqcoef;
      // Scalars only, so the plain entry point is used. The new value replaces the coefficient for
      // the pair rowqcol1 and rowqcol2.
      int __rc__ = DLLImports.XPRSchgqrowcoeff(objPtr, p_row, p_rowqcol1, p_rowqcol2, p_rowqcoef);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* ChgQRowCoeff */


  /**
   * <summary>Retrieves a list of indices of rows in the problem which have a quadratic
   *  component defined.</summary>
   * <param name="p_nrows">
   *  Number of rows with a quadratic matrix defined (XPRS_TYPE_INT).</param>        
   * <param name="rowind">
   *  Array of row indices (XPRS_TYPE_INT).</param>
   */
  public void GetQRows(out int p_nrows, int[] rowind)
  {
    CheckNullObject();
    try
    {
      int p_p_nrows;
      int[] p_rowind = rowind;
      // rowind is filled in place, and p_nrows tells how many of its entries are valid.
      int __rc__ = DLLImports.XPRSgetqrows_witharraysizes(objPtr, out p_p_nrows, p_rowind, p_rowind == null ? 0 : p_rowind.Length);
      ConsumeCBException();
      if(__rc__ != 0) throw XPRSException.FromRetCode(this, __rc__);
      p_nrows = p_p_nrows;
      rowind = p_rowind;
    }
    finally
    {
      System.GC.KeepAlive(this);
    }
  }/* GetQRows */

  /**
   * <summary>Retrieves a list of indices of rows in the problem which have a quadratic
   *  component defined.</summary>
   * <param name="rowind">
   *  Array of row indices (XPRS_TYPE_INT).</param>
   * <returns>
   *  Number of rows with a quadratic matrix defined (XPRS_TYPE_INT).</returns>
   */
  public int GetQRows(int[] rowind)
  {
    int p_nrows;
    // Turns the out count into the return value.
    GetQRows(out p_nrows, rowind);
    return p_nrows;
  }/* GetQRows */

  }
}
