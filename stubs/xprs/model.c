/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: problems, loading, modifying and querying the model,
 * names, MIP column types, stored quadratic terms, linear formulas. Xpress indices are 0-based. */
#include <ctype.h>
#include <math.h>
#include <pthread.h>
#include "xprs.h"

void prob_destroy_owned(xprob *p);
int nrows(xprob *p) { return glp_get_num_rows(p->lp); }
int ncols(xprob *p) { return glp_get_num_cols(p->lp); }

void resetsol(xprob *p) {
  p->haslp = p->hasmip = 0;
  p->lpstatus = p->mipstatus = p->solstatus = p->solvestatus = p->stopstatus = 0;
  p->opttype = -1; p->iters = p->nodes = p->mipsols = 0; p->lpobj = p->mipobj = 0; p->bound = 0;
  free(p->x); free(p->slk); free(p->dual); free(p->dj); free(p->mx); free(p->mslk);
  p->x = p->slk = p->dual = p->dj = p->mx = p->mslk = NULL;
  if (!p->inmobj) p->nmsnap = p->msolved = 0;
}
/* GLPK makes a glp_prob's factorisation object at its first use, with the memory of the thread using it: made
 * here on the owner's thread, a copy taken on another thread (prob_own) adds nothing to the old glp_prob */
static void lp_bfd(glp_prob *lp) { glp_bfcp b; glp_get_bfcp(lp, &b); }
void prob_init(xprob *p) {
  p->lp = glp_create_prob(); lp_bfd(p->lp); p->owner = thr_id(); p->opttype = -1; p->oprio[1] = 1;
}
void prob_free(xprob *p) {
  resetsol(p); usol_free(p); iis_free(p); mobj_free(p); ment_free(p); nlp_free(p); lp_release(p->lp, p->owner); free(p->q);
  for (int i = 0; i < p->nctl; i++) free(p->ctl[i].s);
  free(p->ctl); if (p->log) fclose(p->log);
}

EXP int XPRScreateprob(void **out) {
  xprob *p = calloc(1, sizeof *p); obj_link(&p->h, T_PROB); prob_init(p); *out = p; rec_call(__func__, p); return 0;
}
/* ---- threads: GLPK keeps its memory per thread, so a problem's glp_prob is only grown or freed on the
 * thread that owns it. Used on another thread, it is copied there first; the old copy, like the glp_prob
 * of a problem destroyed on another thread (a finalizer), waits for its owner's next call or XPRSfree. ---- */
typedef struct grave { glp_prob *lp; int owner; struct grave *next; } grave;
static grave *g_grave;
static pthread_mutex_t g_glock = PTHREAD_MUTEX_INITIALIZER;
int thr_id(void) { static int n; static __thread int id; if (!id) id = __atomic_add_fetch(&n, 1, __ATOMIC_SEQ_CST); return id; }
void lp_release(glp_prob *lp, int owner) {
  if (owner == thr_id()) { glp_delete_prob(lp); return; }
  grave *g = malloc(sizeof *g); g->lp = lp; g->owner = owner;
  pthread_mutex_lock(&g_glock); g->next = g_grave; g_grave = g; pthread_mutex_unlock(&g_glock);
}
void lp_sweep(void) {
  int me = thr_id(); grave *mine = NULL;
  pthread_mutex_lock(&g_glock);
  for (grave **q = &g_grave; *q;) if ((*q)->owner == me) { grave *g = *q; *q = g->next; g->next = mine; mine = g; } else q = &(*q)->next;
  pthread_mutex_unlock(&g_glock);
  while (mine) { grave *g = mine; mine = g->next; glp_delete_prob(g->lp); free(g); }
}
void prob_own(xprob *p) {
  if (__atomic_load_n(&g_grave, __ATOMIC_ACQUIRE)) lp_sweep();
  if (p->owner == thr_id() || p->insolve) return;
  glp_prob *lp = glp_create_prob(); glp_copy_prob(lp, p->lp, GLP_ON);
  lp_release(p->lp, p->owner); p->lp = lp; p->owner = thr_id();
}

EXP int XPRSdestroyprob(void *prob) {
  rec_call(__func__, prob); xprob *p = prob; if (!isobj(p, T_PROB)) return seterr(NULL, RC_ERR, "invalid problem pointer");
  if (p->insolve) return seterr(p, RC_ERR, "XPRSdestroyprob: problem is being solved");
  prob_destroy_owned(p); prob_clearcbs(p);
  obj_unlink(&p->h); obj_destroyed(&p->h); prob_free(p); free(p); return 0;
}
EXP int XPRSunloadprob(void *prob) { P(prob) glp_erase_prob(p->lp); lp_bfd(p->lp); p->nq = 0; ment_clear(p); nlp_reset(p); resetsol(p); return 0; }
static void setname(xprob *p, const char *n) {
  snprintf(p->name, sizeof p->name, "%s", n ? n : "");
  int ok = p->name[0] != 0;
  for (const char *c = p->name; *c; c++) if (iscntrl((unsigned char)*c)) ok = 0;
  glp_set_prob_name(p->lp, ok ? p->name : NULL);
}
EXP int XPRSsetprobname(void *prob, const char *n) { P(prob) setname(p, n); return 0; }
EXP int XPRSgetprobname_witharraysizes(void *prob, char *b, int64_t sz) { P(prob) return putstr(p->name, b, sz, 0, NULL); }
int prob_copy(xprob *d, xprob *s) {
  glp_erase_prob(d->lp); glp_copy_prob(d->lp, s->lp, GLP_ON);
  free(d->q); d->nq = d->cq = s->nq; d->q = malloc((s->nq + 1) * sizeof(qt)); memcpy(d->q, s->q, s->nq * sizeof(qt));
  ment_copy(d, s); nlp_copy(d, s);
  resetsol(d); mobj_copy(d, s); return 0;
}
EXP int XPRScopyprob(void *dest, void *src, const char *name) {
  P(dest) xprob *s = src;
  if (!isobj(s, T_PROB)) return seterr(p, RC_ERR, "XPRScopyprob: invalid source problem");
  if (s == p) return seterr(p, RC_ERR, "XPRScopyprob: source and destination are the same problem");
  prob_copy(p, s); ctl_copy(p, s); setname(p, name); return 0;
}

