namespace Optimizer {
    /// <summary>
    /// The basis status of a row or column.
    /// </summary>
    public enum BasisStatus
    {
        /// <summary>
        /// The status indicates that the constraint is at its lower bound
        /// </summary>
        NonbasicLower = 0,

        /// <summary>
        /// The status of the contraint is Basic, and can fall in the interior of it's range.
        /// </summary>
        Basic = 1,

        /// <summary>
        /// The status indicates that the constraint is at its upper bound
        /// </summary>
        NonbasicUpper = 2,
        
        /// <summary>
        /// The status indicates that the row or column is nonbasic but not at one of its bounds.
        /// </summary>
        Superbasic = 3, 
    }
}
