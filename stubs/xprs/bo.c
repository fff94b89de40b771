/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: branch objects (XPRS_bo_*) and the chgbranchobject callback, applied
 * through glp_ios_branch_upon where GLPK can take them. Xpress indices are 0-based. */
#include <math.h>
#include "xprs.h"

typedef struct { int nbd; char *bt; int *bc; double *bv; int nr, nz; char *rt; double *rhs; int *rs, *rc; double *rv; int ncut; void **cut; } bbr;
typedef struct { xobj h; int nb, pref, prio; bbr *b; } xbo;
typedef void (*chgbo_fn)(void *, void *, void *, void **);
extern int XPRS_bo_create(void **o, void *prob, int isorig);
extern int XPRS_bo_destroy(void *o);

size_t bo_size(void) { return sizeof(xbo); }
void bo_free(xobj *o) {
  xbo *b = (xbo *)o;
  for (int k = 0; k < b->nb; k++) {
    bbr *r = &b->b[k];
    free(r->bt); free(r->bc); free(r->bv); free(r->rt); free(r->rhs); free(r->rs); free(r->rc); free(r->rv); free(r->cut);
  }
  free(b->b); b->b = NULL; b->nb = 0;
}
#define BO(o, fn) xbo *b = (xbo *)(o); if (!isobj(b, T_BO)) return seterr(NULL, RC_ERR, fn ": invalid branch object"); \
  xprob *p = b->h.prob; (void)p;
#define BCHK(cond, ...) do { if (!(cond)) return seterr(b, RC_ERR, __VA_ARGS__); } while (0)
#define BNEED(arr, sz, cnt, fn) BCHK((cnt) <= 0 || ((arr) && (sz) >= (int64_t)(cnt)), "%s: array %s is shorter (%lld) than the %lld entries required", fn, #arr, (long long)(sz), (long long)(cnt))
#define BRANCH(fn) BCHK(br >= 0 && br < b->nb, fn ": branch %d out of range [0,%d)", br, b->nb); bbr *r = &b->b[br];
#define GROW(ptr, n, add) ptr = realloc(ptr, ((n) + (add) + 1) * sizeof *(ptr))

