/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: infeasibility -- IIS by a deletion filter over rows and column
 * bounds with LP solves, isolations, primal and dual infeasibilities of a solution, primal
 * and dual rays, and repair by violation columns. Every LP re-solve runs on a copy made
 * (and deleted) in the same call. */
#include <math.h>
#include <float.h>
#include "xprs.h"

typedef int (*sbsolve_fn)(void *, void *, int);
typedef struct iisset { int nr, nc; int *r, *c; char *bt, *ir, *ic; double *du, *dj, suminf; int numinf; } iisset;

static void bnd(glp_prob *q, int j, double *lo, double *up) {
  int t = glp_get_col_type(q, j);
  *lo = t == GLP_LO || t == GLP_DB || t == GLP_FX ? glp_get_col_lb(q, j) : -INF;
  *up = t == GLP_UP || t == GLP_DB || t == GLP_FX ? glp_get_col_ub(q, j) : INF;
}
static void setbnd(glp_prob *q, int j, double lo, double up) {
  glp_set_col_bnds(q, j, lo > -INF && up < INF ? (lo == up ? GLP_FX : GLP_DB) : lo > -INF ? GLP_LO : up < INF ? GLP_UP : GLP_FR, lo, up);
}
static double rhs(glp_prob *q, int i) { int t = glp_get_row_type(q, i); return t == GLP_LO ? glp_get_row_lb(q, i) : t == GLP_FR ? 0 : glp_get_row_ub(q, i); }
static glp_prob *copyof(xprob *p, int zeroobj) {
  glp_prob *q = glp_create_prob(); glp_copy_prob(q, p->lp, GLP_OFF);
  if (zeroobj) { for (int j = 0; j <= ncols(p); j++) glp_set_obj_coef(q, j, 0); glp_set_obj_dir(q, GLP_MIN); }
  return q;
}
static int infeasible(glp_prob *q) { return an_lpsolve(q, 0) == 2; }

/* elastic copy of q: columns 1..n are q's, then one violation column per relaxable row side or bound,
 * with the penalty given (0: not relaxed; negative: quadratic, see repair) and the maximum violation (NULL: unlimited). Bounds are
 * relaxed through rows x + v >= lb, x - w <= ub whose numbers go to lbrow/ubrow. */
static glp_prob *elastic(glp_prob *q, const double *lw, const double *gw, const double *lbw, const double *ubw,
                         const double *lr, const double *gr, const double *lbr, const double *ubr, int *lbrow, int *ubrow) {
  int m = glp_get_num_rows(q), n = glp_get_num_cols(q);
  glp_prob *e = glp_create_prob(); glp_copy_prob(e, q, GLP_OFF);
  for (int j = 0; j <= n; j++) glp_set_obj_coef(e, j, 0);
  glp_set_obj_dir(e, GLP_MIN);
  int ind[2]; double val[2];
#define VCOL(row, coef, w, mx) do { int c_ = glp_add_cols(e, 1); ind[1] = (row); val[1] = (coef); glp_set_mat_col(e, c_, 1, ind, val); \
    glp_set_obj_coef(e, c_, (w)); double u_ = (mx); glp_set_col_bnds(e, c_, u_ < INF ? (u_ > 0 ? GLP_DB : GLP_FX) : GLP_LO, 0, u_ < INF && u_ > 0 ? u_ : 0); } while (0)
  for (int i = 1; i <= m; i++) {
    int t = glp_get_row_type(q, i);
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && lw[i - 1]) VCOL(i, -1, lw[i - 1], lr ? lr[i - 1] : INF);
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && gw[i - 1]) VCOL(i, 1, gw[i - 1], gr ? gr[i - 1] : INF);
  }
  for (int j = 1; j <= n; j++) {
    double lo, up; bnd(q, j, &lo, &up); lbrow[j] = ubrow[j] = 0;
    for (int s = 0; s < 2; s++) {
      double b = s ? up : lo, w = s ? ubw[j - 1] : lbw[j - 1];
      if (fabs(b) >= INF || !w) continue;
      int r = glp_add_rows(e, 1); ind[1] = j; val[1] = 1; glp_set_mat_row(e, r, 1, ind, val);
      glp_set_row_bnds(e, r, s ? GLP_UP : GLP_LO, b, b);
      VCOL(r, s ? -1 : 1, w, (s ? ubr : lbr) ? (s ? ubr : lbr)[j - 1] : INF);
      if (s) { ubrow[j] = r; up = INF; } else { lbrow[j] = r; lo = -INF; }
    }
    setbnd(e, j, lo, up);
  }
#undef VCOL
  return e;
}
static double *fill(int n, double v) { double *a = malloc((n + 1) * sizeof(double)); for (int k = 0; k < n; k++) a[k] = v; return a; }

