using System;
using System.Linq;
using Optimizer.Objects;

namespace Optimizer.Objects {
// Represents one inequality in an optimization problem.
public sealed class Inequality : IIndex, IComparable<Inequality> {

// Internal reference to the problem object.
internal XpressProblem prob;

// Serial ID of this inequality in the problem.
internal readonly long serial;

// The internal index of the inequality in its Xpress optimization problem.
// Passed to the constructor.
private int index;

/// <summary>
/// Returns the internal index of this <code>Inequality</code> object.
/// </summary>
public int GetIndex() {
    return index;
}

/// <summary>
/// Move the internal index of this object by a given delta.
/// @param delta the delta to add to the index
/// </summary>
public void UpdateIndex(int delta) {
    // A negative delta shifts the index down after rows with lower indices have been deleted.
    index += delta;
}

/// <summary>
/// Returns the internal index of this <code>Inequality</code> object in the
/// given problem.
/// </summary>
public int GetIndexForProb(XpressProblem xprob) {
    if(prob == null)
        throw new NotInProblemException("deleted");
    // Both the problem itself and its toplevel problem are accepted.
    if(prob != xprob && prob != xprob.toplevel)
        throw new NotInProblemException("not in problem");
    return index;
}

/// <summary>
/// Returns the problem for which this object has been defined.
/// </summary>
public XpressProblem GetProblem() {
    return prob;
}

/// <summary>
/// Return the serial number of this inequality.
///
/// The serial is an integer that uniquely identifies objects of this type
/// within a problem. By comparing serial numbers, a "logical" ordering of
/// inequalities can be defined.
///
/// @return the serial number
/// </summary>
public long GetSerial() {
    return serial;
}

/// <summary>
/// Mark this instance as deleted in the optimizer problem (internal function).
/// </summary>
public void MarkDeleted() {
    // After this, Check and GetIndexForProb throw NotInProblemException, and the index no longer
    // refers to a row.
    prob = null;
    index = -1;
}

/// <summary>
/// Compares this object with another object for equality.
///
/// An <code>Inequality</code> is only equal to itself.
///
/// <p>If <code>obj</code> is not an instance of <code>Inequality</code>, <code>false</code> is
/// returned.</p>
///
/// @param o the object to compare with
/// @return a flag that specifies whether this object equals the passed object
/// </summary>
public sealed override bool Equals(object other) {
    // Equality goes through CompareTo, so comparing with an Inequality from another problem throws
    // ArgumentException instead of returning false.
    return (other is Inequality &&
            CompareTo((Inequality)other) == 0);
}

/// <summary>
/// Compares this object with another <code>Inequality</code>  object.
///
/// Returns 0 if <code>other</code> is the same object, otherwise the
/// comparison of the serial numbers.
///
/// <p>Comparing objects from <em>different</em> problems throws an exception.</p>
///
/// @param obj the object to compare with
/// @return negative value, zero or positive value according to whether this object is smaller, equal to or larger than the given one
/// </summary>
public int CompareTo(Inequality other) {
    // The problem check is skipped when either side has been deleted (prob is null), so deleted
    // objects compare by serial alone.
    if(other == this)
        return 0;
    if(prob != null && other.GetProblem() != null && prob != other.GetProblem())
        throw new ArgumentException("cannot compare objects from different problems");
    return serial.CompareTo(other.GetSerial());
}

/// <summary>
/// Return a hash code for this instance.
///
/// This uses the integers returned by GetSerial() to ensure that
/// all objects with the same serial hash to the same value.
///
/// @return hash code
/// </summary>
public sealed override int GetHashCode() {
    // This is consistent with Equals, since objects that compare equal have the same serial.
    return serial.GetHashCode();
}

// Internal function: check that the inequality is well-defined for an operation.
private void Check(string operation) {
    if(prob == null)
        throw new NotInProblemException("Inequality is deleted");
    // A null operation only checks for deletion, so read-outs such as slack, dual and GetValue
    // work while solving or after presolve. Named operations are also refused while the problem is
    // in use or not in its original state.
    if(operation != null && (prob.IsInUse() || !prob.IsOriginal()))
        throw new XPRSprob.CannotPerformOperationException(operation, "Inequality");
}

// Internal function: only called by the InequalityHandler
internal Inequality(XpressProblem prob, long serial, int index) {
    this.prob = prob;
    this.serial = serial;
    this.index = index;
}

/// <summary>
/// Return the right-hand side value of this inequality.
///
/// @see #setRhs
/// @return the right-hand side coefficient of this inequality.
/// @throws CannotPerformOperationException
/// </summary>
public double GetRhs() {
    Check("get right-hand side");
    return prob.GetRHS(GetIndex());
}

/// <summary>
/// Return the range value of this inequality.
///
/// @see #setRhsRange
/// @return the range of this inequality.
/// @throws CannotPerformOperationException
/// </summary>
public double GetRhsRange() {
    Check("get right-hand side range");
    return prob.GetRHSRange(GetIndex());
}

/// <summary>
/// Return the name of this inequality.
///
/// @return the name of this inequality or <tt>null</tt> if it hasn't been
/// assigned a name by the user or if the problem is not loaded
/// </summary>
public string GetName() {
    if(prob == null)
        throw new NotInProblemException("Inequality is deleted");
    // Unlike the other accessors, this does not call Check, so it also works while the problem is
    // in use.
    return prob.GetNameSafe(Namespaces.Row, GetIndex());
}

/// <summary>
/// Return the row type of this inequality.
///
/// @return the inequality type.
/// @throws CannotPerformOperationException
/// @see #SetType(RowType)
/// </summary>
public RowType GetType() {
    Check("get type");
    return (RowType)prob.GetRowType(GetIndex());
}

/// <summary>
/// Set the right-hand side value of this inequality.
///
/// @see #GetRhs
/// @param newRhs the new right-hand side value
/// @return this
/// @throws NotInProblemException
/// @throws CannotPerformOperationException
/// </summary>
public Inequality SetRhs(double newRhs) {
    Check("set right-hand side");
    ((XPRSprob)prob).ChgRHS(GetIndex(), newRhs);
    return this;
}

/// <summary>
/// Set the range of this inequality.
///
/// @see #GetRhsRange
/// @param newRange the new range
/// @return this
/// @throws NotInProblemException
/// @throws CannotPerformOperationException
/// </summary>
public Inequality SetRhsRange(double newRange) {
    Check("set right-hand side range");
    ((XPRSprob)prob).ChgRHSRange(GetIndex(), newRange);
    return this;
}

/// <summary>
/// Change the inequality type of this constraint.
///
/// @see #getType
/// @see RowType
/// @param newType the new type of the inequality
/// @return this
/// @throws NotInProblemException
/// @throws CannotPerformOperationException
/// </summary>
public Inequality SetType(RowType newType) {
    Check("set type");
    ((XPRSprob)prob).ChgRowType(GetIndex(), (char)newType);
    return this;
}

/// <summary>
/// Change the name of this inequality.
///
/// @param newName the new name
/// @return this
/// </summary>
public Inequality SetName(string newName) {
    Check("set name");
    int i = GetIndex();
    prob.AddNames(Namespaces.Row, new string[]{newName}, i, i);
    return this;
}

/// <summary>
/// Get the entry for this inequality from a dense array indexed by row.
///
/// @param data the array containing row data, has to be of length <em>numrows</em>
/// @return the value at the index of this inequality
/// @throws CannotPerformOperationException
/// </summary>
public double GetValue(double[] data) {
    Check(null);
    // data must be indexed by row with at least numrows entries; otherwise the array access
    // throws.
    return data[GetIndex()];
}

/// <summary>
/// Return the slack of this inequality.
///
/// @return the slack value
/// @throws CannotPerformOperationException
/// </summary>
public double GetSlack() {
    Check(null);
    return prob.GetSlack(GetIndex());
}

/// <summary>
/// Return the dual activity of this inequality.
///
/// @return the dual value of this inequality
/// @throws CannotPerformOperationException
/// </summary>
public double GetDual() {
    Check(null);
    return prob.GetDual(GetIndex());
}

/// <summary>
/// Return the LP relaxation slack value of this inequality at the current callback position.
///
/// @return the LP slack value
/// @throws CannotPerformOperationException
/// </summary>
public double GetCallbackSlack() {
    Check(null);
    return prob.GetCallbackSlack(GetIndex());
}

/// <summary>
/// Return the LP relaxation dual activity of this inequality at the current callback position.
///
/// @return the LP dual value of this inequality
/// @throws CannotPerformOperationException
/// </summary>
public double GetCallbackDual() {
    Check(null);
    return prob.GetCallbackDual(GetIndex());
}

/// <summary>
/// Set the value of the coefficient for the given variable in this
/// inequality to the given value
/// (modified a[var] := newCoef).
///
/// @param var the variable
/// @param newCoef the new coefficient value
/// @return this
/// @throws NotInProblemException
/// @throws CannotPerformOperationException
/// </summary>
public Inequality ChgCoef(Variable v, double newCoef) {
    Check("change coefficient");
    prob.ChgCoef(this, v, newCoef);
    return this;
}

/// <summary>
/// Set a coefficient in the quadratic part of this row.
///
/// @param v1 the first variable in the term
/// @param v2 the second variable in the term
/// @param newCoef the new coefficient value
/// @return this
/// @throws NotInProblemException
/// @throws CannotPerformOperationException
/// </summary>
public Inequality ChgCoef(Variable v1, Variable v2, double newCoef) {
    Check("change coefficient");
    int i1 = v1.GetIndexForProb(prob);
    int i2 = v2.GetIndexForProb(prob);
    // Xpress does not examine the order of the indices in creating the quadratic matrix Q, therefore swap if necessary to avoid duplicate entries in Q
    if(i1 > i2) {
        int tmp = i1;
        i1 = i2;
        i2 = tmp;
    }
    if(i1 != i2) {
        // Use half the desired value because it is a quadratic term.
        prob.ChgQRowCoeff(GetIndexForProb(prob), i1, i2, 0.5 * newCoef);
    }else{
        // A diagonal term keeps the full value, so 4·x² stores 4.
        prob.ChgQRowCoeff(GetIndexForProb(prob), i1, i2, newCoef);
    }
    return this;
}

/// <summary>
/// Changes a batch of coefficients in this inequality to the given new values given in parallel arrays
/// @param v variables
/// @param newCoef new coefficient values
/// @return this
/// </summary>
public Inequality ChgCoefs(Variable[] v, double[] newCoef) {
    Check("change coefficients");
    // ChgCoefs takes a row per entry, so this row is repeated once for each variable.
    var ineqs = new Inequality[v.Length];
    for(int i = 0; i < v.Length; i++) {
        ineqs[i] = this;
    }
    prob.ChgCoefs(ineqs, v, newCoef);
    return this;
}

/// <summary>
/// Sets an expression to be evaluated in this inequality.
/// </summary>
public Inequality SetFormula(FormulaExpression formula) {
    // There is no Check here, but GetIndexForProb still throws if the inequality has been deleted.
    prob.SetFormula(GetIndexForProb(prob), formula);
    return this;
}

/// <summary>
/// Return the left-hand side of this inequality.
/// </summary>
public Expression GetLhs() {
    Check("get left-hand side");
    return prob.GetLhsExpression(GetIndexForProb(prob));
}

/// <summary>
/// An Inequality Definition that can be used in other constructs that need a definition for an Inequality that is to be constructed
/// </summary>
public sealed class Definition : ConstraintDefinition<Inequality> {
    public Expression Lhs { get => lhs; }
    private Expression lhs;
    public RowType Type { get => type; }
    private RowType type;
    public Expression Rhs { get => rhs; }
    private Expression rhs;
    public double[] Range { get => range; }
    private double[] range;

