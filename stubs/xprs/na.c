/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: level 3, the exports with no GLPK counterpart. Each returns
 * RC_NA and sets the last error "<name> is not available in the xprs stand-in". */
#include "xprs.h"

static int na(void *o, const char *n) { return seterr(isobj(o, 0) ? o : NULL, RC_NA, "%s is not available in the xprs stand-in", n); }
#define NA(n) EXP int n(void *o) { return na(o, #n); }

/* branch objects (XPRS_bo_*) */
NA(XPRS_bo_addbounds_witharraysizes) NA(XPRS_bo_addbranches) NA(XPRS_bo_addcuts_witharraysizes)
NA(XPRS_bo_addrows_witharraysizes) NA(XPRS_bo_createfromglobal) NA(XPRS_bo_getbounds_witharraysizes)
NA(XPRS_bo_getbranches) NA(XPRS_bo_getrows_witharraysizes) NA(XPRS_bo_setpreferredbranch) NA(XPRS_bo_setpriority)
NA(XPRS_bo_store) NA(XPRS_bo_validate)

/* branching candidates (XPRS_branch_*) */
NA(XPRS_branch_calculateattribute_witharraysizes) NA(XPRS_branch_getcandidatelist_witharraysizes)

/* LDL factorisation (XPRS_ldl_*) */
NA(XPRS_ldl_create_witharraysizes)

/* MIP solution enumerator (XPRS_mse_*) */
NA(XPRS_mse_addcbgetsolutiondiff) NA(XPRS_mse_getcbarraygetsolutiondiff_witharraysizes)
NA(XPRS_mse_getcullchoice_witharraysizes) NA(XPRS_mse_getdblattrib) NA(XPRS_mse_getdblcontrol)
NA(XPRS_mse_getintattrib) NA(XPRS_mse_getintcontrol) NA(XPRS_mse_getsolbasename_witharraysizes)
NA(XPRS_mse_getsollist_witharraysizes) NA(XPRS_mse_getsolmetric) NA(XPRS_mse_maxim) NA(XPRS_mse_minim) NA(XPRS_mse_opt)
NA(XPRS_mse_removecbgetsolutiondiff) NA(XPRS_mse_setdblcontrol) NA(XPRS_mse_setintcontrol) NA(XPRS_mse_setsolbasename)

/* MIP solution pool (XPRS_msp_*) */
NA(XPRS_msp_calcprobsolattribs_witharraysizes) NA(XPRS_msp_delsol) NA(XPRS_msp_findduplicate_witharraysizes)
NA(XPRS_msp_findsolbyname) NA(XPRS_msp_getdblattrib) NA(XPRS_msp_getdblattribprob) NA(XPRS_msp_getdblattribprobextreme)
NA(XPRS_msp_getdblattribprobsol) NA(XPRS_msp_getdblattribsol) NA(XPRS_msp_getdblcontrol) NA(XPRS_msp_getdblcontrolsol)
NA(XPRS_msp_getintattrib) NA(XPRS_msp_getintattribprob) NA(XPRS_msp_getintattribprobextreme)
NA(XPRS_msp_getintattribprobsol) NA(XPRS_msp_getintattribsol) NA(XPRS_msp_getintcontrol) NA(XPRS_msp_getintcontrolsol)
NA(XPRS_msp_getprobsolattribname_witharraysizes) NA(XPRS_msp_getslack_witharraysizes)
NA(XPRS_msp_getsol_witharraysizes) NA(XPRS_msp_getsollist2_witharraysizes) NA(XPRS_msp_getsollist_witharraysizes)
NA(XPRS_msp_getsolname_witharraysizes) NA(XPRS_msp_loadsol_witharraysizes) NA(XPRS_msp_probattach)
NA(XPRS_msp_probdetach) NA(XPRS_msp_readslxsol) NA(XPRS_msp_setdblcontrol) NA(XPRS_msp_setdblcontrolsol)
NA(XPRS_msp_setintcontrol) NA(XPRS_msp_setintcontrolsol) NA(XPRS_msp_setsolname) NA(XPRS_msp_writeslxsol)

