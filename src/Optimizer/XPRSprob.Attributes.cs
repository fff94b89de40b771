using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Contains Xpress classes and methods.
/// </summary>
namespace Optimizer
{
    /// <summary>
    /// This class represents an Xpress problem.
    /// </summary>
    public partial class XPRSprob : XPRSobject, System.ICloneable
    {
        /// <summary>
        /// Control to set properties to enable/disable related to scaling and infinite bounds in
        /// the delivered heuristic solutions.
        ///
        /// Possible values:
        ///       -  1: the delivered heuristic solutions are not scaled and always have bounds 0 (or
        ///          -Inf) and Inf, even when integer variables have other original bounds.
        ///       -  2: the delivered heuristic solutions are scaled (divided by global scaling
        ///          factor) and always have bounds 0 (or -Inf) and Inf, even when integer variables
        ///          have other original bounds.
        ///       -  3: same as 1, but the delivered heuristic solutions take original lower bounds.
        ///       -  4: same as 2, but the delivered heuristic solutions take original lower bounds.
        /// </summary>
        public int HeurShiftProp
        {
            // Every control in this file follows one pattern: the getter and setter pass the same
            // numeric id, so changing one id without the other makes the property read a different
            // control than it writes. Nothing is validated or cached here, and each value goes
            // straight to SetIntControl. The documented values pair up: 1 and 3 deliver unscaled
            // solutions, 2 and 4 scaled ones, and 3 and 4 also keep the original lower bounds.
            get { return GetIntControl(8479); }
            set { SetIntControl(8479, value); }
        }

        /// <summary>
        /// Control to enable/disable the copy of some of the original values of the control
        /// parameter BARTHREADS to the control parameter BARTHREADSUB,
        /// concurrent LP GLOBALSEARCHALGORITHM and solver CACHESIZE.
        ///
        /// Possible values:
        ///       -  0: control parameters BARTHREADSUB, GLOBALSEARCHALGORITHM and CACHESIZE are not
        ///          modified by the multi-start search.
        ///       -  1: control parameters BARTHREADSUB, GLOBALSEARCHALGORITHM and CACHESIZE may be
        ///          changed if they are not set by the user.
        /// </summary>
        public int HeurSearchCopyControls
        {
            // With 1, only controls the user has not set may be changed. Set BARTHREADSUB,
            // GLOBALSEARCHALGORITHM or CACHESIZE explicitly beforehand to keep their values fixed.
            get { return GetIntControl(8480); }
            set { SetIntControl(8480, value); }
        }

        /// <summary>
        /// Control to set which global cuts are allowed.
        ///
        /// Possible values:
        ///       -  0: both gradient cuts and function value cuts are used.
        ///       -  1: only gradient cuts are used.
        ///       -  2: only function value cuts are used.
        /// </summary>
        public int GlobalNlpCuts
        {
            // The documented range here is 0 to 2, while GlobalTreeNlpCuts below only defines 0
            // and 1. Values for one control do not carry over to the other.
            get { return GetIntControl(8481); }
            set { SetIntControl(8481, value); }
        }

        /// <summary>
        /// Control to set which global cuts are generated during the tree opening
        ///
        /// Possible values:
        ///       -  0: generate both function value cuts as well as gradient cuts (default).
        ///       -  1: generate only gradient cuts.
        /// </summary>
        public int GlobalTreeNlpCuts
        {
            // 0 is the default, so both cut kinds are generated in the tree unless this is set to
            // 1.
            get { return GetIntControl(8482); }
            set { SetIntControl(8482, value); }
        }

        /// <summary>
        /// Control to set whether to use only BARHG for the BARRIERALGORITHM or solve the symmetric
        /// convex QP version of the problem.
        ///
        /// </summary>
        public BARHGOps BarhgOps
        {
            // Casting an int to BARHGOps performs no range check. A native value with no named
            // member comes back as its bare number, and any enum value, named or not, is sent as
            // its underlying int.
            get { return (BARHGOps)GetIntControl(8483); }
            set { SetIntControl(8483, (int)value); }
        }

        /// <summary>
        /// Control to set maximum number of times that the BARHG algorithm will attempt a restart
        /// from the beginning if an inefficiency problem is detected.
        /// </summary>
        public int BarhgMaxRestarts
        {
            get { return GetIntControl(8484); }
            set { SetIntControl(8484, value); }
        }

        /// <summary>
        /// Control to set the strategy for multi-commodity flow cuts.
        /// </summary>
        public int MCFCutStrategy
        {
            get { return GetIntControl(8486); }
            set { SetIntControl(8486, value); }
        }

        /// <summary>
        /// Control to set number of threads used for concurrent LP before entering the MIP phase.
        ///
        /// </summary>
        public int PreRootThreads
        {
            // PreRootWorkLimit and PreRootEffort govern this same phase before the MIP search.
            // Changing the thread count leaves those two untouched.
            get { return GetIntControl(8490); }
            set { SetIntControl(8490, value); }
        }

        /// <summary>
        /// Control to modify the meaning of the control parameter BARITERLIMIT.
        ///
        /// Possible values:
        ///       -  0: BARITERLIMIT is number of iterations.
        ///       -  1: BARITERLIMIT is number of restarts.
        /// </summary>
        public int BarIterative
        {
            // Setting this to 1 changes what BARITERLIMIT counts, from iterations to restarts. The
            // value of that limit alone then does not show how long the barrier may run.
            get { return GetIntControl(8492); }
            set { SetIntControl(8492, value); }
        }

        /// <summary>
        /// Control to set the global bound tightening level for spatial variables.
        ///
        /// Possible values:
        ///       - -1: automatic choice of the Xpress-Optimizer.
        ///       -  0: no global bound tightening.
        ///       -  1: do OBBT only for variables with original infinite bounds.
        ///       -  2: do OBBT for all variables, every time a relative improvement of local solution
        ///          is obtained.
        /// </summary>
        public int GlobalPresolveOBBT
        {
            // -1 leaves the choice to the optimizer. 2 repeats OBBT for all variables after every
            // relative improvement, so it goes further than 1, which covers only originally
            // unbounded variables.
            get { return GetIntControl(8494); }
            set { SetIntControl(8494, value); }
        }

        /// <summary>
        /// Control to set the strategy for semidefinite cuts.
        /// </summary>
        public SDPCutStrategy SDPCutStrategy
        {
            // The name is shared with its enum type. Within the cast the name binds to the type,
            // and both directions convert without checking the value.
            get { return (SDPCutStrategy)GetIntControl(8497); }
            set { SetIntControl(8497, (int)value); }
        }

        /// <summary>
        /// Control activating deterministic log.
        ///
        /// Possible values :
        ///       -  0: Off.
        ///       -  1: Deterministic log for one thread.
        ///       -  2: Deterministic log for multiple threads.
        /// </summary>
        public int DeterministicLog
        {
            // 0 turns the log off, while 1 and 2 differ only in how many threads are covered.
            // DetLogFreq sets the frequency of the published entries.
            get { return GetIntControl(8505); }
            set { SetIntControl(8505, value); }
        }

        /// <summary>
        /// Control to set whether the BARHG algorithm runs on a GPU.
        ///
        /// </summary>
        public int BarhgGPU
        {
            get { return GetIntControl(8506); }
            set { SetIntControl(8506, value); }
        }

        /// <summary>
        /// Control to set precision used internally by the BARHG algorithm.
        ///
        /// </summary>
        public BarHGPrecision BarhgPrecision
        {
            // Like BarhgOps, this enum cast round-trips the raw int unchecked.
            get { return (BarHGPrecision)GetIntControl(8507); }
            set { SetIntControl(8507, (int)value); }
        }

        /// <summary>
        /// Control to set the GPU block size used by the BARHG algorithm.
        ///
        /// </summary>
        public int BarhgGPUBlocksize
        {
            get { return GetIntControl(8508); }
            set { SetIntControl(8508, value); }
        }

        /// <summary>
        /// Control to set which GPU platform to use
        /// </summary>
        public int GPUPlatform
        {
            get { return GetIntControl(8510); }
            set { SetIntControl(8510, value); }
        }

        /// <summary>
        /// Control to limit the number of minor iterations of the BARHG algorithm.
        /// </summary>
        public int BarhgMinorIterationLimit
        {
            get { return GetIntControl(8512); }
            set { SetIntControl(8512, value); }
        }

        /// <summary>
        /// Control to set maximum size of a branch and bound tree file.
        ///
        /// </summary>
        public int MaxTotalTreeFileSize
        {
            // The TreeFileSize and TreeFileUsage attributes below report in megabytes. Use them to
            // see how close the search came to this limit.
            get { return GetIntControl(8517); }
            set { SetIntControl(8517, value); }
        }

        /// <summary>
        /// Controls the point at which a MIP solve will stop and return the solution. It may be
        /// either post-root or the default of post-presolve.
        /// </summary>
        public MIPStopStage MIPStopStage
        {
            // The name is shared with its enum type. Per the description, post-presolve is the
            // stage used unless this is changed.
            get { return (MIPStopStage)GetIntControl(8520); }
            set { SetIntControl(8520, (int)value); }
        }

        /// <summary>
        /// Control to set which GPU device index to use
        /// </summary>
        public int GPUCudaDevice
        {
            // The index is forwarded unchanged, and it is not checked against the devices present.
            get { return GetIntControl(8522); }
            set { SetIntControl(8522, value); }
        }

