/*
 * Gives plain integer ids for a set of Knitro controls by casting members of the XPRScontrol enum,
 * one internal constant per listed member. Code in this assembly that needs an int control id can
 * use these names instead of writing the cast itself. Because each value is taken from the enum
 * when compiling, the ids cannot drift from the enum's own values.
 */
namespace Optimizer
{
    /// <summary>
    /// Ids of the Knitro controls, as in <see cref="XPRScontrol"/>.
    /// </summary>
    internal static class XPRS_CONTROLS
    {
        /// <summary>
        /// The cast is allowed in a const initializer because enum members are compile-time
        /// constants, so each id is fixed at build time and needs no lookup when the program runs.
        /// </summary>
        internal const int XPRS_KN_PARAM_BAR_MAXREFACTOR = (int)XPRScontrol.KnitroParamBarMaxRefactor;
        internal const int XPRS_KN_PARAM_BAR_MAXBACKTRACK = (int)XPRScontrol.KnitroParamBarMaxBacktrack;
        internal const int XPRS_KN_PARAM_BAR_PENRULE = (int)XPRScontrol.KnitroParamBarPenRule;
        internal const int XPRS_KN_PARAM_BAR_PENCONS = (int)XPRScontrol.KnitroParamBarPenCons;
        internal const int XPRS_KN_PARAM_MS_NUMTOSAVE = (int)XPRScontrol.KnitroParamMSNumToSave;
        internal const int XPRS_KN_PARAM_MS_SAVETOL = (int)XPRScontrol.KnitroParamMSSaveTol;
        internal const int XPRS_KN_PARAM_MS_TERMINATE = (int)XPRScontrol.KnitroParamMSTerminate;
        internal const int XPRS_KN_PARAM_MS_STARTPTRANGE = (int)XPRScontrol.KnitroParamMSStartPtRange;
        /// <summary>
        /// The constants follow the order written here, not their numeric order. Two of them are
        /// distinct only if their enum members are, since C# lets enum members share a value.
        /// </summary>
        internal const int XPRS_KN_PARAM_INFEASTOL = (int)XPRScontrol.KnitroParamInfeasTol;
        internal const int XPRS_KN_PARAM_LINSOLVER = (int)XPRScontrol.KnitroParamLinSolver;
        internal const int XPRS_KN_PARAM_BAR_DIRECTINTERVAL = (int)XPRScontrol.KnitroParamBarDirectInterval;
        internal const int XPRS_KN_PARAM_PRESOLVE = (int)XPRScontrol.KnitroParamPresolve;
        internal const int XPRS_KN_PARAM_PRESOLVE_TOL = (int)XPRScontrol.KnitroParamPresolveTol;
        internal const int XPRS_KN_PARAM_BAR_SWITCHRULE = (int)XPRScontrol.KnitroParamBarSwitchRule;
        internal const int XPRS_KN_PARAM_MA_TERMINATE = (int)XPRScontrol.KnitroParamMATerminate;
        internal const int XPRS_KN_PARAM_MS_SEED = (int)XPRScontrol.KnitroParamMSSeed;
        internal const int XPRS_KN_PARAM_BAR_RELAXCONS = (int)XPRScontrol.KnitroParamBarRelaxCons;
        /// <summary>
        /// XPRS_KN_PARAM_SOLTYPE keeps the upper-case pattern even though its source member is
        /// spelled KnitroParamSoltype.
        /// </summary>
        internal const int XPRS_KN_PARAM_SOLTYPE = (int)XPRScontrol.KnitroParamSoltype;
        internal const int XPRS_KN_PARAM_MIP_METHOD = (int)XPRScontrol.KnitroParamMIPMethod;
        internal const int XPRS_KN_PARAM_MIP_BRANCHRULE = (int)XPRScontrol.KnitroParamMIPBranchRule;
        internal const int XPRS_KN_PARAM_MIP_SELECTRULE = (int)XPRScontrol.KnitroParamMIPSelectRule;
        internal const int XPRS_KN_PARAM_MIP_INTGAPABS = (int)XPRScontrol.KnitroParamMIPIntGapAbs;
        internal const int XPRS_KN_PARAM_MIP_INTGAPREL = (int)XPRScontrol.KnitroParamMIPIntGapRel;
        internal const int XPRS_KN_PARAM_MIP_OUTLEVEL = (int)XPRScontrol.KnitroParamMIPOutLevel;
        internal const int XPRS_KN_PARAM_MIP_OUTINTERVAL = (int)XPRScontrol.KnitroParamMIPOutInterval;
        internal const int XPRS_KN_PARAM_MIP_DEBUG = (int)XPRScontrol.KnitroParamMIPDebug;
        internal const int XPRS_KN_PARAM_MIP_IMPLICATNS = (int)XPRScontrol.KnitroParamMIPImplicatns;
        internal const int XPRS_KN_PARAM_MIP_GUBBRANCH = (int)XPRScontrol.KnitroParamMIPGUBBranch;
        internal const int XPRS_KN_PARAM_MIP_KNAPSACK = (int)XPRScontrol.KnitroParamMIPKnapsack;
        internal const int XPRS_KN_PARAM_MIP_ROUNDING = (int)XPRScontrol.KnitroParamMIPRounding;
        internal const int XPRS_KN_PARAM_MIP_ROOTALG = (int)XPRScontrol.KnitroParamMIPRootAlg;
        internal const int XPRS_KN_PARAM_MIP_LPALG = (int)XPRScontrol.KnitroParamMIPLPAlg;
        internal const int XPRS_KN_PARAM_MIP_MAXNODES = (int)XPRScontrol.KnitroParamMIPMaxNodes;
        internal const int XPRS_KN_PARAM_MIP_HEURISTIC = (int)XPRScontrol.KnitroParamMIPHeuristic;
        internal const int XPRS_KN_PARAM_MIP_HEURMAXIT = (int)XPRScontrol.KnitroParamMIPHeurMaxIt;
        /// <summary>
        /// XPRS_KN_PARAM_MIP_PSEUDOINIT takes its value from KnitroParamMIPPseudoint, so searching
        /// for one spelling will not find the other side of this pair.
        /// </summary>
        internal const int XPRS_KN_PARAM_MIP_PSEUDOINIT = (int)XPRScontrol.KnitroParamMIPPseudoint;
        /// <summary>
        /// Each constant is tied to its enum member by an explicit line, so renaming either side of
        /// a pair means editing that line.
        /// </summary>
        internal const int XPRS_KN_PARAM_MIP_STRINGMAXIT = (int)XPRScontrol.KnitroParamMIPStringMaxIt;
        internal const int XPRS_KN_PARAM_MIP_STRONGCANDLIM = (int)XPRScontrol.KnitroParamMIPStrongCandLim;
        internal const int XPRS_KN_PARAM_MIP_STRONGLEVEL = (int)XPRScontrol.KnitroParamMIPStrongLevel;
        /// <summary>
        /// Only the members listed above have ids here; any other XPRScontrol member still needs
        /// its own cast where it is used.
        /// </summary>
        internal const int XPRS_KN_PARAM_PAR_NUMTHREADS = (int)XPRScontrol.KnitroParamParNumThreads;
    }
}