/* ---- IIS ---- */
static void iisset_free(iisset *s) { free(s->r); free(s->c); free(s->bt); free(s->ir); free(s->ic); free(s->du); free(s->dj); }
void iis_free(xprob *p) { for (int k = 0; k < p->niis; k++) iisset_free(&p->iis[k]); free(p->iis); p->iis = NULL; p->niis = 0; p->iistried = 0; }
int iis_count(xprob *p) { return p->iistried ? p->niis : -1; }
/* deletion filter: drop each row and bound whose removal leaves q infeasible */
static void filter(glp_prob *q) {
  int m = glp_get_num_rows(q), n = glp_get_num_cols(q);
  for (int i = 1; i <= m; i++) {
    int t = glp_get_row_type(q, i); double l = glp_get_row_lb(q, i), u = glp_get_row_ub(q, i);
    if (t == GLP_FR) continue;
    glp_set_row_bnds(q, i, GLP_FR, 0, 0);
    if (!infeasible(q)) glp_set_row_bnds(q, i, t, l, u);
  }
  for (int j = 1; j <= n; j++) for (int s = 0; s < 2; s++) {
    double lo, up; bnd(q, j, &lo, &up);
    if (fabs(s ? up : lo) >= INF) continue;
    setbnd(q, j, s ? lo : -INF, s ? INF : up);
    if (!infeasible(q)) setbnd(q, j, lo, up);
  }
}
/* record the subsystem left in q as a new IIS, with the multipliers of its phase-1 problem; 0 if already known */
static int keep(xprob *p, glp_prob *q) {
  int m = nrows(p), n = ncols(p); iisset s = {0};
  s.r = malloc((m + 1) * sizeof(int)); s.c = malloc((2 * n + 1) * sizeof(int)); s.bt = malloc(2 * n + 1);
  for (int i = 1; i <= m; i++) if (glp_get_row_type(q, i) != GLP_FR) s.r[s.nr++] = i - 1;
  for (int j = 1; j <= n; j++) {
    double lo, up; bnd(q, j, &lo, &up);
    int hl = lo > -INF, hu = up < INF;
    if (hl && hu && lo == up) { s.c[s.nc] = j - 1; s.bt[s.nc++] = 'F'; continue; }
    if (hl) { s.c[s.nc] = j - 1; s.bt[s.nc++] = 'L'; }
    if (hu) { s.c[s.nc] = j - 1; s.bt[s.nc++] = 'U'; }
  }
  for (int k = 0; k < p->niis; k++) {
    iisset *o = &p->iis[k];
    if (o->nr == s.nr && o->nc == s.nc && !memcmp(o->r, s.r, s.nr * sizeof(int)) && !memcmp(o->c, s.c, s.nc * sizeof(int)) && !memcmp(o->bt, s.bt, s.nc)) {
      iisset_free(&s); return 0;
    }
  }
  double *one = fill(m > n ? m : n, 1); int *lbr = calloc(n + 1, sizeof(int)), *ubr = calloc(n + 1, sizeof(int));
  glp_prob *e = elastic(q, one, one, one, one, NULL, NULL, NULL, NULL, lbr, ubr);
  s.du = calloc(s.nr + 1, sizeof(double)); s.dj = calloc(s.nc + 1, sizeof(double));
  s.ir = malloc(s.nr + 1); s.ic = malloc(s.nc + 1); memset(s.ir, '-', s.nr); memset(s.ic, '-', s.nc);
  if (an_lpsolve(e, 0) == 1) {
    s.suminf = glp_get_obj_val(e);
    for (int c = n + 1; c <= glp_get_num_cols(e); c++) if (glp_get_col_prim(e, c) > 1e-9) s.numinf++;
    for (int k = 0; k < s.nr; k++) s.du[k] = glp_get_row_dual(e, s.r[k] + 1);
    for (int k = 0; k < s.nc; k++) {
      int j = s.c[k] + 1, r = s.bt[k] == 'U' ? ubr[j] : lbr[j];
      s.dj[k] = r ? glp_get_row_dual(e, r) : 0;
      if (s.bt[k] == 'F' && ubr[j]) s.dj[k] += glp_get_row_dual(e, ubr[j]);
    }
  }
  glp_delete_prob(e); free(one); free(lbr); free(ubr);
  p->iis = realloc(p->iis, (p->niis + 1) * sizeof(iisset)); p->iis[p->niis++] = s; return 1;
}
EXP int XPRSiisfirst(void *prob, int mode, int *status) {
  P(prob) CHK(mode >= 0, "XPRSiisfirst: mode %d out of range", mode); CHK(!p->nq, "XPRSiisfirst: the model has quadratic terms, which the xprs stand-in's IIS cannot take");
  iis_free(p); p->iistried = 1;
  glp_prob *q = copyof(p, 1);
  if (!infeasible(q)) { *status = 1; glp_delete_prob(q); return 0; }
  filter(q); keep(p, q); glp_delete_prob(q); *status = 0; return 0;
}
/* another IIS: relax one member of each known IIS (keeping the problem infeasible), then filter again */
EXP int XPRSiisnext(void *prob, int *status) {
  P(prob) CHK(p->iistried, "XPRSiisnext: no IIS search has been started (XPRSiisfirst)");
  *status = 1; if (!p->niis) return 0;
  glp_prob *q = copyof(p, 1); int ok = 1;
  for (int k = 0; ok && k < p->niis; k++) {
    iisset *s = &p->iis[k]; int done = 0;
    for (int t = 0; !done && t < s->nr + s->nc; t++) {
      if (t < s->nr) {
        int i = s->r[t] + 1, ty = glp_get_row_type(q, i); double l = glp_get_row_lb(q, i), u = glp_get_row_ub(q, i);
        if (ty == GLP_FR) { done = 1; break; }  /* this IIS is already broken */
        glp_set_row_bnds(q, i, GLP_FR, 0, 0);
        if (infeasible(q)) done = 1; else glp_set_row_bnds(q, i, ty, l, u);
      } else {
        int j = s->c[t - s->nr] + 1; char b = s->bt[t - s->nr]; double lo, up; bnd(q, j, &lo, &up);
        setbnd(q, j, b == 'U' ? lo : -INF, b == 'L' ? up : INF);
        if (infeasible(q)) done = 1; else setbnd(q, j, lo, up);
      }
    }
    ok = done;
  }
  if (ok && infeasible(q)) { filter(q); if (keep(p, q)) *status = 0; }
  glp_delete_prob(q); return 0;
}
EXP int XPRSiisall(void *prob) {
  P(prob) int st; if (XPRSiisfirst(prob, 1, &st)) return RC_ERR;
  for (int k = 0; !st && k < 1000; k++) if (XPRSiisnext(prob, &st)) return RC_ERR;
  return 0;
}
EXP int XPRSiisclear(void *prob) { P(prob) iis_free(p); return 0; }
EXP int XPRSiisstatus_witharraysizes(void *prob, int *niis, int *nr, int64_t nrs, int *nc, int64_t ncs, double *si, int64_t sis, int *ni, int64_t nis) {
  P(prob) int k = p->niis; *niis = k;
  if (nr) NEED(nr, nrs, k + 1, "XPRSiisstatus"); if (nc) NEED(nc, ncs, k + 1, "XPRSiisstatus");
  if (si) NEED(si, sis, k + 1, "XPRSiisstatus"); if (ni) NEED(ni, nis, k + 1, "XPRSiisstatus");
  for (int t = 0; t <= k; t++) {  /* entry 0 unused: IISs are numbered from 1 */
    iisset *s = t ? &p->iis[t - 1] : NULL;
    if (nr) nr[t] = s ? s->nr : 0; if (nc) nc[t] = s ? s->nc : 0; if (si) si[t] = s ? s->suminf : 0; if (ni) ni[t] = s ? s->numinf : 0;
  }
  return 0;
}
static int iisok(xprob *p, iisset *s) {  /* its rows and columns still exist */
  for (int k = 0; k < s->nr; k++) if (s->r[k] >= nrows(p)) return 0;
  for (int k = 0; k < s->nc; k++) if (s->c[k] >= ncols(p)) return 0;
  return 1;
}
#define IISNUM(fn) CHK(num >= 1 && num <= p->niis, fn ": IIS %d does not exist (%d found)", num, p->niis); iisset *s = &p->iis[num - 1]; \
  CHK(iisok(p, s), fn ": the model has lost rows or columns since IIS %d was found", num);
