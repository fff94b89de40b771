/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: multiple objectives (objective 0 is the glp_prob's own, 1.. are
 * kept here), their controls and per-solve attributes, the lexicographic solve. */
#include <math.h>
#include "xprs.h"

struct mobj { double *c; int nc; double cst, ctl[4]; };  /* ctl: priority, weight, abstol, reltol */
struct msnap { int64_t i[9]; double d[5]; };
static const int snapi[9] = {1009, 1010, 1011, 1013, 1017, 1053, 1179, 1268, 1394}, snapd[5] = {2001, 2003, 2004, 2006, 2118};
typedef void (*void_fn)(void *, void *);

int mobj_count(xprob *p) { return p->nmo + 1; }
void mobj_free(xprob *p) {
  for (int k = 0; k < p->nmo; k++) free(p->mo[k].c);
  free(p->mo); p->mo = NULL; p->nmo = 0; free(p->msnap); p->msnap = NULL; p->nmsnap = p->msolved = 0;
}
void mobj_copy(xprob *d, xprob *s) {
  mobj_free(d); if (!s->nmo) return;
  d->mo = malloc(s->nmo * sizeof(struct mobj)); d->nmo = s->nmo;
  for (int k = 0; k < s->nmo; k++) {
    d->mo[k] = s->mo[k]; d->mo[k].c = malloc((s->mo[k].nc + 1) * sizeof(double));
    memcpy(d->mo[k].c, s->mo[k].c, s->mo[k].nc * sizeof(double));
  }
}
/* save file (analyze.c): "MOBJ", the objectives, then each one's coefficients */
void mobj_save(xprob *p, FILE *o) {
  if (!p->nmo) return;
  fprintf(o, "MOBJ\n"); sv_put(o, p->mo, p->nmo * sizeof(struct mobj));
  for (int k = 0; k < p->nmo; k++) sv_put(o, p->mo[k].c, p->mo[k].nc * sizeof(double));
}
void mobj_load(xprob *p, FILE *in) {
  size_t z; p->mo = sv_get(in, &z); p->nmo = (int)(z / sizeof(struct mobj));
  for (int k = 0; k < p->nmo; k++) p->mo[k].c = sv_get(in, NULL);
}
/* columns del[1..nd] (1-based, sorted) are being deleted */
void mobj_delcols(xprob *p, const int *del, int nd) {
  for (int k = 0; k < p->nmo; k++) {
    struct mobj *o = &p->mo[k]; int w = 0;
    for (int j = 0, t = 1; j < o->nc; j++) { while (t <= nd && del[t] - 1 < j) t++; if (t <= nd && del[t] - 1 == j) continue; o->c[w++] = o->c[j]; }
    o->nc = w;
  }
}
static double coef(xprob *p, int k, int j) {  /* column j (-1: constant) of objective k */
  if (!k) return glp_get_obj_coef(p->lp, j + 1);
  struct mobj *o = &p->mo[k - 1]; return j < 0 ? o->cst : j < o->nc ? o->c[j] : 0;
}
static double *octl(xprob *p, int k) { return k ? p->mo[k - 1].ctl : p->oprio; }
#define OIDX(fn) CHK(idx >= 0 && idx <= p->nmo, "%s: objective index %d out of range [0,%d)", fn, idx, p->nmo + 1);
static int setcoefs(xprob *p, int idx, int n, const int *ci, int64_t cis, const double *v, int64_t vs, const char *fn) {
  CHK(n >= 0, "%s: negative count", fn); NEED(ci, cis, n, fn); NEED(v, vs, n, fn);
  for (int q = 0; q < n; q++) CHK(ci[q] >= -1 && ci[q] < ncols(p), "%s: column index %d (position %d) out of range [-1,%d)", fn, ci[q], q, ncols(p));
  for (int k = p->nmo; k < idx; k++) {  /* new objectives up to idx */
    p->mo = realloc(p->mo, (k + 1) * sizeof(struct mobj));
    p->mo[k] = (struct mobj){calloc(ncols(p) + 1, sizeof(double)), ncols(p), 0, {0, 1, 0, 0}}; p->nmo = k + 1;
  }
  if (!idx) { for (int q = 0; q < n; q++) glp_set_obj_coef(p->lp, ci[q] + 1, ci[q] < 0 ? -v[q] : v[q]); }
  else {
    struct mobj *o = &p->mo[idx - 1];
    if (o->nc < ncols(p)) { o->c = realloc(o->c, (ncols(p) + 1) * sizeof(double)); memset(o->c + o->nc, 0, (ncols(p) - o->nc) * sizeof(double)); o->nc = ncols(p); }
    for (int q = 0; q < n; q++) if (ci[q] < 0) o->cst = -v[q]; else o->c[ci[q]] = v[q];
  }
  resetsol(p); return 0;
}
EXP int XPRSaddobj_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const double *v, int64_t vs, int prio, double w) {
  P(prob) int idx = p->nmo + 1, rc = setcoefs(p, idx, n, ci, cis, v, vs, "XPRSaddobj");
  if (rc) return rc;
  p->mo[idx - 1].ctl[0] = prio; p->mo[idx - 1].ctl[1] = w; return 0;
}
EXP int XPRSchgobjn_witharraysizes(void *prob, int idx, int n, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) CHK(idx >= 0, "XPRSchgobjn: objective index %d out of range", idx);
  return setcoefs(p, idx, n, ci, cis, v, vs, "XPRSchgobjn");
}
EXP int XPRSdelobj(void *prob, int idx) {
  P(prob) OIDX("XPRSdelobj") CHK(p->nmo > 0, "XPRSdelobj: the problem has only one objective, which cannot be deleted");
  if (!idx) {  /* objective 1 becomes objective 0 */
    struct mobj *o = &p->mo[0];
    for (int j = 0; j < ncols(p); j++) glp_set_obj_coef(p->lp, j + 1, j < o->nc ? o->c[j] : 0);
    glp_set_obj_coef(p->lp, 0, o->cst); memcpy(p->oprio, o->ctl, sizeof p->oprio); idx = 1;
  }
  free(p->mo[idx - 1].c); memmove(p->mo + idx - 1, p->mo + idx, (p->nmo - idx) * sizeof(struct mobj)); p->nmo--;
  resetsol(p); return 0;
}
EXP int XPRSgetobjn_witharraysizes(void *prob, int idx, double *out, int64_t sz, int first, int last) {
  P(prob) OIDX("XPRSgetobjn")
  CHK(first >= 0 && last < ncols(p) && first <= last + 1, "XPRSgetobjn: index range %d..%d out of range [0,%d)", first, last, ncols(p));
  NEED(out, sz, last - first + 1, "XPRSgetobjn");
  for (int j = first; j <= last; j++) out[j - first] = coef(p, idx, j);
  return 0;
}
EXP int XPRScalcobjn_witharraysizes(void *prob, int idx, const double *x, int64_t xs, double *obj) {
  extern int XPRScalcobjective_witharraysizes(void *, const double *, int64_t, double *);
  P(prob) OIDX("XPRScalcobjn") if (!idx) return XPRScalcobjective_witharraysizes(prob, x, xs, obj);
  NEED(x, xs, ncols(p), "XPRScalcobjn");
  double o = coef(p, idx, -1); for (int j = 0; j < ncols(p); j++) o += coef(p, idx, j) * x[j];
  *obj = o; return 0;
}

