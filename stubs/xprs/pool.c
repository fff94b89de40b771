/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: MIP solution pool (XPRS_msp_*), MIP solution enumerator
 * (XPRS_mse_*) and the callback array-size query (XPRScf_getarraysizes). */
#define _GNU_SOURCE  /* recursive mutex initialiser */
#include <math.h>
#include <pthread.h>
#include "xprs.h"

/* ---- pool: solutions (id, name, values, origin) and attached problems ---- */
enum { SYS_USER = 1, SYS_REPROC = 2, SYS_MIP = 4, SYS_ENUM = 8 };  /* Sol_BitFieldsSys */
typedef struct { int id, n, sys, usr; char *name; double *x, ftol, mtol; } msol;
typedef struct { xobj h; msol *s; int ns, cs, nextid; xprob **pr; int np, cpr; int dup, incl, slxlog, slack, outlog; double ftol, mtol; } xmsp;
/* enumerator: its set of solutions (pool id, values, metrics) and controls */
typedef struct { int id; double *x, obj, mod, div; } esol;
typedef struct { xobj h; cbl diff; esol *s; int ns, cs, n, sense, runs; int cull[3], div, outlog; double otol, divsum; char base[256]; } xmse;

static xmsp **g_pools; static int g_np, g_cp;  /* live pools (no GLPK data) */
static pthread_mutex_t g_plock = PTHREAD_RECURSIVE_MUTEX_INITIALIZER_NP;  /* pools die on finalizer threads */

#define MSP(o, fn) xmsp *m = (xmsp *)(o); if (!isobj(m, T_MSP)) return seterr(NULL, RC_ERR, fn ": invalid solution pool");
#define MSE(o, fn) xmse *e = (xmse *)(o); if (!isobj(e, T_MSE)) return seterr(NULL, RC_ERR, fn ": invalid solution enumerator");
#define MCHK(o, cond, ...) do { if (!(cond)) return seterr(o, RC_ERR, __VA_ARGS__); } while (0)

EXP int XPRS_msp_create(void **o) {
  xmsp *m = calloc(1, sizeof *m); obj_link(&m->h, T_MSP);
  m->nextid = 1; m->dup = 3; m->outlog = 1; m->ftol = 1e-6; m->mtol = 5e-6;
  pthread_mutex_lock(&g_plock);
  if (g_np == g_cp) { g_cp = g_cp ? 2 * g_cp : 8; g_pools = realloc(g_pools, g_cp * sizeof *g_pools); }
  g_pools[g_np++] = m; *o = m; pthread_mutex_unlock(&g_plock); return 0;
}
EXP int XPRS_mse_create(void **o) {
  xmse *e = calloc(1, sizeof *e); obj_link(&e->h, T_MSE);
  e->cull[0] = 1; e->outlog = 1; e->otol = 1e-6; e->sense = 1; strcpy(e->base, "Sol"); *o = e; return 0;
}
static void sol_free(msol *s) { free(s->name); free(s->x); }
/* called by destroy_any (env.c) before the object is unlinked and freed */
void pool_free(xobj *o) {
  if (o->tag == T_MSP) {
    xmsp *m = (xmsp *)o;
    for (int i = 0; i < m->ns; i++) sol_free(&m->s[i]);
    free(m->s); free(m->pr);
    pthread_mutex_lock(&g_plock);
    for (int i = 0; i < g_np; i++) if (g_pools[i] == m) { g_pools[i] = g_pools[--g_np]; break; }
    pthread_mutex_unlock(&g_plock);
  } else if (o->tag == T_MSE) {
    xmse *e = (xmse *)o; cb_clear(o, &e->diff, "getsolutiondiff");
    for (int i = 0; i < e->ns; i++) free(e->s[i].x);
    free(e->s);
  }
}
/* a destroyed problem leaves every pool it was attached to (XPRSdestroyprob via env.c) */
void msp_probgone(xprob *p) {
  pthread_mutex_lock(&g_plock);
  for (int k = 0; k < g_np; k++) {
    xmsp *m = g_pools[k];
    for (int i = 0; i < m->np; i++) if (m->pr[i] == p) { m->pr[i] = m->pr[--m->np]; break; }
  }
  pthread_mutex_unlock(&g_plock);
}

static msol *findsol(xmsp *m, int id) { for (int i = 0; i < m->ns; i++) if (m->s[i].id == id) return &m->s[i]; return NULL; }
/* solution status: 0 in the pool, 1 deleted, 2 never existed */
static int solstatus(xmsp *m, int id) { return findsol(m, id) ? 0 : id >= 1 && id < m->nextid ? 1 : 2; }
static msol *findname(xmsp *m, const char *n) { for (int i = 0; i < m->ns; i++) if (!strcmp(m->s[i].name, n)) return &m->s[i]; return NULL; }
static char *uniquename(xmsp *m, const char *want, int id, int *modified) {
  char b[300];
  if (want && *want) snprintf(b, sizeof b, "%s", want); else snprintf(b, sizeof b, "Sol_%d", id);
  if (modified) *modified = 0;
  msol *o = findname(m, b);
  if (o && o->id != id) {
    char base[300]; memcpy(base, b, sizeof base);
    for (int k = 1; (o = findname(m, b)) && o->id != id; k++) snprintf(b, sizeof b, "%.280s_%d", base, k);
    if (modified) *modified = want && *want;
  }
  return strdup(b);
}
/* the problem that a pool call refers to: the one given, else the first attached */
static xprob *refprob(xmsp *m, void *prob) { return prob ? (isobj(prob, T_PROB) ? prob : NULL) : m->np ? m->pr[0] : NULL; }
static int isdisc(xprob *p, int j) { return p && j < ncols(p) && glp_get_col_kind(p->lp, j + 1) != GLP_CV; }
/* duplicates under policy pol: 1 all columns equal, 2 continuous equal and discrete equal once rounded,
   3 discrete equal once rounded (columns are discrete in the first attached problem of that size) */
static int samesol(xmsp *m, msol *s, const double *x, int n, int pol) {
  if (s->n != n) return 0;
  xprob *p = NULL;
  for (int i = 0; i < m->np && !p; i++) if (ncols(m->pr[i]) == n) p = m->pr[i];
  if (!p && pol > 1) pol = 1;
  for (int j = 0; j < n; j++) {
    int d = isdisc(p, j);
    if (pol == 3 && !d) continue;
    if (pol >= 2 && d ? floor(s->x[j] + 0.5) != floor(x[j] + 0.5) : s->x[j] != x[j]) return 0;
  }
  return 1;
}
static msol *finddup(xmsp *m, const double *x, int n, int pol) {
  for (int i = 0; i < m->ns; i++) if (samesol(m, &m->s[i], x, n, pol)) return &m->s[i];
  return NULL;
}
/* add a solution; returns its id, or -1 when a duplicate (id in *dupid) prevented it */
static int addsol(xmsp *m, const double *x, int n, const char *name, int sys, int *modified, int *dupid) {
  msol *d = m->dup ? finddup(m, x, n, m->dup) : NULL;
  if (dupid) *dupid = d ? d->id : -1;
  if (modified) *modified = 0;
  if (d) return -1;
  if (m->ns == m->cs) { m->cs = m->cs ? 2 * m->cs : 8; m->s = realloc(m->s, m->cs * sizeof(msol)); }
  msol *s = &m->s[m->ns]; memset(s, 0, sizeof *s);
  s->id = m->nextid++; s->n = n; s->sys = sys; s->ftol = m->ftol; s->mtol = m->mtol;
  s->x = malloc((n + 1) * sizeof(double)); if (n) memcpy(s->x, x, n * sizeof(double));
  s->name = uniquename(m, name, s->id, modified); m->ns++;
  if (m->outlog) { char b[400]; snprintf(b, sizeof b, "solution pool: solution %d '%s' added (%d columns)", s->id, s->name, n); obj_msg(&m->h, 1, b); }
  return s->id;
}
/* from solve.c's iocb: an attached problem found a MIP solution (user: an XPRSaddmipsol one) */
void msp_newsol(xprob *p, int user) {
  int n = ncols(p); double *x = NULL;
  pthread_mutex_lock(&g_plock);
  for (int k = 0; k < g_np; k++) {
    xmsp *m = g_pools[k];
    for (int i = 0; i < m->np; i++) if (m->pr[i] == p) {
      if (!x) { x = malloc((n + 1) * sizeof(double)); for (int j = 0; j < n; j++) x[j] = glp_mip_col_val(WLP(p), j + 1); }
      addsol(m, x, n, NULL, SYS_MIP | (user ? SYS_REPROC : 0), NULL, NULL);
      break;
    }
  }
  pthread_mutex_unlock(&g_plock);
  free(x);
}