EXP int XPRS_bo_addbranches(void *o, int n) {
  BO(o, "XPRS_bo_addbranches") BCHK(n >= 0, "XPRS_bo_addbranches: negative count %d", n);
  GROW(b->b, b->nb, n); memset(b->b + b->nb, 0, n * sizeof(bbr)); b->nb += n; return 0;
}
EXP int XPRS_bo_getbranches(void *o, int *n) { BO(o, "XPRS_bo_getbranches") *n = b->nb; return 0; }
EXP int XPRS_bo_setpriority(void *o, int prio) { BO(o, "XPRS_bo_setpriority") b->prio = prio; return 0; }
EXP int XPRS_bo_setpreferredbranch(void *o, int br) {
  BO(o, "XPRS_bo_setpreferredbranch") BCHK(br >= 0 && br < b->nb, "XPRS_bo_setpreferredbranch: branch %d out of range [0,%d)", br, b->nb);
  b->pref = br + 1; return 0;
}
EXP int XPRS_bo_addbounds_witharraysizes(void *o, int br, int n, const char *bt, int64_t bts, const int *ci, int64_t cis, const double *bv, int64_t bvs) {
  BO(o, "XPRS_bo_addbounds") BRANCH("XPRS_bo_addbounds") BCHK(n >= 0, "XPRS_bo_addbounds: negative count %d", n);
  BNEED(bt, bts, n, "XPRS_bo_addbounds"); BNEED(ci, cis, n, "XPRS_bo_addbounds"); BNEED(bv, bvs, n, "XPRS_bo_addbounds");
  GROW(r->bt, r->nbd, n); GROW(r->bc, r->nbd, n); GROW(r->bv, r->nbd, n);
  memcpy(r->bt + r->nbd, bt, n); memcpy(r->bc + r->nbd, ci, n * sizeof(int)); memcpy(r->bv + r->nbd, bv, n * sizeof(double));
  r->nbd += n; return 0;
}
EXP int XPRS_bo_getbounds_witharraysizes(void *o, int br, int *n, int max, char *bt, int64_t bts, int *ci, int64_t cis, double *bv, int64_t bvs) {
  BO(o, "XPRS_bo_getbounds") BRANCH("XPRS_bo_getbounds") int k = max < r->nbd ? max : r->nbd;
  if (bt) BNEED(bt, bts, k, "XPRS_bo_getbounds"); if (ci) BNEED(ci, cis, k, "XPRS_bo_getbounds"); if (bv) BNEED(bv, bvs, k, "XPRS_bo_getbounds");
  if (k > 0 && bt) memcpy(bt, r->bt, k); if (k > 0 && ci) memcpy(ci, r->bc, k * sizeof(int)); if (k > 0 && bv) memcpy(bv, r->bv, k * sizeof(double));
  *n = r->nbd; return 0;
}
EXP int XPRS_bo_addrows_witharraysizes(void *o, int br, int nr, int nz, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                                       const int *s, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  BO(o, "XPRS_bo_addrows") BRANCH("XPRS_bo_addrows") BCHK(nr >= 0 && nz >= 0, "XPRS_bo_addrows: negative count");
  BNEED(rt, rts, nr, "XPRS_bo_addrows"); BNEED(rhs, rhss, nr, "XPRS_bo_addrows"); BNEED(s, ss, nr, "XPRS_bo_addrows");
  BNEED(ci, cis, nz, "XPRS_bo_addrows"); BNEED(v, vs, nz, "XPRS_bo_addrows");
  for (int i = 0; i < nr; i++) BCHK(s[i] >= 0 && s[i] <= nz && (i == 0 || s[i] >= s[i - 1]), "XPRS_bo_addrows: start[%d] = %d out of range", i, s[i]);
  GROW(r->rt, r->nr, nr); GROW(r->rhs, r->nr, nr); GROW(r->rs, r->nr, nr); GROW(r->rc, r->nz, nz); GROW(r->rv, r->nz, nz);
  for (int i = 0; i < nr; i++) { r->rt[r->nr + i] = rt[i]; r->rhs[r->nr + i] = rhs[i]; r->rs[r->nr + i] = r->nz + s[i]; }
  if (nz) { memcpy(r->rc + r->nz, ci, nz * sizeof(int)); memcpy(r->rv + r->nz, v, nz * sizeof(double)); }
  r->nr += nr; r->nz += nz; return 0;
}
EXP int XPRS_bo_getrows_witharraysizes(void *o, int br, int *nr, int maxr, int *nz, int maxz, char *rt, int64_t rts, double *rhs, int64_t rhss,
                                       int *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs) {
  BO(o, "XPRS_bo_getrows") BRANCH("XPRS_bo_getrows") int kr = maxr < r->nr ? maxr : r->nr, kz = maxz < r->nz ? maxz : r->nz;
  if (rt) BNEED(rt, rts, kr, "XPRS_bo_getrows"); if (rhs) BNEED(rhs, rhss, kr, "XPRS_bo_getrows"); if (s) BNEED(s, ss, kr, "XPRS_bo_getrows");
  if (ci) BNEED(ci, cis, kz, "XPRS_bo_getrows"); if (v) BNEED(v, vs, kz, "XPRS_bo_getrows");
  for (int i = 0; i < kr; i++) { if (rt) rt[i] = r->rt[i]; if (rhs) rhs[i] = r->rhs[i]; if (s) s[i] = r->rs[i]; }
  if (s && ss > kr) s[kr] = kr < r->nr ? r->rs[kr] : r->nz;
  for (int k = 0; k < kz; k++) { if (ci) ci[k] = r->rc[k]; if (v) v[k] = r->rv[k]; }
  *nr = r->nr; *nz = r->nz; return 0;
}
EXP int XPRS_bo_addcuts_witharraysizes(void *o, int br, int n, void **cut, int64_t cuts) {
  BO(o, "XPRS_bo_addcuts") BRANCH("XPRS_bo_addcuts") BCHK(n >= 0, "XPRS_bo_addcuts: negative count %d", n);
  BNEED(cut, cuts, n, "XPRS_bo_addcuts");
  GROW(r->cut, r->ncut, n); memcpy(r->cut + r->ncut, cut, n * sizeof(void *)); r->ncut += n; return 0;
}
/* 0 valid; otherwise 1 and the reason in the object's last error */
static int check(xbo *b) {
  xprob *p = b->h.prob; int nc = ncols(p), nr = nrows(p);
  if (b->nb < 1) { seterr(b, RC_ERR, "XPRS_bo_validate: the branch object has no branches"); return 1; }
  for (int k = 0; k < b->nb; k++) {
    bbr *r = &b->b[k];
    for (int q = 0; q < r->nbd; q++) {
      if (r->bc[q] < 0 || r->bc[q] >= nc) { seterr(b, RC_ERR, "XPRS_bo_validate: branch %d: column %d out of range [0,%d)", k, r->bc[q], nc); return 1; }
      if (r->bt[q] != 'U' && r->bt[q] != 'L' && r->bt[q] != 'B') { seterr(b, RC_ERR, "XPRS_bo_validate: branch %d: bound type '%c' is not U, L or B", k, r->bt[q]); return 1; }
    }
    for (int i = 0; i < r->nr; i++)
      if (r->rt[i] != 'L' && r->rt[i] != 'G' && r->rt[i] != 'E') { seterr(b, RC_ERR, "XPRS_bo_validate: branch %d: row type '%c' is not L, G or E", k, r->rt[i]); return 1; }
    for (int q = 0; q < r->nz; q++)
      if (r->rc[q] < 0 || r->rc[q] >= nc) { seterr(b, RC_ERR, "XPRS_bo_validate: branch %d: row column %d out of range [0,%d)", k, r->rc[q], nc); return 1; }
  }
  (void)nr; return 0;
}
EXP int XPRS_bo_validate(void *o, int *st) { BO(o, "XPRS_bo_validate") *st = check(b); return 0; }
EXP int XPRS_bo_createfromglobal(void **out, void *prob, int col) {
  P(prob) CHK(col >= 0 && col < ncols(p), "XPRS_bo_createfromglobal: column %d out of range [0,%d)", col, ncols(p));
  CHK(glp_get_col_kind(p->lp, col + 1) != GLP_CV, "XPRS_bo_createfromglobal: column %d is not a MIP entity", col);
  double v = p->tree ? glp_get_col_prim(p->lp, col + 1) : glp_get_col_lb(p->lp, col + 1), d = floor(v), u = d + 1;
  void *o; XPRS_bo_create(&o, p, 1); XPRS_bo_addbranches(o, 2);
  XPRS_bo_addbounds_witharraysizes(o, 0, 1, "U", 1, &col, 1, &d, 1); XPRS_bo_addbounds_witharraysizes(o, 1, 1, "L", 1, &col, 1, &u, 1);
  *out = o; return 0;
}

