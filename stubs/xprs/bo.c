/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: branch objects (XPRS_bo_*) and the chgbranchobject callback, applied
 * through glp_ios_branch_upon where GLPK can take them; the callbacks of the other search events (nodes,
 * cuts, incumbents, barrier iterations) and the MIP controls GLPK honours. Xpress indices are 0-based. */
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
  double v = p->tree ? glp_get_col_prim(WLP(p), col + 1) : glp_get_col_lb(WLP(p), col + 1), d = floor(v), u = d + 1;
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
  int c = b->b[0].bc[0] + 1; double v = glp_get_col_prim(WLP(p), c);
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
  for (int k = 0, best = 0, bj, bs; k < p->nbostore; k++) { xbo *b = p->bostore[k];  /* the lowest priority value GLPK can take */
    if (isobj(b, T_BO) && (!done || b->prio < best) && !glpk_form(b, t, &bj, &bs, "XPRS_bo_store")) { done = 1; best = b->prio; j = bj; sel = bs; } }
  dropstored(p);
  if (!done && p->cb[K_chgbranchobject].n) {
    int c = 0; for (int q = 1; q <= ncols(p) && !c; q++) if (glp_ios_can_branch(t, q)) c = q;
    if (!c) return;
    void *own; XPRS_bo_create(&own, p, 1);
    int col = c - 1; double v = glp_get_col_prim(WLP(p), c), d = floor(v), u = d + 1;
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

/* ---- branch-and-bound events of GLPK's glp_intopt callback (reasons: 1 rowgen, 2 bingo, 3 heur, 4 cutgen,
 * 5 branch, 6 select, 7 prepro). A node whose LP GLPK solved is reported at GLP_IROWGEN (nodelpsolved); one
 * fathomed before it is reported at the next event: infnode without an incumbent, nodecutoff with one; nodes
 * that leave the active list at a fathoming (cleanup after a better incumbent) are cut off ---- */
typedef void (*void_fn)(void *, void *);
typedef int (*int_fn)(void *, void *);
typedef void (*node_fn)(void *, void *, int);
typedef void (*cutround_fn)(void *, void *, int, int *);
typedef void (*gap_fn)(void *, void *, double *, double *, double *, double *);
typedef void (*tree_fn)(void *, void *, int);
typedef void (*preint_fn)(void *, void *, int, int *, double *);
typedef void (*bariter_fn)(void *, void *, int *);
typedef void (*newnode_fn)(void *, void *, int, int, int);
#define SNAP(k) cbl *l_ = &p->cb[K_##k]; int n_ = l_->n; cbe *s_ = malloc((n_ + 1) * sizeof(cbe)); memcpy(s_, l_->v, n_ * sizeof(cbe));
#define EACH for (int i_ = 0; i_ < n_; i_++)
#define CALL(T, ...) ((T)s_[i_].fn)(p, s_[i_].ctx, ##__VA_ARGS__)
static void fire_void(xprob *p, int k) { cbl *l = &p->cb[k]; int n = l->n; cbe *s = malloc((n + 1) * sizeof(cbe)); memcpy(s, l->v, n * sizeof(cbe)); for (int i = 0; i < n; i++) ((void_fn)s[i].fn)(p, s[i].ctx); free(s); }
static void fire_node(xprob *p, int k, int node) { cbl *l = &p->cb[k]; int n = l->n; cbe *s = malloc((n + 1) * sizeof(cbe)); memcpy(s, l->v, n * sizeof(cbe)); for (int i = 0; i < n; i++) ((node_fn)s[i].fn)(p, s[i].ctx, node); free(s); }
static void gapnotify(xprob *p) { SNAP(gapnotify) EACH CALL(gap_fn, &p->gapt[0], &p->gapt[1], &p->gapt[2], &p->gapt[3]); free(s_); }
/* a new incumbent that was not an LP-integral node (a GLPK heuristic's or a user solution; GLPK's heuristics run only
 * without preintsol callbacks, whose reject they would bypass): every attached pool, preintsol, intsol, gapnotify */
static void newinc(xprob *p, int soltype) {
  int n = ncols(p), rej = 0; double cut = 0, *x = malloc((n + 1) * sizeof(double));
  for (int j = 0; j < n; j++) x[j] = glp_mip_col_val(WLP(p), j + 1);
  p->cbx = x; p->mipsols++; msp_newsol(p, soltype < 0); p->cx_inc = glp_mip_obj_val(WLP(p)); p->cx_hasinc = 1;
  if (soltype >= 0) { SNAP(preintsol) EACH CALL(preint_fn, soltype, &rej, &cut); free(s_); }
  fire_void(p, K_intsol); gapnotify(p); p->cbx = NULL; free(x);
  int64_t mx = ctl_geti(p, 8021); if (mx > 0 && p->mipsols >= mx && !p->interrupt && p->tree) p->interrupt = -6;
}
static void settle(xprob *p, glp_tree *t) {  /* outcome of the node processed before this event */
  int cur = t ? glp_ios_curr_node(t) : 0;
  if (p->cx_node && p->cx_state == 1 && cur != p->cx_node) { if (p->cx_hasinc) fire_node(p, K_nodecutoff, p->cx_node); else fire_void(p, K_infnode); }
  for (int k = 0; k < p->cx_nact; k++) {  /* left the active list without being the node processed */
    int q = p->cx_act[k], still = 0;
    if (q == p->cx_node) continue;
    if (t) for (int a = glp_ios_next_node(t, 0); a && !still; a = glp_ios_next_node(t, a)) still = a == q;
    if (!still) fire_node(p, K_nodecutoff, q);
  }
  if (cur != p->cx_node) { p->cx_state = 0; dropstored(p); }  /* stored branch objects hold for their node only */
  p->cx_node = cur;
}
/* called at the start (end = 0) and the end (end = 1) of each glp_intopt callback */
void cbx_iocb(xprob *p, glp_tree *t, int r, int end) {
  if (!end) {
    if (!p->cx_tree) {  /* first event of the search */
      p->cx_tree = 1; p->cx_node = p->cx_state = p->cx_nact = p->cx_hasinc = 0; p->cx_act = NULL;
      p->gapt[0] = ctl_getd(p, 7065); p->gapt[1] = ctl_getd(p, 7064); p->gapt[2] = ctl_getd(p, 7108); p->gapt[3] = ctl_getd(p, 7109);
      SNAP(treestart) EACH CALL(tree_fn, 1); free(s_);
    }
    settle(p, t);
    for (int a = glp_ios_next_node(t, 0), k, br = 0, last = 0; a; a = glp_ios_next_node(t, a)) {  /* children of a branching: newnode */
      int up = glp_ios_up_node(t, a); for (k = 0; k < p->cx_nact && p->cx_act[k] != a; k++);
      if (k == p->cx_nact && up) { br = up == last ? br + 1 : 0; last = up; SNAP(newnode) EACH CALL(newnode_fn, up, a, br); free(s_); }
    }
    if (r != GLP_IBINGO && glp_mip_status(WLP(p)) == GLP_FEAS && (!p->cx_hasinc || glp_mip_obj_val(WLP(p)) != p->cx_inc)) newinc(p, 1);
    if (r == GLP_IPREPRO && p->cx_state == 4) { int stop = 0; SNAP(cutlog) EACH if (CALL(int_fn)) stop = 1; free(s_); if (stop && !p->interrupt) p->interrupt = 9; }
    if (r == GLP_IPREPRO) p->cx_state = 1;
    if (r == GLP_IROWGEN) { p->cx_state = 2; fire_void(p, K_nodelpsolved); }
    return;
  }
  if (r == GLP_ICUTGEN) { int act = 0; SNAP(cutround) EACH CALL(cutround_fn, p->cx_cuts, &act); free(s_); p->cx_state = 4; }
  if (r == GLP_IBRANCH) p->cx_state = 3;
  if (r == GLP_IBINGO) { p->cx_inc = glp_mip_obj_val(WLP(p)); p->cx_hasinc = 1; gapnotify(p); }
  int n = 0; for (int a = glp_ios_next_node(t, 0); a; a = glp_ios_next_node(t, a)) n++;
  p->cx_act = realloc(p->cx_act, (n + 1) * sizeof(int)); p->cx_nact = 0;
  for (int a = glp_ios_next_node(t, 0); a; a = glp_ios_next_node(t, a)) p->cx_act[p->cx_nact++] = a;
}
/* after glp_intopt: the last node's outcome; the tracking arrays are freed in the call that made them */
void cbx_done(xprob *p, int ret) {
  if (p->cx_tree && !ret && !p->interrupt) settle(p, NULL);
  if (p->cx_tree && (glp_mip_status(WLP(p)) == GLP_FEAS || glp_mip_status(WLP(p)) == GLP_OPT) && (!p->cx_hasinc || glp_mip_obj_val(WLP(p)) != p->cx_inc)) { p->incb = 1; newinc(p, 1); p->incb = 0; }
  free(p->cx_act); p->cx_act = NULL; p->cx_nact = p->cx_tree = p->cx_node = p->cx_state = 0; dropstored(p);
}
/* a user solution (XPRSaddmipsol) offered at GLP_IHEUR: x is 0-based, complete. Returns its usersolnotify status */
int cbx_usersol(xprob *p, glp_tree *t, double *x) {
  int n = ncols(p), m = nrows(p), rej = 0, *ind = malloc((n + 2) * sizeof(int)), st = 1;
  double tol = ctl_getd(p, 7003), itol = ctl_getd(p, 7009), *val = malloc((n + 2) * sizeof(double)), o = glp_get_obj_coef(p->lp, 0), cut = 0;
  for (int j = 0; j < n && st == 1; j++) {
    int ty = glp_get_col_type(p->lp, j + 1); double lb = glp_get_col_lb(p->lp, j + 1), ub = glp_get_col_ub(p->lp, j + 1);
    if (glp_get_col_kind(p->lp, j + 1) != GLP_CV) { if (fabs(x[j] - floor(x[j] + 0.5)) > itol) st = 5; else x[j] = floor(x[j] + 0.5); }
    if (((ty == GLP_LO || ty == GLP_DB || ty == GLP_FX) && x[j] < lb - tol) || ((ty == GLP_UP || ty == GLP_DB || ty == GLP_FX) && x[j] > ub + tol)) st = 5;
    o += glp_get_obj_coef(p->lp, j + 1) * x[j];
  }
  for (int i = 1; i <= m && st == 1; i++) {
    int len = glp_get_mat_row(p->lp, i, ind, val), ty = glp_get_row_type(p->lp, i); double a = 0;
    for (int k = 1; k <= len; k++) a += val[k] * x[ind[k] - 1];
    if (((ty == GLP_LO || ty == GLP_DB || ty == GLP_FX) && a < glp_get_row_lb(p->lp, i) - tol) || ((ty == GLP_UP || ty == GLP_DB || ty == GLP_FX) && a > glp_get_row_ub(p->lp, i) + tol)) st = 5;
  }
  free(ind); free(val);
  if (st != 1) return st;
  if (glp_mip_status(WLP(p)) == GLP_FEAS && (glp_get_obj_dir(WLP(p)) == GLP_MAX ? o <= glp_mip_obj_val(WLP(p)) : o >= glp_mip_obj_val(WLP(p)))) return 9;
  p->cbx = x; cut = o; { SNAP(preintsol) EACH CALL(preint_fn, 2, &rej, &cut); free(s_); } p->cbx = NULL;
  if (rej) return 8;
  double *y = calloc(glp_get_num_cols(WLP(p)) + 2, sizeof(double)); memcpy(y + 1, x, n * sizeof(double));
  int rc = !ment_feas(p, y) || glp_ios_heur_sol(t, y); free(y);
  if (rc) return 9;
  newinc(p, -1); p->cutoff = cut; return 1;
}
/* candidate solution (heuristic or user) that the callback getters return: columns (what 0) or slacks (1) */
int cbx_get(xprob *p, double *out, int first, int last, int what) {
  int n = ncols(p), *ind = malloc((n + 2) * sizeof(int)); double *val = malloc((n + 2) * sizeof(double));
  for (int i = first; out && i <= last; i++) {
    if (!what) { out[i - first] = p->cbx[i]; continue; }
    int len = glp_get_mat_row(p->lp, i + 1, ind, val), ty = glp_get_row_type(p->lp, i + 1); double a = 0;
    for (int k = 1; k <= len; k++) a += val[k] * p->cbx[ind[k] - 1];
    out[i - first] = (ty == GLP_LO ? glp_get_row_lb(p->lp, i + 1) : ty == GLP_FR ? 0 : glp_get_row_ub(p->lp, i + 1)) - a;
  }
  free(ind); free(val); return 0;
}
/* GLPK terminal line of glp_interior's iterations: barlog (non-zero stops nothing: GLPK's interior point has no
 * interruption) and bariteration */
void cbx_barline(xprob *p) {
  { SNAP(barlog) EACH CALL(int_fn); free(s_); }
  int act = 0; SNAP(bariteration) EACH CALL(bariter_fn, &act); free(s_);
}
/* the controls the stand-in honours in glp_intopt: CUTSTRATEGY > 0 turns GLPK's cut generators on, HEUREMPHASIS > 0
 * its feasibility pump and proximity search, NODESELECTION 2 best bound, 4 best projection, 5 depth first */
void cbx_iocp(xprob *p, glp_iocp *c) {
  int64_t cs = ctl_geti(p, 8138), he = ctl_geti(p, 8427), ns = ctl_geti(p, 8026);
  p->cx_cuts = cs > 0;
  if (cs > 0) c->gmi_cuts = c->mir_cuts = c->cov_cuts = c->clq_cuts = GLP_ON;
  if (he > 0) { c->fp_heur = GLP_ON; c->ps_heur = GLP_ON; c->ps_tm_lim = 1000; }
  if (ns == 2) c->bt_tech = GLP_BT_BLB; else if (ns == 4) c->bt_tech = GLP_BT_BPH; else if (ns == 5) c->bt_tech = GLP_BT_DFS;
}