        /// <summary>
        /// Control to set whether to generate alternative LP solutions
        /// </summary>
        public int AlternativeLPSols
        {
            get { return GetIntControl(8523); }
            set { SetIntControl(8523, value); }
        }

        /// <summary>
        /// Integer attribute Number of rows.
        /// </summary>
        public int Rows
        {
            // Attributes expose only a getter, because they report solver state and cannot be
            // assigned here. Each read calls GetIntAttrib again and the property keeps no copy of
            // its own, so two reads taken during a solve need not agree.
            get { return GetIntAttrib(1001); }
        }

        /// <summary>
        /// Integer attribute Number of SOS.
        /// </summary>
        public int Sets
        {
            get { return GetIntAttrib(1004); }
        }

        /// <summary>
        /// Integer attribute Number of SOS members.
        /// </summary>
        public long SetMembers
        {
            // Counts that can exceed the int range are read through GetLongAttrib into a long
            // property. Narrowing one of these to int would need an explicit cast, which drops the
            // high bits in an unchecked context.
            get { return GetLongAttrib(1005); }
        }

        /// <summary>
        /// Integer attribute Number of non-zero elements in original matrix.
        /// </summary>
        public long Elems
        {
            get { return GetLongAttrib(1006); }
        }

        /// <summary>
        /// Integer attribute Number if primal infeasibilities detected by algorithm.
        /// </summary>
        public int PrimalInfeas
        {
            get { return GetIntAttrib(1007); }
        }

        /// <summary>
        /// Integer attribute Number if dual infeasibilities detected by algorithm.
        /// </summary>
        public int DualInfeas
        {
            get { return GetIntAttrib(1008); }
        }

        /// <summary>
        /// Integer attribute Number of simplex iterations.
        /// </summary>
        public int SimplexIter
        {
            get { return GetIntAttrib(1009); }
        }

        /// <summary>
        /// Integer attribute Internal status of the LP solve.
        /// </summary>
        public LPStatus LPStatus
        {
            // The property shares its name with its enum type, which C# allows. Inside the cast
            // the name binds to the type, and like the other enum casts here the conversion is
            // unchecked.
            get { return (LPStatus)GetIntAttrib(1010); }
        }

        /// <summary>
        /// Integer attribute Internal status of the MIP solve.
        /// </summary>
        public MIPStatus MIPStatus
        {
            // The name is shared with the enum type as with LPStatus. A status value with no named
            // member is returned as its raw number.
            get { return (MIPStatus)GetIntAttrib(1011); }
        }

        /// <summary>
        /// Integer attribute Current number of cuts in matrix.
        /// </summary>
        public int Cuts
        {
            get { return GetIntAttrib(1012); }
        }

        /// <summary>
        /// Integer attribute Number of nodes in tree.
        /// </summary>
        public int Nodes
        {
            get { return GetIntAttrib(1013); }
        }

        /// <summary>
        /// Integer attribute Node depth in tree.
        /// </summary>
        public int NodeDepth
        {
            get { return GetIntAttrib(1014); }
        }

        /// <summary>
        /// Integer attribute Active nodes remaining in tree.
        /// </summary>
        public int ActiveNodes
        {
            get { return GetIntAttrib(1015); }
        }

        /// <summary>
        /// Integer attribute Node where the (current) best integer solution was found.
        /// </summary>
        public int MIPSolNode
        {
            get { return GetIntAttrib(1016); }
        }

        /// <summary>
        /// Integer attribute Number of integer (better) solutions found so far.
        /// </summary>
        public int MIPSols
        {
            get { return GetIntAttrib(1017); }
        }

        /// <summary>
        /// Integer attribute Number of columns.
        /// </summary>
        public int Cols
        {
            get { return GetIntAttrib(1018); }
        }

        /// <summary>
        /// Integer attribute Current size of row file.
        /// </summary>
        public int SpareRows
        {
            get { return GetIntAttrib(1019); }
        }

        /// <summary>
        /// Integer attribute Current size of column file.
        /// </summary>
        public int SpareCols
        {
            get { return GetIntAttrib(1020); }
        }

        /// <summary>
        /// Integer attribute Current size of matrix file.
        /// </summary>
        public long SpareElems
        {
            get { return GetLongAttrib(1021); }
        }

        /// <summary>
        /// Integer attribute Spare capacity for integer entities.
        /// </summary>
        public int SpareMIPEnts
        {
            get { return GetIntAttrib(1022); }
        }

        /// <summary>
        /// Integer attribute Error code relating to most recent function called.
        /// </summary>
        public int ErrorCode
        {
            // Its description ties it to the most recent function called. Read it right after the
            // call of interest, since a later call on the problem may replace it.
            get { return GetIntAttrib(1023); }
        }

        /// <summary>
        /// Integer attribute Number of integer infeasibilities detected by algorithms.
        /// </summary>
        public int MIPInfeas
        {
            get { return GetIntAttrib(1024); }
        }

        /// <summary>
        /// Integer attribute 0 before a call to XPRSpresolve, 1 after a call to XPRSpresolve or
        /// XPRSpostsolve.
        /// </summary>
        public int PresolveState
        {
            // Only 0 and 1 are described, and 1 follows both presolve and postsolve. The value
            // alone therefore does not tell which of those two ran last.
            get { return GetIntAttrib(1026); }
        }

        /// <summary>
        /// Integer attribute The parent node number of the current subproblem.
        /// </summary>
        public int ParentNode
        {
            get { return GetIntAttrib(1027); }
        }

        /// <summary>
        /// Integer attribute The length of the longest name in the current problem.
        /// </summary>
        public int NameLength
        {
            get { return GetIntAttrib(1028); }
        }

        /// <summary>
        /// Integer attribute The number of non-zeros in the quadratic matrix Q.
        /// </summary>
        public int QElems
        {
            get { return GetIntAttrib(1030); }
        }

        /// <summary>
        /// Integer attribute The number of IIS found (or -1 if not tried).
        /// </summary>
        public int NumIIS
        {
            // -1 means no IIS search was tried, which is distinct from 0 found. Test for -1 before
            // treating the value as a count.
            get { return GetIntAttrib(1031); }
        }

        /// <summary>
        /// Integer attribute The number of integer entities in the current problem.
        /// </summary>
        public int MIPEnts
        {
            get { return GetIntAttrib(1032); }
        }

        /// <summary>
        /// Integer attribute Branching variable identifier.
        /// </summary>
        public int BranchVar
        {
            get { return GetIntAttrib(1036); }
        }

        /// <summary>
        /// Integer attribute MIP thread that reported the incumbent solution.
        /// </summary>
        public int MIPThreadID
        {
            get { return GetIntAttrib(1037); }
        }

        /// <summary>
        /// Integer attribute Identifies the LP algorithm used.
        /// </summary>
        public int Algorithm
        {
            get { return GetIntAttrib(1049); }
        }

        /// <summary>
        /// Integer attribute Number of iterations for crossover.
        /// </summary>
        public int CrossoverIter
        {
            get { return GetIntAttrib(1051); }
        }

        /// <summary>
        /// Integer attribute LP solution status.
        /// </summary>
        public SolStatus SolStatus
        {
            // This has the same name-equals-type binding and unchecked cast as LPStatus.
            get { return (SolStatus)GetIntAttrib(1053); }
        }

        /// <summary>
        /// Integer attribute The number of global cut rounds done at the top node.
        /// </summary>
        public int CutRounds
        {
            get { return GetIntAttrib(1121); }
        }

        /// <summary>
        /// Integer attribute The number of rows in the original matrix.
        /// </summary>
        public int OriginalRows
        {
            get { return GetIntAttrib(1124); }
        }

        /// <summary>
        /// Integer attribute The number of nodes optimized so far in the course of the MIP solution
        /// process.
        /// </summary>
        public int CallbackCount_OptNode
        {
            get { return GetIntAttrib(1136); }
        }

        /// <summary>
        /// Integer attribute The total physical memory available.
        /// </summary>
        public long SystemMemory
        {
            // This is read as a long so that totals beyond the int range fit.
            get { return GetLongAttrib(1148); }
        }

        /// <summary>
        /// Integer attribute The number of non-zeros in the quadratic section of the constraint
        /// matrix.
        /// </summary>
        public int OriginalQElems
        {
            get { return GetIntAttrib(1157); }
        }

        /// <summary>
        /// Integer attribute The length of the longest name in the current problem including
        /// generated names.
        /// </summary>
        public int MaxProbNameLength
        {
            get { return GetIntAttrib(1158); }
        }

        /// <summary>
        /// Integer attribute The status indicating why the last solve stopped.
        /// </summary>
        public int StopStatus
        {
            get { return GetIntAttrib(1179); }
        }

        /// <summary>
        /// Integer attribute The number of integer entities in the original model.
        /// </summary>
        public int OriginalMIPEnts
        {
            get { return GetIntAttrib(1191); }
        }

        /// <summary>
        /// Integer attribute The number of SOS in the original problem.
        /// </summary>
        public int OriginalSets
        {
            get { return GetIntAttrib(1194); }
        }

        /// <summary>
        /// Integer attribute The number of SOS members in the original problem.
        /// </summary>
        public long OriginalSetMembers
        {
            get { return GetLongAttrib(1195); }
        }

