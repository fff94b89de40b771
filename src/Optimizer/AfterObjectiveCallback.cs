using Optimizer.Maps;

namespace Optimizer {
    /// <summary>
    /// The Callback invoked after an objective has loaded.
    /// </summary>
    /// <param name="cbprob">The <seealso cref="XPRSprob"/> instance that the objective was loaded into</param>
    /// <param name="cbdata">The data that was given during the callback's registration</param>
    public delegate void AfterObjectiveCallback(XPRSprob cbprob, object cbdata);
}