/* a branch object GLPK can take: two branches bounding one fractional column at floor and ceiling of its
 * node LP value. 0 and column (1-based) and sel in *j, *sel; otherwise 1 with the reason set */
static int glpk_form(xbo *b, glp_tree *t, int *j, int *sel, const char *fn) {
  xprob *p = b->h.prob;
  if (check(b)) return 1;
  if (b->nb != 2) { seterr(p, RC_ERR, "%s: branch object refused: GLPK branches in two, this one has %d branches", fn, b->nb); return 1; }
  int up = -1, dn = -1;
  for (int k = 0; k < 2; k++) {
    bbr *r = &b->b[k];
    if (r->nr || r->ncut || r->nbd != 1 || r->bt[0] == 'B') {
      seterr(p, RC_ERR, "%s: branch object refused: GLPK takes only one lower or upper bound per branch (branch %d has %d bounds, %d rows, %d cuts)", fn, k, r->nbd, r->nr, r->ncut); return 1; }
    if (r->bt[0] == 'U') dn = k; else up = k;
  }
  if (dn < 0 || up < 0 || b->b[0].bc[0] != b->b[1].bc[0]) { seterr(p, RC_ERR, "%s: branch object refused: GLPK needs an upper bound and a lower bound on one column", fn); return 1; }
  int c = b->b[0].bc[0] + 1; double v = glp_get_col_prim(p->lp, c);
  if (!glp_ios_can_branch(t, c) || b->b[dn].bv[0] != floor(v) || b->b[up].bv[0] != floor(v) + 1) {
    seterr(p, RC_ERR, "%s: branch object refused: GLPK branches on a fractional column at the floor and ceiling of its value (column %d = %g, bounds %g and %g)",
           fn, c - 1, v, b->b[dn].bv[0], b->b[up].bv[0]); return 1; }
  *j = c; *sel = !b->pref ? GLP_NO_BRNCH : b->pref - 1 == dn ? GLP_DN_BRNCH : GLP_UP_BRNCH; return 0;
}
EXP int XPRS_bo_store(void *o, int *st) {
  BO(o, "XPRS_bo_store")
  BCHK(p && p->tree && p->incb, "XPRS_bo_store: branch objects can be stored only from a callback of a running branch and bound");
  *st = check(b);
  if (*st) { XPRS_bo_destroy(b); return 0; }
  BCHK(p->nbostore < 8, "XPRS_bo_store: at most 8 branch objects can be stored at one node in the xprs stand-in");
  p->bostore[p->nbostore++] = b; return 0;
}
static void dropstored(xprob *p) { for (int k = 0; k < p->nbostore; k++) if (isobj(p->bostore[k], T_BO)) XPRS_bo_destroy(p->bostore[k]); p->nbostore = 0; }

