/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: level 3, the exports with no GLPK counterpart. Each returns
 * RC_NA and sets the last error "<name> is not available in the xprs stand-in". */
#include "xprs.h"

static int na(void *o, const char *n) { return seterr(isobj(o, 0) ? o : NULL, RC_NA, "%s is not available in the xprs stand-in", n); }
#define NA(n) EXP int n(void *o) { return na(o, #n); }

/* branching candidates (XPRS_branch_*) */
NA(XPRS_branch_calculateattribute_witharraysizes) NA(XPRS_branch_getcandidatelist_witharraysizes)

/* LDL factorisation (XPRS_ldl_*) */
NA(XPRS_ldl_create_witharraysizes)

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

/* model: load and modify (rows, cols, coefs, bounds, names) */
NA(XPRSanalyzerows_witharraysizes)

/* basis and factorisation */
NA(XPRSgetbarnumstability_witharraysizes)

/* solution: values, duals, rays, user solutions */
NA(XPRScheck_witharraysizes)

/* model: query (rows, cols, coefs, bounds, names) */
NA(XPRSgetcolrange_witharraysizes) NA(XPRSgetrowrange_witharraysizes)

