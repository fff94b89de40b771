/*
 * Declares helper types nested in XPRSprob: RowCreator methods that gather row data, result
 * holders for IIS, general-constraint, matrix, MIP-entity and solution queries, state exceptions,
 * a linked list of GCHandle holders, and user-function wrappers. RowCreator appends each row's
 * linear terms, quadratic terms, formula tokens, type, right-hand side, range and name to growable
 * parallel arrays, and AddRow hands the finished row to FinishRow. Undo later deletes the rows
 * counted in created, starting at firstRow. The user-function classes check argument counts, then
 * call a managed functor or build a UserFunctionExpression, with 1-based output numbers.
 */
using System;
using System.Runtime.InteropServices;

using Optimizer.Objects;


namespace Optimizer {
public partial class XPRSprob : XPRSobject, ICloneable {


#region RowCreator

public partial class RowCreator:IPostfixExtractor {

	/// <summary>
	/// Bits ORed into flags: FLAG_NAME once any non-null name is given, FLAG_RANGE once ApplyRange
	/// is used.
	/// </summary>
	private static readonly int FLAG_NAME = 1;
	private static readonly int FLAG_RANGE = 2;
	/// <summary>
	/// 1&lt;&lt;20 is 1048576.
	/// </summary>
	protected static int nonzeroThreshold = 1<<20;
	/// <summary>
	/// Static, so one value is shared by every RowCreator; SetNonzerosPerInequality changes it, and
	/// the default is 16.
	/// </summary>
	private static int nonzerosPerInequality = 16;

	// post-construction convenience method for simple constraints

	public void AddRow(int[] colind, double[] rowcoef, double rngval, char type, double rhs, string name, bool normalize) {
		this.colinds.Append(colind);
		this.rowcoefs.Append(rowcoef);
		this.rngvals.Append(rngval);
		this.types.Append(type);
		this.rhsvals.Append(rhs);
		// When names is null, names are not tracked and the name argument is dropped.
		if (this.names!=null) {
			if (name!=null) flags|=FLAG_NAME;
			this.names.Append(name);
		}
		FinishRow(normalize);
	}

	/// <summary>
	/// Deletes created rows from the highest index down to firstRow, in batches of up to 128. For
	/// example, created=300 gives deletions of 128, 128 and 44 rows. Formulas are deleted before
	/// rows in each batch, but only when formula buffers exist. Does nothing when created is 0.
	/// </summary>
	public virtual void Undo() {
		if (this.created>0) {
			int[] tmp=new int[128];
			int tmpn=0;
			for (int row=this.firstRow+this.created-1; row>=this.firstRow; --row) {
				tmp[tmpn++]=row;
				// Buffer full: flush this batch and reuse the array from index 0.
				if (tmpn==tmp.Length) {
					if (this.formulaStart!=null) this.prob.NlpDelFormulas(tmpn, tmp);
					this.prob.DelRows(tmpn, tmp);
					tmpn=0;
				}
			}
			// Flush the remainder that did not fill a whole batch.
			if (tmpn>0) {
				if (this.formulaStart!=null) this.prob.NlpDelFormulas(tmpn, tmp);
				this.prob.DelRows(tmpn, tmp);
			}
		}
	}

	/// <summary>
	/// Adds to the right-hand side of the most recently appended row. At least one rhs must exist,
	/// or index -1 throws IndexOutOfRangeException.
	/// </summary>
	public void AddRhs(double add) {
		double[] tmp=this.rhsvals.GetData();
		tmp[this.rhsvals.GetLength()-1]+=add;
	}

	/// <summary>
	/// Appends one linear term to the row being built.
	/// </summary>
	public void AddNonzero(int idx, double coef) {
		this.colinds.Append(idx);
		this.rowcoefs.Append(coef);
	}

	/// <summary>
	/// Appends a quadratic term. The three quadratic buffers are created on first use with capacity
	/// 8, so rows without quadratic terms never allocate them.
	/// </summary>
	public void AddNonzero(int idx1, int idx2, double coef) {
		if (this.qind1==null) {
			this.qind1=new ExtendableIntArray(new int[8]);
			this.qind2=new ExtendableIntArray(new int[8]);
			this.qcoef=new ExtendableDoubleArray(new double[8]);
		}
		this.qind1.Append(idx1);
		this.qind2.Append(idx2);
		this.qcoef.Append(coef);
	}

