using System;

namespace Optimizer {
    /// <summary>
    /// Bit flags used by the hybrid gradient method to indicate which options should be used.
    /// The flags are combined using a bitwise OR operation.
    /// </summary>
    [Flags]
    public enum BARHGOps
    {
        /// <summary>
        /// Asymptotic average recover
        /// </summary>
        AsymAvg = 1 << 0,

        /// <summary>
        /// Starting point is L1-Norm
        /// </summary>
        StartL1 = 1 << 1,

        /// <summary>
        /// Starting Point is L2 Norm
        /// </summary>
        StartL2 = 1 << 2,

        /// <summary>
        /// Starting point is LInfinity Norm
        /// </summary>
        StartLInf = 1 << 3,

        /// <summary>
        /// Restarts are L2 Norm
        /// </summary>
        RestartL2 = 1 << 4,

        /// <summary>
        /// Omega Contracts on Restart
        /// </summary>
        OmegaContract = 1 << 5,

        /// <summary>
        /// Omega is infinite
        /// </summary>
        OmegaInf = 1 << 6,

        /// <summary>
        /// The objective has be scaled to have the same norm as the rhs
        /// </summary>
        MaxObjScale = 1 << 7,

        /// <summary>
        /// Don't scale the objective.
        /// </summary>
        NoObjScale = 1 << 8,

        /// <summary>
        /// Each flag occupies its own bit, so flags combine with bitwise OR without overlapping.
        /// This one is bit 9, value 512.
        /// </summary>
        HPDHG = 1 << 9,

        /// <summary>
        /// Bit 10, value 1024. For example, HBASE | AsymAvg gives 1025.
        /// </summary>
        HBASE = 1 << 10,

        /// <summary>
        /// Asymptotic Recovery Omega is 1
        /// </summary>
        UnweightedAverage = 1 << 11,

        /// <summary>
        /// Unscaled restart
        /// </summary>
        RestartNoscale = 1 << 12,

        /// <summary>
        /// Omega Contract on restart
        /// </summary>
        RestartOmega = 1 << 13,
    }
}
