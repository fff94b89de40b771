/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: basis, simplex tools over GLPK's factorisation, sensitivity,
 * strong branching, the (identity) presolve mapping, save/restore, alter files, solution
 * files, recording. Variables of the basis are numbered as Xpress does: rows 0..m-1, then
 * columns m..m+n-1 (GLPK's k - 1). Xpress's basis matrix has the columns A_j and e_i;
 * GLPK's has -A_j and e_i, so btran/ftran switch the signs of the structural positions. */
#include <ctype.h>
#include <math.h>
#include <float.h>
#include <limits.h>
#include <unistd.h>
#include "xprs.h"

EXP int XPRSloadlpsol_witharraysizes(void *, const double *, int64_t, const double *, int64_t, const double *, int64_t, const double *, int64_t, int *);
EXP int XPRSaddmipsol_witharraysizes(void *, int, const double *, int64_t, const int *, int64_t, const char *);
EXP int XPRSsetintcontrol64(void *, int, int64_t);
EXP int XPRSsetdblcontrol(void *, int, double);
EXP int XPRSsetstrcontrol(void *, int, const char *);
typedef int (*sbsolve_fn)(void *, void *, int);

static double fin(double v) { return v >= DBL_MAX ? INF : v <= -DBL_MAX ? -INF : v; }
static const char *nm(xprob *p, int row, int i, char *b) {
  const char *s = row ? glp_get_row_name(p->lp, i + 1) : glp_get_col_name(p->lp, i + 1);
  if (!s) { sprintf(b, "%c%d", row ? 'R' : 'C', i + 1); s = b; }
  return s;
}
static char *fnm(xprob *p, const char *f, const char *ext) {
  const char *b = f && *f ? f : p->name[0] ? p->name : "problem", *sl = strrchr(b, '/');
  char *r = malloc(strlen(b) + strlen(ext) + 1); strcpy(r, b);
  if (!strchr(sl ? sl : b, '.')) strcat(r, ext);
  return r;
}
/* GLPK variable k (1-based, rows first): status, value, bounds */
static int vstat(glp_prob *q, int k) { int m = glp_get_num_rows(q); return k <= m ? glp_get_row_stat(q, k) : glp_get_col_stat(q, k - m); }
static double vval(glp_prob *q, int k) { int m = glp_get_num_rows(q); return k <= m ? glp_get_row_prim(q, k) : glp_get_col_prim(q, k - m); }
static double vdj(glp_prob *q, int k) { int m = glp_get_num_rows(q); return k <= m ? glp_get_row_dual(q, k) : glp_get_col_dual(q, k - m); }
static void vbnd(glp_prob *q, int k, double *lo, double *up) {
  int m = glp_get_num_rows(q), t = k <= m ? glp_get_row_type(q, k) : glp_get_col_type(q, k - m);
  double l = k <= m ? glp_get_row_lb(q, k) : glp_get_col_lb(q, k - m), u = k <= m ? glp_get_row_ub(q, k) : glp_get_col_ub(q, k - m);
  *lo = t == GLP_LO || t == GLP_DB || t == GLP_FX ? l : -INF; *up = t == GLP_UP || t == GLP_DB || t == GLP_FX ? u : INF;
}
/* LP solve of a problem copy made in the calling function: 1 optimal, 2 infeasible, 5 unbounded, 4 other */
int an_lpsolve(glp_prob *q, int itlim) {
  glp_smcp c; glp_init_smcp(&c); c.msg_lev = GLP_MSG_OFF; c.presolve = GLP_OFF; if (itlim > 0) c.it_lim = itlim;
  if (!glp_get_num_rows(q)) return 4;
  int ret = glp_simplex(q, &c);
  if (ret == GLP_EBADB || ret == GLP_ESING || ret == GLP_ECOND) { glp_std_basis(q); ret = glp_simplex(q, &c); }
  if (ret == GLP_EBOUND) return 2;
  int st = glp_get_status(q);
  return st == GLP_OPT ? 1 : st == GLP_NOFEAS ? 2 : st == GLP_UNBND ? 5 : 4;
}
static int bfready(xprob *p, const char *fn) {
  CHK(nrows(p) > 0, "%s: the problem has no rows, so no basis", fn);
  if (!glp_bf_exists(p->lp) && glp_factorize(p->lp)) return seterr(p, RC_ERR, "%s: the current basis is invalid or singular", fn);
  return 0;
}
static int optbasis(xprob *p, const char *fn) {
  CHK(p->haslp && p->lpstatus == 1 && glp_get_status(p->lp) == GLP_OPT, "%s: no optimal basic LP solution is available", fn);
  return bfready(p, fn);
}

/* ---- recording ---- */
extern FILE *g_rec;
void rec_call(const char *fn, void *o) { if (g_rec) { fprintf(g_rec, "%s %p\n", fn, o); fflush(g_rec); } }

/* ---- basis ---- */
static int xst(int s, int row) { return s == GLP_BS ? 1 : s == GLP_NF ? 3 : s == GLP_NS ? 0 : (s == GLP_NU) == !row ? 2 : 0; }
static int gst(int s, int row) { return s == 1 ? GLP_BS : s == 3 ? GLP_NF : (s == 2) == !row ? GLP_NU : GLP_NL; }
static int getbasis(xprob *p, const char *fn, int *rs, int64_t rss, int *cs, int64_t css) {
  int m = nrows(p), n = ncols(p); if (rs) NEED(rs, rss, m, fn); if (cs) NEED(cs, css, n, fn);
  for (int i = 0; rs && i < m; i++) rs[i] = xst(glp_get_row_stat(p->lp, i + 1), 1);  /* row: the slack rhs - activity */
  for (int j = 0; cs && j < n; j++) cs[j] = xst(glp_get_col_stat(p->lp, j + 1), 0);
  return 0;
}
static int loadbasis(xprob *p, const char *fn, const int *rs, int64_t rss, const int *cs, int64_t css) {
  int m = nrows(p), n = ncols(p); NEED(rs, rss, m, fn); NEED(cs, css, n, fn);
  for (int i = 0; i < m; i++) CHK(rs[i] >= 0 && rs[i] <= 3, "%s: row %d has an invalid basis status %d", fn, i, rs[i]);
  for (int j = 0; j < n; j++) CHK(cs[j] >= 0 && cs[j] <= 3, "%s: column %d has an invalid basis status %d", fn, j, cs[j]);
  for (int i = 0; i < m; i++) glp_set_row_stat(p->lp, i + 1, gst(rs[i], 1));
  for (int j = 0; j < n; j++) glp_set_col_stat(p->lp, j + 1, gst(cs[j], 0));
  p->bas_loaded = 1; return 0;
}
EXP int XPRSgetbasis_witharraysizes(void *prob, int *rs, int64_t rss, int *cs, int64_t css) { P(prob) return getbasis(p, "XPRSgetbasis", rs, rss, cs, css); }
EXP int XPRSgetpresolvebasis_witharraysizes(void *prob, int *rs, int64_t rss, int *cs, int64_t css) { P(prob) return getbasis(p, "XPRSgetpresolvebasis", rs, rss, cs, css); }
EXP int XPRSloadbasis_witharraysizes(void *prob, const int *rs, int64_t rss, const int *cs, int64_t css) { P(prob) return loadbasis(p, "XPRSloadbasis", rs, rss, cs, css); }
EXP int XPRSloadpresolvebasis_witharraysizes(void *prob, const int *rs, int64_t rss, const int *cs, int64_t css) { P(prob) return loadbasis(p, "XPRSloadpresolvebasis", rs, rss, cs, css); }
EXP int XPRSgetbasisval(void *prob, int r, int c, int *rs, int *cs) {
  P(prob) CHK(r < nrows(p) && c < ncols(p), "XPRSgetbasisval: index (%d,%d) out of range", r, c);
  if (r >= 0 && rs) *rs = xst(glp_get_row_stat(p->lp, r + 1), 1);
  if (c >= 0 && cs) *cs = xst(glp_get_col_stat(p->lp, c + 1), 0);
  return 0;
}
/* basis file: "NAME <problem>", then one "R|C <name> <status>" a line, "ENDATA" */
EXP int XPRSwritebasis(void *prob, const char *f, const char *flags) {
  P(prob) (void)flags; char *n = fnm(p, f, ".bss"), b[32]; FILE *o = fopen(n, "w");
  if (!o) { seterr(p, RC_ERR, "XPRSwritebasis: cannot write '%s'", n); free(n); return RC_ERR; }
  fprintf(o, "NAME %s\n", p->name);
  for (int i = 0; i < nrows(p); i++) fprintf(o, "R %s %d\n", nm(p, 1, i, b), xst(glp_get_row_stat(p->lp, i + 1), 1));
  for (int j = 0; j < ncols(p); j++) fprintf(o, "C %s %d\n", nm(p, 0, j, b), xst(glp_get_col_stat(p->lp, j + 1), 0));
  fprintf(o, "ENDATA\n"); fclose(o); free(n); return 0;
}
/* index of a row (t 'R') or column by name; default names R<k>/C<k> too */
static int byname(xprob *p, int row, const char *s) {
  glp_create_index(p->lp); int k = row ? glp_find_row(p->lp, s) : glp_find_col(p->lp, s), d;
  if (!k && s[0] == (row ? 'R' : 'C') && sscanf(s + 1, "%d", &d) == 1 && d >= 1 && d <= (row ? nrows(p) : ncols(p))) k = d;
  return k - 1;
}
EXP int XPRSreadbasis(void *prob, const char *f, const char *flags) {
  P(prob) (void)flags; char *n = fnm(p, f, ".bss"), l[1100], t[8], s[1024]; FILE *in = fopen(n, "r"); int st, bad = 0;
  if (!in) { seterr(p, RC_ERR, "XPRSreadbasis: cannot read '%s'", n); free(n); return RC_ERR; }
  int m = nrows(p), nc = ncols(p), *rs = malloc((m + 1) * sizeof(int)), *cs = malloc((nc + 1) * sizeof(int));
  for (int i = 0; i < m; i++) rs[i] = xst(glp_get_row_stat(p->lp, i + 1), 1);
  for (int j = 0; j < nc; j++) cs[j] = xst(glp_get_col_stat(p->lp, j + 1), 0);
  while (fgets(l, sizeof l, in)) {
    if (sscanf(l, "%7s %1023s %d", t, s, &st) != 3 || (strcmp(t, "R") && strcmp(t, "C"))) continue;
    int k = byname(p, t[0] == 'R', s);
    if (k < 0 || st < 0 || st > 3) { bad = 1; break; }
    (t[0] == 'R' ? rs : cs)[k] = st;
  }
  fclose(in);
  int rc = bad ? seterr(p, RC_ERR, "XPRSreadbasis: '%s' names an unknown row or column or has a bad status", n) : loadbasis(p, "XPRSreadbasis", rs, m, cs, nc);
  free(rs); free(cs); free(n); return rc;
}

/* ---- simplex tools ---- */
static void sgn(xprob *p, double *v) { int m = nrows(p); for (int k = 1; k <= m; k++) if (glp_get_bhead(p->lp, k) > m) v[k] = -v[k]; }
static int tran(xprob *p, const char *fn, double *v, int64_t vs, int ft) {
  if (bfready(p, fn)) return RC_ERR;
  int m = nrows(p); NEED(v, vs, m, fn);
  double *w = calloc(m + 1, sizeof(double)); memcpy(w + 1, v, m * sizeof(double));
  if (ft) { glp_ftran(p->lp, w); sgn(p, w); } else { sgn(p, w); glp_btran(p->lp, w); }
  memcpy(v, w + 1, m * sizeof(double)); free(w); return 0;
}
EXP int XPRSbtran_witharraysizes(void *prob, double *v, int64_t vs) { P(prob) return tran(p, "XPRSbtran", v, vs, 0); }
EXP int XPRSftran_witharraysizes(void *prob, double *v, int64_t vs) { P(prob) return tran(p, "XPRSftran", v, vs, 1); }
static int stran(xprob *p, const char *fn, double *val, int64_t vs, int *ind, int64_t is, int *nc, int ft) {
  int m = nrows(p); CHK(nc && *nc >= 0 && *nc <= m, "%s: number of coefficients out of range", fn);
  NEED(val, vs, m, fn); NEED(ind, is, m, fn);
  for (int k = 0; k < *nc; k++) CHK(ind[k] >= 0 && ind[k] < m, "%s: index %d out of range", fn, ind[k]);
  double *w = calloc(m + 1, sizeof(double));
  for (int k = 0; k < *nc; k++) w[ind[k]] += val[k];
  int rc = tran(p, fn, w, m, ft), z = 0;
  for (int i = 0; !rc && i < m; i++) if (w[i] != 0) { val[z] = w[i]; ind[z++] = i; }
  if (!rc) *nc = z; free(w); return rc;
}
EXP int XPRSsparsebtran_witharraysizes(void *prob, double *v, int64_t vs, int *ind, int64_t is, int *nc) { P(prob) return stran(p, "XPRSsparsebtran", v, vs, ind, is, nc, 0); }
EXP int XPRSsparseftran_witharraysizes(void *prob, double *v, int64_t vs, int *ind, int64_t is, int *nc) { P(prob) return stran(p, "XPRSsparseftran", v, vs, ind, is, nc, 1); }
EXP int XPRSgetpivotorder_witharraysizes(void *prob, int *po, int64_t ps) {
  P(prob) if (bfready(p, "XPRSgetpivotorder")) return RC_ERR;
  NEED(po, ps, nrows(p), "XPRSgetpivotorder");
  for (int k = 1; k <= nrows(p); k++) po[k - 1] = glp_get_bhead(p->lp, k) - 1;
  return 0;
}
/* ratio test for an entering variable: the basic variables that reach a bound first leave; x: all values after the pivot (rows: slacks) */
EXP int XPRSgetpivots_witharraysizes(void *prob, int enter, int *out, int64_t os, double *x, int64_t xs, double *obj, int *np, int maxp) {
  P(prob) int m = nrows(p), n = ncols(p), k = enter + 1;
  CHK(enter >= 0 && enter < m + n, "XPRSgetpivots: variable %d out of range", enter);
  if (bfready(p, "XPRSgetpivots")) return RC_ERR;
  CHK(vstat(p->lp, k) != GLP_BS, "XPRSgetpivots: variable %d is basic", enter);
  CHK(maxp >= 0, "XPRSgetpivots: negative maxpivots"); if (out) NEED(out, os, maxp, "XPRSgetpivots"); if (x) NEED(x, xs, m + n, "XPRSgetpivots");
  if (glp_get_prim_stat(p->lp) == GLP_UNDEF) glp_warm_up(p->lp);
  int *ind = malloc((m + 2) * sizeof(int)), z = 0, len; double *val = malloc((m + 2) * sizeof(double)), lo, up;
  double *th = malloc((m + 2) * sizeof(double)), st = INF;
  int dir = vstat(p->lp, k) == GLP_NU ? -1 : 1;
  len = glp_eval_tab_col(p->lp, k, ind, val);
  for (int t = 1; t <= len; t++) {
    double r = dir * val[t], v = vval(p->lp, ind[t]), s = -1; vbnd(p->lp, ind[t], &lo, &up);
    if (r > 1e-12 && up < INF) s = (up - v) / r; else if (r < -1e-12 && lo > -INF) s = (lo - v) / r;
    th[t] = s >= 0 ? s : INF; if (th[t] < st) st = th[t];
  }
  vbnd(p->lp, k, &lo, &up); double fl = lo > -INF && up < INF ? up - lo : INF;  /* the entering variable's bound flip */
  for (int t = 1; t <= len && st <= fl; t++) if (th[t] <= st + 1e-9 && z < maxp) { if (out) out[z] = ind[t] - 1; z++; }
  if (fl < st) st = fl;
  if (x) for (int i = 1; i <= m + n; i++) x[i - 1] = vval(p->lp, i);
  if (x && st < INF) { x[k - 1] += dir * st; for (int t = 1; t <= len; t++) x[ind[t] - 1] += dir * val[t] * st; }
  for (int i = 1; x && i <= m; i++) { int t = glp_get_row_type(p->lp, i); x[i - 1] = (t == GLP_LO ? glp_get_row_lb(p->lp, i) : t == GLP_FR ? 0 : glp_get_row_ub(p->lp, i)) - x[i - 1]; }
  if (obj) *obj = glp_get_obj_val(p->lp) + (st < INF ? dir * vdj(p->lp, k) * st : 0);
  if (np) *np = z;
  free(ind); free(val); free(th); return 0;
}
EXP int XPRSpivot(void *prob, int enter, int leave) {
  P(prob) int m = nrows(p), n = ncols(p), e = enter + 1, l = leave + 1;
  CHK(enter >= 0 && enter < m + n && leave >= 0 && leave < m + n, "XPRSpivot: variable index (%d,%d) out of range", enter, leave);
  if (bfready(p, "XPRSpivot")) return RC_ERR;
  CHK(vstat(p->lp, e) != GLP_BS && vstat(p->lp, l) == GLP_BS, "XPRSpivot: %d must be nonbasic and %d basic", enter, leave);
  if (glp_get_prim_stat(p->lp) == GLP_UNDEF) glp_warm_up(p->lp);
  int se = vstat(p->lp, e); double lo, up, v = vval(p->lp, l); vbnd(p->lp, l, &lo, &up);
  int sl = up < INF && (lo <= -INF || fabs(up - v) < fabs(v - lo)) ? GLP_NU : GLP_NL;
#define SETST(k, s) ((k) <= m ? glp_set_row_stat(p->lp, (k), (s)) : glp_set_col_stat(p->lp, (k) - m, (s)))
  SETST(e, GLP_BS); SETST(l, sl);
  if (glp_warm_up(p->lp)) { SETST(e, se); SETST(l, GLP_BS); glp_warm_up(p->lp); return seterr(p, RC_ERR, "XPRSpivot: the new basis is singular"); }
#undef SETST
  return 0;
}
/* condition of the basis: ||B|| ||B^-1||, unscaled and with GLPK's scale factors; norm 0 max row sum, 1 max column sum, 2 Frobenius */
static double rs_(xprob *p, int i) { return glp_get_rii(p->lp, i); }
static double bsc(xprob *p, int k) { int m = nrows(p), v = glp_get_bhead(p->lp, k); return v > m ? glp_get_sjj(p->lp, v - m) : 1 / rs_(p, v); }
typedef struct { double n, c, *r; } nacc;  /* a matrix norm taken column by column: the norm so far, this column's sum, row sums */
static void nput(nacc *a, int i, double v, int norm) { v = fabs(v); a->c += norm == 2 ? v * v : v; a->r[i] += v; }
static void ncol(nacc *a, int norm) { a->n = norm == 2 ? a->n + a->c : a->c > a->n ? a->c : a->n; a->c = 0; }
static double nget(nacc *a, int m, int norm) {
  if (!norm) { a->n = 0; for (int i = 1; i <= m; i++) if (a->r[i] > a->n) a->n = a->r[i]; }
  free(a->r); return norm == 2 ? sqrt(a->n) : a->n;
}
static int cond(xprob *p, const char *fn, int norm, double *c, double *sc) {
  if (bfready(p, fn)) return RC_ERR;
  int m = nrows(p), *ind = malloc((m + 2) * sizeof(int)); double *val = malloc((m + 2) * sizeof(double)), *w = malloc((m + 1) * sizeof(double));
  nacc a[4]; for (int q = 0; q < 4; q++) a[q] = (nacc){0, 0, calloc(m + 1, sizeof(double))};  /* B, B scaled, B^-1, B^-1 scaled */
  for (int k = 1; k <= m; k++) {
    int v = glp_get_bhead(p->lp, k), len = 1;
    if (v <= m) { ind[1] = v; val[1] = 1; } else len = glp_get_mat_col(p->lp, v - m, ind, val);
    for (int t = 1; t <= len; t++) { nput(&a[0], ind[t], val[t], norm); nput(&a[1], ind[t], rs_(p, ind[t]) * val[t] * bsc(p, k), norm); }
    for (int i = 1; i <= m; i++) w[i] = i == k; glp_ftran(p->lp, w); sgn(p, w);
    for (int i = 1; i <= m; i++) { nput(&a[2], i, w[i], norm); nput(&a[3], i, w[i] / bsc(p, i) / rs_(p, k), norm); }
    for (int q = 0; q < 4; q++) ncol(&a[q], norm);
  }
  double n0 = nget(&a[0], m, norm), n1 = nget(&a[1], m, norm), n2 = nget(&a[2], m, norm), n3 = nget(&a[3], m, norm);
  if (c) *c = n0 * n2; if (sc) *sc = n1 * n3;
  free(ind); free(val); free(w); return 0;
}
EXP int XPRSbasiscondition(void *prob, double *c, double *sc) { P(prob) return cond(p, "XPRSbasiscondition", 1, c, sc); }
/* type 0: condition number; 1: primal residual |B xB + N xN - b|; 2: dual residual |B'y - cB|; norm 0 max, 1 sum, 2 euclidean */
EXP int XPRSbasisstability(void *prob, int type, int norm, int scaled, double *v) {
  P(prob) CHK(type >= 0 && type <= 2 && norm >= 0 && norm <= 2, "XPRSbasisstability: type %d or norm %d not available in the xprs stand-in", type, norm);
  if (type == 0) { double c, sc; if (cond(p, "XPRSbasisstability", norm, &c, &sc)) return RC_ERR; *v = scaled ? sc : c; return 0; }
  if (bfready(p, "XPRSbasisstability")) return RC_ERR;
  if (glp_get_prim_stat(p->lp) == GLP_UNDEF) glp_warm_up(p->lp);
  int m = nrows(p), n = ncols(p), *ind = malloc((m + n + 2) * sizeof(int)); double *val = malloc((m + n + 2) * sizeof(double)), r = 0;
  for (int a = 1; a <= (type == 1 ? m : n); a++) {
    double e = 0;
    if (type == 1) { int len = glp_get_mat_row(p->lp, a, ind, val); e = -glp_get_row_prim(p->lp, a); for (int t = 1; t <= len; t++) e += val[t] * glp_get_col_prim(p->lp, ind[t]); }
    else if (glp_get_col_stat(p->lp, a) == GLP_BS) {
      int len = glp_get_mat_col(p->lp, a, ind, val); e = glp_get_obj_coef(p->lp, a);
      for (int t = 1; t <= len; t++) e -= val[t] * glp_get_row_dual(p->lp, ind[t]);
    }
    if (scaled) e *= type == 1 ? rs_(p, a) : glp_get_sjj(p->lp, a);
    e = fabs(e); r = norm == 0 ? (e > r ? e : r) : norm == 1 ? r + e : r + e * e;
  }
  *v = norm == 2 ? sqrt(r) : r; free(ind); free(val); return 0;
}
/* scaling: powers of two; GLPK keeps the factors and the simplex uses them */
EXP int XPRSscale_witharraysizes(void *prob, const int *rsc, int64_t rss, const int *csc, int64_t css) {
  P(prob) int m = nrows(p), n = ncols(p);
  if (!rsc && !csc) { if (m && n) glp_scale_prob(p->lp, GLP_SF_AUTO); return 0; }
  if (rsc) NEED(rsc, rss, m, "XPRSscale"); if (csc) NEED(csc, css, n, "XPRSscale");
  for (int i = 0; rsc && i < m; i++) CHK(abs(rsc[i]) < 60, "XPRSscale: row scale exponent %d out of range", rsc[i]);
  for (int j = 0; csc && j < n; j++) CHK(abs(csc[j]) < 60, "XPRSscale: column scale exponent %d out of range", csc[j]);
  for (int i = 0; rsc && i < m; i++) glp_set_rii(p->lp, i + 1, ldexp(1, rsc[i]));
  for (int j = 0; csc && j < n; j++) glp_set_sjj(p->lp, j + 1, ldexp(1, csc[j]));
  return 0;
}
EXP int XPRSgetscale_witharraysizes(void *prob, int *rsc, int64_t rss, int *csc, int64_t css) {
  P(prob) int m = nrows(p), n = ncols(p); if (rsc) NEED(rsc, rss, m, "XPRSgetscale"); if (csc) NEED(csc, css, n, "XPRSgetscale");
  for (int i = 0; rsc && i < m; i++) rsc[i] = (int)lround(log2(glp_get_rii(p->lp, i + 1)));
  for (int j = 0; csc && j < n; j++) csc[j] = (int)lround(log2(glp_get_sjj(p->lp, j + 1)));
  return 0;
}
/* strong branching: each bound change solved on a copy from the current basis */
static int sbranch(xprob *p, const char *fn, int nb, const int *ci, int64_t cis, const char *bt, int64_t bts, const double *bv, int64_t bvs,
                   int itlim, double *ov, int64_t ovs, int *st, int64_t sts, sbsolve_fn cb, void *ctx) {
  CHK(nb >= 0, "%s: negative number of bounds", fn);
  NEED(ci, cis, nb, fn); NEED(bt, bts, nb, fn); NEED(bv, bvs, nb, fn); NEED(ov, ovs, nb, fn); NEED(st, sts, nb, fn);
  for (int k = 0; k < nb; k++) {
    CHK(ci[k] >= 0 && ci[k] < ncols(p), "%s: column %d out of range", fn, ci[k]);
    CHK(bt[k] == 'U' || bt[k] == 'L' || bt[k] == 'B', "%s: bound type '%c' is not U, L or B", fn, bt[k]);
  }
  for (int k = 0; k < nb; k++) {
    glp_prob *q = glp_create_prob(); glp_copy_prob(q, p->lp, GLP_OFF);
    int j = ci[k] + 1; double lo, up; vbnd(q, nrows(p) + j, &lo, &up);
    if (bt[k] != 'U') lo = bv[k]; if (bt[k] != 'L') up = bv[k];
    if (lo <= up) glp_set_col_bnds(q, j, lo > -INF && up < INF ? (lo == up ? GLP_FX : GLP_DB) : lo > -INF ? GLP_LO : up < INF ? GLP_UP : GLP_FR, lo, up);
    int s = lo > up ? 2 : an_lpsolve(q, itlim > 0 ? itlim : 0);
    ov[k] = s == 2 ? (glp_get_obj_dir(q) == GLP_MIN ? INF : -INF) : glp_get_obj_val(q);
    st[k] = s;  /* LPSTATUS codes: 1 optimal, 2 infeasible, 4 unfinished (iteration limit), 5 unbounded */
    glp_delete_prob(q);
    if (cb && ((sbsolve_fn)cb)(p, ctx, k)) break;
  }
  return 0;
}
EXP int XPRSstrongbranch_witharraysizes(void *prob, int nb, const int *ci, int64_t cis, const char *bt, int64_t bts, const double *bv, int64_t bvs,
                                        int il, double *ov, int64_t ovs, int *st, int64_t sts) {
  P(prob) return sbranch(p, "XPRSstrongbranch", nb, ci, cis, bt, bts, bv, bvs, il, ov, ovs, st, sts, NULL, NULL);
}
EXP int XPRSstrongbranchcb_witharraysizes(void *prob, int nb, const int *ci, int64_t cis, const char *bt, int64_t bts, const double *bv, int64_t bvs,
                                          int il, double *ov, int64_t ovs, int *st, int64_t sts, void *cb, void *ctx) {
  P(prob) return sbranch(p, "XPRSstrongbranchcb", nb, ci, cis, bt, bts, bv, bvs, il, ov, ovs, st, sts, (sbsolve_fn)cb, ctx);
}
/* crossover: the simplex (from the current basis, on a copy) gives the basic optimum, which becomes the
 * problem's basis and LP solution; nothing to do when the basis is already optimal */
EXP int XPRScrossoverlpsol(void *prob, int *status) {
  P(prob) CHK(p->haslp, "XPRScrossoverlpsol: no LP solution is available");
  int m = nrows(p), n = ncols(p);
  if (glp_get_status(p->lp) == GLP_OPT) { *status = 0; return 0; }
  glp_prob *q = glp_create_prob(); glp_copy_prob(q, p->lp, GLP_OFF);
  int s = an_lpsolve(q, 0);
  if (s == 1) {
    for (int i = 1; i <= m; i++) glp_set_row_stat(p->lp, i, glp_get_row_stat(q, i));
    for (int j = 1; j <= n; j++) glp_set_col_stat(p->lp, j, glp_get_col_stat(q, j));
    glp_warm_up(p->lp);
    for (int j = 0; j < n; j++) { p->x[j] = glp_get_col_prim(p->lp, j + 1); p->dj[j] = glp_get_col_dual(p->lp, j + 1); }
    for (int i = 0; i < m; i++) {
      int t = glp_get_row_type(p->lp, i + 1); double r = t == GLP_LO ? glp_get_row_lb(p->lp, i + 1) : t == GLP_FR ? 0 : glp_get_row_ub(p->lp, i + 1);
      p->slk[i] = r - glp_get_row_prim(p->lp, i + 1); p->dual[i] = glp_get_row_dual(p->lp, i + 1);
    }
    p->lpobj = glp_get_obj_val(p->lp); p->lpstatus = 1; p->iters += glp_get_it_cnt(q);
  }
  glp_delete_prob(q); *status = s == 1 ? 0 : 1; return 0;
}
EXP int XPRStriggerrestart(void *prob, int *status) { P(prob) *status = 1; return 0; }  /* GLPK's search cannot restart: none scheduled */

/* ---- sensitivity ---- */
EXP int XPRSobjsa_witharraysizes(void *prob, int nc, const int *ci, int64_t cis, double *lo, int64_t los, double *up, int64_t ups) {
  P(prob) CHK(nc >= 0, "XPRSobjsa: negative count"); NEED(ci, cis, nc, "XPRSobjsa"); NEED(lo, los, nc, "XPRSobjsa"); NEED(up, ups, nc, "XPRSobjsa");
  for (int k = 0; k < nc; k++) CHK(ci[k] >= 0 && ci[k] < ncols(p), "XPRSobjsa: column %d out of range", ci[k]);
  if (optbasis(p, "XPRSobjsa")) return RC_ERR;
  for (int k = 0; k < nc; k++) {
    double c1, c2, v1, v2; int a, b, j = nrows(p) + ci[k] + 1, s = vstat(p->lp, j), u = (s == GLP_NU) == (glp_get_obj_dir(p->lp) == GLP_MIN);
    double d = glp_get_obj_coef(p->lp, ci[k] + 1) - vdj(p->lp, j);  /* nonbasic: the cost at which the reduced cost vanishes */
    if (s != GLP_BS) { lo[k] = s == GLP_NS || u ? -INF : d; up[k] = s == GLP_NS || !u ? INF : d; continue; }
    glp_analyze_coef(p->lp, j, &c1, &a, &v1, &c2, &b, &v2);
    lo[k] = fin(c1); up[k] = fin(c2);
  }
  return 0;
}
EXP int XPRSbndsa_witharraysizes(void *prob, int nc, const int *ci, int64_t cis, double *ll, int64_t lls, double *lu, int64_t lus, double *ul, int64_t uls, double *uu, int64_t uus) {
  P(prob) CHK(nc >= 0, "XPRSbndsa: negative count"); NEED(ci, cis, nc, "XPRSbndsa");
  NEED(ll, lls, nc, "XPRSbndsa"); NEED(lu, lus, nc, "XPRSbndsa"); NEED(ul, uls, nc, "XPRSbndsa"); NEED(uu, uus, nc, "XPRSbndsa");
  for (int k = 0; k < nc; k++) CHK(ci[k] >= 0 && ci[k] < ncols(p), "XPRSbndsa: column %d out of range", ci[k]);
  if (optbasis(p, "XPRSbndsa")) return RC_ERR;
  for (int k = 0; k < nc; k++) {
    int j = nrows(p) + ci[k] + 1, s = vstat(p->lp, j), a, b; double x = vval(p->lp, j), v1 = x, v2 = x;
    if (s != GLP_BS && s != GLP_NF) { glp_analyze_bound(p->lp, j, &v1, &a, &v2, &b); v1 = fin(v1); v2 = fin(v2); }
    ll[k] = s == GLP_NL || s == GLP_NS ? v1 : -INF; lu[k] = s == GLP_NL || s == GLP_NS ? v2 : x;  /* active bound: GLPK's range */
    ul[k] = s == GLP_NU || s == GLP_NS ? v1 : x; uu[k] = s == GLP_NU || s == GLP_NS ? v2 : INF;
  }
  return 0;
}
EXP int XPRSrhssa_witharraysizes(void *prob, int nr, const int *ri, int64_t ris, double *lo, int64_t los, double *up, int64_t ups) {
  P(prob) CHK(nr >= 0, "XPRSrhssa: negative count"); NEED(ri, ris, nr, "XPRSrhssa"); NEED(lo, los, nr, "XPRSrhssa"); NEED(up, ups, nr, "XPRSrhssa");
  for (int k = 0; k < nr; k++) CHK(ri[k] >= 0 && ri[k] < nrows(p), "XPRSrhssa: row %d out of range", ri[k]);
  if (optbasis(p, "XPRSrhssa")) return RC_ERR;
  for (int k = 0; k < nr; k++) {
    int i = ri[k] + 1, s = glp_get_row_stat(p->lp, i), t = glp_get_row_type(p->lp, i), a, b; double v = glp_get_row_prim(p->lp, i), v1, v2;
    if (s != GLP_BS && s != GLP_NF) { glp_analyze_bound(p->lp, i, &v1, &a, &v2, &b); lo[k] = fin(v1); up[k] = fin(v2); }
    else { lo[k] = t == GLP_LO ? -INF : t == GLP_FR ? -INF : v; up[k] = t == GLP_LO || t == GLP_FX ? v : t == GLP_DB ? v + glp_get_row_ub(p->lp, i) - glp_get_row_lb(p->lp, i) : INF; }  /* basic: until the activity meets a bound (a range keeps its width) */
  }
  return 0;
}
/* dual ranges: the row's dual in the bases met when its right-hand side leaves its range on either side */
EXP int XPRSestimaterowdualranges_witharraysizes(void *prob, int nr, const int *ri, int64_t ris, int il, double *mn, int64_t mns, double *mx, int64_t mxs) {
  P(prob) CHK(nr >= 0, "XPRSestimaterowdualranges: negative count"); NEED(ri, ris, nr, "XPRSestimaterowdualranges");
  NEED(mn, mns, nr, "XPRSestimaterowdualranges"); NEED(mx, mxs, nr, "XPRSestimaterowdualranges");
  for (int k = 0; k < nr; k++) CHK(ri[k] >= 0 && ri[k] < nrows(p), "XPRSestimaterowdualranges: row %d out of range", ri[k]);
  double *lo = malloc((nr + 1) * sizeof(double)), *up = malloc((nr + 1) * sizeof(double));
  if (XPRSrhssa_witharraysizes(prob, nr, ri, ris, lo, nr, up, nr)) { free(lo); free(up); return RC_ERR; }
  for (int k = 0; k < nr; k++) {
    int i = ri[k] + 1, t = glp_get_row_type(p->lp, i); double y = glp_get_row_dual(p->lp, i);
    mn[k] = mx[k] = y;
    for (int side = 0; side < 2 && t != GLP_FR; side++) {
      double r = side ? up[k] : lo[k]; if (fabs(r) >= INF) continue;
      r += (side ? 1 : -1) * (1 + fabs(r)) * 1e-3;
      glp_prob *q = glp_create_prob(); glp_copy_prob(q, p->lp, GLP_OFF);
      double l = glp_get_row_lb(q, i), u = glp_get_row_ub(q, i), d = r - (t == GLP_LO ? l : u);
      if (t == GLP_FX) l = u = r; else if (t == GLP_DB) { l += d; u += d; } else if (t == GLP_LO) l = r; else u = r;
      glp_set_row_bnds(q, i, t, l, u);
      if (an_lpsolve(q, il) == 1) { double z = glp_get_row_dual(q, i); if (z < mn[k]) mn[k] = z; if (z > mx[k]) mx[k] = z; }
      glp_delete_prob(q);
    }
  }
  free(lo); free(up); return 0;
}

/* ---- presolve: the stand-in's presolved problem is the original one ---- */
static int passvec(xprob *p, const char *fn, const double *a, int64_t as, double *b, int64_t bs) {
  NEED(a, as, ncols(p), fn); NEED(b, bs, ncols(p), fn); memmove(b, a, ncols(p) * sizeof(double)); return 0;
}
EXP int XPRSpresolvesol_witharraysizes(void *prob, const double *o, int64_t os, double *x, int64_t xs) { P(prob) return passvec(p, "XPRSpresolvesol", o, os, x, xs); }
EXP int XPRSpostsolvesol_witharraysizes(void *prob, const double *x, int64_t xs, double *o, int64_t os) { P(prob) return passvec(p, "XPRSpostsolvesol", x, xs, o, os); }
EXP int XPRSpostsolve(void *prob) { P(prob) return 0; }
EXP int XPRSloadsecurevecs_witharraysizes(void *prob, int nr, int nc, const int *ri, int64_t ris, const int *ci, int64_t cis) {
  P(prob) CHK(nr >= 0 && nc >= 0, "XPRSloadsecurevecs: negative count"); NEED(ri, ris, nr, "XPRSloadsecurevecs"); NEED(ci, cis, nc, "XPRSloadsecurevecs");
  for (int k = 0; k < nr; k++) CHK(ri[k] >= 0 && ri[k] < nrows(p), "XPRSloadsecurevecs: row %d out of range", ri[k]);
  for (int k = 0; k < nc; k++) CHK(ci[k] >= 0 && ci[k] < ncols(p), "XPRSloadsecurevecs: column %d out of range", ci[k]);
  return 0;  /* no presolve removes anything, so every row and column is kept */
}
EXP int XPRSpresolverow_witharraysizes(void *prob, char rt, int no, const int *oc, int64_t ocs, const double *ov, int64_t ovs, double orhs, int maxc,
                                       int *nc, int *ci, int64_t cis, double *cv, int64_t cvs, double *rhs, int *status) {
  P(prob) int n = ncols(p); CHK(no >= 0 && maxc >= 0, "XPRSpresolverow: negative count");
  CHK(rt == 'L' || rt == 'G' || rt == 'E', "XPRSpresolverow: row type '%c' is not L, G or E", rt);
  NEED(oc, ocs, no, "XPRSpresolverow"); NEED(ov, ovs, no, "XPRSpresolverow"); NEED(ci, cis, maxc, "XPRSpresolverow"); NEED(cv, cvs, maxc, "XPRSpresolverow");
  for (int k = 0; k < no; k++) CHK(oc[k] >= 0 && oc[k] < n, "XPRSpresolverow: column %d out of range", oc[k]);
  double *w = calloc(n + 1, sizeof(double)); int z = 0;
  for (int k = 0; k < no; k++) w[oc[k]] += ov[k];
  for (int j = 0; j < n; j++) if (w[j] != 0) z++;
  *nc = z; *rhs = orhs;
  if (z > maxc) *status = -2;  /* no room for the presolved row */
  else { z = 0; for (int j = 0; j < n; j++) if (w[j] != 0) { ci[z] = j; cv[z++] = w[j]; } *status = 0; }
  free(w); return 0;
}

/* ---- save / restore: "XPRS-STANDIN-SAVE 1", name, controls, quadratic terms, solution, MIP entities, formulas and
 * objectives (as raw blocks), then GLPK's model text ---- */
void sv_put(FILE *o, const void *v, size_t n) {  /* a raw block: "<bytes> <hex>" */
  fprintf(o, "%zu ", n); for (size_t k = 0; k < n; k++) fprintf(o, "%02x", ((const unsigned char *)v)[k]); fputc('\n', o);
}
void *sv_get(FILE *in, size_t *n) {  /* NULL for an empty block */
  size_t z = 0; unsigned x; if (fscanf(in, "%zu", &z) != 1) z = 0; fgetc(in);
  unsigned char *v = z ? malloc(z) : NULL; for (size_t k = 0; k < z; k++) v[k] = fscanf(in, "%2x", &x) == 1 ? x : 0;
  fgetc(in); if (n) *n = z; return v;
}
static void wvec(FILE *o, const char *tag, const double *v, int n) {
  if (!v) return; fprintf(o, "%s %d", tag, n); for (int k = 0; k < n; k++) fprintf(o, " %.17g", v[k]); fprintf(o, "\n");
}
EXP int XPRSsaveas(void *prob, const char *f) {
  P(prob) CHK(f && *f, "XPRSsaveas: no file name");
  char *n = fnm(p, f, ".svf"), t[] = "/tmp/xprssaveXXXXXX"; int fd = mkstemp(t), to = glp_term_out(GLP_OFF); FILE *o = fopen(n, "w"), *g = NULL;
  if (fd >= 0) close(fd);
  int wr = fd < 0 || glp_write_prob(p->lp, 0, t); glp_term_out(to);
  if (!o || wr || !(g = fopen(t, "r"))) {
    if (o) fclose(o); if (fd >= 0) unlink(t); seterr(p, RC_ERR, "XPRSsaveas: cannot write '%s'", n); free(n); return RC_ERR;
  }
  int m = nrows(p), nc = ncols(p);
  fprintf(o, "XPRS-STANDIN-SAVE 1\nNAME %s\n", p->name);
  for (int i = 0; i < p->nctl; i++) {
    ctl *c = &p->ctl[i];
    if (c->type == 1) fprintf(o, "CTLI %d %lld\n", c->id, (long long)c->i); else if (c->type == 2) fprintf(o, "CTLD %d %.17g\n", c->id, c->d);
    else fprintf(o, "CTLS %d %s\n", c->id, c->s ? c->s : "");
  }
  fprintf(o, "OBJCTL %.17g %.17g %.17g %.17g\n", p->oprio[0], p->oprio[1], p->oprio[2], p->oprio[3]);
  for (int k = 0; k < p->nq; k++) fprintf(o, "Q %d %d %d %.17g\n", p->q[k].r, p->q[k].c1, p->q[k].c2, p->q[k].v);
  fprintf(o, "STATE %d %d %d %d %d %d %d %d %d %d %d %.17g %.17g %.17g\n", p->lpstatus, p->mipstatus, p->solstatus, p->solvestatus, p->stopstatus,
          p->opttype, p->iters, p->nodes, p->mipsols, p->haslp, p->hasmip, p->lpobj, p->mipobj, p->bound);
  if (p->haslp) { wvec(o, "X", p->x, nc); wvec(o, "SLK", p->slk, m); wvec(o, "DUAL", p->dual, m); wvec(o, "DJ", p->dj, nc); }
  if (p->hasmip) { wvec(o, "MX", p->mx, nc); wvec(o, "MSLK", p->mslk, m); }
  ment_save(p, o); nlp_save(p, o); mobj_save(p, o);
  fprintf(o, "MODEL\n"); char b[4096]; size_t r;
  while ((r = fread(b, 1, sizeof b, g)) > 0) fwrite(b, 1, r, o);
  fclose(g); unlink(t); int bad = fclose(o) != 0; free(n);
  return bad ? seterr(p, RC_ERR, "XPRSsaveas: write error") : 0;
}
EXP int XPRSsave(void *prob) { P(prob) return XPRSsaveas(prob, p->name[0] ? p->name : "problem"); }
static double *rvec(char *l, const char *tag, int want) {
  size_t tl = strlen(tag); if (strncmp(l, tag, tl) || l[tl] != ' ') return NULL;
  char *s = l + tl, *e; int n = (int)strtol(s, &e, 10); if (n != want) return NULL;
  double *v = calloc(n + 1, sizeof(double)); for (int k = 0; k < n; k++) { s = e; v[k] = strtod(s, &e); }
  return v;
}
EXP int XPRSrestore(void *prob, const char *pn, const char *fl) {
  P(prob) (void)fl; CHK(!p->insolve, "XPRSrestore: the problem is being solved");
  char *n = fnm(p, pn, ".svf"), t[] = "/tmp/xprsrestXXXXXX"; FILE *in = fopen(n, "r"), *g = NULL; int fd = -1;
  size_t cap = 0; char *l = NULL;
  if (!in || getline(&l, &cap, in) < 0 || strncmp(l, "XPRS-STANDIN-SAVE 1", 19) || (fd = mkstemp(t)) < 0 || !(g = fdopen(fd, "w"))) {
    if (in) fclose(in); if (fd >= 0) { close(fd); unlink(t); }
    seterr(p, RC_ERR, "XPRSrestore: '%s' is not a problem saved by the xprs stand-in", n); free(n); free(l); return RC_ERR;
  }
  /* the model first: everything after the line MODEL */
  long pos = ftell(in); int inmodel = 0;
  while (getline(&l, &cap, in) >= 0) { if (inmodel) fputs(l, g); else if (!strcmp(l, "MODEL\n")) inmodel = 1; }
  fclose(g);
  glp_prob *q = glp_create_prob(); int to = glp_term_out(GLP_OFF), rd = !inmodel || glp_read_prob(q, 0, t); glp_term_out(to);
  if (rd) { glp_delete_prob(q); fclose(in); unlink(t); seterr(p, RC_ERR, "XPRSrestore: the model in '%s' cannot be read", n); free(n); free(l); return RC_ERR; }
  unlink(t); glp_erase_prob(p->lp); glp_copy_prob(p->lp, q, GLP_ON); glp_delete_prob(q);
  resetsol(p); p->nq = 0; for (int i = 0; i < p->nctl; i++) free(p->ctl[i].s); p->nctl = 0; ment_clear(p); nlp_free(p); mobj_free(p);
  int m = nrows(p), nc = ncols(p);
  fseek(in, pos, SEEK_SET);
  while (getline(&l, &cap, in) >= 0 && strcmp(l, "MODEL\n")) {
    l[strcspn(l, "\n")] = 0; int id; long long iv; double d; qt qq; double *v;
    if (!strncmp(l, "NAME ", 5)) snprintf(p->name, sizeof p->name, "%s", l + 5);
    else if (sscanf(l, "CTLI %d %lld", &id, &iv) == 2) XPRSsetintcontrol64(p, id, iv);
    else if (sscanf(l, "CTLD %d %lf", &id, &d) == 2) XPRSsetdblcontrol(p, id, d);
    else if (sscanf(l, "CTLS %d", &id) == 1) { char *s = strchr(l + 5, ' '); XPRSsetstrcontrol(p, id, s ? s + 1 : ""); }
    else if (!strncmp(l, "OBJCTL ", 7)) sscanf(l + 7, "%lf %lf %lf %lf", &p->oprio[0], &p->oprio[1], &p->oprio[2], &p->oprio[3]);
    else if (sscanf(l, "Q %d %d %d %lf", &qq.r, &qq.c1, &qq.c2, &qq.v) == 4) {
      if (p->nq == p->cq) { p->cq = p->cq ? 2 * p->cq : 8; p->q = realloc(p->q, p->cq * sizeof(qt)); }
      p->q[p->nq++] = qq;
    }
    else if (!strncmp(l, "STATE ", 6)) sscanf(l + 6, "%d %d %d %d %d %d %d %d %d %d %d %lf %lf %lf", &p->lpstatus, &p->mipstatus, &p->solstatus, &p->solvestatus,
                                             &p->stopstatus, &p->opttype, &p->iters, &p->nodes, &p->mipsols, &p->haslp, &p->hasmip, &p->lpobj, &p->mipobj, &p->bound);
    else if ((v = rvec(l, "X", nc))) p->x = v; else if ((v = rvec(l, "SLK", m))) p->slk = v; else if ((v = rvec(l, "DUAL", m))) p->dual = v;
    else if ((v = rvec(l, "DJ", nc))) p->dj = v; else if ((v = rvec(l, "MX", nc))) p->mx = v; else if ((v = rvec(l, "MSLK", m))) p->mslk = v;
    else if (!strcmp(l, "MENT")) ment_load(p, in); else if (!strcmp(l, "NLP")) nlp_load(p, in); else if (!strcmp(l, "MOBJ")) mobj_load(p, in);
  }
  fclose(in); free(l); free(n);
  if (p->haslp && !(p->x && p->slk && p->dual && p->dj)) p->haslp = 0;
  if (p->hasmip && !(p->mx && p->mslk)) p->hasmip = 0;
  return 0;
}

/* ---- alter file: MPS-like, by name. In a BOUNDS section "UP|LO|FX|FR|MI|PL [set] column value", in a RHS
 * section "[set] row value [row value]"; outside sections one change a line: "UP|LO|FX|FR|MI|PL column value" or
 * "RHS row value". NAME and ENDATA lines and '*' comments are skipped. ---- */
EXP int XPRSalter(void *prob, const char *f) {
  P(prob) CHK(f && *f, "XPRSalter: no file name");
  FILE *in = fopen(f, "r"); CHK(in, "XPRSalter: cannot read '%s'", f);
  char l[1100], a[512], b[512], c[512], d[512], f5[64], *tk[] = {a, b, c, d, f5}; int ln = 0, rc = 0, sec = 0;  /* 1 BOUNDS, 2 RHS */
  while (!rc && fgets(l, sizeof l, in)) {
    ln++; int k = sscanf(l, "%511s %511s %511s %511s %63s", a, b, c, d, f5);
    if (k < 1 || l[0] == '*') continue;
    if (!isspace((unsigned char)l[0]) && k == 1) { sec = !strcmp(a, "BOUNDS") ? 1 : !strcmp(a, "RHS") ? 2 : 0; continue; }
    if (k < 2 || !strcmp(a, "NAME")) continue;
    int isrhs = sec == 2 || (!sec && !strcmp(a, "RHS"));
    const char *name, *vs;
    if (sec == 2) { name = tk[k % 2]; vs = tk[k % 2 + 1]; }
    else { if (k < 3 && strcmp(a, "FR") && strcmp(a, "MI") && strcmp(a, "PL")) continue; name = k >= 4 ? c : b; vs = k >= 4 ? d : k == 3 ? c : "0"; }
  pair:;
    char *e; double v = strtod(vs, &e);
    if (*e) { rc = seterr(p, RC_ERR, "XPRSalter: line %d: bad value '%s'", ln, vs); break; }
    int idx = byname(p, isrhs, name);
    if (idx < 0) { rc = seterr(p, RC_ERR, "XPRSalter: line %d: unknown %s '%s'", ln, isrhs ? "row" : "column", name); break; }
    if (isrhs) {
      int i = idx + 1, t = glp_get_row_type(p->lp, i); double lo = glp_get_row_lb(p->lp, i), up = glp_get_row_ub(p->lp, i);
      if (t == GLP_DB) { lo += v - up; up = v; } else if (t == GLP_LO) lo = v; else if (t == GLP_FX) lo = up = v; else up = v;
      if (t != GLP_FR) glp_set_row_bnds(p->lp, i, t, lo, up);
      if (sec == 2 && k >= 4 && name != tk[k % 2 + 2]) { name = tk[k % 2 + 2]; vs = tk[k % 2 + 3]; goto pair; }  /* the line's second pair */
    } else {
      int j = idx + 1; double lo, up; vbnd(p->lp, nrows(p) + j, &lo, &up);
      if (!strcmp(a, "UP")) up = v; else if (!strcmp(a, "LO")) lo = v; else if (!strcmp(a, "FX")) lo = up = v;
      else if (!strcmp(a, "FR")) { lo = -INF; up = INF; } else if (!strcmp(a, "MI")) lo = -INF; else if (!strcmp(a, "PL")) up = INF;
      else { rc = seterr(p, RC_ERR, "XPRSalter: line %d: unknown change '%s'", ln, a); break; }
      if (lo > up) { rc = seterr(p, RC_ERR, "XPRSalter: line %d: lower bound above upper bound", ln); break; }
      glp_set_col_bnds(p->lp, j, lo > -INF && up < INF ? (lo == up ? GLP_FX : GLP_DB) : lo > -INF ? GLP_LO : up < INF ? GLP_UP : GLP_FR, lo, up);
    }
  }
  fclose(in); if (!rc) resetsol(p); return rc;
}

/* ---- solution files ---- */
static int cursol(xprob *p, const char *fn, const double **x) {
  int mip = p->opttype == 1 && p->hasmip; CHK(mip || p->haslp, "%s: no solution is available", fn);
  *x = mip ? p->mx : p->x; return 0;
}
/* a read solution: the LP solution (flag 'l' or a problem without entities), else a MIP start */
static int usesol(xprob *p, const char *fn, double *x, const char *flags) {
  int ents = 0; for (int j = 1; j <= ncols(p); j++) ents += glp_get_col_kind(p->lp, j) != GLP_CV;
  if ((flags && strchr(flags, 'l')) || !ents) return XPRSloadlpsol_witharraysizes(p, x, ncols(p), NULL, 0, NULL, 0, NULL, 0, NULL);
  return XPRSaddmipsol_witharraysizes(p, ncols(p), x, ncols(p), NULL, 0, fn);
}
/* SLX: "NAME <problem>", one " C <column> <value>" a line, "ENDATA" */
EXP int XPRSwriteslxsol(void *prob, const char *f, const char *flags) {
  P(prob) (void)flags; const double *x = NULL; if (cursol(p, "XPRSwriteslxsol", &x)) return RC_ERR;
  char *n = fnm(p, f, ".slx"), b[32]; FILE *o = fopen(n, "w");
  if (!o) { seterr(p, RC_ERR, "XPRSwriteslxsol: cannot write '%s'", n); free(n); return RC_ERR; }
  fprintf(o, "NAME %s\n", p->name);
  for (int j = 0; j < ncols(p); j++) fprintf(o, " C %s %.17g\n", nm(p, 0, j, b), x[j]);
  fprintf(o, "ENDATA\n"); fclose(o); free(n); return 0;
}
EXP int XPRSreadslxsol(void *prob, const char *f, const char *flags) {
  P(prob) char *n = fnm(p, f, ".slx"), l[1100], s[1024]; double v; FILE *in = fopen(n, "r");
  if (!in) { seterr(p, RC_ERR, "XPRSreadslxsol: cannot read '%s'", n); free(n); return RC_ERR; }
  double *x = calloc(ncols(p) + 1, sizeof(double)); int rc = 0;
  while (fgets(l, sizeof l, in)) {
    if (sscanf(l, " C %1023s %lf", s, &v) != 2) continue;
    int j = byname(p, 0, s);
    if (j < 0) { rc = seterr(p, RC_ERR, "XPRSreadslxsol: unknown column '%s' in '%s'", s, n); break; }
    x[j] = v;
  }
  fclose(in); if (!rc) rc = usesol(p, "XPRSreadslxsol", x, flags);
  free(x); free(n); return rc;
}
/* binary: "XPRSBSOL", int columns, doubles */
EXP int XPRSwritebinsol(void *prob, const char *f, const char *flags) {
  P(prob) (void)flags; const double *x = NULL; if (cursol(p, "XPRSwritebinsol", &x)) return RC_ERR;
  char *n = fnm(p, f, ".sol"); FILE *o = fopen(n, "wb"); int nc = ncols(p);
  if (!o) { seterr(p, RC_ERR, "XPRSwritebinsol: cannot write '%s'", n); free(n); return RC_ERR; }
  fwrite("XPRSBSOL", 1, 8, o); fwrite(&nc, sizeof nc, 1, o); fwrite(x, sizeof(double), nc, o);
  fclose(o); free(n); return 0;
}
EXP int XPRSreadbinsol(void *prob, const char *f, const char *flags) {
  P(prob) char *n = fnm(p, f, ".sol"), h[8]; FILE *in = fopen(n, "rb"); int nc = -1;
  if (!in) { seterr(p, RC_ERR, "XPRSreadbinsol: cannot read '%s'", n); free(n); return RC_ERR; }
  double *x = calloc(ncols(p) + 1, sizeof(double));
  int ok = fread(h, 1, 8, in) == 8 && !memcmp(h, "XPRSBSOL", 8) && fread(&nc, sizeof nc, 1, in) == 1 && nc == ncols(p)
           && fread(x, sizeof(double), nc, in) == (size_t)nc;
  fclose(in);
  int rc = ok ? usesol(p, "XPRSreadbinsol", x, flags) : seterr(p, RC_ERR, "XPRSreadbinsol: '%s' is not a solution of this problem's %d columns", n, ncols(p));
  free(x); free(n); return rc;
}
/* GLPK keeps the interior-point solution of the last glp_interior */
EXP int XPRSgetlastbarsol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js, int *st) {
  P(prob) int m = nrows(p), n = ncols(p), ipt = glp_ipt_status(p->lp);
  CHK(ipt != GLP_UNDEF, "XPRSgetlastbarsol: no barrier solution is available");
  if (x) NEED(x, xs, n, "XPRSgetlastbarsol"); if (s) NEED(s, ss, m, "XPRSgetlastbarsol");
  if (d) NEED(d, ds, m, "XPRSgetlastbarsol"); if (j) NEED(j, js, n, "XPRSgetlastbarsol");
  for (int c = 0; c < n; c++) { if (x) x[c] = glp_ipt_col_prim(p->lp, c + 1); if (j) j[c] = glp_ipt_col_dual(p->lp, c + 1); }
  for (int r = 0; r < m; r++) {
    int t = glp_get_row_type(p->lp, r + 1); double rhs = t == GLP_LO ? glp_get_row_lb(p->lp, r + 1) : t == GLP_FR ? 0 : glp_get_row_ub(p->lp, r + 1);
    if (s) s[r] = rhs - glp_ipt_row_prim(p->lp, r + 1); if (d) d[r] = glp_ipt_row_dual(p->lp, r + 1);
  }
  if (st) *st = ipt == GLP_OPT ? 1 : ipt == GLP_NOFEAS || ipt == GLP_INFEAS ? 2 : 4;  /* LPSTATUS codes */
  return 0;
}
