using System;
using System.Diagnostics.CodeAnalysis;


namespace Optimizer
{
	/// <summary>
	/// Optimizer library SWIG optimization and algorithm control constants
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// The maximum number of characters in a message used by the event logging facility [user definable]
		/// </summary>
		public const int  MAXMESSAGELENGTH = 512;
		/// <summary>
		/// End of formula [formula parsing]
		/// </summary>
		public const int  TOK_EOF = 0;
		/// <summary>
		/// Constant [formula parsing]
		/// </summary>
		public const int  TOK_CON = 1;
		/// <summary>
		/// Column [formula parsing]
		/// </summary>
		public const int  TOK_COL = 10;
		/// <summary>
		/// Function [formula parsing]
		/// </summary>
		public const int  TOK_FUN = 11;
		/// <summary>
		/// Internal function [formula parsing]
		/// </summary>
		public const int  TOK_IFUN = 12;
		/// <summary>
		/// Left bracket [formula parsing]
		/// </summary>
		public const int  TOK_LB = 21;
		/// <summary>
		/// Right bracket [formula parsing]
		/// </summary>
		public const int  TOK_RB = 22;
		/// <summary>
		/// Delimiter [formula parsing]
		/// </summary>
		public const int  TOK_DEL = 24;
		/// <summary>
		/// Operator [formula parsing]
		/// </summary>
		public const int  TOK_OP = 31;

		/// <summary>
		/// Unary minus [formula parsing]
		/// </summary>
		public const int  OP_UMINUS = 1;

		/// <summary>
		/// Exponentials [formula parsing]
		/// </summary>
		public const int  OP_EXPONENT = 2;

		/// <summary>
		/// Multiplication [formula parsing]
		/// </summary>
		public const int  OP_MULTIPLY = 3;

		/// <summary>
		/// Division [formula parsing]
		/// </summary>
		public const int  OP_DIVIDE = 4;

		/// <summary>
		/// Addition [formula parsing]
		/// </summary>
		public const int  OP_PLUS = 5;

		/// <summary>
		/// Subtraction [formula parsing]
		/// </summary>
		public const int  OP_MINUS = 6;

		/// <summary>
		/// Comma [formula parsing]
		/// </summary>
		public const int  DEL_COMMA = 1;

		/// <summary>
		/// Colon [formula parsing]
		/// </summary>
		public const int  DEL_COLON = 2;

		/// <summary>
		/// Common logarithm [formula parsing]
		/// </summary>
		public const int  IFUN_LOG10 = 14;

		/// <summary>
		/// Natural logarithm [formula parsing]
		/// </summary>
		public const int  IFUN_LN = 15;

		/// <summary>
		/// Exponential function [formula parsing]
		/// </summary>
		public const int  IFUN_EXP = 16;

		/// <summary>
		/// Absolute value [formula parsing]
		/// </summary>
		public const int  IFUN_ABS = 17;

		/// <summary>
		/// Square root [formula parsing]
		/// </summary>
		public const int  IFUN_SQRT = 18;

		/// <summary>
		/// Sine [formula parsing]
		/// </summary>
		public const int  IFUN_SIN = 27;

		/// <summary>
		/// Cosine [formula parsing]
		/// </summary>
		public const int  IFUN_COS = 28;

		/// <summary>
		/// Tangent [formula parsing]
		/// </summary>
		public const int  IFUN_TAN = 29;

		/// <summary>
		/// Arcsine [formula parsing]
		/// </summary>
		public const int  IFUN_ARCSIN = 30;

		/// <summary>
		/// Arccosine [formula parsing]
		/// </summary>
		public const int  IFUN_ARCCOS = 31;

		/// <summary>
		/// Arctangent [formula parsing]
		/// </summary>
		public const int  IFUN_ARCTAN = 32;
		/// <summary>
		/// minimum [formula parsing]
		/// </summary>
		public const int  IFUN_MIN = 33;
		/// <summary>
		/// maximum [formula parsing]
		/// </summary>
		public const int  IFUN_MAX = 34;
		/// <summary>
		/// Piecewise Linear Function [formula parsing]
		/// </summary>
		public const int  IFUN_PWL = 35;
		/// <summary>
		/// Sum of a set of columns [formula parsing]
		/// </summary>
		public const int  IFUN_SUM = 36;
		/// <summary>
		/// Product of a set of columns [formula parsing]
		/// </summary>
		public const int  IFUN_PROD = 37;
		/// <summary>
		/// Signum [formula parsing]
		/// </summary>
		public const int  IFUN_SIGN = 46;
		/// <summary>
		/// Error function [formula parsing]
		/// </summary>
		public const int  IFUN_ERF = 49;
		/// <summary>
		/// Complementary error function [formula parsing]
		/// </summary>
		public const int  IFUN_ERFC = 50;

		/// <summary>
		/// Objective function convergence tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_TC = 0;
		/// <summary>
		/// Absolute feasibility tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_TA = 1;
		/// <summary>
		/// Relative feasibility tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_RA = 2;
		/// <summary>
		/// Input tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_TM = 3;
		/// <summary>
		/// Unchanged *Relative Input tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_RM = 4;
		/// <summary>
		/// Absolute primal variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_TI = 5;
		/// <summary>
		/// Relative primal variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_RI = 6;
		/// <summary>
		/// Absolute integer variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_TS = 7;
		/// <summary>
		/// Relative integer variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSET_RS = 8;

		/// <summary>
		/// Objective function convergence tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_TC = 1;
		/// <summary>
		/// Absolute feasibility tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_TA = 2;
		/// <summary>
		/// Relative feasibility tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_RA = 4;
		/// <summary>
		/// Input tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_TM = 8;
        /// <summary>
        /// Unchanged *Relative Input tolerance (1-based) [SLP optimization parameters]
        /// </summary>
        public const int  SLPTOLSETBIT_RM = 16;
		/// <summary>
		/// Absolute primal variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_TI = 32;
		/// <summary>
		/// Relative primal variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_RI = 64;
		/// <summary>
		/// Absolute integer variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_TS = 128;
		/// <summary>
		/// Relative integer variable tolerance (1-based) [SLP optimization parameters]
		/// </summary>
		public const int  SLPTOLSETBIT_RS = 256;