/* ---- evaluation of a solution against a problem ---- */
typedef struct { double obj, sump, summ; int cntp, cntm; } seval;
static void evalsol(xprob *p, const double *x, double ftol, double mtol, seval *e) {
  int n = ncols(p), m = nrows(p), *ind = malloc((n + 2) * sizeof(int)); double *val = malloc((n + 2) * sizeof(double));
  memset(e, 0, sizeof *e); e->obj = glp_get_obj_coef(p->lp, 0);
  for (int j = 0; j < n; j++) {
    e->obj += glp_get_obj_coef(p->lp, j + 1) * x[j];
    int t = glp_get_col_type(p->lp, j + 1); double v = 0;
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && x[j] < glp_get_col_lb(p->lp, j + 1) - ftol) v = glp_get_col_lb(p->lp, j + 1) - x[j];
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && x[j] > glp_get_col_ub(p->lp, j + 1) + ftol) v = x[j] - glp_get_col_ub(p->lp, j + 1);
    if (v > 0) { e->cntp++; e->sump += v; }
    double f = fabs(x[j] - floor(x[j] + 0.5));
    if (glp_get_col_kind(p->lp, j + 1) != GLP_CV && f > mtol) { e->cntm++; e->summ += f; }
  }
  for (int k = 0; k < p->nq; k++) if (p->q[k].r < 0) e->obj += (p->q[k].c1 == p->q[k].c2 ? 0.5 : 1) * p->q[k].v * x[p->q[k].c1] * x[p->q[k].c2];
  for (int i = 0; i < m; i++) {
    int len = glp_get_mat_row(p->lp, i + 1, ind, val), t = glp_get_row_type(p->lp, i + 1); double a = 0, v = 0;
    for (int k = 1; k <= len; k++) a += val[k] * x[ind[k] - 1];
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && a < glp_get_row_lb(p->lp, i + 1) - ftol) v = glp_get_row_lb(p->lp, i + 1) - a;
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && a > glp_get_row_ub(p->lp, i + 1) + ftol) v = a - glp_get_row_ub(p->lp, i + 1);
    if (v > 0) { e->cntp++; e->sump += v; }
  }
  free(ind); free(val);
}
static double rowslack(xprob *p, int i, const double *x, int *ind, double *val) {
  int len = glp_get_mat_row(p->lp, i + 1, ind, val), t = glp_get_row_type(p->lp, i + 1); double a = 0;
  for (int k = 1; k <= len; k++) a += val[k] * x[ind[k] - 1];
  return (t == GLP_LO ? glp_get_row_lb(p->lp, i + 1) : t == GLP_FR ? 0 : glp_get_row_ub(p->lp, i + 1)) - a;
}

/* ---- attributes and controls ----
   pool: 6208 Solutions; controls 6203 DuplicateSolutionsPolicy, 6209/6210 default user tolerances, 6211-6214
   problem: 6300 Prb_ValidSols, 6301 Prb_FeasibleSols
   solution: 6400 Sol_Cols, 6401 Sol_NonZeros, 6404 Sol_IsUserSolution, 6405 Sol_IsReProcessedUserSolution, 6407 Sol_BitFieldsSys;
             controls 6402 Sol_FeasTol, 6403 Sol_MipTol, 6406 Sol_BitFieldsUsr
   solution on a problem: 6500 SolPrb_Obj, 6501 SolPrb_InfeasCount, 6502/6503 primal infeasibility sum/count, 6504/6505 MIP */
static const struct { int id, dbl; const char *name; } mattrs[] = {
  {6208, 0, "Solutions"}, {6300, 0, "Prb_ValidSols"}, {6301, 0, "Prb_FeasibleSols"}, {6400, 0, "Sol_Cols"},
  {6401, 0, "Sol_NonZeros"}, {6402, 1, "Sol_FeasTol"}, {6403, 1, "Sol_MipTol"}, {6404, 0, "Sol_IsUserSolution"},
  {6405, 0, "Sol_IsReProcessedUserSolution"}, {6406, 0, "Sol_BitFieldsUsr"}, {6407, 0, "Sol_BitFieldsSys"},
  {6500, 1, "SolPrb_Obj"}, {6501, 0, "SolPrb_InfeasCount"}, {6502, 1, "SolPrb_InfSum_Primal"}, {6503, 0, "SolPrb_InfCnt_Primal"},
  {6504, 1, "SolPrb_InfSum_Mip"}, {6505, 0, "SolPrb_InfCnt_Mip"}};