        /// <summary>
        /// Integer attribute The amount of spare set capacity in the problem.
        /// </summary>
        public int SpareSets
        {
            get { return GetIntAttrib(1203); }
        }

        /// <summary>
        /// Integer attribute The amount of spare set element capacity in the problem.
        /// </summary>
        public long SpareSetElems
        {
            get { return GetLongAttrib(1204); }
        }

        /// <summary>
        /// Integer attribute The number of times time and memory limits are checked.
        /// </summary>
        public int ChecksOnMaxTime
        {
            get { return GetIntAttrib(1208); }
        }

        /// <summary>
        /// Integer attribute The number of times cut time limit is checked.
        /// </summary>
        public int ChecksOnMaxCutTime
        {
            get { return GetIntAttrib(1209); }
        }

        /// <summary>
        /// Integer attribute The number of columns in the original matrix.
        /// </summary>
        public int OriginalCols
        {
            get { return GetIntAttrib(1214); }
        }

        /// <summary>
        /// Integer attribute The number of non-zeros in the quadratic sections of the constraint
        /// rows.
        /// </summary>
        public int QCElems
        {
            get { return GetIntAttrib(1232); }
        }

        /// <summary>
        /// Integer attribute The number of quadratic constraints in the current problem.
        /// </summary>
        public int QConstraints
        {
            get { return GetIntAttrib(1234); }
        }

        /// <summary>
        /// Integer attribute The number of non-zeros in the quadratic sections of the constraint
        /// rows in the original presolved matrix.
        /// </summary>
        public int OriginalQCElems
        {
            get { return GetIntAttrib(1237); }
        }

        /// <summary>
        /// Integer attribute The number of quadratic constraints in the original presolved problem.
        /// </summary>
        public int OriginalQConstraints
        {
            get { return GetIntAttrib(1239); }
        }

        /// <summary>
        /// Integer attribute The peak memory usage, in megabytes, during the MIP search.
        /// </summary>
        public int PeakTotalTreeMemoryUsage
        {
            // This is megabytes in an int, while MemoryLimitDetected is bytes in a long, so
            // convert before comparing them. For example, 2048 MB is 2,147,483,648 bytes, which is
            // one more than int.MaxValue.
            get { return GetIntAttrib(1240); }
        }

        /// <summary>
        /// Integer attribute The current node number.
        /// </summary>
        public int CurrentNode
        {
            get { return GetIntAttrib(1248); }
        }

        /// <summary>
        /// Integer attribute The memory usage, in megabytes, during the MIP search.
        /// </summary>
        public int TreeMemoryUsage
        {
            get { return GetIntAttrib(1251); }
        }

        /// <summary>
        /// Integer attribute The size, in megabytes, of the tree file.
        /// </summary>
        public int TreeFileSize
        {
            get { return GetIntAttrib(1252); }
        }

        /// <summary>
        /// Integer attribute The file usage, in megabytes, during the MIP search.
        /// </summary>
        public int TreeFileUsage
        {
            get { return GetIntAttrib(1253); }
        }

        /// <summary>
        /// Integer attribute The number of indicators in the current problem.
        /// </summary>
        public int Indicators
        {
            get { return GetIntAttrib(1254); }
        }

        /// <summary>
        /// Integer attribute The number of indicators in the original model.
        /// </summary>
        public int OriginalIndicators
        {
            get { return GetIntAttrib(1255); }
        }

        /// <summary>
        /// Integer attribute The number of cores per CPU detected by Xpress.
        /// </summary>
        public int CoresPerCPUDetected
        {
            get { return GetIntAttrib(1258); }
        }

        /// <summary>
        /// Integer attribute The number of CPUs detected by Xpress.
        /// </summary>
        public int CPUsDetected
        {
            get { return GetIntAttrib(1259); }
        }

        /// <summary>
        /// Integer attribute The total number of cores (corresponding to execution threads) detected
        /// by Xpress.
        /// </summary>
        public int CoresDetected
        {
            // This counts cores by execution threads. It may therefore exceed
            // PhysicalCoresDetected on systems that run several threads per physical core.
            get { return GetIntAttrib(1260); }
        }

        /// <summary>
        /// Integer attribute The total number of physical cores detected by Xpress.
        /// </summary>
        public int PhysicalCoresDetected
        {
            get { return GetIntAttrib(1261); }
        }

        /// <summary>
        /// Integer attribute The number of cores corresponding to physical cores per CPU detected by
        /// Xpress.
        /// </summary>
        public int PhysicalCoresPerCPUDetected
        {
            get { return GetIntAttrib(1262); }
        }

        /// <summary>
        /// Integer attribute Identifies whether a model is solved as a minimization or a maximization
        /// problem.
        /// </summary>
        public OptimizeType OptimizeTypeUsed
        {
            // The cast to OptimizeType is unchecked. This reports how the model was actually
            // solved, which may be read together with OBJSense.
            get { return (OptimizeType)GetIntAttrib(1268); }
        }

        /// <summary>
        /// Integer attribute The condition of the basis matrix.
        /// </summary>
        public int BarSing
        {
            get { return GetIntAttrib(1281); }
        }

        /// <summary>
        /// Integer attribute The column number causing the largest error in the row check.
        /// </summary>
        public int BarSingR
        {
            get { return GetIntAttrib(1282); }
        }

        /// <summary>
        /// Integer attribute The index of the presolved problem.
        /// </summary>
        public int PresolveIndex
        {
            get { return GetIntAttrib(1284); }
        }

        /// <summary>
        /// Long Integer attribute The current amount of memory allocated globally by the optimizer.
        /// </summary>
        public long CurrentMemory
        {
            // The unit is not stated here. Do not mix it with the megabyte attributes without a
            // conversion.
            get { return GetLongAttrib(1285); }
        }

        /// <summary>
        /// Long Integer attribute The peak amount of memory allocated globally by the optimizer.
        /// </summary>
        public long PeakMemory
        {
            get { return GetLongAttrib(1286); }
        }

        /// <summary>
        /// Integer attribute The number of second-order cones in the current problem.
        /// </summary>
        public int Cones
        {
            get { return GetIntAttrib(1307); }
        }

        /// <summary>
        /// Integer attribute The number of non-zero elements including second-order cone inductors in
        /// the current problem.
        /// </summary>
        public int ConeElems
        {
            get { return GetIntAttrib(1308); }
        }

        /// <summary>
        /// Long Integer attribute The total amount of memory currently in use by the process,
        /// including Optimizer memory and non-Optimizer memory.
        /// </summary>
        public long TotalMemory
        {
            get { return GetLongAttrib(1322); }
        }

        /// <summary>
        /// Long Integer attribute The amount of memory still available to XPRS_alloc before the
        /// memory limit is reached.
        /// </summary>
        public long AvailableMemory
        {
            get { return GetLongAttrib(1324); }
        }

        /// <summary>
        /// Integer attribute The number of piecewise linear constraints in the current problem.
        /// </summary>
        public int PwlCons
        {
            get { return GetIntAttrib(1325); }
        }

        /// <summary>
        /// Long Integer attribute The total number of points used for the piecewise linear
        /// constraints in the current problem.
        /// </summary>
        public long PwlPoints
        {
            get { return GetLongAttrib(1326); }
        }

        /// <summary>
        /// Integer attribute The number of general constraints in the current problem.
        /// </summary>
        public int GenCons
        {
            get { return GetIntAttrib(1327); }
        }

        /// <summary>
        /// Long Integer attribute The total number of non-zero columns in the general constraints of
        /// the current problem.
        /// </summary>
        public long GenConCols
        {
            get { return GetLongAttrib(1328); }
        }

        /// <summary>
        /// Long Integer attribute The total number of non-zero values in the general constraints of
        /// the current problem.
        /// </summary>
        public long GenConVals
        {
            get { return GetLongAttrib(1329); }
        }

        /// <summary>
        /// Integer attribute The number of branch and bound tree restarts.
        /// </summary>
        public int TreeRestarts
        {
            // This is separate from Restarts below, which counts re-solves of the LP relaxation.
            get { return GetIntAttrib(1335); }
        }

        /// <summary>
        /// Integer attribute The number of piecewise linear constraints in the original problem.
        /// </summary>
        public int OriginalPwls
        {
            get { return GetIntAttrib(1336); }
        }

        /// <summary>
        /// Long Integer attribute The total number of points used for the piecewise linear
        /// constraints in the original problem.
        /// </summary>
        public long OriginalPwlpoints
        {
            get { return GetLongAttrib(1337); }
        }

        /// <summary>
        /// Integer attribute The number of general constraints in the original problem.
        /// </summary>
        public int OriginalGencons
        {
            get { return GetIntAttrib(1338); }
        }

        /// <summary>
        /// Long Integer attribute The total number of non-zero columns in the general constraints of
        /// the original problem.
        /// </summary>
        public long OriginalGenconCols
        {
            get { return GetLongAttrib(1339); }
        }

        /// <summary>
        /// Long Integer attribute The total number of non-zero values in the general constraints of
        /// the original problem.
        /// </summary>
        public long OriginalGenconVals
        {
            get { return GetLongAttrib(1340); }
        }

        /// <summary>
        /// Integer attribute The number of worker executions.
        /// </summary>
        public int ComputeExecutions
        {
            get { return GetIntAttrib(1356); }
        }

