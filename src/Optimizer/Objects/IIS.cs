/*
 * Holds the result of an infeasibility analysis as plain records: an IIS pairs an array of
 * constraint entries with an array of variable entries, and each entry carries its object, a
 * numeric value and an isolation status. Every field is set once in a constructor and read back
 * only through getter-only properties or Deconstruct.
 */
namespace Optimizer.Objects {
/// <summary>
/// <para>
/// Represents an Irreducible Infeasible Set (IIS).
/// </para>
/// </summary>
public sealed class IIS {

/// <summary>
/// Shared by constraint and variable entries; NotAvailable is the first member, so a default
/// Isolation value equals NotAvailable.
/// </summary>
public enum Isolation {
    NotAvailable
  , NotIsolated
  , Isolated
}

private IISConstraint[] constraints;
public IISConstraint[] Constraints { get => constraints; }
private IISVariable[] variables;
public IISVariable[] Variables { get => variables; }

public IIS(IISConstraint[] constraints, IISVariable[] variables) {
    this.constraints = constraints;
    this.variables = variables;
}

/// <summary>
/// Supports var (cons, vars) = iis; the arrays handed out are the stored references, so changing
/// their elements changes this IIS.
/// </summary>
public void Deconstruct(out IISConstraint[] constraints, out IISVariable[] variables) {
    variables = this.Variables;
    constraints = this.Constraints;
}


} // end of sealed class IIS

public sealed class IISConstraint {
private IIndex constraint;
public IIndex Constraint { get => constraint; }
/// <summary>
/// Nullable, so an entry may carry no row type; null passes through the constructor and Deconstruct
/// unchanged.
/// </summary>
private RowType ?direction;
public RowType? Direction { get => direction; }
private double dual;
public double Dual { get => dual; }
private IIS.Isolation isolation;
public IIS.Isolation Isolation { get => isolation; }

public IISConstraint(IIndex constraint, RowType ?direction, double dual, IIS.Isolation isolation) {
    this.constraint = constraint;
    this.direction = direction;
    this.dual = dual;
    this.isolation = isolation;
}

public void Deconstruct(out IIndex constraint, out RowType ?direction, out double dual, out IIS.Isolation isolation) {
    constraint = this.Constraint;
    direction = this.Direction;
    dual = this.Dual;
    isolation = this.Isolation;
}

} // end of sealed class IISConstraint

public sealed class IISVariable {
private IISVariable.InfeasibleDomain domain;
public IISVariable.InfeasibleDomain Domain { get => domain; }
private Variable variable;
public Variable Variable { get => variable; }
private double dj;
public double Dj { get => dj; }
private IIS.Isolation isolation;
public IIS.Isolation Isolation { get => isolation; }
public enum InfeasibleDomain {
    UpperBound
  , LowerBound
  , Fixing
  , Binary
  , Integral
  , PartialInteger
  , SemiContinuous
  , SemiInteger
}

public IISVariable(IISVariable.InfeasibleDomain domain, Variable variable, double dj, IIS.Isolation isolation) {
    this.domain = domain;
    this.variable = variable;
    this.dj = dj;
    this.isolation = isolation;
}

/// <summary>
/// Outputs follow the constructor's parameter order, so tuple-style unpacking lines up with the
/// construction arguments.
/// </summary>
public void Deconstruct(out IISVariable.InfeasibleDomain domain, out Variable variable, out double dj, out IIS.Isolation isolation) {
    domain = this.Domain;
    variable = this.Variable;
    dj = this.Dj;
    isolation = this.Isolation;
}

} // end of sealed class IISVariable
} // end of namespace Optimizer.Objects