EXP int XPRSgetiisdata_witharraysizes(void *prob, int num, int *pnr, int *pnc, int *ri, int64_t ris, int *ci, int64_t cis, char *ct, int64_t cts,
                                      char *bt, int64_t bts, double *du, int64_t dus, double *dj, int64_t djs, char *ir, int64_t irs, char *ic, int64_t ics) {
  P(prob) IISNUM("XPRSgetiisdata")
  if (pnr) *pnr = s->nr; if (pnc) *pnc = s->nc;
  if (ri) NEED(ri, ris, s->nr, "XPRSgetiisdata"); if (ct) NEED(ct, cts, s->nr, "XPRSgetiisdata");
  if (du) NEED(du, dus, s->nr, "XPRSgetiisdata"); if (ir) NEED(ir, irs, s->nr, "XPRSgetiisdata");
  if (ci) NEED(ci, cis, s->nc, "XPRSgetiisdata"); if (bt) NEED(bt, bts, s->nc, "XPRSgetiisdata");
  if (dj) NEED(dj, djs, s->nc, "XPRSgetiisdata"); if (ic) NEED(ic, ics, s->nc, "XPRSgetiisdata");
  for (int k = 0; k < s->nr; k++) {
    if (ri) ri[k] = s->r[k]; if (ct) ct[k] = rowtypech(p, s->r[k]); if (du) du[k] = s->du[k]; if (ir) ir[k] = s->ir[k];
  }
  for (int k = 0; k < s->nc; k++) { if (ci) ci[k] = s->c[k]; if (bt) bt[k] = s->bt[k]; if (dj) dj[k] = s->dj[k]; if (ic) ic[k] = s->ic[k]; }
  return 0;
}
/* isolations: members whose relaxation alone makes the whole problem feasible ('1'), others '0' */
EXP int XPRSiisisolations(void *prob, int num) {
  P(prob) IISNUM("XPRSiisisolations")
  for (int t = 0; t < s->nr + s->nc; t++) {
    glp_prob *q = copyof(p, 1);
    if (t < s->nr) glp_set_row_bnds(q, s->r[t] + 1, GLP_FR, 0, 0);
    else { int j = s->c[t - s->nr] + 1; char b = s->bt[t - s->nr]; double lo, up; bnd(q, j, &lo, &up); setbnd(q, j, b == 'U' ? lo : -INF, b == 'L' ? up : INF); }
    char v = infeasible(q) ? '0' : '1'; glp_delete_prob(q);
    if (t < s->nr) s->ir[t] = v; else s->ic[t - s->nr] = v;
  }
  return 0;
}
static const char *nmof(xprob *p, int row, int i, char *b) {
  const char *s = row ? glp_get_row_name(p->lp, i + 1) : glp_get_col_name(p->lp, i + 1);
  if (!s) { sprintf(b, "%c%d", row ? 'R' : 'C', i + 1); s = b; }
  return s;
}
EXP int XPRSiisprint(void *prob, int num) {
  P(prob) IISNUM("XPRSiisprint") char b[32];
  msg(p, 1, "IIS %d: %d rows, %d bounds, sum of infeasibilities %g", num, s->nr, s->nc, s->suminf);
  for (int k = 0; k < s->nr; k++) msg(p, 1, "  row %s (%c) dual %g", nmof(p, 1, s->r[k], b), rowtypech(p, s->r[k]), s->du[k]);
  for (int k = 0; k < s->nc; k++) msg(p, 1, "  bound %s (%c) reduced cost %g", nmof(p, 0, s->c[k], b), s->bt[k], s->dj[k]);
  return 0;
}
/* ft 0: the IIS as an LP file (its rows, its bounds); otherwise a CSV list of its members */
EXP int XPRSiiswrite(void *prob, int num, const char *fn, int ft, const char *fl) {
  P(prob) (void)fl; IISNUM("XPRSiiswrite") CHK(fn && *fn, "XPRSiiswrite: no file name"); char b[32];
  if (ft == 0) {
    glp_prob *q = glp_create_prob(); glp_copy_prob(q, p->lp, GLP_ON);
    int m = nrows(p), n = ncols(p), *del = malloc((m + 2) * sizeof(int)), nd = 0;
    for (int i = 1; i <= m; i++) { int in = 0; for (int k = 0; k < s->nr; k++) in |= s->r[k] == i - 1; if (!in) del[++nd] = i; }
    for (int j = 1; j <= n; j++) {
      int hl = 0, hu = 0; for (int k = 0; k < s->nc; k++) if (s->c[k] == j - 1) { hl |= s->bt[k] != 'U'; hu |= s->bt[k] != 'L'; }
      double lo, up; bnd(q, j, &lo, &up); setbnd(q, j, hl ? lo : -INF, hu ? up : INF);
    }
    if (nd) glp_del_rows(q, nd, del);
    int to = glp_term_out(GLP_OFF), rc = glp_write_lp(q, NULL, fn); glp_term_out(to); glp_delete_prob(q); free(del);
    return rc ? seterr(p, RC_ERR, "XPRSiiswrite: cannot write '%s'", fn) : 0;
  }
  FILE *o = fopen(fn, "w"); CHK(o, "XPRSiiswrite: cannot write '%s'", fn);
  fprintf(o, "\"Type\",\"Name\",\"Kind\",\"Multiplier\"\n");
  for (int k = 0; k < s->nr; k++) fprintf(o, "\"R\",\"%s\",\"%c\",%.12g\n", nmof(p, 1, s->r[k], b), rowtypech(p, s->r[k]), s->du[k]);
  for (int k = 0; k < s->nc; k++) fprintf(o, "\"C\",\"%s\",\"%c\",%.12g\n", nmof(p, 0, s->c[k], b), s->bt[k], s->dj[k]);
  fclose(o); return 0;
}

