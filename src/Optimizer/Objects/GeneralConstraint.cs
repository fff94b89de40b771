using System;
using System.Linq;
using Optimizer.Objects;

namespace Optimizer.Objects {

// Represents one general constraint in an optimization problem.
public sealed class GeneralConstraint : IIndex, IComparable<GeneralConstraint> {

// Internal reference to the problem object.
internal XpressProblem prob;

// Serial ID of this constraint in the problem.
internal readonly long serial;

// The internal index of the constraint in its Xpress optimization problem.
// Passed to the constructor.
private int index;

/// <summary>
/// Returns the internal index of this <code>GeneralConstraint</code> object.
/// </summary>
public int GetIndex() {
    return index;
}

/// <summary>
/// Move the internal index of this object by a given delta.
/// </summary>
/// <param name="delta">The delta to add to the index</param>
public void UpdateIndex(int delta) {
    // The index handler passes the negated count of deleted entries below this one, so index 7
    // with two deletions before it becomes 5.
    index += delta;
}

/// <summary>
/// Returns the internal index of this <code>GeneralConstraint</code> object in the
/// given problem.
/// </summary>
public int GetIndexForProb(XpressProblem xprob) {
    // A null problem means MarkDeleted has run and the index no longer refers to anything.
    if(prob == null)
        throw new NotInProblemException("deleted");
    // An object that belongs to the top-level problem of xprob is accepted too, and keeps the same
    // index there.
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
/// Return the serial number of this constraint.
///
/// The serial is an integer that uniquely identifies objects of this type
/// within a problem. By comparing serial numbers, a "logical" ordering of
/// constraint can be defined.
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
    // After this, every Check and GetIndexForProb call throws; -1 is never a valid index.
    prob = null;
    index = -1;
}

/// <summary>
/// Compares this object with another object for equality.
///
/// An <code>GeneralConstraint</code> is only equal to itself.
///
/// <p>If <code>obj</code> is not an instance of <code>GeneralConstraint</code>, <code>false</code> is
/// returned.</p>
/// @param obj the object to compare with
/// @return a flag that specifies whether this object equals the passed object
/// </summary>
public sealed override bool Equals(object other) {
    // Equality goes through CompareTo, so it is serial-based; an object of any other type is never
    // equal.
    return (other is GeneralConstraint &&
            CompareTo((GeneralConstraint)other) == 0);
}

/// <summary>
/// Compares this object with another <code>GeneralConstraint</code> object.
///
/// Returns 0 if <code>obj</code> is the same object, otherwise the
/// comparison of the serial numbers.
///
/// <p>Comparing objects from <em>different</em> problems throws an exception.</p>
///
/// @param obj the object to compare with
/// @return negative value, zero or positive value according to whether this object is smaller, equal to or larger than the given one
/// </summary>
public int CompareTo(GeneralConstraint other) {
    if(other == this)
        return 0;
    // A deleted object has a null problem, so it skips this check and compares by serial alone.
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
    // This must agree with Equals, which compares serials, so equal objects share a hash.
    return serial.GetHashCode();
}

// Internal function: check that the constraint is well-defined for an operation.
private void Check(string operation) {
    if(prob == null)
        throw new NotInProblemException("GeneralConstraint is deleted");
    // A null operation only checks for deletion. Any named operation is also refused while the
    // problem is in use or is not the original problem.
    if(operation != null && (prob.IsInUse() || !prob.IsOriginal()))
        throw new XPRSprob.CannotPerformOperationException(operation, "GeneralConstraint");
}

// Internal function: only called by the GeneralConstraintHandler
internal GeneralConstraint(XpressProblem prob, long serial, int index) {
    this.prob = prob;
    this.serial = serial;
    this.index = index;
}

/// <summary>
/// Return the <c>GenConsType</c> of this general constraint.
///
/// @return the <c>GenConsType</c> of this constraint
/// @throws CannotPerformOperationException
/// @see GenConsType
/// </summary>
public GenConsType GetType() {
    Check("get type");
    // Only the type buffer is requested, and the range runs from this index to itself, so one slot
    // is enough.
    var type = new GenConsType[1];
    ((XPRSprob)prob).GetGenCons(type, null, null, null, 0, out _, new int[2], new double[1], 1, out _, GetIndex(), GetIndex());
    return type[0];
}

/// <summary>
/// Return the resultant <code>Variable</code> of this general constraint.
///
/// @return the resultant variable.
/// @throws CannotPerformOperationException
/// </summary>
public Variable GetResultant() {
    Check("get resultant");
    var resultant = new int[1];
    ((XPRSprob)prob).GetGenCons(null, resultant, null, null, 0, out _, new int[2], new double[1], 1, out _, GetIndex(), GetIndex());
    // The optimizer reports a column index, which is mapped back to its Variable object.
    return prob.VariableForIndex(resultant[0]);
}

/// <summary>
/// Return the array of operand <code>Variable</code> objects of
/// this general constraint (in the order they were specified when
/// this constraint was added).
/// 
/// <p>This method is implemented for all types of general constraints.</p>
/// 
/// @return the <code>Variable</code> objects of this constraint
/// @throws CannotPerformOperationException
/// </summary>
public Variable[] GetVariables() {
    Check("get variables");
    ((XPRSprob)prob).GetGenCons(null, null, null, null, 0, out int n, null, null, 0, out _, GetIndex(), GetIndex());
    // n comes from the call above, made with null buffers, which only reports the operand count.
    // The next call fills an array of exactly that size.
    var indices = new int[n];
    ((XPRSprob)prob).GetGenCons(null, null, null, indices, n, out n, null, null, 0, out _, GetIndex(), GetIndex());
    var variables = new Variable[indices.Length];
    for(int i = 0; i < indices.Length; i++) {
        // Operand order is kept as the optimizer returns it.
        variables[i] = prob.VariableForIndex(indices[i]);
    }
    return variables;
}

/// <summary>
/// Return the array of values of this general constraint (in the
/// order they were created).
/// 
/// <p>This method is only implemented for constraints of type
///    <code>GenConsType.Min</code> and <code>GenConsType.Max</code>.</p>
/// 
/// @return the array of values
/// @throws CannotPerformOperationException
/// </summary>
public double[] GetValues() {
    Check("get values");
    ((XPRSprob)prob).GetGenCons(null, null, null, null, 0, out _, null, null, 0, out int n, GetIndex(), GetIndex());
    // The first call only reports the number of constants; a count of zero gives an empty array.
    var values = new double[n];
    ((XPRSprob)prob).GetGenCons(null, null, null, null, 0, out _, null, values, n, out n, GetIndex(), GetIndex());
    return values;
}

/// <summary>
/// Return the name of this constraint.
///
/// @return the name of this constraint or <tt>null</tt> if it hasn't been
/// assigned a name by the user or if the problem is not loaded
/// </summary>
public string GetName() {
    // Unlike the other accessors, this skips Check and only tests for deletion, so it works while
    // the problem is in use.
    if(prob == null)
        throw new NotInProblemException("General constraint is deleted");
    return prob.GetNameSafe(Namespaces.GenCons, GetIndex());
}

/// <summary>
/// Change the name of this constraint.
/// </summary>
public GeneralConstraint SetName(string newName) {
    Check("set name");
    int i = GetIndex();
    // The range i..i writes exactly one name.
    prob.AddNames(Namespaces.GenCons, new string[]{newName}, i, i);
    return this;
}

// GC factory methods

/// <summary>
/// Define a general constraint that computes the absolute value of a variable
/// </summary>
public static Definition Abs(Variable resultant, Variable variable) {
    // Absolute value takes one operand, wrapped into a one-element array.
    return new Definition(resultant, GenConsType.abs, new Variable[]{variable});
}

/// <summary>
/// Define a general constraint that computes the conjunction of multiple variables
/// </summary>
public static Definition And(Variable resultant, params Variable[] variables) {
    return new Definition(resultant, GenConsType.and, variables);
}

/// <summary>
/// Define a general constraint that computes the disjunction of multiple variables
/// </summary>
public static Definition Or(Variable resultant, params Variable[] variables) {
    return new Definition(resultant, GenConsType.or, variables);
}

/// <summary>
/// Define a general constraint that computes the maximum of multiple variables
/// </summary>
public static Definition Max(Variable resultant, params Variable[] variables) {
    return new Definition(resultant, GenConsType.max, variables);
}

/// <summary>
/// Define a general constraint that computes the maximum of multiple variables with given constants
/// </summary>
public static Definition Max(Variable resultant, Variable[] variables, params double[] values) {
    // The constants are passed alongside the operands; the overloads without them get an empty
    // array.
    return new Definition(resultant, GenConsType.max, variables, values);
}

/// <summary>
/// Define a general constraint that computes of the minimum of multiple variables
/// </summary>
public static Definition Min(Variable resultant, params Variable[] variables) {
    return new Definition(resultant, GenConsType.min, variables);
}

/// <summary>
/// Define a general constraint that computes the minimum of multiple variables with given constants
/// </summary>
public static Definition Min(Variable resultant, Variable[] variables, params double[] values) {
    return new Definition(resultant, GenConsType.min, variables, values);
}

/// <summary>
/// A general constraint definition object.
/// </summary>
public sealed class Definition : ConstraintDefinition<GeneralConstraint> {
    private readonly Variable[] variables;
    private readonly double[] value;
    private readonly Variable resultant;
    private readonly GenConsType type;