        /// <summary>
        /// Long Integer attribute The amount of memory, in bytes, detected as available for Xpress.
        /// </summary>
        public long MemoryLimitDetected
        {
            // This value is in bytes and read as a long. The tree memory attributes above are int
            // megabytes, so scale before comparing.
            get { return GetLongAttrib(1380); }
        }

        /// <summary>
        /// Integer attribute The number of times the LP relaxation was re-solved after restoration
        /// of the initial problem.
        /// </summary>
        public int Restarts
        {
            get { return GetIntAttrib(1381); }
        }

        /// <summary>
        /// Integer attribute The internal status (solution status of the last linear programming
        /// relaxation) of the solve.
        /// </summary>
        public SolveStatus SolveStatus
        {
            // This has the same name-equals-type binding and unchecked cast as LPStatus. It is
            // read from a different id than SolStatus, so the two are not interchangeable.
            get { return (SolveStatus)GetIntAttrib(1394); }
        }

        /// <summary>
        /// Integer attribute Indicator whether one or more bounding boxes (with finite bounds) have
        /// been applied without checking for feasibility.
        /// </summary>
        public int GlobalBoundingboxApplied
        {
            get { return GetIntAttrib(1396); }
        }

        /// <summary>
        /// Integer attribute The number of objectives in the problem.
        /// </summary>
        public int Objectives
        {
            get { return GetIntAttrib(1397); }
        }

        /// <summary>
        /// Integer attribute The number of objectives solved so far in the multi-objective based NLP
        /// heuristic during the branch and bound search.
        /// </summary>
        public int SolvedObjs
        {
            // Read this together with ObjsToSolve, which gives the target count for the same
            // heuristic.
            get { return GetIntAttrib(1399); }
        }

        /// <summary>
        /// Integer attribute The target number of objective functions which shall be solved in order
        /// to find a feasible point for the original nonlinear problem.
        /// </summary>
        public int ObjsToSolve
        {
            get { return GetIntAttrib(1400); }
        }

        /// <summary>
        /// Integer attribute The number of nonlinear infeasibilities in the global solution.
        /// </summary>
        public int GlobalNLPInfeas
        {
            get { return GetIntAttrib(1403); }
        }

        /// <summary>
        /// Integer attribute The solution status of the last IIS solve.
        /// </summary>
        public IISSolStatus IISSolStatus
        {
            // The name is shared with its enum type, and the cast performs no range check.
            get { return (IISSolStatus)GetIntAttrib(1406); }
        }

        /// <summary>
        /// Integer attribute The number of rows in the matrix as it was loaded into Xpress.
        /// </summary>
        public int InputRows
        {
            // Three row counts exist: InputRows as loaded, OriginalRows of the original matrix,
            // and Rows of the current problem. They need not agree, so use the one that matches
            // the indexing in use.
            get { return GetIntAttrib(1408); }
        }

        /// <summary>
        /// Integer attribute The number of columns in the matrix as it was loaded into Xpress.
        /// </summary>
        public int InputCols
        {
            // The same three-way split applies to columns: InputCols as loaded, OriginalCols, and
            // Cols of the current problem.
            get { return GetIntAttrib(1409); }
        }

        /// <summary>
        /// Control to set the time after MAXTIME, which will be allowed for cut generation.
        ///
        /// </summary>
        public double MaxCutTime
        {
            // Double controls follow the same shared-id pattern through GetDblControl and
            // SetDblControl. This value counts time granted after MAXTIME, not time from the start
            // of the solve.
            get { return GetDblControl(8149); }
            set { SetDblControl(8149, value); }
        }

        /// <summary>
        /// Control to set time limit for which progress must be reported during MIP optimization.
        ///
        /// </summary>
        public double MaxStallTime
        {
            get { return GetDblControl(8443); }
            set { SetDblControl(8443, value); }
        }

        /// <summary>
        /// Control to limit tuning-method wallclock time.
        ///
        /// If nonzero, the tuning method will stop after
        ///  at most TUNERMAXTIME seconds.
        ///  Tune result files will note that the method
        ///  halted. This is mainly intended to let testing systems ensure that
        ///  problems do not stall their test queues.
        /// </summary>
        public double TunerMaxTime
        {
            // Only a nonzero value stops the tuner, so 0 imposes no limit through this control.
            get { return GetDblControl(8364); }
            set { SetDblControl(8364, value); }
        }

        /// <summary>
        /// Control to defines the smallest matrix element.
        ///
        /// All matrix elements on input that are not larger in absolute value than MATRIXTOL are
        /// treated as zeroes.
        /// </summary>
        public double MatrixTol
        {
            // The comparison is "not larger than", so the boundary value itself is dropped. With
            // MatrixTol at 1e-9, an input element of exactly 1e-9 or -1e-9 is treated as zero.
            get { return GetDblControl(7001); }
            set { SetDblControl(7001, value); }
        }

        /// <summary>
        /// Control to defines the zero tolerance.
        ///
        /// </summary>
        public double PivotTol
        {
            get { return GetDblControl(7002); }
            set { SetDblControl(7002, value); }
        }

        /// <summary>
        /// Control to primal infeasibility tolerance of the simplex method.
        ///
        /// </summary>
        public double FeasTol
        {
            get { return GetDblControl(7003); }
            set { SetDblControl(7003, value); }
        }

        /// <summary>
        /// Control to solution components smaller than OUTPUTTOL are printed as zeroes.
        ///
        /// </summary>
        public double OutputTol
        {
            get { return GetDblControl(7004); }
            set { SetDblControl(7004, value); }
        }

        /// <summary>
        /// Control to set tolerance for SOS and indicator constraint satisfaction.
        ///
        /// </summary>
        public double SOSRefTol
        {
            get { return GetDblControl(7005); }
            set { SetDblControl(7005, value); }
        }

        /// <summary>
        /// Control to defines the dual infeasibility tolerance of the simplex method.
        ///
        /// </summary>
        public double OptimalityTol
        {
            get { return GetDblControl(7006); }
            set { SetDblControl(7006, value); }
        }

        /// <summary>
        /// Control to defines a zero tolerance for certain computations on the basis matrix.
        ///
        /// </summary>
        public double EtaTol
        {
            get { return GetDblControl(7007); }
            set { SetDblControl(7007, value); }
        }

        /// <summary>
        /// Control to defines the relative pivot tolerance used during basis factorization.
        ///
        /// </summary>
        public double RelPivotTol
        {
            get { return GetDblControl(7008); }
            set { SetDblControl(7008, value); }
        }

        /// <summary>
        /// Control to defines the integrality tolerance for a column.
        ///
        /// </summary>
        public double MIPTol
        {
            get { return GetDblControl(7009); }
            set { SetDblControl(7009, value); }
        }

        /// <summary>
        /// Control to set the integer feasibility target for heuristic dives.
        ///
        /// Target number of unsatisfied integer entities for terminating heuristic diving in the dive
        /// decision mode {see: DIVEDECISIONMODE} if DIVEDECISIONMODE={2} (or
        /// HEURDIVESTRATEGY={3,4}).
        /// </summary>
        public double MipTolTarget
        {
            get { return GetDblControl(7010); }
            set { SetDblControl(7010, value); }
        }

        /// <summary>
        /// Control to introduces an artificial (Gaussian) perturbation in the right hand side vector
        /// of barrier problem.
        ///
        /// </summary>
        public double BarPerturb
        {
            get { return GetDblControl(7011); }
            set { SetDblControl(7011, value); }
        }

        /// <summary>
        /// Control to add fraction of last value assumed by cutoff.
        ///
        /// </summary>
        public double MIPAddCutoff
        {
            get { return GetDblControl(7012); }
            set { SetDblControl(7012, value); }
        }

        /// <summary>
        /// Control to set MIP cutoff value.
        ///
        /// Only nodes with an LP bound better than the cutoff value are searched.
        /// </summary>
        public double MIPAbsCutoff
        {
            // Only nodes whose LP bound is better than this value are searched. A cutoff better
            // than every reachable solution therefore leaves no node to explore.
            get { return GetDblControl(7013); }
            set { SetDblControl(7013, value); }
        }

        /// <summary>
        /// Control to controls how close the final solution will be to optimality.
        ///
        /// </summary>
        public double MIPRelCutoff
        {
            get { return GetDblControl(7014); }
            set { SetDblControl(7014, value); }
        }

        /// <summary>
        /// Control to defines a pseudo-cost that is used to compute estimates for the objective
        /// function degradation.
        ///
        /// In most cases not changing the default value of zero is reasonable.
        /// </summary>
        public double PseudoCost
        {
            get { return GetDblControl(7015); }
            set { SetDblControl(7015, value); }
        }

        /// <summary>
        /// Control to defines artificial infeasibility tolerance for phase 1 of simplex method.
        ///
        /// </summary>
        public double Penalty
        {
            get { return GetDblControl(7016); }
            set { SetDblControl(7016, value); }
        }

        /// <summary>
        /// Control to defines the value used for big-M, default actually 1e20.
        ///
        /// </summary>
        public double BigM
        {
            get { return GetDblControl(7018); }
            set { SetDblControl(7018, value); }
        }

