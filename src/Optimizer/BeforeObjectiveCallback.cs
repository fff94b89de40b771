namespace Optimizer {
    /// <summary>
    /// The Callback invoked before an objective is loaded.
    /// </summary>
    /// <param name="cbprob">The <seealso cref="XPRSprob"/> instance that the objective will be loaded into</param>
    /// <param name="cbdata">The data that was given during the callback's registration</param>
    public delegate void BeforeObjectiveCallback(XPRSprob cbprob, object cbdata);
}