/* ---- rows and columns ---- */
char rowtypech(xprob *p, int i) {
  switch (glp_get_row_type(p->lp, i + 1)) { case GLP_UP: return 'L'; case GLP_LO: return 'G'; case GLP_FX: return 'E'; case GLP_DB: return 'R'; }
  return 'N';
}
static double rowrhs(xprob *p, int i) {
  int t = glp_get_row_type(p->lp, i + 1);
  return t == GLP_LO ? glp_get_row_lb(p->lp, i + 1) : t == GLP_FR ? 0 : glp_get_row_ub(p->lp, i + 1);
}
static double rowrng(xprob *p, int i) {
  int t = glp_get_row_type(p->lp, i + 1);
  return t == GLP_DB ? glp_get_row_ub(p->lp, i + 1) - glp_get_row_lb(p->lp, i + 1) : t == GLP_FX ? 0 : INF;
}
static int oktype(char t) { return t == 'L' || t == 'G' || t == 'E' || t == 'R' || t == 'N'; }
static void setrow(xprob *p, int i, char t, double rhs, double rng) {
  int k = i + 1;
  switch (t) {
    case 'L': glp_set_row_bnds(p->lp, k, GLP_UP, 0, rhs); break;
    case 'G': glp_set_row_bnds(p->lp, k, GLP_LO, rhs, 0); break;
    case 'E': glp_set_row_bnds(p->lp, k, GLP_FX, rhs, rhs); break;
    case 'R': if (rng < 0) rng = -rng;
      if (rng == 0) glp_set_row_bnds(p->lp, k, GLP_FX, rhs, rhs); else glp_set_row_bnds(p->lp, k, GLP_DB, rhs - rng, rhs); break;
    default: glp_set_row_bnds(p->lp, k, GLP_FR, 0, 0);
  }
}
static double collb(xprob *p, int j) { int t = glp_get_col_type(p->lp, j + 1); return t == GLP_FR || t == GLP_UP ? -INF : glp_get_col_lb(p->lp, j + 1); }
static double colub(xprob *p, int j) { int t = glp_get_col_type(p->lp, j + 1); return t == GLP_FR || t == GLP_LO ? INF : glp_get_col_ub(p->lp, j + 1); }
static void setcol(xprob *p, int j, double lb, double ub) {
  int l = lb > -INF, u = ub < INF, t = l && u ? (lb == ub ? GLP_FX : GLP_DB) : l ? GLP_LO : u ? GLP_UP : GLP_FR;
  if (t == GLP_DB && lb > ub) t = GLP_DB;  /* left for the solver to report as infeasible */
  glp_set_col_bnds(p->lp, j + 1, t, l ? lb : 0, u ? ub : 0);
}
/* merge duplicate indices, drop zeros, store as a row (isrow) or column of the matrix */
static void setvec(xprob *p, int isrow, int k, int64_t b, int64_t e, const int *idx, const double *val) {
  int lim = isrow ? ncols(p) : nrows(p), n = 0;
  int *ind = malloc((e - b + 2) * sizeof(int)), *pos = malloc((lim + 1) * sizeof(int));
  double *v = malloc((e - b + 2) * sizeof(double));
  for (int i = 0; i <= lim; i++) pos[i] = 0;
  for (int64_t q = b; q < e; q++) {
    int i = idx[q] + 1;
    if (pos[i]) v[pos[i]] += val[q]; else { pos[i] = ++n; ind[n] = i; v[n] = val[q]; }
  }
  int m = 0;
  for (int q = 1; q <= n; q++) if (v[q] != 0) { m++; ind[m] = ind[q]; v[m] = v[q]; }
  if (isrow) glp_set_mat_row(p->lp, k + 1, m, ind, v); else glp_set_mat_col(p->lp, k + 1, m, ind, v);
  free(ind); free(pos); free(v);
}
static int chkidx(xprob *p, const char *fn, const char *what, const int *ind, int64_t n, int lim, int allowm1) {
  for (int64_t q = 0; q < n; q++)
    if (ind[q] < (allowm1 ? -1 : 0) || ind[q] >= lim) return seterr(p, RC_ERR, "%s: %s index %d (position %lld) out of range [0,%d)", fn, what, ind[q], (long long)q, lim);
  return 0;
}
/* start offsets of n vectors with ncoefs entries in total: [b,e) of vector k */
static int64_t vbeg(const int *s, const int64_t *s64, int k) { return s ? s[k] : s64[k]; }
static int chkstart(xprob *p, const char *fn, const int *s, const int64_t *s64, int64_t ss, int n, int64_t nz) {
  if (n <= 0) return 0;
  if ((!s && !s64) || ss < n) return seterr(p, RC_ERR, "%s: start array shorter than %d", fn, n);
  for (int k = 0; k < n; k++) {
    int64_t b = vbeg(s, s64, k), e = k + 1 < n ? vbeg(s, s64, k + 1) : nz;
    if (b < 0 || b > e || e > nz) return seterr(p, RC_ERR, "%s: start[%d] = %lld out of range", fn, k, (long long)b);
  }
  return 0;
}

static int addrows(xprob *p, const char *fn, int nr, int64_t nz, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                   const double *rng, int64_t rngs, const int *s, const int64_t *s64, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  CHK(nr >= 0 && nz >= 0, "%s: negative count", fn);
  if (!nr) return 0;
  NEED(rt, rts, nr, fn); NEED(rhs, rhss, nr, fn); if (rng) NEED(rng, rngs, nr, fn);
  if (nz) { NEED(ci, cis, nz, fn); NEED(v, vs, nz, fn); if (chkstart(p, fn, s, s64, ss, nr, nz)) return RC_ERR; }
  if (chkidx(p, fn, "column", ci, nz, ncols(p), 0)) return RC_ERR;
  for (int i = 0; i < nr; i++) CHK(oktype(rt[i]), "%s: row type '%c' of row %d not available", fn, rt[i], i);
  int m = nrows(p); glp_add_rows(p->lp, nr);
  for (int i = 0; i < nr; i++) {
    setrow(p, m + i, rt[i], rhs[i], rng ? rng[i] : 0);
    if (nz) setvec(p, 1, m + i, vbeg(s, s64, i), i + 1 < nr ? vbeg(s, s64, i + 1) : nz, ci, v);
  }
  resetsol(p); return 0;
}
EXP int XPRSaddrows_witharraysizes(void *prob, int nr, int nz, const char *rt, int64_t rts, const double *rhs, int64_t rhss, const double *rng, int64_t rngs,
                                   const int *s, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return addrows(p, "XPRSaddrows", nr, nz, rt, rts, rhs, rhss, rng, rngs, s, NULL, ss, ci, cis, v, vs);
}
EXP int XPRSaddrows64_witharraysizes(void *prob, int nr, int64_t nz, const char *rt, int64_t rts, const double *rhs, int64_t rhss, const double *rng, int64_t rngs,
                                     const int64_t *s, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return addrows(p, "XPRSaddrows64", nr, nz, rt, rts, rhs, rhss, rng, rngs, NULL, s, ss, ci, cis, v, vs);
}
static int addcols(xprob *p, const char *fn, int nc, int64_t nz, const double *obj, int64_t objs, const int *s, const int64_t *s64, int64_t ss,
                   const int *ri, int64_t ris, const double *v, int64_t vs, const double *lb, int64_t lbs, const double *ub, int64_t ubs) {
  CHK(nc >= 0 && nz >= 0, "%s: negative count", fn);
  if (!nc) return 0;
  if (obj) NEED(obj, objs, nc, fn); if (lb) NEED(lb, lbs, nc, fn); if (ub) NEED(ub, ubs, nc, fn);
  if (nz) { NEED(ri, ris, nz, fn); NEED(v, vs, nz, fn); if (chkstart(p, fn, s, s64, ss, nc, nz)) return RC_ERR; }
  if (chkidx(p, fn, "row", ri, nz, nrows(p), 0)) return RC_ERR;
  int n = ncols(p); glp_add_cols(p->lp, nc);
  for (int j = 0; j < nc; j++) {
    setcol(p, n + j, lb ? lb[j] : 0, ub ? ub[j] : INF);
    glp_set_obj_coef(p->lp, n + j + 1, obj ? obj[j] : 0);
    if (nz) setvec(p, 0, n + j, vbeg(s, s64, j), j + 1 < nc ? vbeg(s, s64, j + 1) : nz, ri, v);
  }
  resetsol(p); return 0;
}
EXP int XPRSaddcols_witharraysizes(void *prob, int nc, int nz, const double *obj, int64_t objs, const int *s, int64_t ss, const int *ri, int64_t ris,
                                   const double *v, int64_t vs, const double *lb, int64_t lbs, const double *ub, int64_t ubs) {
  P(prob) return addcols(p, "XPRSaddcols", nc, nz, obj, objs, s, NULL, ss, ri, ris, v, vs, lb, lbs, ub, ubs);
}
EXP int XPRSaddcols64_witharraysizes(void *prob, int nc, int64_t nz, const double *obj, int64_t objs, const int64_t *s, int64_t ss, const int *ri, int64_t ris,
                                     const double *v, int64_t vs, const double *lb, int64_t lbs, const double *ub, int64_t ubs) {
  P(prob) return addcols(p, "XPRSaddcols64", nc, nz, obj, objs, NULL, s, ss, ri, ris, v, vs, lb, lbs, ub, ubs);
}

