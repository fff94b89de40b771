/*
 * Exposes solver settings and results on XPRSprob as typed C# properties, each bound to one fixed
 * integer id. Settings that can be changed have a getter and a setter that pass the id to the
 * class's GetIntControl/SetIntControl or GetDblControl/SetDblControl helpers. Results that can
 * only be read have just a getter, which calls GetIntAttrib or GetDblAttrib. No property stores
 * anything itself: every read goes back through a helper and every write hands the value straight
 * on. The C# type, the helper family and the id must agree, and the getter and setter of a
 * property must use the same id.
 */
namespace Optimizer
{
  public partial class XPRSprob
  {
    /// <summary>
    /// Integer controls begin here. Reading MultiStart_PoolSize calls GetIntControl(12397), and
    /// assigning 8 calls SetIntControl(12397, 8). The wrapper neither clamps nor caches the value.
    /// Any range rule lives behind the helper, and a read after a write returns whatever the helper
    /// then reports. If the getter's id were edited but not the setter's, the property would write
    /// one setting and read back another.
    /// </summary>
    public int MultiStart_PoolSize { get { return GetIntControl(12397); } set { SetIntControl(12397, value); } }
    public int NlpPostsolve { get { return GetIntControl(12398); } set { SetIntControl(12398, value); } }
    public int NlpDeterministic { get { return GetIntControl(12399); } set { SetIntControl(12399, value); } }
    /// <summary>
    /// Ids in this block are not consecutive: 12399 is followed by 12402, and 12403 by 12405. The
    /// gaps carry no meaning inside this file. A new property must take its id from the setting it
    /// maps to, not from the next free number here.
    /// </summary>
    public int NlpPresolveLevel { get { return GetIntControl(12402); } set { SetIntControl(12402, value); } }
    public int NlpProbing { get { return GetIntControl(12403); } set { SetIntControl(12403, value); } }
    public int NlpCalcThreads { get { return GetIntControl(12405); } set { SetIntControl(12405, value); } }
    public int NlpThreads { get { return GetIntControl(12406); } set { SetIntControl(12406, value); } }
    public int NlpFindIV { get { return GetIntControl(12413); } set { SetIntControl(12413, value); } }
    public int NlpLinQuadBR { get { return GetIntControl(12414); } set { SetIntControl(12414, value); } }
    public int NLPSolver { get { return GetIntControl(12417); } set { SetIntControl(12417, value); } }
    /// <summary>
    /// The Slp integer controls restart at 12301, below the Nlp ids just above. The list is grouped
    /// by name prefix, not sorted by id. No id appears twice in this file today. Before adding a
    /// property, search the file for its id so that two names are not bound to one setting.
    /// </summary>
    public int SlpAlgorithm { get { return GetIntControl(12301); } set { SetIntControl(12301, value); } }
    public int SlpAugmentation { get { return GetIntControl(12302); } set { SetIntControl(12302, value); } }
    public int SlpBarLimit { get { return GetIntControl(12303); } set { SetIntControl(12303, value); } }
    public int SlpCascade { get { return GetIntControl(12304); } set { SetIntControl(12304, value); } }
    public int SlpCascadeNLimit { get { return GetIntControl(12306); } set { SetIntControl(12306, value); } }
    public int SlpDampStart { get { return GetIntControl(12308); } set { SetIntControl(12308, value); } }
    public int SlpCutStrategy { get { return GetIntControl(12310); } set { SetIntControl(12310, value); } }
    public int SlpDeltaZLimit { get { return GetIntControl(12311); } set { SetIntControl(12311, value); } }
    public int SlpInfeasLimit { get { return GetIntControl(12314); } set { SetIntControl(12314, value); } }
    /// <summary>
    /// Tracing one call: `prob.SlpIterLimit = 50` becomes SetIntControl(12315, 50), and a later
    /// read becomes GetIntControl(12315). Nothing else in this class is touched by either access.
    /// </summary>
    public int SlpIterLimit { get { return GetIntControl(12315); } set { SetIntControl(12315, value); } }
    public int SlpSameCount { get { return GetIntControl(12317); } set { SetIntControl(12317, value); } }
    public int SlpSameDamp { get { return GetIntControl(12319); } set { SetIntControl(12319, value); } }
    public int SlpSBStart { get { return GetIntControl(12320); } set { SetIntControl(12320, value); } }
    public int SlpXCount { get { return GetIntControl(12321); } set { SetIntControl(12321, value); } }
    public int SlpXLimit { get { return GetIntControl(12322); } set { SetIntControl(12322, value); } }
    /// <summary>
    /// These properties take ids 12329 and 12330, which follow 12322 with no properties in between.
    /// As elsewhere, a gap is not a reserved or free slot as far as this file shows.
    /// </summary>
    public int SlpDelayUpdateRows { get { return GetIntControl(12329); } set { SetIntControl(12329, value); } }
    public int SlpAutoSave { get { return GetIntControl(12330); } set { SetIntControl(12330, value); } }
    public int SlpAnalyze { get { return GetIntControl(12332); } set { SetIntControl(12332, value); } }
    public int SlpOCount { get { return GetIntControl(12333); } set { SetIntControl(12333, value); } }
    public int SlpMipAlgorithm { get { return GetIntControl(12336); } set { SetIntControl(12336, value); } }
    public int SlpMipRelaxStepBounds { get { return GetIntControl(12337); } set { SetIntControl(12337, value); } }
    public int SlpMipFixStepBounds { get { return GetIntControl(12338); } set { SetIntControl(12338, value); } }
    public int SlpMipIterLimit { get { return GetIntControl(12339); } set { SetIntControl(12339, value); } }
    public int SlpMipCutoffLimit { get { return GetIntControl(12340); } set { SetIntControl(12340, value); } }
    public int SlpMipOCount { get { return GetIntControl(12341); } set { SetIntControl(12341, value); } }
    public int SlpMipDefaultAlgorithm { get { return GetIntControl(12343); } set { SetIntControl(12343, value); } }
    public int SlpMipLog { get { return GetIntControl(12347); } set { SetIntControl(12347, value); } }
    public int SlpDeltaOffset { get { return GetIntControl(12348); } set { SetIntControl(12348, value); } }
    public int SlpUpdateOffset { get { return GetIntControl(12349); } set { SetIntControl(12349, value); } }
    public int SlpErrorOffset { get { return GetIntControl(12350); } set { SetIntControl(12350, value); } }
    public int SlpSBRowOffset { get { return GetIntControl(12351); } set { SetIntControl(12351, value); } }
    public int SlpVCount { get { return GetIntControl(12356); } set { SetIntControl(12356, value); } }
    public int SlpVLimit { get { return GetIntControl(12357); } set { SetIntControl(12357, value); } }
    public int SlpScale { get { return GetIntControl(12367); } set { SetIntControl(12367, value); } }
    public int SlpScaleCount { get { return GetIntControl(12368); } set { SetIntControl(12368, value); } }
    public int SlpECFCheck { get { return GetIntControl(12369); } set { SetIntControl(12369, value); } }
    public int SlpMipCutOffCount { get { return GetIntControl(12370); } set { SetIntControl(12370, value); } }
    public int SlpWCount { get { return GetIntControl(12374); } set { SetIntControl(12374, value); } }
    public int SlpUnFinishedLimit { get { return GetIntControl(12376); } set { SetIntControl(12376, value); } }
    public int SlpConvergenceOps { get { return GetIntControl(12377); } set { SetIntControl(12377, value); } }
    public int SlpZeroCriterion { get { return GetIntControl(12378); } set { SetIntControl(12378, value); } }
    public int SlpZeroCriterionStart { get { return GetIntControl(12379); } set { SetIntControl(12379, value); } }
    public int SlpZeroCriterionCount { get { return GetIntControl(12380); } set { SetIntControl(12380, value); } }
    public int SlpLSPatternLimit { get { return GetIntControl(12381); } set { SetIntControl(12381, value); } }
    public int SlpLSIterLimit { get { return GetIntControl(12382); } set { SetIntControl(12382, value); } }
    public int SlpLSStart { get { return GetIntControl(12383); } set { SetIntControl(12383, value); } }
    public int SlpPenaltyInfoStart { get { return GetIntControl(12384); } set { SetIntControl(12384, value); } }
    public int SlpFilter { get { return GetIntControl(12387); } set { SetIntControl(12387, value); } }
    public int SlpTraceMaskOps { get { return GetIntControl(12388); } set { SetIntControl(12388, value); } }
    public int SlpLSZeroLimit { get { return GetIntControl(12389); } set { SetIntControl(12389, value); } }
    /// <summary>
    /// SlpHeurStrategy's id, 12400, falls numerically between the Nlp controls 12399 and 12402
    /// listed at the top, although it sits among the Slp names here. Position in the file says
    /// nothing about id order.
    /// </summary>
    public int SlpHeurStrategy { get { return GetIntControl(12400); } set { SetIntControl(12400, value); } }
    public int SlpBarCrossoverStart { get { return GetIntControl(12408); } set { SetIntControl(12408, value); } }
    public int SlpBarStallingLimit { get { return GetIntControl(12409); } set { SetIntControl(12409, value); } }
    public int SlpBarStallingObjLimit { get { return GetIntControl(12410); } set { SetIntControl(12410, value); } }
    public int SlpBarStartOps { get { return GetIntControl(12411); } set { SetIntControl(12411, value); } }
    public int SlpGridHeurSelect { get { return GetIntControl(12412); } set { SetIntControl(12412, value); } }