        /// <summary>
        /// pass to <see cref="XPRSprob.seterrtol"/> as the <c>t1</c> parameter to delete the tolerance Set [SLP optimization parameters]
        /// </summary>
        public const int SLPTOLSET_DELETE = 0x00010000;

        /// <summary>
        /// deactivate objective as convergence measure [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_CTOL = 0x00000001;
        /// <summary>
        /// deactivate absolute measure [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_ATOL = 0x00000002;
        /// <summary>
        /// deactivate relative measure [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_MTOL = 0x00000004;
        /// <summary>
        /// deactivate internal default measures [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_ITOL = 0x00000008;
        /// <summary>
        /// deactivate reduced count method [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_STOL = 0x00000010;
        /// <summary>
        /// activate user controlled iterations [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_USER = 0x00000020;
        /// <summary>
        /// activate test penalty count method [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_VTOL = 0x00000040;
        /// <summary>
        /// activate test scaled objective change method [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_XTOL = 0x00000080;
        /// <summary>
        /// activate test objective available iterations method [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_OTOL = 0x00000100;
        /// <summary>
        /// test unscaled objective change method [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_WTOL = 0x00000200;
        /// <summary>
        /// activate extended residual errors control and monitoring and scaling [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_EXTENDEDSCALING = 0x00000400;
        /// <summary>
        /// activate QP validation. i.e. check for true local optimum in iteration log line [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_VALIDATION = 0x00000800;
        /// <summary>
        /// Replace RC2 Semantics by K=1 for QP validation. i.e. K=1 Hessian check in iteration log line (to be used with <see cref="Constants.SLPCONVERGEBIT_VALIDATION"/>).
        /// </summary>
        public const int SLPCONVERGEBIT_VALIDATION_K = 0x00001000;
        /// <summary>
        /// activate no quadratic convergence test [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_NOQUADCHECK = 0x00002000;
        /// <summary>
        /// require objective relative tolerance to be met [SLP optimization parameters]
        /// </summary>
        public const int SLPCONVERGEBIT_REQUIRE_OTOL_R = 0x00008000;