	/// <summary>
	/// Appends a batch of linear terms and scales only the new coefficients. For example, with 3
	/// terms already present and 2 appended at factor 2, only entries 3 and 4 are doubled.
	/// </summary>
	public void AddNonzeros(int[] idx, double[] coef, double factor) {
		int oldlen=this.colinds.GetLength();
		this.colinds.Append(idx);
		this.rowcoefs.Append(coef);
		// Factor 1.0 would leave values unchanged, so the loop is skipped.
		if (factor!=1.0d) {
			double[] tmp=this.rowcoefs.GetData();
			for (int i=this.colinds.GetLength(), j=oldlen; j<i; ++j) tmp[j]*=factor;
		}
	}

	/// <summary>
	/// RowCreator implements IPostfixExtractor itself, so formula tokens go straight into its own
	/// buffers.
	/// </summary>
	public IPostfixExtractor GetPostfixExtractor() {
		return this;
	}

	/// <summary>
	/// CheckForVariables runs before the index lookup. The cast requires prob to be an
	/// XpressProblem, or it throws InvalidCastException.
	/// </summary>
	public virtual int DereferenceVariable(Variable x) {
		CheckForVariables();
		return x.GetIndexForProb((XpressProblem)this.prob);
	}

	/// <summary>
	/// Appends one postfix token for row nextInequality. The first call creates the formula buffers
	/// with capacity 8 and records that row with start 0. Later calls record the row again only
	/// when it differs from the last recorded row, so a run of tokens for one row adds it once.
	/// Type and value are always appended.
	/// </summary>
	public virtual IPostfixExtractor AddToken(int type, double value) {
		if (this.formulaRows==null) {
			this.formulaRows=new ExtendableIntArray(new int[8]);
			this.formulaStart=new ExtendableIntArray(new int[8]);
			this.formulaType=new ExtendableIntArray(new int[8]);
			this.formulaValue=new ExtendableDoubleArray(new double[8]);
			this.formulaRows.Append(this.nextInequality);
			this.formulaStart.Append(0);
		} else {
			if (this.formulaRows.GetLength()==0 ||
				this.formulaRows.GetData()[this.formulaRows.GetLength()-1]!=this.nextInequality)
				this.formulaRows.Append(this.nextInequality);
		}
		this.formulaType.Append(type);
		this.formulaValue.Append(value);
		return this;
	}

	/// <summary>
	/// formulasStarted tracks nesting depth, and only outermost expressions count as separate
	/// formulas. Trace: the first expression in a row emits START, and the count becomes 1. A
	/// second top-level expression in the same row emits DELIMITER, and the count becomes 2. A
	/// nested start (depth 2) emits nothing.
	/// </summary>
	public virtual void StartExpression() {
		++this.formulasStarted;
		if (this.formulasInCurrentRow==0) AddToken(XPRSTokenType.START, 0.0d);
		if (this.formulasStarted==1) {
			if (this.formulasInCurrentRow>0) AddToken(XPRSTokenType.DELIMITER, 1.0d);
			++this.formulasInCurrentRow;
		}
	}

	/// <summary>
	/// Must pair with StartExpression, or the depth check there never sees 1 again and no further
	/// delimiters are emitted.
	/// </summary>
	public virtual void EndExpression() {
		--this.formulasStarted;
	}

	/// <summary>
	/// If the current row already has a type (types as long as rhsvals), the last entry is
	/// overwritten; otherwise one is appended. For example, with 3 types and 3 rhs values, index 2
	/// is replaced.
	/// </summary>
	public void SetType(char type) {
		if (this.types.GetLength()==this.rhsvals.GetLength()) {
			char[] tmp=this.types.GetData();
			tmp[this.types.GetLength()-1]=type;
		} else this.types.Append(type);
	}

