/*
 * Declares the wrapper's data types, with no behaviour of their own. First comes a run of plain
 * structs, each holding an int functionID and an int structSize followed by named
 * Cf_ArrayArgSizes_FlatArray fields. Then come delegate types that fix the signature each callback
 * must match, interleaved with enums whose integer values name settings and states. Since
 * everything here is a declaration, what matters to a maintainer is field order, parameter passing
 * modes and the exact numeric values.
 */
using System;

namespace Optimizer {
/// <summary>
/// Every struct in this run has the same shape: two int fields first, then one or more
/// Cf_ArrayArgSizes_FlatArray fields. A C# struct uses sequential layout by default, so declaration
/// order is memory order. Inserting, removing or reordering a field shifts every later offset and
/// changes the struct's size.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSloadsecurevecs{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray colind;};

/// <summary>
/// This struct and the next declare the same field list in the same order. They are still distinct
/// types, so a value of one cannot be assigned to the other without copying it field by field.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSmsaddcustompreset{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray initial;
  public Cf_ArrayArgSizes_FlatArray intcontrolid;
  public Cf_ArrayArgSizes_FlatArray intcontrolval;
  public Cf_ArrayArgSizes_FlatArray dblcontrolid;
  public Cf_ArrayArgSizes_FlatArray dblcontrolval;};

internal struct Cf_ArrayArgSizes_XPRSmsaddjob{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray initial;
  public Cf_ArrayArgSizes_FlatArray intcontrolid;
  public Cf_ArrayArgSizes_FlatArray intcontrolval;
  public Cf_ArrayArgSizes_FlatArray dblcontrolid;
  public Cf_ArrayArgSizes_FlatArray dblcontrolval;};

/// <summary>
/// The smallest form of the pattern: the two int fields plus a single Cf_ArrayArgSizes_FlatArray.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSnlp_record_UF_return{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray RetArray;};