#define NMATTRS (int)(sizeof mattrs / sizeof mattrs[0])
static int attrtype(int id) { for (int i = 0; i < NMATTRS; i++) if (mattrs[i].id == id) return mattrs[i].dbl ? 2 : 1; return 0; }
/* value of a solution or solution-on-problem attribute; 0 ok, else an error was set */
static int solval(xmsp *m, msol *s, xprob *p, int id, double *v, const char *fn) {
  if (id >= 6400 && id < 6500) {
    int nz = 0; for (int j = 0; j < s->n; j++) nz += s->x[j] != 0;
    switch (id) {
      case 6400: *v = s->n; return 0; case 6401: *v = nz; return 0; case 6402: *v = s->ftol; return 0; case 6403: *v = s->mtol; return 0;
      case 6404: *v = (s->sys & SYS_USER) != 0; return 0; case 6405: *v = (s->sys & SYS_REPROC) != 0; return 0;
      case 6406: *v = s->usr; return 0; case 6407: *v = s->sys; return 0;
    }
  }
  if (id >= 6500 && id <= 6505) {
    MCHK(m, p, "%s: attribute %d needs a problem (none given and none attached)", fn, id);
    MCHK(m, s->n == ncols(p), "%s: solution %d has %d columns, the problem has %d", fn, s->id, s->n, ncols(p));
    seval e; evalsol(p, s->x, s->ftol, s->mtol, &e);
    double r[] = {e.obj, e.cntp + e.cntm, e.sump, e.cntp, e.summ, e.cntm}; *v = r[id - 6500]; return 0;
  }
  return seterr(m, RC_ERR, "%s: unknown solution attribute %d", fn, id);
}
static int prbval(xmsp *m, xprob *p, int id, double *v, const char *fn) {
  MCHK(m, p, "%s: attribute %d needs a problem (none given and none attached)", fn, id);
  int valid = 0, feas = 0;
  for (int i = 0; i < m->ns; i++) if (m->s[i].n == ncols(p)) {
    seval e; evalsol(p, m->s[i].x, m->s[i].ftol, m->s[i].mtol, &e); valid++; feas += e.cntp + e.cntm == 0;
  }
  *v = id == 6300 ? valid : feas; return 0;
}
static msol *lastsol(xmsp *m) { return m->ns ? &m->s[m->ns - 1] : NULL; }
/* any attribute read on the pool itself: Sol_* of the latest solution, SolPrb_* of it on the first attached problem */
static int poolattr(xmsp *m, int id, double *v, const char *fn) {
  if (id == 6208) { *v = m->ns; return 0; }
  if (id == 6300 || id == 6301) return prbval(m, refprob(m, NULL), id, v, fn);
  MCHK(m, attrtype(id), "%s: unknown attribute %d", fn, id);
  msol *s = lastsol(m); MCHK(m, s, "%s: attribute %d refers to a solution and the pool is empty", fn, id);
  return solval(m, s, refprob(m, NULL), id, v, fn);
}
#define TYPECHK(id, want, fn) MCHK(m, attrtype(id) == want, "%s: %d is not %s attribute", fn, id, want == 1 ? "an integer" : "a double")
EXP int XPRS_msp_getintattrib(void *o, int id, int *v) {
  MSP(o, "XPRS_msp_getintattrib") TYPECHK(id, 1, "XPRS_msp_getintattrib"); double d; int rc = poolattr(m, id, &d, "XPRS_msp_getintattrib"); if (!rc) *v = (int)d; return rc;
}
EXP int XPRS_msp_getdblattrib(void *o, int id, double *v) {
  MSP(o, "XPRS_msp_getdblattrib") TYPECHK(id, 2, "XPRS_msp_getdblattrib"); return poolattr(m, id, v, "XPRS_msp_getdblattrib");
}
static int probattr(xmsp *m, void *prob, int id, double *v, const char *fn) {
  MCHK(m, !prob || isobj(prob, T_PROB), "%s: invalid problem", fn);
  MCHK(m, id == 6300 || id == 6301, "%s: %d is not a problem attribute of the pool", fn, id);
  return prbval(m, refprob(m, prob), id, v, fn);
}
EXP int XPRS_msp_getintattribprob(void *o, void *prob, int id, int *v) {
  MSP(o, "XPRS_msp_getintattribprob") double d; int rc = probattr(m, prob, id, &d, "XPRS_msp_getintattribprob"); if (!rc) *v = (int)d; return rc;
}
EXP int XPRS_msp_getdblattribprob(void *o, void *prob, int id, double *v) {
  MSP(o, "XPRS_msp_getdblattribprob") (void)prob; (void)v;
  return seterr(m, RC_ERR, "XPRS_msp_getdblattribprob: %d is not a double problem attribute of the pool", id);
}
static int solattr(xmsp *m, void *prob, int id, int *st, int attr, int want, double *v, const char *fn) {
  MCHK(m, !prob || isobj(prob, T_PROB), "%s: invalid problem", fn);
  MCHK(m, attrtype(attr) == want && attr >= 6400, "%s: %d is not %s solution attribute", fn, attr, want == 1 ? "an integer" : "a double");
  *st = solstatus(m, id); *v = 0;
  return *st ? 0 : solval(m, findsol(m, id), refprob(m, prob), attr, v, fn);
}
EXP int XPRS_msp_getintattribsol(void *o, int id, int *st, int attr, int *v) {
  MSP(o, "XPRS_msp_getintattribsol") double d; int rc = solattr(m, NULL, id, st, attr, 1, &d, "XPRS_msp_getintattribsol"); if (!rc) *v = (int)d; return rc;
}
EXP int XPRS_msp_getdblattribsol(void *o, int id, int *st, int attr, double *v) {
  MSP(o, "XPRS_msp_getdblattribsol") return solattr(m, NULL, id, st, attr, 2, v, "XPRS_msp_getdblattribsol");
}
EXP int XPRS_msp_getintattribprobsol(void *o, void *prob, int id, int *st, int attr, int *v) {
  MSP(o, "XPRS_msp_getintattribprobsol") double d; int rc = solattr(m, prob, id, st, attr, 1, &d, "XPRS_msp_getintattribprobsol"); if (!rc) *v = (int)d; return rc;
}
EXP int XPRS_msp_getdblattribprobsol(void *o, void *prob, int id, int *st, int attr, double *v) {
  MSP(o, "XPRS_msp_getdblattribprobsol") return solattr(m, prob, id, st, attr, 2, v, "XPRS_msp_getdblattribprobsol");
}
/* the extreme (max or min) value of an attribute over the solutions valid for the problem */
static int extreme(xmsp *m, void *prob, int bmax, int *id, int attr, int want, double *v, const char *fn) {
  MCHK(m, !prob || isobj(prob, T_PROB), "%s: invalid problem", fn);
  MCHK(m, attrtype(attr) == want && attr >= 6400, "%s: %d is not %s solution attribute", fn, attr, want == 1 ? "an integer" : "a double");
  xprob *p = refprob(m, prob); *id = -1; *v = 0;
  for (int i = 0; i < m->ns; i++) {
    if (p && m->s[i].n != ncols(p)) continue;
    double d; if (solval(m, &m->s[i], p, attr, &d, fn)) return RC_ERR;
    if (*id < 0 || (bmax ? d > *v : d < *v)) { *id = m->s[i].id; *v = d; }
  }
  return 0;
}
EXP int XPRS_msp_getintattribprobextreme(void *o, void *prob, int bmax, int *id, int attr, int *v) {
  MSP(o, "XPRS_msp_getintattribprobextreme") double d; int rc = extreme(m, prob, bmax, id, attr, 1, &d, "XPRS_msp_getintattribprobextreme"); if (!rc) *v = (int)d; return rc;
}
EXP int XPRS_msp_getdblattribprobextreme(void *o, void *prob, int bmax, int *id, int attr, double *v) {
  MSP(o, "XPRS_msp_getdblattribprobextreme") return extreme(m, prob, bmax, id, attr, 2, v, "XPRS_msp_getdblattribprobextreme");
}
/* pool controls; the per-solution ones (6402, 6403, 6406) on the pool act on its latest solution */
static int ctlget(xmsp *m, int id, double *v, const char *fn) {
  switch (id) {
    case 6203: *v = m->dup; return 0; case 6209: *v = m->ftol; return 0; case 6210: *v = m->mtol; return 0;
    case 6211: *v = m->incl; return 0; case 6212: *v = m->slxlog; return 0; case 6213: *v = m->slack; return 0; case 6214: *v = m->outlog; return 0;
    case 6402: case 6403: case 6406: { msol *s = lastsol(m); MCHK(m, s, "%s: control %d refers to a solution and the pool is empty", fn, id); return solval(m, s, NULL, id, v, fn); }
  }
  return seterr(m, RC_ERR, "%s: unknown control %d", fn, id);
}
static int solset(xmsp *m, msol *s, int id, double v, const char *fn) {
  MCHK(m, s, "%s: control %d refers to a solution and the pool is empty", fn, id);
  if (id == 6402 || id == 6403) { MCHK(m, v >= 0, "%s: tolerance %g is negative", fn, v); if (id == 6402) s->ftol = v; else s->mtol = v; return 0; }
  if (id == 6406) { s->usr = (int)v; return 0; }
  return seterr(m, RC_ERR, "%s: unknown solution control %d", fn, id);
}
static int ctlset(xmsp *m, int id, double v, const char *fn) {
  switch (id) {
    case 6203: MCHK(m, v >= 0 && v <= 3, "%s: duplicate solutions policy %g out of range 0..3", fn, v); m->dup = (int)v; return 0;
    case 6209: case 6210: MCHK(m, v >= 0, "%s: tolerance %g is negative", fn, v); if (id == 6209) m->ftol = v; else m->mtol = v; return 0;
    case 6211: m->incl = (int)v; return 0; case 6212: m->slxlog = (int)v; return 0; case 6213: m->slack = (int)v; return 0; case 6214: m->outlog = (int)v; return 0;
    case 6402: case 6403: case 6406: return solset(m, lastsol(m), id, v, fn);
  }
  return seterr(m, RC_ERR, "%s: unknown control %d", fn, id);
}
static int isdblctl(int id) { return id == 6209 || id == 6210 || id == 6402 || id == 6403; }
EXP int XPRS_msp_getintcontrol(void *o, int id, int *v) {
  MSP(o, "XPRS_msp_getintcontrol") MCHK(m, !isdblctl(id), "XPRS_msp_getintcontrol: %d is a double control", id);
  double d; int rc = ctlget(m, id, &d, "XPRS_msp_getintcontrol"); if (!rc) *v = (int)d; return rc;
}
EXP int XPRS_msp_getdblcontrol(void *o, int id, double *v) {
  MSP(o, "XPRS_msp_getdblcontrol") MCHK(m, isdblctl(id), "XPRS_msp_getdblcontrol: %d is not a double control", id); return ctlget(m, id, v, "XPRS_msp_getdblcontrol");
}
EXP int XPRS_msp_setintcontrol(void *o, int id, int v) {
  MSP(o, "XPRS_msp_setintcontrol") MCHK(m, !isdblctl(id), "XPRS_msp_setintcontrol: %d is a double control", id); return ctlset(m, id, v, "XPRS_msp_setintcontrol");
}
EXP int XPRS_msp_setdblcontrol(void *o, int id, double v) {
  MSP(o, "XPRS_msp_setdblcontrol") MCHK(m, isdblctl(id), "XPRS_msp_setdblcontrol: %d is not a double control", id); return ctlset(m, id, v, "XPRS_msp_setdblcontrol");
}
EXP int XPRS_msp_getintcontrolsol(void *o, int id, int *st, int c, int *v) {
  MSP(o, "XPRS_msp_getintcontrolsol") MCHK(m, c == 6406, "XPRS_msp_getintcontrolsol: %d is not an integer solution control", c);
  *st = solstatus(m, id); if (!*st) *v = findsol(m, id)->usr; return 0;
}
EXP int XPRS_msp_getdblcontrolsol(void *o, int id, int *st, int c, double *v) {
  MSP(o, "XPRS_msp_getdblcontrolsol") MCHK(m, c == 6402 || c == 6403, "XPRS_msp_getdblcontrolsol: %d is not a double solution control", c);
  *st = solstatus(m, id); if (!*st) *v = c == 6402 ? findsol(m, id)->ftol : findsol(m, id)->mtol; return 0;
}
EXP int XPRS_msp_setintcontrolsol(void *o, int id, int *st, int c, int v) {
  MSP(o, "XPRS_msp_setintcontrolsol") MCHK(m, c == 6406, "XPRS_msp_setintcontrolsol: %d is not an integer solution control", c);
  *st = solstatus(m, id); return *st ? 0 : solset(m, findsol(m, id), c, v, "XPRS_msp_setintcontrolsol");
}
EXP int XPRS_msp_setdblcontrolsol(void *o, int id, int *st, int c, double v) {
  MSP(o, "XPRS_msp_setdblcontrolsol") MCHK(m, c == 6402 || c == 6403, "XPRS_msp_setdblcontrolsol: %d is not a double solution control", c);
  *st = solstatus(m, id); return *st ? 0 : solset(m, findsol(m, id), c, v, "XPRS_msp_setdblcontrolsol");
}
EXP int XPRS_msp_getprobsolattribname_witharraysizes(void *o, int id, char *b, int64_t sz, int maxbytes, int *nb) {
  MSP(o, "XPRS_msp_getprobsolattribname")
  for (int i = 0; i < NMATTRS; i++) if (mattrs[i].id == id) return putstr(mattrs[i].name, b, sz, maxbytes, nb);
  return seterr(m, RC_ERR, "XPRS_msp_getprobsolattribname: unknown attribute %d", id);
}
EXP int XPRS_msp_calcprobsolattribs_witharraysizes(void *prob, int n, const double *x, int64_t xs, int *iv, int64_t ivs, int *ii, int64_t iis, int ni, int *nio,
                                                   double *dv, int64_t dvs, int *di, int64_t dis, int nd, int *ndo) {
  P(prob) CHK(n == ncols(p), "XPRS_msp_calcprobsolattribs: %d columns given, the problem has %d", n, ncols(p));
  NEED(x, xs, n, "XPRS_msp_calcprobsolattribs"); CHK(ni >= 0 && nd >= 0, "XPRS_msp_calcprobsolattribs: negative array length");
  if (iv) NEED(iv, ivs, ni > 3 ? 3 : ni, "XPRS_msp_calcprobsolattribs"); if (ii) NEED(ii, iis, ni > 3 ? 3 : ni, "XPRS_msp_calcprobsolattribs");
  if (dv) NEED(dv, dvs, nd > 3 ? 3 : nd, "XPRS_msp_calcprobsolattribs"); if (di) NEED(di, dis, nd > 3 ? 3 : nd, "XPRS_msp_calcprobsolattribs");
  seval e; evalsol(p, x, ctl_getd(p, 7003), ctl_getd(p, 7009), &e);
  int ival[] = {e.cntp + e.cntm, e.cntp, e.cntm}, iid[] = {6501, 6503, 6505}, did[] = {6500, 6502, 6504}; double dval[] = {e.obj, e.sump, e.summ};
  for (int k = 0; k < 3 && k < ni; k++) { if (iv) iv[k] = ival[k]; if (ii) ii[k] = iid[k]; }
  for (int k = 0; k < 3 && k < nd; k++) { if (dv) dv[k] = dval[k]; if (di) di[k] = did[k]; }
  if (nio) *nio = 3; if (ndo) *ndo = 3; return 0;
}

