namespace Optimizer.Objects {
/// <summary>
/// Describes an indicator constraint that can be added to the problem.
/// </summary>
/// <remarks>
/// Indicator constraints are added by first adding the implied linear constraint
/// and then using <code>XPRSprob.SetIndicators</code> to
/// mark the new row as an indicator constraint.
/// </remarks>
public sealed class IndicatorDescription : ConstraintDefinition<Inequality> {

private Variable indicatorVariable;
private bool indicatorValue;
private Inequality.Definition implied;

/// <summary>
/// The name lives in the implied definition, and GetName and SetName forward to it.
/// </summary>
public IndicatorDescription(Variable indicatorVariable, bool indicatorValue, Inequality.Definition implied) : base(implied.GetName())
{
    this.indicatorVariable = indicatorVariable;
    this.indicatorValue = indicatorValue;
    this.implied = implied;
}

protected override void CreateInternal(XPRSprob.ConstraintCreator creator) {
    this.implied.Create(creator);
    creator.Commit(); // This makes sure that the index of the indicator row and its name are registered.

    // The implied row was just committed, so it is the last row: with 10 rows it has index 9.
    int row = creator.GetRowCount()-1;
    // true is passed as 1 and false as -1. The indicator variable's index is resolved against the
    // creator's problem.
    creator.prob.SetIndicators(1, new int[1]{row}, new int[1]{indicatorVariable.GetIndexForProb((XpressProblem)creator.prob)}, new int[1]{indicatorValue ? 1 : -1});
}

public override string GetName()
{
    return this.implied.GetName();
}

public IndicatorDescription SetName(string newName)
{
    this.implied.SetName(newName);
    return this;
}

internal override IndexHandler<Inequality> GetIndexHandler(XpressProblem prob) {
    // Indicator constraints are ordinary rows, so the row handler manages them.
    return prob.rowHandler;
}
} // final class IndicatorDescription

public sealed class IndicatorObjects {
private Variable indicatorVariable;
public Variable IndicatorVariable { get => indicatorVariable; }
private bool indicatorValue;
public bool IndicatorValue { get => indicatorValue; }
private Inequality row;
public Inequality Row { get => row; }

public IndicatorObjects(Variable indicatorVariable, bool indicatorValue, Inequality row) {
    this.indicatorVariable = indicatorVariable;
    this.indicatorValue = indicatorValue;
    this.row = row;
}

public void Deconstruct(out Variable indicatorVariable, out bool indicatorValue, out Inequality row) {
    indicatorVariable = this.IndicatorVariable;
    indicatorValue = this.IndicatorValue;
    row = this.Row;
}

} // end of sealed class IndicatorObjects
} // end of namespace Optimizer.Objects
