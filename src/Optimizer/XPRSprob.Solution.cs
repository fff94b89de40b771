using System;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

namespace Optimizer {
	public partial class XPRSprob: XPRSobject, System.ICloneable {

		/// <summary>
		/// Returns the number of quadratic rows in the matrix.
		/// </summary>
		/// <returns>The number of quadratic rows</returns>
		public int GetQRows() {
			// Only the count is wanted here.
			int qrows;
			int[] qrtype = null;
			// A null row-type array is passed, so this overload returns the count alone.
			GetQRows(out qrows, qrtype);
			return qrows;
		}

		internal void AnalyzeRows(
				int[] _mrowtype,
				int first,
				int last) {
			// This check sits outside the try block. If it throws, no native call is made and the
			// finally block is not entered.
			CheckNullObject();
			int[] mrowtype = null;
			try {
				mrowtype = _mrowtype;
				int _first = (int) first;
				int _last = (int) last;
				// Each array is passed with its length, or 0 when it is null, so the library knows
				// how much room the buffer has. The row types are written into mrowtype in place,
				// and that is how the public overloads receive them.
				int retval = DLLImports.XPRSanalyzerows_witharraysizes(objPtr, mrowtype, mrowtype == null? 0: mrowtype.Length, _first, _last);
				// This runs before retval is examined, so if it throws, the caller gets that
				// exception rather than the XPRSException built from the return code.
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				_mrowtype = mrowtype;
			}
			finally {
				// The finally block keeps this wrapper reachable until the native call has
				// returned. Once objPtr has been read, the runtime could otherwise treat the
				// object as unreachable while the library is still using the problem it points to.
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Analyzes the rows of a matrix.
		/// </summary>
		/// <param name="x">Index of the row to be analyzed.  Input in Optimizer matrix numbering.</param>
		/// <returns>The type of the analyzed row.</returns>
		public int AnalyzeRows(int x) {
			// A single row is the range x..x, so one slot is enough.
			int[] _mrowtype = new int[1];
			AnalyzeRows(_mrowtype, x, x);
			return _mrowtype[0];
		}

		/// <summary>
		/// Analyzes the rows of a matrix.
		/// </summary>
		/// <param name="first">The first row to analyze.  Input in Optimizer matrix numbering.</param>
		/// <param name="last">The last row to analyze. Input in Optimizer matrix numbering.</param>
		/// <returns>The types of the analyzed rows.</returns>
		public int[] AnalyzeRows(int first, int last) {
			if(last < first){
				// An empty or reversed range returns an empty array without calling the native
				// library, so no error is raised for it. The range getters further down still make
				// the call in that case.
				return new int[0];
			}
			// The range includes both ends, so first 3 and last 7 give 5 row types.
			int[] _mrowtype = new int[last - first + 1];
			AnalyzeRows(_mrowtype, first, last);
			return _mrowtype;
		}

		/// <summary>
		/// Changes the bounds on a set of variables.
		/// </summary>
		/// <param name="nbounds">Number of bounds to change.</param>
		/// <param name="colind">Indices of the variables to set the bounds on.  Input in Optimizer matrix numbering.</param>
		/// <param name="bndtype">Type of bounds to set.</param>
		/// <param name="bndval">Value to set the bounds to.</param>
		public void ChgBounds(
				int nbounds,
				int[] colind,
				char[] bndtype,
				double[] bndval) {
			CheckNullObject();
			int _nbounds;
			int[] _colind = null;
			char[] _bndtype = null;
			double[] _bndval = null;
			try {
				_nbounds = nbounds;
				_colind = colind;
				_bndtype = bndtype;
				_bndval = bndval;
				int retval = DLLImports.XPRSchgbounds_witharraysizes(objPtr, _nbounds, _colind, _colind == null? 0: _colind.Length, _bndtype, _bndtype == null? 0: _bndtype.Length, _bndval, _bndval == null? 0: _bndval.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
			}
			finally {
				// This keeps the wrapper reachable until the bound change has returned from the
				// native side.
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Triggers a restart of the global optimization process by the branch and bound optimizer, using the current best solution as new cutoff value.
		/// </summary>
		/// <param name="p_status">0, if the restart has occurred, 1 if no restart was scheduled and no action was taken.</param>
		public void TriggerRestart(
				out int p_status) {
			CheckNullObject();
			try {
				int _status;
				// _status is copied out only after the return code has been checked.
				int retval = DLLImports.XPRStriggerrestart(objPtr, out _status);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// p_status is set only when the call succeeds. On failure, the exception prevents
				// the caller from reading it.
				p_status = _status;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Triggers a restart of the global optimization process by the branch and bound optimizer, using the current best solution as new cutoff value.
		/// </summary>
		/// <returns>0, if the restart has occurred, 1 if no restart was scheduled and no action was taken.</returns>
		public int TriggerRestart() {
			int _status;
			// This wrapper returns the status directly. The meaning of 0 and 1 is given in the
			// summary above.
			TriggerRestart(out _status);
			return _status;
		}

		/// <summary>
		/// Adds a (partial) solution.
		/// </summary>
		/// <param name="length">The number of non-zero coefficients in the solution.</param>
		/// <param name="solval">An array of values for the non-zero coefficients, in column order.</param>
		/// <param name="colind">An array of column numbers with non-zero coefficients.  This array is in Optimizer matrix order.</param>
		/// <param name="name">The label of the solution.</param>
		public void AddMipSol(
				int length, //length
				double[] solval,
				int[] colind,
				string name) {
			// This is the same validation as elsewhere, done before any array is handed to the
			// library.
			CheckNullObject();
			int _length;
			double[] _v = null;
			int[] _ind = null;
			try {
				_length = length;
				_v = solval;
				_ind = colind;
				string sname = name;
				// length is passed separately from the two array lengths, so the library receives
				// both the declared count and the actual sizes. The name string is passed as
				// given.
				int retval = DLLImports.XPRSaddmipsol_witharraysizes(objPtr, _length, _v, _v == null? 0: _v.Length, _ind, _ind == null? 0: _ind.Length, sname);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the value of slack variable of the cut before the cut was added to the matrix.
		/// </summary>
		/// <param name="cutind">Identifier of the cut.</param>
		/// <param name="p_slack">Slack of the cut (<b>Output</b>).</param>
		public void GetCutSlack(
				Cut cutind,
				out double p_slack) {
			CheckNullObject();
			try {
				// The native call takes the handle stored in the Cut, not the Cut wrapper itself.
				nint _cutind = cutind.resourceRef;
				double _slack;
				int retval = DLLImports.XPRSgetcutslack(objPtr, _cutind, out _slack);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				p_slack = _slack;
			}
			finally {
				System.GC.KeepAlive(this);
				if(cutind != null) {
					// Only the cut's raw handle reaches the native call, so the Cut object is also
					// kept reachable until the call has finished. This matches what is done for
					// this.
					System.GC.KeepAlive(cutind);
				}
			}
		}

		/// <summary>
		/// Returns the value of slack variable of the cut before the cut was added to the matrix.
		/// </summary>
		/// <param name="cutind">Identifier of the cut.</param>
		public double GetCutSlack(
				Cut cutind) {
			double p_slack;
			GetCutSlack(cutind, out p_slack);
			return p_slack;
		}

		/// <summary>
		/// Returns the rows of the problem into which the given cuts were added.
		/// </summary>
		/// <param name="ncuts">The number of cuts (<b>Input</b>).</param>
		/// <param name="cutind">Array of cuts (<b>Input</b>).</param>
		/// <param name="cutmap">Indices of the rows of the problem into which the cuts were added (<b>Output</b>).</param>
		public void GetCutMap(
				int ncuts, //ncuts
				Cut[] cutind,
				int[] cutmap) {
			CheckNullObject();
			int _ncuts;
			nint[] _cutind = null;
			int[] _cutmap = null;
			try {
				_ncuts = ncuts;
				// Each Cut is replaced by its raw handle, and the native call sees only these
				// handles. The length of the converted array, not ncuts, is what goes in as the
				// cut array size.
				Cut.CutArrayToIntPtrArray(ref _cutind, cutind);
				_cutmap = cutmap;
				// The row index for each cut is written into the caller's cutmap array in place,
				// so the caller must allocate it. Its length is passed alongside it, with 0 when
				// it is null.
				int retval = DLLImports.XPRSgetcutmap_witharraysizes(objPtr, _ncuts, _cutind, _cutind == null? 0: _cutind.Length, _cutmap, _cutmap == null? 0: _cutmap.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				cutmap = _cutmap;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Retrieves the results of the presolve of the problem.
		/// </summary>
		/// <param name="x">An array of solution values for each column (<b>Output</b>).</param>
		/// <param name="slack">An array of slack values for each constraint (<b>Output</b>).</param>
		/// <param name="duals"> An array of dual values for each constraint (<b>Output</b>).</param>
		/// <param name="djs">An array of dj values for each variable (<b>Output</b>).</param>
		public void GetPresolveSol(
				double[] x,
				double[] slack,
				double[] duals,
				double[] djs) {
			CheckNullObject();
			double[] _x = null;
			double[] _slack = null;
			double[] _duals = null;
			double[] _djs = null;
			try {
				_x = x;
				_slack = slack;
				_duals = duals;
				_djs = djs;
				// Any of the four arrays may be null. A null array goes in with length 0, and that
				// is how the one-argument overload asks for the solution values alone.
				int retval = DLLImports.XPRSgetpresolvesol_witharraysizes(objPtr, _x, _x == null? 0: _x.Length, _slack, _slack == null? 0: _slack.Length, _duals, _duals == null? 0: _duals.Length, _djs, _djs == null? 0: _djs.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				x = _x;
				slack = _slack;
				duals = _duals;
				djs = _djs;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Retrieves the results of the presolve of the problem.
		/// </summary>
		/// <param name="x">An array of solution values for each column (<b>Output</b>).</param>
		public void GetPresolveSol(
				double[] x) {
			double[] _slack = null;
			double[] _duals = null;
			double[] _djs = null;
			// The slack, dual and reduced-cost buffers are all null here, so only x is requested
			// and filled.
			GetPresolveSol(x, _slack, _duals, _djs);
		}

		/// <summary>
		/// Returns the solution values of the columns of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="x">An array of the solution values for each column of the problem <i>(Output)</i>.</param>
		/// <param name="first">The first column to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last column to retrieve <i>(Input)</i>.</param>
		public void GetSolution(
				out int status,
				double[] x,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _x = null;
			try {
				_x = x;
				int _first = (int) first;
				int _last = (int) last;
				// The values are written into x in place. Its length goes with it so the library
				// can see how many slots last - first + 1 may fill.
				int retval = DLLImports.XPRSgetsolution_witharraysizes(objPtr, out _status, _x, _x == null? 0: _x.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// status is assigned only after a successful return. When an exception is thrown,
				// the caller never reads it.
				status = _status;
				x = _x;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the solution values of the columns of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="first">The first column to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last column to retrieve <i>(Input)</i>.</param>
		public double[] GetSolution(
				out int status,
				int first,
				int last) {
			// Math.Max turns a reversed range into a zero-length buffer. The native call still
			// goes ahead with first and last as given, so the library decides how a reversed range
			// is handled, and a failure comes back as an XPRSException. For first 10 and last 19,
			// the buffer holds 10 values.
			double[] x = new double[Math.Max(0,last - first + 1)];
			GetSolution(out status, x, first, last);
			return x;
		}

		/// <summary>
		/// Returns the solution values of the columns of the problem.
		/// </summary>
		/// <param name="first">The first column to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last column to retrieve <i>(Input)</i>.</param>
		public double[] GetSolution(
				int first,
				int last) {
			// The status is dropped here, so a caller of this overload cannot tell from the result
			// alone what state the solution was in.
			int status;
			double[] x = new double[Math.Max(0,last - first + 1)];
			GetSolution(out status, x, first, last);
			return x;
		}

		/// <summary>
		/// Returns the solution value of a column of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="index">The column to retrieve <i>(Input)</i>.</param>
		public double GetSolution(
				out int status,
				int index) {
			// A single column is the range index..index with a one-slot buffer. The value comes
			// back in slot 0.
			double[] x = new double[1];
			GetSolution(out status, x, index, index);
			return x[0];
		}

		/// <summary>
		/// Returns the solution value of a column of the problem.
		/// </summary>
		/// <param name="index">The column to retrieve <i>(Input)</i>.</param>
		public double GetSolution(
				int index) {
			// As above, but the status is discarded.
			int status;
			double[] x = new double[1];
			GetSolution(out status, x, index, index);
			return x[0];
		}

		/// <summary>
		/// Returns the solution values of all columns of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		public double[] GetSolution(
				out int status) {
			int last;
			// This covers every column from 0 to InputCols - 1. With no columns, last is -1, so a
			// zero-length buffer is passed with the range 0..-1.
			last = InputCols;
			double[] x = new double[last];
			GetSolution(out status, x, 0, last - 1);
			return x;
		}

		/// <summary>
		/// Returns the solution values of all columns of the problem.
		/// </summary>
		public double[] GetSolution() {
			int status;
			int last;
			// Same range as the overload above, but the status is not returned.
			last = InputCols;
			double[] x = new double[last];
			GetSolution(out status, x, 0, last - 1);
			return x;
		}

		/// <summary>
		/// Returns the primal slack values of the rows of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="slacks">An array of the primal slack values for each row in the original problem <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last row to retrieve <i>(Input)</i>.</param>
		public void GetSlacks(
				out int status,
				double[] slacks,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				// The slacks are written into the caller's array in place. A null array is passed
				// with length 0.
				_p = slacks;
				int _first = (int) first;
				int _last = (int) last;
				int retval = DLLImports.XPRSgetslacks_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				status = _status;
				slacks = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the primal slack values of the rows of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last row to retrieve <i>(Input)</i>.</param>
		public double[] GetSlacks(
				out int status,
				int first,
				int last) {
			// The buffer is clamped at zero length for a reversed range, for example first 4 and
			// last 1. The native call is still made with those bounds.
			double[] slacks = new double[Math.Max(0,last - first + 1)];
			GetSlacks(out status, slacks, first, last);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slack values of the rows of the problem.
		/// </summary>
		/// <param name="first">The first row to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last row to retrieve <i>(Input)</i>.</param>
		public double[] GetSlacks(
				int first,
				int last) {
			// The status is discarded, so only the values are returned.
			int status;
			double[] slacks = new double[Math.Max(0,last - first + 1)];
			GetSlacks(out status, slacks, first, last);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slack value of a row of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="index">The row to retrieve <i>(Input)</i>.</param>
		public double GetSlack(
				out int status,
				int index) {
			// A single row is the range index..index, and the result sits in slot 0.
			double[] slacks = new double[1];
			GetSlacks(out status, slacks, index, index);
			return slacks[0];
		}

		/// <summary>
		/// Returns the primal slack value of a row of the problem.
		/// </summary>
		/// <param name="index">The row to retrieve <i>(Input)</i>.</param>
		public double GetSlack(
				int index) {
			int status;
			double[] slacks = new double[1];
			GetSlacks(out status, slacks, index, index);
			return slacks[0];
		}

		/// <summary>
		/// Returns the primal slack values of all rows of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		public double[] GetSlacks(
				out int status) {
			int last;
			// This covers every row from 0 to InputRows - 1. With no rows, the range is 0..-1 over
			// an empty buffer.
			last = InputRows;
			double[] slacks = new double[last];
			GetSlacks(out status, slacks, 0, last - 1);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slack values of all rows of the problem.
		/// </summary>
		public double[] GetSlacks() {
			int status;
			int last;
			// Same as above without the status.
			last = InputRows;
			double[] slacks = new double[last];
			GetSlacks(out status, slacks, 0, last - 1);
			return slacks;
		}

		/// <summary>
		/// Returns the dual solution values of the rows of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="duals">An array of the dual values for each row in the original problem <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last row to retrieve <i>(Input)</i>.</param>
		public void GetDuals(
				out int status,
				double[] duals,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				// The duals are filled in place, and the array length is passed next to the range.
				_p = duals;
				int _first = (int) first;
				int _last = (int) last;
				int retval = DLLImports.XPRSgetduals_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				status = _status;
				duals = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the dual solution values of the rows of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last row to retrieve <i>(Input)</i>.</param>
		public double[] GetDuals(
				out int status,
				int first,
				int last) {
			// Rows first 2 and last 6 give a buffer of 5 duals. A reversed range gives an empty
			// buffer but still calls the library.
			double[] duals = new double[Math.Max(0,last - first + 1)];
			GetDuals(out status, duals, first, last);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution values of the rows of the problem.
		/// </summary>
		/// <param name="first">The first row to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last row to retrieve <i>(Input)</i>.</param>
		public double[] GetDuals(
				int first,
				int last) {
			int status;
			double[] duals = new double[Math.Max(0,last - first + 1)];
			GetDuals(out status, duals, first, last);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution value of a row of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="index">The row to retrieve <i>(Input)</i>.</param>
		public double GetDual(
				out int status,
				int index) {
			// A one-slot buffer for the range index..index.
			double[] duals = new double[1];
			GetDuals(out status, duals, index, index);
			return duals[0];
		}

		/// <summary>
		/// Returns the dual solution value of a row of the problem.
		/// </summary>
		/// <param name="index">The row to retrieve <i>(Input)</i>.</param>
		public double GetDual(
				int index) {
			int status;
			double[] duals = new double[1];
			GetDuals(out status, duals, index, index);
			return duals[0];
		}

		/// <summary>
		/// Returns the dual solution values of all rows of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		public double[] GetDuals(
				out int status) {
			int last;
			// The buffer is sized by the rows of the original problem, InputRows, and the range
			// ends at InputRows - 1.
			last = InputRows;
			double[] duals = new double[last];
			GetDuals(out status, duals, 0, last - 1);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution values of all rows of the problem.
		/// </summary>
		public double[] GetDuals() {
			int status;
			int last;
			last = InputRows;
			double[] duals = new double[last];
			GetDuals(out status, duals, 0, last - 1);
			return duals;
		}

		/// <summary>
		/// Returns the reduced cost values of the columns of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="djs">An array of the reduced cost values for each variable in the original problem <i>(Output)</i></param>
		/// <param name="first">The first column to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last column to retrieve <i>(Input)</i>.</param>
		public void GetRedCosts(
				out int status,
				double[] djs,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				// The reduced costs are filled in place. A null array is passed with length 0.
				_p = djs;
				int _first = (int) first;
				int _last = (int) last;
				int retval = DLLImports.XPRSgetredcosts_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				status = _status;
				djs = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the reduced cost values of the columns of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="first">The first column to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last column to retrieve <i>(Input)</i>.</param>
		public double[] GetRedCosts(
				out int status,
				int first,
				int last) {
			// The reduced-cost buffer is sized last - first + 1 and clamped at zero.
			double[] djs = new double[Math.Max(0,last - first + 1)];
			GetRedCosts(out status, djs, first, last);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost values of the columns of the problem.
		/// </summary>
		/// <param name="first">The first column to retrieve <i>(Input)</i>.</param>
		/// <param name="last">The last column to retrieve <i>(Input)</i>.</param>
		public double[] GetRedCosts(
				int first,
				int last) {
			int status;
			double[] djs = new double[Math.Max(0,last - first + 1)];
			GetRedCosts(out status, djs, first, last);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost value of a column of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		/// <param name="index">The column to retrieve <i>(Input)</i>.</param>
		public double GetRedCost(
				out int status,
				int index) {
			// A single column is the range index..index.
			double[] djs = new double[1];
			GetRedCosts(out status, djs, index, index);
			return djs[0];
		}

		/// <summary>
		/// Returns the reduced cost value of a column of the problem.
		/// </summary>
		/// <param name="index">The column to retrieve <i>(Input)</i>.</param>
		public double GetRedCost(
				int index) {
			int status;
			double[] djs = new double[1];
			GetRedCosts(out status, djs, index, index);
			return djs[0];
		}

		/// <summary>
		/// Returns the reduced cost values of all columns of the problem.
		/// </summary>
		/// <param name="status">The solution status <i>(Output)</i>.</param>
		public double[] GetRedCosts(
				out int status) {
			int last;
			// The buffer is sized by InputCols, the same count GetSolution() uses for the columns.
			last = InputCols;
			double[] djs = new double[last];
			GetRedCosts(out status, djs, 0, last - 1);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost values of all columns of the problem.
		/// </summary>
		public double[] GetRedCosts() {
			int status;
			int last;
			last = InputCols;
			double[] djs = new double[last];
			GetRedCosts(out status, djs, 0, last - 1);
			return djs;
		}

		/// <summary>
		/// Obtains the continuous solution of an LP problem - solution, dual values, reduced costs and slack values.
		/// </summary>
		/// <param name="x">The solution values.</param>
		/// <param name="slack">The slack values.</param>
		/// <param name="duals">The dual values.</param>
		/// <param name="djs">The reduced costs.</param>
		public void GetLpSol(
				double[] x,
				double[] slack,
				double[] duals,
				double[] djs) {
			CheckNullObject();
			double[] _x = null;
			double[] _slack = null;
			double[] _duals = null;
			double[] _djs = null;
			try {
				_x = x;
				_slack = slack;
				_duals = duals;
				_djs = djs;
				// Each output array travels with its own length, or 0 for null. The library fills
				// the non-null ones in place.
				int retval = DLLImports.XPRSgetlpsol_witharraysizes(objPtr, _x, _x == null? 0: _x.Length, _slack, _slack == null? 0: _slack.Length, _duals, _duals == null? 0: _duals.Length, _djs, _djs == null? 0: _djs.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				x = _x;
				slack = _slack;
				duals = _duals;
				djs = _djs;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Obtains the continuous solution values of an LP problem.
		/// </summary>
		/// <param name="x">The solution values.</param>
		public void GetLpSol(
				double[] x) {
			double[] _slack = null;
			double[] _duals = null;
			double[] _djs = null;
			// Only x is requested. The other three are passed as null with length 0.
			GetLpSol(x, _slack, _duals, _djs);
		}

		/// <summary>
		/// Returns the primal values of a variable and its associated constraint in the LP solution.
		/// </summary>
		/// <param name="col">The column index of the variable in the original problem.  Input in Optimizer matrix order.</param>
		/// <param name="row">The row index (constraint) of the variable in the original problem.  Input in Optimizer matrix order.</param>
		/// <param name="p_x">The value of the variable <b>(Output)</b>.</param>
		/// <param name="p_slack">The slack value of the constraint <b>(Output)</b>.</param>
		/// <param name="p_dual">The dual value of the constraint <b>(Output)</b>.</param>
		/// <param name="p_dj">The reduced cost of the variable <b>(Output)</b>.</param>
		[System.Obsolete("Obsolete since version 44.00, use GetSolution(), GetCallbackSolution(), GetSlacks(), or GetCallbackSlacks(), GetRedCosts(), GetCallbackRedCosts(), GetDuals(), or GetCallbackDuals()")]
		public void GetLpSolVal(
				int col,
				int row,
				out double p_x,
				out double p_slack,
				out double p_dual,
				out double p_dj) {
			CheckNullObject();
			try {
				int _col = col;
				int _row = row;
				double _x;
				double _slack;
				double _dual;
				double _dj;
				// All four outputs are assigned only after the return code has been checked.
				int retval = DLLImports.XPRSgetlpsolval(objPtr, _col, _row, out _x, out _slack, out _dual, out _dj);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				p_x = _x;
				p_slack = _slack;
				p_dual = _dual;
				p_dj = _dj;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Obtains the continuous solution of a MIP problem - solution values and slack values.
		/// </summary>
		/// <param name="x">The solution values.</param>
		/// <param name="slack">The slack values.</param>
		[System.Obsolete("Obsolete since version 44.00, use GetSolution(), GetCallbackSolution(), GetSlacks(), or GetCallbackSlacks()")]
		public void GetMipSol(
				double[] x,
				double[] slack) {
			CheckNullObject();
			double[] _x = null;
			double[] _slack = null;
			try {
				_x = x;
				_slack = slack;
				// Both buffers are filled in place. A null slack array is passed with length 0.
				int retval = DLLImports.XPRSgetmipsol_witharraysizes(objPtr, _x, _x == null? 0: _x.Length, _slack, _slack == null? 0: _slack.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				x = _x;
				slack = _slack;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Obtains the solution values of a MIP problem.
		/// </summary>
		/// <param name="x">The solution values.</param>
		[System.Obsolete("Obsolete since version 44.00, use GetSolution(), GetCallbackSolution(), GetSlacks(), or GetCallbackSlacks()")]
		public void GetMipSol(
				double[] x) {
			double[] _slack = null;
			// Slacks are not requested, so only x is filled.
			GetMipSol(x, _slack);
		}

		/// <summary>
		/// Returns the primal values of a variable and its associated constraint in the MIP solution.
		/// </summary>
		/// <param name="col">The column index of the variable in the original problem.  Input in Optimizer matrix order.</param>
		/// <param name="row">The row index (constraint) of the variable in the original problem.  Input in Optimizer matrix order.</param>
		/// <param name="p_x">The value of the variable <b>(Output)</b>.</param>
		/// <param name="p_slack">The slack value of the constraint <b>(Output)</b>.</param>
		[System.Obsolete("Obsolete since version 44.00, use GetSolution(), GetCallbackSolution(), GetSlacks(), or GetCallbackSlacks()")]
		public void GetMipSolVal(
				int col,
				int row,
				out double p_x,
				out double p_slack) {
			CheckNullObject();
			try {
				int _col = col;
				int _row = row;
				double _x;
				double _slack;
				// Both outputs are copied only after a successful return.
				int retval = DLLImports.XPRSgetmipsolval(objPtr, _col, _row, out _x, out _slack);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				p_x = _x;
				p_slack = _slack;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the solution at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="x">The solution values.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public void GetCallbackSolution(
				out bool p_available,
				double[] x,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = x;
				int _first = (int) first;
				int _last = (int) last;
				// This has the same layout as GetSolution, but the status is turned into a flag
				// below instead of being passed through.
				int retval = DLLImports.XPRSgetcallbacksolution_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// Any nonzero status counts as available. Only an exact 0 gives false.
				p_available = (_status != 0);
				x = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the solution at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackSolution(
				out bool p_available,
				int first,
				int last) {
			// The buffer is clamped at zero for a reversed range. The availability flag comes back
			// through p_available.
			double[] x = new double[Math.Max(0,last - first + 1)];
			GetCallbackSolution(out p_available, x, first, last);
			return x;
		}

		/// <summary>
		/// Returns the solution at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackSolution(
				int first,
				int last) {
			// The availability flag is dropped. When no solution is available, a caller of this
			// overload cannot tell that from the array alone.
			bool p_available;
			double[] x = new double[Math.Max(0,last - first + 1)];
			GetCallbackSolution(out p_available, x, first, last);
			return x;
		}

		/// <summary>
		/// Returns the solution value of a column at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackSolution(
				out bool p_available,
				int index) {
			// A one-slot buffer for the range index..index.
			double[] x = new double[1];
			GetCallbackSolution(out p_available, x, index, index);
			return x[0];
		}

		/// <summary>
		/// Returns the solution value of a column at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackSolution(
				int index) {
			// The availability flag is discarded here as well.
			bool p_available;
			double[] x = new double[1];
			GetCallbackSolution(out p_available, x, index, index);
			return x[0];
		}

		/// <summary>
		/// Returns the solution at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackSolution(
				out bool p_available) {
			int last;
			// The buffer covers all columns of the original problem, indices 0 to InputCols - 1.
			last = InputCols;
			double[] x = new double[last];
			GetCallbackSolution(out p_available, x, 0, last - 1);
			return x;
		}

		/// <summary>
		/// Returns the solution at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackSolution() {
			bool p_available;
			int last;
			// Same range as above, without the availability flag.
			last = InputCols;
			double[] x = new double[last];
			GetCallbackSolution(out p_available, x, 0, last - 1);
			return x;
		}

		/// <summary>
		/// Returns the primal slacks at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="slacks">An array of the primal slack values for each row in the original problem.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public void GetCallbackSlacks(
				out bool p_available,
				double[] slacks,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = slacks;
				int _first = (int) first;
				int _last = (int) last;
				// The slacks are filled in place, and the status is reduced to a flag below.
				int retval = DLLImports.XPRSgetcallbackslacks_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// Any nonzero status means available.
				p_available = (_status != 0);
				slacks = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the primal slacks at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackSlacks(
				out bool p_available,
				int first,
				int last) {
			// For rows 0 to 9, the buffer holds 10 slacks. A reversed range gives an empty buffer.
			double[] slacks = new double[Math.Max(0,last - first + 1)];
			GetCallbackSlacks(out p_available, slacks, first, last);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slacks at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackSlacks(
				int first,
				int last) {
			// The availability flag is not returned.
			bool p_available;
			double[] slacks = new double[Math.Max(0,last - first + 1)];
			GetCallbackSlacks(out p_available, slacks, first, last);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slack of a row at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackSlack(
				out bool p_available,
				int index) {
			// A single row is the range index..index.
			double[] slacks = new double[1];
			GetCallbackSlacks(out p_available, slacks, index, index);
			return slacks[0];
		}

		/// <summary>
		/// Returns the primal slack of a row at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackSlack(
				int index) {
			bool p_available;
			double[] slacks = new double[1];
			GetCallbackSlacks(out p_available, slacks, index, index);
			return slacks[0];
		}

		/// <summary>
		/// Returns the primal slacks at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackSlacks(
				out bool p_available) {
			int last;
			// This covers rows 0 to InputRows - 1 of the original problem.
			last = InputRows;
			double[] slacks = new double[last];
			GetCallbackSlacks(out p_available, slacks, 0, last - 1);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slacks at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackSlacks() {
			bool p_available;
			int last;
			last = InputRows;
			double[] slacks = new double[last];
			GetCallbackSlacks(out p_available, slacks, 0, last - 1);
			return slacks;
		}

		/// <summary>
		/// Returns the dual solution values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="duals">An array of the dual values for each row in the original problem.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public void GetCallbackDuals(
				out bool p_available,
				double[] duals,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = duals;
				int _first = (int) first;
				int _last = (int) last;
				// The duals are filled in place. A null array is passed with length 0.
				int retval = DLLImports.XPRSgetcallbackduals_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// Only a status of exactly 0 gives false.
				p_available = (_status != 0);
				duals = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the dual solution values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackDuals(
				out bool p_available,
				int first,
				int last) {
			// The buffer is sized last - first + 1 and clamped at zero.
			double[] duals = new double[Math.Max(0,last - first + 1)];
			GetCallbackDuals(out p_available, duals, first, last);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackDuals(
				int first,
				int last) {
			bool p_available;
			double[] duals = new double[Math.Max(0,last - first + 1)];
			GetCallbackDuals(out p_available, duals, first, last);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution value of a row at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackDual(
				out bool p_available,
				int index) {
			// A one-slot buffer for a single row.
			double[] duals = new double[1];
			GetCallbackDuals(out p_available, duals, index, index);
			return duals[0];
		}

		/// <summary>
		/// Returns the dual solution value of a row at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackDual(
				int index) {
			bool p_available;
			double[] duals = new double[1];
			GetCallbackDuals(out p_available, duals, index, index);
			return duals[0];
		}

		/// <summary>
		/// Returns the dual solution values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackDuals(
				out bool p_available) {
			int last;
			// The buffer is sized by InputRows, the original problem's rows.
			last = InputRows;
			double[] duals = new double[last];
			GetCallbackDuals(out p_available, duals, 0, last - 1);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackDuals() {
			bool p_available;
			int last;
			last = InputRows;
			double[] duals = new double[last];
			GetCallbackDuals(out p_available, duals, 0, last - 1);
			return duals;
		}

		/// <summary>
		/// Returns the reduced cost values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="djs">An array of the reduced cost values for each variable in the original problem.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public void GetCallbackRedCosts(
				out bool p_available,
				double[] djs,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = djs;
				int _first = (int) first;
				int _last = (int) last;
				// The reduced costs are filled in place, with the array length passed next to the
				// range.
				int retval = DLLImports.XPRSgetcallbackredcosts_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// A nonzero status counts as available.
				p_available = (_status != 0);
				djs = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the reduced cost values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackRedCosts(
				out bool p_available,
				int first,
				int last) {
			// For columns 5 to 8, the buffer holds 4 values.
			double[] djs = new double[Math.Max(0,last - first + 1)];
			GetCallbackRedCosts(out p_available, djs, first, last);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackRedCosts(
				int first,
				int last) {
			bool p_available;
			double[] djs = new double[Math.Max(0,last - first + 1)];
			GetCallbackRedCosts(out p_available, djs, first, last);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost value of a column at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackRedCost(
				out bool p_available,
				int index) {
			// A single column is the range index..index.
			double[] djs = new double[1];
			GetCallbackRedCosts(out p_available, djs, index, index);
			return djs[0];
		}

		/// <summary>
		/// Returns the reduced cost value of a column at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackRedCost(
				int index) {
			bool p_available;
			double[] djs = new double[1];
			GetCallbackRedCosts(out p_available, djs, index, index);
			return djs[0];
		}

		/// <summary>
		/// Returns the reduced cost values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackRedCosts(
				out bool p_available) {
			int last;
			// The buffer is sized by InputCols, the original problem's columns.
			last = InputCols;
			double[] djs = new double[last];
			GetCallbackRedCosts(out p_available, djs, 0, last - 1);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost values at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackRedCosts() {
			bool p_available;
			int last;
			last = InputCols;
			double[] djs = new double[last];
			GetCallbackRedCosts(out p_available, djs, 0, last - 1);
			return djs;
		}

		/// <summary>
		/// Returns the solution at the current node in presolved problem formulation.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="x">The solution values.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public void GetCallbackPresolveSolution(
				out bool p_available,
				double[] x,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = x;
				int _first = (int) first;
				int _last = (int) last;
				// Here the range refers to the columns of the presolved formulation.
				int retval = DLLImports.XPRSgetcallbackpresolvesolution_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// A nonzero status counts as available.
				p_available = (_status != 0);
				x = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the solution at the current node in presolved problem formulation.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackPresolveSolution(
				out bool p_available,
				int first,
				int last) {
			// The buffer is clamped at zero for a reversed range. The library still receives the
			// bounds as given.
			double[] x = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveSolution(out p_available, x, first, last);
			return x;
		}

		/// <summary>
		/// Returns the solution at the current node in presolved problem formulation.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackPresolveSolution(
				int first,
				int last) {
			bool p_available;
			double[] x = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveSolution(out p_available, x, first, last);
			return x;
		}

		/// <summary>
		/// Returns the solution value of a column at the current node in presolved problem formulation.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackPresolveSolution(
				out bool p_available,
				int index) {
			// A single presolved column is the range index..index.
			double[] x = new double[1];
			GetCallbackPresolveSolution(out p_available, x, index, index);
			return x[0];
		}

		/// <summary>
		/// Returns the solution value of a column at the current node in presolved problem formulation.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackPresolveSolution(
				int index) {
			bool p_available;
			double[] x = new double[1];
			GetCallbackPresolveSolution(out p_available, x, index, index);
			return x[0];
		}

		/// <summary>
		/// Returns the solution at the current node in presolved problem formulation.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackPresolveSolution(
				out bool p_available) {
			int last;
			// The presolved-formulation variants size their buffers by Cols and Rows, not
			// InputCols and InputRows. This matches the presolved problem these methods report on,
			// whereas the plain callback getters cover the original problem.
			last = Cols;
			double[] x = new double[last];
			GetCallbackPresolveSolution(out p_available, x, 0, last - 1);
			return x;
		}

		/// <summary>
		/// Returns the solution at the current node in presolved problem formulation.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackPresolveSolution() {
			bool p_available;
			int last;
			// Same Cols-based range as above, without the flag.
			last = Cols;
			double[] x = new double[last];
			GetCallbackPresolveSolution(out p_available, x, 0, last - 1);
			return x;
		}

		/// <summary>
		/// Returns the primal slacks in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="slacks">An array of the primal slack values for each row in the presolved problem.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public void GetCallbackPresolveSlacks(
				out bool p_available,
				double[] slacks,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = slacks;
				int _first = (int) first;
				int _last = (int) last;
				// The range refers to the rows of the presolved formulation.
				int retval = DLLImports.XPRSgetcallbackpresolveslacks_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// A nonzero status counts as available.
				p_available = (_status != 0);
				slacks = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the primal slacks in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackPresolveSlacks(
				out bool p_available,
				int first,
				int last) {
			// For presolved rows 0 to 2, the buffer holds 3 slacks.
			double[] slacks = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveSlacks(out p_available, slacks, first, last);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slacks in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackPresolveSlacks(
				int first,
				int last) {
			bool p_available;
			double[] slacks = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveSlacks(out p_available, slacks, first, last);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slack of a row in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackPresolveSlack(
				out bool p_available,
				int index) {
			// A one-slot buffer for a single presolved row.
			double[] slacks = new double[1];
			GetCallbackPresolveSlacks(out p_available, slacks, index, index);
			return slacks[0];
		}

		/// <summary>
		/// Returns the primal slack of a row in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackPresolveSlack(
				int index) {
			bool p_available;
			double[] slacks = new double[1];
			GetCallbackPresolveSlacks(out p_available, slacks, index, index);
			return slacks[0];
		}

		/// <summary>
		/// Returns the primal slacks in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackPresolveSlacks(
				out bool p_available) {
			int last;
			// The buffer is sized by Rows, the presolved rows, not InputRows.
			last = Rows;
			double[] slacks = new double[last];
			GetCallbackPresolveSlacks(out p_available, slacks, 0, last - 1);
			return slacks;
		}

		/// <summary>
		/// Returns the primal slacks in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackPresolveSlacks() {
			bool p_available;
			int last;
			// Same Rows-based range as above, without the flag.
			last = Rows;
			double[] slacks = new double[last];
			GetCallbackPresolveSlacks(out p_available, slacks, 0, last - 1);
			return slacks;
		}

		/// <summary>
		/// Returns the dual solution values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="duals">An array of the dual values for each row in the presolved problem.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public void GetCallbackPresolveDuals(
				out bool p_available,
				double[] duals,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = duals;
				int _first = (int) first;
				int _last = (int) last;
				// The presolved duals are filled in place.
				int retval = DLLImports.XPRSgetcallbackpresolveduals_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// A nonzero status counts as available.
				p_available = (_status != 0);
				duals = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the dual solution values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackPresolveDuals(
				out bool p_available,
				int first,
				int last) {
			// The buffer is sized last - first + 1 and clamped at zero.
			double[] duals = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveDuals(out p_available, duals, first, last);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first row to retrieve.</param>
		/// <param name="last">The last row to retrieve.</param>
		public double[] GetCallbackPresolveDuals(
				int first,
				int last) {
			bool p_available;
			double[] duals = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveDuals(out p_available, duals, first, last);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution value of a row in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackPresolveDual(
				out bool p_available,
				int index) {
			// A single presolved row is the range index..index.
			double[] duals = new double[1];
			GetCallbackPresolveDuals(out p_available, duals, index, index);
			return duals[0];
		}

		/// <summary>
		/// Returns the dual solution value of a row in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The row to retrieve.</param>
		public double GetCallbackPresolveDual(
				int index) {
			bool p_available;
			double[] duals = new double[1];
			GetCallbackPresolveDuals(out p_available, duals, index, index);
			return duals[0];
		}

		/// <summary>
		/// Returns the dual solution values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackPresolveDuals(
				out bool p_available) {
			int last;
			// The buffer is sized by Rows to match the presolved formulation.
			last = Rows;
			double[] duals = new double[last];
			GetCallbackPresolveDuals(out p_available, duals, 0, last - 1);
			return duals;
		}

		/// <summary>
		/// Returns the dual solution values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackPresolveDuals() {
			bool p_available;
			int last;
			last = Rows;
			double[] duals = new double[last];
			GetCallbackPresolveDuals(out p_available, duals, 0, last - 1);
			return duals;
		}

		/// <summary>
		/// Returns the reduced cost values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="djs">An array of the reduced cost values for each variable in the presolved problem.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public void GetCallbackPresolveRedCosts(
				out bool p_available,
				double[] djs,
				int first,
				int last) {
			CheckNullObject();
			int _status;
			double[] _p = null;
			try {
				_p = djs;
				int _first = (int) first;
				int _last = (int) last;
				// The presolved reduced costs are filled in place.
				int retval = DLLImports.XPRSgetcallbackpresolveredcosts_witharraysizes(objPtr, out _status, _p, _p == null? 0: _p.Length, _first, _last);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
				// A nonzero status counts as available.
				p_available = (_status != 0);
				djs = _p;
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Returns the reduced cost values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackPresolveRedCosts(
				out bool p_available,
				int first,
				int last) {
			// The buffer is clamped at zero. The native call still runs for a reversed range.
			double[] djs = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveRedCosts(out p_available, djs, first, last);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="first">The first column to retrieve.</param>
		/// <param name="last">The last column to retrieve.</param>
		public double[] GetCallbackPresolveRedCosts(
				int first,
				int last) {
			bool p_available;
			double[] djs = new double[Math.Max(0,last - first + 1)];
			GetCallbackPresolveRedCosts(out p_available, djs, first, last);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost value of a column in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackPresolveRedCost(
				out bool p_available,
				int index) {
			// A single presolved column is the range index..index.
			double[] djs = new double[1];
			GetCallbackPresolveRedCosts(out p_available, djs, index, index);
			return djs[0];
		}

		/// <summary>
		/// Returns the reduced cost value of a column in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="index">The column to retrieve.</param>
		public double GetCallbackPresolveRedCost(
				int index) {
			bool p_available;
			double[] djs = new double[1];
			GetCallbackPresolveRedCosts(out p_available, djs, index, index);
			return djs[0];
		}

		/// <summary>
		/// Returns the reduced cost values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		/// <param name="p_available">Whether a solution is available <i>(Output)</i>.</param>
		public double[] GetCallbackPresolveRedCosts(
				out bool p_available) {
			int last;
			// The buffer is sized by Cols, the presolved columns, not InputCols.
			last = Cols;
			double[] djs = new double[last];
			GetCallbackPresolveRedCosts(out p_available, djs, 0, last - 1);
			return djs;
		}

		/// <summary>
		/// Returns the reduced cost values in presolved problem formulation at the current node.  This function is intended for use during optimization in a %Callback.
		/// </summary>
		public double[] GetCallbackPresolveRedCosts() {
			bool p_available;
			int last;
			// Same Cols-based range, without the flag.
			last = Cols;
			double[] djs = new double[last];
			GetCallbackPresolveRedCosts(out p_available, djs, 0, last - 1);
			return djs;
		}

		/// <summary>
		/// Changes a set of objective function coefficients for a specified problem.
		/// </summary>
		/// <param name="ncols">The number of columns to be changed.</param>
		/// <param name="colind">An array of column indices with the objective coefficients to be changed.  This array is in Optimizer matrix order.</param>
		/// <param name="objcoef">An array of the new objective coefficients.</param>
		public void ChgObj(
				int ncols, //ncols
				int[] colind,
				double[] objcoef) {
			CheckNullObject();
			int _ncols;
			int[] _colind = null;
			double[] _objcoef = null;
			try {
				_ncols = ncols;
				_colind = colind;
				_objcoef = objcoef;
				// ncols is passed together with the real lengths of both arrays, or 0 for a null
				// array. The library receives the declared count and the sizes side by side.
				int retval = DLLImports.XPRSchgobj_witharraysizes(objPtr, _ncols, _colind, _colind == null? 0: _colind.Length, _objcoef, _objcoef == null? 0: _objcoef.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
			}
			finally {
				// This keeps the wrapper reachable until the objective change has returned.
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Changes a single objective function coefficient for a specified problem.
		/// </summary>
		/// <param name="x">The column index with the objective coefficient to be changed.  Input in Optimizer matrix order.</param>
		/// <param name="value">The new objective coefficient.</param>
		public void ChgObj(
				int x,
				double value) {
			// The count of 1 matches the one-element index and coefficient arrays built here.
			ChgObj(1, new int[]{x}, new double[]{value});
		}

		/// <summary>
		/// Changes a single coefficient in the matrix of a specified problem.
		/// </summary>
		/// <param name="row">The row of the coefficient to be changed.  Input in Optimizer matrix order.</param>
		/// <param name="col">The column of the coefficient to be changed.  Input in Optimizer matrix order.</param>
		/// <param name="coef">The new value of the coefficient.</param>
		public void ChgCoef(
				int row,
				int col,
				double coef) {
			CheckNullObject();
			try {
				int _row = row;
				int _col = col;
				double _coef = coef;
				// Only scalars are passed, so no array lengths are involved.
				int retval = DLLImports.XPRSchgcoef(objPtr, _row, _col, _coef);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Changes a set of coefficients in a specified problem's matrix.
		/// </summary>
		/// <param name="ncoefs">The number of coefficients to change.</param>
		/// <param name="rowind">An array of row indices with the coefficients to be changed.  This array is in Optimizer matrix order.</param>
		/// <param name="colind">An array of column indices with the coefficients to be changed.  This array is in Optimizer matrix order.</param>
		/// <param name="rowcoef">An array of the new coefficient values.</param>
		public void ChgMCoef(
				int ncoefs, //ncoefs
				int[] rowind,
				int[] colind,
				double[] rowcoef) {
			CheckNullObject();
			int _ncoefs;
			int[] _rowind = null;
			int[] _colind = null;
			double[] _rowcoef = null;
			try {
				_ncoefs = ncoefs;
				_rowind = rowind;
				_colind = colind;
				_rowcoef = rowcoef;
				// The row, column and value arrays together describe ncoefs entries. Each is
				// passed with its own length, or 0 when it is null.
				int retval = DLLImports.XPRSchgmcoef_witharraysizes(objPtr, _ncoefs, _rowind, _rowind == null? 0: _rowind.Length, _colind, _colind == null? 0: _colind.Length, _rowcoef, _rowcoef == null? 0: _rowcoef.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Changes a set of coefficients in a specified problem's matrix.
		/// </summary>
		/// <param name="ncoefs">The number of coefficients to change.</param>
		/// <param name="rowind">An array of row indices with the coefficients to be changed.  This array is in Optimizer matrix order.</param>
		/// <param name="colind">An array of column indices with the coefficients to be changed.  This array is in Optimizer matrix order.</param>
		/// <param name="rowcoef">An array of the new coefficient values.</param>
		public void ChgMCoef(
				long ncoefs, //ncoefs
				int[] rowind,
				int[] colind,
				double[] rowcoef) {
			// This overload takes a long count. An int argument binds to the int overload above,
			// so this one is chosen only for a long value.
			CheckNullObject();
			long _ncoefs;
			int[] _rowind = null;
			int[] _colind = null;
			double[] _rowcoef = null;
			try {
				_ncoefs = ncoefs;
				_rowind = rowind;
				_colind = colind;
				_rowcoef = rowcoef;
				// This uses the 64-bit entry point so that the count can exceed the int range. The
				// array lengths are still ints.
				int retval = DLLImports.XPRSchgmcoef64_witharraysizes(objPtr, _ncoefs, _rowind, _rowind == null? 0: _rowind.Length, _colind, _colind == null? 0: _colind.Length, _rowcoef, _rowcoef == null? 0: _rowcoef.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Changes a set of quadratic objective coefficients of a specified problem.
		/// </summary>
		/// <param name="ncoefs">Number of coefficient entries to be changed.</param>
		/// <param name="objqcol1">The column position of the first variables in the coefficients to be changed.</param>
		/// <param name="objqcol2">The column position of the second variables in the coefficients to be changed.</param>
		/// <param name="objqcoef">An array of the new quadratic coefficients.</param>
		public void ChgMQObj(
				int ncoefs, //ncoefs
				int[] objqcol1,
				int[] objqcol2,
				double[] objqcoef) {
			CheckNullObject();
			int _ncoefs;
			int[] _objqcol1 = null;
			int[] _objqcol2 = null;
			double[] _objqcoef = null;
			try {
				_ncoefs = ncoefs;
				_objqcol1 = objqcol1;
				_objqcol2 = objqcol2;
				_objqcoef = objqcoef;
				// Entry k pairs objqcol1[k] with objqcol2[k] and the value objqcoef[k]. Each array
				// goes in with its own length next to ncoefs.
				int retval = DLLImports.XPRSchgmqobj_witharraysizes(objPtr, _ncoefs, _objqcol1, _objqcol1 == null? 0: _objqcol1.Length, _objqcol2, _objqcol2 == null? 0: _objqcol2.Length, _objqcoef, _objqcoef == null? 0: _objqcoef.Length);
				ConsumeCBException();
				if(retval != XPRS_Fields.XPRS_OK) {
					throw XPRSException.FromRetCode(this, retval);
				}
			}
			finally {
				System.GC.KeepAlive(this);
			}
		}
	}  // XPRSprob
}  // Optimizer
