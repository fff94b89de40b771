using System;

namespace Optimizer
{
    /// <summary><para>comparison operator</para></summary>
    public enum RowType : byte
    {
        /// <summary><para>Row of type L</para></summary>
        LEQ = (byte)'L',
        /// <summary><para>Row of type E</para></summary>
        EQ = (byte)'E',
        /// <summary><para>Row of type G</para></summary>
        GEQ = (byte)'G',
        /// <summary><para>Row of type R</para></summary>
        Range = (byte)'R',
        /// <summary><para>Row of type N</para></summary>
        N = (byte)'N',
        /// <summary><para>Same as LEQ</para></summary>
        Leq = LEQ,
        /// <summary><para>Same as EQ</para></summary>
        Eq = EQ,
        /// <summary><para>Same as GEQ</para></summary>
        Geq = GEQ
    }
    /// <summary><para>Use this value to enable flags for XPRSobject::addRow.</para></summary>
    public enum RowFlag
    {
        /// <summary><para>Add mark row as a quadratic row</para></summary>
        Quadratic = 0x1,
        /// <summary><para>Mark row as a delayed row</para></summary>
        Delayed = 0x2,
        /// <summary><para>Mark row as a globalcut</para></summary>
        ModelCut = 0x4,
        /// <summary><para>Mark row as a indicator</para></summary>
        Indicator = 0x8,
        /// <summary><para>Mark row as a nonlinear row</para></summary>
        Nonlinear = 0x10
    }
    /// <summary><para>Type of a special ordered set</para></summary>
    public enum SetType : byte
    {
        /// <summary><para>Special ordered set of type 1</para></summary>
        SOS1 = (byte)'1',
        /// <summary><para>Special ordered set of type 2</para></summary>
        SOS2 = (byte)'2'
    }
    /// <summary>
    /// Each SLP callback gets the problem and the user data object and returns an int to the
    /// caller. They are public and return int, unlike the internal Tree* and thread delegates
    /// below, which return void.
    /// </summary>
    public delegate int SlpConstructCallback(XPRSprob cbprob, Object cbdata);
    /// <summary>
    /// p_value is an out parameter, so every return path of an implementation must assign it or the
    /// method does not compile. lb and ub come in by value, so changing them inside the callback
    /// has no effect on the caller.
    /// </summary>
    public delegate int SlpDrColCallback(XPRSprob cbprob, Object data, int col, int detcol, double detval, out double p_value, double lb, double ub);
    /// <summary>
    /// IterStart, IterEnd, CascadeStart and CascadeEnd have identical signatures but are distinct
    /// delegate types. A method group converts to any of them, but an instance of one cannot be
    /// assigned to another without wrapping it.
    /// </summary>
    public delegate int SlpIterStartCallback(XPRSprob cbprob, Object cbdata);
    public delegate int SlpIterEndCallback(XPRSprob cbprob, Object cbdata);
    public delegate int SlpCascadeStartCallback(XPRSprob cbprob, Object cbdata);
    /// <summary>
    /// ifrepeat is passed by ref: the callback sees the caller's current value, and whatever it
    /// assigns is what the caller reads after return.
    /// </summary>
    public delegate int SlpPreUpdateLinearizationCallback(XPRSprob cbprob, Object cbdata, ref int ifrepeat);
    public delegate int SlpCascadeEndCallback(XPRSprob cbprob, Object cbdata);
    /// <summary>
    /// col is a plain int with no range enforced by the delegate. IterVar, CascadeVar and
    /// CascadeVarFail share this signature but still do not convert into each other.
    /// </summary>
    public delegate int SlpIterVarCallback(XPRSprob cbprob, Object cbdata, int col);
    public delegate int SlpCascadeVarCallback(XPRSprob cbprob, Object cbdata, int col);
    public delegate int SlpCascadeVarFailCallback(XPRSprob cbprob, Object cbdata, int col);
    public delegate int SlpIntSolCallback(XPRSprob cbprob, Object cbdata);
    /// <summary><para>The event occurred in a thread created by the library, not the main thread</para></summary>
    /// <seealso cref="XPRSobject.addThreadEventCallback"/>
    internal delegate void ThreadEventCallback(XPRSglobalenv globenv, object vContext, XPRSobject thread_owner, bool isThreadStart);
    /// <summary><para>The event has terminated the restart and will proceed</para></summary>
    /// <seealso cref="XPRSprob.addRestartCallback"/>
    internal delegate void TreeRestartCallback(XPRSprob cbprob, object vContext);
    /// <summary><para>The event occurs when all the selected memory saving actions are completed and the solve is going to continue</para></summary>
    /// <seealso cref="XPRSprob.addSavedMemoryCallback"/>
    internal delegate void TreeSavedMemoryCallback(XPRSprob cbprob, object vContext);
    /// <summary><para>The event occurs when an out-of-memory situation was detected and memory handling is about to start</para></summary>
    /// <seealso cref="XPRSprob.addSavingMemoryCallback"/>
    internal delegate void TreeSavingMemoryCallback(XPRSprob cbprob, object vContext);
    /// <summary><para>The event occurs when parallelization has been started before processing the first node.</para></summary>
    /// <seealso cref="XPRSprob.addTreeStartCallback"/>
    internal delegate void TreeStartCallback(XPRSprob cbprob, object vContext, int num_tree_threads);
    /// <summary><para>A user provided function for user solution tests</para></summary> 
    /// <param name="cbprob">Current problem</param> 
    /// <param name="cbdata">Additional user-provided data</param> 
    /// <param name="bndidx">Up/down passing depending of 0 -1 (all rolled back).</param> 
    /// <returns>Set to 1 to indicate solution is not optimal and may be improvable by branching</returns> 
    public delegate int StrongBranchSolveCallback(XPRSprob cbprob, Object cbdata, int bndidx);
    /// <summary><para>A user-provided function to handle user solution files</para></summary> 
    /// <param name="cbprob">Current problem</param> 
    /// <param name="cbdata">Additional user-provided data</param> 
    /// <param name="solname">Name of the solution</param> 
    /// <param name="status">Status of the load for this solution: 1 = feasible, 3 = rounding infeasible</param> 
    public delegate void UserSolNotifyCallback(XPRSprob cbprob, Object cbdata, String solname, int status);
    /// <summary><para>Scaling options. The values can be or'd together.</para></summary>
    [Flags]
    public enum Scaling
    {
        /// <summary><para>Turns on row scaling.</para></summary>
        RowScaling = 0x1,
        /// <summary><para>Turns on column scaling.</para></summary>
        ColumnScaling = 0x2,
        /// <summary><para>Additional round of row scaling.</para></summary>
        RowScalingAgain = 0x4,
        /// <summary><para>LMX-style scaling: Divide by maximum element magnitude.</para></summary>
        Maximum = 0x8,
        /// <summary><para>Curtis Reid scaling.</para></summary>
        CurtisReid = 0x10,
        /// <summary><para>When scaling by maximum element or Curtis Reid, use the maximum element magnitude instead of the geometric mean.</para></summary>
        ByMaxElemNotGeoMean = 0x20,
        /// <summary><para>Extra preliminary scaling based on the size of columns with very large coefficients.</para></summary>
        BigMScaling = 0x40,
        /// <summary><para>Scaling of the LP rows thus that the maximal element in the LP objective function is at most 1.</para></summary>
        SimplexObjectiveScaling = 0x80,
        /// <summary><para>Remove the quadratic row part when computing/applying the scale factor of the corresponding row.</para></summary>
        IgnoreQuadraticRowPart = 0x100,
        /// <summary><para>Scaling is done before presolve, this is separate to the postsolve scaling.</para></summary>
        ScaleBeforePresolve = 0x200,
        /// <summary><para>Prevent scaling up of rows.</para></summary>
        NoScalingRowsUp = 0x400,
        /// <summary><para>Prevent scaling down of columns.</para></summary>
        NoScalingColumnsDown = 0x800,
        /// <summary><para>Scales the objective vector to facilitate the algorithms.</para></summary>
        ObjectiveScaling = 0x1000,
        /// <summary><para>Scales the right hand side to facilitate the algorithms.</para></summary>
        RhsScaling = 0x2000,
        /// <summary><para>Row/column scale factors that are based on the objective function row are limited to at most 10.</para></summary>
        NoAggressiveQScaling = 0x4000,
        /// <summary><para>Adjust the logical unit matrix to the correct scale factor.</para></summary>
        SlackScaling = 0x8000,
        /// <summary><para>Ruiz scaling algorithm</para></summary>
        Ruiz = 0x10000,
        /// <summary><para>Doglegs maintained by barrier algorithm are more numerically stable</para></summary>
        DogLeg = 0x20000,
        /// <summary><para>Scaling data is collected to aid with trade-offs scaled versus unscaled solutions</para></summary>
        BeforeAfterPresolve = 0x40000,
    };
    /// <summary>
    /// Values are explicit, so a reorder never changes what an integer cast to this type means.
    /// default(SolveStatus) is Unstarted because Unstarted is 0.
    /// </summary>
    public enum SolveStatus
    {
        /// <summary><para>Has not been started or has just been reset</para></summary>
        Unstarted = 0,
        /// <summary><para> Has been stopped before finishing</para></summary>
        Stopped = 1,
        /// <summary><para> Has shut down with errors</para></summary>
        Failed = 2,
        /// <summary><para> Has completed running</para></summary>
        Completed = 3,
    }
    /// <summary>
    /// default(SolStatus) is NotFound because it is 0. Values 0 to 2 carry the same names as
    /// SolAvailable, but only this enum has Infeasible and Unbounded, so converting from SolStatus
    /// to SolAvailable is only meaningful for 0 to 2.
    /// </summary>
    public enum SolStatus
    {
        /// <summary><para>Problem solution status is unknown or cannot be represented as an integer</para></summary>
        NotFound = 0,
        /// <summary><para>An optimal solution has been found</para></summary>
        Optimal = 1,
        /// <summary><para>A feasible but not necessarily optimal solution has been found</para></summary>
        Feasible = 2,
        /// <summary><para>The problem has been proven infeasible</para></summary>
        Infeasible = 3,
        /// <summary><para>The problem has been proven unbounded</para></summary>
        Unbounded = 4,
    }
    /// <summary><para>Is there a solution available?</para></summary>
    public enum SolAvailable
    {
        /// <summary><para>No solution available</para></summary>
        NotFound = 0,
        /// <summary><para>Optimal solution is available</para></summary>
        Optimal = 1,
        /// <summary><para>Feasible (not optimal) solution is available</para></summary>
        Feasible = 2,
    }
    /// <summary><para>Reason why the algorithm stopped</para></summary>
    public enum StopType
    {
        /// <summary><para>Task is not stopped.</para></summary>
        None = 0,
        /// <summary><para>The LP has stopped on time limit </para></summary>
        TimeLimit = 1,
        /// <summary><para>The LP has stopped on control C.</para></summary>
        CtrlC = 2,
        /// <summary><para>Stopped on number of nodes</para></summary>
        NodeLimit = 3,
        /// <summary><para>Stopped on number of iterations</para></summary>
        IterLimit = 4,
        /// <summary><para>Stopped on reaching equal to or better than gap</para></summary>
        MIPGap = 5,
        /// <summary><para>Stopped on number of solutions </para></summary>
        SolLimit = 6,
        /// <summary><para>Stopped on error</para></summary>
        GenericError = 7,
        /// <summary><para>Memory error.</para></summary>
        MemoryError = 8,
        /// <summary><para>User interruption</para></summary>
        User = 9,
        /// <summary><para>Has been completed.</para></summary>
        SolveComplete = 10,
        /// <summary><para>License error.</para></summary>
        LicenseLost = 11,
        /// <summary><para>Numerical error.</para></summary>
        NumericalError = 13,
        /// <summary><para>Stopped on work limit.</para></summary>
        WorkLimit = 14,
        /// <summary><para>Stopped on reaching objective value cut-off during the global search.</para></summary>
        NextObjective = 15,
        /// <summary><para>Stopped during the MIP/LP stage of a MIP problem.</para></summary>
        MIPStage = 16,
    }
    /// <summary>
    /// Automatic is -1, so default(TunerMethod) is LpQuick (0), not Automatic. An unset field of
    /// this type silently means LpQuick.
    /// </summary>
    public enum TunerMethod
    {
        /// Automatic (default) for every problem type
        Automatic = -1,      
        /// Try to find a good setting for a given LP problem type
        LpQuick =  0,      
        /// Try to find a good setting for a given MIP problem type when good heuristic solutions are known and need to be proven optimal
        MipQuick =  1,      
        /// Try to find a good setting for a given MIP problem type
        MipComprehensive =  2,      
        /// Try to find a good setting for a given MIP problem type when a few iterations of a branch and bound tree will be required
        MipRootFocus  =  3,      
        /// Try to find a good setting for a given MIP problem type when not many iterations are required
        MipTreeFocus  =  4,      
        /// Try to keep the primal and dual integral as low as possible
        MipSimple     =  5 ,       
        /// Try to find a good configuration for SLP problems
        SlpQuick   =  6,    
        /// Try to find a good configuration for MISLP problems
        MiSlpQuick      =  7,      
        /// Try to find a good configuration for a hard-to-solve SLP/MISLP problem at the expense of computational effort
        MipHeuristics   =  8,      
        /// Try to find a good configuration for global problems
        GlobalQuick    =  9,      
        /// Try to find a good configuration for LPs where numerical challenges arise
        LpNumerics =  10
    }        
    /// <summary>
    /// The member notes here use // rather than ///, so they do not appear in generated XML docs.
    /// default(TunerMode) is Off (0), not Automatic (-1).
    /// </summary>
    public enum TunerMode
    {
        // Decide whether to use tuner work files (default)
        Automatic  =  -1,  
        // Do not use tuner work files
        Off  =  0,  
        // Use tuner work files
        On  =  1  
    }        
    /// <summary>
    /// Members are distinct powers of two (1, 2, 4, 8), so they can be combined with |; Dual |
    /// Barrier gives 5. There is no [Flags] attribute, so a combined value prints as its number. No
    /// member is 0, so default(TunerRootAlg) is an unnamed value.
    /// </summary>
    public enum TunerRootAlg
    {
        // Restrict algorithmic changes at the LP root node
        Dual  =  1,
        /// <summary>
        /// Bit 2; a combined value can be tested with (value &amp; Primal) != 0.
        /// </summary>
        Primal  =  2,
        /// <summary>
        /// Bit 4; Barrier must stay a power of two, or combined values can no longer be split back
        /// into members.
        /// </summary>
        Barrier  =  4,
        /// <summary>
        /// Network is the highest bit in use; all four members together give 15.
        /// </summary>
        Network  =  8
    }        
    /// <summary>
    /// Automatic is -1, so default(TunerTarget) is TimeGap (0). The remaining values run without
    /// gaps from 0 to 10.
    /// </summary>
    public enum TunerTarget
    {
        // Optimize some weighted combination of primal integral and solution time
        Automatic  =  -1,
        // Minimize earlier, then faster for equal integrals
        TimeGap  =  0,            
        // Minimize earlier and stop, then faster for the same bound
        TimeBound  =  1,            
        // Minimize time, then maximize the objective in fixed time
        TimeObjval  =  2,            
        // Minimize integral
        Integral  =  3,            
        // Minimize solution time, then the objective function value for SLP problems
        SlpTime  =  4,            
        // Maximize the objective, then minimize solution time for SLP problems
        SlpObjval  =  5,            
        // Minimize the validation index, then maximize the objective value for SLP problems
        SlpValidation  =  6,
        // Minimize gap
        Gap  =  7,
        // Minimize bound
        Bound  =  8,
        // Maximize the objective
        Objval  =  9,
        // Minimize primal integral
        PrimalIntegral  =  10
    }        
    /// <summary>
    /// Unlike the other tuner enums there is no -1 Automatic member; default(TunerHistory) is
    /// Ignore.
    /// </summary>
    public enum TunerHistory
    {
        // Do not use or save tuner history
        Ignore  =  0,   
        // Use tuner history but do not save     
        Append  =  1,   
        // Use and save tuner history
        Reuse  =  2   
    }        
    /// <summary>
    /// No member is 0, so default(VariableSelection) is an unnamed value and Enum.IsDefined returns
    /// false for it. Code that reads an uninitialised field of this type gets neither Automatic nor
    /// any pseudo-cost rule.
    /// </summary>
    public enum VariableSelection
    {                                                                           
        /// Reset to default.
        Automatic = -1,
        /// Minimum of up/down pseudo costs
        MinimumUpDownPseudoCosts = 1,
        /// Sum of up/down pseudo costs
        SumupDownPseudoCosts = 2,
        /// Maximum of up/down pseudo costs, plus twice the minimum of up/down pseudo costs
        MaximumUpDownPseudoCostsPlusTwiceMinimum = 3,
        /// Maximum of up/down pseudo costs
        MaximumUpDownPseudoCosts = 4,
        /// Down pseudo cost
        DownPseudoCost = 5,
        /// Up pseudo cost
        UpPseudoCost = 6,
        /// Weighted combination of up/down pseudo costs
        WeightedCombinationUpDownPseudoCost = 7,
        /// Product of up/down pseudo costs
        ProductUpDownPseudoCost = 8,
    }
    /// <summary><para>Attributes that can be queried on problems and the global environment.</para></summary>
    /// <seealso cref="XPRSobject.getIntAttrib"/>
    /// <seealso cref="XPRSobject.getDblAttrib"/>
    /// <seealso cref="XPRSobject.getStrAttrib"/>
    public enum XPRSattribute
    {
        /// <summary><para>Number of rows.</para></summary>
        Rows = 1001,
        /// <summary><para>Number of sets.</para></summary>
        Sets = 1004,
        /// <summary><para>Number of the indices of all sets</para></summary>
        SetMembers = 1005,
        /// <summary><para>Number of elements (nonzeroes) in the constraint matrix.</para></summary>
        Elems = 1006,
        /// <summary><para>Infeasibility sum after solving LP.</para></summary>
        PrimalInfeas = 1007,
        /// <summary><para>Dual infeasibility sum after solving LP</para></summary>
        DualInfeas = 1008,
        /// <summary><para>Simplex iterations.</para></summary>
        SimplexIter = 1009,
        /// <summary><para>Status of LP after current solve (::XPRS_LP enum).</para></summary>
        LPStatus = 1010,
        /// <summary><para>Status of MIP search after current solve (::XPRS_MIP enum).</para></summary>
        MIPStatus = 1011,
        /// <summary><para>Number of cuts in the tree (current value if called in the cut manager callbacks).</para></summary>
        Cuts = 1012,
        /// <summary><para>Number of nodes in tree.</para></summary>
        Nodes = 1013,
        /// <summary><para>Depth of current node.</para></summary>
        NodeDepth = 1014,
        /// <summary><para>Number of unprocessed nodes in the tree.</para></summary>
        ActiveNodes = 1015,
        /// <summary><para>Node where last integer solution was found.</para></summary>
        MIPSolNode = 1016,
        /// <summary><para>Number of integer solutions.</para></summary>
        MIPSols = 1017,
        /// <summary><para>Number of columns.</para></summary>
        Cols = 1018,
        /// <summary><para>Spare rows in matrix.</para></summary>
        SpareRows = 1019,
        /// <summary><para>Spare columns in matrix.</para></summary>
        SpareCols = 1020,
        /// <summary><para>Spare elements (nonzeroes) in matrix</para></summary>
        SpareElems = 1021,
        /// <summary><para>Spare entries in MIP directory.</para></summary>
        SpareMIPEnts = 1022,
        /// <summary><para>Result of last BASIC operation (API error code).</para></summary>
        ErrorCode = 1023,
        /// <summary><para>Number of integer infeasibilities.</para></summary>
        MIPInfeas = 1024,
        /// <summary><para>Current state of integration: Bit flag: 1 Integration in process, 2 LP has been presolved, 4 MIP has been presolved, 8 LP array 'rowmap' filled, 16 LP array 'colmap' filled, 32 Data after global setup reformulation, 64 Idle global, 128 MIP entity reduction information in place, 256 LP problem read in</para></summary>
        PresolveState = 1026,
        /// <summary><para>Number of the parent node of the one at which we are.</para></summary>
        ParentNode = 1027,
        /// <summary><para>Characters used in names array.</para></summary>
        NameLength = 1028,
        /// <summary><para>Number of nonzeroes in problem Q-matrix.</para></summary>
        QElems = 1030,
        /// <summary><para> Number of IIS identified during IIS process.</para></summary>
        NumIIS = 1031,
        /// <summary><para>Entries in MIP directory.</para></summary>
        MIPEnts = 1032,
        /// <summary><para>Variable used for branching on.</para></summary>
        BranchVar = 1036,
        /// <summary><para>Thread that found the MIP solution</para></summary>
        MIPThreadID = 1037,
        /// <summary><para>Algorithm used in last optimization.</para></summary>
        Algorithm = 1049,
        /// <summary><para>Number of iterations spent in crossover.</para></summary>
        CrossoverIter = 1051,
        /// <summary><para>Status of solution after current solve (::XPRS_SOLSTATUS enum).</para></summary>
        SolStatus = 1053,
        /// <summary><para> Number of inner rounds of cut generation at most recent node. Reset at each node, accumulated after solving each node</para></summary>
        CutRounds = 1121,
        /// <summary><para>Number of rows in the original matrix</para></summary>
        OriginalRows = 1124,
        /// <summary><para>Number of calls made to the optnode callback</para></summary>
        CallbackCount_OptNode = 1136,
        /// <summary><para>Total amount of memory used. This includes internal memory as well as memory that has been allocated by the OS for the process but cannot yet be used by the existing data structures inside the library.</para></summary>
        SystemMemory = 1148,
        /// <summary><para>Number of nonzero matrix elements in the quadratic part of the quadratic and/or conic constraints in the problem as first loaded</para></summary>
        OriginalQElems = 1157,
        /// <summary><para>Maximum length of column/row names</para></summary>
        MaxProbNameLength = 1158,
        /// <summary><para>Status of the last run</para></summary>
        StopStatus = 1179,
        /// <summary><para>Number of MIP entities in the problem as first loaded (discrete variables in the case of implicit problems)</para></summary>
        OriginalMIPEnts = 1191,
        /// <summary><para>Number of SOS in the problem as first loaded</para></summary>
        OriginalSets = 1194,
        /// <summary><para>Number of columns in the set members in the problem as first loaded</para></summary>
        OriginalSetMembers = 1195,
        /// <summary><para>Number of sets in the matrix which can still be expanded</para></summary>
        SpareSets = 1203,
        /// <summary><para>Number of elements that can still be added to existing SOS</para></summary>
        SpareSetElems = 1204,
        /// <summary><para>The number of nodes where a timelimit check happened</para></summary>
        ChecksOnMaxTime = 1208,
        /// <summary><para>The number of nodes where a time limit check happened after a new cut round started</para></summary>
        ChecksOnMaxCutTime = 1209,
        /// <summary><para>Number of columns in the problem as first loaded</para></summary>
        OriginalCols = 1214,
        /// <summary><para>Number of quadratic elements in conic and quadratic constraints</para></summary>
        QCElems = 1232,
        /// <summary><para>Number of rows with a quadratic component</para></summary>
        QConstraints = 1234,
        /// <summary><para>Number of conic and quadratic nonzero elements in the problem as first loaded</para></summary>
        OriginalQCElems = 1237,
        /// <summary><para>Number of quadratic rows in the problem as first loaded</para></summary>
        OriginalQConstraints = 1239,
        /// <summary><para>Tree memory allocation high water mark</para></summary>
        PeakTotalTreeMemoryUsage = 1240,
        /// <summary><para>Current node number</para></summary>
        CurrentNode = 1248,
        /// <summary>
        /// Ids in this enum are not contiguous; 1249 and 1250 are not members. Every new member
        /// therefore needs its own explicit value, never an implied one.
        /// </summary>
        TreeMemoryUsage = 1251,
        /// <summary><para>Current size of tree file</para></summary>
        TreeFileSize = 1252,
        /// <summary>
        /// Ends the run 1251, 1252, 1253 shared with TreeMemoryUsage and TreeFileSize.
        /// </summary>
        TreeFileUsage = 1253,
        /// <summary><para>Number of linear indicator constraints in the problem</para></summary>
        Indicators = 1254,
        /// <summary><para>Number of indicator constraints in the original problem</para></summary>
        OriginalIndicators = 1255,
        /// <summary><para>Number of CPU cores per CPU detected</para></summary>
        CoresPerCPUDetected = 1258,
        /// <summary><para>Number of CPUs detected</para></summary>
        CPUsDetected = 1259,
        /// <summary><para>Number of CPU cores detected</para></summary>
        CoresDetected = 1260,
        /// <summary><para>Number of physical cores detected</para></summary>
        PhysicalCoresDetected = 1261,
        /// <summary><para>Number of physical cores detected per CPU</para></summary>
        PhysicalCoresPerCPUDetected = 1262,
        /// <summary><para>Optimization method applied in the last invocation</para></summary>
        OptimizeTypeUsed = 1268,
        /// <summary><para> Condition number of the basis matrix</para></summary>
        BarSing = 1281,
        /// <summary><para>Estimate of the relative numerical accuracy of the computed optimal basis solution</para></summary>
        BarSingR = 1282,
        /// <summary><para>Index of the current preprocessing operation</para></summary> 
        PresolveIndex = 1284,
        ///<summary>Current memory usage</summary>
        CurrentMemory = 1285,
        ///<summary>High water mark of memory usage</summary>
        PeakMemory = 1286,
        /// <summary><para>Number of cones</para></summary>
        Cones = 1307,
        /// <summary><para>Number of non-zero elements in all cones</para></summary>
        ConeElems = 1308,
        /// <summary><para>Current size of the tree + LP memory footprint</para></summary>
        TotalMemory = 1322,
        /// <summary><para>Amount of memory available</para></summary>
        AvailableMemory = 1324,
        /// <summary><para>Total number of Piece-wise Linear constraints</para></summary>
        PwlCons = 1325,
        /// <summary><para>Total number of pairs x,y in the PWL constraints</para></summary>
        PwlPoints = 1326,
        /// <summary><para>Total number of general constraints</para></summary>
        GenCons = 1327,
        /// <summary><para>Total number of columns in the general constraints</para></summary>
        GenConCols = 1328,
        /// <summary><para>Total number of values associated to all general constraints (columns and constants)</para></summary>
        GenConVals = 1329,
        /// <summary><para>Total number of restarts from the tree so far</para></summary>
        TreeRestarts = 1335,
        /// <summary><para>Total number of PWL constraints in the problem before presolve.</para></summary>
        OriginalPwls = 1336,
        /// <summary><para>Total number of pairs of x/y constraints defining the PWL constraints in the problem before presolve.</para></summary>
        OriginalPwlpoints = 1337,
        /// <summary><para>Total number of general constraints in the problem before presolve.</para></summary>
        OriginalGencons = 1338,
        /// <summary><para>Total number of columns in the general constraints in the problem before presolve.</para></summary>
        OriginalGenconCols = 1339,
        /// <summary><para>Total number of values associated to all general constraints (columns and constants) in the problem before presolve.</para></summary>
        OriginalGenconVals = 1340,
        /// <summary><para>Number of times the compute engine was called</para></summary>
        ComputeExecutions = 1356,
        /// <summary><para>RAM allocation limit detected from the host system</para></summary>
        MemoryLimitDetected = 1380,
        /// <summary><para>Total number of restarts within the whole optimization</para></summary>
        Restarts = 1381,
		/// <summary><para>Status of the solve (::XPRS_SOLVESTATUS enum)</para></summary>
        SolveStatus = 1394,
        /// <summary><para> Whether a global bounding box was applied for general Xpress-provided functions (1) or not (0</para></summary>
        GlobalBoundingboxApplied = 1396,
        /// <summary><para>Number of objectives (only available from the multi-objectives problem selection on)</para></summary>
        Objectives = 1397,
        /// <summary><para>Number of objectives solved so far in multi-objective optimization</para></summary>
        SolvedObjs = 1399,
        /// <summary><para>Number of objectives being solved for in multi-objective optimization</para></summary>
        ObjsToSolve = 1400,
        /// <summary><para>1 if the current integer node has feasible relaxation in the local solver</para></summary>
        GlobalNLPInfeas = 1403,
        /// <summary><para> Return status of the IIS solution ::XPRS_IIS_SOLSTATUS enum</para></summary>
        IISSolStatus = 1406,
        /// <summary><para> Number of rows in matrix, including slacks</para></summary>
        InputRows = 1408,
        /// <summary><para> Number of columns in matrix, including slacks</para></summary>
        InputCols = 1409,
        /// <summary><para>Timestamp when the last solution was obtained, measured in seconds since the start of the optimizer (this corresponds to <c>XPRS_TIME</c> if called in the solution callback).</para></summary>
        MIPSolTime = 1371,
        /// <summary><para>Real time (in seconds) since the start of the optimization. Lower bounded by <c>XPRS_SOLVETIME</c>.</para></summary>
        Time = 1122,
        /// <summary><para>Objective function value.</para></summary>
        LPObjVal = 2001,
        /// <summary><para>Feasibility sum after solving LP.</para></summary>
        SumPrimalInf = 2002,
        /// <summary><para>MIP objective function value.</para></summary>
        MIPObjVal = 2003,
        /// <summary><para>Cutoff used in the tree search (or best objective value if none).</para></summary>
        BestBound = 2004,
        /// <summary><para>Right hand side value used to shift problem by.</para></summary>
        ObjRHS = 2005,
        /// <summary><para>Objective function value of the best known integer solution.</para></summary>
        MIPBestObjVal = 2006,
        /// <summary><para>Whether to maximize or minimize. +1 - minimize, -1 - maximize.</para></summary>
        OBJSense = 2008,
        /// <summary><para>Value of the variable selected for branching.</para></summary>
        BranchValue = 2009,
        /// <summary><para>Shadow price of the strong branching constraint in the objective function.</para></summary>
        PenaltyValue = 2061,
        /// <summary><para>The MIP cutoff value.</para></summary>
        CurrMipCutOff = 2062,
        /// <summary><para> Condition number of basis matrix</para></summary>
        BarCondA = 2063,
        /// <summary><para> Condition number of the scaling matrix</para></summary>
        BarCondD = 2064,
        /// <summary><para>Maximum absolute primal infeasibility</para></summary>
        MaxAbsPrimalInfeas = 2073,
        /// <summary><para>Maximum relative primal infeasibility</para></summary>
        MaxRelPrimalInfeas = 2074,
        /// <summary><para>Maximum absolute dual infeasibility</para></summary>
        MaxAbsDualInfeas = 2075,
        /// <summary><para>Maximum relative dual infeasibility</para></summary>
        MaxRelDualInfeas = 2076,
        ///<summary>The estimated area under the curve for the primal bound values vs. the time.</summary>
        PrimalDualIntegral = 2079,
        /// <summary><para>Maximum primal integer infeasibility</para></summary>
        MaxMipInfeas = 2083,
        /// <summary><para>Attention level of the problem</para></summary>
        AttentionLevel = 2097,
        /// <summary><para>Maximum kappa value for ill-posed solutions</para></summary>
        MaxKappa = 2098,
        /// <summary><para>The estimated fraction of the tree that has been completed to solve the problem</para></summary>
        TreeCompletion = 2104,
        /// <summary><para>The predicted attention level of the problem (in multi-objective optimization)</para></summary>
        PredictedAttLevel = 2105,
        /// <summary><para>Objective/bound gap; primal/dual integral within the observed time frame</para></summary>
        ObservedPrimalIntegral = 2106,
        /// <summary><para>Scaling factor to use to apply to a primal/dual integral to benchmark against other primal/dual integrals</para></summary>
        CpiScaleFactor = 2117,
        /// <summary><para>Current value of the objective function</para></summary>
        ObjVal = 2118,
        /// <summary><para>A measure of the amount of work completed</para></summary>
        Work = 2120,
        /// <summary><para>Name of the matrix.</para></summary>
        MatrixName = 3001,
        /// <summary><para>Name of the bounds used.</para></summary>
        BoundName = 3002,
        /// <summary><para>Name of the objective row.</para></summary>
        ObjName = 3003,
        /// <summary><para>Name of the right hand side vector used.</para></summary>
        RHSName = 3004,
        /// <summary><para> Name of the range vector used.</para></summary>
        RangeName = 3005,
        /// <summary><para>Xpress version string</para></summary>
        XpressVersion = 3010,
        /// <summary><para>A unique instance id for the current XPRSprob object</para></summary>
        UUID = 3011,
        /// <summary><para>Primal objective function value found by barrier.</para></summary>
        BarPrimalObj = 4001,
        /// <summary><para>Dual objective function value found by barrier.</para></summary>
        BarDualObj = 4002,
        /// <summary><para>Primal infeasibility value found by barrier.</para></summary>
        BarPrimalInf = 4003,
        /// <summary><para>Dual infeasibility value found by barrier.</para></summary>
        BarDualInf = 4004,
        /// <summary><para> Primal-dual gap value found by barrier.</para></summary>
        BarCGap = 4005,
        /// <summary><para> Iterations used by barrier.</para></summary>
        BarIter = 5001,
        /// <summary><para>Number of entries in the A matrix.</para></summary>
        BarAASize = 5002,
        /// <summary><para> Number of entries in the L matrix.</para></summary>
        BarLSize = 5003,
        /// <summary><para>Number of dense columns in the A matrix.</para></summary>
        BarDenseCol = 5004,
        /// <summary><para>Number of iterations of crossover run after barrier.</para></summary>
        BarCrossover = 5005,
        /// <summary><para>Number of optimal solutions found (as well as user solutions).</para></summary>
        Msp_Solutions = 6208,
        /// <summary><para>Number of solutions in the pool that satisfy all integrality conditions and all of the problem constraints within feasibility tolerances.</para></summary>
        Msp_Prb_ValidSols = 6300,
        /// <summary><para>Number of solutions in the pool that satisfy all integrality conditions.</para></summary>
        Msp_Prb_FeasibleSols = 6301,
        /// <summary><para>Number of columns in the model</para></summary>
        Msp_Sol_Cols = 6400,
        /// <summary><para>Number of non-zeros in the solution.</para></summary>
        Msp_Sol_NonZeros = 6401,
        /// <summary><para>Is the solution is a user solution?</para></summary>
        Msp_Sol_IsUserSolution = 6404,
        /// <summary><para>Is the solution is a reprocessed user solution?</para></summary>
        Msp_Sol_IsReProcessedUserSolution = 6405,
        /// <summary><para>Bitfield of sys properties of solution.</para></summary>
        Msp_Sol_BitFieldsSys = 6407,
        /// <summary><para>Objective value of the MIP solution computed from the activity vector (includes Objrhs but not Objconstant).</para></summary>
        Msp_SolPrb_Obj = 6500,
        /// <summary><para>Number of primal infeasibilities.</para></summary>
        Msp_SolPrb_InfeasCount = 6501,
        /// <summary><para>Sum of primal infeasibilities. (Excluding violated integrality conditions.)</para></summary>
        Msp_SolPrb_InfSum_Primal = 6502,
        /// <summary><para>Number of primal infeasibilities. (Excluding violated integrality conditions.)</para></summary>
        Msp_SolPrb_InfCnt_Primal = 6503,
        /// <summary><para>Sum of primal infeasibilities caused by violated integrality conditions.</para></summary>
        Msp_SolPrb_InfSum_Mip = 6504,
        /// <summary><para>Number of primal infeasibilities caused by violated integrality conditions.</para></summary>
        Msp_SolPrb_InfCnt_Mip = 6505,
        /// <summary><para>Number of available mip solution (sequential).</para></summary>
        Mse_Solutions = 6600,
        /// <summary><para>MIPobject of mip solution run by Mse_solution routins.</para></summary>
        Mse_Metric_MipObject = 6604,
        /// <summary><para>Diversity of a solution.</para></summary>
        Mse_Metric_Diversity = 6605,
        /// <summary><para>ModObject of mip solution run by Mse_solution routins.</para></summary>
        Mse_Metric_ModObject = 6606,
        /// <summary><para>DiversitySum of solutions vs other solutions in the pool.</para></summary>
        Mse_DiversitySum = 6608,
        /// <summary><para>Time spent in optimization of locally valid subproblems.</para></summary>
        NlpOptTime = 12147,
        /// <summary><para> Index of validation mip versus real solution, absolute violation.</para></summary>
        NlpValidationIndex_A = 12167,
        /// <summary><para> Index of validation mip versus real solution, relative violation.</para></summary>
        NlpValidationIndex_R = 12168,
        /// <summary><para>Objective value of best feasible solution.</para></summary>
        NlpObjVal = 12179,
        /// <summary><para>Normalized measure of delta/error costs in the problem.</para></summary>
        SlpErrorCosts = 12153,
        /// <summary><para>Number of constraints in the nonlinear model.</para></summary>
        NlpOriginalRows = 11999,
        /// <summary><para>Number of columns in the nonlinear model.</para></summary>
        NlpOriginalCols = 12000,
        /// <summary><para>Number of implicit user functions in the nonlinear matrix.</para></summary>
        NlpUFs = 12007,
        /// <summary><para>Number of If-Then-Else functions in the nonlinear matrix.</para></summary>
        NlpIfs = 12008,
        /// <summary>
        /// Declaration order here follows the names, not the values: 12009 to 12012 are declared
        /// further down as Slp members. When looking for a free id, search the whole enum by value.
        /// </summary>
        NlpEqualsColumn = 12013,
        /// <summary><para>Number of explicit variables in the nonlinear matrix.</para></summary>
        NlpVariables = 12014,
        /// <summary><para>Number of implicit variables introduced by function arguments.</para></summary>
        NlpImplicitVariables = 12015,
        /// <summary>
        /// The name has no Nlp prefix, unlike its neighbours. Enum.Parse and ToString use it
        /// exactly as written, and Enum.Parse is case-sensitive unless told otherwise.
        /// </summary>
        NonLinearConstraints = 12026,
        NlpUserFuncCalls = 12031,
        NlpUseDerivatives = 12037,
        /// <summary><para>Nonzero if the last best solution found was repaired to accommodate nonlinear complementarity conditions.</para></summary>
        NlpKeepBestIter = 12042,
        /// <summary>
        /// 12044 sits after NlpKeepBestIter (12042); 12043 is not a member of this enum.
        /// </summary>
        NlpStatus = 12044,
        LocalSolverSelected = 12075,
        NlpModelRows = 12079,
        NlpModelCols = 12080,
        NlpJobID = 12081,
        /// <summary>
        /// NlpStopStatus (12089) is a separate id from StopStatus (1179) above, so the two are read
        /// independently.
        /// </summary>
        NlpStopStatus = 12089,
        NlpPresolveEliminations = 12090,
        /// <summary>
        /// The Slp ids interleave with the Nlp ids declared above; SlpIter is 12001, below NlpUFs
        /// at 12007. The compiler accepts duplicate enum values without warning, and with a
        /// duplicate ToString may return either name. A new id must be checked against every member
        /// by hand.
        /// </summary>
        SlpIter = 12001,
        SlpStatus = 12002,
        SlpUnConverged = 12003,
        SlpSbxConverged = 12004,
        SlpPenaltyDeltaRow = 12009,
        SlpPenaltyDeltaColumn = 12010,
        SlpPenaltyErrorRow = 12011,
        SlpPenaltyErrorColumn = 12012,
        SlpCoefficients = 12016,
        SlpPenaltyDeltas = 12017,
        SlpPenaltyErrors = 12018,
        SlpPlusPenaltyErrors = 12019,
        SlpMinusPenaltyErrors = 12020,
        SlpUCConstrainedCount = 12021,
        SlpMipNodes = 12022,
        SlpMipIter = 12023,
        SlpTolSets = 12028,
        SlpECFCount = 12035,
        SlpDeltas = 12041,
        SlpZeroesReset = 12046,
        SlpZeroesTotal = 12047,
        SlpZeroesRetained = 12048,
        SlpNonConstantCoeffs = 12058,
        /// <summary>
        /// 12088 falls between NlpJobID (12081) and NlpStopStatus (12089), although it is declared
        /// among the Slp members.
        /// </summary>
        SlpMipSols = 12088,
        /// <summary><para>Index of validation mip versus local solution, relative violation</para></summary>
        NlpValidationIndex_K = 12718,
        /// <summary>
        /// SlpCurrentDeltaCost (12701) is declared after NlpValidationIndex_K (12718). Values in
        /// the 127xx block are not in declaration order either.
        /// </summary>
        SlpCurrentDeltaCost = 12701,
        SlpCurrentErrorCost = 12702,
        /// <summary><para>Total penalty cost of the current solution</para></summary>
        SlpPenaltyErrorTotal = 12704,
        /// <summary>
        /// 12704 to 12707 run consecutively: PenaltyErrorTotal, PenaltyErrorValue,
        /// PenaltyDeltaTotal, PenaltyDeltaValue.
        /// </summary>
        SlpPenaltyErrorValue = 12705,
        SlpPenaltyDeltaTotal = 12706,
        SlpPenaltyDeltaValue = 12707,
    }