		/// <summary>
		/// Underlying SLP optimize call has no objective coefficients [SLP problem information]
		/// </summary>
		public const int  SLPHASNOCOEFS = 0x0000001;
		/// <summary>
		/// Problem has delta columns [SLP problem information]
		/// </summary>
		public const int  SLPHASDELTA = 0x0000002;
		/// <summary>
		/// Problem has deactivated penalty rows [change from IG] [SLP problem information]
		/// </summary>
		public const int  SLPHASIV = 0x0000004;
		/// <summary>
		/// Problem has includes calculated penalty rows [change from IG] [SLP problem information]
		/// </summary>
		public const int  SLPHASCALCIV = 0x0000008;
		/// <summary>
		/// Column is a delta [SLP problem information]
		/// </summary>
		public const int  SLPISDELTA = 0x00000100;
		/// <summary>
		/// Column is an exact plus penalty delta [SLP problem information]
		/// </summary>
		public const int  SLPISPLUSPENALTYDELTA = 0x00000200;
		/// <summary>
		/// Column is an exact minus penalty delta [SLP problem information]
		/// </summary>
		public const int  SLPISMINUSPENALTYDELTA = 0x00000400;
		/// <summary>
		/// Column is an exact penalty delta [SLP problem information]
		/// </summary>
		public const int  SLPISPENALTYDELTA = 0x00000600;
		/// <summary>
		/// Column is an inequality plus error column [SLP problem information]
		/// </summary>
		public const int  SLPISPLUSERRORVECTOR = 0x00000800;
		/// <summary>
		/// Column is an inequality minus error column [SLP problem information]
		/// </summary>
		public const int  SLPISMINUSERRORVECTOR = 0x00001000;
		/// <summary>
		/// Column is an inequality error column [SLP problem information]
		/// </summary>
		public const int  SLPISERRORVECTOR = 0x00001800;
		/// <summary>
		/// Column is not a user variable [optimizer inserted] [SLP problem information]
		/// </summary>
		public const int  SLPISMISCVECTOR = 0x00002000;
		/// <summary>
		/// or Column is R.H.S. range column [SLP problem information]
		/// </summary>
		public const int  SLPISEQUALSCOLUMN = 0x00004000;
		/// <summary>
		/// Column contains an element that prevented presolve from succeeding [SLP problem information]
		/// </summary>
		public const int  NLPPRESOLVEPROTECT = 0x00008000;
		/// <summary>
		/// Row is within convergence tolerances [SLP problem information]
		/// </summary>
		public const int  SLPHASCONVERGED = 0x00010000;
		/// <summary>
		/// Step bound would hit the bound in the next iteration [SLP problem information]
		/// </summary>
		public const int  SLPACTIVESTEPBOUND = 0x00020000;
		/// <summary>
		/// Column has a non-basic step bound [SLP problem information]
		/// </summary>
		public const int  SLPACTIVESBROW = 0x00040000;
		/// <summary>
		/// Column is an eliminated primal variable [SLP problem information]
		/// </summary>
		public const int  SLPELIMINATEDCOL = 0x00080000;
		/// <summary>
		/// Column is not eliminated, deactivated or a delta [SLP problem information]
		/// </summary>
		public const int  SLPISSTRUCTURALCOLUMN = 0x00200000;
		/// <summary>
		/// or Column has an included input target [SLP problem information]
		/// </summary>
		public const int  SLPISINCOEFS = 0x00400000;
		/// <summary>
		/// Column has a real input target [SLP problem information]
		/// </summary>
		public const int  SLPISINGLOBAL = 0x00800000;
		/// <summary>
		/// Column has an intersection between its target domain and it bounds [SLP problem information]
		/// </summary>
		public const int  SLPHASZEROBOUND = 0x01000000;
		/// <summary>
		/// * column bounds are fixed, i.e. bound range is zero [SLP problem information]
		/// </summary>
		public const int  SLPFIXEDVAR = 0x02000000;
		/// <summary>
		/// * non exact step bound, but there are non empty range boundTypes on columns and/or rows
		/// </summary>
		public const int  SLPBOUNDSSET = 0x04000000;
		/// <summary>
		/// useful delta FLAG bit.  Column has a non-zero, non-basic solution value [SLP problem information]
		/// </summary>
		public const int  SLPUSEFULDELTA = 0x08000000;
		/// <summary>
		/// bit pattern mask for useless delta columns returned by <see cref="XPRSprob.getslpcolsx"/> [SLP problem information]
		/// </summary>
		public const int SLPNOUSEFULDELTA = 0x08000000;
		/// <summary>
		/// Column is an integer variable [SLP problem information]
		/// </summary>
		public const int  SLPISINTEGER = 0x10000000;
		/// <summary>
		/// Column has had its bound changed after initial calculations [SLP problem information]
		/// </summary>
		public const int  SLPCASCADECONTRACTION = 0x20000000;
		/// <summary>
		/// type=<see cref="XPRS.L"/> row is the update row (primal variable equations) [SLP problem information]
		/// </summary>
		public const int  SLPISUPDATEROW = 0x00000002;
		/// <summary>
		/// type=<see cref="XPRS.G"/> row is the update row (non steady state equations) [SLP problem information]
		/// </summary>
		public const int  SLPISPENALTYROW = 0x00000004;
		/// <summary>
		/// Row is not from the user's LP file [SLP problem information]
		/// </summary>
		public const int  SLPISMISCROW = 0x00000040;
		/// <summary>
		/// Row is a setbound range (i.e. it came from an SB:insert) [SLP problem information]
		/// </summary>
		public const int  SLPISSBROW = 0x00000080;
		/// <summary>
		/// Row has a non zero plus error [SLP problem information]
		/// </summary>
		public const int  SLPHASPLUSERROR = 0x00000100;
		/// <summary>
		/// Row has a non zero minus error [SLP problem information]
		/// </summary>
		public const int  SLPHASMINUSERROR = 0x00000200;
		/// <summary>
		/// Row has a non zero error [SLP problem information]
		/// </summary>
		public const int  SLPHASERROR = 0x00000300;
		/// <summary>
		/// Row is determines a delta via its solution [SLP problem information]
		/// </summary>
		public const int  SLPISDETERMININGROW = 0x00000400;
		/// <summary>
		/// Row has no error vectors [SLP problem information]
		/// </summary>
		public const int  SLPNOERRORVECTORS = 0x00000800;
		/// <summary>
		/// Row has a non-zero coefficient [SLP problem information]
		/// </summary>
		public const int  SLPHASNONZEROCOEF = 0x00001000;
		/// <summary>
		/// Row has been proven to be redundant by the underlying SLP optimize call [SLP problem information]
		/// </summary>
		public const int  SLPREDUNDANTROW = 0x00002000;
		/// <summary>
		/// Row is unconverged [SLP problem information]
		/// </summary>
		public const int  SLPUNCONVERGEDROW = 0x00004000;
		/// <summary>
		/// Row is violated and will be penalized in this SLP iteration [SLP problem information]
		/// </summary>
		public const int  SLPACTIVEPENALTY = 0x00008000;
		/// <summary>
		/// Row has an SLPELEMENT [SLP problem information]
		/// </summary>
		public const int  SLPHASSLPELEMENT = 0x00010000;
		/// <summary>
		/// or If the matrix has been rebalanced. [SLP problem information]
		/// </summary>
		public const int  SLPTRANSFERROW = 0x00040000;
		/// <summary>
		/// SLP formulation option 0001 H: Use minimum number of error columns
		/// </summary>
		public const int  SLPMINIMUMAUGMENTATION = 0x00000001;
		/// <summary>
		/// SLP formulation option 0002 W: Use even number of error columns
		/// </summary>
		public const int  SLPEVENHANDEDAUGMENTATION = 0x00000002;
		/// <summary>
		/// SLP formulation option 0004 E: Use equality constraint error vectors
		/// </summary>
		public const int  SLPEQUALITYERRORVECTORS = 0x00000004;
		/// <summary>
		/// SLP formulation option 0008 A: Use error vectors on all rows (equality constraints do not have steady state deltas, but their penalty exists only on positive side)
		/// </summary>
		public const int  SLPALLERRORVECTORS = 0x00000008;
		/// <summary>
		/// SLP formulation option 0010 P: Use delta vectors for steady state penalty columns
		/// </summary>
		public const int  SLPPENALTYDELTAVECTORS = 0x00000010;
		/// <summary>
		/// SLP formulation option 0020 M: User specified weighted mean
		/// </summary>
		public const int  SLPAMEANWEIGHT = 0x00000020;
		/// <summary>
		/// SLP formulation option 0040 F: Derive step bounds as a proportion of the solution value
		/// </summary>
		public const int  SLPSBFROMVALUES = 0x00000040;
		/// <summary>
		/// or Derive step bounds as a proportion of the solution abs value
		/// </summary>
		public const int  SLPSBFROMABSVALUES = 0x00000080;
		/// <summary>
		/// SLP formulation option 0100 S: Create step bound rows
		/// </summary>
		public const int  SLPSTEPBOUNDROWS = 0x00000100;
		/// <summary>
		/// SLP formulation option 0200 V: Use separate error col for each error row
		/// </summary>
		public const int  SLPALLROWERRORVECTORS = 0x00000200;
		/// <summary>
		/// SLP afterburner option 0400 D: Do not solve relaxation if no IV penalties.
		/// </summary>
		public const int  SLPNOUPDATEIFONLYIV = 0x00000400;
		/// <summary>
		/// Obsolete since version 44.00
		/// </summary>
		[Obsolete("Obsolete since version 44.00", false)]
		public const int SLPNOFORMULADOMAINIV = 0x00000800;
		/// <summary>
		/// SLP afterburner option 1000 I: skip all integer IV row heuristics [invertable in QP]
		/// </summary>
		public const int  SLPSKIPIVLPHEURISTICS = 0x00001000;

