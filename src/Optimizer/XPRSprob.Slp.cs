/*
 * Wraps the solver library's native Slp and Nlp routines as instance methods on XPRSprob, each
 * forwarding to a DLLImports entry point with the problem handle objPtr. Each wrapper that calls
 * DLLImports follows the same sequence: CheckNullObject before the try, copy the arguments into
 * locals, call the native function with each array followed by its length (0 for null), run
 * ConsumeCBException, throw XPRSException.FromRetCode on a nonzero return, copy out and ref
 * results back, and call GC.KeepAlive(this) in the finally block. Out and ref values reach the
 * caller only after a zero return code, so a failed call leaves ref arguments as they were. Short
 * overloads put one item into one-element arrays with count 1 and delegate to the array form, and
 * the single-value getters return what the out form produced.
 */
using System;
using System.Security;
using System.Text;

namespace Optimizer
{
  public partial class XPRSprob : XPRSobject, System.ICloneable
  {
    /// <summary>
    /// Reads the coefficient at (row, col) as a constant factor plus a token formula held in the
    /// caller's type and value arrays. parsed is forwarded unchanged, maxtypes is sent as its own
    /// argument apart from the array lengths, and p_ntypes and p_factor are assigned from the
    /// native results only after a zero return code.
    /// </summary>
    public void SlpGetCoefFormula(int row, int col, out double p_factor, int parsed, int maxtypes, out int p_ntypes, int[] type, double[] value)
  {
    // Runs before the try block, so if it throws, no native call is made and the finally block
    // with GC.KeepAlive is never entered.
    CheckNullObject();
    int in_row;
    int in_col;
    double out_p_factor;
    int in_parsed;
    int in_maxtypes;
    int out_p_ntypes;
    // Start as null because they are assigned inside the try block; the null checks in the call
    // map a null array to a capacity of 0.
    int[] inout_type = null;
    double[] inout_value = null;
    try
    {
    in_row = row;
    in_col = col;
    in_parsed = parsed;
    in_maxtypes = maxtypes;
    inout_type = type;
    inout_value = value;

    // Each array is followed by its length so the native side knows the buffer size. For example,
    // a type array of 10 entries with value set to null sends capacities 10 and 0, whatever
    // maxtypes says; managed code compares neither length with maxtypes.
    int __retval = DLLImports.XPRSslpgetcoefformula_witharraysizes(objPtr, in_row, in_col, out out_p_factor, in_parsed, in_maxtypes, out out_p_ntypes, inout_type, (inout_type == null ? 0 : inout_type.Length), inout_value, (inout_value == null ? 0 : inout_value.Length));
    // Runs after the native call and before the return code is checked, so an exception it raises
    // takes precedence over the XPRSException for a nonzero code.
    ConsumeCBException();
    // Zero is the only value treated as success; any other value becomes an XPRSException built
    // from this problem and that code.
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    // Assigned only on success; on failure the method leaves by exception and the out values never
    // reach the caller.
    p_factor = out_p_factor;
    p_ntypes = out_p_ntypes;
    type = inout_type;
    value = inout_value;
  }
  finally
    {
    // Keeps this instance reachable until the native call has returned, so the garbage collector
    // cannot reclaim it while objPtr is still in use, whether the call succeeds or throws.
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Reports the coefficient count through p_ncoefs and forwards the caller's rowind and colind
    /// arrays with their lengths as capacities; passing both as null sends a capacity of 0 for
    /// each.
    /// </summary>
    public void SlpGetCoefs(out int p_ncoefs, int[] rowind, int[] colind)
  {
    CheckNullObject();
    int out_p_ncoefs;
    int[] inout_rowind = null;
    int[] inout_colind = null;
    try
    {
    inout_rowind = rowind;
    inout_colind = colind;

    // The two capacities are independent: rowind of length 4 with colind of length 3 sends 4 and
    // 3, and nothing here checks them against each other or against p_ncoefs.
    int __retval = DLLImports.XPRSslpgetcoefs_witharraysizes(objPtr, out out_p_ncoefs, inout_rowind, (inout_rowind == null ? 0 : inout_rowind.Length), inout_colind, (inout_colind == null ? 0 : inout_colind.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    // p_ncoefs is set only after a zero return code, from the value the native call wrote into the
    // local.
    p_ncoefs = out_p_ncoefs;
    rowind = inout_rowind;
    colind = inout_colind;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Loads ncoefs coefficients in one call, each with a row index, column index and constant
    /// factor, plus token formula data in formulastart, type and coef; parsed is forwarded
    /// unchanged. No array length is checked against ncoefs in managed code, so any mismatch is
    /// left for the native side to detect and report through the return code.
    /// </summary>
    public void SlpLoadCoefs(int ncoefs, int[] rowind, int[] colind, double[] factor, int[] formulastart, int parsed, int[] type, double[] coef)
  {
    CheckNullObject();
    int in_ncoefs;
    int[] inout_rowind = null;
    int[] inout_colind = null;
    double[] inout_factor = null;
    int[] inout_formulastart = null;
    int in_parsed;
    int[] inout_type = null;
    double[] inout_coef = null;
    try
    {
    in_ncoefs = ncoefs;
    inout_rowind = rowind;
    inout_colind = colind;
    inout_factor = factor;
    inout_formulastart = formulastart;
    in_parsed = parsed;
    inout_type = type;
    inout_coef = coef;

    // Six arrays, each followed by its length, so the native call gets twelve array arguments
    // around ncoefs and parsed; a null array is sent with length 0.
    int __retval = DLLImports.XPRSslploadcoefs_witharraysizes(objPtr, in_ncoefs, inout_rowind, (inout_rowind == null ? 0 : inout_rowind.Length), inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_factor, (inout_factor == null ? 0 : inout_factor.Length), inout_formulastart, (inout_formulastart == null ? 0 : inout_formulastart.Length), in_parsed, inout_type, (inout_type == null ? 0 : inout_type.Length), inout_coef, (inout_coef == null ? 0 : inout_coef.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Forwards ncoefs together with the rowind and colind arrays and their lengths; nothing is
    /// copied back to the caller.
    /// </summary>
    public void SlpDelCoefs(int ncoefs, int[] rowind, int[] colind)
  {
    CheckNullObject();
    int in_ncoefs;
    int[] inout_rowind = null;
    int[] inout_colind = null;
    try
    {
    in_ncoefs = ncoefs;
    inout_rowind = rowind;
    inout_colind = colind;

    int __retval = DLLImports.XPRSslpdelcoefs_witharraysizes(objPtr, in_ncoefs, inout_rowind, (inout_rowind == null ? 0 : inout_rowind.Length), inout_colind, (inout_colind == null ? 0 : inout_colind.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Single-coefficient form: x is sent as the row index and value as the column index, so
    /// SlpDelCoefs(3, 7) calls SlpDelCoefs(1, {3}, {7}).
    /// </summary>
    public void SlpDelCoefs(int x, int value)
    {
      SlpDelCoefs(1, new int[] { x }, new int[] { value });
    }

        /// <summary>
        /// Marked obsolete with the error flag false, so callers get a compiler warning, not an
        /// error. maxbytes sets both the StringBuilder capacity and the byte limit forwarded to the
        /// native call.
        /// </summary>
        [Obsolete("Obsolete since version 42.00", false)]
    public void SlpGetCCoef(int row, int col, out double p_factor, out string formula, int maxbytes)
  {
    CheckNullObject();
    int in_row;
    int in_col;
    double out_p_factor;
    // Built before the try block, so a negative maxbytes makes the StringBuilder constructor throw
    // ArgumentOutOfRangeException before any native call is made.
    StringBuilder outbuff_formula = new StringBuilder(maxbytes);
    try
    {
    in_row = row;
    in_col = col;
    int in_maxbytes = maxbytes;

    // Sends the buffer's Capacity and maxbytes as two separate arguments; with maxbytes of 256 the
    // native call receives 256 for both.
    int __retval = DLLImports.XPRSslpgetccoef_witharraysizes(objPtr, in_row, in_col, out out_p_factor, outbuff_formula, (outbuff_formula == null ? 0 : outbuff_formula.Capacity), in_maxbytes);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_factor = out_p_factor;
    // The formula text is read out of the buffer only after a zero return code.
    formula = outbuff_formula.ToString();
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Same buffer handling as SlpGetCCoef, sent to a different native entry point, and it also
    /// returns p_nbytes as reported by the native call after success.
    /// </summary>
    public void SlpGetCoefStr(int row, int col, out double p_factor, out string formula, int maxbytes, out int p_nbytes)
  {
    CheckNullObject();
    int in_row;
    int in_col;
    double out_p_factor;
    StringBuilder outbuff_formula = new StringBuilder(maxbytes);
    int out_p_nbytes;
    try
    {
    in_row = row;
    in_col = col;
    int in_maxbytes = maxbytes;

    // Capacity and maxbytes again go in as two arguments, followed by the out slot for p_nbytes.
    int __retval = DLLImports.XPRSslpgetcoefstr_witharraysizes(objPtr, in_row, in_col, out out_p_factor, outbuff_formula, (outbuff_formula == null ? 0 : outbuff_formula.Capacity), in_maxbytes, out out_p_nbytes);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_factor = out_p_factor;
    formula = outbuff_formula.ToString();
    p_nbytes = out_p_nbytes;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Forwards nvars with the colind and rowind arrays and their lengths; the column array comes
    /// before the row array here, the reverse of SlpDelCoefs.
    /// </summary>
    public void SlpSetDetRow(int nvars, int[] colind, int[] rowind)
  {
    CheckNullObject();
    int in_nvars;
    int[] inout_colind = null;
    int[] inout_rowind = null;
    try
    {
    in_nvars = nvars;
    inout_colind = colind;
    inout_rowind = rowind;

    int __retval = DLLImports.XPRSslpsetdetrow_witharraysizes(objPtr, in_nvars, inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_rowind, (inout_rowind == null ? 0 : inout_rowind.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Single-entry form: x fills colind and value fills rowind, so SlpSetDetRow(4, 9) calls
    /// SlpSetDetRow(1, {4}, {9}).
    /// </summary>
    public void SlpSetDetRow(int x, int value)
    {
      SlpSetDetRow(1, new int[] { x }, new int[] { value });
    }

    /// <summary>
    /// Same argument layout as SlpLoadCoefs, with six arrays each followed by its length around
    /// ncoefs and parsed, sent to a different native entry point; the last token array is named
    /// value instead of coef.
    /// </summary>
    public void SlpAddCoefs(int ncoefs, int[] rowind, int[] colind, double[] factor, int[] formulastart, int parsed, int[] type, double[] value)
  {
    CheckNullObject();
    int in_ncoefs;
    int[] inout_rowind = null;
    int[] inout_colind = null;
    double[] inout_factor = null;
    int[] inout_formulastart = null;
    int in_parsed;
    int[] inout_type = null;
    double[] inout_value = null;
    try
    {
    in_ncoefs = ncoefs;
    inout_rowind = rowind;
    inout_colind = colind;
    inout_factor = factor;
    inout_formulastart = formulastart;
    in_parsed = parsed;
    inout_type = type;
    inout_value = value;

    int __retval = DLLImports.XPRSslpaddcoefs_witharraysizes(objPtr, in_ncoefs, inout_rowind, (inout_rowind == null ? 0 : inout_rowind.Length), inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_factor, (inout_factor == null ? 0 : inout_factor.Length), inout_formulastart, (inout_formulastart == null ? 0 : inout_formulastart.Length), in_parsed, inout_type, (inout_type == null ? 0 : inout_type.Length), inout_value, (inout_value == null ? 0 : inout_value.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only. The formula is passed as a string and factor by reference,
        /// so the native call may update factor, and the new value is written back only on success.
        /// </summary>
        [Obsolete("Obsolete since version 42.00", false)]
    public void SlpChgCCoef(int row, int col, ref double factor, string formula)
  {
    CheckNullObject();
    try
    {
    int in_row = row;
    int in_col = col;
    double inout_factor = factor;
    string in_formula = formula;

    // No array-size arguments appear because no array is passed; only scalars, the ref factor and
    // the string.
    int __retval = DLLImports.XPRSslpchgccoef(objPtr, in_row, in_col, ref inout_factor, in_formula);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    // Skipped when the call fails, so the caller's factor keeps the value it had before the call.
    factor = inout_factor;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Same ref-factor and string pattern as SlpChgCCoef, but not marked obsolete and sent to a
    /// different native entry point.
    /// </summary>
    public void SlpChgCoefStr(int row, int col, ref double factor, string formula)
  {
    CheckNullObject();
    try
    {
    int in_row = row;
    int in_col = col;
    double inout_factor = factor;
    string in_formula = formula;

    int __retval = DLLImports.XPRSslpchgcoefstr(objPtr, in_row, in_col, ref inout_factor, in_formula);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    factor = inout_factor;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Token-array form of changing one coefficient: parsed is forwarded, type and value are sent
    /// with their lengths, and factor goes by reference and is copied back only after a zero return
    /// code.
    /// </summary>
    public void SlpChgCoef(int row, int col, ref double factor, int parsed, int[] type, double[] value)
  {
    CheckNullObject();
    int in_row;
    int in_col;
    double inout_factor;
    int in_parsed;
    int[] inout_type = null;
    double[] inout_value = null;
    try
    {
    in_row = row;
    in_col = col;
    inout_factor = factor;
    in_parsed = parsed;
    inout_type = type;
    inout_value = value;

    int __retval = DLLImports.XPRSslpchgcoef_witharraysizes(objPtr, in_row, in_col, ref inout_factor, in_parsed, inout_type, (inout_type == null ? 0 : inout_type.Length), inout_value, (inout_value == null ? 0 : inout_value.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    factor = inout_factor;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Passes only objPtr; with no inputs or outputs, the wrapper only turns a nonzero return code
    /// into an exception.
    /// </summary>
    public void SlpCascadeSol()
  {
    CheckNullObject();
    try
    {

    int __retval = DLLImports.XPRSslpcascade( objPtr);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Another call that passes only objPtr; its effect happens entirely on the native side.
    /// </summary>
    public void SlpCascadeOrder()
  {
    CheckNullObject();
    try
    {

    int __retval = DLLImports.XPRSslpcascadeorder( objPtr);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// status goes by reference, so the native call can read and overwrite it; the caller sees the
    /// new value only on success and keeps the old one on failure.
    /// </summary>
    public void SlpChgRowStatus(int row, ref int status)
  {
    CheckNullObject();
    try
    {
    int in_row = row;
    int inout_status = status;

    int __retval = DLLImports.XPRSslpchgrowstatus(objPtr, in_row, ref inout_status);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    status = inout_status;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Same ref pattern as SlpChgRowStatus, applied to a double weight.
    /// </summary>
    public void SlpChgRowWt(int row, ref double weight)
  {
    CheckNullObject();
    try
    {
    int in_row = row;
    double inout_weight = weight;

    int __retval = DLLImports.XPRSslpchgrowwt(objPtr, in_row, ref inout_weight);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    weight = inout_weight;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Forwards nvars with three parallel arrays, varind, deltatypes and values, each followed by
    /// its length; managed code does not check that any length matches nvars.
    /// </summary>
    public void SlpChgDeltaType(int nvars, int[] varind, int[] deltatypes, double[] values)
  {
    CheckNullObject();
    int in_nvars;
    int[] inout_varind = null;
    int[] inout_deltatypes = null;
    double[] inout_values = null;
    try
    {
    in_nvars = nvars;
    inout_varind = varind;
    inout_deltatypes = deltatypes;
    inout_values = values;

    int __retval = DLLImports.XPRSslpchgdeltatype_witharraysizes(objPtr, in_nvars, inout_varind, (inout_varind == null ? 0 : inout_varind.Length), inout_deltatypes, (inout_deltatypes == null ? 0 : inout_deltatypes.Length), inout_values, (inout_values == null ? 0 : inout_values.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Passes only scalars for one column and its limit; nothing is copied back.
    /// </summary>
    public void SlpChgCascadeNLimit(int col, int limit)
  {
    CheckNullObject();
    try
    {
    int in_col = col;
    int in_limit = limit;

    int __retval = DLLImports.XPRSslpchgcascadenlimit(objPtr, in_col, in_limit);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Passes only objPtr; any failure surfaces as an XPRSException built from the return code.
    /// </summary>
    public void SlpConstruct()
  {
    CheckNullObject();
    try
    {

    int __retval = DLLImports.XPRSslpconstruct( objPtr);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Queries the status of one row; p_status is assigned from the native result only after a zero
    /// return code.
    /// </summary>
    public void SlpGetRowStatus(int row, out int p_status)
  {
    CheckNullObject();
    try
    {
    int in_row = row;
    int out_p_status;

    int __retval = DLLImports.XPRSslpgetrowstatus(objPtr, in_row, out out_p_status);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_status = out_p_status;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Returns the out value directly. Any XPRSException from the full form propagates unchanged,
    /// so a default value is never returned on failure.
    /// </summary>
    public int SlpGetRowStatus(int row)
    {
      int _dummy_out;
      SlpGetRowStatus(row, out _dummy_out);
      return _dummy_out;
    }

    /// <summary>
    /// Same out pattern as SlpGetRowStatus, for a double weight.
    /// </summary>
    public void SlpGetRowWT(int row, out double p_weight)
  {
    CheckNullObject();
    try
    {
    int in_row = row;
    double out_p_weight;

    int __retval = DLLImports.XPRSslpgetrowwt(objPtr, in_row, out out_p_weight);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_weight = out_p_weight;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Returning form of SlpGetRowWT; a failure propagates as an exception, not a default weight.
    /// </summary>
    public double SlpGetRowWT(int row)
    {
      double _dummy_out;
      SlpGetRowWT(row, out _dummy_out);
      return _dummy_out;
    }

    /// <summary>
    /// Asks the native side for the value of the coefficient at (row, col) and hands it back
    /// through p_value after success.
    /// </summary>
    public void SlpEvaluateCoef(int row, int col, out double p_value)
  {
    CheckNullObject();
    try
    {
    int in_row = row;
    int in_col = col;
    double out_p_value;

    int __retval = DLLImports.XPRSslpevaluatecoef(objPtr, in_row, in_col, out out_p_value);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_value = out_p_value;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Returning form of SlpEvaluateCoef; exceptions from the full form pass through unchanged.
    /// </summary>
    public double SlpEvaluateCoef(int row, int col)
    {
      double _dummy_out;
      SlpEvaluateCoef(row, col, out _dummy_out);
      return _dummy_out;
    }

    /// <summary>
    /// Passes only objPtr; the wrapper adds only error conversion and keep-alive around it.
    /// </summary>
    public void SlpReInitialize()
  {
    CheckNullObject();
    try
    {

    int __retval = DLLImports.XPRSslpreinitialize( objPtr);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Passes only objPtr, to a different native entry point than SlpConstruct.
    /// </summary>
    public void SlpUnConstruct()
  {
    CheckNullObject();
    try
    {

    int __retval = DLLImports.XPRSslpunconstruct( objPtr);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Passes only objPtr; no linearization data crosses the managed boundary here.
    /// </summary>
    public void SlpUpdateLinearization()
  {
    CheckNullObject();
    try
    {

    int __retval = DLLImports.XPRSslpupdatelinearization( objPtr);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// p_status is both input and output; the updated value reaches the caller only when the call
    /// returns zero.
    /// </summary>
    public void SlpFixPenalties(ref int p_status)
  {
    CheckNullObject();
    try
    {
    int inout_p_status = p_status;

    int __retval = DLLImports.XPRSslpfixpenalties(objPtr, ref inout_p_status);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_status = inout_p_status;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Passes only objPtr to the native entry point.
    /// </summary>
    public void NlpPostsolveProb()
  {
    CheckNullObject();
    try
    {

    int __retval = DLLImports.XPRSnlppostsolve( objPtr);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Forwards solution and slack with their lengths. With a solution of 5 entries and a slack of
    /// 3, capacities 5 and 3 are sent, and no managed check compares them.
    /// </summary>
    public void NlpCalcSlacks(double[] solution, double[] slack)
  {
    CheckNullObject();
    double[] inout_solution = null;
    double[] inout_slack = null;
    try
    {
    inout_solution = solution;
    inout_slack = slack;

    int __retval = DLLImports.XPRSnlpcalcslacks_witharraysizes(objPtr, inout_solution, (inout_solution == null ? 0 : inout_solution.Length), inout_slack, (inout_slack == null ? 0 : inout_slack.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    slack = inout_slack;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Forwards ncols with colind and initial, each followed by its length.
    /// </summary>
    public void SlpSetInitStepBounds(int ncols, int[] colind, double[] initial)
  {
    CheckNullObject();
    int in_ncols;
    int[] inout_colind = null;
    double[] inout_initial = null;
    try
    {
    in_ncols = ncols;
    inout_colind = colind;
    inout_initial = initial;

    int __retval = DLLImports.XPRSslpsetinitstepbounds_witharraysizes(objPtr, in_ncols, inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_initial, (inout_initial == null ? 0 : inout_initial.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

    /// <summary>
    /// Single-entry form: x becomes the column index and value the initial amount, so
    /// SlpSetInitStepBounds(2, 0.5) calls SlpSetInitStepBounds(1, {2}, {0.5}).
    /// </summary>
    public void SlpSetInitStepBounds(int x, double value)
    {
      SlpSetInitStepBounds(1, new int[] { x }, new double[] { value });
    }

      /// <summary>
      /// Internal token-array form: parsed is forwarded and type and value are sent with their
      /// lengths; callers outside the assembly use the public two-argument overload below.
      /// </summary>
      internal void NlpChgObjFormula(int parsed, int[] type, double[] value)
  {
    CheckNullObject();
    int in_parsed;
    int[] inout_type = null;
    double[] inout_value = null;
    try
    {
    in_parsed = parsed;
    inout_type = type;
    inout_value = value;

    int __retval = DLLImports.XPRSnlpchgobjformula_witharraysizes(objPtr, in_parsed, inout_type, (inout_type == null ? 0 : inout_type.Length), inout_value, (inout_value == null ? 0 : inout_value.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// Public single-token form: parsed is fixed at 1, and x and value become one-element type
      /// and value arrays, so NlpChgObjFormula(5, 2.0) sends type {5} and value {2.0}.
      /// </summary>
      public void NlpChgObjFormula(int x, double value)
    {
      NlpChgObjFormula(1, new int[] { x }, new double[] { value });
    }

      /// <summary>
      /// Reads the objective's token formula into the caller's type and value arrays. maxtypes is
      /// forwarded apart from the array lengths, and p_ntypes is assigned from the native result
      /// after success.
      /// </summary>
      internal void NlpGetObjFormula(int parsed, int maxtypes, out int p_ntypes, int[] type, double[] value)
  {
    CheckNullObject();
    int in_parsed;
    int in_maxtypes;
    int out_p_ntypes;
    int[] inout_type = null;
    double[] inout_value = null;
    try
    {
    in_parsed = parsed;
    in_maxtypes = maxtypes;
    inout_type = type;
    inout_value = value;

    int __retval = DLLImports.XPRSnlpgetobjformula_witharraysizes(objPtr, in_parsed, in_maxtypes, out out_p_ntypes, inout_type, (inout_type == null ? 0 : inout_type.Length), inout_value, (inout_value == null ? 0 : inout_value.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_ntypes = out_p_ntypes;
    type = inout_type;
    value = inout_value;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// String form of the objective formula: maxbytes sets the buffer capacity and is also
      /// forwarded as the limit, and p_nbytes comes back from the native call.
      /// </summary>
      internal void NlpGetObjFormulaStr(out string formula, int maxbytes, out int p_nbytes)
  {
    CheckNullObject();
    StringBuilder outbuff_formula = new StringBuilder(maxbytes);
    int out_p_nbytes;
    try
    {
    int in_maxbytes = maxbytes;

    int __retval = DLLImports.XPRSnlpgetobjformulastr_witharraysizes(objPtr, outbuff_formula, (outbuff_formula == null ? 0 : outbuff_formula.Capacity), in_maxbytes, out out_p_nbytes);
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    formula = outbuff_formula.ToString();
    p_nbytes = out_p_nbytes;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only. Forwards ndfs with the colind, rowind and value arrays,
        /// each followed by its length.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpLoadDfs(int ndfs, int[] colind, int[] rowind, double[] value)
  {
    CheckNullObject();
    int in_ndfs;
    int[] inout_colind = null;
    int[] inout_rowind = null;
    double[] inout_value = null;
    try
    {
    in_ndfs = ndfs;
    inout_colind = colind;
    inout_rowind = rowind;
    inout_value = value;

    int __retval = DLLImports.XPRSslploaddfs_witharraysizes(objPtr, in_ndfs, inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_rowind, (inout_rowind == null ? 0 : inout_rowind.Length), inout_value, (inout_value == null ? 0 : inout_value.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// Gets data for one tolset index: p_status goes by reference and is updated on success, and
      /// tols is the caller's buffer, sent with its length as its capacity.
      /// </summary>
      internal void SlpGetTolSets(int tolset, ref int p_status, double[] tols)
  {
    CheckNullObject();
    int in_tolset;
    int inout_p_status;
    double[] inout_tols = null;
    try
    {
    in_tolset = tolset;
    inout_p_status = p_status;
    inout_tols = tols;

    int __retval = DLLImports.XPRSslpgettolset_witharraysizes(objPtr, in_tolset, ref inout_p_status, inout_tols, (inout_tols == null ? 0 : inout_tols.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_status = inout_p_status;
    tols = inout_tols;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only; forwards ntolsets and the tols array with its length as a
        /// separate argument.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpLoadTolSets(int ntolsets, double[] tols)
  {
    CheckNullObject();
    int in_ntolsets;
    double[] inout_tols = null;
    try
    {
    in_ntolsets = ntolsets;
    inout_tols = tols;

    int __retval = DLLImports.XPRSslploadtolsets_witharraysizes(objPtr, in_ntolsets, inout_tols, (inout_tols == null ? 0 : inout_tols.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// Sends four caller-owned buffers, x, slack, duals and djs, each with its own length. A null
      /// buffer sends length 0, and the lengths are not compared with each other here.
      /// </summary>
      internal void NlpGetSlpsol(double[] x, double[] slack, double[] duals, double[] djs)
  {
    CheckNullObject();
    double[] inout_x = null;
    double[] inout_slack = null;
    double[] inout_duals = null;
    double[] inout_djs = null;
    try
    {
    inout_x = x;
    inout_slack = slack;
    inout_duals = duals;
    inout_djs = djs;

    int __retval = DLLImports.XPRSnlpgetslpsol_witharraysizes(objPtr, inout_x, (inout_x == null ? 0 : inout_x.Length), inout_slack, (inout_slack == null ? 0 : inout_slack.Length), inout_duals, (inout_duals == null ? 0 : inout_duals.Length), inout_djs, (inout_djs == null ? 0 : inout_djs.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    x = inout_x;
    slack = inout_slack;
    duals = inout_duals;
    djs = inout_djs;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// Uses a fixed buffer of 1024 characters, so 1024 is the size sent to the native side
      /// whatever the attribute is.
      /// </summary>
      internal void NlpGetStrAttrib(int attrib, out string value)
  {
    CheckNullObject();
    int in_attrib;
    StringBuilder outbuff_value = new StringBuilder(1024);
    try
    {
    in_attrib = attrib;

    int __retval = DLLImports.XPRSnlpgetstrattrib_witharraysizes(objPtr, in_attrib, outbuff_value, (outbuff_value == null ? 0 : outbuff_value.Capacity));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    value = outbuff_value.ToString();
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// Same fixed 1024-character buffer as NlpGetStrAttrib, keyed by a control id instead of an
      /// attribute id.
      /// </summary>
      internal void NlpGetStrControl(int control, out string value)
  {
    CheckNullObject();
    int in_control;
    StringBuilder outbuff_value = new StringBuilder(1024);
    try
    {
    in_control = control;

    int __retval = DLLImports.XPRSnlpgetstrcontrol_witharraysizes(objPtr, in_control, outbuff_value, (outbuff_value == null ? 0 : outbuff_value.Capacity));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    value = outbuff_value.ToString();
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// p_code goes by reference and the message comes back in a 256-character buffer; both reach
      /// the caller only after a zero return code.
      /// </summary>
      internal void NlpGetLastError(ref int p_code, out string msg)
  {
    CheckNullObject();
    int inout_p_code;
    StringBuilder outbuff_msg = new StringBuilder(256);
    try
    {
    inout_p_code = p_code;

    int __retval = DLLImports.XPRSnlpgetlasterror_witharraysizes(objPtr, ref inout_p_code, outbuff_msg, (outbuff_msg == null ? 0 : outbuff_msg.Capacity));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    p_code = inout_p_code;
    msg = outbuff_msg.ToString();
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only. status is updated by reference on success; tols is sent
        /// with its length, and of the two only status is copied back.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpChgTolSet(int tolset, ref int status, double[] tols)
  {
    CheckNullObject();
    int in_tolset;
    int inout_status;
    double[] inout_tols = null;
    try
    {
    in_tolset = tolset;
    inout_status = status;
    inout_tols = tols;

    int __retval = DLLImports.XPRSslpchgtolset_witharraysizes(objPtr, in_tolset, ref inout_status, inout_tols, (inout_tols == null ? 0 : inout_tols.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    status = inout_status;
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only; forwards ntol and the tol array with its length, and
        /// copies nothing back.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpAddTolSets(int ntol, double[] tol)
  {
    CheckNullObject();
    int in_ntol;
    double[] inout_tol = null;
    try
    {
    in_ntol = ntol;
    inout_tol = tol;

    int __retval = DLLImports.XPRSslpaddtolsets_witharraysizes(objPtr, in_ntol, inout_tol, (inout_tol == null ? 0 : inout_tol.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only; same three-array layout as SlpLoadDfs, sent to a different
        /// native entry point.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpAddDfs(int ndf, int[] colind, int[] rowind, double[] value)
  {
    CheckNullObject();
    int in_ndf;
    int[] inout_colind = null;
    int[] inout_rowind = null;
    double[] inout_value = null;
    try
    {
    in_ndf = ndf;
    inout_colind = colind;
    inout_rowind = rowind;
    inout_value = value;

    int __retval = DLLImports.XPRSslpadddfs_witharraysizes(objPtr, in_ndf, inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_rowind, (inout_rowind == null ? 0 : inout_rowind.Length), inout_value, (inout_value == null ? 0 : inout_value.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// Gets text for the item identified by type and value into a fixed 1024-character buffer,
      /// read out only on success.
      /// </summary>
      internal void NlpItemName(int type, double value, out string buffer)
  {
    CheckNullObject();
    int in_type;
    double in_value;
    StringBuilder outbuff_buffer = new StringBuilder(1024);
    try
    {
    in_type = type;
    in_value = value;

    int __retval = DLLImports.XPRSnlpitemname_witharraysizes(objPtr, in_type, in_value, outbuff_buffer, (outbuff_buffer == null ? 0 : outbuff_buffer.Capacity));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
    buffer = outbuff_buffer.ToString();
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only. Seven per-variable arrays follow nvars, each with its
        /// length; no managed check ties any of those lengths to nvars.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpAddVars(int nvars, int[] colind, int[] coltype, int[] detrow, int[] seqnum, int[] tolind, double[] initial, double[] stepbound)
  {
    CheckNullObject();
    int in_nvars;
    int[] inout_colind = null;
    int[] inout_coltype = null;
    int[] inout_detrow = null;
    int[] inout_seqnum = null;
    int[] inout_tolind = null;
    double[] inout_initial = null;
    double[] inout_stepbound = null;
    try
    {
    in_nvars = nvars;
    inout_colind = colind;
    inout_coltype = coltype;
    inout_detrow = detrow;
    inout_seqnum = seqnum;
    inout_tolind = tolind;
    inout_initial = initial;
    inout_stepbound = stepbound;

    int __retval = DLLImports.XPRSslpaddvars_witharraysizes(objPtr, in_nvars, inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_coltype, (inout_coltype == null ? 0 : inout_coltype.Length), inout_detrow, (inout_detrow == null ? 0 : inout_detrow.Length), inout_seqnum, (inout_seqnum == null ? 0 : inout_seqnum.Length), inout_tolind, (inout_tolind == null ? 0 : inout_tolind.Length), inout_initial, (inout_initial == null ? 0 : inout_initial.Length), inout_stepbound, (inout_stepbound == null ? 0 : inout_stepbound.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Same seven-array layout as SlpAddVars, with vartype in place of coltype, sent to a
        /// different native entry point.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpLoadVars(int nvars, int[] colind, int[] vartype, int[] detrow, int[] seqnum, int[] tolind, double[] initial, double[] stepbound)
  {
    CheckNullObject();
    int in_nvars;
    int[] inout_colind = null;
    int[] inout_vartype = null;
    int[] inout_detrow = null;
    int[] inout_seqnum = null;
    int[] inout_tolind = null;
    double[] inout_initial = null;
    double[] inout_stepbound = null;
    try
    {
    in_nvars = nvars;
    inout_colind = colind;
    inout_vartype = vartype;
    inout_detrow = detrow;
    inout_seqnum = seqnum;
    inout_tolind = tolind;
    inout_initial = initial;
    inout_stepbound = stepbound;

    int __retval = DLLImports.XPRSslploadvars_witharraysizes(objPtr, in_nvars, inout_colind, (inout_colind == null ? 0 : inout_colind.Length), inout_vartype, (inout_vartype == null ? 0 : inout_vartype.Length), inout_detrow, (inout_detrow == null ? 0 : inout_detrow.Length), inout_seqnum, (inout_seqnum == null ? 0 : inout_seqnum.Length), inout_tolind, (inout_tolind == null ? 0 : inout_tolind.Length), inout_initial, (inout_initial == null ? 0 : inout_initial.Length), inout_stepbound, (inout_stepbound == null ? 0 : inout_stepbound.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

        /// <summary>
        /// Obsolete with a warning only; forwards nvars and colind with its length.
        /// </summary>
        [Obsolete("Obsolete since version 44.00", false)]
      internal void SlpDelVars(int nvars, int[] colind)
  {
    CheckNullObject();
    int in_nvars;
    int[] inout_colind = null;
    try
    {
    in_nvars = nvars;
    inout_colind = colind;

    int __retval = DLLImports.XPRSslpdelvars_witharraysizes(objPtr, in_nvars, inout_colind, (inout_colind == null ? 0 : inout_colind.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }

      /// <summary>
      /// Passes nOutput, the scalar RetValue and the RetArray buffer with its length to the native
      /// side; nothing is copied back to the caller.
      /// </summary>
      internal void Nlp_Record_UF_Return(int nOutput, double RetValue, double[] RetArray)
  {
    CheckNullObject();
    int in_nOutput;
    double in_RetValue;
    double[] inout_RetArray = null;
    try
    {
    in_nOutput = nOutput;
    in_RetValue = RetValue;
    inout_RetArray = RetArray;

    int __retval = DLLImports.XPRSnlp_record_UF_return_witharraysizes(objPtr, in_nOutput, in_RetValue, inout_RetArray, (inout_RetArray == null ? 0 : inout_RetArray.Length));
    ConsumeCBException();
    if (__retval != 0)
    {
      throw XPRSException.FromRetCode(this, __retval);
    }
  }
  finally
    {
    GC.KeepAlive(this);
    }
  }
  }
}