/* ---- quadratic terms (stored only) ---- */
static int qfind(xprob *p, int r, int a, int b) {
  if (a > b) { int t = a; a = b; b = t; }
  for (int k = 0; k < p->nq; k++) if (p->q[k].r == r && p->q[k].c1 == a && p->q[k].c2 == b) return k;
  return -1;
}
static void qset(xprob *p, int r, int a, int b, double v, int add) {
  if (a > b) { int t = a; a = b; b = t; }
  int k = qfind(p, r, a, b);
  if (k >= 0) { p->q[k].v = add ? p->q[k].v + v : v; if (p->q[k].v == 0) p->q[k] = p->q[--p->nq]; return; }
  if (v == 0) return;
  if (p->nq == p->cq) { p->cq = p->cq ? 2 * p->cq : 16; p->q = realloc(p->q, p->cq * sizeof(qt)); }
  p->q[p->nq++] = (qt){r, a, b, v};
}
static void qdel(xprob *p, int r) { for (int k = 0; k < p->nq;) if (p->q[k].r == r) p->q[k] = p->q[--p->nq]; else k++; }
static int qcmp(const void *a, const void *b) {
  const qt *x = a, *y = b;
  return x->r != y->r ? (x->r > y->r) - (x->r < y->r) : x->c1 != y->c1 ? (x->c1 > y->c1) - (x->c1 < y->c1) : (x->c2 > y->c2) - (x->c2 < y->c2);
}
static int qadd(xprob *p, const char *fn, int r, int64_t n, const int *a, int64_t as, const int *b, int64_t bs, const double *v, int64_t vs, int add) {
  CHK(n >= 0, "%s: negative count", fn);
  NEED(a, as, n, fn); NEED(b, bs, n, fn); NEED(v, vs, n, fn);
  if (chkidx(p, fn, "column", a, n, ncols(p), 0) || chkidx(p, fn, "column", b, n, ncols(p), 0)) return RC_ERR;
  for (int64_t k = 0; k < n; k++) qset(p, r, a[k], b[k], v[k], add);
  resetsol(p); return 0;
}
EXP int XPRSchgqobj(void *prob, int a, int b, double v) {
  P(prob) CHK(a >= 0 && b >= 0 && a < ncols(p) && b < ncols(p), "XPRSchgqobj: column index (%d,%d) out of range", a, b);
  qset(p, -1, a, b, v, 0); resetsol(p); return 0;
}
EXP int XPRSchgmqobj_witharraysizes(void *prob, int n, const int *a, int64_t as, const int *b, int64_t bs, const double *v, int64_t vs) {
  P(prob) return qadd(p, "XPRSchgmqobj", -1, n, a, as, b, bs, v, vs, 0);
}
EXP int XPRSchgmqobj64_witharraysizes(void *prob, int64_t n, const int *a, int64_t as, const int *b, int64_t bs, const double *v, int64_t vs) {
  P(prob) return qadd(p, "XPRSchgmqobj64", -1, n, a, as, b, bs, v, vs, 0);
}
EXP int XPRSgetqobj(void *prob, int a, int b, double *v) {
  P(prob) CHK(a >= 0 && b >= 0 && a < ncols(p) && b < ncols(p), "XPRSgetqobj: column index (%d,%d) out of range", a, b);
  int k = qfind(p, -1, a, b); *v = k < 0 ? 0 : p->q[k].v; return 0;
}
EXP int XPRSchgqrowcoeff(void *prob, int r, int a, int b, double v) {
  P(prob) CHK(r >= 0 && r < nrows(p), "XPRSchgqrowcoeff: row index %d out of range", r);
  CHK(a >= 0 && b >= 0 && a < ncols(p) && b < ncols(p), "XPRSchgqrowcoeff: column index (%d,%d) out of range", a, b);
  qset(p, r, a, b, v, 0); resetsol(p); return 0;
}
EXP int XPRSgetqrowcoeff(void *prob, int r, int a, int b, double *v) {
  P(prob) CHK(r >= 0 && r < nrows(p), "XPRSgetqrowcoeff: row index %d out of range", r);
  CHK(a >= 0 && b >= 0 && a < ncols(p) && b < ncols(p), "XPRSgetqrowcoeff: column index (%d,%d) out of range", a, b);
  int k = qfind(p, r, a, b); *v = k < 0 ? 0 : p->q[k].v; return 0;
}
EXP int XPRSaddqmatrix_witharraysizes(void *prob, int r, int n, const int *a, int64_t as, const int *b, int64_t bs, const double *v, int64_t vs) {
  P(prob) CHK(r >= 0 && r < nrows(p), "XPRSaddqmatrix: row index %d out of range", r);
  return qadd(p, "XPRSaddqmatrix", r, n, a, as, b, bs, v, vs, 1);
}
EXP int XPRSdelqmatrix(void *prob, int r) {
  P(prob) CHK(r >= -1 && r < nrows(p), "XPRSdelqmatrix: row index %d out of range", r);
  qdel(p, r); resetsol(p); return 0;
}
/* column-wise lower triangle of the symmetric matrix of row r (-1 = objective), columns first..last: each off-diagonal pair once */
static int qmat(xprob *p, const char *fn, int r, int *s, int64_t *s64, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs,
                int64_t max, int64_t *nz, int first, int last) {
  CHK(first >= 0 && last < ncols(p) && first <= last + 1, "%s: column range %d..%d out of range", fn, first, last);
  int64_t k = 0;
  if ((s || s64) && ss < last - first + 2) return seterr(p, RC_ERR, "%s: start array too short", fn);
  for (int j = first; j <= last + 1; j++) {
    if (s) s[j - first] = (int)k; if (s64) s64[j - first] = k;
    if (j > last) break;
    for (int i = j; i < ncols(p); i++) {
      int q = qfind(p, r, i, j); if (q < 0) continue;
      if (ci && k < max) { CHK(k < cis && k < vs, "%s: arrays shorter than maxcoefs", fn); ci[k] = i; v[k] = p->q[q].v; }
      k++;
    }
  }
  *nz = k; return 0;
}
EXP int XPRSgetmqobj_witharraysizes(void *prob, int *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, int max, int *n, int first, int last) {
  P(prob) int64_t nz; int rc = qmat(p, "XPRSgetmqobj", -1, s, NULL, ss, ci, cis, v, vs, max, &nz, first, last); *n = (int)nz; return rc;
}
EXP int XPRSgetmqobj64_witharraysizes(void *prob, int64_t *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, int64_t max, int64_t *n, int first, int last) {
  P(prob) return qmat(p, "XPRSgetmqobj64", -1, NULL, s, ss, ci, cis, v, vs, max, n, first, last);
}
EXP int XPRSgetqrowqmatrix_witharraysizes(void *prob, int r, int *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, int max, int *n, int first, int last) {
  P(prob) CHK(r >= 0 && r < nrows(p), "XPRSgetqrowqmatrix: row index %d out of range", r);
  int64_t nz; int rc = qmat(p, "XPRSgetqrowqmatrix", r, s, NULL, ss, ci, cis, v, vs, max, &nz, first, last); *n = (int)nz; return rc;
}
EXP int XPRSgetqrowqmatrixtriplets_witharraysizes(void *prob, int r, int *n, int *a, int64_t as, int *b, int64_t bs, double *v, int64_t vs) {
  P(prob) CHK(r >= 0 && r < nrows(p), "XPRSgetqrowqmatrixtriplets: row index %d out of range", r);
  qsort(p->q, p->nq, sizeof(qt), qcmp);
  int k = 0;
  for (int q = 0; q < p->nq; q++) {
    if (p->q[q].r != r) continue;
    if (a || b || v) { CHK((!a || k < as) && (!b || k < bs) && (!v || k < vs), "XPRSgetqrowqmatrixtriplets: arrays too short");
      if (a) a[k] = p->q[q].c1; if (b) b[k] = p->q[q].c2; if (v) v[k] = p->q[q].v; }
    k++;
  }
  *n = k; return 0;
}
EXP int XPRSgetqrows_witharraysizes(void *prob, int *n, int *ri, int64_t ris) {
  P(prob) int k = 0;
  for (int r = 0; r < nrows(p); r++) {
    int has = 0; for (int q = 0; q < p->nq && !has; q++) has = p->q[q].r == r;
    if (!has) continue;
    if (ri) { CHK(k < ris, "XPRSgetqrows: rowind array too short"); ri[k] = r; }
    k++;
  }
  *n = k; return 0;
}