		/// <summary>
		/// SLP convergence failsafe option 0001 N: deactivate all step bounds
		/// </summary>
		public const int  SLPNOSTEPBOUNDS = 0x00000001;
		/// <summary>
		/// SLP convergence failsafe option 0002 R: Activate step bounds as required
		/// </summary>
		public const int  SLPSTEPBOUNDSASREQUIRED = 0x00000002;
		/// <summary>
		/// SLP convergence failsafe option 0004 E: Estimate global step bounds
		/// </summary>
		public const int SLPESTIMATESTEPBOUNDS = 0x00000004;
		/// <summary>
		/// SLP convergence failsafe option 0008 F: Dynamic damping framework
		/// </summary>
		public const int  SLPDYNAMICDAMPING = 0x00000008;
		/// <summary>
		/// SLP convergence failsafe option 0010 H: Hold values
		/// </summary>
		public const int  SLPHOLDVALUES = 0x00000010;
		/// <summary>
		/// SLP convergence failsafe option 0020 P: Retain previous value
		/// </summary>
		public const int SLPRETAINPREVIOUSVALUE = 0x00000020;
		/// <summary>
		/// SLP convergence failsafe option 0040 D: Reset delta values to their original value
		/// </summary>
		public const int  SLPRESETDELTAZ = 0x00000040;
		/// <summary>
		/// SLP convergence failsafe option 0080 Q: Quick convergence check
		/// </summary>
		public const int  SLPQUICKCONVERGENCECHECK = 0x00000080;
		/// <summary>
		/// SLP convergence failsafe option 0100 S: Escalate penalties
		/// </summary>
		public const int  SLPESCALATEPENALTIES = 0x00000100;
		/// <summary>
		/// SLP convergence failsafe option 0200 D: Solve with dual. Switch from primal.
		/// </summary>
		public const int  SLPSWITCHTOPRIMAL = 0x00000200;
		/// <summary>
		/// SLP convergence failsafe option 0400 Z: Make all variables non zero bounded.
		/// </summary>
		public const int  SLPNONZEROBOUND = 0x00000400;
		/// <summary>
		/// SLP convergence failsafe option 0800 F: Default to standard cost function.
		/// </summary>
		public const int  SLPMAXCOSTOPTION = 0x00000800;
		/// <summary>
		/// SLP convergence failsafe option 1000 E: Include more error columns
		/// </summary>
		public const int  SLPRESIDUALERRORS = 0x00001000;
		/// <summary>
		/// SLP convergence failsafe option 2000 L: No LP polishing
		/// </summary>
		public const int  SLPNOLPPOLISHING = 0x00002000;
		/// <summary>
		/// Allows changes how sb cascading is applied
		/// </summary>
		public const int SLPCASCADEDBOUNDS = 0x00004000;
		/// <summary>
		/// Extended active sb consist in clamping from active sb
		/// </summary>
		public const int SLPCLAMPEXTENDEDACTIVESB = 0x00008000;
		/// <summary>
		/// Extend the clamping bound to all the structural columns.
		/// </summary>
		public const int SLPCLAMPEXTENDEDALL = 0x00010000;

		/// <summary>
		/// SLP formulation option 0001 I: Solve SLP
		/// </summary>
		public const int  SLPMIPINITIALSLP = 0x00000001;
		/// <summary>
		/// SLP formulation option 0004 R: Solve SLP relaxation
		/// </summary>
		public const int  SLPMIPINITIALRELAXSLP = 0x00000004;
		/// <summary>
		/// SLP formulation option 0008 F: Solve FIXED SLP
		/// </summary>
		public const int  SLPMIPINITIALFIXSLP = 0x00000008;
		/// <summary>
		/// SLP formulation option 0010 R: Solve node SLP relaxation
		/// </summary>
		public const int  SLPMIPNODERELAXSLP = 0x00000010;
		/// <summary>
		/// SLP formulation option 0020 F: solve node SLP (with FIXED model)
		/// </summary>
		public const int  SLPMIPNODEFIXSLP = 0x00000020;
		/// <summary>
		/// SLP formulation option 0040 L: limit node SLP
		/// </summary>
		public const int  SLPMIPNODELIMITSLP = 0x00000040;
		/// <summary>
		/// SLP formulation option 0080 R: remove penalties from int sol
		/// </summary>
		public const int  SLPMIPFINALRELAXSLP = 0x00000080;
		/// <summary>
		/// SLP formulation option 0100 F: solve FIXED: i.e. remove deltas from int sol
		/// </summary>
		public const int  SLPMIPFINALFIXSLP = 0x00000100;
		/// <summary>
		/// SLP formulation option 0200 W: Iterate getting penalties back in integer
		/// </summary>
		public const int  SLPMIPWITHINSLP = 0x00000200;
		/// <summary>
		/// SLP formulation option 0400 I: Proceed to SLP iterations
		/// </summary>
		public const int  SLPSLPTHENMIP = 0x00000400;
		/// <summary>
		/// SLP formulation option 1000 M: MIP consistency
		/// </summary>
		public const int  SLPROOTMIPDRIVEN = 0x00001000;

		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_CONVERGEDOBJUCC = 0x00000001;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_CONVERGEDOBJSBX = 0x00000002;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_LPINFEASIBLE = 0x00000004;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_LPUNFINISHED = 0x00000008;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_MAXSLPITERATIONS = 0x00000010;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_INTEGERINFEASIBLE = 0x00000020;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_RESIDUALPENALTIES = 0x00000040;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_CONVERGEDOBJOBJ = 0x00000080;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_MAXTIME = 0x00000200;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_USER = 0x00000400;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_VARSLINKEDINACTIVE = 0x00000800;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_NOVARSINACTIVE = 0x00001000;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_OTOL = 2<<12;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_VTOL = 2<<13;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_XTOL = 2<<14;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_WTOL = 2<<15;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_ERROTOL = 2<<16;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_EVTOL = 2<<17;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_POLISHED = 2<<18;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_POLISH_FAILURE = 2<<19;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_ENFORCED = 2<<20;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_CONSECUTIVE_INFEAS = 2<<21;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_KEEPBEST = 2<<22;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_CLAMPING = 2<<23;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_ADAPTIVEITERS = 2<<24;
		/// <summary>
		/// SLP iteration status bitmask and integer cases [SLP iteration status]
		/// </summary>
		public const int SLPSTATUS_OBJQNONCONVEX = 2<<25;