/* ---- objective controls: 20001 priority, 20002 weight, 20003 abstol, 20004 reltol, 20005 rhs (minus the constant) ---- */
static int ctlget(xprob *p, int idx, int id, double *v, const char *fn) {
  OIDX(fn) CHK(id >= 20001 && id <= 20005, "%s: unknown objective control %d", fn, id);
  *v = id == 20005 ? -coef(p, idx, -1) : octl(p, idx)[id - 20001]; return 0;
}
static int ctlset(xprob *p, int idx, int id, double v, const char *fn) {
  OIDX(fn) CHK(id >= 20001 && id <= 20005, "%s: unknown objective control %d", fn, id);
  if (id < 20005) octl(p, idx)[id - 20001] = v;
  else if (idx) p->mo[idx - 1].cst = -v; else glp_set_obj_coef(p->lp, 0, -v);
  return 0;
}
EXP int XPRSsetobjintcontrol(void *prob, int idx, int id, int v) { P(prob) return ctlset(p, idx, id, v, "XPRSsetobjintcontrol"); }
EXP int XPRSsetobjintcontrol64(void *prob, int idx, int id, int64_t v) { P(prob) return ctlset(p, idx, id, (double)v, "XPRSsetobjintcontrol64"); }
EXP int XPRSsetobjdblcontrol(void *prob, int idx, int id, double v) { P(prob) return ctlset(p, idx, id, v, "XPRSsetobjdblcontrol"); }
EXP int XPRSgetobjintcontrol(void *prob, int idx, int id, int *v) { P(prob) double d; int rc = ctlget(p, idx, id, &d, "XPRSgetobjintcontrol"); if (!rc) *v = (int)d; return rc; }
EXP int XPRSgetobjintcontrol64(void *prob, int idx, int id, int64_t *v) { P(prob) double d; int rc = ctlget(p, idx, id, &d, "XPRSgetobjintcontrol64"); if (!rc) *v = (int64_t)d; return rc; }
EXP int XPRSgetobjdblcontrol(void *prob, int idx, int id, double *v) { P(prob) return ctlget(p, idx, id, v, "XPRSgetobjdblcontrol"); }