/* ---- infeasibilities of the current solution (the stored LP solution, else GLPK's last basic solution) ---- */
static int infeas(xprob *p, const char *fn, int *npc, int *npr, int *ndr, int *ndc, int *x, int64_t xs, int *sl, int64_t sls, int *du, int64_t dus, int *dj, int64_t djs) {
  int m = nrows(p), n = ncols(p);
  CHK(p->haslp || glp_get_status(p->lp) != GLP_UNDEF, "%s: no LP solution is available", fn);
  double ft = ctl_getd(p, 7003), ot = ctl_getd(p, 7006), sg = glp_get_obj_dir(p->lp) == GLP_MIN ? 1 : -1;
  int *L[4] = {malloc((n + 1) * sizeof(int)), malloc((m + 1) * sizeof(int)), malloc((m + 1) * sizeof(int)), malloc((n + 1) * sizeof(int))}, c[4] = {0};
  for (int j = 1; j <= n; j++) {
    double v = p->haslp ? p->x[j - 1] : glp_get_col_prim(p->lp, j), d = sg * (p->haslp ? p->dj[j - 1] : glp_get_col_dual(p->lp, j)), lo, up;
    bnd(p->lp, j, &lo, &up); int st = glp_get_col_stat(p->lp, j);
    if (v < lo - ft || v > up + ft) L[0][c[0]++] = j - 1;
    if ((st == GLP_NL && d < -ot) || (st == GLP_NU && d > ot) || ((st == GLP_BS || st == GLP_NF) && fabs(d) > ot)) L[3][c[3]++] = j - 1;
  }
  for (int i = 1; i <= m; i++) {
    int t = glp_get_row_type(p->lp, i), st = glp_get_row_stat(p->lp, i);
    double a = p->haslp ? rhs(p->lp, i) - p->slk[i - 1] : glp_get_row_prim(p->lp, i), d = sg * (p->haslp ? p->dual[i - 1] : glp_get_row_dual(p->lp, i));
    double lo = t == GLP_LO || t == GLP_DB || t == GLP_FX ? glp_get_row_lb(p->lp, i) : -INF, up = t == GLP_UP || t == GLP_DB || t == GLP_FX ? glp_get_row_ub(p->lp, i) : INF;
    if (a < lo - ft || a > up + ft) L[1][c[1]++] = i - 1;
    if ((st == GLP_NL && d < -ot) || (st == GLP_NU && d > ot) || ((st == GLP_BS || st == GLP_NF) && fabs(d) > ot)) L[2][c[2]++] = i - 1;
  }
  int *out[4] = {x, sl, du, dj}; int64_t sz[4] = {xs, sls, dus, djs}, rc = 0;
  for (int k = 0; k < 4 && !rc; k++) if (out[k]) { if (sz[k] < c[k]) rc = seterr(p, RC_ERR, "%s: array %d is shorter (%lld) than the %d entries required", fn, k, (long long)sz[k], c[k]); else memcpy(out[k], L[k], c[k] * sizeof(int)); }
  if (npc) *npc = c[0]; if (npr) *npr = c[1]; if (ndr) *ndr = c[2]; if (ndc) *ndc = c[3];
  for (int k = 0; k < 4; k++) free(L[k]);
  return (int)rc;
}
EXP int XPRSgetinfeas_witharraysizes(void *prob, int *a, int *b, int *c, int *d, int *x, int64_t xs, int *s, int64_t ss, int *du, int64_t dus, int *dj, int64_t djs) {
  P(prob) return infeas(p, "XPRSgetinfeas", a, b, c, d, x, xs, s, ss, du, dus, dj, djs);
}
/* GLPK solves the unscaled problem's values: the scaled infeasibilities are the same lists */
EXP int XPRSgetscaledinfeas_witharraysizes(void *prob, int *a, int *b, int *c, int *d, int *x, int64_t xs, int *s, int64_t ss, int *du, int64_t dus, int *dj, int64_t djs) {
  P(prob) return infeas(p, "XPRSgetscaledinfeas", a, b, c, d, x, xs, s, ss, du, dus, dj, djs);
}