	/// <summary>
	/// Turns the last row into a range row. ub is added to its rhs, not assigned, and ub-lb becomes
	/// its range. For example, with rhs 0, lb 2 and ub 5, the result is rhs 5 and range 3. lb==ub
	/// is allowed and gives range 0.
	/// </summary>
	public void ApplyRange(double lb, double ub) {
		if (lb>ub) throw new ArgumentException("range lower bound exceeds upper bound");
		SetType('R');
		double[] tmp1=this.rhsvals.GetData();
		tmp1[this.rhsvals.GetLength()-1]+=ub;
		double[] tmp2=this.rngvals.GetData();
		tmp2[this.rngvals.GetLength()-1]=ub-lb;
		this.flags|=FLAG_RANGE;
	}

	/// <summary>
	/// Overwrites the last row's name, so names must be non-null and already hold an entry for that
	/// row.
	/// </summary>
	public void SetName(string name) {
		string[] tmp=this.names.GetData();
		tmp[this.names.GetLength()-1]=name;
		if (name!=null) this.flags|=FLAG_NAME;
	}

	/// <summary>
	/// Returns firstRow plus the number of rows this creator has created.
	/// </summary>
	public int GetRowCount() {
		return this.firstRow+this.created;
	}

	/// <summary>
	/// Returns the previous value; a negative estimate leaves the setting unchanged, so passing -1
	/// just queries it.
	/// </summary>
	public static int SetNonzerosPerInequality(int estimate) {
		int old=nonzerosPerInequality;
		if (estimate>=0) nonzerosPerInequality=estimate;
		return old;
	}

}

#endregion


#region IISData Extraction classes

/// <summary>
/// Keeps the given arrays by reference and rejects any negative column index with
/// ArgumentException. A null ind throws NullReferenceException in the loop.
/// </summary>
public class RowInfo {
	public readonly int[] ind;
	public readonly double[] val;
	public readonly char type;
	public readonly double rhs;

	public RowInfo(int[] ind, double[] val, char type, double rhs) {
		this.ind=ind;
		this.val=val;
		this.type=type;
		this.rhs=rhs;
		foreach (int i in ind) {
			if (i<0) throw new ArgumentException("negative variable index");
		}
	}
}

public sealed class GeneralConstraintInfo {
	public readonly int[] resultant;
	public readonly GenConsType[] type;

	public readonly int[] colstart;
	public readonly int[] colind;
	public readonly int[] valstart;
	public readonly double[] val;

	public GeneralConstraintInfo() : this(new GenConsType[0], new int[0], new int[0], new int[0], 0, 0) {}

	/// <summary>
	/// resultant, type, colstart and valstart are stored as given, while colind and val are new
	/// zeroed arrays of lengths ncols and nvals.
	/// </summary>
	public GeneralConstraintInfo(GenConsType[] type, int[] resultant, int[] colstart, int[] valstart, int ncols, int nvals) {
		this.resultant=resultant;
		this.type=type;
		this.colstart=colstart;
		this.colind=new int[ncols];
		this.valstart=valstart;
		this.val=new double[nvals];
	}

	/// <summary>
	/// Returns the stored array references, not copies. Its name is Destructure, so it must be
	/// called explicitly rather than through C# deconstruction syntax.
	/// </summary>
	public void Destructure(out int[] resultant, out GenConsType[] type, out int[] colstart, out int[] colind, out int[] valstart, out double[] val) {
		resultant=this.resultant;
		type=this.type;
		colstart=this.colstart;
		colind=this.colind;
		valstart=this.valstart;
		val=this.val;
	}
}

/// <summary>
/// Fields start as empty arrays rather than null, so an unfilled instance can be read safely.
/// </summary>
public sealed class MatrixInfo {
	public int[] start;
	public int[] ind;
	public double[] val;

	public MatrixInfo() {
		start=new int[0];
		ind=new int[0];
		val=new double[0];
	}
}

/// <summary>
/// Row-sized arrays are rowind, contype, duals and isolationrows; column-sized ones are colind,
/// bndtype, djs and isolationcols.
/// </summary>
public class IISData
{
	public int[] rowind;
    public int[] colind;
    public char[] contype;
    public char[] bndtype;
    public double[] duals;
    public double[] djs;
	public char[] isolationrows;
	public char[] isolationcols;