/* ---- pool: problems, solutions, names ---- */
EXP int XPRS_msp_probattach(void *o, void *prob) {
  MSP(o, "XPRS_msp_probattach") MCHK(m, isobj(prob, T_PROB), "XPRS_msp_probattach: invalid problem");
  for (int i = 0; i < m->np; i++) if (m->pr[i] == prob) return 0;
  if (m->np == m->cpr) { m->cpr = m->cpr ? 2 * m->cpr : 4; m->pr = realloc(m->pr, m->cpr * sizeof(xprob *)); }
  m->pr[m->np++] = prob; return 0;
}
EXP int XPRS_msp_probdetach(void *o, void *prob) {
  MSP(o, "XPRS_msp_probdetach")
  for (int i = 0; i < m->np; i++) if (m->pr[i] == prob) { memmove(m->pr + i, m->pr + i + 1, (m->np - i - 1) * sizeof(xprob *)); m->np--; return 0; }
  return seterr(m, RC_ERR, "XPRS_msp_probdetach: the problem is not attached to this pool");
}
EXP int XPRS_msp_loadsol_witharraysizes(void *o, int *id, const double *x, int64_t xs, int n, const char *name, int *modified, int *dupid) {
  MSP(o, "XPRS_msp_loadsol") MCHK(m, n >= 0, "XPRS_msp_loadsol: negative column count %d", n);
  MCHK(m, n == 0 || (x && xs >= n), "XPRS_msp_loadsol: array x is shorter (%lld) than the %d columns", (long long)xs, n);
  int r = addsol(m, x, n, name, SYS_USER, modified, dupid); if (id) *id = r; return 0;
}
EXP int XPRS_msp_delsol(void *o, int id, int *st) {
  MSP(o, "XPRS_msp_delsol") *st = solstatus(m, id); if (*st) return 0;
  msol *s = findsol(m, id); int i = (int)(s - m->s); sol_free(s);
  memmove(m->s + i, m->s + i + 1, (m->ns - i - 1) * sizeof(msol)); m->ns--; return 0;
}
EXP int XPRS_msp_findduplicate_witharraysizes(void *o, const double *x, int64_t xs, int n, int *id) {
  MSP(o, "XPRS_msp_findduplicate") MCHK(m, n >= 0 && (n == 0 || (x && xs >= n)), "XPRS_msp_findduplicate: array x is shorter (%lld) than the %d columns", (long long)xs, n);
  msol *d = finddup(m, x, n, m->dup ? m->dup : 1); *id = d ? d->id : -1; return 0;
}
EXP int XPRS_msp_findsolbyname(void *o, const char *name, int *id) {
  MSP(o, "XPRS_msp_findsolbyname") msol *s = name ? findname(m, name) : NULL; *id = s ? s->id : -1; return 0;
}
EXP int XPRS_msp_setsolname(void *o, int id, const char *name, int *modified, int *st) {
  MSP(o, "XPRS_msp_setsolname") *st = solstatus(m, id); if (modified) *modified = 0; if (*st) return 0;
  msol *s = findsol(m, id); char *nn = uniquename(m, name, id, modified); free(s->name); s->name = nn; return 0;
}
EXP int XPRS_msp_getsolname_witharraysizes(void *o, int id, char *b, int64_t sz, int maxbytes, int *nb, int *st) {
  MSP(o, "XPRS_msp_getsolname") *st = solstatus(m, id); if (*st) return putstr("", b, sz, maxbytes, nb);
  return putstr(findsol(m, id)->name, b, sz, maxbytes, nb);
}
EXP int XPRS_msp_getsol_witharraysizes(void *o, int id, int *st, double *x, int64_t xs, int first, int last, int *nret) {
  MSP(o, "XPRS_msp_getsol") *st = solstatus(m, id); if (nret) *nret = 0; if (*st) return 0;
  msol *s = findsol(m, id);
  MCHK(m, first >= 0 && last < s->n && first <= last + 1, "XPRS_msp_getsol: column range %d..%d out of range [0,%d)", first, last, s->n);
  int k = last - first + 1;
  if (x) { MCHK(m, xs >= k, "XPRS_msp_getsol: array x is shorter (%lld) than the %d values", (long long)xs, k); memcpy(x, s->x + first, k * sizeof(double)); }
  if (nret) *nret = k; return 0;
}
EXP int XPRS_msp_getslack_witharraysizes(void *o, void *prob, int id, int *st, double *sl, int64_t ss, int first, int last, int *nret) {
  MSP(o, "XPRS_msp_getslack") MCHK(m, !prob || isobj(prob, T_PROB), "XPRS_msp_getslack: invalid problem");
  *st = solstatus(m, id); if (nret) *nret = 0; if (*st) return 0;
  msol *s = findsol(m, id); xprob *p = refprob(m, prob);
  MCHK(m, p, "XPRS_msp_getslack: no problem given and none attached");
  MCHK(m, s->n == ncols(p), "XPRS_msp_getslack: solution %d has %d columns, the problem has %d", id, s->n, ncols(p));
  MCHK(m, first >= 0 && last < nrows(p) && first <= last + 1, "XPRS_msp_getslack: row range %d..%d out of range [0,%d)", first, last, nrows(p));
  int k = last - first + 1;
  if (sl) {
    MCHK(m, ss >= k, "XPRS_msp_getslack: array slack is shorter (%lld) than the %d values", (long long)ss, k);
    int *ind = malloc((s->n + 2) * sizeof(int)); double *val = malloc((s->n + 2) * sizeof(double));
    for (int i = first; i <= last; i++) sl[i - first] = rowslack(p, i, s->x, ind, val);
    free(ind); free(val);
  }
  if (nret) *nret = k; return 0;
}
/* ranked list of solution ids (ranks 1-based), filtered by the user and system bit fields */
typedef struct { int id; double v; } rk;
static __thread int rkdir;
static int rkcmp(const void *a, const void *b) {
  const rk *x = a, *y = b;
  return x->v != y->v ? (x->v < y->v ? -rkdir : rkdir) : (x->id > y->id) - (x->id < y->id);
}
static int sollist(xmsp *m, void *prob, int attr, int asc, int first, int last, int uf, int um, int upat, int sf, int sm, int spat,
                   int *ids, int64_t isz, int *nret, int *nsols, const char *fn) {
  MCHK(m, !prob || isobj(prob, T_PROB), "%s: invalid problem", fn);
  MCHK(m, attrtype(attr) && attr >= 6400, "%s: cannot rank by attribute %d", fn, attr);
  xprob *p = refprob(m, prob); rk *r = malloc((m->ns + 1) * sizeof(rk)); int n = 0;
  for (int i = 0; i < m->ns; i++) {
    msol *s = &m->s[i];
    if ((uf && (s->usr & um) != upat) || (sf && (s->sys & sm) != spat)) continue;
    if (attr >= 6500 && p && s->n != ncols(p)) continue;
    if (solval(m, s, p, attr, &r[n].v, fn)) { free(r); return RC_ERR; }
    r[n++].id = s->id;
  }
  rkdir = asc ? 1 : -1; qsort(r, n, sizeof(rk), rkcmp);
  if (nsols) *nsols = n;
  int lo = first < 1 ? 1 : first, hi = last > n ? n : last, k = hi >= lo ? hi - lo + 1 : 0;
  if (ids && k) {
    if (isz < k) { free(r); return seterr(m, RC_ERR, "%s: array of ids is shorter (%lld) than the %d solutions", fn, (long long)isz, k); }
    for (int i = 0; i < k; i++) ids[i] = r[lo - 1 + i].id;
  }
  if (nret) *nret = k; free(r); return 0;
}
EXP int XPRS_msp_getsollist_witharraysizes(void *o, void *prob, int attr, int asc, int first, int last, int *ids, int64_t isz, int *nret, int *nsols) {
  MSP(o, "XPRS_msp_getsollist") return sollist(m, prob, attr, asc, first, last, 0, 0, 0, 0, 0, 0, ids, isz, nret, nsols, "XPRS_msp_getsollist");
}
EXP int XPRS_msp_getsollist2_witharraysizes(void *o, void *prob, int attr, int asc, int first, int last, int uf, int um, int upat, int sf, int sm, int spat,
                                            int *ids, int64_t isz, int *nret, int *nsols) {
  MSP(o, "XPRS_msp_getsollist2") return sollist(m, prob, attr, asc, first, last, uf, um, upat, sf, sm, spat, ids, isz, nret, nsols, "XPRS_msp_getsollist2");
}