/* ---- rays ---- */
/* the nonbasic variable along which the LP is unbounded; GLPK's dual simplex records none, so a
 * primal simplex from the current basis finds it on a copy (*q: p->lp or that copy) */
static int unbk(xprob *p, glp_prob **q) {
  *q = NULL; if (p->lpstatus != 5 || glp_get_status(p->lp) != GLP_UNBND) return 0;
  int k = glp_get_unbnd_ray(p->lp), m = nrows(p);
  if (k > 0 && (k <= m ? glp_get_row_stat(p->lp, k) : glp_get_col_stat(p->lp, k - m)) != GLP_BS) { *q = p->lp; return k; }
  glp_prob *c = glp_create_prob(); glp_copy_prob(c, p->lp, GLP_OFF);
  glp_smcp sm; glp_init_smcp(&sm); sm.msg_lev = GLP_MSG_OFF; sm.meth = GLP_PRIMAL;
  if (glp_simplex(c, &sm)) { glp_std_basis(c); glp_simplex(c, &sm); }
  k = glp_get_unbnd_ray(c);
  if (glp_get_status(c) != GLP_UNBND || k <= 0 || (k <= m ? glp_get_row_stat(c, k) : glp_get_col_stat(c, k - m)) == GLP_BS) { glp_delete_prob(c); return 0; }
  *q = c; return k;
}
EXP int XPRSgetunbvec(void *prob, int *seq) {
  P(prob) glp_prob *q; int k = unbk(p, &q); CHK(k, "XPRSgetunbvec: the LP is not unbounded (no unbounded direction)");
  if (q != p->lp) glp_delete_prob(q);
  *seq = k - 1; return 0;
}
/* primal ray: the tableau column of the nonbasic variable that improves without limit */
EXP int XPRSgetprimalray_witharraysizes(void *prob, double *ray, int64_t rs, int *has) {
  P(prob) int m = nrows(p), n = ncols(p); glp_prob *q; *has = 0;
  if (ray) NEED(ray, rs, n, "XPRSgetprimalray");
  int k = unbk(p, &q); if (!k) return 0;
  if (!glp_bf_exists(q) && glp_factorize(q)) { if (q != p->lp) glp_delete_prob(q); return seterr(p, RC_ERR, "XPRSgetprimalray: the basis cannot be factorised"); }
  double *d = calloc(m + n + 2, sizeof(double)), *val = malloc((m + 2) * sizeof(double)); int *ind = malloc((m + 2) * sizeof(int));
  int len = glp_eval_tab_col(q, k, ind, val);
  d[k] = 1; for (int t = 1; t <= len; t++) d[ind[t]] = val[t];
  double cd = 0; for (int j = 1; j <= n; j++) cd += glp_get_obj_coef(q, j) * d[m + j];
  if ((glp_get_obj_dir(q) == GLP_MIN) == (cd > 0)) for (int t = 1; t <= m + n; t++) d[t] = -d[t];  /* improving direction */
  for (int j = 0; ray && j < n; j++) ray[j] = d[m + j + 1];
  if (q != p->lp) glp_delete_prob(q);
  *has = 1; free(d); free(val); free(ind); return 0;
}
/* dual ray (Farkas certificate): the row duals of the phase-1 problem minimising the violations */
EXP int XPRSgetdualray_witharraysizes(void *prob, double *ray, int64_t rs, int *has) {
  P(prob) int m = nrows(p), n = ncols(p); *has = 0;
  if (p->lpstatus != 2 || p->nq) return 0;
  if (ray) NEED(ray, rs, m, "XPRSgetdualray");
  glp_prob *q = copyof(p, 1); double *one = fill(m > n ? m : n, 1); int *lbr = calloc(n + 1, sizeof(int)), *ubr = calloc(n + 1, sizeof(int));
  glp_prob *e = elastic(q, one, one, one, one, NULL, NULL, NULL, NULL, lbr, ubr);
  if (an_lpsolve(e, 0) == 1 && glp_get_obj_val(e) > 1e-9) { *has = 1; for (int i = 0; ray && i < m; i++) ray[i] = glp_get_row_dual(e, i + 1); }
  glp_delete_prob(e); glp_delete_prob(q); free(one); free(lbr); free(ubr); return 0;
}