/* ---- whole-model loading ---- */
typedef struct {
  const char *fn, *name; int nc, nr;
  const char *rt; int64_t rts; const double *rhs; int64_t rhss, rngs, objs, ss, cls, ris, rcs, lbs, ubs; const double *rng, *obj;
  const int *s; const int64_t *s64; const int *cl, *ri; const double *rc, *lb, *ub;
  int64_t nq; const int *q1, *q2; const double *qv; int64_t q1s, q2s, qvs;
  int nqr; const int *qri, *nrq; const int64_t *nrq64; int64_t qris, nrqs; const int *rq1, *rq2; const double *rqv; int64_t rq1s, rq2s, rqvs;
  int ne, ns; const char *ct; int64_t cts; const int *ei; int64_t eis; const double *lim; int64_t lims;
  const char *sty; const int *sst, *sci; const int64_t *sst64; const double *sref; int64_t stys, ssts, scis, srefs;  /* sets (mipent.c) */
} mdl;
static int load(xprob *p, mdl *m) {
  const char *fn = m->fn;
  CHK(m->nc >= 0 && m->nr >= 0, "%s: negative dimension", fn);
  if (m->nr) { NEED(m->rt, m->rts, m->nr, fn); NEED(m->rhs, m->rhss, m->nr, fn); if (m->rng) NEED(m->rng, m->rngs, m->nr, fn); }
  if (m->obj) NEED(m->obj, m->objs, m->nc, fn); if (m->lb) NEED(m->lb, m->lbs, m->nc, fn); if (m->ub) NEED(m->ub, m->ubs, m->nc, fn);
  for (int i = 0; i < m->nr; i++) CHK(oktype(m->rt[i]), "%s: row type '%c' of row %d not available", fn, m->rt[i], i);
  int64_t nz = 0;
  if (m->nc) {
    CHK(m->s || m->s64, "%s: start array missing", fn);
    NEED(m->s ? (void *)m->s : (void *)m->s64, m->ss, m->cl ? m->nc : m->nc + 1, fn);
    if (m->cl) NEED(m->cl, m->cls, m->nc, fn);
    for (int j = 0; j < m->nc; j++) {
      int64_t b = vbeg(m->s, m->s64, j), e = m->cl ? b + m->cl[j] : vbeg(m->s, m->s64, j + 1);
      CHK(b >= 0 && e >= b, "%s: start/collen of column %d out of range", fn, j);
      if (e > nz) nz = e;
    }
    if (nz) { NEED(m->ri, m->ris, nz, fn); NEED(m->rc, m->rcs, nz, fn); }
    if (chkidx(p, fn, "row", m->ri, nz, m->nr, 0)) return RC_ERR;
  }
  if (m->nq) { NEED(m->q1, m->q1s, m->nq, fn); NEED(m->q2, m->q2s, m->nq, fn); NEED(m->qv, m->qvs, m->nq, fn);
    if (chkidx(p, fn, "column", m->q1, m->nq, m->nc, 0) || chkidx(p, fn, "column", m->q2, m->nq, m->nc, 0)) return RC_ERR; }
  int64_t nrqt = 0;
  if (m->nqr > 0) {
    NEED(m->qri, m->qris, m->nqr, fn); NEED(m->nrq ? (void *)m->nrq : (void *)m->nrq64, m->nrqs, m->nqr, fn);
    if (chkidx(p, fn, "row", m->qri, m->nqr, m->nr, 0)) return RC_ERR;
    for (int k = 0; k < m->nqr; k++) nrqt += m->nrq ? m->nrq[k] : m->nrq64[k];
    NEED(m->rq1, m->rq1s, nrqt, fn); NEED(m->rq2, m->rq2s, nrqt, fn); NEED(m->rqv, m->rqvs, nrqt, fn);
    if (chkidx(p, fn, "column", m->rq1, nrqt, m->nc, 0) || chkidx(p, fn, "column", m->rq2, nrqt, m->nc, 0)) return RC_ERR;
  }
#define LOADSETS(check) ment_loadsets(p, fn, m->ns, m->sty, m->stys, m->sst, m->sst64, m->ssts, m->sci, m->scis, m->sref, m->srefs, m->nc, check)
  if (m->ns > 0 && LOADSETS(1)) return RC_ERR;
  if (m->ne > 0) {
    NEED(m->ct, m->cts, m->ne, fn); NEED(m->ei, m->eis, m->ne, fn);
    if (chkidx(p, fn, "column", m->ei, m->ne, m->nc, 0)) return RC_ERR;
    for (int k = 0; k < m->ne; k++) CHK(m->ct[k] && strchr("IBSRP", m->ct[k]), "%s: column type '%c' is not available in the xprs stand-in", fn, m->ct[k]);
    if (m->lim) NEED(m->lim, m->lims, m->ne, fn);
  }
  glp_erase_prob(p->lp); lp_bfd(p->lp); p->nq = 0; ment_clear(p); nlp_reset(p); resetsol(p); mobj_free(p); setname(p, m->name);
  if (m->nr) glp_add_rows(p->lp, m->nr);
  if (m->nc) glp_add_cols(p->lp, m->nc);
  for (int i = 0; i < m->nr; i++) setrow(p, i, m->rt[i], m->rhs[i], m->rng ? m->rng[i] : 0);
  for (int j = 0; j < m->nc; j++) {
    setcol(p, j, m->lb ? m->lb[j] : 0, m->ub ? m->ub[j] : INF);
    glp_set_obj_coef(p->lp, j + 1, m->obj ? m->obj[j] : 0);
    int64_t b = vbeg(m->s, m->s64, j), e = m->cl ? b + m->cl[j] : vbeg(m->s, m->s64, j + 1);
    setvec(p, 0, j, b, e, m->ri, m->rc);
  }
  for (int64_t k = 0; k < m->nq; k++) qset(p, -1, m->q1[k], m->q2[k], m->qv[k], 1);
  for (int k = 0, q = 0; k < m->nqr; k++)
    for (int64_t t = 0, n = m->nrq ? m->nrq[k] : m->nrq64[k]; t < n; t++, q++) qset(p, m->qri[k], m->rq1[q], m->rq2[q], m->rqv[q], 1);
  for (int k = 0; k < m->ne; k++) {
    int j = m->ei[k] + 1;
    if (m->ct[k] == 'B') glp_set_col_kind(p->lp, j, GLP_BV); else glp_set_col_kind(p->lp, j, GLP_IV);
    ment_settype(p, j - 1, m->ct[k], m->lim ? m->lim[k] : 0);
  }
  return m->ns > 0 ? LOADSETS(0) : 0;
}
#define LPARGS const char *name, int nc, int nr, const char *rt, int64_t rts, const double *rhs, int64_t rhss, const double *rng, int64_t rngs, \
  const double *obj, int64_t objs