        /// <summary>
        /// Control to defines the absolute MIP optimality tolerance.
        ///
        /// Smallest acceptable absolute difference between best known MIP solution and lower bound
        /// for terminating tree search.
        /// </summary>
        public double MIPAbsStop
        {
            // Per the description, an incumbent of 100 with a bound of 99.5 leaves an absolute
            // difference of 0.5. That difference falls within an MIPAbsStop of 1.
            get { return GetDblControl(7019); }
            set { SetDblControl(7019, value); }
        }

        /// <summary>
        /// Control to defines the relative MIP optimality tolerance.
        ///
        /// Smallest acceptable relative difference between best known MIP solution and lower bound
        /// for terminating tree search.
        /// </summary>
        public double MIPRelStop
        {
            get { return GetDblControl(7020); }
            set { SetDblControl(7020, value); }
        }

        /// <summary>
        /// Control to be deprecated.
        ///
        /// </summary>
        public double CrossoverAccuracyTol
        {
            get { return GetDblControl(7023); }
            set { SetDblControl(7023, value); }
        }

        /// <summary>
        /// Control to introduces an artificial (Gaussian) perturbation in the right hand side vector
        /// of the problem.
        ///
        /// </summary>
        public double PrimalPerturb
        {
            get { return GetDblControl(7024); }
            set { SetDblControl(7024, value); }
        }

        /// <summary>
        /// Control to introduces an artificial (Gaussian) perturbation in the objective function
        /// vector.
        ///
        /// </summary>
        public double DualPerturb
        {
            get { return GetDblControl(7025); }
            set { SetDblControl(7025, value); }
        }

        /// <summary>
        /// Control to scaling factor for objective function in a barrier solution.
        ///
        /// </summary>
        public double BarObjScale
        {
            get { return GetDblControl(7026); }
            set { SetDblControl(7026, value); }
        }

        /// <summary>
        /// Control to scaling factor for right hand-side in a barrier solution.
        ///
        /// </summary>
        public double BarRhsScale
        {
            get { return GetDblControl(7027); }
            set { SetDblControl(7027, value); }
        }

        /// <summary>
        /// Control to set the zero tolerance for Cholesky factorization.
        ///
        /// </summary>
        public double CholeskyTol
        {
            get { return GetDblControl(7032); }
            set { SetDblControl(7032, value); }
        }

        /// <summary>
        /// Control to primal-dual relative duality gap tolerance in interior-point method.
        ///
        /// </summary>
        public double BarGapStop
        {
            get { return GetDblControl(7033); }
            set { SetDblControl(7033, value); }
        }

        /// <summary>
        /// Control to the dual infeasibility convergence tolerance in interior-point method.
        ///
        /// </summary>
        public double BarDualStop
        {
            get { return GetDblControl(7034); }
            set { SetDblControl(7034, value); }
        }

        /// <summary>
        /// Control to the primal infeasibility convergence tolerance in interior-point method.
        ///
        /// </summary>
        public double BarPrimalStop
        {
            get { return GetDblControl(7035); }
            set { SetDblControl(7035, value); }
        }

        /// <summary>
        /// Control to set the minimum value for complementarity gap and primal-dual step length.
        ///
        /// </summary>
        public double BarStepStop
        {
            get { return GetDblControl(7036); }
            set { SetDblControl(7036, value); }
        }

        /// <summary>
        /// Control to set tolerance for a value to be considered zero during matrix pre-solve.
        ///
        /// </summary>
        public double ElimTol
        {
            get { return GetDblControl(7042); }
            set { SetDblControl(7042, value); }
        }

        /// <summary>
        /// Control to defines the relative pivot tolerance used during basis factorization in the
        /// hybrid simplex dual phase.
        ///
        /// </summary>
        public double MarkowitzTol
        {
            get { return GetDblControl(7047); }
            set { SetDblControl(7047, value); }
        }

        /// <summary>
        /// Control to delta value for absolute gap notification with XPRS_MIPABSGAPNOTIFYCB.
        ///
        /// </summary>
        public double MIPAbsGapNotify
        {
            get { return GetDblControl(7064); }
            set { SetDblControl(7064, value); }
        }

        /// <summary>
        /// Control to delta value for relative gap notification with XPRS_MIPABSGAPNOTIFYCB.
        ///
        /// </summary>
        public double MIPRelGapNotify
        {
            get { return GetDblControl(7065); }
            set { SetDblControl(7065, value); }
        }

        /// <summary>
        /// Control to defines the treatment of free variables during barrier solve.
        ///
        /// </summary>
        public double BarLargeBound
        {
            get { return GetDblControl(7067); }
            set { SetDblControl(7067, value); }
        }

        /// <summary>
        /// Control to defines the temporary displacement of right hand sides and bounds applied to
        /// the primal simplex algorithm.
        ///
        /// </summary>
        public double PPFactor
        {
            get { return GetDblControl(7069); }
            set { SetDblControl(7069, value); }
        }

        /// <summary>
        /// Control to maximum value in a Q matrix allowable for a repair.
        ///
        /// </summary>
        public double RepairIndefiniteQMax
        {
            get { return GetDblControl(7071); }
            set { SetDblControl(7071, value); }
        }

        /// <summary>
        /// Control to defines the primal-dual relative duality gap target in interior-point method.
        ///
        /// </summary>
        public double BarGapTarget
        {
            get { return GetDblControl(7073); }
            set { SetDblControl(7073, value); }
        }

        /// <summary>
        /// Control to dummy control parameter for TOMLAB compatibility.
        ///
        /// </summary>
        public double DummyControl
        {
            get { return GetDblControl(7075); }
            set { SetDblControl(7075, value); }
        }

        /// <summary>
        /// Control to the weight used in the initialization of the starting point in barrier
        /// algorithm.
        ///
        /// Larger values re-center the process towards the primal-dual central path.
        /// </summary>
        public double BarStartWeight
        {
            get { return GetDblControl(7076); }
            set { SetDblControl(7076, value); }
        }

        /// <summary>
        /// Control to the factor by which free variables are scaled in barrier algorithm.
        ///
        /// </summary>
        public double BarFreeScale
        {
            get { return GetDblControl(7077); }
            set { SetDblControl(7077, value); }
        }

        /// <summary>
        /// Control to defines the strong branching level of effort.
        ///
        /// </summary>
        public double SbEffort
        {
            get { return GetDblControl(7086); }
            set { SetDblControl(7086, value); }
        }

        /// <summary>
        /// Control to sets the randomization factor used to randomize the selection of variables for
        /// fixing or bound reduction when executing heuristic diving methods .
        ///
        /// </summary>
        public double HeurDiveRandomize
        {
            get { return GetDblControl(7089); }
            set { SetDblControl(7089, value); }
        }

        /// <summary>
        /// Control to set the effort spent on local search heuristics.
        ///
        /// </summary>
        public double HeurSearchEffort
        {
            get { return GetDblControl(7090); }
            set { SetDblControl(7090, value); }
        }

        /// <summary>
        /// Control to cutting strength as a fraction of the storage file.
        ///
        /// </summary>
        public double CutFactor
        {
            get { return GetDblControl(7091); }
            set { SetDblControl(7091, value); }
        }

        /// <summary>
        /// Control to smallest relative magnitude for an eigenvalue before it is considered zero.
        ///
        /// </summary>
        public double EigenValueTol
        {
            get { return GetDblControl(7097); }
            set { SetDblControl(7097, value); }
        }

        /// <summary>
        /// Control to value used for big-M while transforming logical constraints to linear
        /// constraints.
        ///
        /// </summary>
        public double IndLinBigM
        {
            // IndPreLinBigM below is the presolve counterpart. Each control has its own id, so
            // setting one leaves the other unchanged.
            get { return GetDblControl(7099); }
            set { SetDblControl(7099, value); }
        }

        /// <summary>
        /// Control to target LP size to increase the likelihood of termination when it is being
        /// slowed by consuming excess amounts of memory in the tree.
        ///
        /// </summary>
        public double TreeMemorySavingTarget
        {
            get { return GetDblControl(7100); }
            set { SetDblControl(7100, value); }
        }

        /// <summary>
        /// Control to value used for big-M while transforming logical constraints to linear
        /// constraints in presolve.
        ///
        /// </summary>
        public double IndPreLinBigM
        {
            get { return GetDblControl(7102); }
            set { SetDblControl(7102, value); }
        }

        /// <summary>
        /// Control to proportional amount in memory usage reduction before the time limit is relaxed
        /// to try ensure feasibility of the solution returned.
        ///
        /// </summary>
        public double RelaxTreeMemoryLimit
        {
            get { return GetDblControl(7105); }
            set { SetDblControl(7105, value); }
        }

        /// <summary>
        /// Control to the delta value for objective notification with XPRS_MIPABSGAPNOTIFYCB
        ///
        /// </summary>
        public double MIPAbsGapNotifyObj
        {
            // This is one of three notification deltas, along with MIPAbsGapNotify and
            // MIPAbsGapNotifyBound. Each is a separate control.
            get { return GetDblControl(7108); }
            set { SetDblControl(7108, value); }
        }

        /// <summary>
        /// Control to the delta value for bound notification with XPRS_MIPABSGAPNOTIFYCB
        ///
        /// </summary>
        public double MIPAbsGapNotifyBound
        {
            get { return GetDblControl(7109); }
            set { SetDblControl(7109, value); }
        }