		/// <summary>
		/// problem not yet seen by NLPSOLVE [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_UNSTARTED = 0;
		/// <summary>
		/// optimization successful, but searches not exhaustive [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_SOLUTION = 1;
		/// <summary>
		/// optimization successful, but searches not exhaustive [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_LOCALLY_OPTIMAL = NLPSTATUS_SOLUTION;
		/// <summary>
		/// globally optimal solution found (convex problems only) [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_OPTIMAL = 2;
		/// <summary>
		/// no feasible solution was obtained (not necessarily infeasable) [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_NOSOLUTION = 3;
		/// <summary>
		/// problem is locally infeasible (nonconvex constraints only) [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_LOCALLY_INFEASIBLE = 3;
		/// <summary>
		/// problem is globally infeasible (convex constraints only) [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_INFEASIBLE = 4;
		/// <summary>
		/// unbounded solution [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_UNBOUNDED = 5;
		/// <summary>
		/// premature termination [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_UNFINISHED = 6;
		/// <summary>
		/// no evaluation error occurred, but NLP routines could not be applied [Query NLP solution status]
		/// </summary>
		public const int  NLPSTATUS_UNSOLVED = 7;
		/// <summary>
		/// solution available, but without specified dual information [Query NLP solution status]
		/// </summary>
		public const int  NLPSOLSTATUS_NONE = 0;
		/// <summary>
		/// point satisfies KKT conditions (locally optimal, but not globally optimal for nonconvex problems) 
		/// </summary>
		public const int  NLPSOLSTATUS_SOLUTION_NODUALS = 1;
		/// <summary>
		/// point satisfies KKT conditions (locally optimal, but not globally optimal for nonconvex problems) 
		/// </summary>
		public const int  NLPSOLSTATUS_LOCALLYOPTIMAL_WITHDUALS = 2;
		/// <summary>
		/// and is globally optimal, but without dual values 
		/// </summary>
		public const int  NLPSOLSTATUS_GLOBALLYOPTIMAL_NODUALS = 3;
		/// <summary>
		/// and is globally optimal [Query NLP solution status]
		/// </summary>
		public const int  NLPSOLSTATUS_GLOBALLYOPTIMAL_WITHDUALS = 4;

		/// <summary>
		/// perform grid enumeration [Tree Global Search Start]
		/// </summary>
		public const int  SLPGRIDENUMERATE = 0x00000001;
		/// <summary>
		/// perform cyclic grid enumeration [Tree Global Search Start]
		/// </summary>
		public const int  SLPGRIDCYCLIC = 0x00000002;
		/// <summary>
		/// perform grid annealing [Tree Global Search Start]
		/// </summary>
		public const int  SLPGRIDANNEALING = 0x00000004;

		/// <summary>
		/// recalculate nonlinear objective and constraints [Query NLP Solution Status and Set Callback for receiving solution]
		/// </summary>
		public const int  NLPRECALC = 0x00000008;
		/// <summary>
		/// gradients have been calculated [Query NLP Solution Status and Set Callback for receiving solution]
		/// </summary>
		public const int  NLPTOLCALC = 0x00000010;
		/// <summary>
		/// recalculate and gradients have been calculated [Query NLP Solution Status and Set Callback for receiving solution]
		/// </summary>
		public const int  NLPALLCALCS = 0x00000020;

		/// <summary>
		/// Options which require second derivatives [NLP Hessian options]
		/// </summary>
		public const int  NLP2DERIVATIVE = 0x00000040;

		/// <summary>
		/// extra calculation requirements for 1st derivatives [NLP Hessian options]
		/// </summary>
		public const int  NLP1DERIVATIVE = 0x00000080;

		/// <summary>
		/// All optional calculation requirements for 1st, and 2nd derivatives [NLP Hessian options]
		/// </summary>
		public const int  NLPALLDERIVATIVES = 0x00000100;

		/// <summary>
		/// instruct Optimizer to regenerate the problem instance data structures [NLP Hessian options]
		/// </summary>
		public const int  NLPINSTANCEFUNCTION = 0x00000200;

		/// <summary>
		/// general v. specific formula simplifications [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEOPS_GENERAL = 0x00000001;
		/// <summary>
		/// fix all variables with a zero at a bound [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEFIXZERO = 0x00000002;
		/// <summary>
		/// fix all zero bounded variables at zero [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEFIXALL = 0x00000004;
		/// <summary>
		/// turn set bounds variables into bounds [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVESETBOUNDS = 0x00000008;
		/// <summary>
		/// make integer variable bounds integer [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEINTBOUNDS = 0x00000010;
		/// <summary>
		/// infer domains from formula references [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEDOMAIN = 0x00000020;
		/// <summary>
		/// try an control via formula manipulation [NLP Presolve options]
		/// </summary>
		public const int SLPNOPRESOLVECOEFFICIENTS = 0x00000100;
		/// <summary>
		/// try an convert from slp constraints into Pseudo-simplex by eliminating via deltas [NLP Presolve options]
		/// </summary>
		public const int SLPNOPRESOLVEDELTAS = 0x00000200;
		/// <summary>
		/// undo dual side tightening and linearization [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEOPS_NO_DUAL_SIDE = 0x00000400;
		/// <summary>
		/// undo problem elimination [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEOPS_ELIMINATIONS = 0x00000800;
		/// <summary>
		/// undo linearization and dual side tighterning [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEOPS_NOLINEAR = 0x00001000;
		/// <summary>
		/// undo formula differentiation and general v specific problem formulation [NLP Presolve options]
		/// </summary>
		public const int  NLPPRESOLVEOPS_NOSIMPLIFIER = 0x00002000;