#define LPREST const int *cl, int64_t cls, const int *ri, int64_t ris, const double *rc, int64_t rcs, const double *lb, int64_t lbs, const double *ub, int64_t ubs
#define LPINIT(f) mdl m = {f, name, nc, nr, rt, rts, rhs, rhss, rngs, objs, ss, cls, ris, rcs, lbs, ubs, rng, obj, NULL, NULL, cl, ri, rc, lb, ub};
#define QARGS(T) T nq, const int *q1, int64_t q1s, const int *q2, int64_t q2s, const double *qv, int64_t qvs
#define QSET m.nq = nq; m.q1 = q1; m.q2 = q2; m.qv = qv; m.q1s = q1s; m.q2s = q2s; m.qvs = qvs;
#define EARGS(T) int ne, int ns, const char *ct, int64_t cts, const int *ei, int64_t eis, const double *lim, int64_t lims, const char *st, int64_t sts, \
  const T *ss_, int64_t sss, const int *si, int64_t sis, const double *ref, int64_t refs
#define ESET m.ne = ne; m.ns = ns; m.ct = ct; m.cts = cts; m.ei = ei; m.eis = eis; m.lim = lim; m.lims = lims; \
  m.sty = st; m.stys = sts; m.sst = _Generic((ss_), const int *: (const int *)(ss_), default: NULL); \
  m.sst64 = _Generic((ss_), const int64_t *: (const int64_t *)(ss_), default: NULL); m.ssts = sss; m.sci = si; m.scis = sis; m.sref = ref; m.srefs = refs;
#define RQARGS(T) int nqr, const int *qri, int64_t qris, const T *nrq, int64_t nrqs, const int *rq1, int64_t rq1s, const int *rq2, int64_t rq2s, const double *rqv, int64_t rqvs
#define RQSET(f) m.nqr = nqr; m.qri = qri; m.qris = qris; m.f = nrq; m.nrqs = nrqs; m.rq1 = rq1; m.rq1s = rq1s; m.rq2 = rq2; m.rq2s = rq2s; m.rqv = rqv; m.rqvs = rqvs;
EXP int XPRSloadlp_witharraysizes(void *prob, LPARGS, const int *s, int64_t ss, LPREST) { P(prob) LPINIT("XPRSloadlp") m.s = s; return load(p, &m); }
EXP int XPRSloadlp64_witharraysizes(void *prob, LPARGS, const int64_t *s, int64_t ss, LPREST) { P(prob) LPINIT("XPRSloadlp64") m.s64 = s; return load(p, &m); }
EXP int XPRSloadmip_witharraysizes(void *prob, LPARGS, const int *s, int64_t ss, LPREST, EARGS(int)) { P(prob) LPINIT("XPRSloadmip") m.s = s; ESET return load(p, &m); }
EXP int XPRSloadmip64_witharraysizes(void *prob, LPARGS, const int64_t *s, int64_t ss, LPREST, EARGS(int64_t)) { P(prob) LPINIT("XPRSloadmip64") m.s64 = s; ESET return load(p, &m); }
EXP int XPRSloadqp_witharraysizes(void *prob, LPARGS, const int *s, int64_t ss, LPREST, QARGS(int)) { P(prob) LPINIT("XPRSloadqp") m.s = s; QSET return load(p, &m); }
EXP int XPRSloadqp64_witharraysizes(void *prob, LPARGS, const int64_t *s, int64_t ss, LPREST, QARGS(int64_t)) { P(prob) LPINIT("XPRSloadqp64") m.s64 = s; QSET return load(p, &m); }
EXP int XPRSloadmiqp_witharraysizes(void *prob, LPARGS, const int *s, int64_t ss, LPREST, QARGS(int), EARGS(int)) { P(prob) LPINIT("XPRSloadmiqp") m.s = s; QSET ESET return load(p, &m); }
EXP int XPRSloadmiqp64_witharraysizes(void *prob, LPARGS, const int64_t *s, int64_t ss, LPREST, QARGS(int64_t), EARGS(int64_t)) { P(prob) LPINIT("XPRSloadmiqp64") m.s64 = s; QSET ESET return load(p, &m); }
EXP int XPRSloadmiqcqp_witharraysizes(void *prob, LPARGS, const int *s, int64_t ss, LPREST, QARGS(int), RQARGS(int), EARGS(int)) {
  P(prob) LPINIT("XPRSloadmiqcqp") m.s = s; QSET RQSET(nrq) ESET return load(p, &m);
}
EXP int XPRSloadmiqcqp64_witharraysizes(void *prob, LPARGS, const int64_t *s, int64_t ss, LPREST, QARGS(int64_t), RQARGS(int64_t), EARGS(int64_t)) {
  P(prob) LPINIT("XPRSloadmiqcqp64") m.s64 = s; QSET RQSET(nrq64) ESET return load(p, &m);
}

/* ---- deleting ---- */
static int icmp(const void *a, const void *b) { return (*(int *)a > *(int *)b) - (*(int *)a < *(int *)b); }
static int *uniq1(const int *ind, int n, int *m) {  /* sorted unique, 1-based, glpk layout */
  int *v = malloc((n + 1) * sizeof(int)); memcpy(v + 1, ind, n * sizeof(int)); qsort(v + 1, n, sizeof(int), icmp);
  int k = 0; for (int i = 1; i <= n; i++) if (k == 0 || v[k] != v[i]) v[++k] = v[i];
  for (int i = 1; i <= k; i++) v[i]++;
  *m = k; return v;
}
static int newidx(const int *del, int nd, int i) {  /* 0-based new index or -1 */
  int k = 0; for (int t = 1; t <= nd; t++) { if (del[t] - 1 == i) return -1; if (del[t] - 1 < i) k++; }
  return i - k;
}
EXP int XPRSdelrows_witharraysizes(void *prob, int n, const int *ri, int64_t ris) {
  P(prob) if (n <= 0) return 0;
  NEED(ri, ris, n, "XPRSdelrows"); if (chkidx(p, "XPRSdelrows", "row", ri, n, nrows(p), 0)) return RC_ERR;
  int m, *v = uniq1(ri, n, &m);
  for (int k = 0; k < p->nq;) { if (p->q[k].r >= 0 && (p->q[k].r = newidx(v, m, p->q[k].r)) < 0) p->q[k] = p->q[--p->nq]; else k++; }
  nlp_del(p, 1, v, m); glp_del_rows(p->lp, m, v); ment_del(p, 1, v, m); free(v); resetsol(p); return 0;
}
EXP int XPRSdelcols_witharraysizes(void *prob, int n, const int *ci, int64_t cis) {
  P(prob) if (n <= 0) return 0;
  NEED(ci, cis, n, "XPRSdelcols"); if (chkidx(p, "XPRSdelcols", "column", ci, n, ncols(p), 0)) return RC_ERR;
  int m, *v = uniq1(ci, n, &m);
  for (int k = 0; k < p->nq;) {
    p->q[k].c1 = newidx(v, m, p->q[k].c1); p->q[k].c2 = newidx(v, m, p->q[k].c2);
    if (p->q[k].c1 < 0 || p->q[k].c2 < 0) p->q[k] = p->q[--p->nq]; else k++;
  }
  mobj_delcols(p, v, m); nlp_del(p, 0, v, m); glp_del_cols(p->lp, m, v); ment_del(p, 0, v, m); free(v); resetsol(p); return 0;
}