        /// <summary>
        /// Control to maximum growth in model size from presolve, relative to the original size.
        ///
        /// </summary>
        public double PresolveMaxGrow
        {
            get { return GetDblControl(7110); }
            set { SetDblControl(7110, value); }
        }

        /// <summary>
        /// Control to target ratio between core size and number of integer entities during the
        /// branch and bound search phase.
        ///
        /// </summary>
        public double HeurSearchTargetSize
        {
            get { return GetDblControl(7112); }
            set { SetDblControl(7112, value); }
        }

        /// <summary>
        /// Control to pivot tolerance during crossover.
        ///
        /// </summary>
        public double CrossOverRelPivotTol
        {
            get { return GetDblControl(7113); }
            set { SetDblControl(7113, value); }
        }

        /// <summary>
        /// Control to stricter secondary pivot tolerance during crossover.
        ///
        /// </summary>
        public double CrossOverRelPivotTolSafe
        {
            get { return GetDblControl(7114); }
            set { SetDblControl(7114, value); }
        }

        /// <summary>
        /// Control to frequency of determinism publication in terms of deterministic work units.
        ///
        /// </summary>
        public double DetLogFreq
        {
            get { return GetDblControl(7116); }
            set { SetDblControl(7116, value); }
        }

        /// <summary>
        /// Control to limit applied to the upper and lower bounds imposed on each variable during LP
        /// matrix pre-solve. Bounds larger than this value are eliminated.
        ///
        /// </summary>
        public double MaxImpliedBound
        {
            get { return GetDblControl(7120); }
            set { SetDblControl(7120, value); }
        }

        /// <summary>
        /// Control to target value for FEASTOL when presolving MIP problems.
        ///
        /// FEASTOLTARGET is designed to try to keep repairs below
        ///   1e-6 and thus avoid significant infeasibilities as well as possible .
        ///   The difference between the FEASTOLTARGET and feasTol is to allow
        ///   enough room for cancelling resulting from repairs.
        ///   Note that this control is not the same as the more vague episolon.
        /// </summary>
        public double FeasTolTarget
        {
            // This is a separate control from FeasTol, and writing one does not change the other.
            // Per the description, the gap between them leaves room for cancellation from repairs.
            get { return GetDblControl(7121); }
            set { SetDblControl(7121, value); }
        }

        /// <summary>
        /// Control to target value for OPTIMALITYTOL when presolving MIP problems .
        ///
        /// OPTIMALITYTOLTARGET is designed to try to limit repairs on the improving
        ///   reduced cost side, below, say, -1e-4., and thus avoid substantial
        ///   deterioration in the objective function through repairs.
        /// </summary>
        public double OptimalityTolTarget
        {
            // This is the optimality counterpart of FeasTolTarget and is likewise independent of
            // OptimalityTol.
            get { return GetDblControl(7122); }
            set { SetDblControl(7122, value); }
        }

        /// <summary>
        /// Control to effort spent on detecting independent components during presolve.
        ///
        /// </summary>
        public double PreComponentsEffort
        {
            get { return GetDblControl(7124); }
            set { SetDblControl(7124, value); }
        }

        /// <summary>
        /// Control to length of interval when logging status of dual and primal simplex LP solve.
        ///
        /// </summary>
        public double LPLogDelay
        {
            get { return GetDblControl(7127); }
            set { SetDblControl(7127, value); }
        }

        /// <summary>
        /// Control to iteration limit for heuristic diving.
        ///
        /// </summary>
        public double HeurDiveIterLimit
        {
            // The limit is held as a double, and the wrapper forwards fractional values unchanged.
            get { return GetDblControl(7128); }
            set { SetDblControl(7128, value); }
        }

        /// <summary>
        /// Control to multiplier for kernel matrix size for decision to apply kernel method.
        ///
        /// </summary>
        public double BarKernel
        {
            get { return GetDblControl(7130); }
            set { SetDblControl(7130, value); }
        }

        /// <summary>
        /// Control to feasibility tolerance of primal perturbation in quadratic optimization .
        ///
        /// </summary>
        public double FeasTolPerturb
        {
            get { return GetDblControl(7132); }
            set { SetDblControl(7132, value); }
        }

        /// <summary>
        /// Control to feasibility weighting during crossover.
        ///
        /// </summary>
        public double CrossOverFeasWeight
        {
            get { return GetDblControl(7133); }
            set { SetDblControl(7133, value); }
        }

        /// <summary>
        /// Control to tolerance applied during basis LUfactorization.
        ///
        /// </summary>
        public double LUPivotTol
        {
            get { return GetDblControl(7139); }
            set { SetDblControl(7139, value); }
        }

        /// <summary>
        /// Control to target gap to abort a restart process and free all resources.
        ///
        /// </summary>
        public double MIPRestartGapThreshold
        {
            get { return GetDblControl(7140); }
            set { SetDblControl(7140, value); }
        }

        /// <summary>
        /// Control to effort spent on probing at the nodes of the tree.
        ///
        /// </summary>
        public double NodeProbingEffort
        {
            get { return GetDblControl(7141); }
            set { SetDblControl(7141, value); }
        }

        /// <summary>
        /// Control to zero tolerance for coefficients, right side, objective, and bounds during
        /// interpretation of input.
        ///
        /// </summary>
        public double Inputtol
        {
            get { return GetDblControl(7143); }
            set { SetDblControl(7143, value); }
        }

        /// <summary>
        /// Control to value by which the cutoff is increased at each restart.
        ///
        /// </summary>
        public double MIPRestartFactor
        {
            // Per the description, this amount is added to the cutoff at every restart, so its
            // effect accumulates over several restarts.
            get { return GetDblControl(7145); }
            set { SetDblControl(7145, value); }
        }

        /// <summary>
        /// Control to multiplier for relative perturbation applied to the objective function at each
        /// major iteration step.
        ///
        /// </summary>
        public double BarObjPerturb
        {
            get { return GetDblControl(7146); }
            set { SetDblControl(7146, value); }
        }

        /// <summary>
        /// Control to the intensity factor .
        ///
        /// </summary>
        public double CpiAlpha
        {
            get { return GetDblControl(7149); }
            set { SetDblControl(7149, value); }
        }

        /// <summary>
        /// Control to the amount of effort devoted to repeated bound propagation in the spatial
        /// branch and bound algorithm.
        ///
        /// </summary>
        public double GlobalSpatialBranchPropagationEffort
        {
            get { return GetDblControl(7152); }
            set { SetDblControl(7152, value); }
        }

        /// <summary>
        /// Control to the amount of effort devoted to cutting in the spatial branch and bound
        /// algorithm.
        ///
        /// </summary>
        public double GlobalSpatialBranchCuttingEffort
        {
            get { return GetDblControl(7153); }
            set { SetDblControl(7153, value); }
        }

        /// <summary>
        /// Control to safety limit value to be used for bounding box during the global spatial
        /// branch and bound search.
        ///
        /// Set this control parameter to limit the allowed range for variables and auxiliary
        /// variables.
        /// </summary>
        public double GlobalBoundingBox
        {
            get { return GetDblControl(7154); }
            set { SetDblControl(7154, value); }
        }

        /// <summary>
        /// Control to time limit for the MIP solve, in seconds.
        ///
        /// The absolute value of the optimizer control parameter MAXTIME is used to apply a time
        /// limit on the optimization run.  If MAXTIME is negative, the time which has passed since
        /// the start of the last Xpress-Optimizer task is used instead of the elapsed time since the
        /// start of the optimizer subroutine. This may be
        ///   useful if the main optimizer routine is called several times from within a
        ///   loop. see  additionally:
        ///   MAXSTALLTIME.
        /// </summary>
        public double TimeLimit
        {
            // Only the absolute value sets the length, so -60 and 60 both allow 60 seconds. The
            // sign only selects which start point the elapsed time is measured from.
            get { return GetDblControl(7158); }
            set { SetDblControl(7158, value); }
        }

        /// <summary>
        /// Control to absolute value is used as time limit for accepting heuristic solutions in MIP
        /// search.
        ///
        /// </summary>
        public double SolTimeLimit
        {
            // Per the description, the absolute value is used, so a negative value still limits by
            // its magnitude.
            get { return GetDblControl(7159); }
            set { SetDblControl(7159, value); }
        }

        /// <summary>
        /// Control to repair time limit in seconds for heuristic diving and global search.
        ///
        /// </summary>
        public double RepairInfeasTimeLimit
        {
            get { return GetDblControl(7160); }
            set { SetDblControl(7160, value); }
        }

        /// <summary>
        /// Control to step length factor for BARHG iteration.
        ///
        /// </summary>
        public double BarhgExtrapolate
        {
            get { return GetDblControl(7166); }
            set { SetDblControl(7166, value); }
        }

        /// <summary>
        /// Control to set work limit for the optimizer algorithm in work units.
        ///
        /// </summary>
        public double WorkLimit
        {
            // This is expressed in the same work units as the Work attribute, so Work can be
            // compared directly against it.
            get { return GetDblControl(7167); }
            set { SetDblControl(7167, value); }
        }

        /// <summary>
        /// Control to delay until the next deterministic event (work based time limit or an interrupt
        /// event) is satisfied.
        ///
        /// </summary>
        public double CallbackCheckTimeWorkDelay
        {
            get { return GetDblControl(7169); }
            set { SetDblControl(7169, value); }
        }