		/// <summary>
		/// variable domains only [NLP Presolve Levels]
		/// </summary>
		public const int  NLPPRESOLVELEVEL_LOCALIZED = 1;
		/// <summary>
		/// LP-rows and variable positive bounds only [NLP Presolve Levels]
		/// </summary>
		public const int  NLPPRESOLVELEVEL_BASIC = 2;
		/// <summary>
		/// LP-rows only [NLP Presolve Levels]
		/// </summary>
		public const int  NLPPRESOLVELEVEL_LINEAR = 3;
		/// <summary>
		/// all presolves (non reversable) [NLP Presolve Levels]
		/// </summary>
		public const int  NLPPRESOLVELEVEL_FULL = 4;

		/// <summary>
		/// bounds on all non-linear variables [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_ALL = 0x00000001;
		/// <summary>
		/// bounds on non-linear variables with non-linear coefficients [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_COEF_VAR = 0x00000002;
		/// <summary>
		/// bounds on all variables in non-linear coefficients [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_ALL_COEF_VAR = 0x00000004;
		/// <summary>
		/// bounds on non-linear variables in structural rows [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_STRUCT_VAR = 0x00000008;
		/// <summary>
		/// bounds on all non-linear variables in structural rows [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_ALL_STRUCT_VAR = 0x00000010;
		/// <summary>
		/// bounds on columns in rows containing columns with cascaded bounds [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_SECONDARY_GROUPS = 0x00000020;
		/// <summary>
		/// Controls how the previous range is generated for discrete variables.  False means from the bounds, true is from the current SLPVALUE. [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_DRCOL_PREVOUSVALUE = 0x00000040;
		/// <summary>
		/// Controls whether or not range is used to constrain the discrete domain. The previous range is the full range from the continuous domain, the fix to the current SLPVALUE. [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_DRCOL_PVRANGE = 0x00000080;
		/// <summary>
		/// Controls default cascade automation. [Cascade Options]
		/// </summary>
		public const int SLPCASCADE_AUTOAPPLY = 0x00000100;

		/// <summary>
		/// [KNITRO local solver values]
		/// </summary>
		public const int  LOCALSOLVER_AUTO = NLPSOLVER_AUTOMATIC;

		/// <summary>
		/// [KNITRO local solver values]
		/// </summary>
		public const int  LOCALSOLVER_XSLP = 0;

		/// <summary>
		/// [KNITRO local solver values]
		/// </summary>
		public const int  LOCALSOLVER_KNITRO = 1;

		/// <summary>
		/// [KNITRO local solver values]
		/// </summary>
		public const int  LOCALSOLVER_OPTIMIZER = 2;


		/// <summary>
		/// Initial values as provided by the user [IG] (read from global do not write) [NLP multi-start solution set]
		/// </summary>
		public const int  MSSET_INITIALVALUES = 0;
		/// <summary>
		/// Generated local only solution for problem [IGLS] [NLP multi-start solution set]
		/// </summary>
		public const int  MSSET_SOLVERS = 1;
		/// <summary>
		/// SLP solution from IG [NLP multi-start solution set]
		/// </summary>
		public const int  MSSET_SLP_BASIC = 2;
		/// <summary>
		/// SLP solution from INITIAL STATE - FILTER [NLP multi-start solution set]
		/// </summary>
		public const int  MSSET_SLP_EXTENDED = 3;
		/// <summary>
		/// KNITRO solution from IG [NLP multi-start solution set]
		/// </summary>
		public const int  MSSET_KNITRO_BASIC = 4;
		/// <summary>
		/// KNITRO solution from INITIAL SATE - FILTER [NLP multi-start solution set]
		/// </summary>
		public const int  MSSET_KNITRO_EXTENDED = 5;
		/// <summary>
		/// Removed rows and values bound-filtered.  [NLP multi-start solution set]
		/// </summary>
		public const int  MSSET_INITIALFILTERED = 6;

		/// <summary>
		/// Recalculate the RDJs, all kkt violations will be minimized to at most feas tol. This was the default until Xpress 39.
		/// </summary>
		public const int KKT_CALCULATION_RECALCULATE_RDJ = 0x00000000;
		/// <summary>
		/// Try to minimze the kkt error by activating basic structural variables on bound.
		/// </summary>
		public const int KKT_CALCULATION_MINIMZE_KKT_ERROR = 0x00000001;
		/// <summary>
		/// Calculate rdjs and optimize based on the current basis. This is the default behaviour since Xpress 39.
		/// </summary>
		public const int KKT_CALCULATION_MEASURE_BOTH = 0x00000002;
		/// <summary>
		/// Recalculate the RDJs, all kkt violations will be minimized to at most feas tol.
		/// </summary>
		public const int KKT_CALCULATION_ACTIVITY_BASED = 0x00000000;
		/// <summary>
		/// Pick the first structural variable whose activity on bound, optimize the result and check the kkt error.
		/// </summary>
		public const int KKT_CALCULATION_RESPECT_BASIS = 0x00000001;
		/// <summary>
		/// Recompute RDJs for activity and basis based calculations.
		/// </summary>
		public const int KKT_CALCULATION_ACTIVITY_BOTH = 0x00000002;

		/// <summary>
		/// Just calculate the duals and reduced costs.
		/// </summary>
		public const int KKT_JUST_CALCULATE = 0x00000000;
		/// <summary>
		/// Correct the duals and reduced costs. Only affect some non-convex problems.
		/// </summary>
		public const int KKT_UPDATE_MULTIPLIERS = 0x00000001;