/* ---- changing ---- */
static void chgcoef(xprob *p, int r, int c, double v) {
  int n = ncols(p), *ind = malloc((n + 2) * sizeof(int)); double *val = malloc((n + 2) * sizeof(double));
  int len = glp_get_mat_row(p->lp, r + 1, ind, val), k;
  for (k = 1; k <= len && ind[k] != c + 1; k++);
  if (k > len) { if (v != 0) { len++; ind[len] = c + 1; val[len] = v; } }
  else if (v != 0) val[k] = v; else { ind[k] = ind[len]; val[k] = val[len]; len--; }
  glp_set_mat_row(p->lp, r + 1, len, ind, val); free(ind); free(val);
}
EXP int XPRSchgcoef(void *prob, int r, int c, double v) {
  P(prob) CHK(r >= 0 && r < nrows(p), "XPRSchgcoef: row index %d out of range", r);
  CHK(c >= 0 && c < ncols(p), "XPRSchgcoef: column index %d out of range", c);
  chgcoef(p, r, c, v); resetsol(p); return 0;
}
static int chgm(xprob *p, const char *fn, int64_t n, const int *ri, int64_t ris, const int *ci, int64_t cis, const double *v, int64_t vs) {
  CHK(n >= 0, "%s: negative count", fn); NEED(ri, ris, n, fn); NEED(ci, cis, n, fn); NEED(v, vs, n, fn);
  if (chkidx(p, fn, "row", ri, n, nrows(p), 0) || chkidx(p, fn, "column", ci, n, ncols(p), 0)) return RC_ERR;
  for (int64_t k = 0; k < n; k++) chgcoef(p, ri[k], ci[k], v[k]);
  resetsol(p); return 0;
}
EXP int XPRSchgmcoef_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return chgm(p, "XPRSchgmcoef", n, ri, ris, ci, cis, v, vs);
}
EXP int XPRSchgmcoef64_witharraysizes(void *prob, int64_t n, const int *ri, int64_t ris, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return chgm(p, "XPRSchgmcoef64", n, ri, ris, ci, cis, v, vs);
}
EXP int XPRSchgobj_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) if (n <= 0) return 0;
  NEED(ci, cis, n, "XPRSchgobj"); NEED(v, vs, n, "XPRSchgobj");
  if (chkidx(p, "XPRSchgobj", "column", ci, n, ncols(p), 1)) return RC_ERR;
  for (int k = 0; k < n; k++) glp_set_obj_coef(p->lp, ci[k] + 1, ci[k] < 0 ? -v[k] : v[k]);
  resetsol(p); return 0;
}
EXP int XPRSchgobjsense(void *prob, int s) {
  P(prob) CHK(s == 1 || s == -1, "XPRSchgobjsense: invalid sense %d", s);
  glp_set_obj_dir(p->lp, s == 1 ? GLP_MIN : GLP_MAX); resetsol(p); return 0;
}
EXP int XPRSchgrhs_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const double *v, int64_t vs) {
  P(prob) if (n <= 0) return 0;
  NEED(ri, ris, n, "XPRSchgrhs"); NEED(v, vs, n, "XPRSchgrhs"); if (chkidx(p, "XPRSchgrhs", "row", ri, n, nrows(p), 0)) return RC_ERR;
  for (int k = 0; k < n; k++) setrow(p, ri[k], rowtypech(p, ri[k]), v[k], rowrng(p, ri[k]));
  resetsol(p); return 0;
}
EXP int XPRSchgrhsrange_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const double *v, int64_t vs) {
  P(prob) if (n <= 0) return 0;
  NEED(ri, ris, n, "XPRSchgrhsrange"); NEED(v, vs, n, "XPRSchgrhsrange"); if (chkidx(p, "XPRSchgrhsrange", "row", ri, n, nrows(p), 0)) return RC_ERR;
  for (int k = 0; k < n; k++) {
    int i = ri[k]; char t = rowtypech(p, i); double r = rowrhs(p, i);
    CHK(v[k] >= 0, "XPRSchgrhsrange: negative range %g for row %d", v[k], i);
    if (t == 'G') setrow(p, i, 'R', r + v[k], v[k]); else if (t != 'N') setrow(p, i, 'R', r, v[k]);
  }
  resetsol(p); return 0;
}
EXP int XPRSchgrowtype_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const char *t, int64_t ts) {
  P(prob) if (n <= 0) return 0;
  NEED(ri, ris, n, "XPRSchgrowtype"); NEED(t, ts, n, "XPRSchgrowtype"); if (chkidx(p, "XPRSchgrowtype", "row", ri, n, nrows(p), 0)) return RC_ERR;
  for (int k = 0; k < n; k++) CHK(oktype(t[k]), "XPRSchgrowtype: row type '%c' not available", t[k]);
  for (int k = 0; k < n; k++) { double r = rowrhs(p, ri[k]), g = rowrng(p, ri[k]); setrow(p, ri[k], t[k], r, g >= INF ? 0 : g); }
  resetsol(p); return 0;
}
EXP int XPRSchgbounds_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const char *bt, int64_t bts, const double *v, int64_t vs) {
  P(prob) if (n <= 0) return 0;
  NEED(ci, cis, n, "XPRSchgbounds"); NEED(bt, bts, n, "XPRSchgbounds"); NEED(v, vs, n, "XPRSchgbounds");
  if (chkidx(p, "XPRSchgbounds", "column", ci, n, ncols(p), 0)) return RC_ERR;
  for (int k = 0; k < n; k++) CHK(bt[k] == 'U' || bt[k] == 'L' || bt[k] == 'B', "XPRSchgbounds: bound type '%c' not available", bt[k]);
  for (int k = 0; k < n; k++) {
    int j = ci[k]; double lb = collb(p, j), ub = colub(p, j);
    if (bt[k] != 'U') lb = v[k]; if (bt[k] != 'L') ub = v[k];
    setcol(p, j, lb, ub);
  }
  resetsol(p); return 0;
}
EXP int XPRSchgcoltype_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const char *t, int64_t ts) {
  P(prob) if (n <= 0) return 0;
  NEED(ci, cis, n, "XPRSchgcoltype"); NEED(t, ts, n, "XPRSchgcoltype"); if (chkidx(p, "XPRSchgcoltype", "column", ci, n, ncols(p), 0)) return RC_ERR;
  for (int k = 0; k < n; k++) CHK(t[k] && strchr("CIBSRP", t[k]), "XPRSchgcoltype: column type '%c' is not available in the xprs stand-in", t[k]);
  for (int k = 0; k < n; k++) { ment_settype(p, ci[k], t[k], -1); if (!strchr("SRP", t[k])) glp_set_col_kind(p->lp, ci[k] + 1, t[k] == 'C' ? GLP_CV : t[k] == 'I' ? GLP_IV : GLP_BV); }
  resetsol(p); return 0;
}

/* ---- queries ---- */
#define RANGE(fn, first, last, lim) CHK(first >= 0 && last < (lim) && first <= last + 1, fn ": index range %d..%d out of range [0,%d)", first, last, lim)
#define GETV(name, fn, lim, expr) \
  EXP int name(void *prob, double *out, int64_t sz, int first, int last) { \
    P(prob) RANGE(fn, first, last, lim); NEED(out, sz, last - first + 1, fn); \
    for (int i = first; i <= last; i++) out[i - first] = (expr); return 0; }