    /// <summary>
    /// Define an inequality that encodes either an equality, <=, >=,  non-binding (N) or...
    /// </summary>
    public Definition(Expression lhs, RowType type, Expression rhs, string name = null) : base(name)
    {
        this.lhs = lhs;
        this.type = type;
        this.rhs = rhs;
        // Non-range definitions keep an empty Range so it is never null.
        this.range = new double[0];
        // Ranges need two bounds, which only the (expr, lb, ub) constructor accepts.
        if(type == RowType.Range)
            throw new ArgumentException("cannot create ranges with this constructor");
    }

    public Definition(Expression lhs, RowType type, double rhs, string name = null) : this(lhs, type, new ConstantExpression(rhs), name) {}
    public Definition(double lhs, RowType type, Expression rhs, string name = null) : this(new ConstantExpression(lhs), type, rhs, name) {}

    /// <summary>
    /// ... or a ranged inequality.
    /// </summary>
    public Definition(Expression expr, double lb, double ub, string name = null) : base(name)
    {
        this.lhs = expr;
        this.type = RowType.Range;
        // Ranged definitions have no rhs, and CreateRow never reads Rhs for them.
        this.rhs = null;
        this.range = new double[] {lb, ub};
    }

    /// <summary>
    /// Create a row with the specified values
    /// </summary>
    internal void CreateRow(XPRSprob.RowCreator creator) {
        var prb = (XpressProblem)creator.prob;
        // The lhs is added with factor 1 and the rhs with -1, so the row holds lhs - rhs. For x <=
        // 5, x gets coefficient 1, and the constant adds -(-1)·5 = 5 to the rhs.
        bool hasTerms = prb.AddToRow(1, this.Lhs, creator);
        if(this.Type == RowType.Range) {
            var range = this.Range;
            creator.ApplyRange(range[0], range[1]);
        }else{
            hasTerms |= prb.AddToRow(-1, this.Rhs, creator);
            creator.SetType((char)this.Type);
            // When both sides are non-constant, the row is treated as having terms, whatever the
            // two AddToRow calls reported.
            if(this.Lhs.GetRTTI() != ExpressionRTTI.Constant && this.Rhs.GetRTTI() != ExpressionRTTI.Constant) {
                hasTerms = true;
            }
        }
        if(this.Name != null) {
            creator.SetName(this.Name);
        }
        creator.FinishRow(hasTerms);
    }

    protected override void CreateInternal(XPRSprob.ConstraintCreator creator) {
        this.CreateRow(creator);
    }

    /// <summary>
    /// Set the user-defined name of the constraint being defined by this definition.
    /// </summary>
    public Definition SetName(string newName) {
        SetConstraintName(newName);
        return this;
    }

    internal override IndexHandler<Inequality> GetIndexHandler(XpressProblem prob) {
        return prob.rowHandler;
    }
 }

} // sealed class Inequality

}
