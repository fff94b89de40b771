/*
 * Describes an indexed object with a name, a shiftable index, a per-problem index, an owning
 * problem, a long serial and a deleted mark.
 */
namespace Optimizer.Objects
{
    public interface IIndex
    {
        string GetName();
        int GetIndex();
        void UpdateIndex(int delta);
        int GetIndexForProb(XpressProblem xprob);
        XpressProblem GetProblem();
        long GetSerial();
        void MarkDeleted();
    }
}