	public IISData(int rownumber, int colnumber)
	{
		rowind = new int[rownumber];
		colind = new int[colnumber];
		contype = new char[rownumber];
		bndtype = new char[colnumber];
		duals = new double[rownumber];
		djs = new double[colnumber];
		isolationrows = new char[rownumber];
		isolationcols = new char[colnumber];
	}

	/// <summary>
	/// Because it is named Deconstruct, C# tuple deconstruction syntax can unpack an IISData; the
	/// same array references are returned.
	/// </summary>
	public void Deconstruct(out int[] rowind, out int[] colind, out char[] contype, out char[] bndtype, out double[] duals, out double[] djs, out char[] isolationrows, out char[] isolationcols) {
		rowind=this.rowind;
		colind=this.colind;
		contype=this.contype;
		bndtype=this.bndtype;
		duals=this.duals;
		djs=this.djs;
		isolationrows=this.isolationrows;
		isolationcols=this.isolationcols;
	}
}

public sealed class IISStatusInfo {
	public int[] rowsizes;
	public int[] colsizes;
	public double[] suminfeas;
	public int[] numinfeas;

	public IISStatusInfo() {
		rowsizes=new int[0];
		colsizes=new int[0];
		suminfeas=new double[0];
		numinfeas=new int[0];
	}

	/// <summary>
	/// Each array gets iiscount+1 entries; for example, 3 IIS give length 4.
	/// </summary>
	public IISStatusInfo(int iiscount) {
		rowsizes=new int[iiscount+1]; colsizes=new int[iiscount+1]; suminfeas=new double[iiscount+1]; numinfeas=new int[iiscount+1];
	}

	public void Deconstruct(out int[] rowsizes, out int[] colsizes, out double[] suminfeas, out int[] numinfeas) {
		rowsizes=this.rowsizes;
		colsizes=this.colsizes;
		suminfeas=this.suminfeas;
		numinfeas=this.numinfeas;
	}
}

#endregion


#region Exceptions

/// <summary>
/// Deriving from NotSupportedException means handlers for that type also catch these state
/// exceptions.
/// </summary>
public class InvalidStateException:NotSupportedException {
	public InvalidStateException(string message):base(message) { }
}

public class CannotReferenceVariablesException:InvalidStateException {
	public CannotReferenceVariablesException():base("Cannot reference Variable instances when querying or modifying a presolved problem or from within a callback") { }
}

public class CannotPerformOperationException:InvalidStateException {
	public CannotPerformOperationException(string op, string cls):base("cannot "+op+" based on "+cls+" for presolved model or from callback") { }
	public CannotPerformOperationException(string msg):base(msg) { }
}

#endregion


#region Data Structures for Callbacks

/// <summary>
/// Doubly linked node that holds an object and an optional GCHandle. The data field keeps the
/// object reachable as long as the node is.
/// </summary>
internal class KeepReference {
	private KeepReference prev;
	private KeepReference next;

	private object data;

	private GCHandle? reference;

	public KeepReference(object data) {
		this.prev=null;
		this.next=null;
		this.data=data;
	}

	public void SetNext(KeepReference next) {
		this.next=next;
	}

	public void SetPrev(KeepReference prev) {
		this.prev=prev;
	}

	public KeepReference GetNext() {
		return this.next;
	}

	public KeepReference GetPrev() {
		return this.prev;
	}

	/// <summary>
	/// Assumes both neighbours exist, which KeepReferenceList's sentinels ensure for appended
	/// nodes. Calling it on an unlinked node throws NullReferenceException.
	/// </summary>
	public void Unlink() {
		this.prev.next=this.next;
		this.next.prev=this.prev;
		this.next=null;
		this.prev=null;
	}

	public void SetReference(GCHandle reference) {
		this.reference=reference;
	}

	/// <summary>
	/// The field is cleared before Free, so a second call finds null and does not free the handle
	/// twice.
	/// </summary>
	public void ReleaseReference() {
		GCHandle? handle=this.reference;
		this.reference=null;
		if (handle!=null) handle.Value.Free();
	}
}

/// <summary>
/// head and tail are empty sentinels, so Append and Unlink never need null checks at the ends.
/// </summary>
private class KeepReferenceList {
	private KeepReference head;
	private KeepReference tail;