        /// <summary>
        /// Control to limit the work done before the MIP phase using up to
        /// PRECONCURRENTTHREADS threads.
        ///
        /// </summary>
        public double PreRootWorkLimit
        {
            // PreRootThreads holds a thread count for the same pre-MIP phase. This control limits
            // that phase by work rather than by threads.
            get { return GetDblControl(7172); }
            set { SetDblControl(7172, value); }
        }

        /// <summary>
        /// Control to set the effort spent before the MIP phase.
        ///
        /// </summary>
        public double PreRootEffort
        {
            // This is a separate control from PreRootWorkLimit, so setting the effort does not
            // change the work limit.
            get { return GetDblControl(7173); }
            set { SetDblControl(7173, value); }
        }

        /// <summary>
        /// Control to relaxation level for recovery points in BARHG algorithm.
        ///
        /// </summary>
        public double BarhgRelTol
        {
            get { return GetDblControl(7177); }
            set { SetDblControl(7177, value); }
        }

        /// <summary>
        /// Double attribute Time taken to find the current MIP solution from the start of the first
        /// optimization run. Note that this may be before the start of the current optimization run.
        /// </summary>
        public double MIPSolTime
        {
            // This is measured from the start of the first optimization run. After repeated solves
            // it can include time spent before the current run.
            get { return GetDblAttrib(1371); }
        }

        /// <summary>
        /// Double attribute The solve time, including all updates, up the end of the last
        /// optimization call.
        /// </summary>
        public double Time
        {
            // This covers the time up to the end of the last optimization call. It is not a live
            // clock during a solve.
            get { return GetDblAttrib(1122); }
        }

        /// <summary>
        /// Double attribute The current LP solution value or the LP solution value of the original
        /// problem before it was loaded into Xpress.
        /// </summary>
        public double LPObjVal
        {
            get { return GetDblAttrib(2001); }
        }

        /// <summary>
        /// Double attribute The current sum of primal infeasibilities according to the simplex
        /// algorithm.
        /// </summary>
        public double SumPrimalInf
        {
            get { return GetDblAttrib(2002); }
        }

        /// <summary>
        /// Double attribute The value of the incumbent solution, or if no solution was found,
        /// XPRS_PLUSINFINITY for minimization problems or XPRS_MINUSINFINITY for maximization
        /// problems.
        /// </summary>
        public double MIPObjVal
        {
            // With no solution found, this holds plus infinity when minimizing and minus infinity
            // when maximizing. Test for that before using it in gap arithmetic, where it would
            // make every gap infinite.
            get { return GetDblAttrib(2003); }
        }

        /// <summary>
        /// Double attribute The current best bound during the MIP solve.
        /// </summary>
        public double BestBound
        {
            get { return GetDblAttrib(2004); }
        }

        /// <summary>
        /// Double attribute The original right hand side of the row defining the objective function,
        /// or zero otherwise.
        /// </summary>
        public double ObjRHS
        {
            get { return GetDblAttrib(2005); }
        }

        /// <summary>
        /// Double attribute The objective function value of the last feasible solution to be found.
        /// </summary>
        public double MIPBestObjVal
        {
            // This reads a different id from MIPObjVal. Per the description, it holds the last
            // feasible solution found, not necessarily the incumbent.
            get { return GetDblAttrib(2006); }
        }

        /// <summary>
        /// Double attribute The optimization direction of the current problem.
        /// </summary>
        public double OBJSense
        {
            // The direction is reported as a double, not as an enum like OptimizeTypeUsed.
            get { return GetDblAttrib(2008); }
        }

        /// <summary>
        /// Double attribute The fractional degree by which the current solution deviates from the
        /// nearest integer.
        /// </summary>
        public double BranchValue
        {
            get { return GetDblAttrib(2009); }
        }

        /// <summary>
        /// Double attribute The maximum unit objective function degradation per unit of
        /// infeasibility.
        /// </summary>
        public double PenaltyValue
        {
            get { return GetDblAttrib(2061); }
        }

        /// <summary>
        /// Double attribute The current cutoff value.
        /// </summary>
        public double CurrMipCutOff
        {
            get { return GetDblAttrib(2062); }
        }

        /// <summary>
        /// Double attribute An estimate for the condition of the problem.
        /// </summary>
        public double BarCondA
        {
            get { return GetDblAttrib(2063); }
        }

        /// <summary>
        /// Double attribute Another estimate for the condition of the problem.
        /// </summary>
        public double BarCondD
        {
            // This is a second estimate read from its own id, so it need not match BarCondA.
            get { return GetDblAttrib(2064); }
        }

        /// <summary>
        /// Double attribute The maximum absolute primal infeasibility of (any original) variable
        /// after a global search.
        /// </summary>
        public double MaxAbsPrimalInfeas
        {
            get { return GetDblAttrib(2073); }
        }

        /// <summary>
        /// Double attribute The maximum relative primal infeasibility of (any original) variable
        /// after a global search.
        /// </summary>
        public double MaxRelPrimalInfeas
        {
            get { return GetDblAttrib(2074); }
        }

        /// <summary>
        /// Double attribute The maximum absolute dual infeasibility of (any) variable after a global
        /// search.
        /// </summary>
        public double MaxAbsDualInfeas
        {
            get { return GetDblAttrib(2075); }
        }

        /// <summary>
        /// Double attribute The maximum relative dual infeasibility of (any) variable after a global
        /// search.
        /// </summary>
        public double MaxRelDualInfeas
        {
            get { return GetDblAttrib(2076); }
        }

        /// <summary>
        /// Double attribute The primal-dual integral.
        /// </summary>
        public double PrimalDualIntegral
        {
            get { return GetDblAttrib(2079); }
        }

        /// <summary>
        /// Double attribute The maximum integrality infeasibility of (any) variable after a global
        /// search.
        /// </summary>
        public double MaxMipInfeas
        {
            get { return GetDblAttrib(2083); }
        }

        /// <summary>
        /// Double attribute An indication of how difficult the problem is to solve, on a scale from 1
        /// (easiest) to 100 (hardest).
        /// </summary>
        public double AttentionLevel
        {
            // Per the description, this lies on a scale from 1 to 100, and higher means harder.
            get { return GetDblAttrib(2097); }
        }

        /// <summary>
        /// Double attribute The maximum estimated condition number of the basis matrices.
        /// </summary>
        public double MaxKappa
        {
            get { return GetDblAttrib(2098); }
        }

        /// <summary>
        /// Double attribute An measure of how complete the search tree is as a fraction of the size
        /// of the current tree.
        /// </summary>
        public double TreeCompletion
        {
            get { return GetDblAttrib(2104); }
        }

        /// <summary>
        /// Double attribute The an indication of what the level of difficulty might have been had
        /// the problem been solved to optimality.
        /// </summary>
        public double PredictedAttLevel
        {
            // This is a prediction for a solve to optimality, so it can differ from AttentionLevel
            // when the search stopped early.
            get { return GetDblAttrib(2105); }
        }

        /// <summary>
        /// Double attribute The observed value of the CPI.
        /// </summary>
        public double ObservedPrimalIntegral
        {
            get { return GetDblAttrib(2106); }
        }

        /// <summary>
        /// Double attribute The scale factor used to obtain a dimensionless value for the CPI.
        /// </summary>
        public double CpiScaleFactor
        {
            get { return GetDblAttrib(2117); }
        }

        /// <summary>
        /// Double attribute The current solution value, or if undefined, the value of the last
        /// solution found (the one that corresponds to the solution vector returned by
        /// XPRSgetsolution).
        /// </summary>
        public double ObjVal
        {
            // When the current value is undefined, this falls back to the last solution found.
            // That is the one whose vector XPRSgetsolution returns.
            get { return GetDblAttrib(2118); }
        }

        /// <summary>
        /// Double attribute The amount of work done, in work units.
        /// </summary>
        public double Work
        {
            get { return GetDblAttrib(2120); }
        }

        /// <summary>
        /// String control Give name for right-hand-side vector.
        ///
        /// </summary>
        public string MPSRHSName
        {
            // String controls use the same shared-id pattern through GetStrControl and
            // SetStrControl. The string is passed on as given, with no check here.
            get { return GetStrControl(6001); }
            set { SetStrControl(6001, value); }
        }

        /// <summary>
        /// String control Provide the name of objective function.
        ///
        /// </summary>
        public string MPSObjName
        {
            get { return GetStrControl(6002); }
            set { SetStrControl(6002, value); }
        }

        /// <summary>
        /// String control Give name of set of range values.
        ///
        /// </summary>
        public string MPSRangeName
        {
            get { return GetStrControl(6003); }
            set { SetStrControl(6003, value); }
        }

        /// <summary>
        /// String control Give name under which the upper and lower bounds are accessible.
        /// </summary>
        public string MPSBoundName
        {
            get { return GetStrControl(6004); }
            set { SetStrControl(6004, value); }
        }

        /// <summary>
        /// String control Define and set output masks for different output classes.
        ///
        /// </summary>
        public string OutputMask
        {
            get { return GetStrControl(6005); }
            set { SetStrControl(6005, value); }
        }

        /// <summary>
        /// String control Specify name of method file to use for tuning.
        ///
        /// </summary>
        public string TunerMethodFile
        {
            get { return GetStrControl(6017); }
            set { SetStrControl(6017, value); }
        }

