namespace Optimizer {

    /// <summary>
    /// Allows Reoptimization
    /// </summary>
    public enum AllowCompute
    {
        /// <summary>
        /// Always allow Reoptimization
        /// </summary>
        Always = 1,

        /// <summary>
        /// Never allow Reoptimization
        /// </summary>
        Never = 0,

        /// <summary>
        /// The default way Reoptimization happens depending on which control is incremental.
        /// </summary>
        Default = -1
    }
}