	public KeepReferenceList() {
		this.head=new KeepReference(null);
		this.tail=new KeepReference(null);
		this.head.SetNext(this.tail);
		this.tail.SetPrev(this.head);
	}

	/// <summary>
	/// Frees the handle of every node between the sentinels, then relinks the sentinels. The
	/// removed nodes keep their old prev and next pointers.
	/// </summary>
	public void Clear() {
		for (KeepReference i=this.head.GetNext(); i!=this.tail; i=i.GetNext()) i.ReleaseReference();
		this.head.SetNext(this.tail);
		this.tail.SetPrev(this.head);
	}

	/// <summary>
	/// Inserts before tail, keeping nodes in append order.
	/// </summary>
	public void Append(KeepReference node) {
		node.SetNext(this.tail);
		node.SetPrev(this.tail.GetPrev());
		this.tail.GetPrev().SetNext(node);
		this.tail.SetPrev(node);
	}
}

#endregion


#region MIPEntityInfo

public sealed class MIPEntityInfo {
	public readonly char[] coltype;
	public readonly int[] colind;
	public readonly double[] limit;

	public readonly char[] settype;
	public readonly int[] setstart;
	public readonly int[] setind;
	public readonly double[] refval;

	public MIPEntityInfo():this(0,0,0) {}

	/// <summary>
	/// setstart gets nsets+1 entries, one more than there are sets. setind and refval hold all set
	/// members together.
	/// </summary>
	public MIPEntityInfo(int ngents, int nsets, int setmembers) {
		this.coltype=new char[ngents]; this.colind=new int[ngents]; this.limit=new double[ngents];
		this.settype=new char[nsets]; this.setstart=new int[nsets+1];
		this.setind=new int[setmembers];
		this.refval=new double[setmembers];
	}

	public void Destructure(out char[] coltype, out int[] colind, out double[] limit, out char[] settype, out int[] setstart, out int[] setind, out double[] refval) {
		coltype=this.coltype;
		colind=this.colind;
		limit=this.limit;
		settype=this.settype;
		setstart=this.setstart;
		setind=this.setind;
		refval=this.refval;
	}
}

#endregion


#region Solution

/// <summary>
/// The default constructor leaves every array null. The sized constructor allocates the dual arrays
/// only when hasDuals is true.
/// </summary>
public class Solution {
	public double[] x=null;
	public double[] slack=null;
	public double[] duals=null;
	public double[] djs=null;

	public Solution() {
	}

	public Solution(int rows, int cols, bool hasDuals) {
		this.x=new double[cols];
		this.slack=new double[rows];
		this.duals=hasDuals?new double[rows]:null;
		this.djs=hasDuals?new double[cols]:null;
	}
}

/// <summary>
/// status stays -1 until something assigns it.
/// </summary>
public class StatusSolution:Solution {
	public int status;

	public StatusSolution() {
		this.status=-1;
	}

	public StatusSolution(int rows, int cols, bool duals):base(rows,cols,duals) {
		this.status=-1;
	}
}

#endregion


#region AbstractUserFunction

/// <summary>
/// The Functor delegates take managed arrays. The Delegate types below take IntPtr buffers and a
/// context pointer, and the Delta variants return an int instead of the value.
/// </summary>
public delegate double MapFunctor(double value);
public delegate double VecMapFunctor(double[] values);
public delegate double[] MultiMapFunctor(double[] values);
public delegate double MapDeltaFunctor(double value, double delta, double[] partial);
public delegate double VecMapDeltaFunctor(double[] value, double[] delta, double[] partials);
public delegate double[] MultiMapDeltaFunctor(double[] value, double[] delta, double[] partials);

public delegate double MapFunctionDelegate(double value, IntPtr context);
public delegate int MultiMapFunctionDelegate(IntPtr values, IntPtr results, IntPtr context);
public delegate double VecMapFunctionDelegate(IntPtr values, IntPtr context);

public delegate int MapDeltaFunctionDelegate(double value, double delta, IntPtr result, IntPtr partial, IntPtr context);
public delegate int MultiMapDeltaFunctionDelegate(IntPtr values, IntPtr deltas, IntPtr results, IntPtr context);
public delegate int VecMapDeltaFunctionDelegate(IntPtr values, IntPtr deltas, IntPtr result, IntPtr partials, IntPtr context);

/// <summary>
/// id is -1 until SetId assigns one. Output numbers are 1-based, which is why the convenience
/// overloads pass 1 and the multi-output subclasses index output-1.
/// </summary>
public abstract class AbstractUserFunction {
	private int id;
	private readonly string name;