/* ---- pool: .slx solution files: "NAME <name>", one " C <column> <value>" line a column, "." ---- */
EXP int XPRS_msp_writeslxsol(void *o, void *prob, int id, int *st, const char *file, const char *flags) {
  MSP(o, "XPRS_msp_writeslxsol") MCHK(m, !prob || isobj(prob, T_PROB), "XPRS_msp_writeslxsol: invalid problem");
  MCHK(m, file && *file, "XPRS_msp_writeslxsol: no file name");
  *st = solstatus(m, id); if (*st) return 0;
  msol *s = findsol(m, id); xprob *p = refprob(m, prob); if (p && ncols(p) != s->n) p = NULL;
  FILE *f = fopen(file, flags && strchr(flags, 'a') ? "a" : "w");
  MCHK(m, f, "XPRS_msp_writeslxsol: cannot write '%s'", file);
  fprintf(f, "NAME %s\n", s->name);
  for (int j = 0; j < s->n; j++) {
    const char *nm = p ? glp_get_col_name(p->lp, j + 1) : NULL;
    if (nm) fprintf(f, " C %s %.17g\n", nm, s->x[j]); else fprintf(f, " C C%d %.17g\n", j + 1, s->x[j]);
  }
  fprintf(f, ".\n"); fclose(f); return 0;
}
EXP int XPRS_msp_readslxsol(void *o, void *names, const char *file, const char *flags, int *beg, int *end) {
  MSP(o, "XPRS_msp_readslxsol") (void)flags;
  xnml *l = names; xprob *p = NULL;
  MCHK(m, !names || isobj(names, T_NML), "XPRS_msp_readslxsol: invalid name list");
  if (!l) { p = refprob(m, NULL); MCHK(m, p, "XPRS_msp_readslxsol: no column name list given and no problem attached"); }
  int n = l ? l->n : ncols(p);
  FILE *f = file ? fopen(file, "r") : NULL; MCHK(m, f, "XPRS_msp_readslxsol: cannot read '%s'", file ? file : "(null)");
  char line[1024], name[300] = "", col[512]; double v, *x = calloc(n + 1, sizeof(double)); int inblk = 0, rc = 0, ln = 0;
  if (beg) *beg = -1; if (end) *end = -1;
  for (int more = 1; more;) {
    more = fgets(line, sizeof line, f) != NULL; ln++;
    char *t = line; while (more && (*t == ' ' || *t == '\t')) t++;
    int isname = more && !strncmp(t, "NAME", 4), stop = !more || isname || (*t == '.' && (t[1] == '\n' || !t[1]));
    if (stop && inblk) {
      int id = addsol(m, x, n, name, SYS_USER, NULL, NULL);
      if (id > 0) { if (beg && *beg < 0) *beg = id; if (end) *end = id; }
      memset(x, 0, (n + 1) * sizeof(double)); inblk = 0;
    }
    if (isname) { inblk = 1; name[0] = 0; sscanf(t + 4, " %299s", name); continue; }
    if (!more || stop || !*t || *t == '\n' || *t == '*') continue;
    if (!inblk) { inblk = 1; name[0] = 0; }
    if (sscanf(t, "C %511s %lf", col, &v) != 2) { rc = seterr(m, RC_ERR, "XPRS_msp_readslxsol: '%s' line %d: cannot read '%.40s'", file, ln, t); break; }
    int j = -1;
    for (int k = 0; k < n && j < 0; k++) {
      const char *s = l ? l->nm[k] : glp_get_col_name(p->lp, k + 1); char b[32];
      if (!s) { snprintf(b, sizeof b, "C%d", k + 1); s = b; }
      if (s && !strcmp(s, col)) j = k;
    }
    if (j < 0) { rc = seterr(m, RC_ERR, "XPRS_msp_readslxsol: '%s' line %d: unknown column '%s'", file, ln, col); break; }
    x[j] = v;
  }
  fclose(f); free(x); return rc;
}