    public Definition(Variable resultant, GenConsType type, System.Collections.Generic.IEnumerable<Variable> variables, System.Collections.Generic.IEnumerable<double> value, string name) : base(name) {
        // A null operand list stays null, but a null constant list becomes an empty array, so the
        // creator always receives an array of constants.
        this.variables = variables == null ? null : variables.ToArray();
        this.value = value == null ? new double[0] : value.ToArray();
        this.resultant = resultant;
        this.type = type;
    }

    public Definition(Variable resultant, GenConsType type, System.Collections.Generic.IEnumerable<Variable> variables, string name) : this(resultant, type, variables, null, name) {}

    public Definition(Variable resultant, GenConsType type, params Variable[] variables) : this(resultant, type, variables, null, null) {}
    public Definition(Variable resultant, GenConsType type, Variable[] variables, double[] values) : this(resultant, type, variables, values, null) {}

    protected override void CreateInternal(XPRSprob.ConstraintCreator creator) {
        creator.CheckForVariables();
        // Variable indices are read only when the constraint is created, so they reflect deletions
        // made after this definition was built.
        var indices = new int[variables.Length];
        for(int i = 0; i < variables.Length; i++) {
            indices[i] = variables[i].GetIndex();
        }
        creator.AddGeneralConstraint(resultant.GetIndex(), type, indices, value, GetName());
    }

    /// <summary>
    /// Set the user-defined name of the constraint being defined by this definition.
    /// </summary>
    public Definition SetName(string newName) {
        SetConstraintName(newName);
        return this;
    }

    internal override IndexHandler<GeneralConstraint> GetIndexHandler(XpressProblem prob) {
        // Constraints created from this definition are registered with the problem's general
        // constraint handler.
        return prob.generalConstraintHandler;
    }
}

} // sealed class GeneralConstraint

} // namespace Optimizer.Objects