/* perturber (XPRS_ptb_*) */
NA(XPRS_ptb_addcbmsghandler) NA(XPRS_ptb_create) NA(XPRS_ptb_destroy) NA(XPRS_ptb_getcbarraymsghandler_witharraysizes)
NA(XPRS_ptb_getdblattrib) NA(XPRS_ptb_getdblcontrol) NA(XPRS_ptb_getintattrib) NA(XPRS_ptb_getintcontrol)
NA(XPRS_ptb_getlasterror_witharraysizes) NA(XPRS_ptb_removecbmsghandler) NA(XPRS_ptb_run) NA(XPRS_ptb_setdblcontrol)
NA(XPRS_ptb_setintcontrol)

/* parallel work queue / parman (XPRS_pwq_*) */
NA(XPRS_pwq_addcbmsghandler) NA(XPRS_pwq_addcbpwq_deleteworker) NA(XPRS_pwq_addcbpwq_error)
NA(XPRS_pwq_addcbpwq_setupworkerinparent) NA(XPRS_pwq_addcbpwq_setupworkerinthread) NA(XPRS_pwq_addcbpwq_workcheck)
NA(XPRS_pwq_addcbpwq_workdone) NA(XPRS_pwq_addcbpwq_worker) NA(XPRS_pwq_addcbpwq_workrequest) NA(XPRS_pwq_destroy)
NA(XPRS_pwq_getcbarraymsghandler_witharraysizes) NA(XPRS_pwq_getcbarraypwq_deleteworker_witharraysizes)
NA(XPRS_pwq_getcbarraypwq_error_witharraysizes) NA(XPRS_pwq_getcbarraypwq_setupworkerinparent_witharraysizes)
NA(XPRS_pwq_getcbarraypwq_setupworkerinthread_witharraysizes) NA(XPRS_pwq_getcbarraypwq_workcheck_witharraysizes)
NA(XPRS_pwq_getcbarraypwq_workdone_witharraysizes) NA(XPRS_pwq_getcbarraypwq_worker_witharraysizes)
NA(XPRS_pwq_getcbarraypwq_workrequest_witharraysizes) NA(XPRS_pwq_getlasterror_witharraysizes) NA(XPRS_pwq_parmanrun)
NA(XPRS_pwq_parmansetmaxworkers) NA(XPRS_pwq_parmansignalerror) NA(XPRS_pwq_parmansignalwork)
NA(XPRS_pwq_removecbmsghandler) NA(XPRS_pwq_removecbpwq_deleteworker) NA(XPRS_pwq_removecbpwq_error)
NA(XPRS_pwq_removecbpwq_setupworkerinparent) NA(XPRS_pwq_removecbpwq_setupworkerinthread)
NA(XPRS_pwq_removecbpwq_workcheck) NA(XPRS_pwq_removecbpwq_workdone) NA(XPRS_pwq_removecbpwq_worker)
NA(XPRS_pwq_removecbpwq_workrequest) NA(XPRS_pwq_wait)

/* cuts (cut pool, managed/model cuts, delayed rows) */
NA(XPRSaddcuts64_witharraysizes) NA(XPRSaddcuts_witharraysizes) NA(XPRSaddmanagedcuts64_witharraysizes)
NA(XPRSaddmanagedcuts_witharraysizes) NA(XPRSdelcpcuts_witharraysizes) NA(XPRSdelcuts_witharraysizes)
NA(XPRSgetcpcutlist_witharraysizes) NA(XPRSgetcpcuts64_witharraysizes) NA(XPRSgetcpcuts_witharraysizes)
NA(XPRSgetcutlist_witharraysizes) NA(XPRSgetcutmap_witharraysizes) NA(XPRSgetcutslack) NA(XPRSloadcuts_witharraysizes)
NA(XPRSloaddelayedrows_witharraysizes) NA(XPRSloadmodelcuts_witharraysizes) NA(XPRSpresolvecut_witharraysizes)
NA(XPRSstorecuts64_witharraysizes) NA(XPRSstorecuts_witharraysizes)

/* general constraints */
NA(XPRSaddgencons64_witharraysizes) NA(XPRSaddgencons_witharraysizes) NA(XPRSdelgencons_witharraysizes)
NA(XPRSgetgencons64_witharraysizes) NA(XPRSgetgencons_witharraysizes)

/* PWL constraints */
NA(XPRSaddpwlcons64_witharraysizes) NA(XPRSaddpwlcons_witharraysizes) NA(XPRSdelpwlcons_witharraysizes)
NA(XPRSgetpwlcons64_witharraysizes) NA(XPRSgetpwlcons_witharraysizes)

