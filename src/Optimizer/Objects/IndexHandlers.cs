/*
 * Binds the generic IndexHandler to four kinds of indexed problem objects: variables,
 * inequalities, general constraints and PWL objects. Each handler passes an XPRSattribute id to
 * the base, builds its wrapper from a problem, a serial and an index, and deletes through the
 * matching DelCols, DelRows, DelGenCons or DelPwlCons call. It also fills a typed array for an
 * index range with the base's FillObjects. The four handlers differ only in the attribute, the
 * wrapper type and the delete call.
 */
namespace Optimizer.Objects {

/// <summary>
/// Variables are treated as columns: the Cols attribute goes to the base and deletion goes through
/// DelCols.
/// </summary>
internal sealed class VariableHandler : IndexHandler<Variable> {
    public VariableHandler() : base((int)XPRSattribute.Cols) {}

    protected override Variable MakeInstance(XpressProblem prob, long serial, int index)
    {
        // The wrapper carries the serial as well as the index, so an index alone does not identify
        // the object.
        return new Variable(prob, serial, index);
    }

    protected override void DelIndices(XpressProblem prob, int count, int[] indices)
    {
        prob.DelCols(count, indices);
    }

    internal override Variable[] ObjectsForIndices(XpressProblem prob, int first, int last)
    {
        // The range is inclusive. For example, first 2 and last 4 give an array of 3, and last
        // equal to first minus 1 gives an empty array. FillObjects then fills the array from the
        // problem.
        var a = new Variable[last - first + 1];
        FillObjects(prob, first, last, a);
        return a;
    }
}

/// <summary>
/// Inequalities are handled as rows, using the Rows attribute and DelRows.
/// </summary>
internal sealed class InequalityHandler : IndexHandler<Inequality> {
    public InequalityHandler() : base((int)XPRSattribute.Rows) {}

    protected override Inequality MakeInstance(XpressProblem prob, long serial, int index)
    {
        return new Inequality(prob, serial, index);
    }

    protected override void DelIndices(XpressProblem prob, int count, int[] indices)
    {
        prob.DelRows(count, indices);
    }

    internal override Inequality[] ObjectsForIndices(XpressProblem prob, int first, int last)
    {
        // Same inclusive range as for variables: the length is last minus first plus one.
        var a = new Inequality[last - first + 1];
        FillObjects(prob, first, last, a);
        return a;
    }
}

/// <summary>
/// General constraints use the GenCons attribute and DelGenCons.
/// </summary>
internal sealed class GeneralConstraintHandler : IndexHandler<GeneralConstraint> {
    public GeneralConstraintHandler() : base((int)XPRSattribute.GenCons) {}

    protected override GeneralConstraint MakeInstance(XpressProblem prob, long serial, int index)
    {
        return new GeneralConstraint(prob, serial, index);
    }

    protected override void DelIndices(XpressProblem prob, int count, int[] indices)
    {
        prob.DelGenCons(count, indices);
    }

    internal override GeneralConstraint[] ObjectsForIndices(XpressProblem prob, int first, int last)
    {
        var a = new GeneralConstraint[last - first + 1];
        FillObjects(prob, first, last, a);
        return a;
    }
}

/// <summary>
/// PWL objects use the PwlCons attribute and DelPwlCons.
/// </summary>
internal sealed class PWLHandler : IndexHandler<PWL> {
    public PWLHandler() : base((int)XPRSattribute.PwlCons) {}

    protected override PWL MakeInstance(XpressProblem prob, long serial, int index)
    {
        return new PWL(prob, serial, index);
    }

    protected override void DelIndices(XpressProblem prob, int count, int[] indices)
    {
        prob.DelPwlCons(count, indices);
    }

    internal override PWL[] ObjectsForIndices(XpressProblem prob, int first, int last)
    {
        // Inclusive range again, so first equal to last yields one PWL.
        var a = new PWL[last - first + 1];
        FillObjects(prob, first, last, a);
        return a;
    }
}

/// <summary>
/// Placeholder: there is no SOS object type yet.
/// </summary>
internal sealed class SOSHandler {
}

} // namespace Optimizer.Objects