GETV(XPRSgetlb_witharraysizes, "XPRSgetlb", ncols(p), collb(p, i))
GETV(XPRSgetub_witharraysizes, "XPRSgetub", ncols(p), colub(p, i))
GETV(XPRSgetrhs_witharraysizes, "XPRSgetrhs", nrows(p), rowrhs(p, i))
GETV(XPRSgetrhsrange_witharraysizes, "XPRSgetrhsrange", nrows(p), rowrng(p, i))
GETV(XPRSgetobj_witharraysizes, "XPRSgetobj", ncols(p), glp_get_obj_coef(p->lp, i + 1))
EXP int XPRSgetrowtype_witharraysizes(void *prob, char *out, int64_t sz, int first, int last) {
  P(prob) RANGE("XPRSgetrowtype", first, last, nrows(p)); NEED(out, sz, last - first + 1, "XPRSgetrowtype");
  for (int i = first; i <= last; i++) out[i - first] = rowtypech(p, i); return 0;
}
static char coltypech(xprob *p, int j) { int k = glp_get_col_kind(p->lp, j + 1); return ment_coltype(p, j) ? ment_coltype(p, j) : k == GLP_CV ? 'C' : k == GLP_BV ? 'B' : 'I'; }
EXP int XPRSgetcoltype_witharraysizes(void *prob, char *out, int64_t sz, int first, int last) {
  P(prob) RANGE("XPRSgetcoltype", first, last, ncols(p)); NEED(out, sz, last - first + 1, "XPRSgetcoltype");
  for (int j = first; j <= last; j++) out[j - first] = coltypech(p, j); return 0;
}
EXP int XPRSgetcoef(void *prob, int r, int c, double *v) {
  P(prob) CHK(r >= 0 && r < nrows(p), "XPRSgetcoef: row index %d out of range", r);
  CHK(c >= 0 && c < ncols(p), "XPRSgetcoef: column index %d out of range", c);
  int n = ncols(p), *ind = malloc((n + 2) * sizeof(int)); double *val = malloc((n + 2) * sizeof(double));
  int len = glp_get_mat_row(p->lp, r + 1, ind, val); *v = 0;
  for (int k = 1; k <= len; k++) if (ind[k] == c + 1) *v = val[k];
  free(ind); free(val); return 0;
}
typedef struct { int i; double v; } iv;
static int ivcmp(const void *a, const void *b) { return (((iv *)a)->i > ((iv *)b)->i) - (((iv *)a)->i < ((iv *)b)->i); }
static int getvecs(xprob *p, const char *fn, int isrow, int *s, int64_t *s64, int64_t ss, int *ind, int64_t inds, double *val, int64_t vals,
                   int64_t max, int64_t *nz, int first, int last) {
  int lim = isrow ? nrows(p) : ncols(p), w = isrow ? ncols(p) : nrows(p);
  CHK(first >= 0 && last < lim && first <= last + 1, "%s: index range %d..%d out of range [0,%d)", fn, first, last, lim);
  if ((s || s64) && ss < last - first + 2) return seterr(p, RC_ERR, "%s: start array shorter than %d", fn, last - first + 2);
  int *ti = malloc((w + 2) * sizeof(int)); double *tv = malloc((w + 2) * sizeof(double)); iv *t = malloc((w + 2) * sizeof(iv));
  int64_t k = 0; int rc = 0;
  for (int i = first; i <= last + 1; i++) {
    if (s) s[i - first] = (int)k; if (s64) s64[i - first] = k;
    if (i > last) break;
    int len = isrow ? glp_get_mat_row(p->lp, i + 1, ti, tv) : glp_get_mat_col(p->lp, i + 1, ti, tv);
    for (int q = 0; q < len; q++) t[q] = (iv){ti[q + 1] - 1, tv[q + 1]};
    qsort(t, len, sizeof(iv), ivcmp);
    for (int q = 0; q < len; q++, k++)
      if ((ind || val) && k < max) {
        if ((ind && k >= inds) || (val && k >= vals)) { rc = seterr(p, RC_ERR, "%s: arrays shorter than maxcoefs", fn); goto out; }
        if (ind) ind[k] = t[q].i; if (val) val[k] = t[q].v;
      }
  }
  *nz = k;
out:
  free(ti); free(tv); free(t); return rc;
}
EXP int XPRSgetrows_witharraysizes(void *prob, int *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, int max, int *n, int first, int last) {
  P(prob) int64_t nz = 0; int rc = getvecs(p, "XPRSgetrows", 1, s, NULL, ss, ci, cis, v, vs, max, &nz, first, last); *n = (int)nz; return rc;
}
EXP int XPRSgetrows64_witharraysizes(void *prob, int64_t *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, int64_t max, int64_t *n, int first, int last) {
  P(prob) return getvecs(p, "XPRSgetrows64", 1, NULL, s, ss, ci, cis, v, vs, max, n, first, last);
}
EXP int XPRSgetcols_witharraysizes(void *prob, int *s, int64_t ss, int *ri, int64_t ris, double *v, int64_t vs, int max, int *n, int first, int last) {
  P(prob) int64_t nz = 0; int rc = getvecs(p, "XPRSgetcols", 0, s, NULL, ss, ri, ris, v, vs, max, &nz, first, last); *n = (int)nz; return rc;
}
EXP int XPRSgetcols64_witharraysizes(void *prob, int64_t *s, int64_t ss, int *ri, int64_t ris, double *v, int64_t vs, int64_t max, int64_t *n, int first, int last) {
  P(prob) return getvecs(p, "XPRSgetcols64", 0, NULL, s, ss, ri, ris, v, vs, max, n, first, last);
}
/* ---- formulas: XPRSnlpaddformulas adds the LINEAR ones to their rows; the others are stored by nlp.c ----
 * parsed postfix tokens: 0 end, 1 constant, 10 column, 11 user function, 12 internal function (36 SUM),
 * 22 start of function arguments, 24 delimiter (1 comma), 31 operator (1 -x, 2 ^, 3 *, 4 /, 5 +, 6 -) */
