/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK, quadratic and nonlinear models to Ipopt. This file: the Ipopt solve of
 * QP, QCQP and formula (NLP) models, a depth-first branch and bound over Ipopt solves for
 * integer columns (MIP entities: on mipent.c's equivalent MIP, p->wlp), multistart jobs. Quadratic terms: objective 0.5 v x_i^2 on the diagonal,
 * v x_i x_j off it; rows v x_i^2 and 2 v x_i x_j. Ipopt objects live only inside one call. */
#include <math.h>
#include <limits.h>
#include <IpStdCInterface.h>
#include "xprs.h"

typedef void (*void_fn)(void *, void *);
typedef int (*int_fn)(void *, void *);
typedef int (*node_fn)(void *, void *, int *);
typedef int (*msjob_fn)(void *, void *, void *, const char *, int *);
typedef int (*mswin_fn)(void *, void *, void *, const char *);
#define NFIRE(p, k, T, ...) do { cbl *l_ = &(p)->cb[K_##k]; int n_ = l_->n; cbe *s_ = malloc((n_ + 1) * sizeof(cbe)); \
  memcpy(s_, l_->v, n_ * sizeof(cbe)); for (int i_ = 0; i_ < n_; i_++) ((T)s_[i_].fn)((p), s_[i_].ctx, ##__VA_ARGS__); free(s_); } while (0)
#define NFIRE_INT(p, k, rc) do { cbl *l_ = &(p)->cb[K_##k]; int n_ = l_->n; cbe *s_ = malloc((n_ + 1) * sizeof(cbe)); \
  memcpy(s_, l_->v, n_ * sizeof(cbe)); for (int i_ = 0; i_ < n_; i_++) if (((int_fn)s_[i_].fn)((p), s_[i_].ctx)) rc = 1; free(s_); } while (0)
enum { C_OUTPUTLOG = 8035, C_MAXTIME = 8020, C_TIMELIMIT = 7158, C_LPITERLIMIT = 8007, C_MAXNODE = 8018, C_MAXMIPSOL = 8021,
       C_FEASTOL = 7003, C_MIPTOL = 7009, C_MIPRELSTOP = 7020, C_MIPABSSTOP = 7019 };

int XPRSsetintcontrol(void *prob, int id, int v);
int XPRSsetdblcontrol(void *prob, int id, double v);
static double *dupm_d(const double *s, int n) { double *d = malloc((n + 1) * sizeof(double)); memcpy(d, s, n * sizeof(double)); return d; }

typedef struct {
  xprob *p; glp_prob *lp; int n, m, mc, nj, nh, exact, iters;  /* lp: the user's problem, or the working MIP of mipent.c */
  double sense, c0, *c, *w, *lb, *ub;
  int *ci, *rc, *ab, *aj, *jb, *jc, *hq; double *av;
  int *qb, *qi, *fb, *fi;   /* quadratic terms and formulas by row: slot 0 objective, slot i + 1 row i */
} nm;

static void nm_free(nm *M) {
  free(M->c); free(M->w); free(M->lb); free(M->ub); free(M->ci); free(M->rc); free(M->ab); free(M->aj); free(M->av); free(M->jb); free(M->jc); free(M->hq);
  free(M->qb); free(M->qi); free(M->fb); free(M->fi);
}
static void byrow(int m, int n, int (*rowof)(void *, int), void *ctx, int **b, int **idx) {  /* CSR of items 0..n-1 by rowof + 1 */
  int *s = calloc(m + 3, sizeof(int)); *idx = malloc((n + 1) * sizeof(int));
  for (int k = 0; k < n; k++) { int r = rowof(ctx, k); if (r >= -1) s[r + 2]++; }
  for (int r = 0; r <= m + 1; r++) s[r + 1] += s[r];
  for (int k = 0; k < n; k++) { int r = rowof(ctx, k); if (r >= -1) (*idx)[s[r + 1]++] = k; }
  for (int r = m + 1; r > 0; r--) s[r] = s[r - 1];
  s[0] = 0; *b = s;
}
static int qrow(void *p, int k) { return ((xprob *)p)->q[k].r; }
static int frow(void *p, int k) { return ((xprob *)p)->nl->f[k].row; }
static void nm_build(nm *M, xprob *p, glp_prob *lp) {
  int n = glp_get_num_cols(lp), m = glp_get_num_rows(lp);
  memset(M, 0, sizeof *M); M->p = p; M->lp = lp; M->n = n; M->m = m; M->exact = !p->nl || !p->nl->nf;
  M->sense = glp_get_obj_dir(lp) == GLP_MAX ? -1 : 1; M->c0 = glp_get_obj_coef(lp, 0);
  M->c = calloc(n + 1, sizeof(double)); M->w = calloc(n + 1, sizeof(double)); M->lb = malloc((n + 1) * sizeof(double)); M->ub = malloc((n + 1) * sizeof(double));
  for (int j = 0; j < n; j++) {
    int t = glp_get_col_type(lp, j + 1);
    M->c[j] = glp_get_obj_coef(lp, j + 1);
    M->lb[j] = t == GLP_FR || t == GLP_UP ? -INF : glp_get_col_lb(lp, j + 1);
    M->ub[j] = t == GLP_FR || t == GLP_LO ? INF : glp_get_col_ub(lp, j + 1);
  }
  int *ind = malloc((n + 2) * sizeof(int)); double *val = malloc((n + 2) * sizeof(double));
  M->ab = malloc((m + 1) * sizeof(int)); M->aj = malloc((glp_get_num_nz(lp) + 1) * sizeof(int)); M->av = malloc((glp_get_num_nz(lp) + 1) * sizeof(double));
  M->rc = malloc((m + 1) * sizeof(int)); M->ci = malloc((m + 1) * sizeof(int));
  int k = 0;
  for (int i = 0; i < m; i++) {
    M->ab[i] = k; int len = glp_get_mat_row(lp, i + 1, ind, val);
    for (int q = 1; q <= len; q++) { M->aj[k] = ind[q] - 1; M->av[k++] = val[q]; }
    M->rc[i] = glp_get_row_type(lp, i + 1) == GLP_FR ? -1 : M->mc;
    if (M->rc[i] >= 0) M->ci[M->mc++] = i;
  }
  M->ab[m] = k;
  byrow(m, p->nq, qrow, p, &M->qb, &M->qi);
  byrow(m, p->nl ? p->nl->nf : 0, frow, p, &M->fb, &M->fi);
  /* Jacobian structure: the columns of each constraint's linear, quadratic and formula parts */
  char *mk = calloc(n + 1, 1); int cap = k + 16, *l = malloc((n + 1) * sizeof(int));
  M->jb = malloc((M->mc + 1) * sizeof(int)); M->jc = malloc(cap * sizeof(int));
  for (int c = 0; c < M->mc; c++) {
    int i = M->ci[c], nl = 0; M->jb[c] = M->nj;
#define ADD(j) do { int j_ = (j); if (!mk[j_]) { mk[j_] = 1; l[nl++] = j_; } } while (0)
    for (int q = M->ab[i]; q < M->ab[i + 1]; q++) ADD(M->aj[q]);
    for (int q = M->qb[i + 1]; q < M->qb[i + 2]; q++) { ADD(p->q[M->qi[q]].c1); ADD(p->q[M->qi[q]].c2); }
    for (int q = M->fb[i + 1]; q < M->fb[i + 2]; q++) nl = nlp_markf(p, M->fi[q], l, nl, mk);
    if (M->nj + nl > cap) { cap = 2 * (M->nj + nl); M->jc = realloc(M->jc, cap * sizeof(int)); }
    for (int q = 0; q < nl; q++) { M->jc[M->nj++] = l[q]; mk[l[q]] = 0; }
    if (M->nj == M->jb[c]) { M->rc[i] = -2; memmove(M->ci + c, M->ci + c + 1, (M->mc - c - 1) * sizeof(int)); M->mc--; c--; }  /* constant row */
  }
  for (int c = 0; c < M->mc; c++) M->rc[M->ci[c]] = c;
  M->jb[M->mc] = M->nj;
  M->hq = malloc((p->nq + 1) * sizeof(int));
  for (int q = 0; q < p->nq; q++) if (p->q[q].r < 0 || M->rc[p->q[q].r] >= 0) M->hq[M->nh++] = q;
  free(mk); free(l); free(ind); free(val);
}
/* objective (user sense) and its gradient g (dense, may be NULL) */
static int objval(nm *M, const double *x, double *f, double *g) {
  xprob *p = M->p; double v = M->c0;
  for (int j = 0; j < M->n; j++) v += M->c[j] * x[j];
  if (g) memcpy(g, M->c, M->n * sizeof(double));
  for (int q = M->qb[0]; q < M->qb[1]; q++) {
    qt *t = &p->q[M->qi[q]];
    if (t->c1 == t->c2) { v += 0.5 * t->v * x[t->c1] * x[t->c1]; if (g) g[t->c1] += t->v * x[t->c1]; }
    else { v += t->v * x[t->c1] * x[t->c2]; if (g) { g[t->c1] += t->v * x[t->c2]; g[t->c2] += t->v * x[t->c1]; } }
  }
  for (int q = M->fb[0]; q < M->fb[1]; q++) if (nlp_evalf(p, M->fi[q], x, &v, g)) return 1;
  *f = v; return 0;
}
/* activity of row i and its gradient added to the dense g (may be NULL) */
static int rowval(nm *M, int i, const double *x, double *f, double *g) {
  xprob *p = M->p; double v = 0;
  for (int q = M->ab[i]; q < M->ab[i + 1]; q++) { v += M->av[q] * x[M->aj[q]]; if (g) g[M->aj[q]] += M->av[q]; }
  for (int q = M->qb[i + 1]; q < M->qb[i + 2]; q++) {
    qt *t = &p->q[M->qi[q]];
    if (t->c1 == t->c2) { v += t->v * x[t->c1] * x[t->c1]; if (g) g[t->c1] += 2 * t->v * x[t->c1]; }
    else { v += 2 * t->v * x[t->c1] * x[t->c2]; if (g) { g[t->c1] += 2 * t->v * x[t->c2]; g[t->c2] += 2 * t->v * x[t->c1]; } }
  }
  for (int q = M->fb[i + 1]; q < M->fb[i + 2]; q++) if (nlp_evalf(p, M->fi[q], x, &v, g)) return 1;
  *f = v; return 0;
}
static double rhs(xprob *p, int i) { int t = glp_get_row_type(p->lp, i + 1); return t == GLP_LO ? glp_get_row_lb(p->lp, i + 1) : t == GLP_FR ? 0 : glp_get_row_ub(p->lp, i + 1); }
int nlp_kkt(xprob *p, double *viol) {  /* largest |grad obj - J' dual - dj| at the LP solution */
  nm M; nm_build(&M, p, p->lp); double *g = calloc(M.n + 1, sizeof(double)), *r = calloc(M.n + 1, sizeof(double)), f; int rc = objval(&M, p->x, &f, g);
  for (int i = 0; i < M.m && !rc; i++) {
    memset(r, 0, M.n * sizeof(double)); rc = rowval(&M, i, p->x, &f, r);
    for (int j = 0; j < M.n; j++) g[j] -= p->dual[i] * r[j];
  }
  *viol = 0;
  for (int j = 0; j < M.n && !rc; j++) if (fabs(g[j] - p->dj[j]) > *viol) *viol = fabs(g[j] - p->dj[j]);
  free(g); free(r); nm_free(&M); return rc;
}
int nlp_activity(xprob *p, const double *x, double *act, double *obj) {
  nm M; nm_build(&M, p, p->lp); int rc = 0;
  for (int i = 0; i < M.m && !rc && act; i++) rc = rowval(&M, i, x, &act[i], NULL);
  if (!rc && obj) rc = objval(&M, x, obj, NULL);
  nm_free(&M); return rc;
}

/* ---- Ipopt callbacks (we minimise sense * objective) ---- */
static Bool ev_f(Index n, Number *x, Bool nx, Number *f, UserDataPtr u) {
  (void)n; (void)nx; nm *M = u; double v; if (objval(M, x, &v, NULL)) return FALSE; *f = M->sense * v; return TRUE;
}
static Bool ev_gf(Index n, Number *x, Bool nx, Number *g, UserDataPtr u) {
  (void)nx; nm *M = u; double v; if (objval(M, x, &v, g)) return FALSE;
  for (int j = 0; j < n; j++) g[j] *= M->sense; return TRUE;
}
static Bool ev_g(Index n, Number *x, Bool nx, Index m, Number *g, UserDataPtr u) {
  (void)n; (void)nx; nm *M = u;
  for (int k = 0; k < m; k++) if (rowval(M, M->ci[k], x, &g[k], NULL)) return FALSE;
  return TRUE;
}
static Bool ev_jac(Index n, Number *x, Bool nx, Index m, Index nj, Index *ir, Index *jc, Number *v, UserDataPtr u) {
  (void)n; (void)nx; (void)nj; nm *M = u;
  for (int k = 0; k < m; k++)
    for (int q = M->jb[k]; q < M->jb[k + 1]; q++) {
      if (!v) { ir[q] = k; jc[q] = M->jc[q]; } else M->w[M->jc[q]] = 0;
    }
  if (!v) return TRUE;
  for (int k = 0; k < m; k++) {
    double f; if (rowval(M, M->ci[k], x, &f, M->w)) return FALSE;
    for (int q = M->jb[k]; q < M->jb[k + 1]; q++) { v[q] = M->w[M->jc[q]]; M->w[M->jc[q]] = 0; }
  }
  return TRUE;
}
static Bool ev_h(Index n, Number *x, Bool nx, Number of, Index m, Number *lam, Bool nl, Index nh, Index *ir, Index *jc, Number *v, UserDataPtr u) {
  (void)n; (void)x; (void)nx; (void)m; (void)nl; (void)nh; nm *M = u;
  for (int h = 0; h < M->nh; h++) {
    qt *t = &M->p->q[M->hq[h]];
    if (!v) { ir[h] = t->c2; jc[h] = t->c1; continue; }
    v[h] = t->r < 0 ? M->sense * of * t->v : 2 * t->v * lam[M->rc[t->r]];
  }
  return TRUE;
}
static Bool ev_it(Index mode, Index it, Number obj, Number ipr, Number idu, Number mu, Number dn, Number rg, Number adu, Number apr, Index ls, UserDataPtr u) {
  (void)mode; (void)mu; (void)dn; (void)rg; (void)adu; (void)apr; (void)ls; nm *M = u; xprob *p = M->p; int stop = 0;
  M->iters++; p->iters++;
  NFIRE_INT(p, slpiterstart, stop);
  msg(p, 1, "%5d %16.8e %10.3e %10.3e", it, M->sense * obj, ipr, idu);
  NFIRE_INT(p, slpiterend, stop);
  NFIRE_INT(p, checktime, stop);
  if (stop && !p->interrupt) p->interrupt = 9;
  return !p->interrupt;
}

/* one Ipopt solve within bounds lb, ub from x (overwritten by the solution); 1 optimal, 2 infeasible, 5 unbounded,
 * 3 stopped unfinished at a point within the bounds and rows (the solution), 4 other */
typedef struct { double *x, *mg, *zl, *zu, obj; int st; } ires;
static double tleft(xprob *p) {
  double tl = ctl_getd(p, C_TIMELIMIT); int64_t mt = ctl_geti(p, C_MAXTIME);
  if (mt) { double a = mt < 0 ? -mt : mt; if (a < tl) tl = a; }
  return tl - (glp_time() / 1000.0 - p->t0);
}
static int isolve(nm *M, const double *lb, const double *ub, ires *r) {
  xprob *p = M->p; int n = M->n, mc = M->mc;
  double *gl = malloc((mc + 1) * sizeof(double)), *gu = malloc((mc + 1) * sizeof(double)), *xl = malloc((n + 1) * sizeof(double)), *xu = malloc((n + 1) * sizeof(double));
  for (int k = 0; k < mc; k++) {
    int i = M->ci[k] + 1, t = glp_get_row_type(M->lp, i);
    gl[k] = t == GLP_LO || t == GLP_DB || t == GLP_FX ? glp_get_row_lb(M->lp, i) : -2e19;
    gu[k] = t == GLP_UP || t == GLP_DB || t == GLP_FX ? glp_get_row_ub(M->lp, i) : 2e19;
  }
  for (int j = 0; j < n; j++) {
    xl[j] = lb[j] <= -INF ? -2e19 : lb[j]; xu[j] = ub[j] >= INF ? 2e19 : ub[j];
    if (r->x[j] < xl[j]) r->x[j] = xl[j]; if (r->x[j] > xu[j]) r->x[j] = xu[j];
    if (lb[j] > ub[j]) { free(gl); free(gu); free(xl); free(xu); return r->st = 2; }
  }
  for (int i = 0; i < M->m; i++) if (M->rc[i] == -2) {  /* rows without columns: constant activity */
    double f = 0, lo, up; int t = glp_get_row_type(M->lp, i + 1);
    lo = t == GLP_LO || t == GLP_DB || t == GLP_FX ? glp_get_row_lb(M->lp, i + 1) : -INF;
    up = t == GLP_UP || t == GLP_DB || t == GLP_FX ? glp_get_row_ub(M->lp, i + 1) : INF;
    if (rowval(M, i, r->x, &f, NULL) || f < lo - 1e-9 || f > up + 1e-9) { free(gl); free(gu); free(xl); free(xu); return r->st = 2; }
  }
  if (!n) {  /* nothing to optimise: check the rows at the empty point */
    double f; r->st = 1;
    for (int k = 0; k < mc; k++) if (rowval(M, M->ci[k], r->x, &f, NULL) || f < gl[k] - 1e-9 || f > gu[k] + 1e-9) r->st = 2;
    if (objval(M, r->x, &r->obj, NULL)) r->st = 4;
    free(gl); free(gu); free(xl); free(xu); return r->st;
  }
  IpoptProblem ip = CreateIpoptProblem(n, xl, xu, mc, gl, gu, M->nj, M->exact ? M->nh : 0, 0, ev_f, ev_g, ev_gf, ev_jac, ev_h);
  if (!ip) { free(gl); free(gu); free(xl); free(xu); msg(p, 4, "Ipopt refused the problem"); return r->st = 4; }
  AddIpoptIntOption(ip, "print_level", 0); AddIpoptStrOption(ip, "sb", "yes");
  if (!M->exact) AddIpoptStrOption(ip, "hessian_approximation", "limited-memory");
  int64_t il = ctl_geti(p, C_LPITERLIMIT); AddIpoptIntOption(ip, "max_iter", il > 3000 || il < 0 ? 3000 : (int)il);
  double tl = tleft(p); if (tl < 1e6) AddIpoptNumOption(ip, "max_cpu_time", tl > 0.01 ? tl : 0.01);
  AddIpoptNumOption(ip, "constr_viol_tol", ctl_getd(p, C_FEASTOL) > 0 ? ctl_getd(p, C_FEASTOL) : 1e-6);
  SetIntermediateCallback(ip, ev_it);
  double f = 0; enum ApplicationReturnStatus s = IpoptSolve(ip, r->x, NULL, &f, r->mg, r->zl, r->zu, M);
  FreeIpoptProblem(ip);
  r->obj = M->sense * f;
  r->st = s == Solve_Succeeded || s == Solved_To_Acceptable_Level || s == Feasible_Point_Found ? 1 : s == Infeasible_Problem_Detected ? 2
        : s == Diverging_Iterates ? 5 : 4;
  if (r->st == 4 && s > Not_Enough_Degrees_Of_Freedom) {  /* stopped on the way: its last point, if feasible */
    double tol = ctl_getd(p, C_FEASTOL) > 0 ? ctl_getd(p, C_FEASTOL) : 1e-6; int ok = 1;
    for (int j = 0; j < n && ok; j++) ok = r->x[j] >= xl[j] - tol && r->x[j] <= xu[j] + tol;
    for (int k = 0; k < mc && ok; k++) ok = !rowval(M, M->ci[k], r->x, &f, NULL) && f >= gl[k] - tol && f <= gu[k] + tol;
    if (ok) r->st = 3;
  }
  free(gl); free(gu); free(xl); free(xu);
  if ((r->st == 1 || r->st == 3) && objval(M, r->x, &r->obj, NULL)) r->st = 4;
  msg(p, 1, "Ipopt: status %d, objective %.10g, %d iterations", (int)s, r->obj, M->iters);
  return r->st;
}
static void ires_init(ires *r, nm *M, const double *x0) {
  r->x = calloc(M->n + 1, sizeof(double)); r->mg = calloc(M->mc + 1, sizeof(double)); r->zl = calloc(M->n + 1, sizeof(double)); r->zu = calloc(M->n + 1, sizeof(double));
  if (x0) memcpy(r->x, x0, M->n * sizeof(double));
}
static void ires_free(ires *r) { free(r->x); free(r->mg); free(r->zl); free(r->zu); }
static double *slacks(nm *M, const double *x) {
  double *s = calloc(M->m + 1, sizeof(double));
  for (int i = 0; i < nrows(M->p); i++) { double a = 0; rowval(M, i, x, &a, NULL); s[i] = rhs(M->p, i) - a; }  /* the user's rows */
  return s;
}
static void keeplp(nm *M, ires *r) {
  xprob *p = M->p; int n = M->n, m = M->m;
  free(p->x); free(p->dj); free(p->slk); free(p->dual);
  p->x = calloc(n + 1, sizeof(double)); p->dj = calloc(n + 1, sizeof(double)); p->dual = calloc(m + 1, sizeof(double));
  memcpy(p->x, r->x, n * sizeof(double)); p->slk = slacks(M, r->x);
  for (int j = 0; j < n; j++) p->dj[j] = M->sense * (r->zl[j] - r->zu[j]);
  for (int i = 0; i < m; i++) p->dual[i] = M->rc[i] >= 0 ? -M->sense * r->mg[M->rc[i]] : 0;
  p->lpobj = r->obj; p->haslp = 1;
}
static void keepmip(nm *M, const double *x) {
  xprob *p = M->p; free(p->mx); free(p->mslk);
  p->mx = calloc(M->n + 1, sizeof(double)); memcpy(p->mx, x, M->n * sizeof(double));
  for (int j = 0; j < M->n; j++) if (glp_get_col_kind(M->lp, j + 1) != GLP_CV) p->mx[j] = floor(p->mx[j] + 0.5);
  p->mslk = slacks(M, p->mx); objval(M, p->mx, &p->mipobj, NULL); p->hasmip = 1;
}

/* depth-first branch and bound over Ipopt solves */
typedef struct { double *lb, *ub, *x; } node;
static void bb(nm *M, ires *root) {
  xprob *p = M->p; int n = M->n, cap = 16, ns = 0, done = 1;
  double tol = ctl_getd(p, C_MIPTOL) > 0 ? ctl_getd(p, C_MIPTOL) : 1e-6, best = INFINITY, abs = ctl_getd(p, C_MIPABSSTOP), rel = ctl_getd(p, C_MIPRELSTOP);
  int64_t maxnode = ctl_geti(p, C_MAXNODE), maxsol = ctl_geti(p, C_MAXMIPSOL);
  node *st = malloc(cap * sizeof(node));
  st[ns++] = (node){dupm_d(M->lb, n), dupm_d(M->ub, n), dupm_d(root->x, n)};
  ires r; ires_init(&r, M, NULL);
  p->bound = root->obj;
  while (ns > 0) {
    node nd = st[--ns];
    if (p->interrupt || p->nodes >= maxnode || (maxsol > 0 && p->mipsols >= maxsol) || tleft(p) <= 0) {
      done = 0; free(nd.lb); free(nd.ub); free(nd.x); continue;
    }
    p->nodes++;
    memcpy(r.x, nd.x, n * sizeof(double));
    int s;
    if (p->nodes == 1) { memcpy(r.x, root->x, n * sizeof(double)); r.obj = root->obj; s = root->st; }
    else s = isolve(M, nd.lb, nd.ub, &r);
    int inf = s != 1 && s != 3;
    if (s == 3 || s == 4) done = 0;  /* the node did not finish */
    NFIRE(p, nlpoptnode, node_fn, &inf);
    double key = M->sense * r.obj, gap = fabs(best) * (rel > 0 ? rel : 0);
    if (inf || (best < INFINITY && key >= best - (abs > gap ? abs : gap) - 1e-9)) { free(nd.lb); free(nd.ub); free(nd.x); continue; }
    int bj = -1; double bf = tol;
    for (int j = 0; j < n; j++) if (glp_get_col_kind(M->lp, j + 1) != GLP_CV) { double f = fabs(r.x[j] - floor(r.x[j] + 0.5)); if (f > bf) { bf = f; bj = j; } }
    if (bj < 0) {  /* integer feasible: new incumbent */
      best = key; keepmip(M, r.x); p->mipsols++; p->opttype = 1;
      NFIRE(p, intsol, void_fn);
      msg(p, 1, "Solution %d at node %d: objective %.10g", p->mipsols, p->nodes, p->mipobj);
      free(nd.lb); free(nd.ub); free(nd.x); continue;
    }
    if (ns + 2 > cap) { cap *= 2; st = realloc(st, cap * sizeof(node)); }
    double v = r.x[bj], fl = floor(v);
    node dn = {dupm_d(nd.lb, n), nd.ub, dupm_d(r.x, n)}, up = {nd.lb, dupm_d(nd.ub, n), dupm_d(r.x, n)};
    dn.ub[bj] = fl; up.lb[bj] = fl + 1; free(nd.x);
    if (v - fl < 0.5) { st[ns++] = up; st[ns++] = dn; } else { st[ns++] = dn; st[ns++] = up; }
  }
  free(st); ires_free(&r);
  p->mipstatus = p->hasmip ? (done ? 6 : 4) : (done ? 5 : 3);
  p->solstatus = p->mipstatus == 6 ? 1 : p->mipstatus == 4 ? 2 : p->mipstatus == 5 ? 3 : 0;
  p->solvestatus = done ? 3 : 1;
  if (done && p->hasmip) p->bound = p->mipobj;
}

/* one run: continuous solve, or root and branch and bound; sets the problem's solution state */
static void runonce(nm *M, const double *x0, int isint) {
  xprob *p = M->p; ires r; ires_init(&r, M, x0);
  int s = isolve(M, M->lb, M->ub, &r);
  p->lpstatus = s == 3 ? 4 : s;
  if (s == 1 || s == 3) keeplp(M, &r);
  if (!isint) {
    p->solstatus = s == 1 ? 1 : s == 3 ? 2 : s == 2 ? 3 : s == 5 ? 4 : 0;
    p->solvestatus = s == 4 || s == 3 ? 1 : 3;
  } else if ((s != 1 && s != 3) || p->interrupt) {
    p->mipstatus = s == 2 ? 5 : s == 5 ? 7 : 1;
    p->solstatus = s == 2 ? 3 : s == 5 ? 4 : 0;
    p->solvestatus = s == 2 || s == 5 ? 3 : 1;
  } else bb(M, &r);
  ires_free(&r);
}
static double *initial(nm *M) {
  xprob *p = M->p; double *x = calloc(M->n + 1, sizeof(double));
  for (int j = 0; j < M->n; j++) {
    double v = p->nl && j < p->nl->niv && !isnan(p->nl->iv[j]) ? p->nl->iv[j] : 0;
    if (v < M->lb[j]) v = M->lb[j]; if (v > M->ub[j]) v = M->ub[j];
    x[j] = v;
  }
  return x;
}

/* ---- multistart: each job on the problem with its controls and initial values; the best run is kept ---- */
typedef struct { double *x, *slk, *dual, *dj, *mx, *mslk, lpobj, mipobj, bound; int lp, mip, sol, solve, haslp, hasmip, mipsols; } snap;
static void take(snap *s, xprob *p) {
  *s = (snap){p->x, p->slk, p->dual, p->dj, p->mx, p->mslk, p->lpobj, p->mipobj, p->bound, p->lpstatus, p->mipstatus, p->solstatus,
              p->solvestatus, p->haslp, p->hasmip, p->mipsols};
  p->x = p->slk = p->dual = p->dj = p->mx = p->mslk = NULL; p->haslp = p->hasmip = 0;
}
static void give(snap *s, xprob *p) {
  free(p->x); free(p->slk); free(p->dual); free(p->dj); free(p->mx); free(p->mslk);
  p->x = s->x; p->slk = s->slk; p->dual = s->dual; p->dj = s->dj; p->mx = s->mx; p->mslk = s->mslk; p->lpobj = s->lpobj; p->mipobj = s->mipobj;
  p->bound = s->bound; p->lpstatus = s->lp; p->mipstatus = s->mip; p->solstatus = s->sol; p->solvestatus = s->solve; p->haslp = s->haslp;
  p->hasmip = s->hasmip; p->mipsols = s->mipsols;
}
static void snap_free(snap *s) { free(s->x); free(s->slk); free(s->dual); free(s->dj); free(s->mx); free(s->mslk); }
static void multistart(nm *M, int isint) {
  xprob *p = M->p; struct nlpd *d = p->nl; snap best = {0}; int bk = -1; double bv = INFINITY;
  unsigned seed = 12345;
  for (int k = 0; k < d->nms && !p->interrupt; k++) {
    msjob *j = &d->ms[k]; int status = 0;
    NFIRE(p, msjobstart, msjob_fn, j->data, j->desc, &status);
    if (status) continue;
    double *x0 = initial(M);
    if (j->preset) for (int c = 0; c < M->n; c++) {  /* random start in the (clipped) box */
      double lo = M->lb[c] > -10 ? M->lb[c] : -10, hi = M->ub[c] < 10 ? M->ub[c] : 10;
      seed = seed * 1103515245u + 12345u; if (hi >= lo) x0[c] = lo + (hi - lo) * ((seed >> 8) & 0xffff) / 65535.0;
    }
    for (int q = 0; q < j->niv; q++) if (j->ci[q] < M->n) x0[j->ci[q]] = j->iv[q];
    xprob saved = {0}; ctl_copy(&saved, p);
    for (int q = 0; q < j->nic; q++) XPRSsetintcontrol(p, j->icid[q], j->icv[q]);
    for (int q = 0; q < j->ndc; q++) XPRSsetdblcontrol(p, j->dcid[q], j->dcv[q]);
    p->lpstatus = p->mipstatus = p->solstatus = p->solvestatus = 0; p->mipsols = 0;
    runonce(M, x0, isint); free(x0);
    ctl_copy(p, &saved); for (int q = 0; q < saved.nctl; q++) free(saved.ctl[q].s); free(saved.ctl);
    int ok = isint ? p->hasmip : p->haslp; double v = M->sense * (isint ? p->mipobj : p->lpobj);
    msg(p, 1, "Multistart job %d (%s): %s, objective %.10g", k + 1, j->desc, ok ? "solution" : "no solution", ok ? v * M->sense : 0.0);
    status = 0; NFIRE(p, msjobend, msjob_fn, j->data, j->desc, &status);
    if (ok && v < bv) { snap_free(&best); take(&best, p); bv = v; bk = k; }
    else if (bk < 0 && !ok) { snap_free(&best); take(&best, p); }
    else { snap s; take(&s, p); snap_free(&s); }
  }
  give(&best, p);
  if (bk >= 0) NFIRE(p, mswinner, mswin_fn, d->ms[bk].data, d->ms[bk].desc);
}

int nlp_solve(xprob *p, const char *flags, int wantmip, const char *fn) {
  (void)flags;
  resetsol(p);
  if (wantmip && ment_need(p) && ment_build(p, fn)) return RC_ERR;  /* MIP entities: the equivalent MIP of mipent.c */
  nm M; nm_build(&M, p, WLP(p));
  int isint = 0;
  for (int j = 1; wantmip && j <= M.n; j++) if (glp_get_col_kind(M.lp, j) != GLP_CV) isint = 1;
  p->insolve = 1; p->interrupt = 0; p->t0 = glp_time() / 1000.0; p->opttype = isint ? 1 : 0;
  for (int k = 0; p->nl && k < p->nl->nuf; k++) p->nl->uf[k].calls = 0;
  NFIRE(p, beforesolve, void_fn);
  msg(p, 1, "%s: %d rows, %d columns, %d quadratic terms, %d formulas%s (Ipopt)", fn, M.m, M.n, p->nq, p->nl ? p->nl->nf : 0, isint ? ", MIP" : "");
  if (p->nl && p->nl->nms) multistart(&M, isint);
  else { double *x0 = initial(&M); runonce(&M, x0, isint); free(x0); }
  if (p->interrupt) { p->solvestatus = 1; p->stopstatus = p->interrupt < 0 ? -p->interrupt : p->interrupt; }
  msg(p, 1, "%s finished: LP status %d, MIP status %d, objective %.10g", fn, p->lpstatus, p->mipstatus, isint ? p->mipobj : p->lpobj);
  NFIRE(p, nlpslpend, int_fn);
  nm_free(&M); ment_done(p); p->insolve = 0; p->nlptime = glp_time() / 1000.0 - p->t0;
  return 0;
}
