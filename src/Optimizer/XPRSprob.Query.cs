using System;
using System.IO;
using System.Security;

namespace Optimizer
{

// file-specific public methods of XPRSprob go here:

	public partial class XPRSprob
	{
    /// <summary>Sets the value of an integer-valued control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be modified</param>
    /// <param name="value">Value to be assigned to control</param>
    public void SetObjIntControl(int objidx, ObjControl control, long value)
    {
      // This sits outside the try, so a throw here never reaches the finally block. Nothing needs
      // keeping alive, because the native call has not started.
      CheckNullObject();
      try
      {
        // These casts are identity conversions; each value is passed on unchanged.
        int _objidx = (int)objidx;
        int _control = (int)control;
        // value is already long, so this cast changes nothing.
        long _value = (long)value;
        // The 64-bit setter is always used. An int value widens to long implicitly, so no 32-bit
        // set variant is needed.
        int _retval__ = DLLImports.XPRSsetobjintcontrol64(objPtr, _objidx, _control, _value);
        // This runs after the native call and before the return code is checked. If it throws,
        // that exception replaces the XPRSException below, even when the return code is nonzero.
        ConsumeCBException();
        if (_retval__ != 0)
        {
          // Reached only for a nonzero return code. Zero is the single success value accepted
          // here.
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        // Keeps this object reachable until the native call has returned. Without it, the runtime
        // may treat the object as dead once objPtr has been read, and any finalizer could release
        // the handle while the solver is still using it.
        GC.KeepAlive(this);
      }
    }

    /// <summary>Sets the value of a floating-point control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be modified</param>
    /// <param name="value">Value to be assigned to control</param>
    public void SetObjDblControl(int objidx, ObjControl control, double value)
    {
      CheckNullObject();
      try
      {
        int _objidx = (int)objidx;
        int _control = (int)control;
        double _value = (double)value;
        // The value is passed as is. objidx is 1-based, per the parameter docs.
        int _retval__ = DLLImports.XPRSsetobjdblcontrol(objPtr, _objidx, _control, _value);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the current value of an integer-valued control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be queried</param>
    /// <param name="p_value">Current value of control</param>
    public void GetObjIntControl(int objidx, ObjControl control, out int p_value)
    {
      CheckNullObject();
      try
      {
        int _objidx = (int)objidx;
        int _control = (int)control;
        int __p_value;
        // The result is copied to the out parameter only after a zero return code.
        int _retval__ = DLLImports.XPRSgetobjintcontrol(objPtr, _objidx, _control, out __p_value);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        // On a throw, this assignment is skipped and the caller's variable is never assigned.
        p_value = (int)__p_value;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns the current value of an integer-valued control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be queried</param>
    /// <returns>Current value of control</returns>
    public int GetObjIntControl(int objidx, ObjControl control)
    {
      int p_value;
      // An out int selects the 32-bit native query. A value outside the int range needs the long
      // form.
      GetObjIntControl(objidx, control, out p_value);
      return p_value;
    }

    /// <summary>Returns the current value of an integer-valued control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be queried</param>
    /// <param name="p_value">Current value of control</param>
    public void GetObjIntControl(int objidx, ObjControl control, out long p_value)
    {
      CheckNullObject();
      try
      {
        int _objidx = (int)objidx;
        int _control = (int)control;
        long __p_value;
        // The 64-bit query, used when the caller asks for a long result.
        int _retval__ = DLLImports.XPRSgetobjintcontrol64(objPtr, _objidx, _control, out __p_value);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        // Assigned only on success, so the compiler's definite-assignment rule holds for the
        // normal return path.
        p_value = (long)__p_value;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns the current value of an integer-valued control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be queried</param>
    /// <returns>Current value of control</returns>
    public long GetObjLongControl(int objidx, ObjControl control)
    {
      long p_value;
      // Passing an out long selects the 64-bit overload. The name GetObjLongControl exists because
      // return types alone cannot distinguish overloads.
      GetObjIntControl(objidx, control, out p_value);
      return p_value;
    }

    /// <summary>Returns the current value of a floating-point control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be queried</param>
    /// <param name="p_value">Current value of control</param>
    public void GetObjDblControl(int objidx, ObjControl control, out double p_value)
    {
      CheckNullObject();
      try
      {
        int _objidx = (int)objidx;
        int _control = (int)control;
        double __p_value;
        // The double result reaches the caller only after the return code check.
        int _retval__ = DLLImports.XPRSgetobjdblcontrol(objPtr, _objidx, _control, out __p_value);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_value = (double)__p_value;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns the current value of a floating-point control parameter for a single objective function.</summary>
    /// <param name="objidx">The number of the objective function, 1-based</param>
    /// <param name="control">Control parameter to be queried</param>
    /// <returns>Current value of control</returns>
    public double GetObjDblControl(int objidx, ObjControl control)
    {
      double p_value;
      // Forwards to the out double overload.
      GetObjDblControl(objidx, control, out p_value);
      return p_value;
    }

    /// <summary>Returns the current value of an integer-valued attribute value corresponding to a single objective function.</summary>
    /// <param name="solveidx">Index of the solve to query</param>
    /// <param name="attrib">Attribute to be queried</param>
    /// <param name="p_value">Current value of attrib</param>
    public void GetObjIntAttrib(int solveidx, int attrib, out int p_value)
    {
      CheckNullObject();
      try
      {
        int _solveidx = (int)solveidx;
        int _attrib = (int)attrib;
        int __p_value;
        // solveidx picks which solve's attribute to read. attrib is a raw int, not an enum.
        int _retval__ = DLLImports.XPRSgetobjintattrib(objPtr, _solveidx, _attrib, out __p_value);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_value = (int)__p_value;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns the current value of an integer-valued attribute value corresponding to a single objective function.</summary>
    /// <param name="solveidx">Index of the solve to query</param>
    /// <param name="attrib">Attribute to be queried</param>
    /// <returns>Current value of attrib</returns>
    public int GetObjIntAttrib(int solveidx, int attrib)
    {
      int p_value;
      // The out int argument routes this to the 32-bit attribute query.
      GetObjIntAttrib(solveidx, attrib, out p_value);
      return p_value;
    }

    /// <summary>Returns the current value of an integer-valued attribute value corresponding to a single objective function.</summary>
    /// <param name="solveidx">Index of the solve to query</param>
    /// <param name="attrib">Attribute to be queried</param>
    /// <param name="p_value">Current value of attrib</param>
    public void GetObjIntAttrib(int solveidx, int attrib, out long p_value)
    {
      CheckNullObject();
      try
      {
        int _solveidx = (int)solveidx;
        int _attrib = (int)attrib;
        long __p_value;
        // The 64-bit attribute query. It is otherwise identical to the int form above.
        int _retval__ = DLLImports.XPRSgetobjintattrib64(objPtr, _solveidx, _attrib, out __p_value);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_value = (long)__p_value;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns the current value of an integer-valued attribute value corresponding to a single objective function.</summary>
    /// <param name="solveidx">Index of the solve to query</param>
    /// <param name="attrib">Attribute to be queried</param>
    /// <returns>Current value of attrib</returns>
    public long GetObjLongAttrib(int solveidx, int attrib)
    {
      long p_value;
      // The out long argument routes this to the 64-bit attribute query.
      GetObjIntAttrib(solveidx, attrib, out p_value);
      return p_value;
    }

    /// <summary>Returns the current value of a floating-point attribute value corresponding to a single objective function.</summary>
    /// <param name="solveidx">Index of the solve to query</param>
    /// <param name="attrib">Attribute to be queried</param>
    /// <param name="p_value">Current value of attrib</param>
    public void GetObjDblAttrib(int solveidx, int attrib, out double p_value)
    {
      CheckNullObject();
      try
      {
        int _solveidx = (int)solveidx;
        int _attrib = (int)attrib;
        double __p_value;
        // The floating-point attribute read. The value is copied out only on success.
        int _retval__ = DLLImports.XPRSgetobjdblattrib(objPtr, _solveidx, _attrib, out __p_value);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_value = (double)__p_value;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns the current value of a floating-point attribute value corresponding to a single objective function.</summary>
    /// <param name="solveidx">Index of the solve to query</param>
    /// <param name="attrib">Attribute to be queried</param>
    /// <returns>Current value of attrib</returns>
    public double GetObjDblAttrib(int solveidx, int attrib)
    {
      double p_value;
      // Forwards to the out double overload.
      GetObjDblAttrib(solveidx, attrib, out p_value);
      return p_value;
    }

    /// <summary>Returns the objective quadratic term coefficient, relating to the named problem columns, of the original problem.</summary>
    /// <param name="objqcol1">Column index of the first variable involved in objective quadratic term, 0-based</param>
    /// <param name="objqcol2">Column index of the second variable involved in objective quadratic term, 0-based</param>
    /// <param name="p_objqcoef">Coefficient in the objective quadratic term relating the two reference columns</param>
    public void GetQObj(int objqcol1, int objqcol2, out double p_objqcoef)
    {
      CheckNullObject();
      try
      {
        int _objqcol1 = (int)objqcol1;
        int _objqcol2 = (int)objqcol2;
        double __p_objqcoef;
        // The column indices are 0-based. The coefficient is copied out only after success.
        int _retval__ = DLLImports.XPRSgetqobj(objPtr, _objqcol1, _objqcol2, out __p_objqcoef);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_objqcoef = (double)__p_objqcoef;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the objective quadratic term coefficient, relating to the named problem columns, of the original problem.</summary>
    /// <param name="objqcol1">Column index of the first variable involved in objective quadratic term, 0-based</param>
    /// <param name="objqcol2">Column index of the second variable involved in objective quadratic term, 0-based</param>
    /// <returns>Coefficient in the objective quadratic term relating the two reference columns</returns>
    public double GetQObj(int objqcol1, int objqcol2)
    {
      double p_objqcoef;
      // Returns the coefficient through the out overload, which throws on a nonzero code.
      GetQObj(objqcol1, objqcol2, out p_objqcoef);
      return p_objqcoef;
    }

    /// <summary>Returns the directive data of all the integer entities of a global problem available to set priority or preferred branching directions for MIP search.</summary>
    /// <param name="p_ndir">Number of integer entities having directive data associated with</param>
    /// <param name="indices">
    /// The zero-based column indices of the problem for which a directive exists in this array. Size of array can be queried with attribute XPRS_ENTITIES.
    /// </param>
    /// <param name="prios">
    /// The priority associated with each column given by indices, for column selection during MIP search, can be 0 (no priority), positive (highest priority first), negative (lowest priority first). Given problem size of n columns, it may contain n entries.
    /// </param>
    /// <param name="branchdirs">
    /// The preferred branching direction that must be tried first associated with each column given by indices, for branching variable selection during MIP search, can be 0 (according to standard selection criterion), -1 (down direction first), or 1 (up direction first). Given problem size of n columns, it may contain n entries.
    /// </param>
    /// <param name="uppseudo">
    /// The pseudo cost associated with each column given by indices for variable selection during MIP search to measure up down impact. May only contain non-zero entries for binary entities. Given problem size of n columns, it may contain n entries.
    /// </param>
    /// <param name="downpseudo">
    /// The pseudo cost associated with each column given by indices for variable selection during MIP search to measure down cost. May only contain non-zero entries for binary entities. Given problem size of n columns, it may contain n entries.
    /// </param>
    public void GetDirs(out int p_ndir, int[] indices, int[] prios, char[] branchdirs, double[] uppseudo, double[] downpseudo)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int _p_ndir;
        int[] _indices = null;
        int[] _prios = null;
        char[] _branchdirs = null;
        double[] _uppseudo = null;
        double[] _downpseudo = null;
        _indices = indices;
        _prios = prios;
        _branchdirs = branchdirs;
        _uppseudo = uppseudo;
        _downpseudo = downpseudo;
        // A null array is passed through as null with a size of 0. The wrapper never rejects null,
        // so any rule about which outputs may be omitted is enforced on the native side.
        _retval__ = DLLImports.XPRSgetdirs_witharraysizes(objPtr, out _p_ndir, _indices, (_indices == null) ? 0 : _indices.Length, _prios, (_prios == null) ? 0 : _prios.Length, _branchdirs, (_branchdirs == null) ? 0 : _branchdirs.Length, _uppseudo, (_uppseudo == null) ? 0 : _uppseudo.Length, _downpseudo, (_downpseudo == null) ? 0 : _downpseudo.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_ndir = (int)_p_ndir;
        indices = _indices;
        prios = _prios;
        branchdirs = _branchdirs;
        uppseudo = _uppseudo;
        downpseudo = _downpseudo;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns the directive data of all the integer entities of a global problem available to set priority or preferred branching directions for MIP search.</summary>
    /// <param name="indices">
    /// The zero-based column indices of the problem for which a directive exists in this array. Size of array can be queried with attribute XPRS_ENTITIES.
    /// </param>
    /// <param name="prios">
    /// The priority associated with each column given by indices, for column selection during MIP search, can be 0 (no priority), positive (highest priority first), negative (lowest priority first). Given problem size of n columns, it may contain n entries.
    /// </param>
    /// <param name="branchdirs">
    /// The preferred branching direction that must be tried first associated with each column given by indices, for branching variable selection during MIP search, can be 0 (according to standard selection criterion), -1 (down direction first), or 1 (up direction first). Given problem size of n columns, it may contain n entries.
    /// </param>
    /// <param name="uppseudo">
    /// The pseudo cost associated with each column given by indices for variable selection during MIP search to measure up down impact. May only contain non-zero entries for binary entities. Given problem size of n columns, it may contain n entries.
    /// </param>
    /// <param name="downpseudo">
    /// The pseudo cost associated with each column given by indices for variable selection during MIP search to measure down cost. May only contain non-zero entries for binary entities. Given problem size of n columns, it may contain n entries.
    /// </param>
    /// <returns>Number of integer entities having directive data associated with</returns>
    public int GetDirs(int[] indices, int[] prios, char[] branchdirs, double[] uppseudo, double[] downpseudo)
    {
      int p_ndir;
      // Forwards the caller's arrays and returns only the directive count.
      GetDirs(out p_ndir, indices, prios, branchdirs, uppseudo, downpseudo);
      return p_ndir;
    }

    /// <summary>Returns the directive data of all the integer entities of a global problem available to set priority or preferred branching directions for MIP search.</summary>
    /// <returns>Number of integer entities having directive data associated with</returns>
    public int GetDirs()
    {
      int p_ndir;
      // Null here means each directive array is skipped; no storage is allocated.
      int[] indices = null;
      int[] prios = null;
      char[] branchdirs = null;
      double[] uppseudo = null;
      double[] downpseudo = null;
      // Every output array is null, so only the count comes back. Use this to size the arrays
      // before calling the overload that fills them.
      GetDirs(out p_ndir, indices, prios, branchdirs, uppseudo, downpseudo);
      return p_ndir;
    }

    /// <summary>
    /// Returns the row and column scaling factors that are used internally by the optimizer to scale and equilibrate the original problem matrix before the initial optimization. Row scaling factors are returned in <code>rowscale</code> and column scaling factors in <code>colscale</code>.
    /// </summary>
    /// <param name="rowscale">Row scaling factors, 0-based</param>
    /// <param name="colscale">Column scaling factors, 0-based</param>
    public void GetScale(int[] rowscale, int[] colscale)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _rowscale = null;
        int[] _colscale = null;
        _rowscale = rowscale;
        _colscale = colscale;
        // Both scaling arrays are int[]. Either may be null, and then it is sent with size 0.
        _retval__ = DLLImports.XPRSgetscale_witharraysizes(objPtr, _rowscale, (_rowscale == null) ? 0 : _rowscale.Length, _colscale, (_colscale == null) ? 0 : _colscale.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        rowscale = _rowscale;
        colscale = _colscale;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the activity and allowable ranges for the constraints.</summary>
    /// <param name="_upact">Activity slack of &lt; or = inequalities, 0-based</param>
    /// <param name="_loact">Activity slack of greater-than inequalities, 0-based</param>
    /// <param name="_uup">Upper limit for activity slacks of equations, 0-based</param>
    /// <param name="_udn">Lower limit for activity slacks of equations, 0-based</param>
    internal void GetRowRange(double[] _upact, double[] _loact, double[] _uup, double[] _udn)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] __upact = null;
        double[] __loact = null;
        double[] __uup = null;
        double[] __udn = null;
        __upact = _upact;
        __loact = _loact;
        __uup = _uup;
        __udn = _udn;
        // Four output arrays, each sent with its own length. This member is internal, so only code
        // within the assembly calls it.
        _retval__ = DLLImports.XPRSgetrowrange_witharraysizes(objPtr, __upact, (__upact == null) ? 0 : __upact.Length, __loact, (__loact == null) ? 0 : __loact.Length, __uup, (__uup == null) ? 0 : __uup.Length, __udn, (__udn == null) ? 0 : __udn.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        _upact = __upact;
        _loact = __loact;
        _uup = __uup;
        _udn = __udn;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the activity and allowable ranges for the variables.</summary>
    /// <param name="_upact">Activity slack for capacitated columns, 0-based</param>
    /// <param name="_loact">Activity slack for floored columns, 0-based</param>
    /// <param name="_uup">Upper activity slack for critical columns (upact == 0), 0-based</param>
    /// <param name="_udn">Lower activity slack for critical columns (loact == 0), 0-based</param>
    /// <param name="_ucost">Upper reduced costs allowable range, 0-based</param>
    /// <param name="_lcost">Lower reduced costs allowable range, 0-based</param>
    internal void GetColRange(double[] _upact, double[] _loact, double[] _uup, double[] _udn, double[] _ucost, double[] _lcost)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] __upact = null;
        double[] __loact = null;
        double[] __uup = null;
        double[] __udn = null;
        double[] __ucost = null;
        double[] __lcost = null;
        __upact = _upact;
        __loact = _loact;
        __uup = _uup;
        __udn = _udn;
        __ucost = _ucost;
        __lcost = _lcost;
        // Six output arrays with per-array sizes. A null array gets size 0.
        _retval__ = DLLImports.XPRSgetcolrange_witharraysizes(objPtr, __upact, (__upact == null) ? 0 : __upact.Length, __loact, (__loact == null) ? 0 : __loact.Length, __uup, (__uup == null) ? 0 : __uup.Length, __udn, (__udn == null) ? 0 : __udn.Length, __ucost, (__ucost == null) ? 0 : __ucost.Length, __lcost, (__lcost == null) ? 0 : __lcost.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        _upact = __upact;
        _loact = __loact;
        _uup = __uup;
        _udn = __udn;
        _ucost = __ucost;
        _lcost = __lcost;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the pivot order indicating the variable eliminated from the set in each iteration.</summary>
    /// <param name="pivotorder">Pivot order, 0-based</param>
    public void GetPivotOrder(int[] pivotorder)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _pivotorder = null;
        _pivotorder = pivotorder;
        // Filled in place by the native call. A null array is sent with size 0.
        _retval__ = DLLImports.XPRSgetpivotorder_witharraysizes(objPtr, _pivotorder, (_pivotorder == null) ? 0 : _pivotorder.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        pivotorder = _pivotorder;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the mapping of global problem rows and columns to the presolved problem.</summary>
    /// <param name="rowmap">Position of each row in the presolved problem</param>
    /// <param name="colmap">Position of each column in the presolved problem</param>
    public void GetPresolveMap(int[] rowmap, int[] colmap)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _rowmap = null;
        int[] _colmap = null;
        _rowmap = rowmap;
        _colmap = colmap;
        // Both maps are filled in place. Either may be null to skip it.
        _retval__ = DLLImports.XPRSgetpresolvemap_witharraysizes(objPtr, _rowmap, (_rowmap == null) ? 0 : _rowmap.Length, _colmap, (_colmap == null) ? 0 : _colmap.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        rowmap = _rowmap;
        colmap = _colmap;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Applies a &quot;backward transform&quot; with the Simplex basis matrix to a DENSE vector.</summary>
    /// <param name="vec">On entry, the right-hand-side vector is to be placed here.  On exit, the result of the backward transform is returned here.</param>
    public void BTran(double[] vec)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _vec = null;
        _vec = vec;
        // vec is both input and output. Its contents are overwritten in place by the transform.
        _retval__ = DLLImports.XPRSbtran_witharraysizes(objPtr, _vec, (_vec == null) ? 0 : _vec.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        vec = _vec;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Applies a &quot;forward transform&quot; with the Simplex basis matrix to a DENSE vector.</summary>
    /// <param name="vec">On entry, the right-hand-side vector is to be placed here.  On exit, the result of the forward transform is returned here.</param>
    public void FTran(double[] vec)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _vec = null;
        _vec = vec;
        // The forward transform overwrites vec in place, like BTran.
        _retval__ = DLLImports.XPRSftran_witharraysizes(objPtr, _vec, (_vec == null) ? 0 : _vec.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        vec = _vec;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Applies a &quot;backward transform&quot; with the Simplex basis matrix to a SPARSE vector.</summary>
    /// <param name="val">On entry, the right-hand-side vector is placed in val[0],...,val[*p_ncoefs-1] with the corresponding row indices in ind[0],...,ind[*p_ncoefs-1]. On exit, the result of the sparse transform is returned in val[0],...,val[*p_ncoefs-1] with the corresponding indices in ind[0],...,ind[*p_ncoefs-1].</param>
    /// <param name="ind">Indices of the non-zero entries of the vector</param>
    /// <param name="p_ncoefs">At entry, number of non-zero entries. At exit, number of non-zero entries.</param>
    public void SparseBTran(double[] val, int[] ind, ref int p_ncoefs)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _val = null;
        int[] _ind = null;
        int _p_ncoefs;
        _val = val;
        _ind = ind;
        // A copy is taken because the native call writes through the ref local. The copy reaches
        // the caller only after success.
        _p_ncoefs = p_ncoefs;
        // p_ncoefs goes in as the entry count and comes back by ref. The caller's variable is
        // updated only after a zero return code, so on a throw it still holds the value passed in.
        _retval__ = DLLImports.XPRSsparsebtran_witharraysizes(objPtr, _val, (_val == null) ? 0 : _val.Length, _ind, (_ind == null) ? 0 : _ind.Length, ref _p_ncoefs);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        val = _val;
        ind = _ind;
        // Written back only after success. val and ind must be large enough for the count the
        // transform may produce, not just the entry count.
        p_ncoefs = (int)_p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Applies a &quot;forward transform&quot; with the Simplex basis matrix to a SPARSE vector.</summary>
    /// <param name="val">On entry, the right-hand-side vector is placed in val[0],...,val[*p_ncoefs-1] with the corresponding row indices in ind[0],...,ind[*p_ncoefs-1]. On exit, the result of the sparse transform is returned in val[0],...,val[*p_ncoefs-1] with the corresponding indices in ind[0],...,ind[*p_ncoefs-1].</param>
    /// <param name="ind">Indices of the non-zero entries of the vector</param>
    /// <param name="p_ncoefs">At entry, number of non-zero entries. At exit, number of non-zero entries.</param>
    public void SparseFTran(double[] val, int[] ind, ref int p_ncoefs)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _val = null;
        int[] _ind = null;
        int _p_ncoefs;
        _val = val;
        _ind = ind;
        _p_ncoefs = p_ncoefs;
        // Same in/out contract as SparseBTran. The caller's count changes only when the native
        // call succeeds.
        _retval__ = DLLImports.XPRSsparseftran_witharraysizes(objPtr, _val, (_val == null) ? 0 : _val.Length, _ind, (_ind == null) ? 0 : _ind.Length, ref _p_ncoefs);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        val = _val;
        ind = _ind;
        p_ncoefs = (int)_p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the objective function vector of the problem loaded.</summary>
    /// <param name="objcoef">A vector of objective coefficients, dimensioned first to last, 0-based</param>
    /// <param name="first">First objective coefficient to be retrieved</param>
    /// <param name="last">Last objective coefficient to be retrieved</param>
    public void GetObj(double[] objcoef, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _objcoef = null;
        int _first;
        int _last;
        _objcoef = objcoef;
        _first = first;
        _last = last;
        // objcoef must hold last - first + 1 entries. Its length is sent so the native side can
        // check it.
        _retval__ = DLLImports.XPRSgetobj_witharraysizes(objPtr, _objcoef, (_objcoef == null) ? 0 : _objcoef.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        objcoef = _objcoef;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the objective function vector of the problem loaded.</summary>
    /// <param name="x">A single objective function entry</param>
    public double GetObj(int x)
    {
      // A one-element buffer with first == last fetches a single coefficient through the range
      // call.
      double[] ret = new double[1];
      // Errors for an out-of-range x come from the native call, as an XPRSException.
      GetObj(ret, x, x);
      return ret[0];
    }

    /// <summary>Returns the objective function vector of the problem loaded.</summary>
    /// <param name="first">First objective coefficient to be retrieved</param>
    /// <param name="last">Last objective coefficient to be retrieved</param>
    public double[] GetObj(int first, int last)
    {
      // A reversed range returns an empty array without calling the native side, so it never
      // raises an error. When first equals last, the result has one entry.
      if (last < first)
        return new double[0];
      // One slot per index, both ends included. For example, first 3 and last 5 give 3 entries.
      double[] ret = new double[last - first + 1];
      GetObj(ret, first, last);
      return ret;
    }

    /// <summary>Returns the coefficients of a single objective function of a multi-objective problem.</summary>
    /// <param name="objidx"> The number of the objective function of interest, 1-based</param>
    /// <param name="objcoef">A vector of objective coefficients, dimensioned first to last, 0-based</param>
    /// <param name="first">First objective coefficient to be retrieved</param>
    /// <param name="last">Last objective coefficient to be retrieved</param>
    public void GetObjN(int objidx, double[] objcoef, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int _objidx;
        double[] _objcoef = null;
        int _first;
        int _last;
        _objidx = objidx;
        _objcoef = objcoef;
        _first = first;
        _last = last;
        // objidx is 1-based for this multi-objective read, while the coefficient range is 0-based.
        _retval__ = DLLImports.XPRSgetobjn_witharraysizes(objPtr, _objidx, _objcoef, (_objcoef == null) ? 0 : _objcoef.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        objcoef = _objcoef;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns row right-hand-side values.</summary>
    /// <param name="rhs">A vector of right-hand-side values, dimensioned first to last, 0-based</param>
    /// <param name="first">First right-hand-side value to be retrieved</param>
    /// <param name="last">Last right-hand-side value to be retrieved</param>
    public void GetRHS(double[] rhs, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _rhs = null;
        int _first;
        int _last;
        _rhs = rhs;
        _first = first;
        _last = last;
        // Fills rhs for rows first to last. The array's length is sent alongside.
        _retval__ = DLLImports.XPRSgetrhs_witharraysizes(objPtr, _rhs, (_rhs == null) ? 0 : _rhs.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        rhs = _rhs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns row right-hand-side values.</summary>
    /// <param name="x">A single right-hand-side value</param>
    public double GetRHS(int x)
    {
      // This reads one value through the range overload, using x as both ends.
      double[] ret = new double[1];
      GetRHS(ret, x, x);
      return ret[0];
    }

    /// <summary>Returns row right-hand-side values.</summary>
    /// <param name="first">First right-hand-side value to be retrieved</param>
    /// <param name="last">Last right-hand-side value to be retrieved</param>
    public double[] GetRHS(int first, int last)
    {
      // An empty range gives an empty array and skips the native call entirely.
      if (last < first)
        return new double[0];
      // Inclusive range size. first 0 and last 9 give 10 values.
      double[] ret = new double[last - first + 1];
      GetRHS(ret, first, last);
      return ret;
    }

    /// <summary>Returns row right-hand-side range values indicating the row type.</summary>
    /// <param name="rng">A vector of right-hand-side range values, dimensioned first to last, 0-based</param>
    /// <param name="first">First right-hand-side range value to be retrieved</param>
    /// <param name="last">Last right-hand-side range value to be retrieved</param>
    public void GetRHSRange(double[] rng, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _rng = null;
        int _first;
        int _last;
        _rng = rng;
        _first = first;
        _last = last;
        // Fills rng in place for the requested rows.
        _retval__ = DLLImports.XPRSgetrhsrange_witharraysizes(objPtr, _rng, (_rng == null) ? 0 : _rng.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        rng = _rng;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns row right-hand-side range values indicating the row type.</summary>
    /// <param name="x">A single right-hand-side range value</param>
    public double GetRHSRange(int x)
    {
      // A single range value, fetched with a one-slot buffer.
      double[] ret = new double[1];
      GetRHSRange(ret, x, x);
      return ret[0];
    }

    /// <summary>Returns row right-hand-side range values indicating the row type.</summary>
    /// <param name="first">First right-hand-side range value to be retrieved</param>
    /// <param name="last">Last right-hand-side range value to be retrieved</param>
    public double[] GetRHSRange(int first, int last)
    {
      // When last is less than first, this returns an empty result without any native validation.
      if (last < first)
        return new double[0];
      // Both ends are included, so first 2 and last 2 give 1 entry.
      double[] ret = new double[last - first + 1];
      GetRHSRange(ret, first, last);
      return ret;
    }

    /// <summary>Returns column lower bounds.</summary>
    /// <param name="lb">A vector of lower bound values, dimensioned first to last, 0-based</param>
    /// <param name="first">First lower bound value to be retrieved</param>
    /// <param name="last">Last lower bound value to be retrieved</param>
    public void GetLB(double[] lb, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _lb = null;
        int _first;
        int _last;
        _lb = lb;
        _first = first;
        _last = last;
        // Fills lb in place. Its length goes with it for a size check.
        _retval__ = DLLImports.XPRSgetlb_witharraysizes(objPtr, _lb, (_lb == null) ? 0 : _lb.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        lb = _lb;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns column lower bounds.</summary>
    /// <param name="x">A single lower bound value</param>
    public double GetLB(int x)
    {
      // Single-bound convenience form. The result is the only slot of a one-element buffer.
      double[] ret = new double[1];
      GetLB(ret, x, x);
      return ret[0];
    }

    /// <summary>Returns column lower bounds.</summary>
    /// <param name="first">First lower bound value to be retrieved</param>
    /// <param name="last">Last lower bound value to be retrieved</param>
    public double[] GetLB(int first, int last)
    {
      // A reversed range yields an empty array, and the solver is not consulted.
      if (last < first)
        return new double[0];
      // Inclusive count. first 4 and last 7 give 4 lower bounds.
      double[] ret = new double[last - first + 1];
      GetLB(ret, first, last);
      return ret;
    }

    /// <summary>Returns column upper bounds.</summary>
    /// <param name="ub">A vector of upper bounds, dimensioned first to last, 0-based</param>
    /// <param name="first">First upper bound value to be retrieved</param>
    /// <param name="last">Last upper bound value to be retrieved</param>
    public void GetUB(double[] ub, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _ub = null;
        int _first;
        int _last;
        _ub = ub;
        _first = first;
        _last = last;
        // Fills ub in place. A null array is passed with size 0.
        _retval__ = DLLImports.XPRSgetub_witharraysizes(objPtr, _ub, (_ub == null) ? 0 : _ub.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        ub = _ub;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns column upper bounds.</summary>
    /// <param name="x">A single upper bound</param>
    public double GetUB(int x)
    {
      // Reads one upper bound via the range overload with first == last.
      double[] ret = new double[1];
      GetUB(ret, x, x);
      return ret[0];
    }

    /// <summary>Returns column upper bounds.</summary>
    /// <param name="first">First upper bound value to be retrieved</param>
    /// <param name="last">Last upper bound value to be retrieved</param>
    public double[] GetUB(int first, int last)
    {
      // A reversed range yields an empty array without a native call.
      if (last < first)
        return new double[0];
      // Inclusive count. first 0 and last 0 give 1 upper bound.
      double[] ret = new double[last - first + 1];
      GetUB(ret, first, last);
      return ret;
    }

    /// <summary>Returns the matrix coefficients stored column-wise.</summary>
    /// <param name="start">Position of the first entry of each column in arrays rowind and rowcoef followed by position of first entry of next column, dimensioned first to last+1, 0-based</param>
    /// <param name="rowind">Row indices of matrix coefficients. Variable part.</param>
    /// <param name="rowcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays rowind and rowcoef</param>
    /// <param name="p_ncoefs">Total number of coefficients retrieved</param>
    /// <param name="first">First column of the coefficient matrix to be queried</param>
    /// <param name="last">Last column of the coefficient matrix to be queried</param>
    public void GetCols(int[] start, int[] rowind, double[] rowcoef, int maxcoefs, out int p_ncoefs, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _start = null;
        int[] _rowind = null;
        double[] _rowcoef = null;
        int _maxcoefs;
        int __p_ncoefs;
        int _first;
        int _last;
        _start = start;
        _rowind = rowind;
        _rowcoef = rowcoef;
        // This is the declared capacity for rowind and rowcoef. The real array lengths are also
        // sent, as separate arguments.
        _maxcoefs = maxcoefs;
        _first = first;
        _last = last;
        // maxcoefs is passed separately from rowind.Length, so the two can differ. start must hold
        // last - first + 2 entries. For example, first 0 and last 2 need 4 entries: three column
        // starts plus the end position.
        _retval__ = DLLImports.XPRSgetcols_witharraysizes(objPtr, _start, (_start == null) ? 0 : _start.Length, _rowind, (_rowind == null) ? 0 : _rowind.Length, _rowcoef, (_rowcoef == null) ? 0 : _rowcoef.Length, _maxcoefs, out __p_ncoefs, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        start = _start;
        rowind = _rowind;
        rowcoef = _rowcoef;
        p_ncoefs = (int)__p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the matrix coefficients stored column-wise.</summary>
    /// <param name="start">Position of the first entry of each column in arrays rowind and rowcoef followed by position of first entry of next column, dimensioned first to last+1, 0-based</param>
    /// <param name="rowind">Row indices of matrix coefficients. Variable part.</param>
    /// <param name="rowcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays rowind and rowcoef</param>
    /// <param name="first">First column of the coefficient matrix to be queried</param>
    /// <param name="last">Last column of the coefficient matrix to be queried</param>
    /// <returns>Total number of coefficients retrieved</returns>
    public int GetCols(int[] start, int[] rowind, double[] rowcoef, int maxcoefs, int first, int last)
    {
      int p_ncoefs;
      // Forwards and returns the coefficient count from the out overload.
      GetCols(start, rowind, rowcoef, maxcoefs, out p_ncoefs, first, last);
      return p_ncoefs;
    }

    /// <summary>
    /// Returns the matrix coefficients stored column-wise, using 64-bit integers to index the coefficients rather than plain integers.
    /// </summary>
    /// <param name="start">Position of the first entry of each column in arrays rowind and rowcoef followed by position of first entry of next column, dimensioned first to last+1, 0-based</param>
    /// <param name="rowind">Row indices of matrix coefficients. Variable part.</param>
    /// <param name="rowcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays rowind and rowcoef</param>
    /// <param name="p_ncoefs">Total number of coefficients retrieved</param>
    /// <param name="first">First column of the coefficient matrix to be queried</param>
    /// <param name="last">Last column of the coefficient matrix to be queried</param>
    public void GetCols(long[] start, int[] rowind, double[] rowcoef, long maxcoefs, out long p_ncoefs, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        long[] _start = null;
        int[] _rowind = null;
        double[] _rowcoef = null;
        long _maxcoefs;
        long __p_ncoefs;
        int _first;
        int _last;
        _start = start;
        _rowind = rowind;
        _rowcoef = rowcoef;
        _maxcoefs = maxcoefs;
        _first = first;
        _last = last;
        // This 64-bit variant is chosen by overload resolution when start is long[] and maxcoefs
        // is long. The row indices themselves stay int.
        _retval__ = DLLImports.XPRSgetcols64_witharraysizes(objPtr, _start, (_start == null) ? 0 : _start.Length, _rowind, (_rowind == null) ? 0 : _rowind.Length, _rowcoef, (_rowcoef == null) ? 0 : _rowcoef.Length, _maxcoefs, out __p_ncoefs, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        start = _start;
        rowind = _rowind;
        rowcoef = _rowcoef;
        p_ncoefs = (long)__p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Returns the matrix coefficients stored column-wise, using 64-bit integers to index the coefficients rather than plain integers.
    /// </summary>
    /// <param name="start">Position of the first entry of each column in arrays rowind and rowcoef followed by position of first entry of next column, dimensioned first to last+1, 0-based</param>
    /// <param name="rowind">Row indices of matrix coefficients. Variable part.</param>
    /// <param name="rowcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays rowind and rowcoef</param>
    /// <param name="first">First column of the coefficient matrix to be queried</param>
    /// <param name="last">Last column of the coefficient matrix to be queried</param>
    /// <returns>Total number of coefficients retrieved</returns>
    public long GetCols(long[] start, int[] rowind, double[] rowcoef, long maxcoefs, int first, int last)
    {
      long p_ncoefs;
      // Forwards to the 64-bit overload and returns its long count.
      GetCols(start, rowind, rowcoef, maxcoefs, out p_ncoefs, first, last);
      return p_ncoefs;
    }

    /// <summary>Returns the matrix coefficients stored row-wise.</summary>
    /// <param name="start">Position of the first entry for each row in arrays colind and colcoef followed by the position of first entry of the next row, dimensioned first to last+1, 0-based</param>
    /// <param name="colind">Column indices of matrix coefficients. Variable part.</param>
    /// <param name="colcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays colind and colcoef</param>
    /// <param name="p_ncoefs">Total number of coefficients retrieved</param>
    /// <param name="first">First row of the matrix of coefficients to be queried</param>
    /// <param name="last">Last row of the matrix of coefficients to be queried</param>
    public void GetRows(int[] start, int[] colind, double[] colcoef, int maxcoefs, out int p_ncoefs, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _start = null;
        int[] _colind = null;
        double[] _colcoef = null;
        int _maxcoefs;
        int __p_ncoefs;
        int _first;
        int _last;
        _start = start;
        _colind = colind;
        _colcoef = colcoef;
        _maxcoefs = maxcoefs;
        _first = first;
        _last = last;
        // Row-wise counterpart of GetCols. start needs last - first + 2 entries, for example 6 for
        // rows 10 to 14.
        _retval__ = DLLImports.XPRSgetrows_witharraysizes(objPtr, _start, (_start == null) ? 0 : _start.Length, _colind, (_colind == null) ? 0 : _colind.Length, _colcoef, (_colcoef == null) ? 0 : _colcoef.Length, _maxcoefs, out __p_ncoefs, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        start = _start;
        colind = _colind;
        colcoef = _colcoef;
        p_ncoefs = (int)__p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the matrix coefficients stored row-wise.</summary>
    /// <param name="start">Position of the first entry for each row in arrays colind and colcoef followed by the position of first entry of the next row, dimensioned first to last+1, 0-based</param>
    /// <param name="colind">Column indices of matrix coefficients. Variable part.</param>
    /// <param name="colcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays colind and colcoef</param>
    /// <param name="first">First row of the matrix of coefficients to be queried</param>
    /// <param name="last">Last row of the matrix of coefficients to be queried</param>
    /// <returns>Total number of coefficients retrieved</returns>
    public int GetRows(int[] start, int[] colind, double[] colcoef, int maxcoefs, int first, int last)
    {
      int p_ncoefs;
      // Forwards and returns the int count.
      GetRows(start, colind, colcoef, maxcoefs, out p_ncoefs, first, last);
      return p_ncoefs;
    }

    /// <summary>
    /// Returns the matrix coefficients stored row-wise, using 64-bit integers to index the coefficients rather than plain integers.
    /// </summary>
    /// <param name="start">Position of the first entry for each row in arrays colind and colcoef followed by the position of first entry of the next row, dimensioned first to last+1, 0-based</param>
    /// <param name="colind">Column indices of matrix coefficients. Variable part.</param>
    /// <param name="colcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays colind and colcoef</param>
    /// <param name="p_ncoefs">Total number of coefficients retrieved</param>
    /// <param name="first">First row of the matrix of coefficients to be queried</param>
    /// <param name="last">Last row of the matrix of coefficients to be queried</param>
    public void GetRows(long[] start, int[] colind, double[] colcoef, long maxcoefs, out long p_ncoefs, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        long[] _start = null;
        int[] _colind = null;
        double[] _colcoef = null;
        long _maxcoefs;
        long __p_ncoefs;
        int _first;
        int _last;
        _start = start;
        _colind = colind;
        _colcoef = colcoef;
        _maxcoefs = maxcoefs;
        _first = first;
        _last = last;
        // Selected when start is long[] and maxcoefs is long. Positions and the count are 64-bit,
        // while column indices stay int.
        _retval__ = DLLImports.XPRSgetrows64_witharraysizes(objPtr, _start, (_start == null) ? 0 : _start.Length, _colind, (_colind == null) ? 0 : _colind.Length, _colcoef, (_colcoef == null) ? 0 : _colcoef.Length, _maxcoefs, out __p_ncoefs, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        start = _start;
        colind = _colind;
        colcoef = _colcoef;
        p_ncoefs = (long)__p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Returns the matrix coefficients stored row-wise, using 64-bit integers to index the coefficients rather than plain integers.
    /// </summary>
    /// <param name="start">Position of the first entry for each row in arrays colind and colcoef followed by the position of first entry of the next row, dimensioned first to last+1, 0-based</param>
    /// <param name="colind">Column indices of matrix coefficients. Variable part.</param>
    /// <param name="colcoef">Values of matrix coefficients. Variable part.</param>
    /// <param name="maxcoefs">Size of arrays colind and colcoef</param>
    /// <param name="first">First row of the matrix of coefficients to be queried</param>
    /// <param name="last">Last row of the matrix of coefficients to be queried</param>
    /// <returns>Total number of coefficients retrieved</returns>
    public long GetRows(long[] start, int[] colind, double[] colcoef, long maxcoefs, int first, int last)
    {
      long p_ncoefs;
      // Forwards to the 64-bit row overload.
      GetRows(start, colind, colcoef, maxcoefs, out p_ncoefs, first, last);
      return p_ncoefs;
    }

    /// <summary>Returns a description of all integer entities of a global problem, including sets.</summary>
    /// <param name="p_nentities">Number of entities in the original model</param>
    /// <param name="p_nsets">Number of sets in the original model</param>
    /// <param name="coltype">Entity types (or NULL)</param>
    /// <param name="colind">Indices of the involved columns in the original space (or NULL)</param>
    /// <param name="limit">Limit associated with each entity (or NULL)</param>
    /// <param name="settype">
    /// Set type (or NULL):
    /// <list type="bullet">
    /// <item><description>
    /// '1' = SOS of type 1
    /// </description></item>
    /// <item><description>
    /// '2' = SOS of type 2
    /// </description></item>
    /// </list>
    /// </param>
    /// <param name="start">The tuple defining the set in setcols consists of the members: start[i],...,start[i+1] - 1, 0-based</param>
    /// <param name="setcols">Columns of the problem involved in sets, 0-based</param>
    /// <param name="refval">The reference values associated with the set members, 0-based</param>
    public void GetMIPEntities(out int p_nentities, out int p_nsets, char[] coltype, int[] colind, double[] limit, char[] settype, int[] start, int[] setcols, double[] refval)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int _p_nentities;
        int _p_nsets;
        char[] _coltype = null;
        int[] _colind = null;
        double[] _limit = null;
        char[] _settype = null;
        int[] _start = null;
        int[] _setcols = null;
        double[] _refval = null;
        _coltype = coltype;
        _colind = colind;
        _limit = limit;
        _settype = settype;
        _start = start;
        _setcols = setcols;
        _refval = refval;
        // Every array is sent with its length, or 0 when null. Any of them may be omitted to fetch
        // only counts.
        _retval__ = DLLImports.XPRSgetmipentities_witharraysizes(objPtr, out _p_nentities, out _p_nsets, _coltype, (_coltype == null) ? 0 : _coltype.Length, _colind, (_colind == null) ? 0 : _colind.Length, _limit, (_limit == null) ? 0 : _limit.Length, _settype, (_settype == null) ? 0 : _settype.Length, _start, (_start == null) ? 0 : _start.Length, _setcols, (_setcols == null) ? 0 : _setcols.Length, _refval, (_refval == null) ? 0 : _refval.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_nentities = (int)_p_nentities;
        p_nsets = (int)_p_nsets;
        coltype = _coltype;
        colind = _colind;
        limit = _limit;
        settype = _settype;
        start = _start;
        setcols = _setcols;
        refval = _refval;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns a description of all integer entities of a global problem, without sets.</summary>
    public void GetMIPEntities(out int p_nentities, char[] coltype, int[] colind, double[] limit)
    {
      // The initial value is overwritten by the out argument. It only exists so the local is
      // definitely assigned.
      int p_nsets = 0;
      char[] settype = null;
      int[] start = null;
      int[] setcols = null;
      double[] refval = null;
      // The set count is received into a local and discarded. The set arrays are null, so only
      // entity data is returned.
      GetMIPEntities(out p_nentities, out p_nsets, coltype, colind, limit, settype, start, setcols, refval);
    }

    /// <summary>Returns a description of all integer entities of a global problem, without sets.</summary>
    public int GetMIPEntities(char[] coltype, int[] colind, double[] limit)
    {
      // Receives the entity count that this overload returns. The set count is dropped.
      int p_nentities;
      int p_nsets = 0;
      char[] settype = null;
      int[] start = null;
      int[] setcols = null;
      double[] refval = null;
      // Null set arrays mean the native side is given size 0 for each of them.
      GetMIPEntities(out p_nentities, out p_nsets, coltype, colind, limit, settype, start, setcols, refval);
      return p_nentities;
    }

    /// <summary>
    /// Returns a description of all integer entities of a global problem, including sets, using 64-bit set start positions.
    /// </summary>
    /// <param name="p_nentities">Number of entities in the original model</param>
    /// <param name="p_nsets">Number of sets in the original model</param>
    /// <param name="coltype">Entity types (or NULL)</param>
    /// <param name="colind">Indices of the involved columns in the original space (or NULL)</param>
    /// <param name="limit">Limit associated with each entity (or NULL)</param>
    /// <param name="settype">
    /// Set type (or NULL):
    /// <list type="bullet">
    /// <item><description>
    /// '1' = SOS of type 1
    /// </description></item>
    /// <item><description>
    /// '2' = SOS of type 2
    /// </description></item>
    /// </list>
    /// </param>
    /// <param name="start">The tuple defining the set in setcols consists of the members: start[i],...,start[i+1] - 1, 0-based</param>
    /// <param name="setcols">Columns of the problem involved in sets, 0-based</param>
    /// <param name="refval">The reference values associated with the set members, 0-based</param>
    public void GetMIPEntities(out int p_nentities, out int p_nsets, char[] coltype, int[] colind, double[] limit, char[] settype, long[] start, int[] setcols, double[] refval)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int _p_nentities;
        int _p_nsets;
        char[] _coltype = null;
        int[] _colind = null;
        double[] _limit = null;
        char[] _settype = null;
        long[] _start = null;
        int[] _setcols = null;
        double[] _refval = null;
        _coltype = coltype;
        _colind = colind;
        _limit = limit;
        _settype = settype;
        _start = start;
        _setcols = setcols;
        _refval = refval;
        // The 64-bit variant, chosen when start is long[]. The counts returned are still int.
        _retval__ = DLLImports.XPRSgetmipentities64_witharraysizes(objPtr, out _p_nentities, out _p_nsets, _coltype, (_coltype == null) ? 0 : _coltype.Length, _colind, (_colind == null) ? 0 : _colind.Length, _limit, (_limit == null) ? 0 : _limit.Length, _settype, (_settype == null) ? 0 : _settype.Length, _start, (_start == null) ? 0 : _start.Length, _setcols, (_setcols == null) ? 0 : _setcols.Length, _refval, (_refval == null) ? 0 : _refval.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_nentities = (int)_p_nentities;
        p_nsets = (int)_p_nsets;
        coltype = _coltype;
        colind = _colind;
        limit = _limit;
        settype = _settype;
        start = _start;
        setcols = _setcols;
        refval = _refval;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }
    /// <summary>Returns status flags for the rows of the problem. Most of these flags will only be set to indicate problems with the input data of the problem being solved.</summary>
    /// <param name="flags">The output from this function is a set of flags in the <code>flags</code> array for each row between first and last</param>
    /// <param name="first">First row of the section of the problem to be checked</param>
    /// <param name="last">Last row of the section of the problem to be checked</param>
    public void GetRowFlags(int[] flags, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _flags = null;
        int _first;
        int _last;
        _flags = flags;
        _first = first;
        _last = last;
        // One flags word per row in the range. The array length is sent along.
        _retval__ = DLLImports.XPRSgetrowflags_witharraysizes(objPtr, _flags, (_flags == null) ? 0 : _flags.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        flags = _flags;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns status flags for the rows of the problem. Most of these flags will only be set to indicate problems with the input data of the problem being solved.</summary>
    /// <param name="x">Row to be checked</param>
    public int GetRowFlags(int x)
    {
      // A single row's flags, read through the range overload.
      int[] ret = new int[1];
      GetRowFlags(ret, x, x);
      return ret[0];
    }

    /// <summary>Returns status flags for the rows of the problem. Most of these flags will only be set to indicate problems with the input data of the problem being solved.</summary>
    /// <param name="first">First row of the section of the problem to be checked</param>
    /// <param name="last">Last row of the section of the problem to be checked</param>
    public int[] GetRowFlags(int first, int last)
    {
      // A reversed range returns an empty flags array without calling the solver.
      if (last < first)
        return new int[0];
      // One int of flags per row, both ends included. Rows 5 to 8 give 4 entries.
      int[] ret = new int[last - first + 1];
      GetRowFlags(ret, first, last);
      return ret;
    }

    /// <summary>Clears specified flags for the rows of the problem. Multiple flags can be cleared at once by combining them using the bitwise OR.</summary>
    /// <param name="flags">Bit maps of rows, where row flags are to be cleared</param>
    /// <param name="first">First row that is to have its flags cleared</param>
    /// <param name="last">Last row that is to have its flags cleared</param>
    public void ClearRowFlags(int[] flags, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _flags = null;
        int _first;
        int _last;
        _flags = flags;
        _first = first;
        _last = last;
        // flags is input here: each entry is a bit mask of the flags to clear for one row.
        _retval__ = DLLImports.XPRSclearrowflags_witharraysizes(objPtr, _flags, (_flags == null) ? 0 : _flags.Length, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the value of a particular coefficient of the loaded problem.</summary>
    /// <param name="row">Constraint index to look up, 0-based</param>
    /// <param name="col">Variable index to look up, 0-based</param>
    /// <param name="p_coef">Coefficient at <code>(row, col)</code></param>
    public void GetCoef(int row, int col, out double p_coef)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int _row;
        int _col;
        double __p_coef;
        _row = row;
        _col = col;
        // row and col are 0-based. An invalid pair is reported through the return code and becomes
        // an XPRSException.
        _retval__ = DLLImports.XPRSgetcoef(objPtr, _row, _col, out __p_coef);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        p_coef = (double)__p_coef;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the value of a particular coefficient of the loaded problem.</summary>
    /// <param name="row">Constraint index to look up, 0-based</param>
    /// <param name="col">Variable index to look up, 0-based</param>
    /// <returns>Coefficient at <code>(row, col)</code></returns>
    public double GetCoef(int row, int col)
    {
      double p_coef;
      // Forwards to the out overload and returns its value.
      GetCoef(row, col, out p_coef);
      return p_coef;
    }

    /// <summary>Returns the quadratic coefficients of the objective function, stored column-wise.</summary>
    /// <param name="start">Position of the first entry of each column in the arrays colind and objqcoef followed by the position of the first entry of the following column, 0-based</param>
    /// <param name="colind">Column entries of quadratic coefficients</param>
    /// <param name="objqcoef">Values of quadratic coefficients</param>
    /// <param name="maxcoefs">Size of arrays colind and objqcoef</param>
    /// <param name="p_ncoefs">Total number of coefficients returned</param>
    /// <param name="first">First column to be queried</param>
    /// <param name="last">Last column to be queried</param>
    public void GetMQObj(int[] start, int[] colind, double[] objqcoef, int maxcoefs, out int p_ncoefs, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        int[] _start = null;
        int[] _colind = null;
        double[] _objqcoef = null;
        int _maxcoefs;
        int __p_ncoefs;
        int _first;
        int _last;
        _start = start;
        _colind = colind;
        _objqcoef = objqcoef;
        _maxcoefs = maxcoefs;
        _first = first;
        _last = last;
        // Same start and maxcoefs layout as GetCols. start covers columns first to last plus one
        // closing position.
        _retval__ = DLLImports.XPRSgetmqobj_witharraysizes(objPtr, _start, (_start == null) ? 0 : _start.Length, _colind, (_colind == null) ? 0 : _colind.Length, _objqcoef, (_objqcoef == null) ? 0 : _objqcoef.Length, _maxcoefs, out __p_ncoefs, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        start = _start;
        colind = _colind;
        objqcoef = _objqcoef;
        p_ncoefs = (int)__p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Returns the quadratic coefficients of the objective function, stored column-wise.</summary>
    /// <param name="start">Position of the first entry of each column in the arrays colind and objqcoef followed by the position of the first entry of the following column, 0-based</param>
    /// <param name="colind">Column entries of quadratic coefficients</param>
    /// <param name="objqcoef">Values of quadratic coefficients</param>
    /// <param name="maxcoefs">Size of arrays colind and objqcoef</param>
    /// <param name="first">First column to be queried</param>
    /// <param name="last">Last column to be queried</param>
    /// <returns>Total number of coefficients returned</returns>
    public int GetMQObj(int[] start, int[] colind, double[] objqcoef, int maxcoefs, int first, int last)
    {
      int p_ncoefs;
      // Forwards and returns the int count.
      GetMQObj(start, colind, objqcoef, maxcoefs, out p_ncoefs, first, last);
      return p_ncoefs;
    }

    /// <summary>
    /// Returns the quadratic coefficients of the objective function, stored column-wise, using 64-bit integers to index the coefficients rather than plain integers.
    /// </summary>
    /// <param name="start">Position of the first entry of each column in the arrays colind and objqcoef followed by the position of the first entry of the following column, 0-based</param>
    /// <param name="colind">Column entries of quadratic coefficients</param>
    /// <param name="objqcoef">Values of quadratic coefficients</param>
    /// <param name="maxcoefs">Size of arrays colind and objqcoef</param>
    /// <param name="p_ncoefs">Total number of coefficients returned</param>
    /// <param name="first">First column to be queried</param>
    /// <param name="last">Last column to be queried</param>
    public void GetMQObj(long[] start, int[] colind, double[] objqcoef, long maxcoefs, out long p_ncoefs, int first, int last)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        long[] _start = null;
        int[] _colind = null;
        double[] _objqcoef = null;
        long _maxcoefs;
        long __p_ncoefs;
        int _first;
        int _last;
        _start = start;
        _colind = colind;
        _objqcoef = objqcoef;
        _maxcoefs = maxcoefs;
        _first = first;
        _last = last;
        // The 64-bit positions variant, picked by the long[] start and long maxcoefs overload.
        _retval__ = DLLImports.XPRSgetmqobj64_witharraysizes(objPtr, _start, (_start == null) ? 0 : _start.Length, _colind, (_colind == null) ? 0 : _colind.Length, _objqcoef, (_objqcoef == null) ? 0 : _objqcoef.Length, _maxcoefs, out __p_ncoefs, _first, _last);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        start = _start;
        colind = _colind;
        objqcoef = _objqcoef;
        p_ncoefs = (long)__p_ncoefs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Returns the quadratic coefficients of the objective function, stored column-wise, using 64-bit integers to index the coefficients rather than plain integers.
    /// </summary>
    /// <param name="start">Position of the first entry of each column in the arrays colind and objqcoef followed by the position of the first entry of the following column, 0-based</param>
    /// <param name="colind">Column entries of quadratic coefficients</param>
    /// <param name="objqcoef">Values of quadratic coefficients</param>
    /// <param name="maxcoefs">Size of arrays colind and objqcoef</param>
    /// <param name="first">First column to be queried</param>
    /// <param name="last">Last column to be queried</param>
    /// <returns>Total number of coefficients returned</returns>
    public long GetMQObj(long[] start, int[] colind, double[] objqcoef, long maxcoefs, int first, int last)
    {
      long p_ncoefs;
      // Forwards to the 64-bit overload and returns its long count.
      GetMQObj(start, colind, objqcoef, maxcoefs, out p_ncoefs, first, last);
      return p_ncoefs;
    }

    /// <summary>Saves the current basis into a file.</summary>
    /// <param name="filename">File name; empty string uses the default name</param>
    /// <param name="flags">Names flag; empty string: default</param>
    public void WriteBasis(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;
        // Both strings are handed straight to the native call. No path handling is done on the
        // managed side.
        int _retval__ = DLLImports.XPRSwritebasis(objPtr, _filename, _flags);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Saves the current basis into a file.</summary>
    /// <param name="filename">File name; empty string uses the default name</param>
    public void WriteBasis(string filename)
    {
      // Forwards with an empty flags string.
      string flags = "";
      WriteBasis(filename, flags);
    }

    /// <summary>Saves the current basis into a file.</summary>
    public void WriteBasis()
    {
      // Forwards with empty strings for both the file name and the flags.
      string filename = "";
      string flags = "";
      WriteBasis(filename, flags);
    }

    /// <summary>Writes the current solution values into a file. The file name is specified by the character string filename.</summary>
    /// <param name="filename">The file name to be used</param>
    /// <param name="flags">A character string that selects the output options</param>
    public void WriteSol(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;
        // Strings are passed unchanged. Any file errors come back as a nonzero return code.
        int _retval__ = DLLImports.XPRSwritesol(objPtr, _filename, _flags);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Writes the current solution values into a file.</summary>
    /// <param name="filename">The file name to be used</param>
    public void WriteSol(string filename)
    {
      // An empty flags string selects whatever the native side does for no options.
      string flags = "";
      WriteSol(filename, flags);
    }

    /// <summary>Writes the current solution values into a file.</summary>
    public void WriteSol()
    {
      // Both arguments are empty strings.
      string filename = "";
      string flags = "";
      WriteSol(filename, flags);
    }

    /// <summary>Writes the current solution values into a binary file that can later be loaded into the optimizer. The file name is specified by the character string filename.</summary>
    /// <param name="filename">The file name to be used</param>
    /// <param name="flags">A character string that selects the output options</param>
    public void WriteBinSol(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;
        // Same shape as WriteSol, but the native call writes the binary form.
        int _retval__ = DLLImports.XPRSwritebinsol(objPtr, _filename, _flags);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Writes the current solution values into a binary file that can later be loaded into the optimizer.</summary>
    /// <param name="filename">The file name to be used</param>
    public void WriteBinSol(string filename)
    {
      // Forwards with empty flags.
      string flags = "";
      WriteBinSol(filename, flags);
    }

    /// <summary>Writes the current solution values into a binary file that can later be loaded into the optimizer.</summary>
    public void WriteBinSol()
    {
      // Forwards with empty file name and flags.
      string filename = "";
      string flags = "";
      WriteBinSol(filename, flags);
    }
#pragma warning disable 0618 // disable declaration of obsolete identifier
    /// <para><em>This function is obsolete since version 41.00</em></para>
    /// <summary>Returns the primal solution values, the slack values, the dual solution values and the reduced costs from the optimal solution of an (integer) LP problem.</summary>
    /// <param name="x">The primal solution values, dimensioned 0 to cols-1, 0-based</param>
    /// <param name="slack">The values of the slack variables, dimensioned 0 to rows-1, 0-based</param>
    /// <param name="duals">The dual values, dimensioned 0 to rows-1, 0-based</param>
    /// <param name="djs">The reduced costs, dimensioned 0 to cols-1, 0-based</param>
    [Obsolete("Obsolete since version 41.00", false)]
    public void GetSol(double[] x, double[] slack, double[] duals, double[] djs)
    {
      CheckNullObject();
      try
      {
        int _retval__;
        double[] _x = null;
        double[] _slack = null;
        double[] _duals = null;
        double[] _djs = null;
        _x = x;
        _slack = slack;
        _duals = duals;
        _djs = djs;
        // Each of the four arrays may be null, and then it is sent with size 0. This overload is
        // marked obsolete.
        _retval__ = DLLImports.XPRSgetsol_witharraysizes(objPtr, _x, (_x == null) ? 0 : _x.Length, _slack, (_slack == null) ? 0 : _slack.Length, _duals, (_duals == null) ? 0 : _duals.Length, _djs, (_djs == null) ? 0 : _djs.Length);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        x = _x;
        slack = _slack;
        duals = _duals;
        djs = _djs;
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <para><em>This function is obsolete since version 41.00</em></para>
    /// <summary>Returns the primal solution values, the slack values, the dual solution values and the reduced costs from the optimal solution of an (integer) LP problem.</summary>
    /// <param name="x">The primal solution values, dimensioned 0 to cols-1, 0-based</param>
    [Obsolete("Obsolete since version 41.00", false)]
    public void GetSol(double[] x)
    {
      // Only the primal values are requested. The other outputs are skipped by passing null.
      double[] slack = null;
      double[] duals = null;
      double[] djs = null;
      GetSol(x, slack, duals, djs);
    }
#pragma warning restore 0618

    /// <summary>Writes the current solution values into a file with readable column names.</summary>
    /// <param name="filename">The file name to be used</param>
    /// <param name="flags">A character string that selects the output options</param>
    public void WritePrtSol(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;
        // Strings are passed unchanged to the native writer.
        int _retval__ = DLLImports.XPRSwriteprtsol(objPtr, _filename, _flags);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Writes the current solution values into a file with readable column names.</summary>
    /// <param name="filename">The file name to be used</param>
    public void WritePrtSol(string filename)
    {
      // Forwards with an empty flags string.
      string flags = "";
      WritePrtSol(filename, flags);
    }

    /// <summary>Writes the current solution values into a file with readable column names.</summary>
    public void WritePrtSol()
    {
      // Forwards with empty strings for both arguments.
      string filename = "";
      string flags = "";
      WritePrtSol(filename, flags);
    }

    /// <summary>Writes the current solution values to a file in a format that can be used as a MIP start solution.</summary>
    /// <param name="filename">The file name to be used</param>
    /// <param name="flags">A character string that selects the output options</param>
    public void WriteSlxSol(string filename, string flags)
    {
      CheckNullObject();
      try
      {
        string _filename = filename;
        string _flags = flags;
        // Strings are passed unchanged to the native writer.
        int _retval__ = DLLImports.XPRSwriteslxsol(objPtr, _filename, _flags);
        ConsumeCBException();
        if (_retval__ != 0)
        {
          throw XPRSException.FromRetCode(this, _retval__);
        }
        return;
      }
      finally
      {
        GC.KeepAlive(this);
      }
    }

    /// <summary>Writes the current solution values to a file in a format that can be used as a MIP start solution.</summary>
    /// <param name="filename">The file name to be used</param>
    public void WriteSlxSol(string filename)
    {
      // Forwards with empty flags.
      string flags = "";
      WriteSlxSol(filename, flags);
    }

    /// <summary>Writes the current solution values to a file in a format that can be used as a MIP start solution.</summary>
    public void WriteSlxSol()
    {
      // Forwards with empty file name and flags.
      string filename = "";
      string flags = "";
      WriteSlxSol(filename, flags);
    }
  }
}