internal struct Cf_ArrayArgSizes_XPRSnlpaddformulas{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray formulastart;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpcalcslacks{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray solution;
  public Cf_ArrayArgSizes_FlatArray slack;};

internal struct Cf_ArrayArgSizes_XPRSnlpchgformula{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpchgobjformula{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpdelformulas{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;};

internal struct Cf_ArrayArgSizes_XPRSnlpevaluateformula{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray values;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetbanner{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray banner;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetformula{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetformularows{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetformulastr{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray formula;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetformulastring{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray formula;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetlasterror{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray msg;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetobjformula{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetobjformulastr{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray formula;};

/// <summary>
/// Four Cf_ArrayArgSizes_FlatArray fields follow the header here; their order x, slack, duals, djs
/// fixes their offsets.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSnlpgetslpsol{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray x;
  public Cf_ArrayArgSizes_FlatArray slack;
  public Cf_ArrayArgSizes_FlatArray duals;
  public Cf_ArrayArgSizes_FlatArray djs;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetstrattrib{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpgetstrcontrol{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpitemname{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray buffer;};

internal struct Cf_ArrayArgSizes_XPRSnlploadformulas{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray formulastart;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSnlpsetinitval{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray initial;};

internal struct Cf_ArrayArgSizes_XPRSnlpvalidatevector{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray solution;};

internal struct Cf_ArrayArgSizes_XPRSobjsa{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray lower;
  public Cf_ArrayArgSizes_FlatArray upper;};

internal struct Cf_ArrayArgSizes_XPRSpostsolvesol{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray prex;
  public Cf_ArrayArgSizes_FlatArray origx;};

internal struct Cf_ArrayArgSizes_XPRSpresolvecut{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray mcolso;
  public Cf_ArrayArgSizes_FlatArray dvalo;
  public Cf_ArrayArgSizes_FlatArray mcolsp;
  public Cf_ArrayArgSizes_FlatArray dvalp;};

internal struct Cf_ArrayArgSizes_XPRSpresolverow{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray origcolind;
  public Cf_ArrayArgSizes_FlatArray origrowcoef;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray rowcoef;};

internal struct Cf_ArrayArgSizes_XPRSpresolvesol{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray origx;
  public Cf_ArrayArgSizes_FlatArray prex;};

internal struct Cf_ArrayArgSizes_XPRSrepairweightedinfeas{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray lepref;
  public Cf_ArrayArgSizes_FlatArray gepref;
  public Cf_ArrayArgSizes_FlatArray lbpref;
  public Cf_ArrayArgSizes_FlatArray ubpref;};

/// <summary>
/// Eight Cf_ArrayArgSizes_FlatArray fields follow the header. The first four share names and order
/// with the previous struct, but the two are unrelated types.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSrepairweightedinfeasbounds{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray lepref;
  public Cf_ArrayArgSizes_FlatArray gepref;
  public Cf_ArrayArgSizes_FlatArray lbpref;
  public Cf_ArrayArgSizes_FlatArray ubpref;
  public Cf_ArrayArgSizes_FlatArray lerelax;
  public Cf_ArrayArgSizes_FlatArray gerelax;
  public Cf_ArrayArgSizes_FlatArray lbrelax;
  public Cf_ArrayArgSizes_FlatArray ubrelax;};

/// <summary>
/// Also eight Cf_ArrayArgSizes_FlatArray fields, under different names from the previous struct.
/// Only the layout matches, not the field names.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSrepairweightedinfeasboundscb{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray lrp_array;
  public Cf_ArrayArgSizes_FlatArray grp_array;
  public Cf_ArrayArgSizes_FlatArray lbp_array;
  public Cf_ArrayArgSizes_FlatArray ubp_array;
  public Cf_ArrayArgSizes_FlatArray lrb_array;
  public Cf_ArrayArgSizes_FlatArray grb_array;
  public Cf_ArrayArgSizes_FlatArray lbb_array;
  public Cf_ArrayArgSizes_FlatArray ubb_array;};

internal struct Cf_ArrayArgSizes_XPRSrhssa{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray lower;
  public Cf_ArrayArgSizes_FlatArray upper;};

internal struct Cf_ArrayArgSizes_XPRSscale{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowscale;
  public Cf_ArrayArgSizes_FlatArray colscale;};

internal struct Cf_ArrayArgSizes_XPRSsetindicators{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray complement;};

internal struct Cf_ArrayArgSizes_XPRSslpaddcoefs{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray factor;
  public Cf_ArrayArgSizes_FlatArray formulastart;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSslpadddfs{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSslpaddtolsets{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray tol;};

internal struct Cf_ArrayArgSizes_XPRSslpaddvars{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray coltype;
  public Cf_ArrayArgSizes_FlatArray detrow;
  public Cf_ArrayArgSizes_FlatArray seqnum;
  public Cf_ArrayArgSizes_FlatArray tolind;
  public Cf_ArrayArgSizes_FlatArray initial;
  public Cf_ArrayArgSizes_FlatArray stepbound;};

internal struct Cf_ArrayArgSizes_XPRSslpchgcoef{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSslpchgdeltatype{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray varind;
  public Cf_ArrayArgSizes_FlatArray deltatypes;
  public Cf_ArrayArgSizes_FlatArray values;};

internal struct Cf_ArrayArgSizes_XPRSslpchgtolset{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray tols;};

internal struct Cf_ArrayArgSizes_XPRSslpdelcoefs{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray colind;};

internal struct Cf_ArrayArgSizes_XPRSslpdelvars{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;};

internal struct Cf_ArrayArgSizes_XPRSslpgetccoef{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray formula;};

internal struct Cf_ArrayArgSizes_XPRSslpgetcoefformula{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSslpgetcoefs{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray colind;};

internal struct Cf_ArrayArgSizes_XPRSslpgetcoefstr{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray formula;};

internal struct Cf_ArrayArgSizes_XPRSslpgettolset{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray tols;};

internal struct Cf_ArrayArgSizes_XPRSslploadcoefs{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray factor;
  public Cf_ArrayArgSizes_FlatArray formulastart;
  public Cf_ArrayArgSizes_FlatArray type;
  public Cf_ArrayArgSizes_FlatArray coef;};

internal struct Cf_ArrayArgSizes_XPRSslploaddfs{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray rowind;
  public Cf_ArrayArgSizes_FlatArray value;};

internal struct Cf_ArrayArgSizes_XPRSslploadtolsets{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray tols;};

/// <summary>
/// Same field order as the XPRSslpaddvars struct, except that the second array field is named
/// vartype rather than coltype.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSslploadvars{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray vartype;
  public Cf_ArrayArgSizes_FlatArray detrow;
  public Cf_ArrayArgSizes_FlatArray seqnum;
  public Cf_ArrayArgSizes_FlatArray tolind;
  public Cf_ArrayArgSizes_FlatArray initial;
  public Cf_ArrayArgSizes_FlatArray stepbound;};

internal struct Cf_ArrayArgSizes_XPRSslpsetdetrow{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray rowind;};

internal struct Cf_ArrayArgSizes_XPRSslpsetinitstepbounds{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray initial;};

internal struct Cf_ArrayArgSizes_XPRSsparsebtran{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray val;
  public Cf_ArrayArgSizes_FlatArray ind;};

/// <summary>
/// Field-for-field identical to the XPRSsparsebtran struct above, yet a separate type.
/// </summary>
internal struct Cf_ArrayArgSizes_XPRSsparseftran{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray val;
  public Cf_ArrayArgSizes_FlatArray ind;};

internal struct Cf_ArrayArgSizes_XPRSstorecuts{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray cuttype;
  public Cf_ArrayArgSizes_FlatArray rowtype;
  public Cf_ArrayArgSizes_FlatArray rhs;
  public Cf_ArrayArgSizes_FlatArray start;
  public Cf_ArrayArgSizes_FlatArray cutind;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray cutcoef;};

internal struct Cf_ArrayArgSizes_XPRSstrongbranch{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray bndtype;
  public Cf_ArrayArgSizes_FlatArray bndval;
  public Cf_ArrayArgSizes_FlatArray objval;
  public Cf_ArrayArgSizes_FlatArray status;};

internal struct Cf_ArrayArgSizes_XPRSstrongbranchcb{
  public int functionID;
  public int structSize;
  public Cf_ArrayArgSizes_FlatArray colind;
  public Cf_ArrayArgSizes_FlatArray bndtype;
  public Cf_ArrayArgSizes_FlatArray bndval;
  public Cf_ArrayArgSizes_FlatArray objval;
  public Cf_ArrayArgSizes_FlatArray status;};

/// <summary>
/// A void callback: it reports nothing through a return value. Any result must travel through its
/// parameters, and here there are none to write.
/// </summary>
public delegate void ComputeRestartCallback(XPRSprob cbprob,object cbdata);
/// <summary>
/// default(RepairIndefiniteQuadratic) is 0, which is RepairIfPossible, so a zero-initialised field
/// selects repair.
/// </summary>
public enum RepairIndefiniteQuadratic{
  RepairIfPossible = 0,
  NoRepair = 1};
public delegate void InfnodeCallback(XPRSprob cbprob,object cbdata);
/// <summary>
/// Internal, so only code in this assembly can name it. The out line must be assigned on every
/// return path. len is passed by ref, so it arrives with the caller's value, and any new value the
/// callback writes is seen by the caller.
/// </summary>
internal delegate void InputCallback(XPRSprob cbprob,object vContext,out char[] line,ref int len);
/// <summary>
/// All four doubles are ref: the callback receives the current values and may overwrite any of
/// them. A parameter left unassigned keeps the value it arrived with.
/// </summary>
public delegate void GapNotifyCallback(XPRSprob cbprob,object cbdata,ref double p_relgapnotifytarget,ref double p_absgapnotifytarget,ref double p_absgapnotifyobjtarget,ref double p_absgapnotifyboundtarget);
/// <summary>
/// Unlike the void callbacks, this one hands an int result back to its caller.
/// </summary>
public delegate int CheckTimeCallback(XPRSprob cbprob,object cbdata);
/// <summary>
/// A zeroed field of this type is Never, since Never has the value 0.
/// </summary>
public enum ComputeLog{
  Never = 0,
  RealTime = 1,
  OnCompletion = 2,
  OnError = 3};
public enum CholeskyAlgorithm{
  PullCholesky = 0,
  PushCholesky = 1};
/// <summary>
/// The values 1, 2, 4 and 8 are distinct bits, but the enum lacks [Flags]. Primal|Slacks therefore
/// gives 5, which has no name, and ToString prints "5". Zero also has no name.
/// </summary>
public enum Clamping{
  Primal = 1,
  Dual = 2,
  Slacks = 4,
  RDJ = 8};
/// <summary>
/// The underlying type is byte, and each member's value is the character code of its letter: 'C' is
/// 67, 'I' 73, 'B' 66, 'S' 83, 'R' 82, 'P' 80. (char)(byte)ColumnType.Integer gives back 'I'.
/// Casting any other byte also yields a value, just an unnamed one.
/// </summary>
public enum ColumnType : byte{
  Continuous = (byte)'C',
  Integer = (byte)'I',
  Binary = (byte)'B',
  SemiContinuous = (byte)'S',
  SemiInteger = (byte)'R',
  PartialInteger = (byte)'P'};
/// <summary>
/// The three members are separate bits and can be combined. For example,
/// BeforeCrossover|AggressiveBeforeCrossover is 5.
/// </summary>
[Flags]
public enum CrossoverDynamicReduction{
  BeforeCrossover = 1,
  InsideCrossover = 2,
  AggressiveBeforeCrossover = 4};
public delegate void MipThreadDestroyCallback(XPRSprob cbprob,object cbdata);
public delegate void CutRoundCallback(XPRSprob cbprob,object cbdata,int ifxpresscuts,ref int p_action);
/// <summary>
/// These members are not single bits, so OR-ing two of them gives the union of their bit patterns,
/// which may match neither. Default is -1, which has every bit set. OR-ing it with anything gives
/// -1, and HasFlag returns true for every member when called on Default.
/// </summary>
[Flags]
public enum CutSelect{
  Clique = 1855,
  Mir = 1887,
  Cover = 1951,
  Flowpath = 3871,
  Implication = 5919,
  LiftAndProject = 10015,
  DisableCutRows = 18207,
  GubCover = 34591,
  Default = -1};
/// <summary>
/// default(CutStrategy) is 0, which is None, not Default. A zeroed field therefore turns the
/// setting off rather than leaving it at -1.
/// </summary>
public enum CutStrategy{
  Default = -1,
  None = 0,
  Conservative = 1,
  Moderate = 2,
  Aggressive = 3};
public delegate int CutlogCallback(XPRSprob cbprob,object cbdata);
/// <summary>
/// No member has the value 0, so default(DefaultAlg) is an unnamed value and prints as "0".
/// </summary>
public enum DefaultAlg{
  Default = 1,
  Dual = 2,
  Primal = 3,
  Barrier = 4,
  Network = 5};
/// <summary>
/// A zeroed field here means Devex, not Automatic, because Automatic is -1.
/// </summary>
public enum DualGradient{
  Automatic = -1,
  Devex = 0,
  SteepestEdge = 1,
  DirectSteepestEdge = 2,
  SparseDevex = 3};
/// <summary>
/// The two values differ only by 0 and 1, so a zeroed field selects
/// RemoveInfeasibilitiesWithPrimal.
/// </summary>
public enum DualStrategy{
  RemoveInfeasibilitiesWithPrimal = 0,
  RemoveInfeasibilitiesWithDual = 1};
/// <summary>
/// [Flags] with a single member. The only named non-zero value is 1.
/// </summary>
[Flags]
public enum DualizeOps{
  SwitchAlgorithm = 1};
/// <summary>
/// Zero is Never, so default(FeasibilityPump) disables the pump rather than choosing Automatic.
/// </summary>
public enum FeasibilityPump{
  Automatic = -1,
  Never = 0,
  Always = 1,
  LastResort = 2};

/// <summary>
/// Receives the problem, the user object, a string, an int and a message type. As a void delegate,
/// it returns nothing to the caller.
/// </summary>
public delegate void MessageCallback(XPRSprob cbprob,object cbdata,string msg,int msglen,int msgtype);
public enum GenConsType{
  max = 0,
  min = 1,
  @and = 2,
  @or = 3,
  abs = 4};
public enum GlobalLSHEURStrategy{
  Default = -1,
  None = 0,
  Conservative = 1,
  Moderate = 2,
  Aggressive = 3};
/// <summary>
/// default(Globalboundingbox) is NotApplied.
/// </summary>
public enum Globalboundingbox{
  NotApplied = 0,
  Original = 1,
  Auxiliary = 2};
/// <summary>
/// Numbered 0 to 6 with no member for 4. Casting 4 yields an unnamed value.
/// </summary>
public enum HeuristicSearchSelect{
  LocalSearchLargeNeighbourhood = 0,
  LocalSearchNodeNeighbourhood = 1,
  LocalSearchSolutionNeighbourhood = 2,
  LocalSearchCombine = 3,
  LocalSearchZeroObjective = 5,
  LocalSearchAuxiliaryObjective = 6};
/// <summary>
/// The false argument makes any use of this enum raise a compiler warning, not an error, so
/// existing code keeps building.
/// </summary>
[Obsolete("Obsolete since version 42.00", false)]
public enum HeuristicStrategy{
  Automatic = -1,
  None = 0,
  Basic = 1,
  Enhanced = 2,
  Extensive = 3};
/// <summary>
/// The composite members are ORs of the bits above. Integrality is 1|16 = 17, and Variable is
/// 1|8|16 = 25. The enum lacks [Flags], so a combination that matches no member prints as a number:
/// Binary|Equality prints "33".
/// </summary>
public enum IISOps{
  Binary = 1,
  ZeroLower = 2,
  FixedVar = 4,
  Bound = 8,
  GenIntegrality = 16,
  Integrality = (Binary | GenIntegrality),
  Variable = (Binary | Bound | GenIntegrality),
  Equality = 32,
  General = 64,
  PwL = 128,
  SET = 256,
  Indicator = 512,
  Delayed = 1024,
  Constraint = 2048};
public enum IISSolStatus{
  Unstarted = 0,
  Feasible = 1,
  Completed = 2,
  Unfinished = 3};
public delegate void IntsolCallback(XPRSprob cbprob,object cbdata);
/// <summary>
/// Powers of two without [Flags]. Dual|Barrier is 5, which has no name, and zero has no name
/// either.
/// </summary>
public enum LPFlags{
  Dual = 1,
  Primal = 2,
  Barrier = 4,
  Network = 8};
/// <summary>
/// Unstarted is 0, so default(LPStatus) reads as not yet started.
/// </summary>
public enum LPStatus{
  Unstarted = 0,
  Optimal = 1,
  Infeasible = 2,
  CutOff = 3,
  Unfinished = 4,
  Unbounded = 5,
  CutOffInDual = 6,
  Unsolved = 7,
  Nonconvex = 8};
public delegate int LplogCallback(XPRSprob cbprob,object cbdata);
public delegate int BarlogCallback(XPRSprob cbprob,object cbdata);
public delegate void BarIterationCallback(XPRSprob cbprob,object cbdata,ref int p_action);
/// <summary>
/// The only delegate here whose first parameter is an XPRSobject rather than an XPRSprob.
/// </summary>
public delegate int MsgHandlerCallback(XPRSobject xprsobj,object cbdata,System.IntPtr thread,string msg,int msgtype,int msgcode);
/// <summary>
/// nMaxSols, dModifiedObject and the two bools are ref: they arrive with values and changes are
/// seen by the caller. x_Zb is an array, so writes to its elements are visible to anyone holding
/// the same array.
/// </summary>
public delegate int MipSolEnumHandlerCallback(XPRSmipsolenum mse,XPRSprob prob,XPRSmipsolpool msp,object vContext,ref int nMaxSols,double[] x_Zb,int nCols,double dMipObject,ref double dModifiedObject,ref bool bRejectSoln,ref bool bUpdateMipAbsCutOffOnCurrentSet);
/// <summary>
/// Zero is NotLoaded, so a fresh default value reports that nothing is loaded.
/// </summary>
public enum MIPStatus{
  NotLoaded = 0,
  LPNotOptimal = 1,
  LPOptimal = 2,
  NoSolutionFound = 3,
  Solution = 4,
  Infeasible = 5,
  Optimal = 6,
  Unbounded = 7};
/// <summary>
/// Each member is one bit, but no member uses 4. ReducedCostFixing|DualReductions is 1|16 = 17.
/// </summary>
[Flags]
public enum MipPresolve{
  ReducedCostFixing = 1,
  LogicPreprossessing = 2,
  AllowChangeBounds = 8,
  DualReductions = 16,
  GlobalCoefficientTightening = 32,
  ObjectiveBasedReductions = 64,
  AllowTreeRestart = 128,
  SymmetryReductions = 256};
/// <summary>
/// default(MipRestart) is Off, not Default, because Default is -1.
/// </summary>
public enum MipRestart{
  Default = -1,
  Off = 0,
  Moderate = 1,
  Aggressive = 2};
/// <summary>
/// The stages are numbered 0 to 4 in order. Comparing members with &lt; or &gt; compares those
/// integers, so Presolve &lt; RootNode holds.
/// </summary>
public enum MIPStopStage{
  None = 0,
  Presolve = 1,
  PreRootHeurs = 2,
  InitialRelaxation = 3,
  RootNode = 4};
public delegate void MipThreadCallback(XPRSprob cbprob,object cbdata,XPRSprob threadprob);
public delegate int MiplogCallback(XPRSprob cbprob,object cbdata);
/// <summary>
/// p_status is out, so the callback must assign it on every path before returning its int.
/// </summary>
public delegate int MsJobEndCallback(XPRSprob cbprob,object cbdata,object jobdata,string jobdesc,out int p_status);
/// <summary>
/// Same shape as the end-of-job callback, with the same requirement that p_status be assigned.
/// </summary>
public delegate int MsJobStartCallback(XPRSprob cbprob,object cbdata,object jobdata,string jobdesc,out int p_status);
public delegate int MsWinnerCallback(XPRSprob cbprob,object cbdata,object jobdata,string jobdesc);
/// <summary>
/// Distinct bits without [Flags]. Enabled|RCFixing is 5 and has no name.
/// </summary>
public enum MultiObjOps{
  Enabled = 1,
  Presolve = 2,
  RCFixing = 4};
public enum Namespaces{
  Row = 1,
  Column = 2,
  Set = 3,
  PwlCons = 4,
  GenCons = 5,
  Objective = 6,
  Userfunc = 7,
  InternalFunc = 8,
  UserFuncNoCase = 9,
  InternalFuncNoCase = 10};
public delegate void NewnodeCallback(XPRSprob cbprob,object cbdata,int parentnode,int node,int branch);
public delegate void NodecutoffCallback(XPRSprob cbprob,object cbdata,int node);
public delegate int NlpCoefEvalErrorCallback(XPRSprob cbprob,object cbdata,int col,int row);
/// <summary>
/// This and the delegates down to NodeDropCallback are internal, usable only inside this assembly.
/// Three of them declare out int p_infeasible, which each implementation must assign.
/// </summary>
internal delegate int NlpDestroyCallback(XPRSprob cbprob,object cbdata);
internal delegate int NlpInterruptCallback(XPRSprob cbprob,object vContext);
internal delegate int NlpMessageCallback(XPRSprob cbprob,object cbdata,string msg,int msglen,int msgtype);
internal delegate int NlpOptNodeCallback(XPRSprob cbprob,object cbdata,out int p_infeasible);
internal delegate int NlpPrenodeCallback(XPRSprob cbprob,object cbdata,out int p_infeasible);
internal delegate int NlpPresolvedCallback(XPRSprob cbprob,object cbdata);
internal delegate int NlpSlpEndCallback(XPRSprob cbprob,object cbdata);
internal delegate int NlpSlpNodeCallback(XPRSprob cbprob,object cbdata,out int p_infeasible);
internal delegate int NlpSlpStartCallback(XPRSprob cbprob,object cbdata);
internal delegate int NlpUFCallWrapperCallback(XPRSprob cbprob,System.IntPtr UFCallPackage,object vContext);
internal delegate void NodeDropCallback(XPRSprob cbprob,object vContext,int nodnum);
public enum NodeSelectionCriteria{
  LocalFirst = 1,
  BestFirst = 2,
  LocalDepthFirst = 3,
  BestFirstThenLocalFirst = 4,
  DepthFirst = 5};
/// <summary>
/// Each member is defined from the previous one plus 1. Priority is 20001, so Weight is 20002,
/// AbsTol 20003, RelTol 20004 and Rhs 20005. Changing Priority shifts all five.
/// </summary>
public enum ObjControl{
  Priority = 20001,
  Weight = (Priority+1),
  AbsTol = (Weight+1),
  RelTol = (AbsTol+1),
  Rhs = (RelTol+1)};
/// <summary>
/// The two values are negatives of each other: (ObjSense)(-(int)ObjSense.Minimize) is Maximize.
/// Zero is neither, so default(ObjSense) is unnamed.
/// </summary>
public enum ObjSense{
  Minimize = 1,
  Maximize = -1};
/// <summary>
/// Internal. Its first parameter is an XPRSglobalenv and it also takes an IntPtr and a bool. Like
/// the other void callbacks, it returns nothing.
/// </summary>
internal delegate void ObjectDestroyedCallback(XPRSglobalenv globenv,object vContext,System.IntPtr old_obj_pointer,bool was_user_object);
public enum OnOff{
  Off = 0,
  On = 1};
/// <summary>
/// None is -1, so default(OptimizeType) is Lp, not None.
/// </summary>
public enum OptimizeType{
  None = -1,
  Lp = 0,
  Mip = 1,
  Local = 2,
  Global = 3};
/// <summary>
/// p_infeasible is out, so an implementation must set it on every path, even when it has nothing to
/// report.
/// </summary>
public delegate void OptnodeCallback(XPRSprob cbprob,object cbdata,out int p_infeasible);
/// <summary>
/// There is no member for 2, so (OutputDetail)2 is an unnamed value.
/// </summary>
public enum OutputDetail{
  NoOutput = 0,
  FullOutput = 1,
  ErrorsAndWarnings = 3,
  ErrorsOnly = 4};
public delegate void NodeLPSolvedCallback(XPRSprob cbprob,object cbdata);
public enum ParameterType{
  NotDefined = 0,
  Integer = 1,
  Integer64 = 2,
  Double = 3,
  String = 4};
/// <summary>
/// p_reject and p_cutoff are ref: each arrives with a value, and the callback can change either one
/// before returning.
/// </summary>
public delegate void PreIntsolCallback(XPRSprob cbprob,object cbdata,int soltype,ref int p_reject,ref double p_cutoff);
public enum PreProbing{
  Automatic = -1,
  Disabled = 0,
  LightProbing = 1,
  FullProbing = 2,
  FullProbingAndRepeat = 3};
public delegate void PrenodeCallback(XPRSprob cbprob,object cbdata,out int p_infeasible);
/// <summary>
/// Zero is None, so a zeroed field disables rather than selects Default, which is 1.
/// </summary>
public enum Presolve{
  NoPrimalInfeasibility = -1,
  None = 0,
  Default = 1,
  KeepRedundantBounds = 2,
  RemoveRedundantBounds = 3};
public delegate void PresolveCallback(XPRSprob cbprob,object cbdata);
public enum PresolveCoefElim{
  Disabled = 0,
  Aggressive = 1,
  Cautious = 2};
public enum PresolveDomColumn{
  Automatic = -1,
  Disabled = 0,
  Cautious = 1,
  Aggressive = 2,
  General = 3};
public enum PresolveDomRow{
  Automatic = -1,
  Disabled = 0,
  Cautious = 1,
  Medium = 2,
  Aggressive = 3};
/// <summary>
/// Single bits 2^0 through 2^18, then NoDualReductionsOnGlobals at 2^29 = 536870912.
/// SingletonColumnRemoval|DualReductions is 1|8 = 9.
/// </summary>
[Flags]
public enum PresolveOperations{
  SingletonColumnRemoval = 1,
  SingletonRowRemoval = 2,
  ForcingRowRemoval = 4,
  DualReductions = 8,
  RedundantRowRemoval = 16,
  DuplicateColumnRemoval = 32,
  DuplicateRowRemoval = 64,
  StrongDualReductions = 128,
  VariableEliminations = 256,
  NoIPReductions = 512,
  NoGlobalChange = 1024,
  NoAdvancedIPReductions = 2048,
  NoIntegerEliminations = 4096,
  NoSolutionEnumeration = 8192,
  LinearlyDependantRowRemoval = 16384,
  NoIntegerVariableAndSOSDetection = 32768,
  NoImpliedBounds = 65536,
  NoCliquePresolve = 131072,
  NoMod2Reductions = 262144,
  NoDualReductionsOnGlobals = 536870912};
/// <summary>
/// Flags that can hold together. A loaded, LP-presolved state with a valid solution is 1|2|128 =
/// 131.
/// </summary>
[Flags]
public enum PresolveState{
  ProblemLoaded = 1,
  ProblemLPPresolved = 2,
  ProblemMIPPresolved = 4,
  SolutionValid = 128};
/// <summary>
/// Here zero is the member named Default, so a zeroed field does select it.
/// </summary>
public enum Pricing{
  Partial = -1,
  Default = 0,
  Devex = 1,
  SteepestEdge = 2,
  SteepestEdgeUnitWeights = 3};
public enum PrimalUnshift{
  AllowDualUnshift = 0,
  NoDualUnshift = 1};
/// <summary>
/// default(QConvexity) is NonConvex, not Unknown, because Unknown is -1.
/// </summary>
public enum QConvexity{
  Unknown = -1,
  NonConvex = 0,
  Convex = 1,
  Repairable = 2,
  ConvexCone = 3,
  ConeConvertable = 4};
/// <summary>
/// No member uses 4. LP|LPPresolve is 8|16 = 24.
/// </summary>
[Flags]
public enum RefineOps{
  LPOptimal = 1,
  MIPSolution = 2,
  LP = 8,
  LPPresolve = 16,
  IterativeRefiner = 32,
  RefinerPrecision = 64,
  RefinerUsePrimal = 128,
  RefinerUseDual = 256,
  MIPfixglobals = 512,
  MIPfixglobalstarget = 1024,
}
/// <summary>
/// p_newbranch is out and must be assigned before returning. The delegate type itself allows that
/// to be null.
/// </summary>
public delegate void ChangeBranchObjectCallback(XPRSprob cbprob,object cbdata,XPRSbranchobject branch,out XPRSbranchobject p_newbranch);
/// <summary>
/// The two solutions arrive as mirrored parameter groups (id, element count, objective, values,
/// sparse indices). The out dDiffMetric must be set on every path before the int is returned.
/// </summary>
public delegate int MseGetSolutionDiffCallback(XPRSmipsolenum mse,object vContext,int nCols,int iSolutionId_1,int iElemCount_1,double dMipObj_1,double[] Vals_1,int[] iSparseIndices_1,int iSolutionId_2,int iElemCount_2,double dMipObj_2,double[] Vals_2,int[] iSparseIndices_2,out double dDiffMetric);
} //namespace Optimizer