/* ---- repair: minimise the weighted violations (weight = 1/preference), then optionally the objective. A negative
 * preference asks for the quadratic penalty v^2/|preference|: that relaxed problem goes the quadratic path (Ipopt) ---- */
int XPRScreateprob(void **), XPRSdestroyprob(void *), XPRSlpoptimize(void *, const char *);
static int esolve(glp_prob *e, xprob *qp) {  /* 1 optimal, 2 infeasible, 5 unbounded, 4 other */
  if (!qp) return an_lpsolve(e, 0);
  glp_erase_prob(qp->lp); glp_copy_prob(qp->lp, e, GLP_OFF); XPRSlpoptimize(qp, ""); return qp->lpstatus;
}
static int repair(xprob *p, const char *fn, int *status, const double *lp_, const double *gp, const double *lbp, const double *ubp,
                  const double *lr, const double *gr, const double *lbr_, const double *ubr_, char phase2, double delta, sbsolve_fn cb, void *ctx) {
  CHK(!p->nq, "%s: the model has quadratic terms, which the xprs stand-in cannot repair", fn);
  CHK(delta >= 0, "%s: negative delta", fn);
  int m = nrows(p), n = ncols(p), *lbr = calloc(n + 1, sizeof(int)), *ubr = calloc(n + 1, sizeof(int));
  double *w[4]; const double *pr[4] = {lp_, gp, lbp, ubp};
  for (int k = 0; k < 4; k++) { int c = k < 2 ? m : n; w[k] = fill(c, 0); for (int t = 0; t < c; t++) w[k][t] = pr[k] && pr[k][t] ? 1 / pr[k][t] : 0; }
  glp_prob *e = elastic(p->lp, w[0], w[1], w[2], w[3], lr, gr, lbr_, ubr_, lbr, ubr);
  for (int j = 1; j <= n; j++) glp_set_col_kind(e, j, GLP_CV);
  int ne = glp_get_num_cols(e); xprob *qp = NULL;
  for (int c = n + 1; c <= ne; c++) if (glp_get_obj_coef(e, c) < 0) {  /* w v^2: the objective's 0.5 (2w) v^2 */
    if (!qp) { XPRScreateprob((void **)&qp); qp->q = malloc((ne + 1) * sizeof(qt)); qp->cq = ne; }
    qp->q[qp->nq++] = (qt){-1, c - 1, c - 1, -2 * glp_get_obj_coef(e, c)}; glp_set_obj_coef(e, c, 0);
  }
  int s = esolve(e, qp), stop = cb && cb(p, ctx, 0);  /* the callback follows each relaxed solve: 0 violations, 1 phase 2 */
  if (s == 1 && phase2 != 'f' && !stop) {  /* phase 2: the objective ('x' maximised, 'n' minimised) with the violations kept within (1 + delta) of their minimum */
    int r = glp_add_rows(e, 1), *ind = malloc((ne + 2) * sizeof(int)), z = 0; double *val = malloc((ne + 2) * sizeof(double));
    for (int c = n + 1; c <= ne; c++) { ind[++z] = c; val[z] = glp_get_obj_coef(e, c); glp_set_obj_coef(e, c, 0); }
    for (int k = 0; qp && k < qp->nq; k++) { qp->q[k].r = r - 1; qp->q[k].v /= 2; }  /* the quadratic penalties join that row: w v^2 */
    double v = qp ? qp->lpobj : glp_get_obj_val(e); glp_set_mat_row(e, r, z, ind, val);
    glp_set_row_bnds(e, r, GLP_UP, 0, v * (1 + delta) + 1e-9);
    for (int j = 0; j <= n; j++) glp_set_obj_coef(e, j, glp_get_obj_coef(p->lp, j));
    glp_set_obj_dir(e, phase2 == 'x' ? GLP_MAX : phase2 == 'n' ? GLP_MIN : glp_get_obj_dir(p->lp));
    s = esolve(e, qp); free(ind); free(val);
    if (cb) cb(p, ctx, 1);
  }
  *status = s == 1 ? 0 : s == 2 ? 1 : s == 5 ? 2 : 4;
  if (s == 1) {  /* the relaxed problem's solution becomes the problem's LP solution */
    resetsol(p); p->x = calloc(n + 1, sizeof(double)); p->dj = calloc(n + 1, sizeof(double)); p->slk = calloc(m + 1, sizeof(double)); p->dual = calloc(m + 1, sizeof(double));
    double o = glp_get_obj_coef(p->lp, 0); int *ind = malloc((n + 2) * sizeof(int)); double *val = malloc((n + 2) * sizeof(double));
    for (int j = 0; j < n; j++) { p->x[j] = qp ? qp->x[j] : glp_get_col_prim(e, j + 1); p->dj[j] = qp ? qp->dj[j] : glp_get_col_dual(e, j + 1); o += glp_get_obj_coef(p->lp, j + 1) * p->x[j]; }
    for (int i = 0; i < m; i++) {
      int len = glp_get_mat_row(p->lp, i + 1, ind, val); double a = 0;
      for (int t = 1; t <= len; t++) a += val[t] * p->x[ind[t] - 1];
      p->slk[i] = rhs(p->lp, i + 1) - a; p->dual[i] = qp ? qp->dual[i] : glp_get_row_dual(e, i + 1);
    }
    p->lpobj = o; p->haslp = 1; p->opttype = 0; p->lpstatus = 1; p->solstatus = 1; p->solvestatus = 3; p->iters = qp ? qp->iters : glp_get_it_cnt(e);
    free(ind); free(val);
  }
  glp_delete_prob(e); if (qp) XPRSdestroyprob(qp); for (int k = 0; k < 4; k++) free(w[k]); free(lbr); free(ubr);
  return 0;
}
EXP int XPRSrepairinfeas(void *prob, int *status, char pen, char ph2, char flags, double le, double ge, double lb, double ub, double delta) {
  P(prob) (void)flags; CHK(pen == 'c', "XPRSrepairinfeas: penalty type '%c' is not available in the xprs stand-in (only 'c', the weighted sum)", pen);
  int m = nrows(p), n = ncols(p);
  double *a = fill(m, le), *b = fill(m, ge), *c = fill(n, lb), *d = fill(n, ub);
  int rc = repair(p, "XPRSrepairinfeas", status, a, b, c, d, NULL, NULL, NULL, NULL, ph2, delta, NULL, NULL);
  free(a); free(b); free(c); free(d); return rc;
}
EXP int XPRSrepairweightedinfeas_witharraysizes(void *prob, int *status, const double *le, int64_t les, const double *ge, int64_t ges, const double *lb, int64_t lbs,
                                                const double *ub, int64_t ubs, char ph2, double delta, const char *flags) {
  P(prob) (void)flags; int m = nrows(p), n = ncols(p);
  const char *fn = "XPRSrepairweightedinfeas";  /* NULL preferences: not relaxed */
  if (le) NEED(le, les, m, fn); if (ge) NEED(ge, ges, m, fn); if (lb) NEED(lb, lbs, n, fn); if (ub) NEED(ub, ubs, n, fn);
  return repair(p, fn, status, le, ge, lb, ub, NULL, NULL, NULL, NULL, ph2, delta, NULL, NULL);
}
/* the bounds variants: NULL preferences are not relaxed, NULL relaxation limits unlimited */
static int bounds(xprob *p, const char *fn, int *status, const double *le, int64_t les, const double *ge, int64_t ges, const double *lb, int64_t lbs,
                  const double *ub, int64_t ubs, const double *ler, int64_t lers, const double *ger, int64_t gers, const double *lbr, int64_t lbrs,
                  const double *ubr, int64_t ubrs, char ph2, double delta, sbsolve_fn cb, void *ctx) {
  int m = nrows(p), n = ncols(p);
  if (le) NEED(le, les, m, fn); if (ge) NEED(ge, ges, m, fn); if (lb) NEED(lb, lbs, n, fn); if (ub) NEED(ub, ubs, n, fn);
  if (ler) NEED(ler, lers, m, fn); if (ger) NEED(ger, gers, m, fn); if (lbr) NEED(lbr, lbrs, n, fn); if (ubr) NEED(ubr, ubrs, n, fn);
  return repair(p, fn, status, le, ge, lb, ub, ler, ger, lbr, ubr, ph2, delta, cb, ctx);
}
EXP int XPRSrepairweightedinfeasbounds_witharraysizes(void *prob, int *status, const double *le, int64_t les, const double *ge, int64_t ges, const double *lb, int64_t lbs,
                                                      const double *ub, int64_t ubs, const double *ler, int64_t lers, const double *ger, int64_t gers,
                                                      const double *lbr, int64_t lbrs, const double *ubr, int64_t ubrs, char ph2, double delta, const char *flags) {
  P(prob) (void)flags; const char *fn = "XPRSrepairweightedinfeasbounds";
  return bounds(p, fn, status, le, les, ge, ges, lb, lbs, ub, ubs, ler, lers, ger, gers, lbr, lbrs, ubr, ubrs, ph2, delta, NULL, NULL);
}
EXP int XPRSrepairweightedinfeasboundscb_witharraysizes(void *prob, int *status, const double *le, int64_t les, const double *ge, int64_t ges, const double *lb, int64_t lbs,
                                                        const double *ub, int64_t ubs, const double *ler, int64_t lers, const double *ger, int64_t gers,
                                                        const double *lbr, int64_t lbrs, const double *ubr, int64_t ubrs, char ph2, double delta, const char *flags,
                                                        void *cb, void *ctx) {
  P(prob) (void)flags;
  return bounds(p, "XPRSrepairweightedinfeasboundscb", status, le, les, ge, ges, lb, lbs, ub, ubs, ler, lers, ger, gers, lbr, lbrs, ubr, ubrs, ph2, delta, (sbsolve_fn)cb, ctx);
}