		/// <summary>
		/// [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_GENERALFIT = 0x00000001;
		/// <summary>
		/// [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_ROWS = 0x00000002;
		/// <summary>
		/// [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_COLS = 0x00000004;
		/// <summary>
		/// [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_CASCADE = 0x00000008;
		/// <summary>
		/// print Row/Col Type [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_TYPE = 0x00000010;
		/// <summary>
		/// print Row slacks [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_SLACK = 0x00000020;
		/// <summary>
		/// print Row duals [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_DUAL = 0x00000040;
		/// <summary>
		/// print Row weight [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_WEIGHT = 0x00000080;
		/// <summary>
		/// print Column solution [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_SOLUTION = 0x00000100;
		/// <summary>
		/// print Column reduced cost [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_REDUCEDCOST = 0x00000200;
		/// <summary>
		/// print Column non basic SLP value [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_SLPVALUE = 0x00000400;
		/// <summary>
		/// print Column non basic step bound [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_STEPBOUND = 0x00000800;
		/// <summary>
		/// [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_CONVERGE = 0x00001000;
		/// <summary>
		/// [Solver Tracing]
		/// </summary>
		public const int SLPTRACEMASK_LINESEARCH = 0x00002000;

		/// <summary>
		/// track best known point [Solver Line Search Options]
		/// </summary>
		public const int SLPFILTER_KEEPBEST = 0x00000001;
		/// <summary>
		/// resolve using <see cref="Constants.SLPCASCADE_ALL"/> these filter toggles [Solver Line Search Options]
		/// </summary>
		public const int SLPFILTER_CASCADE = 0x00000002;
		/// <summary>
		/// control "Armijo rule" for line search [Solver Line Search Options]
		/// </summary>
		public const int SLPFILTER_ZEROLINESEARCH = 0x00000004;
		/// <summary>
		/// control if trust bound cuts are made independantly [Solver Line Search Options]
		/// </summary>
		public const int SLPFILTER_ZEROLINESEARCHTR = 0x00000008;

		/// <summary>
		/// Extra Interations (and analysis) will be generated [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_RECORDLINEARIZATION = 0x00000001;
		/// <summary>
		/// Extra Cascades (and analysis) will be generated [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_RECORDCASCADE = 0x00000002;
		/// <summary>
		/// Extra Trials (and analysis) will be generated [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_RECORDLINESEARCH = 0x00000004;
		/// <summary>
		/// used to view the summary rows extended [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_EXTENDEDFINALSUMMARY = 0x00000008;
		/// <summary>
		/// used to view the summary rows extended [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_INFEASIBLE_ITERATION = 0x00000010;
		/// <summary>
		/// used to view the summary rows extended [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_AUTOSAVEPOOL = 0x00000020;
		/// <summary>
		/// Publish each linearization point following solution at successful iterations. [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_SAVELINEARIZATIONS = 0x00000040;
		/// <summary>
		/// Publish each linearization basis at successful iterations. [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_SAVEITERBASIS = 0x00000080;
		/// <summary>
		/// Write pool to file rather than memory. Works with [<see cref="Constants.SLPANALYZE_AUTOSAVEPOOL"/> | <see cref="Constants.SLPANALYZE_SAVELINEARIZATIONS"/> | <see cref="Constants.SLPANALYZE_SAVEITERBASIS"/>] [Analysis of SLP]
		/// </summary>
		public const int SLPANALYZE_SAVEFILE = 0x00000100;

		/// <summary>
		/// apply SLP target differentiation to QP optimize call [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_SLP2QP = 0x00000001;
		/// <summary>
		/// integerize and linearize a pure QP to an SLP optimize call [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_QP2SLP = 0x00000002;
		/// <summary>
		/// apply SLP target differentiation to QCQP optimize call [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_SLP2QCQP = 0x00000004;
		/// <summary>
		/// integerize and linearize a pure QCQP to an SLP optimize call [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_QCQP2SLP = 0x00000008;
		/// <summary>
		/// integerize and linearize an extended SOCP to an SLP optimize call [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_SOCP2SLP = 0x00000010;
		/// <summary>
		/// allow changes to linearization if original problem still QP [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_QPSOLVE = 0x00000020;
		/// <summary>
		/// convert pwl to quad and plinear [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_PWL = 0x00000040;
		/// <summary>
		/// convert abs to pwl [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_ABS = 0x00000080;
		/// <summary>
		/// convert minmax to pwl [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_MINMAX = 0x00000100;
		/// <summary>
		/// apply absoffunction conversion to all functions in the problem's objective and constraintsx [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_ALLABS = 0x00000200;
		/// <summary>
		/// apply minmaxfunction conversion to all functions in the problem's objective and constraintsx [Recast Types]
		/// </summary>
		public const int NLPREFORMULATE_ALLMINMAX = 0x00000400;

		/// <summary>
		/// anything goes [Optimizer bounding configuration]
		/// </summary>
		public const int SLPDELTA_CONT = 0;
		/// <summary>
		/// L or 0.5(U+L) superbasic, superbasic non-zero [Optimizer bounding configuration]
		/// </summary>
		public const int SLPDELTA_SEMICONT = 1;
		/// <summary>
		/// L or U superbasic, superbasic non-zero [Optimizer bounding configuration]
		/// </summary>
		public const int SLPDELTA_INTEGER = 2;
		/// <summary>
		/// L or U superbasic, superbasic zero or non-linearized [Optimizer bounding configuration]
		/// </summary>
		public const int SLPDELTA_EXPLORE = 3;

		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_SLACK = 1;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_DUAL = 2;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_NUMPENALTYERRORS = 3;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_MAXPENALTYERROR = 4;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_TOTALPENALTYERROR = 5;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_CURRENTPENALTYERROR = 6;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_CURRENTPENALTYFACTOR = 7;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_PENALTYCOLUMNPLUS = 8;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_PENALTYCOLUMNPLUSVALUE = 9;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_PENALTYCOLUMNPLUSDJ = 10;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_PENALTYCOLUMNMINUS = 11;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_PENALTYCOLUMNMINUSVALUE = 12;
		/// <summary>
		/// index for the "extra" (internal) penalty arrays in getslprows() [SLP row information]
		/// </summary>
		public const int SLPROWINFO_PENALTYCOLUMNMINUSDJ = 13;

		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_VALUE = 1;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_RDJ = 2;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_DELTAINDEX = 3;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_DELTA = 4;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_DELTADJ = 5;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_UPDATEROW = 6;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_SB = 7;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_SBDUAL = 8;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_LPVALUE = 9;
		/// <summary>
		/// index for the "extra" (internal) variable arrays in getslpcols() [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_DETROW = 10;
		/// <summary>
		/// 1 if the column has converged [SLP column information]
		/// </summary>
		public const int SLPCOLINFO_CONVERGENCESTATUS = 11;