typedef struct { int64_t b, n; double c; int mark; } lform;  /* c + terms t[b..b+n); mark: argument start */
static int lconst(iv *t, lform *f) { for (int64_t k = f->b; k < f->b + f->n; k++) if (t[k].v != 0) return 0; return 1; }
static void lscale(iv *t, lform *f, double s) { for (int64_t k = f->b; k < f->b + f->n; k++) t[k].v *= s; f->c *= s; }
#define NL(cond) do { if (!(cond)) return RC_NA; } while (0)
/* evaluate tokens [b,e) into st[0] = constant + terms t[0..st[0].n); the terms of the stack entries stay contiguous in t */
static int linform(xprob *p, int f, const int *ty, const double *va, int64_t b, int64_t e, lform *st, iv *t) {
  int64_t sp = 0, nt = 0;
  for (int64_t q = b; q < e && ty[q] != 0; q++) {
    double v = va[q]; lform *x = sp > 1 ? &st[sp - 2] : NULL, *y = sp ? &st[sp - 1] : NULL;
    switch (ty[q]) {
      case 1: st[sp++] = (lform){nt, 0, v, 0}; break;
      case 10: CHK(v >= 0 && v < ncols(p) && v == (int)v, "XPRSnlpaddformulas: formula %d: column index %g out of range [0,%d)", f, v, ncols(p));
        t[nt] = (iv){(int)v, 1}; st[sp++] = (lform){nt++, 1, 0, 0}; break;
      case 22: st[sp++] = (lform){nt, 0, 0, 1}; break;
      case 24: CHK(v == 1, "XPRSnlpaddformulas: formula %d: delimiter %g not available in the xprs stand-in", f, v); break;
      case 11: NL(0);
      case 12: { NL(v == 36); int64_t k = sp;  /* SUM: merge the arguments back to the start marker */
        while (k > 0 && !st[k - 1].mark) k--;
        CHK(k > 0, "XPRSnlpaddformulas: formula %d: malformed (SUM without argument start)", f);
        st[k - 1].mark = 0; for (int64_t j = k; j < sp; j++) { st[k - 1].n += st[j].n; st[k - 1].c += st[j].c; }
        sp = k; break; }
      case 31: {
        int o = v >= 1 && v <= 6 && v == (int)v ? (int)v : 0;
        CHK(o && y && !y->mark && (o == 1 || (x && !x->mark)), "XPRSnlpaddformulas: formula %d: malformed (operator %g at token %lld)", f, v, (long long)(q - b));
        if (o == 1 || o == 6) lscale(t, y, -1);
        if (o == 1) break;
        if (o == 5 || o == 6) { x->n += y->n; x->c += y->c; }
        else if (o == 3 && lconst(t, y)) lscale(t, x, y->c);
        else if (o == 3) { NL(lconst(t, x)); double c = x->c; memmove(t + x->b, t + y->b, y->n * sizeof(iv)); x->n = y->n; x->c = y->c; lscale(t, x, c); }
        else if (o == 4) { NL(lconst(t, y)); CHK(y->c != 0, "XPRSnlpaddformulas: formula %d: division by zero", f); lscale(t, x, 1 / y->c); }
        else { NL(lconst(t, y)); if (lconst(t, x)) { x->c = pow(x->c, y->c); x->n = 0; } else if (y->c == 0) { x->c = 1; x->n = 0; } else NL(y->c == 1); }
        sp--; nt = x->b + x->n; break; }
      default: return seterr(p, RC_ERR, "XPRSnlpaddformulas: formula %d: token type %d not available in a parsed formula", f, ty[q]);
    }
  }
  CHK(sp == 1 && !st[0].mark, "XPRSnlpaddformulas: formula %d: malformed (%lld values left)", f, (long long)sp);
  return 0;
}
EXP int XPRSnlpaddformulas_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const int *fs, int64_t fss, int parsed,
                                          const int *ty, int64_t tys, const double *va, int64_t vas) {
  P(prob) CHK(n >= 0, "XPRSnlpaddformulas: negative count");
  if (!n) return 0;
  if (parsed != 1) return nlp_addforms(p, "XPRSnlpaddformulas", 0, n, ri, ris, fs, fss, parsed, ty, tys, va, vas);
  NEED(ri, ris, n, "XPRSnlpaddformulas"); NEED(fs, fss, n + 1, "XPRSnlpaddformulas");
  if (chkidx(p, "XPRSnlpaddformulas", "row", ri, n, nrows(p), 0)) return RC_ERR;
  int64_t len = 0;
  for (int i = 0; i < n; i++) {
    CHK(fs[i] >= 0 && fs[i] <= fs[i + 1], "XPRSnlpaddformulas: formulastart[%d] = %d out of range", i, fs[i]);
    if (fs[i + 1] - fs[i] > len) len = fs[i + 1] - fs[i];
  }
  NEED(ty, tys, fs[n], "XPRSnlpaddformulas"); NEED(va, vas, fs[n], "XPRSnlpaddformulas");
  int nc = ncols(p), rc = 0, *pos = calloc(nc + 2, sizeof(int)), *ind = malloc((nc + 2) * sizeof(int));
  double *val = malloc((nc + 2) * sizeof(double)); lform *st = malloc((len + 1) * sizeof *st); iv *t = malloc((len + 1) * sizeof *t);
  for (int pass = 0; pass < 2 && !rc; pass++)  /* pass 0 checks every formula, pass 1 applies them */
    for (int i = 0; i < n && !rc; i++) {
      int nl = (rc = linform(p, i, ty, va, fs[i], fs[i + 1], st, t)) == RC_NA;
      if (nl) rc = nlp_store(p, ri[i], ty + fs[i], va + fs[i], fs[i + 1] - fs[i], !pass);
      if (rc || !pass || nl) continue;
      int r = ri[i] + 1, m = glp_get_mat_row(p->lp, r, ind, val), k = 0, rt = glp_get_row_type(p->lp, r);
      for (int j = 1; j <= m; j++) pos[ind[j]] = j;
      for (int64_t j = 0; j < st->n; j++) {
        int c = t[j].i + 1;
        if (pos[c]) val[pos[c]] += t[j].v; else if (t[j].v != 0) { pos[c] = ++m; ind[m] = c; val[m] = t[j].v; }
      }
      for (int j = 1; j <= m; j++) { pos[ind[j]] = 0; if (val[j] != 0) { k++; ind[k] = ind[j]; val[k] = val[j]; } }
      glp_set_mat_row(p->lp, r, k, ind, val);  /* the constant moves to the right-hand side */
      if (rt != GLP_FR) glp_set_row_bnds(p->lp, r, rt, glp_get_row_lb(p->lp, r) - st->c, glp_get_row_ub(p->lp, r) - st->c);
    }
  free(pos); free(ind); free(val); free(st); free(t);
  if (!rc) resetsol(p);
  return rc;
}

/* ---- names: type 1 rows, 2 columns ---- */
static const char *getname(xprob *p, int type, int i, char *b) {
  if (type >= 3) return ment_name(p, type, i, b);
  const char *s = type == 1 ? glp_get_row_name(p->lp, i + 1) : glp_get_col_name(p->lp, i + 1);
  if (!s) { sprintf(b, "%c%d", type == 1 ? 'R' : 'C', i + 1); s = b; }
  return s;
}
#define NAMETYPE(fn) CHK(type >= 1 && type <= 5, fn ": names of type %d are not available in the xprs stand-in", type); \
  int lim = type == 1 ? nrows(p) : type == 2 ? ncols(p) : ment_count(p, type);
EXP int XPRSaddnames_witharraysizes(void *prob, int type, const char *names, int64_t len, int64_t cnt, int first, int last) {
  P(prob) NAMETYPE("XPRSaddnames") (void)cnt;
  CHK(first >= 0 && last < lim && first <= last + 1, "XPRSaddnames: index range %d..%d out of range [0,%d)", first, last, lim);
  int64_t pos = 0;
  for (int pass = 0; pass < 2; pass++, pos = 0)
    for (int i = first; i <= last; i++) {
      CHK(names && pos < len, "XPRSaddnames: names buffer too short");
      int64_t e = pos; while (e < len && names[e]) e++;
      CHK(e < len, "XPRSaddnames: names buffer not terminated");
      const char *s = names + pos;
      if (!pass) { CHK(e - pos <= 255, "XPRSaddnames: name of index %d longer than 255 characters", i);
        for (const char *c = s; *c; c++) CHK(!iscntrl((unsigned char)*c), "XPRSaddnames: name of index %d contains control characters", i); }
      else if (type >= 3) ment_setname(p, type, i, s); else if (type == 1) glp_set_row_name(p->lp, i + 1, *s ? s : NULL); else glp_set_col_name(p->lp, i + 1, *s ? s : NULL);
      pos = e + 1;
    }
  return 0;
}
EXP int XPRSgetnamelist_witharraysizes(void *prob, int type, char *buf, int64_t len, int64_t cnt, int maxbytes, int *nb, int first, int last) {
  P(prob) NAMETYPE("XPRSgetnamelist") (void)cnt;
  CHK(first >= 0 && last < lim && first <= last + 1, "XPRSgetnamelist: index range %d..%d out of range [0,%d)", first, last, lim);
  char b[32]; int64_t tot = 0, cap = len; if (maxbytes > 0 && maxbytes < cap) cap = maxbytes;
  for (int i = first; i <= last; i++) tot += strlen(getname(p, type, i, b)) + 1;
  if (nb) *nb = (int)tot;
  if (!buf) return 0;
  CHK(cap >= tot, "XPRSgetnamelist: buffer too small (%lld < %lld)", (long long)cap, (long long)tot);
  for (int i = first; i <= last; i++) { const char *s = getname(p, type, i, b); strcpy(buf, s); buf += strlen(s) + 1; }
  return 0;
}
EXP int XPRSgetnamesafe(void *prob, int type, int idx, char *out, int maxbytes, int *nb) {
  P(prob) NAMETYPE("XPRSgetnamesafe")
  CHK(idx >= 0 && idx < lim, "XPRSgetnamesafe: index %d out of range [0,%d)", idx, lim);
  char b[32]; return putstr(getname(p, type, idx, b), out, maxbytes, maxbytes, nb);
}
int maxnamelen(xprob *p) {
  char b[32]; int m = 0;
  for (int t = 1; t <= 2; t++) for (int i = 0, n = t == 1 ? nrows(p) : ncols(p); i < n; i++) { int l = strlen(getname(p, t, i, b)); if (l > m) m = l; }
  return m;
}
