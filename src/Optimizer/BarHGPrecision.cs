namespace Optimizer {

    /// <summary>
    /// Indicates the precision to use for the Hybrid Gradient Method.
    /// </summary>
    public enum BarHGPrecision
    {
        /// <summary>
        /// Xpress will choose the best precision to use.
        /// </summary>
        Automatic = -1,

        /// <summary>
        /// Uses IEEE 32bit precision values
        /// </summary>
        Single = 0,

        /// <summary>
        /// Uses IEEE 64bit precision values
        /// </summary>
        Double = 1
    }
}