/* ---- enumerator ---- */
typedef int (*mseh_fn)(void *, void *, void *, void *, int *, const double *, int, double, double *, int *, int *);
typedef int (*diff_fn)(void *, void *, int, int, int, double, const double *, const int *, int, int, double, const double *, const int *, double *);
EXP int XPRS_mse_addcbgetsolutiondiff(void *o, void *f, void *ctx, int prio) { MSE(o, "XPRS_mse_addcbgetsolutiondiff") return cb_add(&e->h, &e->diff, "getsolutiondiff", f, ctx, prio); }
EXP int XPRS_mse_removecbgetsolutiondiff(void *o, void *f, void *ctx) { MSE(o, "XPRS_mse_removecbgetsolutiondiff") return cb_remove(&e->h, &e->diff, "getsolutiondiff", f, ctx); }
EXP int XPRS_mse_getcbarraygetsolutiondiff_witharraysizes(void *o, void *f, void *ctx, int *n, int max, void **fs, int64_t fss, void **cs, int64_t css, int *ps, int64_t pss) {
  MSE(o, "XPRS_mse_getcbarraygetsolutiondiff") return cb_list(&e->diff, f, ctx, n, max, fs, fss, cs, css, ps, pss);
}
/* metrics: 1 MIP objective, 2 diversity, 3 modified objective (the ids Metric_* answer) */
static int metricid(int id) { return id >= 6604 && id <= 6606 ? id - 6603 : id >= 1 && id <= 3 ? id : 0; }
static double metric(xmse *e, esol *s, int k) { return k == 1 ? s->obj : k == 2 ? s->div : s->mod; }
/* > 0 when a is better than b under metric k */
static double better(xmse *e, int k, double a, double b) { return k == 2 ? a - b : e->sense * (b - a); }
static double sdiff(xmse *e, esol *a, esol *b) {
  double d = 0; cbl *l = &e->diff;
  for (int j = 0; j < e->n; j++) d += fabs(a->x[j] - b->x[j]) > e->otol;
  int n = l->n; cbe *v = malloc((n + 1) * sizeof(cbe)); memcpy(v, l->v, n * sizeof(cbe));
  for (int i = 0; i < n; i++) {
    double r = d;
    if (((diff_fn)v[i].fn)(e, v[i].ctx, e->n, a->id, e->n, a->obj, a->x, NULL, b->id, e->n, b->obj, b->x, NULL, &r) == 0) d = r;
    else { d = -1; break; }
  }
  free(v); return d;
}
/* no-good constraint on the working copy c: the integer columns ints[] may not all take the values of x again */
static void nogood(xprob *c, const int *ints, int ni, const double *x) {
  int cap = 2 * ni + 2, len = 0, *ind = malloc((cap + 1) * sizeof(int)); double *val = malloc((cap + 1) * sizeof(double)), rhs = 1;
  for (int k = 0; k < ni; k++) {
    int j = ints[k] + 1, t = glp_get_col_type(c->lp, j); double v = floor(x[ints[k]] + 0.5);
    double lb = t == GLP_LO || t == GLP_DB || t == GLP_FX ? glp_get_col_lb(c->lp, j) : -INF, ub = t == GLP_UP || t == GLP_DB || t == GLP_FX ? glp_get_col_ub(c->lp, j) : INF;
    if (lb == ub) continue;
    if (v <= lb) { ind[++len] = j; val[len] = 1; rhs += lb; continue; }        /* x_j - lb >= 1 if it moves */
    if (v >= ub) { ind[++len] = j; val[len] = -1; rhs -= ub; continue; }       /* ub - x_j >= 1 if it moves */
    /* interior value: binaries u (x_j >= v+1) and d (x_j <= v-1) */
    double mu = lb > -INF ? v + 1 - lb : 1e6, md = ub < INF ? ub - v + 1 : 1e6;
    int b = glp_add_cols(c->lp, 2), r = glp_add_rows(c->lp, 2), ri[3]; double rv[3];
    glp_set_col_kind(c->lp, b, GLP_BV); glp_set_col_kind(c->lp, b + 1, GLP_BV);
    ri[1] = j; rv[1] = 1; ri[2] = b; rv[2] = -mu; glp_set_mat_row(c->lp, r, 2, ri, rv); glp_set_row_bnds(c->lp, r, GLP_LO, v + 1 - mu, 0);
    ri[2] = b + 1; rv[2] = md; glp_set_mat_row(c->lp, r + 1, 2, ri, rv); glp_set_row_bnds(c->lp, r + 1, GLP_UP, 0, v - 1 + md);
    ind[++len] = b; val[len] = 1; ind[++len] = b + 1; val[len] = 1;
  }
  int r = glp_add_rows(c->lp, 1);
  if (len) glp_set_mat_row(c->lp, r, len, ind, val);
  glp_set_row_bnds(c->lp, r, GLP_LO, rhs, 0);
  free(ind); free(val);
}
static void ctlset_int(xprob *c, int id, int64_t v) {
  for (int i = 0; i < c->nctl; i++) if (c->ctl[i].id == id) { c->ctl[i].type = 1; c->ctl[i].i = v; return; }
  c->ctl = realloc(c->ctl, (c->nctl + 1) * sizeof(ctl)); memset(&c->ctl[c->nctl], 0, sizeof(ctl));
  c->ctl[c->nctl].id = id; c->ctl[c->nctl].type = 1; c->ctl[c->nctl++].i = v;
}
static void eclear(xmse *e) { for (int i = 0; i < e->ns; i++) free(e->s[i].x); e->ns = 0; e->divsum = 0; }
/* the n best solutions, best first: MIP solves of a copy of the problem, each excluding the integer assignments found */
static int enumerate(void *mse, void *prob, void *msp, void *h, void *ctx, int *nsols, int dir, const char *fn) {
  xmse *e = mse; if (!isobj(e, T_MSE)) return seterr(NULL, RC_ERR, "%s: invalid solution enumerator", fn);
  if (!isobj(prob, T_PROB)) return seterr(e, RC_ERR, "%s: invalid problem", fn);
  if (!isobj(msp, T_MSP)) return seterr(e, RC_ERR, "%s: invalid solution pool", fn);
  if (!nsols || *nsols < 0) return seterr(e, RC_ERR, "%s: invalid number of solutions", fn);
  { P(prob)
  if (p->insolve) return seterr(e, RC_ERR, "%s: the problem is being solved", fn);
  xmsp *m = msp; int want = *nsols, n = ncols(p), ni = 0, rc = 0, stop = 0, *ints = malloc((n + 1) * sizeof(int));
  for (int j = 0; j < n; j++) if (glp_get_col_kind(p->lp, j + 1) != GLP_CV) ints[ni++] = j;
  xprob *c = calloc(1, sizeof *c); prob_init(c); prob_copy(c, p); ctl_copy(c, p); ctlset_int(c, 8035, 0);
  if (dir) glp_set_obj_dir(c->lp, dir);
  eclear(e); e->n = n; e->runs++; e->sense = glp_get_obj_dir(c->lp) == GLP_MIN ? 1 : -1; p->interrupt = 0;
  for (int tries = 0; !stop && e->ns < want && tries < 100 * want + 1000; tries++) {
    if ((rc = solve_one(c, "", 1, fn))) { rc = seterr(e, rc, "%s", c->h.err); break; }
    const double *x = c->hasmip ? c->mx : !ni && c->haslp ? c->x : NULL;
    if (!x) break;
    double obj = c->hasmip ? c->mipobj : c->lpobj, mod = obj; int rej = 0, upd = 0, nmax = want;
    if (h) { if (((mseh_fn)h)(e, p, m, ctx, &nmax, x, n, obj, &mod, &rej, &upd)) stop = 1; want = nmax; if (p->interrupt) stop = 1; }
    if (!rej && !stop) {
      char nm[300]; snprintf(nm, sizeof nm, "%s_%d.%d", e->base, e->runs, e->ns + 1);
      int dup, id = addsol(m, x, n, nm, SYS_ENUM, NULL, &dup);
      if (e->ns == e->cs) { e->cs = e->cs ? 2 * e->cs : 8; e->s = realloc(e->s, e->cs * sizeof(esol)); }
      esol *s = &e->s[e->ns++]; s->id = id > 0 ? id : dup; s->obj = obj; s->mod = mod; s->div = 0;
      s->x = malloc((n + 1) * sizeof(double)); memcpy(s->x, x, n * sizeof(double));
      for (int k = 0; k < e->ns - 1 && !stop; k++) {
        double d = sdiff(e, s, &e->s[k]);
        if (d < 0) { stop = 1; break; }
        s->div += d; e->s[k].div += d; e->divsum += d;
      }
      if (e->outlog) { char b[400]; snprintf(b, sizeof b, "%s: solution %d of %d, objective %.10g (pool id %d)", fn, e->ns, want, obj, s->id); obj_msg(&e->h, 1, b); }
    }
    if (!ni) break;
    nogood(c, ints, ni, x);
  }
  prob_free(c); free(c); free(ints); p->interrupt = 0;
  *nsols = e->ns; return rc; }
}
EXP int XPRS_mse_minim(void *o, void *prob, void *msp, void *h, void *ctx, int *n) { return enumerate(o, prob, msp, h, ctx, n, GLP_MIN, "XPRS_mse_minim"); }
EXP int XPRS_mse_maxim(void *o, void *prob, void *msp, void *h, void *ctx, int *n) { return enumerate(o, prob, msp, h, ctx, n, GLP_MAX, "XPRS_mse_maxim"); }
EXP int XPRS_mse_opt(void *o, void *prob, void *msp, void *h, void *ctx, int *n) { return enumerate(o, prob, msp, h, ctx, n, 0, "XPRS_mse_opt"); }