	private readonly XPRSprob prob;
	private IntPtr refCounterHandle;

	public abstract double Evaluate(int output, double[] args);
	public abstract bool IsMultiOutput();
	public abstract Expression Call(int output, params Expression[] arguments);

	/// <summary>
	/// Interrupts the owning problem with the GenericError stop type, then marks the function
	/// evaluation as failed.
	/// </summary>
	internal void TriggerEvalError() {
		// native calls only: the wrappers would rethrow the stored exception inside the native callback
		DLLImports.XPRSinterrupt(this.prob.objPtr, (int)StopType.GenericError);
		DLLImports.XPRSnlpsetfunctionerror(this.prob.objPtr);
	}

	/// <summary>
	/// May run only once per instance; a second call throws XPRSException. The
	/// ReferenceCounterHandle property creates the handle lazily on first read.
	/// </summary>
	internal IntPtr CreateReferenceCounterHandle() {
		if (this.refCounterHandle!=IntPtr.Zero) throw new XPRSException("Cannot re-create reference counter handle for MessageDispatcher");
		return this.refCounterHandle=XPRS.CbDispatchersRefCounter.CreateHandle(this);
	}
	internal IntPtr ReferenceCounterHandle {
		get {
			if (this.refCounterHandle==IntPtr.Zero) CreateReferenceCounterHandle();
			return this.refCounterHandle;
		}
	}

	protected AbstractUserFunction(XPRSprob owner, string name) {
		this.id=-1;
		this.name=name;
		this.prob=owner;
		this.refCounterHandle=IntPtr.Zero;
	}

	internal void SetId(int functionId) {
		this.id=functionId;
	}

	public int GetId() {
		return this.id;
	}

	public string GetName() {
		return this.name;
	}

	/// <summary>
	/// Forwards to the owning problem, which stores the exception.
	/// </summary>
	internal void StoreCBException(Exception ex) {
		this.prob.StoreCBException(ex);
	}

	public double Evaluate(double[] args) {
		return Evaluate(1, args);
	}
	public Expression Call(params Expression[] arguments) {
		return Call(1, arguments);
	}
}

#endregion


#region Subclasses of AbstractUserFunction

public sealed class MapFunction:AbstractUserFunction {
	public readonly MapFunctor functor;

	public MapFunction(XPRSprob prob, string name, MapFunctor functor):base(prob, name) {
		this.functor=functor;
	}

	public override bool IsMultiOutput() {
		return false;
	}

	public double Call(double value) {
		return this.functor(value);
	}

	/// <summary>
	/// output is ignored because this function has a single output.
	/// </summary>
	public override double Evaluate(int output, double[] args) {
		if (args.Length!=1) throw new ArgumentException("function requires exactly one argument");
		return Call(args[0]);
	}

	/// <summary>
	/// Only the argument count is checked here; the expression just keeps this function and the
	/// arguments.
	/// </summary>
	public override Expression Call(int output, params Expression[] arguments) {
		if (arguments.Length!=1) throw new ArgumentException("function requires exactly one argument");
		return new UserFunctionExpression(this, arguments);
	}
}

public sealed class VecMapFunction:AbstractUserFunction {
	public readonly int nIn;
	public readonly VecMapFunctor functor;

	public VecMapFunction(XPRSprob prob, string name, VecMapFunctor functor, int nIn):base(prob,name) {
		this.nIn=nIn;
		this.functor=functor;
	}

	public override bool IsMultiOutput() {
		return false;
	}

	/// <summary>
	/// Passes the caller's array straight to the functor without checking its length; only Evaluate
	/// and Call(output, ...) check nIn.
	/// </summary>
	public double Call(double[] values) {
		return this.functor(values);
	}