    /// <summary>
    /// Double-valued controls begin here. They follow the same pattern but go through GetDblControl
    /// and SetDblControl. A new property's C# type and helper family must match the kind of value
    /// stored under its id. Copying a neighbouring int line and changing only the id would use the
    /// wrong helper pair.
    /// </summary>
    public double NlpInfinity { get { return GetDblControl(12119); } set { SetDblControl(12119, value); } }
    public double NlpZero { get { return GetDblControl(12123); } set { SetDblControl(12123, value); } }
    public double NlpDefaultIV { get { return GetDblControl(12145); } set { SetDblControl(12145, value); } }
    /// <summary>
    /// NlpOptTime sits among the controls, but it has only a getter, which calls
    /// GetDblAttrib(12147). It is therefore a read-only result, and assigning to it does not
    /// compile. Each access fetches the value again through the helper rather than reusing an
    /// earlier copy.
    /// </summary>
    public double NlpOptTime { get { return GetDblAttrib(12147); } }
    /// <summary>
    /// Names ending in _A and _R come in pairs with adjacent ids, here 12165 and 12166. Each member
    /// of a pair is a separate setting, and its setter passes only its own id.
    /// </summary>
    public double NlpValidationTol_A { get { return GetDblControl(12165); } set { SetDblControl(12165, value); } }
    public double NlpValidationTol_R { get { return GetDblControl(12166); } set { SetDblControl(12166, value); } }
    /// <summary>
    /// These two validation indexes are read-only attribute reads with ids 12167 and 12168,
    /// directly after the writable tolerances 12165 and 12166. The id alone does not tell whether a
    /// value is writable. Only the helper family used in the getter does.
    /// </summary>
    public double NlpValidationIndex_A { get { return GetDblAttrib(12167); } }
    public double NlpValidationIndex_R { get { return GetDblAttrib(12168); } }
    public double NlpPrimalIntegralRef { get { return GetDblControl(12175); } set { SetDblControl(12175, value); } }
    public double NlpPrimalIntegralAlpha { get { return GetDblControl(12176); } set { SetDblControl(12176, value); } }
    /// <summary>
    /// NlpObjVal is another read-only double read through GetDblAttrib(12179). Its id lies between
    /// writable control ids, so nothing in the numbering separates results from settings.
    /// </summary>
    public double NlpObjVal { get { return GetDblAttrib(12179); } }
    public double NlpPresolveZero { get { return GetDblControl(12193); } set { SetDblControl(12193, value); } }
    public double NlpMeritLambda { get { return GetDblControl(12197); } set { SetDblControl(12197, value); } }
    /// <summary>
    /// MsMaxBoundRange uses id 12204. That id differs from the one used by the similarly named
    /// KnitroParamMsMaxBndRange in the last group. Through this wrapper, writing one property never
    /// writes the other.
    /// </summary>
    public double MsMaxBoundRange { get { return GetDblControl(12204); } set { SetDblControl(12204, value); } }
    public double NlpValidationTol_K { get { return GetDblControl(12205); } set { SetDblControl(12205, value); } }
    public double NlpPresolve_ElimTol { get { return GetDblControl(12206); } set { SetDblControl(12206, value); } }
    public double NlpValidationTarget_R { get { return GetDblControl(12209); } set { SetDblControl(12209, value); } }
    public double NlpValidationTarget_K { get { return GetDblControl(12210); } set { SetDblControl(12210, value); } }
    public double NlpValidationFactor { get { return GetDblControl(12211); } set { SetDblControl(12211, value); } }
    /// <summary>
    /// The Slp double controls start here at 12103, below the Nlp double ids above. This is again
    /// grouping by prefix rather than by number.
    /// </summary>
    public double SlpDamp { get { return GetDblControl(12103); } set { SetDblControl(12103, value); } }
    public double SlpDampExpand { get { return GetDblControl(12104); } set { SetDblControl(12104, value); } }
    public double SlpDampShrink { get { return GetDblControl(12105); } set { SetDblControl(12105, value); } }
    public double SlpDelta_A { get { return GetDblControl(12106); } set { SetDblControl(12106, value); } }
    public double SlpDelta_R { get { return GetDblControl(12107); } set { SetDblControl(12107, value); } }
    /// <summary>
    /// SlpDelta_Z uses 12108, while SlpDelta_Zero further down uses 12184. Despite the
    /// near-identical names they are distinct settings, so pick the property by id, not by name.
    /// </summary>
    public double SlpDelta_Z { get { return GetDblControl(12108); } set { SetDblControl(12108, value); } }
    public double SlpDeltaCost { get { return GetDblControl(12109); } set { SetDblControl(12109, value); } }
    public double SlpDeltaMaxCost { get { return GetDblControl(12110); } set { SetDblControl(12110, value); } }
    public double SlpDJTol { get { return GetDblControl(12112); } set { SetDblControl(12112, value); } }
    public double SlpErrorCost { get { return GetDblControl(12113); } set { SetDblControl(12113, value); } }
    public double SlpErrorMaxCost { get { return GetDblControl(12114); } set { SetDblControl(12114, value); } }
    public double SlpErrorTol_A { get { return GetDblControl(12116); } set { SetDblControl(12116, value); } }
    public double SlpExpand { get { return GetDblControl(12118); } set { SetDblControl(12118, value); } }
    public double SlpMaxWeight { get { return GetDblControl(12120); } set { SetDblControl(12120, value); } }
    public double SlpMinWeight { get { return GetDblControl(12121); } set { SetDblControl(12121, value); } }
    public double SlpShrink { get { return GetDblControl(12122); } set { SetDblControl(12122, value); } }
    public double SlpCTol { get { return GetDblControl(12124); } set { SetDblControl(12124, value); } }
    public double SlpATol_A { get { return GetDblControl(12125); } set { SetDblControl(12125, value); } }
    public double SlpATol_R { get { return GetDblControl(12126); } set { SetDblControl(12126, value); } }
    public double SlpMTol_A { get { return GetDblControl(12127); } set { SetDblControl(12127, value); } }
    public double SlpMTol_R { get { return GetDblControl(12128); } set { SetDblControl(12128, value); } }
    public double SlpItol_A { get { return GetDblControl(12129); } set { SetDblControl(12129, value); } }
    public double SlpITol_R { get { return GetDblControl(12130); } set { SetDblControl(12130, value); } }
    public double SlpSTol_A { get { return GetDblControl(12131); } set { SetDblControl(12131, value); } }
    public double SlpSTol_R { get { return GetDblControl(12132); } set { SetDblControl(12132, value); } }
    public double SlpMVTol { get { return GetDblControl(12133); } set { SetDblControl(12133, value); } }
    public double SlpXTol_A { get { return GetDblControl(12134); } set { SetDblControl(12134, value); } }
    public double SlpXTol_R { get { return GetDblControl(12135); } set { SetDblControl(12135, value); } }
    public double SlpDefaultStepBound { get { return GetDblControl(12136); } set { SetDblControl(12136, value); } }
    public double SlpDampMax { get { return GetDblControl(12137); } set { SetDblControl(12137, value); } }
    public double SlpDampMin { get { return GetDblControl(12138); } set { SetDblControl(12138, value); } }
    public double SlpDeltaCostFactor { get { return GetDblControl(12139); } set { SetDblControl(12139, value); } }
    public double SlpErrorCostFactor { get { return GetDblControl(12140); } set { SetDblControl(12140, value); } }
    public double SlpErrorTol_P { get { return GetDblControl(12141); } set { SetDblControl(12141, value); } }
    public double SlpCascadeTol_PA { get { return GetDblControl(12142); } set { SetDblControl(12142, value); } }
    public double SlpCascadeTol_PR { get { return GetDblControl(12143); } set { SetDblControl(12143, value); } }
    public double SlpOTol_A { get { return GetDblControl(12150); } set { SetDblControl(12150, value); } }
    public double SlpOTol_R { get { return GetDblControl(12151); } set { SetDblControl(12151, value); } }
    public double SlpDelta_X { get { return GetDblControl(12152); } set { SetDblControl(12152, value); } }
    /// <summary>
    /// SlpErrorCosts is read-only. It calls GetDblAttrib(12153) and has no setter, so it cannot be
    /// assigned, unlike the Slp neighbours around it.
    /// </summary>
    public double SlpErrorCosts { get { return GetDblAttrib(12153); } }
    public double SlpGranularity { get { return GetDblControl(12157); } set { SetDblControl(12157, value); } }
    public double SlpMipCutoff_A { get { return GetDblControl(12158); } set { SetDblControl(12158, value); } }
    public double SlpMipCutoff_R { get { return GetDblControl(12159); } set { SetDblControl(12159, value); } }
    public double SlpMipOtol_A { get { return GetDblControl(12160); } set { SetDblControl(12160, value); } }
    public double SlpMipOtol_R { get { return GetDblControl(12161); } set { SetDblControl(12161, value); } }
    public double SlpEscalation { get { return GetDblControl(12169); } set { SetDblControl(12169, value); } }
    public double SlpObjToPenaltyCost { get { return GetDblControl(12170); } set { SetDblControl(12170, value); } }
    public double SlpShrinkBias { get { return GetDblControl(12171); } set { SetDblControl(12171, value); } }
    public double SlpFeastolTarget { get { return GetDblControl(12172); } set { SetDblControl(12172, value); } }
    public double SlpOptimalityTolTarget { get { return GetDblControl(12173); } set { SetDblControl(12173, value); } }
    public double SlpDelta_Infinity { get { return GetDblControl(12174); } set { SetDblControl(12174, value); } }
    public double SlpVTol_A { get { return GetDblControl(12177); } set { SetDblControl(12177, value); } }
    public double SlpVTol_R { get { return GetDblControl(12178); } set { SetDblControl(12178, value); } }
    public double SlpETol_A { get { return GetDblControl(12180); } set { SetDblControl(12180, value); } }
    public double SlpETol_R { get { return GetDblControl(12181); } set { SetDblControl(12181, value); } }
    public double SlpEVTol_A { get { return GetDblControl(12182); } set { SetDblControl(12182, value); } }
    public double SlpEVTol_R { get { return GetDblControl(12183); } set { SetDblControl(12183, value); } }
    /// <summary>
    /// SlpDelta_Zero is a separate setting from SlpDelta_Z above, because it goes through id 12184.
    /// </summary>
    public double SlpDelta_Zero { get { return GetDblControl(12184); } set { SetDblControl(12184, value); } }
    public double SlpMinSBFactor { get { return GetDblControl(12185); } set { SetDblControl(12185, value); } }
    public double SlpClampValidationTol_A { get { return GetDblControl(12186); } set { SetDblControl(12186, value); } }
    public double SlpClampValidationTol_R { get { return GetDblControl(12187); } set { SetDblControl(12187, value); } }
    public double SlpClampShrink { get { return GetDblControl(12188); } set { SetDblControl(12188, value); } }
    public double SlpEcfTol_A { get { return GetDblControl(12189); } set { SetDblControl(12189, value); } }
    public double SlpEcfTol_R { get { return GetDblControl(12190); } set { SetDblControl(12190, value); } }
    public double SlpWTol_A { get { return GetDblControl(12191); } set { SetDblControl(12191, value); } }
    public double SlpWTol_R { get { return GetDblControl(12192); } set { SetDblControl(12192, value); } }
    public double SlpMatrixTol { get { return GetDblControl(12194); } set { SetDblControl(12194, value); } }
    public double SlpDRFixRange { get { return GetDblControl(12195); } set { SetDblControl(12195, value); } }
    public double SlpDRColTol { get { return GetDblControl(12196); } set { SetDblControl(12196, value); } }
    public double SlpMipErrorTol_A { get { return GetDblControl(12198); } set { SetDblControl(12198, value); } }
    public double SlpMipErrorTol_R { get { return GetDblControl(12199); } set { SetDblControl(12199, value); } }
    public double SlpCDTol_A { get { return GetDblControl(12200); } set { SetDblControl(12200, value); } }
    public double SlpCDTol_R { get { return GetDblControl(12201); } set { SetDblControl(12201, value); } }
    public double SlpEnforceMaxCost { get { return GetDblControl(12202); } set { SetDblControl(12202, value); } }
    public double SlpEnforceCostShrink { get { return GetDblControl(12203); } set { SetDblControl(12203, value); } }
    public double SlpDRColDjTol { get { return GetDblControl(12208); } set { SetDblControl(12208, value); } }
    public double SlpBarStallingTol { get { return GetDblControl(12212); } set { SetDblControl(12212, value); } }
    public double SlpObjThreshold { get { return GetDblControl(12213); } set { SetDblControl(12213, value); } }
    public double SlpBoundThreshold { get { return GetDblControl(12214); } set { SetDblControl(12214, value); } }