static __thread int erank;
static __thread xmse *g_e;
static int ecmp(const void *a, const void *b) {
  double d = better(g_e, erank, metric(g_e, (esol *)a, erank), metric(g_e, (esol *)b, erank));
  return d > 0 ? -1 : d < 0 ? 1 : ((const esol *)a)->id - ((const esol *)b)->id;
}
/* the set's entries ranked best first under metric k (a sorted copy, caller frees) */
static esol *ranked(xmse *e, int k) {
  esol *r = malloc((e->ns + 1) * sizeof(esol)); memcpy(r, e->s, e->ns * sizeof(esol));
  g_e = e; erank = k; qsort(r, e->ns, sizeof(esol), ecmp); return r;
}
EXP int XPRS_mse_getsollist_witharraysizes(void *o, int metric_, int first, int last, int *ids, int64_t isz, int *nret, int *nsols) {
  MSE(o, "XPRS_mse_getsollist") int k = metricid(metric_); MCHK(e, k, "XPRS_mse_getsollist: unknown metric %d", metric_);
  int lo = first < 1 ? 1 : first, hi = last > e->ns ? e->ns : last, cnt = hi >= lo ? hi - lo + 1 : 0;
  if (ids && cnt) {
    MCHK(e, isz >= cnt, "XPRS_mse_getsollist: array of ids is shorter (%lld) than the %d solutions", (long long)isz, cnt);
    esol *r = ranked(e, k); for (int i = 0; i < cnt; i++) ids[i] = r[lo - 1 + i].id; free(r);
  }
  if (nret) *nret = cnt; if (nsols) *nsols = e->ns; return 0;
}
EXP int XPRS_mse_getsolmetric(void *o, int id, int *st, int metric_, double *v) {
  MSE(o, "XPRS_mse_getsolmetric") int k = metricid(metric_); MCHK(e, k, "XPRS_mse_getsolmetric: unknown metric %d", metric_);
  for (int i = 0; i < e->ns; i++) if (e->s[i].id == id) { if (st) *st = 0; *v = metric(e, &e->s[i], k); return 0; }
  if (st) *st = 1; *v = 0; return 0;
}
/* which solutions of the set (worst first) a new solution of metric value nv would replace */
EXP int XPRS_mse_getcullchoice_witharraysizes(void *o, int metric_, int *list, int64_t lsz, int nmax, int *ncull, double nv, const double *x, int64_t xs, int n, int *reject) {
  MSE(o, "XPRS_mse_getcullchoice") int k = metricid(metric_); MCHK(e, k, "XPRS_mse_getcullchoice: unknown metric %d", metric_);
  MCHK(e, nmax >= 0 && (!list || lsz >= nmax), "XPRS_mse_getcullchoice: array of ids is shorter (%lld) than %d", (long long)lsz, nmax);
  MCHK(e, !x || xs >= n, "XPRS_mse_getcullchoice: array x is shorter (%lld) than the %d columns", (long long)xs, n);
  esol *r = ranked(e, k); int c = 0;
  for (int i = e->ns - 1; i >= 0 && c < nmax; i--) if (better(e, k, nv, metric(e, &r[i], k)) > 0) { if (list) list[c] = r[i].id; c++; }
  free(r); if (ncull) *ncull = c; if (reject) *reject = c == 0; return 0;
}
EXP int XPRS_mse_getintattrib(void *o, int id, int *v) {
  MSE(o, "XPRS_mse_getintattrib")
  if (id == 6600) *v = e->ns; else if (id >= 6604 && id <= 6606) *v = id - 6603;
  else return seterr(e, RC_ERR, "XPRS_mse_getintattrib: unknown attribute %d", id);
  return 0;
}
EXP int XPRS_mse_getdblattrib(void *o, int id, double *v) {
  MSE(o, "XPRS_mse_getdblattrib") MCHK(e, id == 6608, "XPRS_mse_getdblattrib: unknown attribute %d", id); *v = e->divsum; return 0;
}
static int *ectl(xmse *e, int id) { return id >= 6601 && id <= 6603 ? &e->cull[id - 6601] : id == 6607 ? &e->div : id == 6610 ? &e->outlog : NULL; }
EXP int XPRS_mse_getintcontrol(void *o, int id, int *v) {
  MSE(o, "XPRS_mse_getintcontrol") int *c = ectl(e, id); MCHK(e, c, "XPRS_mse_getintcontrol: unknown control %d", id); *v = *c; return 0;
}
EXP int XPRS_mse_setintcontrol(void *o, int id, int v) {
  MSE(o, "XPRS_mse_setintcontrol") int *c = ectl(e, id); MCHK(e, c, "XPRS_mse_setintcontrol: unknown control %d", id); *c = v; return 0;
}
EXP int XPRS_mse_getdblcontrol(void *o, int id, double *v) {
  MSE(o, "XPRS_mse_getdblcontrol") MCHK(e, id == 6609, "XPRS_mse_getdblcontrol: unknown control %d", id); *v = e->otol; return 0;
}
EXP int XPRS_mse_setdblcontrol(void *o, int id, double v) {
  MSE(o, "XPRS_mse_setdblcontrol") MCHK(e, id == 6609, "XPRS_mse_setdblcontrol: unknown control %d", id);
  MCHK(e, v >= 0, "XPRS_mse_setdblcontrol: tolerance %g is negative", v); e->otol = v; return 0;
}
EXP int XPRS_mse_setsolbasename(void *o, const char *b) {
  MSE(o, "XPRS_mse_setsolbasename") MCHK(e, b && *b && strlen(b) < sizeof e->base, "XPRS_mse_setsolbasename: invalid base name");
  strcpy(e->base, b); return 0;
}
EXP int XPRS_mse_getsolbasename_witharraysizes(void *o, char *b, int64_t sz, int maxbytes, int *nb) {
  MSE(o, "XPRS_mse_getsolbasename") return putstr(e->base, b, sz, maxbytes, nb);
}