	public override double Evaluate(int output, double[] args) {
		if (args.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		return Call(args);
	}

	public override Expression Call(int output, params Expression[] arguments) {
		if (arguments.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		return new UserFunctionExpression(this, arguments);
	}
}

public sealed class MultiMapFunction:AbstractUserFunction {
	public readonly MultiMapFunctor functor;
	public readonly int nIn;
	public readonly int nOut;

	public MultiMapFunction(XPRSprob prob, string name, MultiMapFunctor functor, int nIn, int nOut):base(prob,name) {
		this.functor=functor;
		this.nIn=nIn;
		this.nOut=nOut;
	}

	public override bool IsMultiOutput() {
		return true;
	}

	public double[] Call(double[] values) {
		return this.functor(values);
	}

	/// <summary>
	/// Calls the functor for all outputs, then picks one. Output 1 reads index 0, and output 0 or
	/// above nOut throws IndexOutOfRangeException.
	/// </summary>
	public override double Evaluate(int output, double[] args) {
		if (args.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		return Call(args)[output-1];
	}

	/// <summary>
	/// Unlike the single-output classes, the chosen output number is stored in the expression.
	/// </summary>
	public override Expression Call(int output, params Expression[] arguments) {
		if (arguments.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		return new UserFunctionExpression(this, output, arguments);
	}
}

public sealed class MapDeltaFunction:AbstractUserFunction {
	public readonly MapDeltaFunctor functor;
	
	public MapDeltaFunction(XPRSprob prob, string name, MapDeltaFunctor functor):base(prob, name) {
		this.functor=functor;
	}

	public override bool IsMultiOutput() {
		return false;
	}

	public double Call(double value, double delta, double[] partial) {
		return this.functor(value, delta, partial);
	}

	/// <summary>
	/// Evaluates with delta 0 and a null partial array, so the functor must accept null there.
	/// </summary>
	public override double Evaluate(int output, double[] args) {
		if (args.Length!=1) throw new ArgumentException("function requires exactly one argument");
		return Call(args[0], 0, null);
	}

	public override Expression Call(int output, params Expression[] arguments) {
		if (arguments.Length!=1) throw new ArgumentException("function requires exactly one argument");
		return new UserFunctionExpression(this, arguments);
	}
}

public sealed class VecMapDeltaFunction:AbstractUserFunction {
	public readonly VecMapDeltaFunctor functor;
	public readonly int nIn;

	public VecMapDeltaFunction(XPRSprob prob, string name, VecMapDeltaFunctor functor, int nIn):base(prob,name) {
		this.functor=functor;
		this.nIn=nIn;
	}

	public override bool IsMultiOutput() {
		return false;
	}

	public double Call(double[] values, double[] deltas, double[] partials) {
		return this.functor(values, deltas, partials);
	}

	public override double Evaluate(int output, double[] args) {
		if (args.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		// Deltas and partials are both null here.
		return Call(args, null, null);
	}

	public override Expression Call(int output, params Expression[] arguments) {
		if (arguments.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		return new UserFunctionExpression(this, arguments);
	}
}

public sealed class MultiMapDeltaFunction:AbstractUserFunction {
	public readonly MultiMapDeltaFunctor functor;
	public readonly int nIn;
	public readonly int nOut;

	public MultiMapDeltaFunction(XPRSprob prob, string name, MultiMapDeltaFunctor functor, int nIn, int nOut):base(prob,name) {
		this.functor=functor;
		this.nIn=nIn;
		this.nOut=nOut;
	}

	public override bool IsMultiOutput() {
		return true;
	}

	public double[] Call(double[] values, double[] deltas, double[] partials) {
		return this.functor(values, deltas, partials);
	}

	/// <summary>
	/// Same output selection as MultiMapFunction.Evaluate, with null deltas and partials.
	/// </summary>
	public override double Evaluate(int output, double[] args) {
		if (args.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		return Call(args, null, null)[output-1];
	}

	public override Expression Call(int output, params Expression[] arguments) {
		if (arguments.Length!=this.nIn) throw new ArgumentException("incorrect argument count");
		return new UserFunctionExpression(this, output, arguments);
	}
}

#endregion

}

}