    /// <summary>
    /// Integer attributes begin here. They have only a getter, which goes through GetIntAttrib, so
    /// none of them can be assigned. The Nlp and Slp ids interleave in one numbering. The Nlp block
    /// uses 11999 and 12000, the Slp block resumes at 12001 to 12004, and the Nlp block continues
    /// at 12007.
    /// </summary>
    public int NlpOriginalRows { get { return GetIntAttrib(11999); } }
    public int NlpOriginalCols { get { return GetIntAttrib(12000); } }
    public int NlpUFs { get { return GetIntAttrib(12007); } }
    public int NlpIfs { get { return GetIntAttrib(12008); } }
    public int NlpEqualsColumn { get { return GetIntAttrib(12013); } }
    public int NlpVariables { get { return GetIntAttrib(12014); } }
    public int NlpImplicitVariables { get { return GetIntAttrib(12015); } }
    public int NonLinearConstraints { get { return GetIntAttrib(12026); } }
    public int NlpUserFuncCalls { get { return GetIntAttrib(12031); } }
    /// <summary>
    /// NlpUseDerivatives and NlpKeepBestIter read like options, but in this code they have only
    /// getters through GetIntAttrib. They report values and cannot be set through these properties.
    /// </summary>
    public int NlpUseDerivatives { get { return GetIntAttrib(12037); } }
    public int NlpKeepBestIter { get { return GetIntAttrib(12042); } }
    public int NlpStatus { get { return GetIntAttrib(12044); } }
    public int LocalSolverSelected { get { return GetIntAttrib(12075); } }
    public int NlpModelRows { get { return GetIntAttrib(12079); } }
    public int NlpModelCols { get { return GetIntAttrib(12080); } }
    public int NlpJobID { get { return GetIntAttrib(12081); } }
    public int NlpStopStatus { get { return GetIntAttrib(12089); } }
    public int NlpPresolveEliminations { get { return GetIntAttrib(12090); } }
    /// <summary>
    /// The Slp integer attributes start at 12001, filling numbers that the Nlp attribute list above
    /// skips. Each getter calls GetIntAttrib with its own id on every access.
    /// </summary>
    public int SlpIter { get { return GetIntAttrib(12001); } }
    public int SlpStatus { get { return GetIntAttrib(12002); } }
    public int SlpUnConverged { get { return GetIntAttrib(12003); } }
    public int SlpSbxConverged { get { return GetIntAttrib(12004); } }
    public int SlpPenaltyDeltaRow { get { return GetIntAttrib(12009); } }
    public int SlpPenaltyDeltaColumn { get { return GetIntAttrib(12010); } }
    public int SlpPenaltyErrorRow { get { return GetIntAttrib(12011); } }
    public int SlpPenaltyErrorColumn { get { return GetIntAttrib(12012); } }
    public int SlpCoefficients { get { return GetIntAttrib(12016); } }
    public int SlpPenaltyDeltas { get { return GetIntAttrib(12017); } }
    public int SlpPenaltyErrors { get { return GetIntAttrib(12018); } }
    public int SlpPlusPenaltyErrors { get { return GetIntAttrib(12019); } }
    public int SlpMinusPenaltyErrors { get { return GetIntAttrib(12020); } }
    public int SlpUCConstrainedCount { get { return GetIntAttrib(12021); } }
    public int SlpMipNodes { get { return GetIntAttrib(12022); } }
    public int SlpMipIter { get { return GetIntAttrib(12023); } }
    public int SlpTolSets { get { return GetIntAttrib(12028); } }
    public int SlpECFCount { get { return GetIntAttrib(12035); } }
    public int SlpDeltas { get { return GetIntAttrib(12041); } }
    public int SlpZeroesReset { get { return GetIntAttrib(12046); } }
    public int SlpZeroesTotal { get { return GetIntAttrib(12047); } }
    public int SlpZeroesRetained { get { return GetIntAttrib(12048); } }
    public int SlpNonConstantCoeffs { get { return GetIntAttrib(12058); } }
    public int SlpMipSols { get { return GetIntAttrib(12088); } }
    /// <summary>
    /// The remaining double attributes use a separate 127xx block through GetDblAttrib. This
    /// differs from the read-only doubles above, which share the 121xx range with controls. For
    /// example, NlpValidationIndex_K is 12718, while its _A and _R siblings are 12167 and 12168.
    /// </summary>
    public double NlpValidationIndex_K { get { return GetDblAttrib(12718); } }
    public double SlpCurrentDeltaCost { get { return GetDblAttrib(12701); } }
    public double SlpCurrentErrorCost { get { return GetDblAttrib(12702); } }
    public double SlpPenaltyErrorTotal { get { return GetDblAttrib(12704); } }
    public double SlpPenaltyErrorValue { get { return GetDblAttrib(12705); } }
    public double SlpPenaltyDeltaTotal { get { return GetDblAttrib(12706); } }
    public double SlpPenaltyDeltaValue { get { return GetDblAttrib(12707); } }