    /// <summary>
    /// Diagnostics of the branch and bound progress
    /// </summary>
    [Flags]
    public enum TreeDiagnostics
    {
        /// <summary><para>Print report about memory usage.</para></summary>
        MemoryUsageSummaries = 0x1,
        /// <summary><para>Print report about how effective the memory have been used.</para></summary>
        MemorySavedReports = 0x2,
        /// <summary><para>Print to log detailed information about memory being deallocated.</para></summary>
        MemorySavingLog = 0x4,
    };

    /// This enum controls what cut types the SDP relaxation will generate. These filters control which cuts added for the SDP relaxation will be considered for adding to
    /// the LP relaxation of the problem.
    public enum SDPCutStrategy 
    {
        /// Use the default setting for SDP cut generation.
        Default = -1,
        /// Generate no cuts
        None = 0,
        /// Generate a conservative number of cuts
        Conservative  =  1,
        /// Generate a moderate number of cuts
        Moderate  =  2,
        /// Generate many cuts
        Aggressive  =  3,
    }

    /// <summary><para>Kind of solution quality information.</para></summary>
    public enum SolInfo
    {
        /// <summary>
        /// Values run from 0 to 6 without gaps, so (int)kind always lies in that range for a named
        /// member. default(SolInfo) is AbsPrimalInfeas.
        /// </summary>
        AbsPrimalInfeas = 0,
        RelPrimalInfeas = 1,
        AbsDualInfeas = 2,
        RelDualInfeas = 3,
        /// <summary>
        /// MaxMIPFractional sits between the dual pair (2, 3) and the MIP pair (5, 6). The Abs/Rel
        /// members are not all adjacent-even/odd, so do not derive the Rel value from the Abs value
        /// by arithmetic.
        /// </summary>
        MaxMIPFractional = 4, 
        AbsMIPInfeas = 5,
        RelMIPInfeas = 6
    }