/* ---- XPRScf_getarraysizes: lengths of the arrays a callback receives (wrapper dispatchers) ---- */
typedef struct { int fid, size; void *mse, *ctx; int ncols, id1, cnt1; double obj1; void *v1, *i1; int id2, cnt2; double obj2; void *v2, *i2, *diff; } cfa_diff;
typedef struct { int fid, size; int64_t v1, i1, v2, i2; } cfs_diff;
typedef struct { int fid, size; void *mse, *prob, *msp, *ctx, *nmax, *x; int ncols; double obj; void *mod, *rej, *upd; } cfa_hdl;
typedef struct { int fid, size; int64_t x; } cfs_hdl;
EXP int XPRScf_getarraysizes(int fid, int flag, void *args, void *sizes) {
  (void)flag;
  if (!args || !sizes) return seterr(NULL, RC_ERR, "XPRScf_getarraysizes: null argument");
  if (fid == 1157) {  /* mse_getsolutiondiff: values dense (nCols) unless sparse indices are given */
    cfa_diff *a = args; cfs_diff *s = sizes;
    if (a->size != (int)sizeof *a || s->size != (int)sizeof *s) return seterr(NULL, RC_ERR, "XPRScf_getarraysizes: structure sizes do not match function %d", fid);
    s->v1 = a->v1 ? (a->i1 ? a->cnt1 : a->ncols) : 0; s->i1 = a->i1 ? a->cnt1 : 0;
    s->v2 = a->v2 ? (a->i2 ? a->cnt2 : a->ncols) : 0; s->i2 = a->i2 ? a->cnt2 : 0;
    return 0;
  }
  if (fid == 1156) {  /* mse_handler: the solution's column values */
    cfa_hdl *a = args; cfs_hdl *s = sizes;
    if (a->size != (int)sizeof *a || s->size != (int)sizeof *s) return seterr(NULL, RC_ERR, "XPRScf_getarraysizes: structure sizes do not match function %d", fid);
    s->x = a->x ? a->ncols : 0; return 0;
  }
  return seterr(NULL, RC_NA, "XPRScf_getarraysizes: function id %d is not available in the xprs stand-in", fid);
}