		/// <summary>
		/// f(x) -> y - map target to an int [User defined analytic function type]
		/// </summary>
		public const int  USERFUNCTION_MAP = 1;

		/// <summary>
		/// F(x) -> Y - Map target to an array of constant length int array [User defined analytic function type]
		/// </summary>
		public const int  USERFUNCTION_VECMAP = 2;

		/// <summary>
		/// F(x) -> Y - Map target to an array of constant length int array [User defined analytic function type]
		/// </summary>
		public const int  USERFUNCTION_MULTIMAP = 3;

		/// <summary>
		/// d(x) -> y - map delta target to an int [User defined analytic function type]
		/// </summary>
		public const int  USERFUNCTION_MAPDELTA = 4;

		/// <summary>
		/// D(x) -> Y - Map delta target to an array of constant length int array [User defined analytic function type]
		/// </summary>
		public const int  USERFUNCTION_VECMAPDELTA = 5;

		/// <summary>
		/// D(x) -> Y - Map delta target to an array of constant length int array [User defined analytic function type]
		/// </summary>
		public const int  USERFUNCTION_MULTIMAPDELTA = 6;

		/// <summary>
		/// Query the internal name of the function type [Query NLP function names]
		/// </summary>
		public const int  NLPUSERFUNCNAMES = 7;
		/// <summary>
		/// Obsolete since version 43.00
		/// </summary>
		[Obsolete("Obsolete since version 43.00", false)]
		public static int IFUN_LOG = IFUN_LOG10;

		/// <summary>
		/// Query the internal name of the function type [Query NLP function names]
		/// </summary>
		public const int  NLPINTERNALFUNCNAMES = 8;

		/// <summary>
		/// Query the internal name of the function type with case insensitive [Query NLP function names]
		/// </summary>
		public const int  NLPUSERFUNCNAMESNOCASE = 9;

		/// <summary>
		/// Query the internal name of the function type with case insensitive [Query NLP function names]
		/// </summary>
		public const int  NLPINTERNALFUNCNAMESNOCASE = 10;

		/// <summary>
		/// Column index for Target Func [User defined function targets]
		/// </summary>
		public const int  NLPFORMULACOEFFCOLUMNINDEX = -1000;

		/// <summary>
		/// Objective index [Tree Cut Rim NLP Objective]
		/// </summary>
		public const int  NLPOBJECTIVEROWINDEX = -1;

		/// <summary>
		/// NLP Solver Selection. (Automatic) [Problem MultiStart]
		/// </summary>
		public const int  NLPSOLVER_AUTOMATIC = -1;

		/// <summary>
		/// NLP Solver Selection. (XSLP) [Problem MultiStart]
		/// </summary>
		public const int  NLPSOLVER_LOCAL = 1;

		/// <summary>
		/// NLP Solver Selection. (KNITRO) [Problem MultiStart]
		/// </summary>
		public const int  NLPSOLVER_GLOBAL = 2;

		/// <summary>
		/// Main version number. Constant does not follow convention of other constants in the library. Therefore it violates the code analysis rule.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1704")]
		public const int  Version = 47;
		/// <summary>
		/// xx00 - Main release as featured on website. E.g. 16.ABC or 17.ABC. [Optimizer version number]
		/// </summary>
		public const int  VersionMajor = 47;
		/// <summary>
		/// xx00 - A, B, C for the Xpress-SP, Xpress-BCL(BCL provides their own documentationXpressMP versions available both of these libraries. [Optimizer version number]
		/// </summary>
		public const int  VersionMinor = 1;
		/// <summary>
		/// xx00 - Maintenance level - 0 (original release), 1, 2, ... [Optimizer version number]
		/// </summary>
		public const int  VersionBuild = 1;
		/// <summary>
		/// The full version number [Optimizer version number]
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1704")]
		public const int  VersionFull = Version * 10000 + VersionMinor * 100 + VersionBuild;

    }

    /// <summary>
    /// ResourceRef class - for reference-counting resources associated with C pointers
    /// </summary>
    public class ResourceRef
    {
      /// <summary>
      /// Pointer to the underlying C resource; IntPtr.Zero means none is held.
      /// </summary>
      internal IntPtr resourceRef;

      /// <summary>
      /// Creates a reference that holds no resource until setValue is called.
      /// </summary>
      internal ResourceRef()
      {
        resourceRef = IntPtr.Zero;
      }

      /// <summary>
      /// Wraps the given pointer as is; a zero pointer is accepted without a check.
      /// </summary>
      internal ResourceRef(IntPtr rr)
      {
        resourceRef = rr;
      }

      /// <summary>
      /// Only replaces the stored pointer. The previous value is not released or touched here, so
      /// its owner stays responsible for it.
      /// </summary>
      internal void setValue(IntPtr rr)
      {
        resourceRef = rr;
      }
    }

    /// <summary>
    /// Representation of non-default variable bounds, contained in a BoundMgr object. Bounds objects are class-internal only. [Global > Data Structures > Bounds Object]
    /// </summary>
	public class Bounds: ResourceRef
	{
        /// <summary>
        /// Bounds adds nothing beyond this constructor; the pointer is held in resourceRef.
        /// </summary>
        internal Bounds(IntPtr b) : base(b) 
        { 
        }
    }

    /// <summary>
    /// A branch object as described in the Nonlinear Guide [Optimizer tree global functions.]
    /// </summary>
    public class BranchObject: ResourceRef
    {
        /// <summary>
        /// Like Bounds, this only stores the pointer in resourceRef.
        /// </summary>
        internal BranchObject(IntPtr b) : base(b)
        {
        }
    }
}