    /// <summary>
    /// The last group uses ids from 101001 upward, far from the rest. It mixes int and double
    /// properties in one run of ids. Each id's type is fixed only by the helper pair its property
    /// uses: 101019 is an int through SetIntControl, and 101020 is a double through SetDblControl.
    /// </summary>
    public int KnitroParamNewPoint { get { return GetIntControl(101001); } set { SetIntControl(101001, value); } }
    public int KnitroParamHonorBbnds { get { return GetIntControl(101002); } set { SetIntControl(101002, value); } }
    public int KnitroParamAlgorithm { get { return GetIntControl(101003); } set { SetIntControl(101003, value); } }
    public int KnitroParamBarMuRule { get { return GetIntControl(101004); } set { SetIntControl(101004, value); } }
    public int KnitroParamBarFeasible { get { return GetIntControl(101006); } set { SetIntControl(101006, value); } }
    public int KnitroParamGradOpt { get { return GetIntControl(101007); } set { SetIntControl(101007, value); } }
    public int KnitroParamHessOpt { get { return GetIntControl(101008); } set { SetIntControl(101008, value); } }
    public int KnitroParamBarInitPt { get { return GetIntControl(101009); } set { SetIntControl(101009, value); } }
    public int KnitroParamMaxCGIt { get { return GetIntControl(101013); } set { SetIntControl(101013, value); } }
    public int KnitroParamMaxIt { get { return GetIntControl(101014); } set { SetIntControl(101014, value); } }
    public int KnitroParamOutLev { get { return GetIntControl(101015); } set { SetIntControl(101015, value); } }
    public int KnitroParamScale { get { return GetIntControl(101017); } set { SetIntControl(101017, value); } }
    public int KnitroParamSOC { get { return GetIntControl(101019); } set { SetIntControl(101019, value); } }
    /// <summary>
    /// A run of double controls starts here and runs to 101030 with some gaps, for example 101024
    /// is skipped. Assigning 0.5 to KnitroParamDelta calls SetDblControl(101020, 0.5).
    /// </summary>
    public double KnitroParamDelta { get { return GetDblControl(101020); } set { SetDblControl(101020, value); } }
    public double KnitroParamBarFeasModeTol { get { return GetDblControl(101021); } set { SetDblControl(101021, value); } }
    public double KnitroParamFeastol { get { return GetDblControl(101022); } set { SetDblControl(101022, value); } }
    public double KnitroParamFeasTolAbs { get { return GetDblControl(101023); } set { SetDblControl(101023, value); } }
    public double KnitroParamBarInitMu { get { return GetDblControl(101025); } set { SetDblControl(101025, value); } }
    public double KnitroParamObjRange { get { return GetDblControl(101026); } set { SetDblControl(101026, value); } }
    public double KnitroParamOptTol { get { return GetDblControl(101027); } set { SetDblControl(101027, value); } }
    public double KnitroParamOptTolAbs { get { return GetDblControl(101028); } set { SetDblControl(101028, value); } }
    public double KnitroParamPivot { get { return GetDblControl(101029); } set { SetDblControl(101029, value); } }
    public double KnitroParamXTol { get { return GetDblControl(101030); } set { SetDblControl(101030, value); } }
    /// <summary>
    /// After the double run ending at 101030, the group returns to int controls at 101031. When
    /// inserting a setting here, choose the helper family per id rather than copying it from the
    /// neighbouring line.
    /// </summary>
    public int KnitroParamDebug { get { return GetIntControl(101031); } set { SetIntControl(101031, value); } }
    public int KnitroParamMultiStart { get { return GetIntControl(101033); } set { SetIntControl(101033, value); } }
    public int KnitroParamMSMaxSolves { get { return GetIntControl(101034); } set { SetIntControl(101034, value); } }
    /// <summary>
    /// This is the only double among the int controls at the end of the group. Assigning 1000.0
    /// calls SetDblControl(101035, 1000.0). Its neighbours 101034 and 101038 use the int helpers.
    /// </summary>
    public double KnitroParamMsMaxBndRange { get { return GetDblControl(101035); } set { SetDblControl(101035, value); } }
    public int KnitroParamLMSize { get { return GetIntControl(101038); } set { SetIntControl(101038, value); } }
    public int KnitroParamMaxCrossIt { get { return GetIntControl(101039); } set { SetIntControl(101039, value); } }
    /// <summary>
    /// The last property uses the same get/set pair with id 101042. A new property added after it
    /// must still use one id in both accessors and the helper family matching its C# type.
    /// </summary>
    public int KnitroParamBLASOption { get { return GetIntControl(101042); } set { SetIntControl(101042, value); } }



  }
}