/* MIP entities: types, SOS, semicontinuous, branching directions */
NA(XPRSaddsets64_witharraysizes) NA(XPRSaddsets_witharraysizes) NA(XPRSchgglblimit_witharraysizes)
NA(XPRSdelsets_witharraysizes) NA(XPRSfixmipentities) NA(XPRSgetdirs_witharraysizes)
NA(XPRSloadbranchdirs_witharraysizes) NA(XPRSloaddirs_witharraysizes) NA(XPRSloadpresolvedirs_witharraysizes)
NA(XPRSreaddirs) NA(XPRSwritedirs)

/* solving */
NA(XPRSalter) NA(XPRScrossoverlpsol) NA(XPRSpivot) NA(XPRSpostsolve) NA(XPRSpostsolvesol_witharraysizes)
NA(XPRSrestore) NA(XPRSsave) NA(XPRSsaveas) NA(XPRSstrongbranch_witharraysizes) NA(XPRSstrongbranchcb_witharraysizes)
NA(XPRStriggerrestart)

/* model: load and modify (rows, cols, coefs, bounds, names) */
NA(XPRSanalyzerows_witharraysizes) NA(XPRSclearrowflags_witharraysizes) NA(XPRSdelobj)
NA(XPRSloadsecurevecs_witharraysizes) NA(XPRSpresolverow_witharraysizes) NA(XPRSscale_witharraysizes)

/* basis and factorisation */
NA(XPRSbasiscondition) NA(XPRSbasisstability) NA(XPRSbtran_witharraysizes) NA(XPRSestimaterowdualranges_witharraysizes)
NA(XPRSftran_witharraysizes) NA(XPRSgetbarnumstability_witharraysizes) NA(XPRSgetbasis_witharraysizes)
NA(XPRSgetbasisval) NA(XPRSgetpivotorder_witharraysizes) NA(XPRSgetpivots_witharraysizes)
NA(XPRSloadbasis_witharraysizes) NA(XPRSloadpresolvebasis_witharraysizes) NA(XPRSreadbasis)
NA(XPRSsparsebtran_witharraysizes) NA(XPRSsparseftran_witharraysizes) NA(XPRSwritebasis)

/* callbacks: array-size query (XPRScf_getarraysizes) */
NA(XPRScf_getarraysizes)

/* solution: values, duals, rays, user solutions */
NA(XPRScheck_witharraysizes) NA(XPRSgetdualray_witharraysizes) NA(XPRSgetinfeas_witharraysizes)
NA(XPRSgetlastbarsol_witharraysizes) NA(XPRSgetpresolvebasis_witharraysizes)
NA(XPRSgetprimalray_witharraysizes) NA(XPRSgetscaledinfeas_witharraysizes) NA(XPRSgetunbvec)
NA(XPRSpresolvesol_witharraysizes)

/* MIP entities: indicators */
NA(XPRSdelindicators) NA(XPRSgetindicators_witharraysizes) NA(XPRSsetindicators_witharraysizes)

/* model: query (rows, cols, coefs, bounds, names) */
NA(XPRSgetcolrange_witharraysizes) NA(XPRSgetrowflags_witharraysizes) NA(XPRSgetrowrange_witharraysizes)
NA(XPRSgetscale_witharraysizes)

/* infeasibility: IIS and repair */
NA(XPRSgetiisdata_witharraysizes) NA(XPRSiisall) NA(XPRSiisclear) NA(XPRSiisfirst) NA(XPRSiisisolations)
NA(XPRSiisnext) NA(XPRSiisprint) NA(XPRSiisstatus_witharraysizes) NA(XPRSiiswrite) NA(XPRSrepairinfeas)
NA(XPRSrepairweightedinfeas_witharraysizes) NA(XPRSrepairweightedinfeasbounds_witharraysizes)
NA(XPRSrepairweightedinfeasboundscb_witharraysizes)

/* file I/O */
NA(XPRSreadbinsol) NA(XPRSreadslxsol) NA(XPRSwritebinsol) NA(XPRSwriteslxsol)

/* tuner */
NA(XPRStune) NA(XPRStuneprobsetfile) NA(XPRStunerreadmethod) NA(XPRStunerwritemethod)

/* INTEROP.md §7 */
NA(XPRSaddobj_witharraysizes) NA(XPRSobjsa_witharraysizes) NA(XPRSbndsa_witharraysizes) NA(XPRSrhssa_witharraysizes)