        /// <summary>
        /// String control Specify directory in which to put tuner results.
        ///
        /// </summary>
        public string TunerOutputPath
        {
            get { return GetStrControl(6018); }
            set { SetStrControl(6018, value); }
        }

        /// <summary>
        /// String control Specify tuning session name.
        ///
        /// </summary>
        public string TunerSessionName
        {
            get { return GetStrControl(6019); }
            set { SetStrControl(6019, value); }
        }

        /// <summary>
        /// String control Specify the service used for remote compute execution.
        ///
        /// </summary>
        public string ComputeExecService
        {
            get { return GetStrControl(6022); }
            set { SetStrControl(6022, value); }
        }

        /// <summary>
        /// String attribute Matrix name.
        /// </summary>
        public string MatrixName
        {
            // String attributes are read-only and are fetched again on every read.
            get { return GetStrAttrib(3001); }
        }

        /// <summary>
        /// String attribute Bound set name.
        /// </summary>
        public string BoundName
        {
            get { return GetStrAttrib(3002); }
        }

        /// <summary>
        /// (Deprecated) String attribute Objective function row name.
        /// </summary>
        [Obsolete("Obsolete since version 41.00", false)]
        public string ObjName
        {
            // Obsolete with false makes callers compile with a warning, not an error. Changing it
            // to true would break every caller that still reads it.
            get { return GetStrAttrib(3003); }
        }

        /// <summary>
        /// String attribute Right hand side name.
        /// </summary>
        public string RHSName
        {
            get { return GetStrAttrib(3004); }
        }

        /// <summary>
        /// String attribute Range name set name.
        /// </summary>
        public string RangeName
        {
            get { return GetStrAttrib(3005); }
        }

        /// <summary>
        /// String attribute Xpress Version.
        /// </summary>
        public string XpressVersion
        {
            get { return GetStrAttrib(3010); }
        }

        /// <summary>
        /// String attribute Xpress UUID.
        /// </summary>
        public string UUID
        {
            get { return GetStrAttrib(3011); }
        }

        /// <summary>
        /// Double attribute Value of primal objective in interior point solution.
        /// </summary>
        public double BarPrimalObj
        {
            // These barrier attributes describe an interior point solution. Reading them after a
            // solve that used no barrier gives nothing tied to the result.
            get { return GetDblAttrib(4001); }
        }

        /// <summary>
        /// Double attribute Value of dual objective in interior point solution.
        /// </summary>
        public double BarDualObj
        {
            get { return GetDblAttrib(4002); }
        }

        /// <summary>
        /// Double attribute Measure of primal infeasibility in last interior point iteration.
        /// </summary>
        public double BarPrimalInf
        {
            get { return GetDblAttrib(4003); }
        }

        /// <summary>
        /// Double attribute Measure of dual infeasibility in last interior point iteration.
        /// </summary>
        public double BarDualInf
        {
            get { return GetDblAttrib(4004); }
        }

        /// <summary>
        /// Double attribute Measure of complementarity gap.
        /// </summary>
        public double BarCGap
        {
            get { return GetDblAttrib(4005); }
        }

        /// <summary>
        /// Integer attribute Number of interior point solution iterations.
        /// </summary>
        public int BarIter
        {
            get { return GetIntAttrib(5001); }
        }

        /// <summary>
        /// Long Integer attribute Number of non-zeros in ADAT' system.
        /// </summary>
        public long BarAASize
        {
            // This is long for the same reason as the other large non-zero counts. It is read
            // through GetLongAttrib and so needs no cast.
            get { return GetLongAttrib(5002); }
        }

        /// <summary>
        /// Long Integer attribute Number of non-zeros in Cholesky matrix.
        /// </summary>
        public long BarLSize
        {
            get { return GetLongAttrib(5003); }
        }

        /// <summary>
        /// Integer attribute Number of dense columns in Cholesky matrix.
        /// </summary>
        public int BarDenseCol
        {
            get { return GetIntAttrib(5004); }
        }

        /// <summary>
        /// Integer attribute Number of pushes during crossover.
        /// </summary>
        public int BarCrossover
        {
            get { return GetIntAttrib(5005); }
        }

        /// <summary>
        /// Control to Counts the number of function evaluations.
        ///
        /// </summary>
        public int NlpFuncEval
        {
            // NLP controls use the same get/set pattern with one shared id per property. As int
            // controls, they forward whatever int they are given.
            get { return GetIntControl(12312); }
            set { SetIntControl(12312, value); }
        }

        /// <summary>
        /// Integer control Toggles Nonlinear output.
        ///
        /// </summary>
        public int NlpLog
        {
            get { return GetIntControl(12316); }
            set { SetIntControl(12316, value); }
        }

        /// <summary>
        /// Integer control Compute residual after each call to a user function.
        ///
        /// </summary>
        public int NlpEvaluate
        {
            get { return GetIntControl(12334); }
            set { SetIntControl(12334, value); }
        }

        /// <summary>
        /// Integer control Level of NLP presolve performed.
        ///
        /// </summary>
        public int NlpPresolve
        {
            get { return GetIntControl(12344); }
            set { SetIntControl(12344, value); }
        }

        /// <summary>
        /// Integer control Toggles Successive Linear Programming output.
        ///
        /// </summary>
        public int SlpLog
        {
            get { return GetIntControl(12346); }
            set { SetIntControl(12346, value); }
        }

        /// <summary>
        /// Integer control Toggles the use of the local nonlinear solver for computing the objective
        /// and the global bounds.
        ///
        /// </summary>
        public int LocalSolver
        {
            get { return GetIntControl(12352); }
            set { SetIntControl(12352, value); }
        }

        /// <summary>
        /// Integer control Specify action to take when computed value is outside simple bounds.
        ///
        /// </summary>
        public int NlpStopOutOfRange
        {
            get { return GetIntControl(12354); }
            set { SetIntControl(12354, value); }
        }

        /// <summary>
        /// Integer control Enable/disable threading support in user callbacks.
        ///
        /// </summary>
        public int NlpThreadSafeUserFunc
        {
            get { return GetIntControl(12359); }
            set { SetIntControl(12359, value); }
        }

        /// <summary>
        /// Integer control Computation of partial derivatives.
        ///
        /// </summary>
        public int NlpJacobian
        {
            get { return GetIntControl(12360); }
            set { SetIntControl(12360, value); }
        }

        /// <summary>
        /// Integer control Specify how much information about the Hessian to compute.
        ///
        /// </summary>
        public int NlpHessian
        {
            get { return GetIntControl(12361); }
            set { SetIntControl(12361, value); }
        }

        /// <summary>
        /// Control to Specify feature to use for global optimization in the nonlinear branch and
        /// bound.
        ///
        /// </summary>
        public int MultiStart
        {
            get { return GetIntControl(12362); }
            set { SetIntControl(12362, value); }
        }

        /// <summary>
        /// Integer control Specify number of threads to use for concurrent multistart.
        ///
        /// </summary>
        public int MultiStart_Threads
        {
            // This is separate from PreRootThreads, and setting one does not change the other.
            get { return GetIntControl(12363); }
            set { SetIntControl(12363, value); }
        }

        /// <summary>
        /// Integer control Stop when the maximum number of starts has been reached.
        ///
        /// </summary>
        public int MultiStart_MaxSolves
        {
            // Per the description, the multistart stops once this many starts are reached. It is
            // independent of the time limit above.
            get { return GetIntControl(12364); }
            set { SetIntControl(12364, value); }
        }

        /// <summary>
        /// Integer control Stop after the specified number of elapsed seconds.
        ///
        /// </summary>
        public int MultiStart_MaxTime
        {
            // This is an int control, so only whole seconds can be expressed, unlike the double
            // TimeLimit.
            get { return GetIntControl(12365); }
            set { SetIntControl(12365, value); }
        }

        /// <summary>
        /// Integer control Specify maximum time allowed for the NLP solver.
        ///
        /// </summary>
        public int NlpMaxTime
        {
            // Like MultiStart_MaxTime, this takes whole seconds in an int, so it cannot express a
            // fractional limit.
            get { return GetIntControl(12366); }
            set { SetIntControl(12366, value); }
        }

        /// <summary>
        /// Integer control GLOBAL: Defines which derivatives to compute.
        ///
        /// </summary>
        public int NlpDerivatives
        {
            get { return GetIntControl(12373); }
            set { SetIntControl(12373, value); }
        }

        /// <summary>
        /// Integer Control Toggles the use of reformulations of nonlinear expressions for the local
        /// solver.
        ///
        /// </summary>
        public int NlpReformulate
        {
            get { return GetIntControl(12392); }
            set { SetIntControl(12392, value); }
        }

        /// <summary>
        /// Integer control Toggle controlling where NLP presolve is enabled.
        ///
        /// </summary>
        public int NlpPresolveOps
        {
            get { return GetIntControl(12393); }
            set { SetIntControl(12393, value); }
        }

        /// <summary>
        /// Integer control Toggles MultiStart output.
        ///
        /// </summary>
        public int MultiStart_Log
        {
            get { return GetIntControl(12395); }
            set { SetIntControl(12395, value); }
        }

        /// <summary>
        /// Integer control Specify random number seed to generate starting point for multistart.
        ///
        /// </summary>
        public int MultiStart_Seed
        {
            get { return GetIntControl(12396); }
            set { SetIntControl(12396, value); }
        }
    }
}
