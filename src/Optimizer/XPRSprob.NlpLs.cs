namespace Optimizer {
  public partial class XPRSprob {
    /// <summary>
    /// Changes coefficients of the quadratic objective.<br/>
    /// </summary>
    /// <param name="ncoefs">Number of coefficients to change.</param>
    /// <param name="objqcol1">Column indices Q1.</param>
    /// <param name="objqcol2">Column indices Q2.</param>
    /// <param name="objqcoef">Matrix coefficients Q.<br/></param>
    public void ChgMQObj(long ncoefs, int[] objqcol1, int[] objqcol2, double[] objqcoef) {
      // Runs before any native call. Every entry point in this file starts with it.
      CheckNullObject();
      // ncoefs is 64-bit here, unlike the int counts of the other bulk methods.
      long p0_ = ncoefs;
      int[] p1_ = objqcol1;
      int[] p2_ = objqcol2;
      double[] p3_ = objqcoef;
      try {
        // Each array is passed with its actual length, or 0 when it is null, next to the ncoefs
        // count. Native code therefore receives both the count and the real sizes.
        int ret = DLLImports.XPRSchgmqobj64_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length, p3_, p3_ == null ? 0 : p3_.Length);
        // Called before ret is tested, so it runs after every native return, on success and on
        // failure alike. Every method here keeps this order.
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        // Keeps this object reachable until the native call has returned, so it cannot be
        // collected while native code still works on objPtr. Every method in this file ends this
        // way.
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Changes a single coefficient of the quadratic objective.<br/>
    /// </summary>
    /// <param name="objqcol1">Column index Q1.</param>
    /// <param name="objqcol2">Column index Q2.</param>
    /// <param name="objqcoef">Matrix coefficient Q.<br/></param>
    public void ChgQObj(int objqcol1, int objqcol2, double objqcoef) {
      CheckNullObject();
      int p0_ = objqcol1;
      int p1_ = objqcol2;
      double p2_ = objqcoef;
      try {
        int ret = DLLImports.XPRSchgqobj(objPtr, p0_, p1_, p2_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Modifies one or more entries of the right-hand side vector.<br/>
    /// </summary>
    /// <param name="nrows">Number of entries to be modified.</param>
    /// <param name="rowind">Row indices.</param>
    /// <param name="rhs">The new right-hand side values.</param>
    public void ChgRHS(int nrows, int[] rowind, double[] rhs) {
      CheckNullObject();
      int p0_ = nrows;
      int[] p1_ = rowind;
      double[] p2_ = rhs;
      try {
        // rowind and rhs are matched by position. nrows is passed together with the actual array
        // lengths.
        int ret = DLLImports.XPRSchgrhs_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Modifies a single entry of the right-hand side vector.<br/>
    /// </summary>
    /// <param name="x">Row index.</param>
    /// <param name="value">The new right-hand side value.</param>
    public void ChgRHS(int x, double value) {
      // Wraps the row and value in one-element arrays with a count of 1. Errors come back through
      // the same return-code exception as the bulk form.
      ChgRHS(1, new int[] {x} , new double[] { value });
    }

    /// <summary>
    /// Changes one or more entries in the vector of range values.<br/>
    /// </summary>
    /// <param name="nrows">Number of entries to be modified.</param>
    /// <param name="rowind">Row indices.</param>
    /// <param name="rng">The new range values.</param>
    public void ChgRHSRange(int nrows, int[] rowind, double[] rng) {
      CheckNullObject();
      int p0_ = nrows;
      int[] p1_ = rowind;
      double[] p2_ = rng;
      try {
        int ret = DLLImports.XPRSchgrhsrange_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Changes a single entry in the vector of range values.<br/>
    /// </summary>
    /// <param name="x">Row index.</param>
    /// <param name="value">The new range value.</param>
    public void ChgRHSRange(int x, double value) {
      // Single-entry form: one-element arrays and a count of 1.
      ChgRHSRange(1, new int[] {x} , new double[] { value });
    }

    /// <summary>
    /// Modifies the type of one or more rows.<br/>
    /// </summary>
    /// <param name="nrows">Number of modified rows.</param>
    /// <param name="rowind">Row indices.</param>
    /// <param name="rowtype">The new row types.</param>
    public void ChgRowType(int nrows, int[] rowind, char[] rowtype) {
      CheckNullObject();
      int p0_ = nrows;
      int[] p1_ = rowind;
      char[] p2_ = rowtype;
      try {
        // rowind and rowtype are matched by position, one type character per row.
        int ret = DLLImports.XPRSchgrowtype_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Modifies the type of a single row.<br/>
    /// </summary>
    /// <param name="x">Row index.</param>
    /// <param name="value">The new row type.</param>
    public void ChgRowType(int x, char value) {
      // Single-entry form: one-element arrays and a count of 1.
      ChgRowType(1, new int[] {x} , new char[] { value });
    }

    /// <summary>
    /// Calculates problem solution attributes for a given point.<br/>
    /// </summary>
    /// <param name="nCols">Number of columns to process.</param>
    /// <param name="x">A solution point.<br/></param>
    /// <param name="IntProbSolAttribs">Array to be filled with integer problem solution attributes.</param>
    /// <param name="IntProbSolAttribIds">Array to be filled with integer problem solution attribute identifiers.</param>
    /// <param name="iIntProbSolAttribsElems">Length of the integer solution attribute arrays.</param>
    /// <param name="iIntProbSolAttribsElems_Internal">The number actually treated internally.</param>
    /// <param name="DblProbSolAttribs">Array to be filled with double problem solution attributes.</param>
    /// <param name="DblProbSolAttribIds">Array to be filled with double problem solution attribute identifiers.</param>
    /// <param name="iDblProbSolAttribsElems">Length of the double solution attribute arrays.</param>
    /// <param name="iDblProbSolAttribsElems_Internal">The number actually treated internally.<br/></param>
    internal void Msp_CalcProbSolAttribs(int nCols, double[] x, int[] IntProbSolAttribs, int[] IntProbSolAttribIds, int iIntProbSolAttribsElems, out int iIntProbSolAttribsElems_Internal, double[] DblProbSolAttribs, int[] DblProbSolAttribIds, int iDblProbSolAttribsElems, out int iDblProbSolAttribsElems_Internal) {
      CheckNullObject();
      int p0_ = nCols;
      double[] p1_ = x;
      int[] p2_ = IntProbSolAttribs;
      int[] p3_ = IntProbSolAttribIds;
      int p4_ = iIntProbSolAttribsElems;
      int p5_;
      double[] p6_ = DblProbSolAttribs;
      int[] p7_ = DblProbSolAttribIds;
      int p8_ = iDblProbSolAttribsElems;
      int p9_;
      try {
        // p5_ and p9_ receive how many attributes native code actually handled. They are returned
        // separately from the requested counts iIntProbSolAttribsElems and
        // iDblProbSolAttribsElems.
        int ret = DLLImports.XPRS_msp_calcprobsolattribs_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length, p3_, p3_ == null ? 0 : p3_.Length, p4_, out p5_, p6_, p6_ == null ? 0 : p6_.Length, p7_, p7_ == null ? 0 : p7_.Length, p8_, out p9_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        IntProbSolAttribs = p2_;
        IntProbSolAttribIds = p3_;
        // The out counts are assigned only after a zero return code. On failure the exception
        // leaves them unassigned for the caller.
        iIntProbSolAttribsElems_Internal = p5_;
        DblProbSolAttribs = p6_;
        DblProbSolAttribIds = p7_;
        iDblProbSolAttribsElems_Internal = p9_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Retrieve the finalized branching list.<br/>
    /// </summary>
    /// <param name="p_ncand">Total number of candidates.</param>
    /// <param name="icandspace">Size of <b>mcandidx</b> and <b>mcandtype</b> arrays.</param>
    /// <param name="mcandidx">Candidate indices.</param>
    /// <param name="mcandtype">Candidate types.<br/></param>
    internal void Branch_GetCandidateList(out int p_ncand, int icandspace, int[] mcandidx, int[] mcandtype) {
      CheckNullObject();
      int p0_;
      int p1_ = icandspace;
      int[] p2_ = mcandidx;
      int[] p3_ = mcandtype;
      try {
        // p_ncand is the total candidate count. It is reported separately from icandspace, the
        // space the caller provides in mcandidx and mcandtype.
        int ret = DLLImports.XPRS_branch_getcandidatelist_witharraysizes(objPtr, out p0_, p1_, p2_, p2_ == null ? 0 : p2_.Length, p3_, p3_ == null ? 0 : p3_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // The count is copied out only after a zero return code.
        p_ncand = p0_;
        mcandidx = p2_;
        mcandtype = p3_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Calculate a specific attribute for a single candidate.<br/>
    /// </summary>
    /// <param name="icand">Candidate index.</param>
    /// <param name="iattr">Branching attribute.</param>
    /// <param name="p_dattrcombined">Combined attribute value.</param>
    /// <param name="p_nbranches">Number of branches calculated.</param>
    /// <param name="ibranchspace">Size of <b>dattrbranch</b> array.</param>
    /// <param name="dattrbranch">Branch attribute values.<br/></param>
    internal void Branch_CalculateAttribute(int icand, int iattr, out double p_dattrcombined, out int p_nbranches, int ibranchspace, double[] dattrbranch) {
      CheckNullObject();
      int p0_ = icand;
      int p1_ = iattr;
      double p2_;
      int p3_;
      int p4_ = ibranchspace;
      double[] p5_ = dattrbranch;
      try {
        // p_nbranches is reported separately from ibranchspace, the space the caller provides in
        // dattrbranch.
        int ret = DLLImports.XPRS_branch_calculateattribute_witharraysizes(objPtr, p0_, p1_, out p2_, out p3_, p4_, p5_, p5_ == null ? 0 : p5_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // Both out values are set only after a zero return code.
        p_dattrcombined = p2_;
        p_nbranches = p3_;
        dattrbranch = p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Create the LDL<br/>
    /// </summary>
    /// <param name="ldl">Address pointer to created LDL.</param>
    /// <param name="nqtr">Number of q contributions.</param>
    /// <param name="mqc1">First column indices.</param>
    /// <param name="mqc2">Second column indices.</param>
    /// <param name="dqew">Value associated with contribution.</param>
    /// <param name="mckey">Pointer to key index.</param>
    /// <param name="kscol">Column no for d in l * d * l(transpose) stored in key along with any configuration info.</param>
    /// <param name="iSign">1 for d positive definite -1 for d negative definite.</param>
    /// <param name="ifForceCompress">Force compress of data.<br/></param>
    internal void Ldl_Create(out System.IntPtr ldl, int nqtr, int[] mqc1, int[] mqc2, double[] dqew, ref int mckey, int kscol, int iSign, int ifForceCompress) {
      CheckNullObject();
      System.IntPtr p0_;
      int p1_ = nqtr;
      int[] p2_ = mqc1;
      int[] p3_ = mqc2;
      double[] p4_ = dqew;
      // mckey is copied in, passed by reference, and written back only after success, so a failed
      // call leaves the caller's value unchanged.
      int p5_ = mckey;
      int p6_ = kscol;
      int p7_ = iSign;
      int p8_ = ifForceCompress;
      try {
        int ret = DLLImports.XPRS_ldl_create_witharraysizes(objPtr, out p0_, p1_, p2_, p2_ == null ? 0 : p2_.Length, p3_, p3_ == null ? 0 : p3_.Length, p4_, p4_ == null ? 0 : p4_.Length, ref p5_, p6_, p7_, p8_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // ldl receives the native pointer only after a zero return code.
        ldl = p0_;
        mckey = p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Adds a job to the multistart pool.<br/>
    /// </summary>
    /// <param name="description">Description of the job.</param>
    /// <param name="ninitial">Number of initial values.</param>
    /// <param name="colind">Column indices.</param>
    /// <param name="initial">Column values.</param>
    /// <param name="nintcontrols">Number of integer controls.</param>
    /// <param name="intcontrolid">Ids of the integer controls.</param>
    /// <param name="intcontrolval">Values of the integer controls.</param>
    /// <param name="ndblcontrols">Number of double controls.</param>
    /// <param name="dblcontrolid">Ids of the double controls.</param>
    /// <param name="dblcontrolval">Values of the double controls.</param>
    /// <param name="data">Data passed by client.<br/></param>
    public void MsAddJob(string description, int ninitial, int[] colind, double[] initial, int nintcontrols, int[] intcontrolid, int[] intcontrolval, int ndblcontrols, int[] dblcontrolid, double[] dblcontrolval, object data) {
      CheckNullObject();
      string p0_ = description;
      int p1_ = ninitial;
      int[] p2_ = colind;
      double[] p3_ = initial;
      int p4_ = nintcontrols;
      int[] p5_ = intcontrolid;
      int[] p6_ = intcontrolval;
      int p7_ = ndblcontrols;
      int[] p8_ = dblcontrolid;
      double[] p9_ = dblcontrolval;
      System.Runtime.InteropServices.GCHandle handle0 = default(System.Runtime.InteropServices.GCHandle);
      // Built only for non-null data, and linked into msjobdataRefs only if the native call
      // succeeds.
      KeepReference reference0 = data != null ? new KeepReference(data) : null;
      System.IntPtr p10_ = System.IntPtr.Zero;
      try {
        if (data != null) {
          // The GCHandle lets native code carry the object as an IntPtr. Null data allocates
          // nothing and passes IntPtr.Zero.
          System.Runtime.InteropServices.GCHandle t10_ = System.Runtime.InteropServices.GCHandle.Alloc(data);
          handle0 = t10_;
          p10_ = System.Runtime.InteropServices.GCHandle.ToIntPtr(t10_);
        }
        // Each count travels with the actual lengths of its arrays: ninitial with colind and
        // initial, nintcontrols with intcontrolid and intcontrolval, ndblcontrols with
        // dblcontrolid and dblcontrolval.
        int ret = DLLImports.XPRSmsaddjob_witharraysizes(objPtr, p0_, p1_, p2_, p2_ == null ? 0 : p2_.Length, p3_, p3_ == null ? 0 : p3_.Length, p4_, p5_, p5_ == null ? 0 : p5_.Length, p6_, p6_ == null ? 0 : p6_.Length, p7_, p8_, p8_ == null ? 0 : p8_.Length, p9_, p9_ == null ? 0 : p9_.Length, p10_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // Reached only when the native call succeeded. On failure the exception skips this block,
        // and the finally block frees the handle because no job was added.
        if (handle0.IsAllocated) {
          // The reference is stored in msjobdataRefs before the handle is attached to it, so the
          // data object stays reachable for as long as the multistart pool may hand it back.
          msjobdataRefs.Append(reference0);
          // SetReference must come before the local handle is cleared on the next line, otherwise
          // the allocated handle would be left with no owner on the managed side.
          reference0.SetReference(handle0);
          // Resetting the local copy hands ownership of the handle to reference0, so the finally
          // block below does not free a handle that native code now holds as job data.
          handle0 = default(System.Runtime.InteropServices.GCHandle);
        }
      }
      finally {
        System.GC.KeepAlive(this);
        // After a success the handle was reset to default above, so IsAllocated is false and only
        // a failed call frees it here.
        if (handle0.IsAllocated) {
          handle0.Free();
        }
      }
    }

    /// <summary>
    /// Adds a preset to the multistart pool.<br/>
    /// </summary>
    /// <param name="description">Description of the preset.</param>
    /// <param name="preset">Preset to add.</param>
    /// <param name="maxjobs">Maximum number of jobs.</param>
    /// <param name="data">Data passed by client.<br/></param>
    public void MsAddPreset(string description, int preset, int maxjobs, object data) {
      CheckNullObject();
      string p0_ = description;
      int p1_ = preset;
      int p2_ = maxjobs;
      System.Runtime.InteropServices.GCHandle handle0 = default(System.Runtime.InteropServices.GCHandle);
      KeepReference reference0 = data != null ? new KeepReference(data) : null;
      System.IntPtr p3_ = System.IntPtr.Zero;
      try {
        if (data != null) {
          // Null data allocates no handle and passes IntPtr.Zero as the client data.
          System.Runtime.InteropServices.GCHandle t3_ = System.Runtime.InteropServices.GCHandle.Alloc(data);
          handle0 = t3_;
          p3_ = System.Runtime.InteropServices.GCHandle.ToIntPtr(t3_);
        }
        // This entry takes no arrays, so the native function without array sizes is called.
        int ret = DLLImports.XPRSmsaddpreset(objPtr, p0_, p1_, p2_, p3_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // Same ownership hand-off as in MsAddJob: the reference is stored before the handle is
        // attached, and the local handle is cleared only after that.
        if (handle0.IsAllocated) {
          msjobdataRefs.Append(reference0);
          reference0.SetReference(handle0);
          // Clearing the local copy stops the finally block from freeing a handle that the pool
          // now owns.
          handle0 = default(System.Runtime.InteropServices.GCHandle);
        }
      }
      finally {
        System.GC.KeepAlive(this);
        // Frees the handle only when the call failed, because native code never recorded it.
        if (handle0.IsAllocated) {
          handle0.Free();
        }
      }
    }

    /// <summary>
    /// Adds a user defined preset to the multistart pool.<br/>
    /// </summary>
    /// <param name="description">Description of the preset.</param>
    /// <param name="preset">Preset to add.</param>
    /// <param name="maxjobs">Maximum number of jobs.</param>
    /// <param name="ninitial">Number of initial values.</param>
    /// <param name="colind">Column indices.</param>
    /// <param name="initial">Column values.</param>
    /// <param name="nintcontrols">Number of integer controls.</param>
    /// <param name="intcontrolid">Ids of the integer controls.</param>
    /// <param name="intcontrolval">Values of the integer controls.</param>
    /// <param name="ndblcontrols">Number of double controls.</param>
    /// <param name="dblcontrolid">Ids of the double controls.</param>
    /// <param name="dblcontrolval">Values of the double controls.</param>
    /// <param name="data">Data passed by client.<br/></param>
    public void MsAddCustomPreset(string description, int preset, int maxjobs, int ninitial, int[] colind, double[] initial, int nintcontrols, int[] intcontrolid, int[] intcontrolval, int ndblcontrols, int[] dblcontrolid, double[] dblcontrolval, object data) {
      CheckNullObject();
      string p0_ = description;
      int p1_ = preset;
      int p2_ = maxjobs;
      int p3_ = ninitial;
      int[] p4_ = colind;
      double[] p5_ = initial;
      int p6_ = nintcontrols;
      int[] p7_ = intcontrolid;
      int[] p8_ = intcontrolval;
      int p9_ = ndblcontrols;
      int[] p10_ = dblcontrolid;
      double[] p11_ = dblcontrolval;
      System.Runtime.InteropServices.GCHandle handle0 = default(System.Runtime.InteropServices.GCHandle);
      KeepReference reference0 = data != null ? new KeepReference(data) : null;
      System.IntPtr p12_ = System.IntPtr.Zero;
      try {
        if (data != null) {
          System.Runtime.InteropServices.GCHandle t12_ = System.Runtime.InteropServices.GCHandle.Alloc(data);
          handle0 = t12_;
          p12_ = System.Runtime.InteropServices.GCHandle.ToIntPtr(t12_);
        }
        // Counts and arrays are paired as in MsAddJob, with preset and maxjobs passed ahead of
        // them.
        int ret = DLLImports.XPRSmsaddcustompreset_witharraysizes(objPtr, p0_, p1_, p2_, p3_, p4_, p4_ == null ? 0 : p4_.Length, p5_, p5_ == null ? 0 : p5_.Length, p6_, p7_, p7_ == null ? 0 : p7_.Length, p8_, p8_ == null ? 0 : p8_.Length, p9_, p10_, p10_ == null ? 0 : p10_.Length, p11_, p11_ == null ? 0 : p11_.Length, p12_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // Same ownership hand-off as in MsAddJob. The handle is attached to the stored reference
        // only after a zero return code.
        if (handle0.IsAllocated) {
          msjobdataRefs.Append(reference0);
          reference0.SetReference(handle0);
          // Clearing the local copy keeps the finally block from freeing the handle that the pool
          // now owns.
          handle0 = default(System.Runtime.InteropServices.GCHandle);
        }
      }
      finally {
        System.GC.KeepAlive(this);
        // Frees the handle only when the native call failed or threw.
        if (handle0.IsAllocated) {
          handle0.Free();
        }
      }
    }

    /// <summary>
    /// Signals a function evaluation error.<br/>
    /// </summary>
    public void NlpSetFunctionError() {
      CheckNullObject();
      try {
        int ret = DLLImports.XPRSnlpsetfunctionerror(objPtr);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Prints evaluation information.<br/>
    /// </summary>
    public void NlpPrintEvalInfo() {
      CheckNullObject();
      try {
        int ret = DLLImports.XPRSnlpprintevalinfo(objPtr);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Validates the nonlinear problem.<br/>
    /// </summary>
    public void NlpValidate() {
      CheckNullObject();
      try {
        int ret = DLLImports.XPRSnlpvalidate(objPtr);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Optimizes the nonlinear problem.<br/>
    /// </summary>
    /// <param name="flags">Optimization flags.</param>
    public void NlpOptimize(string flags) {
      CheckNullObject();
      string p0_ = flags;
      try {
        int ret = DLLImports.XPRSnlpoptimize(objPtr, p0_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Retrieves the nonlinear solution.<br/>
    /// </summary>
    /// <param name="x">The solution vector.</param>
    /// <param name="slack">The slack values.</param>
    /// <param name="duals">The dual values.</param>
    /// <param name="djs">The reduced costs.<br/>
    /// </param>
    [System.Obsolete("Obsolete since version 44.00, use GetSolution(), GetCallbackSolution(), GetSlacks(), or GetCallbackSlacks(), GetRedCosts(), GetCallbackRedCosts(), GetDuals(), or GetCallbackDuals()", false)]
    public void GetNlpsol(double[] x, double[] slack, double[] duals, double[] djs) {
      CheckNullObject();
      double[] p0_ = x;
      double[] p1_ = slack;
      double[] p2_ = duals;
      double[] p3_ = djs;
      try {
        // Null arrays are passed with a length of 0.
        int ret = DLLImports.XPRSgetnlpsol_witharraysizes(objPtr, p0_, p0_ == null ? 0 : p0_.Length, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length, p3_, p3_ == null ? 0 : p3_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        x = p0_;
        slack = p1_;
        duals = p2_;
        djs = p3_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Sets the current point as initial values.<br/>
    /// </summary>
    public void NlpCurrentIV() {
      CheckNullObject();
      try {
        int ret = DLLImports.XPRSnlpsetcurrentiv(objPtr);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Validates a single nonlinear row.<br/>
    /// </summary>
    /// <param name="row">Index of the nonlinear row to be validated.<br/></param>
    public void NlpValidateRow(int row) {
      CheckNullObject();
      int p0_ = row;
      try {
        int ret = DLLImports.XPRSnlpvalidaterow(objPtr, p0_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Validate the KKT conditions on a certain solution.<br/>
    /// </summary>
    /// <param name="mode">Defines which elements to validate.</param>
    /// <param name="respectbasis">Defines whether or not the 'basis status' of the simplex solution will be taken into account when performing the dual optimality checks.</param>
    /// <param name="updatemult">Defines whether the solver may update Lagrange multipliers.</param>
    /// <param name="violtarget">Target base value for the absolute violation, used to scale the tolerances.<br/></param>
    public void NlpValidateKKT(int mode, int respectbasis, int updatemult, double violtarget) {
      CheckNullObject();
      int p0_ = mode;
      int p1_ = respectbasis;
      int p2_ = updatemult;
      double p3_ = violtarget;
      try {
        int ret = DLLImports.XPRSnlpvalidatekkt(objPtr, p0_, p1_, p2_, p3_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Clears the jobs added to the multistart pool.<br/>
    /// </summary>
    public void MsClear() {
      CheckNullObject();
      try {
        int ret = DLLImports.XPRSmsclear(objPtr);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Evaluates a Formula.<br/>
    /// </summary>
    /// <param name="parsed">Whether the formula is parsed.</param>
    /// <param name="type">Type.</param>
    /// <param name="values">Value.</param>
    /// <param name="p_value">Value of the formula.<br/></param>
    public void NlpEvaluateFormula(int parsed, int[] type, double[] values, out double p_value) {
      CheckNullObject();
      int p0_ = parsed;
      int[] p1_ = type;
      double[] p2_ = values;
      try {
        double local0_;
        // local0_ is copied to p_value only after a zero return code.
        int ret = DLLImports.XPRSnlpevaluateformula_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length, out local0_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        p_value = local0_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Evaluates a Formula.<br/>
    /// </summary>
    /// <param name="parsed">Whether the formula is parsed.</param>
    /// <param name="type">Type.</param>
    /// <param name="values">Value.<br/></param> <returns>Value of the formula.<br/></returns>
    public double NlpEvaluateFormula(int parsed, int[] type, double[] values) {
      double res;
      // Delegates to the out overload, so exceptions propagate unchanged and res is read only
      // after a successful call.
      NlpEvaluateFormula(parsed, type, values, out res);
      return res;
    }

    /// <summary>
    /// Validates a solution vector for the non-linear rows.<br/>
    /// </summary>
    /// <param name="solution">The point to test for feasibility regarding the non-linear part.</param>
    /// <param name="p_suminf">Absolute infeasibility.</param>
    /// <param name="p_sumscaledinf">Scaled infeasibility.</param>
    /// <param name="p_objval">The value of the nonlinear part of the objective function.<br/></param>
    public void NlpValidateVector(double[] solution, out double p_suminf, out double p_sumscaledinf, out double p_objval) {
      CheckNullObject();
      double[] p0_ = solution;
      try {
        double local0_;
        double local1_;
        double local2_;
        // The three results are held in locals and copied to the out parameters only after a zero
        // return code.
        int ret = DLLImports.XPRSnlpvalidatevector_witharraysizes(objPtr, p0_, p0_ == null ? 0 : p0_.Length, out local0_, out local1_, out local2_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // On failure none of the three out values reaches the caller.
        p_suminf = local0_;
        p_sumscaledinf = local1_;
        p_objval = local2_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Create a formula with n values and 1 output.<br/>
    /// </summary>
    /// <param name="funcname">Name of function.</param>
    /// <param name="options">Options for derivatives.</param>
    /// <param name="function">Function to be added.<br/></param>
    public XPRSprob.MapFunction NlpAddUserFunction(string funcname, int options, XPRSprob.MapFunctor function) {
      CheckNullObject();
      string p0_ = funcname;
      // Selector 1 with one input and one output. Each NlpAddUserFunction overload passes its own
      // selector, 1 to 6, together with the matching native entry point and dispatcher.
      int p1_ = 1;
      int p2_ = 1;
      int p3_ = 1;
      int p4_ = options;
      // The wrapper is built before the native call. On failure it is never returned to the
      // caller.
      XPRSprob.MapFunction p5_ = new XPRSprob.MapFunction(this, funcname, function);
      int p6_;
      try {
        // This handle lets native code reach p5_ through the dispatcher. The local count taken
        // here is released right after the call returns, whatever the return code.
        System.IntPtr handle5_ = p5_.CreateReferenceCounterHandle();
        // The native result code is kept in p7_ and tested only after the id and the reference
        // count have been handled.
        int p7_ = unchecked(DLLImports.XPRSnlpadduserfunctionmap(objPtr, p0_, p1_, p2_, p3_, p4_, MapFunctionDispatcher, handle5_, out p6_));
        // The id is stored before the return code is tested, so it is set even when the
        // registration then ends in an exception.
        p5_.SetId(p6_);
        // The decrement also runs before the return code is tested, so a failed registration does
        // not leave this local count taken.
        XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle5_);
        ConsumeCBException();
        if (p7_ != 0) {
          throw XPRSException.FromRetCode(this, p7_);
        }
        // Returned only after a zero return code, carrying the id that native code assigned.
        return p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Create a formula with n values and 1 output.<br/>
    /// </summary>
    /// <param name="funcname">Name of function.</param>
    /// <param name="nin">Number of inputs.</param>
    /// <param name="options">Options for derivatives.</param>
    /// <param name="function">Function to be added.<br/></param>
    public XPRSprob.VecMapFunction NlpAddUserFunction(string funcname, int nin, int options, XPRSprob.VecMapFunctor function) {
      CheckNullObject();
      string p0_ = funcname;
      // Selector 2: nin inputs and one output.
      int p1_ = 2;
      int p2_ = nin;
      int p3_ = 1;
      int p4_ = options;
      XPRSprob.VecMapFunction p5_ = new XPRSprob.VecMapFunction(this, funcname, function, nin);
      int p6_;
      try {
        // Same reference-count pattern as the single-input overload. The count taken here is
        // released once the call returns.
        System.IntPtr handle5_ = p5_.CreateReferenceCounterHandle();
        int p7_ = unchecked(DLLImports.XPRSnlpadduserfunctionvecmap(objPtr, p0_, p1_, p2_, p3_, p4_, VecMapFunctionDispatcher, handle5_, out p6_));
        p5_.SetId(p6_);
        XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle5_);
        ConsumeCBException();
        if (p7_ != 0) {
          throw XPRSException.FromRetCode(this, p7_);
        }
        return p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Create a formula with n values and m outputs.<br/>
    /// </summary>
    /// <param name="funcname">Name of function.</param>
    /// <param name="nin">Number of inputs.</param>
    /// <param name="nout">Number of outputs.</param>
    /// <param name="options">Options for derivatives.</param>
    /// <param name="function">Function to be added.<br/></param>
    public XPRSprob.MultiMapFunction NlpAddUserFunction(string funcname, int nin, int nout, int options, XPRSprob.MultiMapFunctor function) {
      CheckNullObject();
      string p0_ = funcname;
      // Selector 3: nin inputs and nout outputs.
      int p1_ = 3;
      int p2_ = nin;
      int p3_ = nout;
      int p4_ = options;
      XPRSprob.MultiMapFunction p5_ = new XPRSprob.MultiMapFunction(this, funcname, function, nin, nout);
      int p6_;
      try {
        // Same reference-count pattern. The id is set before the return code is checked.
        System.IntPtr handle5_ = p5_.CreateReferenceCounterHandle();
        int p7_ = unchecked(DLLImports.XPRSnlpadduserfunctionmultimap(objPtr, p0_, p1_, p2_, p3_, p4_, MultiMapFunctionDispatcher, handle5_, out p6_));
        p5_.SetId(p6_);
        XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle5_);
        ConsumeCBException();
        if (p7_ != 0) {
          throw XPRSException.FromRetCode(this, p7_);
        }
        return p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Create a formula with n values and 1 output.<br/>
    /// </summary>
    /// <param name="funcname">Name of function.</param>
    /// <param name="options">Options for derivatives.</param>
    /// <param name="function">Function to be added.<br/></param>
    public XPRSprob.MapDeltaFunction NlpAddUserFunction(string funcname, int options, XPRSprob.MapDeltaFunctor function) {
      CheckNullObject();
      string p0_ = funcname;
      // Selector 4: the delta form with one input and one output.
      int p1_ = 4;
      int p2_ = 1;
      int p3_ = 1;
      int p4_ = options;
      XPRSprob.MapDeltaFunction p5_ = new XPRSprob.MapDeltaFunction(this, funcname, function);
      int p6_;
      try {
        System.IntPtr handle5_ = p5_.CreateReferenceCounterHandle();
        // Same reference-count pattern, using the delta dispatcher.
        int p7_ = unchecked(DLLImports.XPRSnlpadduserfunctionmapdelta(objPtr, p0_, p1_, p2_, p3_, p4_, MapDeltaFunctionDispatcher, handle5_, out p6_));
        p5_.SetId(p6_);
        XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle5_);
        ConsumeCBException();
        if (p7_ != 0) {
          throw XPRSException.FromRetCode(this, p7_);
        }
        return p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Create a formula with n values and 1 output.<br/>
    /// </summary>
    /// <param name="funcname">Name of function.</param>
    /// <param name="nin">Number of inputs.</param>
    /// <param name="options">Options for derivatives.</param>
    /// <param name="function">Function to be added.<br/></param>
    public XPRSprob.VecMapDeltaFunction NlpAddUserFunction(string funcname, int nin, int options, XPRSprob.VecMapDeltaFunctor function) {
      CheckNullObject();
      string p0_ = funcname;
      // Selector 5: the delta form with nin inputs and one output.
      int p1_ = 5;
      int p2_ = nin;
      int p3_ = 1;
      int p4_ = options;
      XPRSprob.VecMapDeltaFunction p5_ = new XPRSprob.VecMapDeltaFunction(this, funcname, function, nin);
      int p6_;
      try {
        System.IntPtr handle5_ = p5_.CreateReferenceCounterHandle();
        // Same reference-count pattern, using the vector delta dispatcher.
        int p7_ = unchecked(DLLImports.XPRSnlpadduserfunctionvecmapdelta(objPtr, p0_, p1_, p2_, p3_, p4_, VecMapDeltaFunctionDispatcher, handle5_, out p6_));
        p5_.SetId(p6_);
        XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle5_);
        ConsumeCBException();
        if (p7_ != 0) {
          throw XPRSException.FromRetCode(this, p7_);
        }
        return p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Create a formula with n values and m outputs.<br/>
    /// </summary>
    /// <param name="funcname">Name of function.</param>
    /// <param name="nin">Number of inputs.</param>
    /// <param name="nout">Number of outputs.</param>
    /// <param name="options">Options for derivatives.</param>
    /// <param name="function">Function to be added.<br/></param>
    public XPRSprob.MultiMapDeltaFunction NlpAddUserFunction(string funcname, int nin, int nout, int options, XPRSprob.MultiMapDeltaFunctor function) {
      CheckNullObject();
      string p0_ = funcname;
      // Selector 6: the delta form with nin inputs and nout outputs.
      int p1_ = 6;
      int p2_ = nin;
      int p3_ = nout;
      int p4_ = options;
      XPRSprob.MultiMapDeltaFunction p5_ = new XPRSprob.MultiMapDeltaFunction(this, funcname, function, nin, nout);
      int p6_;
      try {
        System.IntPtr handle5_ = p5_.CreateReferenceCounterHandle();
        // Same reference-count pattern, using the multi-output delta dispatcher.
        int p7_ = unchecked(DLLImports.XPRSnlpadduserfunctionmultimapdelta(objPtr, p0_, p1_, p2_, p3_, p4_, MultiMapDeltaFunctionDispatcher, handle5_, out p6_));
        p5_.SetId(p6_);
        XPRS.CbDispatchersRefCounter.DecrementReferenceCount(handle5_);
        ConsumeCBException();
        if (p7_ != 0) {
          throw XPRSException.FromRetCode(this, p7_);
        }
        return p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Removes a user defined function from the optimizer.<br/>
    /// </summary>
    /// <param name="type">Type.<br/></param>
    public void NlpDelUserFunction(int type) {
      CheckNullObject();
      int p0_ = type;
      try {
        int ret = DLLImports.XPRSnlpdeluserfunction(objPtr, p0_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Import a function from a library.<br/>
    /// </summary>
    /// <param name="libname">Path name to library.</param>
    /// <param name="funcname">Name of function.</param>
    /// <param name="p_function">Pointer to function.<br/></param>
    /// <param name="p_status">Status of the import.<br/></param>
    public void NlpImportLibFunc(string libname, string funcname, out System.IntPtr p_function, out int p_status) {
      CheckNullObject();
      string p0_ = libname;
      string p1_ = funcname;
      try {
        System.IntPtr local0_;
        int local1_;
        int ret = DLLImports.XPRSnlpimportlibfunc(objPtr, p0_, p1_, out local0_, out local1_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // Both out values are set only after a zero return code.
        p_function = local0_;
        p_status = local1_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Adds formulas to rows.<br/>
    /// </summary>
    /// <param name="ncoefs">Number of formulas.</param>
    /// <param name="rowind">Each formula's corresponding row.</param>
    /// <param name="formulastart">Offset into type and value for the start of each formula.</param>
    /// <param name="parsed">Whether the formulas are parsed.</param>
    /// <param name="type">Token types.</param>
    /// <param name="value">Token values.<br/></param>
    public void NlpAddFormulas(int ncoefs, int[] rowind, int[] formulastart, int parsed, int[] type, double[] value) {
      CheckNullObject();
      int p0_ = ncoefs;
      int[] p1_ = rowind;
      int[] p2_ = formulastart;
      int p3_ = parsed;
      int[] p4_ = type;
      double[] p5_ = value;
      try {
        // formulastart gives each formula's offset into type and value. With formulastart = {0,
        // 3}, the first formula uses tokens 0 to 2 and the second starts at token 3.
        int ret = DLLImports.XPRSnlpaddformulas_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length, p3_, p4_, p4_ == null ? 0 : p4_.Length, p5_, p5_ == null ? 0 : p5_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Changes the formula of a row.<br/>
    /// </summary>
    /// <param name="row">The row to change.</param>
    /// <param name="formula">The formula.<br/></param>
    [System.Obsolete("Obsolete since version 42.00, use nlpChgFormulaStr() instead", false)]
    public void NlpChgFormulaString(int row, string formula) {
      CheckNullObject();
      int p0_ = row;
      string p1_ = formula;
      try {
        int ret = DLLImports.XPRSnlpchgformulastring(objPtr, p0_, p1_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Changes the formula of a row.<br/>
    /// </summary>
    /// <param name="row">The row to change.</param>
    /// <param name="formula">The formula.<br/></param>
    public void NlpChgFormulaStr(int row, string formula) {
      CheckNullObject();
      int p0_ = row;
      string p1_ = formula;
      try {
        int ret = DLLImports.XPRSnlpchgformulastr(objPtr, p0_, p1_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Changes the formula of a row.<br/>
    /// </summary>
    /// <param name="row">The row this formula is associated with.</param>
    /// <param name="parsed">Whether the formula is parsed.</param>
    /// <param name="type">Token types.</param>
    /// <param name="value">Token values.<br/></param>
    public void NlpChgFormula(int row, int parsed, int[] type, double[] value) {
      CheckNullObject();
      int p0_ = row;
      int p1_ = parsed;
      int[] p2_ = type;
      double[] p3_ = value;
      try {
        // type and value hold one formula's tokens, matched by position.
        int ret = DLLImports.XPRSnlpchgformula_witharraysizes(objPtr, p0_, p1_, p2_, p2_ == null ? 0 : p2_.Length, p3_, p3_ == null ? 0 : p3_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Returns the formula associated with the row.<br/>
    /// </summary>
    /// <param name="row">The row this formula is associated with.</param>
    /// <param name="parsed">Whether the formula should be returned parsed.</param>
    /// <param name="maxtypes">The size available for <b>type</b> and <b>value</b>.</param>
    /// <param name="p_ntypes">The number of types and values for this formula.</param>
    /// <param name="type">The token types.</param>
    /// <param name="value">The token values.<br/></param>
    public void NlpGetFormula(int row, int parsed, int maxtypes, out int p_ntypes, int[] type, double[] value) {
      CheckNullObject();
      int p0_ = row;
      int p1_ = parsed;
      int p2_ = maxtypes;
      int[] p4_ = type;
      double[] p5_ = value;
      try {
        int local1_;
        // local1_ receives the number of tokens in the formula. It is reported separately from
        // maxtypes, the space given in type and value.
        int ret = DLLImports.XPRSnlpgetformula_witharraysizes(objPtr, p0_, p1_, p2_, out local1_, p4_, p4_ == null ? 0 : p4_.Length, p5_, p5_ == null ? 0 : p5_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // The out count is assigned only after a zero return code.
        p_ntypes = local1_;
        type = p4_;
        value = p5_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Provides the number of formulas and the associated rows.<br/>
    /// </summary>
    /// <param name="p_nformulas">The number of formulas that currently exist.</param>
    /// <param name="rowind">Array to be filled with the associated rows.<br/></param>
    public void NlpGetFormulaRows(out int p_nformulas, int[] rowind) {
      CheckNullObject();
      int p0_;
      int[] p1_ = rowind;
      try {
        // p0_ receives the number of formulas. rowind is passed with its actual length, or 0 when
        // it is null.
        int ret = DLLImports.XPRSnlpgetformularows_witharraysizes(objPtr, out p0_, p1_, p1_ == null ? 0 : p1_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // The count is copied out only after success.
        p_nformulas = p0_;
        rowind = p1_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Loads the given formulas.<br/>
    /// </summary>
    /// <param name="nnlpcoefs">Number of formulas.</param>
    /// <param name="rowind">Each formula's corresponding row.</param>
    /// <param name="formulastart">Offset into type and value for the start of each formula.</param>
    /// <param name="parsed">Whether the formulas are parsed.</param>
    /// <param name="type">Token types.</param>
    /// <param name="value">Token values.<br/></param>
    public void NlpLoadFormulas(int nnlpcoefs, int[] rowind, int[] formulastart, int parsed, int[] type, double[] value) {
      CheckNullObject();
      int p0_ = nnlpcoefs;
      int[] p1_ = rowind;
      int[] p2_ = formulastart;
      int p3_ = parsed;
      int[] p4_ = type;
      double[] p5_ = value;
      try {
        // Uses the same layout as NlpAddFormulas: formulastart offsets into the shared type and
        // value arrays.
        int ret = DLLImports.XPRSnlploadformulas_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length, p3_, p4_, p4_ == null ? 0 : p4_.Length, p5_, p5_ == null ? 0 : p5_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Deletes the formulas of the rows provided in rowind.<br/>
    /// </summary>
    /// <param name="nformulas">Number of formulas to delete.</param>
    /// <param name="rowind">Formulas to delete.<br/></param>
    public void NlpDelFormulas(int nformulas, int[] rowind) {
      CheckNullObject();
      int p0_ = nformulas;
      int[] p1_ = rowind;
      try {
        // rowind names the rows whose formulas are deleted. nformulas is passed next to its actual
        // length.
        int ret = DLLImports.XPRSnlpdelformulas_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Reads the formula of a row as text.<br/>
    /// </summary>
    /// <param name="row">The row to read.</param>
    /// <param name="formula">The formula.</param>
    /// <param name="maxbytes">The maximum number of bytes to be written into <b>formula</b>.<br/></param>
    [System.Obsolete("Obsolete since version 42.00", false)]
    public void NlpGetFormulaString(int row, out string formula, int maxbytes) {
      CheckNullObject();
      int p0_ = row;
      // The builder's capacity is maxbytes. A negative maxbytes throws from the StringBuilder
      // constructor before any native call.
      System.Text.StringBuilder p1_ = new System.Text.StringBuilder(maxbytes);
      try {
        int p2_ = maxbytes;
        // p1_ is never null here, so its Capacity, which is at least maxbytes, is always passed as
        // the buffer size, together with maxbytes.
        int ret = DLLImports.XPRSnlpgetformulastring_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Capacity, p2_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // The text is read out only after a zero return code.
        formula = p1_.ToString();
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Reads the formula of a row as text.<br/>
    /// </summary>
    /// <param name="row">The row to read.</param>
    /// <param name="formula">The formula.</param>
    /// <param name="maxbytes">The maximum number of bytes to be written into <b>formula</b>.</param>
    /// <param name="p_nbytes">The number of bytes of the formula.<br/></param>
    public void NlpGetFormulaStr(int row, out string formula, int maxbytes, out int p_nbytes) {
      CheckNullObject();
      int p0_ = row;
      // Same buffer rule as the obsolete form: capacity maxbytes, and a negative value throws
      // before the native call.
      System.Text.StringBuilder p1_ = new System.Text.StringBuilder(maxbytes);
      try {
        int p2_ = maxbytes;
        int local0_;
        // local0_ receives the formula's byte count. It is reported apart from maxbytes, the limit
        // on what is written into the builder.
        int ret = DLLImports.XPRSnlpgetformulastr_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Capacity, p2_, out local0_);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
        // The string and the byte count are both set only after success.
        formula = p1_.ToString();
        p_nbytes = local0_;
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Sets initial values for variables.<br/>
    /// </summary>
    /// <param name="nvars">Number of variables in the <b>colind</b> and <b>initial</b> array.</param>
    /// <param name="colind">Indices of the variables.</param>
    /// <param name="initial">The initial values.<br/></param>
    public void NlpSetInitVal(int nvars, int[] colind, double[] initial) {
      CheckNullObject();
      int p0_ = nvars;
      int[] p1_ = colind;
      double[] p2_ = initial;
      try {
        // colind and initial are matched by position. nvars is passed next to the actual lengths.
        int ret = DLLImports.XPRSnlpsetinitval_witharraysizes(objPtr, p0_, p1_, p1_ == null ? 0 : p1_.Length, p2_, p2_ == null ? 0 : p2_.Length);
        ConsumeCBException();
        if (ret != 0) {
          throw XPRSException.FromRetCode(this, ret);
        }
      }
      finally {
        System.GC.KeepAlive(this);
      }
    }

    /// <summary>
    /// Sets the initial value of a single variable.<br/>
    /// </summary>
    /// <param name="x">Index of the variable.</param>
    /// <param name="value">Initial value.<br/></param>
    public void NlpSetInitVal(int x, double value) {
      // Single-variable form: one-element arrays and a count of 1.
      NlpSetInitVal(1, new int[] {x} , new double[] { value });
    }
  }
}