/* GLP_IBRANCH: a stored branch object, else the stand-in's own branching (first fractional column) handed to
 * the chgbranchobject callbacks; the result goes to glp_ios_branch_upon when GLPK can take it */
void bo_branch(xprob *p, glp_tree *t) {
  int j = 0, sel = GLP_NO_BRNCH, done = 0; p->bo_branched = 0;
  for (int k = 0; k < p->nbostore && !done; k++) { xbo *b = p->bostore[k]; if (isobj(b, T_BO) && !glpk_form(b, t, &j, &sel, "XPRS_bo_store")) done = 1; }
  dropstored(p);
  if (!done && p->cb[K_chgbranchobject].n) {
    int c = 0; for (int q = 1; q <= ncols(p) && !c; q++) if (glp_ios_can_branch(t, q)) c = q;
    if (!c) return;
    void *own; XPRS_bo_create(&own, p, 1);
    int col = c - 1; double v = glp_get_col_prim(p->lp, c), d = floor(v), u = d + 1;
    XPRS_bo_addbranches(own, 2); XPRS_bo_addbounds_witharraysizes(own, 0, 1, "U", 1, &col, 1, &d, 1); XPRS_bo_addbounds_witharraysizes(own, 1, 1, "L", 1, &col, 1, &u, 1);
    void *cur = own; cbl *l = &p->cb[K_chgbranchobject]; int n = l->n; cbe *s = malloc((n + 1) * sizeof(cbe)); memcpy(s, l->v, n * sizeof(cbe));
    for (int i = 0; i < n; i++) {
      void *nb = NULL; ((chgbo_fn)s[i].fn)(p, s[i].ctx, cur, &nb);
      if (nb && nb != cur && isobj(nb, T_BO)) { if (cur != own) XPRS_bo_destroy(cur); cur = nb; }
    }
    free(s);
    if (glpk_form(cur, t, &j, &sel, "chgbranchobject")) { j = c; sel = GLP_NO_BRNCH; }
    if (cur != own && isobj(cur, T_BO)) XPRS_bo_destroy(cur);
    if (isobj(own, T_BO)) XPRS_bo_destroy(own);
    done = 1;
  }
  if (done && j) { glp_ios_branch_upon(t, j, sel); p->bo_branched = 1; }
}
