using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Optimizer
{
  /// <summary>
  /// The <c>XPRSprob</c> class represents optimization problems.
  /// </summary>
  public partial class XPRSprob : XPRSobject, ICloneable
  {
    /// <summary>
    /// Selects the algorithm to use when solving a problem of a specified type with the general solve method. Defaults to DEFAULTALG_AUTO.
    /// </summary>
    public DefaultAlg DefaultAlg { get { return (DefaultAlg)GetIntControl(8023); } set { SetIntControl(8023, (int)value); } }

    /// <summary>
    /// Determines which strategy to use for branching variable selection. Defaults to 1 (estimate based selection).
    /// </summary>
    public int VarSelection { get { return GetIntControl(8025); } set { SetIntControl(8025, value); } }

    /// <summary>
    /// Determines which node to choose to branch from after solving an LP relaxation. Defaults to 3 (dynamically selects the base strategy between hybrid best and local first search).
    /// </summary>
    public int NodeSelection { get { return GetIntControl(8026); } set { SetIntControl(8026, value); } }

    /// <summary>
    /// Determines how to move backwards through the branch and bound tree when the search space at one branch has been completely explored. Defaults to -1 (automatic selection).
    /// </summary>
    public int BackTrack { get { return GetIntControl(8027); } set { SetIntControl(8027, value); } }

    /// <summary>
    /// Controls the output of MIP information during the global search.  Defaults to 0.
    /// </summary>
    public int MIPLog { get { return GetIntControl(8028); } set { SetIntControl(8028, value); } }

    /// <summary>
    /// Determines which rows are removed from the matrix when presolved. Defaults to 1.
    /// </summary>
    public int KeepNRows { get { return GetIntControl(8030); } set { SetIntControl(8030, value); } }

    /// <summary>
    /// Controls the reporting of problem size. Defaults to 0 (no reporting).
    /// </summary>
    public int MPSEcho { get { return GetIntControl(8032); } set { SetIntControl(8032, value); } }

    /// <summary>
    /// Number of lines per page. Defaults to 20.
    /// </summary>
    public int MaxPageLines { get { return GetIntControl(8034); } set { SetIntControl(8034, value); } }

    /// <summary>
    /// Controls whether optimization logging occurs. Defaults to 1.
    /// </summary>
    public int OutputLog { get { return GetIntControl(8035); } set { SetIntControl(8035, value); } }

    /// <summary>
    /// Determines whether or not to save a basic solution to the LP problem. Defaults to 1.
    /// </summary>
    public int BarSolution { get { return GetIntControl(8038); } set { SetIntControl(8038, value); } }

    /// <summary>
    /// Hint for cache sizing during solving. Defaults to -1 (system determined hints). Obsolete!
    /// </summary>
    [Obsolete("Obsolete since version 41.00", false)]
    public int CacheSize { get { return GetIntControl(8043); } set { SetIntControl(8043, value); } }

    /// <summary>
    /// Controls whether Newton barrier solutions are to be converted to a basic solution. Defaults to 1.
    /// </summary>
    public int CrossOver { get { return GetIntControl(8044); } set { SetIntControl(8044, value); } }

    /// <summary>
    /// Maximum number of barrier iterations. Defaults to 500.
    /// </summary>
    public int BarIterLimit { get { return GetIntControl(8045); } set { SetIntControl(8045, value); } }

    /// <summary>
    /// Controls the type of the Cholesky algorithm used in the barrier. Defaults to 1.
    /// </summary>
    public int CholeskyAlg { get { return GetIntControl(8046); } set { SetIntControl(8046, value); } }

    /// <summary>
    /// Output level of barrier algorithm. Defaults to 1.
    /// </summary>
    public int BarOutput { get { return GetIntControl(8047); } set { SetIntControl(8047, value); } }

    /// <summary>
    /// Controls whether the addition of additional entities to the problem is allowed. Defaults to 0.
    /// </summary>
    public int ExtraMIPEnts { get { return GetIntControl(8051); } set { SetIntControl(8051, value); } }

    /// <summary>
    /// Number of iterations between basis refactorizations. Defaults to -1 (automatically determined).
    /// </summary>
    public int Refactor { get { return GetIntControl(8052); } set { SetIntControl(8052, value); } }

    /// <summary>
    /// Controls whether barrier algorithm may use multiple threads. Defaults to -1 (automatically determined).
    /// </summary>
    public int BarThreads { get { return GetIntControl(8053); } set { SetIntControl(8053, value); } }

    /// <summary>
    /// Controls whether active constraints are removed from the basis. Defaults to -1 (automatically determined).
    /// </summary>
    public int KeepBasis { get { return GetIntControl(8054); } set { SetIntControl(8054, value); } }

    /// <summary>
    /// Getter and setter must name the same control id, here 8060; the integer is passed through
    /// unchanged, so any range check is left to SetIntControl.
    /// </summary>
    public int CrossoverOps { get { return GetIntControl(8060); } set { SetIntControl(8060, value); } }

    /// <summary>
    /// Determines matrix and file use. Defaults to 1203.
    /// </summary>
    public int Version { get { return GetIntControl(8061); } set { SetIntControl(8061, value); } }

    /// <summary>
    /// Controls whether crossover may use multiple threads. Defaults to -1 (automatically determined).
    /// </summary>
    public int CrossoverThreads { get { return GetIntControl(8065); } set { SetIntControl(8065, value); } }

    /// <summary>
    /// 8068 is read back exactly as stored; this property applies no default and no clamping of its
    /// own.
    /// </summary>
    public int BigmMethod { get { return GetIntControl(8068); } set { SetIntControl(8068, value); } }

    /// <summary>
    /// Plain int pass-through on id 8071; each read calls GetIntControl again rather than caching a
    /// value.
    /// </summary>
    public int MPSNameLength { get { return GetIntControl(8071); } set { SetIntControl(8071, value); } }

    /// <summary>
    /// Control id 8073; changing this number changes which native control both the getter and the
    /// setter address.
    /// </summary>
    public int ElimFillIn { get { return GetIntControl(8073); } set { SetIntControl(8073, value); } }

    /// <summary>
    /// PresolveOps (8077) and MIPPresolve (8078) are distinct ids, and each property goes only
    /// through its own.
    /// </summary>
    public int PresolveOps { get { return GetIntControl(8077); } set { SetIntControl(8077, value); } }

    /// <summary>
    /// Controls whether the model is presolved before the MIP search. Recommended value is -1. Defaults to 1.
    /// </summary>
    public int MIPPresolve { get { return GetIntControl(8078); } set { SetIntControl(8078, value); } }

    /// <summary>
    /// Number of threads to use for a parallel MIP search. Defaults to 1.
    /// </summary>
    public int MIPThreads { get { return GetIntControl(8079); } set { SetIntControl(8079, value); } }

    /// <summary>
    /// The enum cast never throws. A native value with no named BarOrder member comes back as an
    /// unnamed BarOrder value, and writing casts the member back to its int.
    /// </summary>
    public BarOrder BarOrder { get { return (BarOrder)GetIntControl(8080); } set { SetIntControl(8080, (int)value); } }

    /// <summary>
    /// Controls whether depth-first backtrack search is performed. Defaults to 0.
    /// </summary>
    public int BreadthFirst { get { return GetIntControl(8082); } set { SetIntControl(8082, value); } }

    /// <summary>
    /// Determines whether or not to perturb problems considered difficult. Defaults to -1.
    /// </summary>
    public int AutoPerturb { get { return GetIntControl(8084); } set { SetIntControl(8084, value); } }

    /// <summary>
    /// Controls use of dense columns in the barrier. Default value <c>DENSECOLLIMIT_DEFAULT (= -1)</c>.
    /// </summary>
    public int DenseColLimit { get { return GetIntControl(8086); } set { SetIntControl(8086, value); } }

    /// <summary>
    /// Enables main thread callbacks. Defaults to 0.
    /// </summary>
    public int CallbackFromMainThread { get { return GetIntControl(8090); } set { SetIntControl(8090, value); } }

    /// <summary>
    /// Give a size hint for the modelling object buffer. Defaults to 2000.
    /// </summary>
    public int MaxMCoeffBufferElems { get { return GetIntControl(8091); } set { SetIntControl(8091, value); } }

    /// <summary>
    /// Controls whether the problem will be refined if it is found to be infeasible or unbounded.  Defaults to -1.
    /// </summary>
    public int RefineOps { get { return GetIntControl(8093); } set { SetIntControl(8093, value); } }

    /// <summary>
    /// Maximum number iterations in a refinement solve of a continuous problem. Defaults to 0.
    /// </summary>
    public int LpRefineIterLimit { get { return GetIntControl(8094); } set { SetIntControl(8094, value); } }

    /// <summary>
    /// Maximum number iterations in a refinement solve of a MIP problem. Defaults to 0.
    /// </summary>
    public int MipRefineIterLimit { get { return GetIntControl(8095); } set { SetIntControl(8095, value); } }

    /// <summary>
    /// DualizeOps (8097) is a separate id from Dualize (8144); the two properties must stay bound
    /// to different numbers.
    /// </summary>
    public int DualizeOps { get { return GetIntControl(8097); } set { SetIntControl(8097, value); } }

    /// <summary>
    /// Maximum number of crossover iterations. Defaults to large value.
    /// </summary>
    public int CrossoverIterLimit { get { return GetIntControl(8104); } set { SetIntControl(8104, value); } }

    /// <summary>
    /// Controls whether presolve removes linearly independent rows from the system matrix. Defaults to -1 (automatic selection).
    /// </summary>
    public int PreBasisRed { get { return GetIntControl(8106); } set { SetIntControl(8106, value); } }

    /// <summary>
    /// Controls sorting of presolved matrix. Defaults to 1.
    /// </summary>
    public int PreSort { get { return GetIntControl(8107); } set { SetIntControl(8107, value); } }

    /// <summary>
    /// Degree of permutation applied to presolved matrix. Defaults to -1 (automatic selection).
    /// </summary>
    public int PrePermute { get { return GetIntControl(8108); } set { SetIntControl(8108, value); } }

    /// <summary>
    /// PrePermuteSeed sits on 8109, next to PrePermute's 8108; swapping the two ids would silently
    /// cross the properties.
    /// </summary>
    public int PrePermuteSeed { get { return GetIntControl(8109); } set { SetIntControl(8109, value); } }

    /// <summary>
    /// How much workspace that will be used during optimization. Defaults to 0.
    /// </summary>
    public int MaxMemorySoft { get { return GetIntControl(8112); } set { SetIntControl(8112, value); } }

    /// <summary>
    /// Controls how often cutting planes are to be applied in the problem. Defaults to -1.
    /// </summary>
    public int CutFreq { get { return GetIntControl(8116); } set { SetIntControl(8116, value); } }

    /// <summary>
    /// Controls whether symmetry information in the problem is to be used. Obsolete!
    /// </summary>
    [Obsolete("Obsolete since version 47.00", false)]
    public int SymSelect { get { return GetIntControl(8117); } set { SetIntControl(8117, value); } }

    /// <summary>
    /// Controls whether symmetry information in the problem is to be used. Defaults to -1.
    /// </summary>
    public int Symmetry { get { return GetIntControl(8118); } set { SetIntControl(8118, value); } }

    /// <summary>
    /// How much workspace that will be at most available during optimization. Defaults to 0.
    /// </summary>
    public int MaxMemoryHard { get { return GetIntControl(8119); } set { SetIntControl(8119, value); } }

    /// <summary>
    /// Controls how MIQCP problems are solved when default general algorithms are used. Defaults to 1.
    /// </summary>
    public int MIQCPAlg { get { return GetIntControl(8125); } set { SetIntControl(8125, value); } }

    /// <summary>
    /// Controls the generation of cuts for QCP problems. Defaults to 1.
    /// </summary>
    public int QCCuts { get { return GetIntControl(8126); } set { SetIntControl(8126, value); } }

    /// <summary>
    /// Controls which algorithm to use for QCQP's at the root node when B&B is used. Defaults to automatic selection.
    /// </summary>
    public int QCRootAlg { get { return GetIntControl(8127); } set { SetIntControl(8127, value); } }

    /// <summary>
    /// Control the nonlinear conversion in the presolver. Defaults to -1, meaning automatic.
    /// </summary>
    public int PreConvertSeparable { get { return GetIntControl(8128); } set { SetIntControl(8128, value); } }

    /// <summary>
    /// Choose which algorithm to apply next when
    /// <ul>
    /// <li>using the network simplex algorithm,</li>
    /// <li>or when crossover fails</li>
    /// </ul>
    /// The default value is <c>ALGAFTERNETWORK_PRIMAL (= 1)</c>.
    /// </summary>
    public int AlgAfterNetwork { get { return GetIntControl(8129); } set { SetIntControl(8129, value); } }

    /// <summary>
    /// Trace reads and writes 8130 as a raw int, with no interpretation here.
    /// </summary>
    public int Trace { get { return GetIntControl(8130); } set { SetIntControl(8130, value); } }

    /// <summary>
    /// Limit the number of IISs reported when solving a model using the concurrent algorithm. Defaults to 0.
    /// </summary>
    public int MaxIIS { get { return GetIntControl(8131); } set { SetIntControl(8131, value); } }

    /// <summary>
    /// Turns on or off detailed CPU usage logging in optimize method. Defaults to 0, meaning OFF.
    /// </summary>
    public int CPUTime { get { return GetIntControl(8133); } set { SetIntControl(8133, value); } }

    /// <summary>
    /// Controls generation of cover cuts at the top node or the entire tree. Defaults to -1, meaning automatic detection.
    /// </summary>
    public int CoverCuts { get { return GetIntControl(8134); } set { SetIntControl(8134, value); } }

    /// <summary>
    /// Controls generation of Gomory cuts at the top node or the entire tree. Defaults to -1, meaning automatic detection.
    /// </summary>
    public int GomCuts { get { return GetIntControl(8135); } set { SetIntControl(8135, value); } }

    /// <summary>
    /// Choose whether to fold the dual of the LP problem into the primal when it is better to use the dual simplex 
    /// algorithm, one of:
    /// <ul type="bullet">
    /// <li>LPFOLDING_OFF</li>
    /// <li>LPFOLDING_DUAL_TO_PRIMAL</li>
    /// <li>LPFOLDING_DUAL_TO_QP</li>
    /// </ul>
    /// Defaults to LPFOLDING_DUAL_TO_PRIMAL.
    /// </summary>
    public int LpFolding { get { return GetIntControl(8136); } set { SetIntControl(8136, value); } }

    /// <summary>
    /// Controls MPS and PSF problem file format. Defaults to 1.
    /// </summary>
    public int MPSFormat { get { return GetIntControl(8137); } set { SetIntControl(8137, value); } }

    /// <summary>
    /// Controls the aggressiveness of the cut generation. Defaults to -1 (automatic control).
    /// </summary>
    public int CutStrategy { get { return GetIntControl(8138); } set { SetIntControl(8138, value); } }

    /// <summary>
    /// Number of node levels with root node cutting cycles. The default is determined by the optimizer.
    /// </summary>
    public int CutDepth { get { return GetIntControl(8139); } set { SetIntControl(8139, value); } }

    /// <summary>
    /// Maximum number of cover cut rounds to be applied per dive at the tree levels. Defaults to -1.
    /// </summary>
    public int TreeCoverCuts { get { return GetIntControl(8140); } set { SetIntControl(8140, value); } }

    /// <summary>
    /// Maximum number of rounds of Gomory cuts to be added at tree nodes. -1 is automatic.
    /// </summary>
    public int TreeGomCuts { get { return GetIntControl(8141); } set { SetIntControl(8141, value); } }

    /// <summary>
    /// Controls the criteria to select cuts. Defaults to -1 (automatic selection).
    /// </summary>
    public int CutSelect { get { return GetIntControl(8142); } set { SetIntControl(8142, value); } }

    /// <summary>
    /// Controls the criteria to select cuts for the tree levels. Defaults to -1 (automatic selection).
    /// </summary>
    public int TreeCutSelect { get { return GetIntControl(8143); } set { SetIntControl(8143, value); } }

    /// <summary>
    /// Determines whether or not the matrix passed to the crossover routine of the barrier method is dualized before computing a basis. Defaults to 1.
    /// </summary>
    public int Dualize { get { return GetIntControl(8144); } set { SetIntControl(8144, value); } }

    /// <summary>
    /// 8145 pass-through; zero and negative values reach SetIntControl as given.
    /// </summary>
    public int DualGradient { get { return GetIntControl(8145); } set { SetIntControl(8145, value); } }

    /// <summary>
    /// SBIterLimit (8146) and SBBest (8147) are adjacent ids, so each property must keep its own
    /// number.
    /// </summary>
    public int SBIterLimit { get { return GetIntControl(8146); } set { SetIntControl(8146, value); } }

    /// <summary>
    /// Maximum number of strong branching iterations at non-root nodes. Defaults to -1.
    /// </summary>
    public int SBBest { get { return GetIntControl(8147); } set { SetIntControl(8147, value); } }

    /// <summary>
    /// Maximum number of indefinite iterations during barrier method. Defaults to 500.
    /// </summary>
    public int BarIndefLimit { get { return GetIntControl(8153); } set { SetIntControl(8153, value); } }

    /// <summary>
    /// Control how frequently to call the heuristic search. Defaults to -1 (automatically determined).
    /// </summary>
    public int HeurFreq { get { return GetIntControl(8155); } set { SetIntControl(8155, value); } }

    /// <summary>
    /// HeurDepth on 8156 sits between HeurFreq (8155) and HeurMaxSol (8157).
    /// </summary>
    public int HeurDepth { get { return GetIntControl(8156); } set { SetIntControl(8156, value); } }

    /// <summary>
    /// Limits the number of heuristic solutions per node. Defaults to -1 (i.e. not used).
    /// </summary>
    public int HeurMaxSol { get { return GetIntControl(8157); } set { SetIntControl(8157, value); } }

    /// <summary>
    /// Maximum number of nodes allowed in the heuristic search. Defaults to -1 (automatic).
    /// </summary>
    public int HeurNodes { get { return GetIntControl(8158); } set { SetIntControl(8158, value); } }

    /// <summary>
    /// Controls whether all solutions found need to improve upon the current best solution. Defaults to 1.
    /// </summary>
    public int LNPBest { get { return GetIntControl(8160); } set { SetIntControl(8160, value); } }

    /// <summary>
    /// In each iteration, limit on the number of optimal solutions to branch on; defaults to 300.
    /// </summary>
    public int LNPIterLimit { get { return GetIntControl(8161); } set { SetIntControl(8161, value); } }

    /// <summary>
    /// Controls the selection of which nodes to branch down or up at a MIP node first. Defaults to UP.
    /// </summary>
    public int BranchChoice { get { return GetIntControl(8162); } set { SetIntControl(8162, value); } }

    /// <summary>
    /// 8163 is int-valued; unlike ExtraSetElems it does not use the 64-bit accessors.
    /// </summary>
    public int BarRegularize { get { return GetIntControl(8163); } set { SetIntControl(8163, value); } }

    /// <summary>
    /// Lists the global entities to branch on when strong branching. Defaults to 1.
    /// </summary>
    public int SBSelect { get { return GetIntControl(8164); } set { SetIntControl(8164, value); } }

    /// <summary>
    /// Controls whether the IIS Manager is used during IIS isolation. Defaults to IISLOG_AUTO.
    /// </summary>
    public int IISLog { get { return GetIntControl(8165); } set { SetIntControl(8165, value); } }

    /// <summary>
    /// LocalChoice and LocalBacktrack use 8170 and 8171; MaxLocalBacktrack is a third, separate id
    /// (8257).
    /// </summary>
    public int LocalChoice { get { return GetIntControl(8170); } set { SetIntControl(8170, value); } }

    /// <summary>
    /// 8171 is read back as an int; every get calls GetIntControl, so no stale copy is held here.
    /// </summary>
    public int LocalBacktrack { get { return GetIntControl(8171); } set { SetIntControl(8171, value); } }

    /// <summary>
    /// Controls the dual simplex pricing method of choice. Defaults to 1.
    /// </summary>
    public int DualStrategy { get { return GetIntControl(8174); } set { SetIntControl(8174, value); } }

    /// <summary>
    /// Indicates whether the problem is to fit in L1 or L2 cache, or none of them. Obsolete!
    /// </summary>
    [Obsolete("Obsolete since version 41.00", false)]
    public int L1Cache { get { return GetIntControl(8175); } set { SetIntControl(8175, value); } }

    /// <summary>
    /// Greedy like heuristic search; 1 is fast, 2 searches deeper than 1.
    /// </summary>
    public int HeurDiveStrategy { get { return GetIntControl(8177); } set { SetIntControl(8177, value); } }

    /// <summary>
    /// Invokes particular heuristic procedures. Defaults to -1 (automatic selection).
    /// </summary>
    public int HeurSelect { get { return GetIntControl(8178); } set { SetIntControl(8178, value); } }

    /// <summary>
    /// Barrier starting point technique. Defaults to -1 (automatic selection).
    /// </summary>
    public int BarStart { get { return GetIntControl(8180); } set { SetIntControl(8180, value); } }

    /// <summary>
    /// Determines whether to use a maximum number of cycles of presolve or to run until no further reduction (without reduction limit). The default is -1.
    /// </summary>
    public int PresolvePasses { get { return GetIntControl(8183); } set { SetIntControl(8183, value); } }

    /// <summary>
    /// Controls the method to use to stabilize numerical problems in the barrier. Obsolete!
    /// </summary>
    [Obsolete("Obsolete since version 45.00", false)]
    public int BarNumStability { get { return GetIntControl(8186); } set { SetIntControl(8186, value); } }

    /// <summary>
    /// BarOrderThreads (8187) is separate from both BarOrder (8080) and BarThreads (8053).
    /// </summary>
    public int BarOrderThreads { get { return GetIntControl(8187); } set { SetIntControl(8187, value); } }

    /// <summary>
    /// Controls whether the addition of extra sets to the problem is allowed. Defaults to 0.
    /// </summary>
    public int ExtraSets { get { return GetIntControl(8190); } set { SetIntControl(8190, value); } }

    /// <summary>
    /// Gives a hint on how much memory to allocate for new sets. Defaults to -1.
    /// </summary>
    public long ExtraSetElems { get { return GetLongControl(8191); } set { SetLongControl(8191, value); } }

    /// <summary>
    /// Controls the mixed IP heuristics. Defaults to -1 (automatically determined).
    /// </summary>
    public int FeasibilityPump { get { return GetIntControl(8193); } set { SetIntControl(8193, value); } }

    /// <summary>
    /// Controls whether coefficient elimination is performed. Defaults to -1.
    /// </summary>
    public int PreCoefElim { get { return GetIntControl(8194); } set { SetIntControl(8194, value); } }

    /// <summary>
    /// Controls whether dominated columns should be eliminated. Defaults to -1.
    /// </summary>
    public int PreDomCol { get { return GetIntControl(8195); } set { SetIntControl(8195, value); } }

    /// <summary>
    /// Controls how often to use the diving heuristic. Defaults to -1 (automatically determined).
    /// </summary>
    public int HeurSearchFreq { get { return GetIntControl(8196); } set { SetIntControl(8196, value); } }

    /// <summary>
    /// When greater than zero, controls whether the diving heuristics should use a heuristic speed up. Defaults to -1, meaning automatic detection.
    /// </summary>
    public int HeurDiveSpeedUp { get { return GetIntControl(8197); } set { SetIntControl(8197, value); } }

    /// <summary>
    /// SBEstimate on 8198: a raw int goes in and a raw int comes out.
    /// </summary>
    public int SBEstimate { get { return GetIntControl(8198); } set { SetIntControl(8198, value); } }

    /// <summary>
    /// Total number of cores that are available for barrier algorithm. Defaults to -1 (automatic).
    /// </summary>
    public int BarCores { get { return GetIntControl(8202); } set { SetIntControl(8202, value); } }

    /// <summary>
    /// Controls the interval in which to check on MIP node time limit. Defaults to -1 (system determined).
    /// </summary>
    public int MaxChecksOnMaxTime { get { return GetIntControl(8203); } set { SetIntControl(8203, value); } }

    /// <summary>
    /// Controls the interval in which to check on maximum cut generation time limit. Defaults to -1 (system determined).
    /// </summary>
    public int MaxChecksOnMaxCutTime { get { return GetIntControl(8204); } set { SetIntControl(8204, value); } }

    /// <summary>
    /// Controls whether to reuse pseudo costs from earlier MIP solution attempts. Defaults to -1, meaning automatic.
    /// </summary>
    public int HistoryCosts { get { return GetIntControl(8206); } set { SetIntControl(8206, value); } }

    /// <summary>
    /// Choose which algorithm to apply next after Newton barrier solved an LP. Defaults to 2.
    /// </summary>
    public int AlgAfterCrossOver { get { return GetIntControl(8208); } set { SetIntControl(8208, value); } }

    /// <summary>
    /// Controls if callback to user setup code is protected by a mutex. Defaults to 0, meaning OFF.
    /// </summary>
    public int MutexCallBacks { get { return GetIntControl(8210); } set { SetIntControl(8210, value); } }

    /// <summary>
    /// BarCrash uses 8211; the property holds no state of its own, and each read calls
    /// GetIntControl.
    /// </summary>
    public int BarCrash { get { return GetIntControl(8211); } set { SetIntControl(8211, value); } }

    /// <summary>
    /// Determines which objective coefficients are used to select the incumbent to round in the heuristic search when solving a MIP problem. Defaults to -1.
    /// </summary>
    public int HeurDiveSoftRounding { get { return GetIntControl(8215); } set { SetIntControl(8215, value); } }

    /// <summary>
    /// Controls how to round to feasible when performing the heuristic search at the top of the tree. Defaults to -1, meaning automatic detection.
    /// </summary>
    public int HeurSearchRootSelect { get { return GetIntControl(8216); } set { SetIntControl(8216, value); } }

    /// <summary>
    /// Controls how to round to feasible when performing a tree search. Defaults to -1, meaning automatic detection.
    /// </summary>
    public int HeurSearchTreeSelect { get { return GetIntControl(8217); } set { SetIntControl(8217, value); } }

    /// <summary>
    /// Determines if MPS files should be read in MPS18 format or not.  Defaults to 0, meaning OFF.
    /// </summary>
    public int MPS18Compatible { get { return GetIntControl(8223); } set { SetIntControl(8223, value); } }

    /// <summary>
    /// RootPresolve (8224) is a separate id from MIPPresolve (8078) and PresolveOps (8077).
    /// </summary>
    public int RootPresolve { get { return GetIntControl(8224); } set { SetIntControl(8224, value); } }

    /// <summary>
    /// 8227 pass-through under the casing CrossOverDRP, distinct from CrossOver (8044) and
    /// CrossoverOps (8060).
    /// </summary>
    public int CrossOverDRP { get { return GetIntControl(8227); } set { SetIntControl(8227, value); } }

    /// <summary>
    /// Controls whether logging header should be printed even if no MIP search is performed. Can also be disabled. Defaults to 1 (ON).
    /// </summary>
    public int ForceOutput { get { return GetIntControl(8229); } set { SetIntControl(8229, value); } }

    /// <summary>
    /// PrimalOps on 8231; the value is not interpreted at this layer.
    /// </summary>
    public int PrimalOps { get { return GetIntControl(8231); } set { SetIntControl(8231, value); } }

    /// <summary>
    /// Deterministic on 8232 is an int, not a bool, so any integer can be written through it.
    /// </summary>
    public int Deterministic { get { return GetIntControl(8232); } set { SetIntControl(8232, value); } }

    /// <summary>
    /// Controls whether LP probing is performed. Defaults to -1 (automatic selection).
    /// </summary>
    public int PreProbing { get { return GetIntControl(8238); } set { SetIntControl(8238, value); } }

    /// <summary>
    /// Control the memory usage in the MIP search tree. Defaults to -1.
    /// </summary>
    public int TreeMemoryLimit { get { return GetIntControl(8242); } set { SetIntControl(8242, value); } }

    /// <summary>
    /// TreeCompression, TreeDiagnostics and MaxTreeFileSize take the consecutive ids 8243 to 8245.
    /// </summary>
    public int TreeCompression { get { return GetIntControl(8243); } set { SetIntControl(8243, value); } }

    /// <summary>
    /// 8244; reads and writes go straight to the integer accessors.
    /// </summary>
    public int TreeDiagnostics { get { return GetIntControl(8244); } set { SetIntControl(8244, value); } }

    /// <summary>
    /// MaxTreeFileSize is int-valued, so this property is limited to the 32-bit signed range.
    /// </summary>
    public int MaxTreeFileSize { get { return GetIntControl(8245); } set { SetIntControl(8245, value); } }

    /// <summary>
    /// Controls which clique strategy to apply in MIP presolve. Defaults to 0.
    /// </summary>
    public int PreCliqueStrategy { get { return GetIntControl(8247); } set { SetIntControl(8247, value); } }

    /// <summary>
    /// Maximum solution time to use in the heuristic repair of infeasible solutions. Defaults to -1. Obsolete!
    /// </summary>
    [Obsolete("Obsolete since version 41.00", false)]
    public int RepairInfeasMaxTime { get { return GetIntControl(8250); } set { SetIntControl(8250, value); } }

    /// <summary>
    /// Control whether to check convexity of quadratic expressions if they do not have a type associated (e.g. SetQObjective without type argument). Defaults to 0.
    /// </summary>
    public int IfCheckConvexity { get { return GetIntControl(8251); } set { SetIntControl(8251, value); } }

    /// <summary>
    /// Controls whether the primal solution should be unshifted. Defaults to -1, meaning internal consistency based unshifting.
    /// OFF=0, ON=1, internal consistency based unshifting=-1
    /// </summary>
    public int PrimalUnshift { get { return GetIntControl(8252); } set { SetIntControl(8252, value); } }

    /// <summary>
    /// Controls if and what repair method to use for optimizing with indefinite general quadratic matrices. Defaults to RIQ_AUTO.
    /// </summary>
    public RepairIndefiniteQuadratic RepairIndefiniteQ { get { return (RepairIndefiniteQuadratic)GetIntControl(8254); } set { SetIntControl(8254, (int)value); } }

    /// <summary>
    /// Controls whether the ramp-up strategy shall be applied in the MIP search. Defaults to -1 (i.e. automatic).
    /// </summary>
    public int MipRampup { get { return GetIntControl(8255); } set { SetIntControl(8255, value); } }

    /// <summary>
    /// Controls the amount of local backtracks to allow in the local search. Defaults to -1 (automatic).
    /// </summary>
    public int MaxLocalBacktrack { get { return GetIntControl(8257); } set { SetIntControl(8257, value); } }

    /// <summary>
    /// Controls usage of solution from user callback. Defaults to -1 (automatic).
    /// </summary>
    public int UserSolHeuristic { get { return GetIntControl(8258); } set { SetIntControl(8258, value); } }

    /// <summary>
    /// Control whether to use special bounds for the objective value and convert such constraints to bounds. Defaults to -1.
    /// </summary>
    public int PreConvertObjToCons { get { return GetIntControl(8260); } set { SetIntControl(8260, value); } }

    /// <summary>
    /// Enforces using the parallel dual solver in concurrent optimization computations. Defaults to 0.
    /// </summary>
    public int ForceParallelDual { get { return GetIntControl(8265); } set { SetIntControl(8265, value); } }

    /// <summary>
    /// Controls MIP dive backtrack policy based on search depth. Default value is -1 (automatic selection).
    /// </summary>
    public int BacktrackTie { get { return GetIntControl(8266); } set { SetIntControl(8266, value); } }

    /// <summary>
    /// Disable the use of MIP logical disjunction branching for to-be binary columns if it would need auxiliary columns and constraints. Defaults to -1.
    /// </summary>
    public int BranchDisj { get { return GetIntControl(8267); } set { SetIntControl(8267, value); } }

    /// <summary>
    /// MipFracReduce on 8270, passed through unchanged.
    /// </summary>
    public int MipFracReduce { get { return GetIntControl(8270); } set { SetIntControl(8270, value); } }

    /// <summary>
    /// ConcurrentThreads (8274) is separate from Threads (8278), MIPThreads (8079) and the other
    /// thread-count properties.
    /// </summary>
    public int ConcurrentThreads { get { return GetIntControl(8274); } set { SetIntControl(8274, value); } }

    /// <summary>
    /// MaxScaleFactor is an int control (8275), so fractional values cannot be expressed through
    /// this property.
    /// </summary>
    public int MaxScaleFactor { get { return GetIntControl(8275); } set { SetIntControl(8275, value); } }

    /// <summary>
    /// HeurThreads on 8276, independent of TunerThreads (8363) and the background thread counts.
    /// </summary>
    public int HeurThreads { get { return GetIntControl(8276); } set { SetIntControl(8276, value); } }

    /// <summary>
    /// Explicitly states the number of threads to use for a MIP search. Defaults to 1.
    /// </summary>
    public int Threads { get { return GetIntControl(8278); } set { SetIntControl(8278, value); } }

    /// <summary>
    /// HeurBeforeLP on 8280 is an int, not a bool.
    /// </summary>
    public int HeurBeforeLP { get { return GetIntControl(8280); } set { SetIntControl(8280, value); } }

    /// <summary>
    /// Determines whether dominated rows should be eliminated during MIP problem presolve. Defaults to 1.
    /// </summary>
    public int PreDomRow { get { return GetIntControl(8281); } set { SetIntControl(8281, value); } }

    /// <summary>
    /// BranchStructural on 8282, distinct from BranchChoice (8162) and BranchDisj (8267).
    /// </summary>
    public int BranchStructural { get { return GetIntControl(8282); } set { SetIntControl(8282, value); } }

    /// <summary>
    /// Controls whether the dual solution should be unshifted. Defaults to 1, meaning internal consistency based unshifting.
    /// OFF=0, ON=1, internal consistency based unshifting=-1
    /// </summary>
    public int QuadraticUnshift { get { return GetIntControl(8284); } set { SetIntControl(8284, value); } }

    /// <summary>
    /// Controls whether to apply presolving when calling the barrier. Defaults to -1.
    /// </summary>
    public int BarPresolveOps { get { return GetIntControl(8286); } set { SetIntControl(8286, value); } }

    /// <summary>
    /// QSimplexOps on 8288, passed through as a raw int.
    /// </summary>
    public int QSimplexOps { get { return GetIntControl(8288); } set { SetIntControl(8288, value); } }

    /// <summary>
    /// MipRestart on 8290, passed through as a raw int.
    /// </summary>
    public int MipRestart { get { return GetIntControl(8290); } set { SetIntControl(8290, value); } }

    /// <summary>
    /// Controls whether or not to apply conflict cuts to MIP problems to reduce the MIP search space. Defaults to -1, meaning automatic.
    /// </summary>
    public int ConflictCuts { get { return GetIntControl(8292); } set { SetIntControl(8292, value); } }

    /// <summary>
    /// Controls when presolve makes a protected row singleton. Defaults to 1.
    /// </summary>
    public int PreProtectDual { get { return GetIntControl(8293); } set { SetIntControl(8293, value); } }

    /// <summary>
    /// Shows the number of CPU 'cores' per physical package. Defaults to -1 (automatic).
    /// </summary>
    public int CoresPerCPU { get { return GetIntControl(8296); } set { SetIntControl(8296, value); } }

    /// <summary>
    /// Resource allocation strategy for Xpress Optimizer.
    /// </summary>
    public int ResourceStrategy { get { return GetIntControl(8297); } set { SetIntControl(8297, value); } }

    /// <summary>
    /// Clamping on 8301; no local range check is applied.
    /// </summary>
    public int Clamping { get { return GetIntControl(8301); } set { SetIntControl(8301, value); } }

    /// <summary>
    /// Yielding approach that might increase or decrease core activity. Obsolete!
    /// </summary>
    [Obsolete("Obsolete since version 41.00", false)]
    public int SleepOnThreadWait { get { return GetIntControl(8302); } set { SetIntControl(8302, value); } }

    /// <summary>
    /// Determines whether duplicate rows should be detected and removed during MIP problem presolve. Defaults to 1.
    /// </summary>
    public int PreDupRow { get { return GetIntControl(8307); } set { SetIntControl(8307, value); } }

    /// <summary>
    /// Specifies the instruction set architecture of the hardware and operating system platform.
    /// </summary>
    public int CPUPlatform { get { return GetIntControl(8312); } set { SetIntControl(8312, value); } }

    /// <summary>
    /// BarAlg on 8315 is separate from CholeskyAlg (8046).
    /// </summary>
    public int BarAlg { get { return GetIntControl(8315); } set { SetIntControl(8315, value); } }

    /// <summary>
    /// Sifting (8319), SiftSwitch (8425) and SiftPresolveOps (8435) are three distinct ids.
    /// </summary>
    public int Sifting { get { return GetIntControl(8319); } set { SetIntControl(8319, value); } }

    /// <summary>
    /// Controls whether to use the latest simplex solution to perform the basis crossover. Defaults to OFF.
    /// </summary>
    public int BarKeepLastSol { get { return GetIntControl(8323); } set { SetIntControl(8323, value); } }

    /// <summary>
    /// Controls the style of the LP log outputs. Defaults to 1.
    /// </summary>
    public int LPLogStyle { get { return GetIntControl(8326); } set { SetIntControl(8326, value); } }

    /// <summary>
    /// Random seed number for optimizer. Defaults to -1.
    /// </summary>
    public int RandomSeed { get { return GetIntControl(8328); } set { SetIntControl(8328, value); } }

    /// <summary>
    /// Maximum rounds to apply Q&Cs at intermediate nodes up to value of CutDepth. Defaults to -1.
    /// </summary>
    public int TreeQCCuts { get { return GetIntControl(8331); } set { SetIntControl(8331, value); } }

    /// <summary>
    /// Controls whether linearly dependent equality rows are removed from the matrix during presolving. Defaults to 1.
    /// </summary>
    public int PreLinDep { get { return GetIntControl(8333); } set { SetIntControl(8333, value); } }

    /// <summary>
    /// DualThreads on 8334, distinct from ForceParallelDual (8265).
    /// </summary>
    public int DualThreads { get { return GetIntControl(8334); } set { SetIntControl(8334, value); } }

    /// <summary>
    /// PreObjCutDetect through PreComponents occupy the consecutive ids 8336 to 8339, starting
    /// here.
    /// </summary>
    public int PreObjCutDetect { get { return GetIntControl(8336); } set { SetIntControl(8336, value); } }

    /// <summary>
    /// 8337, next to PreBndRedCone's 8338.
    /// </summary>
    public int PreBndRedQuad { get { return GetIntControl(8337); } set { SetIntControl(8337, value); } }

    /// <summary>
    /// 8338, next to PreBndRedQuad's 8337.
    /// </summary>
    public int PreBndRedCone { get { return GetIntControl(8338); } set { SetIntControl(8338, value); } }

    /// <summary>
    /// 8339, separate from MipComponents (8421).
    /// </summary>
    public int PreComponents { get { return GetIntControl(8339); } set { SetIntControl(8339, value); } }

    /// <summary>
    /// Maximum number of tasks that the MIP search allows to concurrently work on. Defaults to -1 (automatic).
    /// </summary>
    public int MaxMipTasks { get { return GetIntControl(8347); } set { SetIntControl(8347, value); } }

    /// <summary>
    /// Termination method for the MIP search trees. Defaults to -1 (automatic).
    /// </summary>
    public int MipTerminationMethod { get { return GetIntControl(8348); } set { SetIntControl(8348, value); } }

    /// <summary>
    /// PreConeDecomp on 8349, passed through unchanged.
    /// </summary>
    public int PreConeDecomp { get { return GetIntControl(8349); } set { SetIntControl(8349, value); } }

    /// <summary>
    /// Very advanced control over usage of non-convex objective function. Defaults to 0 (automatic).
    /// </summary>
    public int HeurForceSpecialObj { get { return GetIntControl(8350); } set { SetIntControl(8350, value); } }

    /// <summary>
    /// HeurSearchRootCutFreq (8351) is distinct from HeurSearchFreq (8196) and CutFreq (8116).
    /// </summary>
    public int HeurSearchRootCutFreq { get { return GetIntControl(8351); } set { SetIntControl(8351, value); } }

    /// <summary>
    /// PreElimQuad on 8353, passed through unchanged.
    /// </summary>
    public int PreElimQuad { get { return GetIntControl(8353); } set { SetIntControl(8353, value); } }

    /// <summary>
    /// PreImplications on 8356, passed through unchanged.
    /// </summary>
    public int PreImplications { get { return GetIntControl(8356); } set { SetIntControl(8356, value); } }

    /// <summary>
    /// Like the other enum properties, the cast accepts any int from GetIntControl without
    /// throwing.
    /// </summary>
    public TunerMode TunerMode { get { return (TunerMode)GetIntControl(8359); } set { SetIntControl(8359, (int)value); } }

    /// <summary>
    /// TunerMethod on 8360; an unnamed native value round-trips as an unnamed member.
    /// </summary>
    public TunerMethod TunerMethod { get { return (TunerMethod)GetIntControl(8360); } set { SetIntControl(8360, (int)value); } }

    /// <summary>
    /// TunerTarget on 8362 uses the same enum cast in both directions.
    /// </summary>
    public TunerTarget TunerTarget { get { return (TunerTarget)GetIntControl(8362); } set { SetIntControl(8362, (int)value); } }

    /// <summary>
    /// TunerThreads stays a plain int on 8363, unlike the enum-typed tuner properties around it.
    /// </summary>
    public int TunerThreads { get { return GetIntControl(8363); } set { SetIntControl(8363, value); } }

    /// <summary>
    /// When reading, specifies which similar input files are going to be considered for the solution process. Defaults to TUNER_HISTORY_AUTO.
    /// </summary>
    public TunerHistory TunerHistory { get { return (TunerHistory)GetIntControl(8365); } set { SetIntControl(8365, (int)value); } }

    /// <summary>
    /// TunerPermute on 8366, passed through unchanged.
    /// </summary>
    public int TunerPermute { get { return GetIntControl(8366); } set { SetIntControl(8366, value); } }

    /// <summary>
    /// TunerVerbose (8370) and TunerOutput (8372) are separate ids.
    /// </summary>
    public int TunerVerbose { get { return GetIntControl(8370); } set { SetIntControl(8370, value); } }

    /// <summary>
    /// Level of detail in tuner logging. Defaults to -1 (automatic selection).
    /// </summary>
    public int TunerOutput { get { return GetIntControl(8372); } set { SetIntControl(8372, value); } }

    /// <summary>
    /// Controls whether analytic center computation at pre-solve for the linear problems is allowed. Defaults to -1.
    /// </summary>
    public int PreAnalyticcenter { get { return GetIntControl(8374); } set { SetIntControl(8374, value); } }

    /// <summary>
    /// Controls whether auxiliary logical disjunctions are allowed in root node cut generation. Obsolete!
    /// </summary>
    [Obsolete("Obsolete since version 43.00", false)]
    public int NetCuts { get { return GetIntControl(8382); } set { SetIntControl(8382, value); } }

    /// <summary>
    /// Casting between int and LPFlags keeps every bit, so combined or unnamed values round-trip
    /// unchanged.
    /// </summary>
    public LPFlags LPFlags { get { return (LPFlags)GetIntControl(8385); } set { SetIntControl(8385, (int)value); } }

    /// <summary>
    /// MIPKappaFreq on 8386, passed through as a raw int.
    /// </summary>
    public int MIPKappaFreq { get { return GetIntControl(8386); } set { SetIntControl(8386, value); } }

    /// <summary>
    /// ObjScaleFactor is an int control (8387), so only whole numbers can be set.
    /// </summary>
    public int ObjScaleFactor { get { return GetIntControl(8387); } set { SetIntControl(8387, value); } }

    /// <summary>
    /// How often to write to MIP tree file. Defaults to 1000 seconds.
    /// </summary>
    public int TreeFileLogInterval { get { return GetIntControl(8389); } set { SetIntControl(8389, value); } }

    /// <summary>
    /// Controls whether CPU count restrictions from cgroups are to be used by the optimizer or not. Defaults to false.
    /// </summary>
    public int IgnoreContainerCpuLimit { get { return GetIntControl(8390); } set { SetIntControl(8390, value); } }

    /// <summary>
    /// Controls whether memory limit restrictions from cgroups are to be used by the optimizer or not. Defaults to false.
    /// </summary>
    public int IgnoreContainerMemoryLimit { get { return GetIntControl(8391); } set { SetIntControl(8391, value); } }

    /// <summary>
    /// MIPDualReductions, GenconsDualReductions and PwlDualReductions use the separate ids 8392,
    /// 8395 and 8396.
    /// </summary>
    public int MIPDualReductions { get { return GetIntControl(8392); } set { SetIntControl(8392, value); } }

    /// <summary>
    /// 8395; setting this does not touch MIPDualReductions on 8392.
    /// </summary>
    public int GenconsDualReductions { get { return GetIntControl(8395); } set { SetIntControl(8395, value); } }

    /// <summary>
    /// 8396; independent of the other two dual-reduction ids.
    /// </summary>
    public int PwlDualReductions { get { return GetIntControl(8396); } set { SetIntControl(8396, value); } }

    /// <summary>
    /// Sets the iteration limit in barrier simplex before switching to the dual simplex algorithm. Defaults to 85.
    /// </summary>
    public int BarFailIterLimit { get { return GetIntControl(8398); } set { SetIntControl(8398, value); } }

    /// <summary>
    /// AutoScaling on 8406, distinct from MaxScaleFactor (8275) and ObjScaleFactor (8387).
    /// </summary>
    public int AutoScaling { get { return GetIntControl(8406); } set { SetIntControl(8406, value); } }

    /// <summary>
    /// GenconsAbsTransformation on 8408, passed through unchanged.
    /// </summary>
    public int GenconsAbsTransformation { get { return GetIntControl(8408); } set { SetIntControl(8408, value); } }

    /// <summary>
    /// Controls computing Job priority. One Compute service can process different client requests with different priorities.
    /// </summary>
    public int ComputeJobPriority { get { return GetIntControl(8409); } set { SetIntControl(8409, value); } }

    /// <summary>
    /// Can be used to deactivate variable folding during presolve. Defaults to 1.
    /// </summary>
    public int PreFolding { get { return GetIntControl(8410); } set { SetIntControl(8410, value); } }

    /// <summary>
    /// Enable offloading to Compute servers. Defaults to OFF.
    /// </summary>
    public int Compute { get { return GetIntControl(8411); } set { SetIntControl(8411, value); } }

    /// <summary>
    /// When positive, LP solve is interrupted when the dual/primal objective does not change for this many iterations. Defaults to -1 (automatic detection).
    /// </summary>
    public int NetStallLimit { get { return GetIntControl(8412); } set { SetIntControl(8412, value); } }

    /// <summary>
    /// Controls whether to serialize pre-integer integer solutions. Defaults to 0.
    /// </summary>
    public int SerializePreIntSol { get { return GetIntControl(8413); } set { SetIntControl(8413, value); } }

    /// <summary>
    /// Sets the level of emphasis on numerical stability. Defaults to -1 (meaning automatic).
    /// </summary>
    public int NumericalEmphasis { get { return GetIntControl(8416); } set { SetIntControl(8416, value); } }

    /// <summary>
    /// PwlNonConvexTransformation on 8420, passed through unchanged.
    /// </summary>
    public int PwlNonConvexTransformation { get { return GetIntControl(8420); } set { SetIntControl(8420, value); } }

    /// <summary>
    /// Enables or disables the MIP components search in presolve processes. Defaults to -1 (automatic control).
    /// </summary>
    public int MipComponents { get { return GetIntControl(8421); } set { SetIntControl(8421, value); } }

    /// <summary>
    /// MipConcurrentNodes (8422) and MipConcurrentSolves (8423) are adjacent, separate ids.
    /// </summary>
    public int MipConcurrentNodes { get { return GetIntControl(8422); } set { SetIntControl(8422, value); } }

    /// <summary>
    /// 8423, passed through as a raw int.
    /// </summary>
    public int MipConcurrentSolves { get { return GetIntControl(8423); } set { SetIntControl(8423, value); } }

    /// <summary>
    /// OutputControls on 8424 is separate from OutputLog (8035).
    /// </summary>
    public int OutputControls { get { return GetIntControl(8424); } set { SetIntControl(8424, value); } }

    /// <summary>
    /// SiftSwitch on 8425; see Sifting for the related ids.
    /// </summary>
    public int SiftSwitch { get { return GetIntControl(8425); } set { SetIntControl(8425, value); } }

    /// <summary>
    /// HeurEmphasis on 8427 is separate from NumericalEmphasis (8416).
    /// </summary>
    public int HeurEmphasis { get { return GetIntControl(8427); } set { SetIntControl(8427, value); } }

    /// <summary>
    /// Maximum number of iterative refinement steps allowed in the barrier. Defaults to -1.
    /// </summary>
    public int BarRefIter { get { return GetIntControl(8431); } set { SetIntControl(8431, value); } }

    /// <summary>
    /// ComputeLog is read and written through an enum cast on 8434, which never throws on unnamed
    /// values.
    /// </summary>
    public ComputeLog ComputeLog { get { return (ComputeLog)GetIntControl(8434); } set { SetIntControl(8434, (int)value); } }

    /// <summary>
    /// SiftPresolveOps on 8435, separate from PresolveOps (8077) and BarPresolveOps (8286).
    /// </summary>
    public int SiftPresolveOps { get { return GetIntControl(8435); } set { SetIntControl(8435, value); } }

    /// <summary>
    /// CheckInputData on 8436, passed through as a raw int.
    /// </summary>
    public int CheckInputData { get { return GetIntControl(8436); } set { SetIntControl(8436, value); } }

    /// <summary>
    /// Controls if multi-byte characters in name strings are to be escaped before writing to LP and MPS files.
    /// </summary>
    public int EscapeNames { get { return GetIntControl(8440); } set { SetIntControl(8440, value); } }

    /// <summary>
    /// IOTimeout on 8442 is an int; no unit conversion is applied here.
    /// </summary>
    public int IOTimeout { get { return GetIntControl(8442); } set { SetIntControl(8442, value); } }

    /// <summary>
    /// AutoCutting on 8446 is separate from CutStrategy (8138).
    /// </summary>
    public int AutoCutting { get { return GetIntControl(8446); } set { SetIntControl(8446, value); } }

    /// <summary>
    /// GlobalNumInitNlpCuts on 8449, passed through unchanged.
    /// </summary>
    public int GlobalNumInitNlpCuts { get { return GetIntControl(8449); } set { SetIntControl(8449, value); } }

    /// <summary>
    /// CallbackCheckTimeDelay on 8451 is an int with no unit conversion at this layer.
    /// </summary>
    public int CallbackCheckTimeDelay { get { return GetIntControl(8451); } set { SetIntControl(8451, value); } }

    /// <summary>
    /// MultiObjOps (8457) and MultiObjLog (8458) are adjacent, separate ids.
    /// </summary>
    public int MultiObjOps { get { return GetIntControl(8457); } set { SetIntControl(8457, value); } }

    /// <summary>
    /// 8458, passed through as a raw int.
    /// </summary>
    public int MultiObjLog { get { return GetIntControl(8458); } set { SetIntControl(8458, value); } }

    /// <summary>
    /// LpBackgroundThreads (8460) and BackgroundMaxThreads (8461) are separate counts.
    /// </summary>
    public int LpBackgroundThreads { get { return GetIntControl(8460); } set { SetIntControl(8460, value); } }

    /// <summary>
    /// 8461, independent of the other thread-count properties.
    /// </summary>
    public int BackgroundMaxThreads { get { return GetIntControl(8461); } set { SetIntControl(8461, value); } }

    /// <summary>
    /// BackgroundSelect goes through the long accessors, so values beyond the int range survive a
    /// round trip here.
    /// </summary>
    public long BackgroundSelect { get { return GetLongControl(8463); } set { SetLongControl(8463, value); } }

    /// <summary>
    /// GlobalLSHeurstrategy on 8464, named as it stands.
    /// </summary>
    public int GlobalLSHeurstrategy { get { return GetIntControl(8464); } set { SetIntControl(8464, value); } }

    /// <summary>
    /// GlobalSpatialBranchIfPreferOrig on 8465, passed through unchanged.
    /// </summary>
    public int GlobalSpatialBranchIfPreferOrig { get { return GetIntControl(8465); } set { SetIntControl(8465, value); } }

    /// <summary>
    /// Controls whether or not to apply settings to the presolve if it is Infeasible or Unbounded. Defaults to -1.
    /// </summary>
    public int PreConfiguration { get { return GetIntControl(8470); } set { SetIntControl(8470, value); } }

    /// <summary>
    /// FeasibilityJump (8471) is separate from FeasibilityPump (8193).
    /// </summary>
    public int FeasibilityJump { get { return GetIntControl(8471); } set { SetIntControl(8471, value); } }

    /// <summary>
    /// As with LPFlags, the int cast keeps every bit of the IISOps value in both directions.
    /// </summary>
    public IISOps IISOps { get { return (IISOps)GetIntControl(8472); } set { SetIntControl(8472, (int)value); } }

    /// <summary>
    /// Controls whether to generate RLT cuts at nodes of the MIP search tree.  Defaults to -1.
    /// </summary>
    public int RLTCuts { get { return GetIntControl(8476); } set { SetIntControl(8476, value); } }

    /// <summary>
    /// Like BackgroundSelect, this 64-bit control must use GetLongControl and SetLongControl.
    /// </summary>
    public long HeursearchBackgroundSelect { get { return GetLongControl(8477); } set { SetLongControl(8477, value); } }

    /// <summary>
    /// AlternativeRedCosts on 8478, passed through as a raw int.
    /// </summary>
    public int AlternativeRedCosts { get { return GetIntControl(8478); } set { SetIntControl(8478, value); } }

  }
}