/* ---- attributes of each solve of a multi-objective optimization (solve 0 without one: the live attributes) ---- */
extern int XPRSgetintattrib64(void *, int, int64_t *);
extern int XPRSgetdblattrib(void *, int, double *);
static int snapof(xprob *p, int si, int id, int64_t *iv, double *dv, const char *fn) {
  CHK(si >= 0 && (si < p->nmsnap || si == 0), "%s: solve index %d out of range [0,%d)", fn, si, p->nmsnap > 0 ? p->nmsnap : 1);
  if (si < p->nmsnap) {
    for (int k = 0; k < 9; k++) if (iv && snapi[k] == id) { *iv = p->msnap[si].i[k]; return 0; }
    for (int k = 0; k < 5; k++) if (dv && snapd[k] == id) { *dv = p->msnap[si].d[k]; return 0; }
  }
  return iv ? XPRSgetintattrib64(p, id, iv) : XPRSgetdblattrib(p, id, dv);
}
EXP int XPRSgetobjintattrib(void *prob, int si, int id, int *v) { P(prob) int64_t i; int rc = snapof(p, si, id, &i, NULL, "XPRSgetobjintattrib"); if (!rc) *v = (int)i; return rc; }
EXP int XPRSgetobjintattrib64(void *prob, int si, int id, int64_t *v) { P(prob) return snapof(p, si, id, v, NULL, "XPRSgetobjintattrib64"); }
EXP int XPRSgetobjdblattrib(void *prob, int si, int id, double *v) { P(prob) return snapof(p, si, id, NULL, v, "XPRSgetobjdblattrib"); }

/* ---- lexicographic solve: priorities highest first, one priority blended by weights; after each level
 * its optimum, relaxed by the largest tolerance of the level, holds as a row for the next levels ---- */
static void fire(xprob *p, int k) {
  cbl *l = &p->cb[k]; int n = l->n; cbe *s = malloc((n + 1) * sizeof(cbe)); memcpy(s, l->v, n * sizeof(cbe));
  for (int i = 0; i < n; i++) ((void_fn)s[i].fn)(p, s[i].ctx);
  free(s);
}
int mobj_solve(xprob *p, const char *flags, int wantmip, const char *fn) {
  int n = ncols(p), m = nrows(p), no = p->nmo + 1, rc = 0, added = 0;
  double *save = malloc((n + 1) * sizeof(double)), *b = malloc((n + 1) * sizeof(double));
  int *ind = malloc((n + 1) * sizeof(int)), *done = calloc(no, sizeof(int)), max = glp_get_obj_dir(p->lp) == GLP_MAX;
  for (int j = 0; j <= n; j++) save[j] = glp_get_obj_coef(p->lp, j);
  free(p->msnap); p->msnap = NULL; p->nmsnap = p->msolved = 0; p->inmobj = 1;
  msg(p, 1, "%s: %d objectives, solved by priority", fn, no);
  for (int left = no; left > 0 && !rc;) {
    double pr = -INF, at = 0, rt = 0;
    for (int k = 0; k < no; k++) if (!done[k] && octl(p, k)[0] > pr) pr = octl(p, k)[0];
    memset(b, 0, (n + 1) * sizeof(double));
    for (int k = 0; k < no; k++) if (!done[k] && octl(p, k)[0] == pr) {
      double w = octl(p, k)[1], cst = k ? p->mo[k - 1].cst : save[0];
      for (int j = 0; j < n; j++) b[j + 1] += w * (k ? coef(p, k, j) : save[j + 1]);
      b[0] += w * cst; done[k] = 1; left--; p->msolved++;
      if (octl(p, k)[2] > at) at = octl(p, k)[2]; if (octl(p, k)[3] > rt) rt = octl(p, k)[3];
    }
    for (int j = 0; j <= n; j++) glp_set_obj_coef(p->lp, j, b[j]);
    msg(p, 1, "%s: objectives of priority %g", fn, pr);
    fire(p, K_beforeobjective);
    rc = solve_one(p, flags, wantmip, fn);
    fire(p, K_afterobjective);
    p->msnap = realloc(p->msnap, (p->nmsnap + 1) * sizeof(struct msnap));
    for (int k = 0; k < 9; k++) XPRSgetintattrib64(p, snapi[k], &p->msnap[p->nmsnap].i[k]);
    for (int k = 0; k < 5; k++) XPRSgetdblattrib(p, snapd[k], &p->msnap[p->nmsnap].d[k]);
    p->nmsnap++;
    int mip = p->opttype == 1, ok = mip ? p->mipstatus == 6 : p->lpstatus == 1;
    if (rc || !ok || p->interrupt || !left) break;
    double v = mip ? p->mipobj : p->lpobj, tol = fmax(at, rt * fabs(v)), r;
    if (tol <= 0) tol = 1e-9 * (1 + fabs(v));
    r = v - b[0] + (max ? -tol : tol);
    int nz = 0; for (int j = 1; j <= n; j++) if (b[j] != 0) { nz++; ind[nz] = j; b[nz] = b[j]; }
    int row = glp_add_rows(p->lp, 1); added++;
    glp_set_mat_row(p->lp, row, nz, ind, b); glp_set_row_bnds(p->lp, row, max ? GLP_LO : GLP_UP, r, r);
  }
  if (added) { int *d = malloc((added + 1) * sizeof(int)); for (int i = 1; i <= added; i++) d[i] = m + i; glp_del_rows(p->lp, added, d); free(d); }
  for (int j = 0; j <= n; j++) glp_set_obj_coef(p->lp, j, save[j]);
  p->inmobj = 0; free(save); free(b); free(ind); free(done);
  return rc;
}