    /// <summary><para>When a user solution is loaded, it's status is one of these.</para></summary>
    public enum UserSolStatus
    {
        /// <summary><para>Not checked at all</para></summary>
        NotChecked = 0,
        /// <summary><para>Checked and currently accepted as feasible</para></summary>
        AcceptedFeasible = 1,
        /// <summary><para>Checked, feasible, and optimized into one or more real MIP solutions</para></summary>
        AcceptedOptimized = 2,
        /// <summary><para>Checked and failed to produce feasible solution, but heuristic search done so partial solutions may exist</para></summary>
        SearchedSol = 3,
        /// <summary><para>Checked and failed to produce feasible solution, and search found nothing</para></summary>
        SearchedNoSol = 4,
        /// <summary><para>Failed feasibility check and not checked via heuristic search</para></summary>
        RejectedInfeasNoSearch = 5,
        /// <summary><para>Feasibility check failure because user solution was only partially ready and auto-generation was off</para></summary>
        RejectedPartialNoSearch = 6,
        /// <summary><para>Fully feasible user solution but rejected after optimization because optimized version had objective on wrong side of cutoff</para></summary>
        RejectedFailedOptimize = 7,
        /// <summary><para>Dropped because user function failed that was called to check the solution</para></summary>
        Dropped = 8,
        /// <summary>
        /// Statuses run from 0 to 9 without gaps. A new status belongs after 9 so that integers
        /// already cast to this type keep their meaning.
        /// </summary>
        RejectedCutoff = 9,
    }

    /// <summary><para>Ordering algorithm for the Cholesky factorisation of the barrier (control BarOrder)</para></summary>
    public enum BarOrder
    {
        /// <summary><para>Chosen automatically</para></summary>
        Default = 0,
        /// <summary><para>Minimum degree</para></summary>
        MinDegree = 1,
        /// <summary><para>Minimum local fill-in</para></summary>
        MinLocalFill = 2,
        /// <summary><para>Nested dissection</para></summary>
        NestedDissection = 3,
    }

    /// <summary><para>Return codes of the native library</para></summary>
    internal enum XPRS_RETURNCODES
    {
        /// <summary>
        /// Success is 0. default(XPRS_RETURNCODES) is therefore OK, so a return code that was never
        /// assigned reads as success.
        /// </summary>
        OK = 0,
    }

    /// <summary><para>Return codes of the native library, as integers</para></summary>
    internal static class XPRS_Fields
    {
        /// <summary>
        /// An int constant lets raw int return codes be compared directly with no cast at each call
        /// site. It follows OK's value, currently 0.
        /// </summary>
        internal const int XPRS_OK = (int)XPRS_RETURNCODES.OK;
    }
}
