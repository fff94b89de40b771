/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: controls, attributes, solving, solutions, files. */
#include <math.h>
#include <limits.h>
#include "xprs.h"

int maxnamelen(xprob *p);
struct usol { double *x; int *ind; int n; char name[128]; };
typedef int (*int_fn)(void *, void *);
typedef void (*void_fn)(void *, void *);
typedef void (*node_fn)(void *, void *, int *);
typedef void (*preint_fn)(void *, void *, int, int *, double *);
typedef void (*usn_fn)(void *, void *, const char *, int);
#define FIRE(p, k, T, ...) do { cbl *l_ = &(p)->cb[K_##k]; int n_ = l_->n; cbe *s_ = malloc((n_ + 1) * sizeof(cbe)); \
  memcpy(s_, l_->v, n_ * sizeof(cbe)); for (int i_ = 0; i_ < n_; i_++) ((T)s_[i_].fn)((p), s_[i_].ctx, ##__VA_ARGS__); free(s_); } while (0)
#define FIRE_INT(p, k, rc) do { cbl *l_ = &(p)->cb[K_##k]; int n_ = l_->n; cbe *s_ = malloc((n_ + 1) * sizeof(cbe)); \
  memcpy(s_, l_->v, n_ * sizeof(cbe)); for (int i_ = 0; i_ < n_; i_++) if (((int_fn)s_[i_].fn)((p), s_[i_].ctx)) rc = 1; free(s_); } while (0)

/* ---- controls ---- */
enum { C_OUTPUTLOG = 8035, C_MAXTIME = 8020, C_TIMELIMIT = 7158, C_LPITERLIMIT = 8007, C_MAXNODE = 8018, C_MAXMIPSOL = 8021,
       C_MIPRELSTOP = 7020, C_MIPABSSTOP = 7019, C_FEASTOL = 7003, C_OPTTOL = 7006, C_MIPTOL = 7009, C_PRESOLVE = 8011, C_DEFAULTALG = 8023 };
static const struct { int id, type; double v; } defs[] = {
  {C_OUTPUTLOG, 1, 1}, {C_MAXTIME, 1, 0}, {C_TIMELIMIT, 2, 1e20}, {C_LPITERLIMIT, 1, INT_MAX}, {C_MAXNODE, 1, INT_MAX},
  {C_MAXMIPSOL, 1, 0}, {C_MIPRELSTOP, 2, 1e-4}, {C_MIPABSSTOP, 2, 0}, {C_FEASTOL, 2, 1e-6}, {C_OPTTOL, 2, 1e-6},
  {C_MIPTOL, 2, 5e-6}, {C_PRESOLVE, 1, 1}, {C_DEFAULTALG, 1, 1}};
#define NDEFS (int)(sizeof defs / sizeof defs[0])
static ctl *cfind(xprob *p, int id, int create) {
  for (int i = 0; i < p->nctl; i++) if (p->ctl[i].id == id) return &p->ctl[i];
  if (!create) return NULL;
  p->ctl = realloc(p->ctl, (p->nctl + 1) * sizeof(ctl)); ctl *c = &p->ctl[p->nctl++];
  memset(c, 0, sizeof *c); c->id = id; return c;
}
static double cdef(int id) { for (int i = 0; i < NDEFS; i++) if (defs[i].id == id) return defs[i].v; return 0; }
int64_t ctl_geti(xprob *p, int id) { ctl *c = cfind(p, id, 0); return !c ? (int64_t)cdef(id) : c->type == 2 ? (int64_t)c->d : c->i; }
double ctl_getd(xprob *p, int id) { ctl *c = cfind(p, id, 0); return !c ? cdef(id) : c->type == 2 ? c->d : (double)c->i; }
static void ctl_clear(xprob *p) { for (int i = 0; i < p->nctl; i++) free(p->ctl[i].s); free(p->ctl); p->ctl = NULL; p->nctl = 0; }
void ctl_copy(xprob *d, xprob *s) {
  ctl_clear(d);
  for (int i = 0; i < s->nctl; i++) { ctl *c = cfind(d, s->ctl[i].id, 1); *c = s->ctl[i]; if (c->s) c->s = strdup(c->s); }
  memcpy(d->oprio, s->oprio, sizeof d->oprio);
}
EXP int XPRSsetintcontrol64(void *prob, int id, int64_t v) { P(prob) ctl *c = cfind(p, id, 1); c->type = 1; c->i = v; return 0; }
EXP int XPRSsetintcontrol(void *prob, int id, int v) { return XPRSsetintcontrol64(prob, id, v); }
EXP int XPRSsetdblcontrol(void *prob, int id, double v) { P(prob) ctl *c = cfind(p, id, 1); c->type = 2; c->d = v; return 0; }
EXP int XPRSsetstrcontrol(void *prob, int id, const char *v) { P(prob) ctl *c = cfind(p, id, 1); c->type = 3; free(c->s); c->s = strdup(v ? v : ""); return 0; }
EXP int XPRSgetintcontrol64(void *prob, int id, int64_t *v) { P(prob) *v = ctl_geti(p, id); return 0; }
EXP int XPRSgetintcontrol(void *prob, int id, int *v) { P(prob) *v = (int)ctl_geti(p, id); return 0; }
EXP int XPRSgetdblcontrol(void *prob, int id, double *v) { P(prob) *v = ctl_getd(p, id); return 0; }
EXP int XPRSgetstringcontrol_witharraysizes(void *prob, int id, char *b, int64_t sz, int maxbytes, int *nb) {
  P(prob) ctl *c = cfind(p, id, 0); return putstr(c && c->s ? c->s : "", b, sz, maxbytes, nb);
}
EXP int XPRSsetdefaultcontrol(void *prob, int id) {
  P(prob) ctl *c = cfind(p, id, 0);
  if (c) { free(c->s); *c = p->ctl[--p->nctl]; }
  return 0;
}
EXP int XPRSsetdefaults(void *prob) { P(prob) ctl_clear(p); p->oprio[0] = p->oprio[2] = p->oprio[3] = 0; p->oprio[1] = 1; return 0; }
EXP int XPRScopycontrols(void *dest, void *src) {
  P(dest) if (!isobj(src, T_PROB)) return seterr(p, RC_ERR, "XPRScopycontrols: invalid source problem");
  if (src != dest) ctl_copy(p, src); return 0;
}
EXP int XPRSdumpcontrols(void *prob) {
  P(prob)
  for (int i = 0; i < p->nctl; i++) {
    ctl *c = &p->ctl[i]; if (c->id < 0) continue;
    if (c->type == 1) msg(p, 1, "control %d = %lld", c->id, (long long)c->i);
    else if (c->type == 2) msg(p, 1, "control %d = %g", c->id, c->d); else msg(p, 1, "control %d = %s", c->id, c->s);
  }
  return 0;
}
EXP int XPRSsetmessagestatus(void *prob, int code, int st) { P(prob) ctl *c = cfind(p, -1 - code, 1); c->type = 1; c->i = st; return 0; }
EXP int XPRSgetmessagestatus(void *prob, int code, int *st) { P(prob) ctl *c = cfind(p, -1 - code, 0); *st = c ? (int)c->i : 1; return 0; }
EXP int XPRSsetlogfile(void *prob, const char *f) {
  P(prob) if (p->log) fclose(p->log); p->log = NULL;
  if (f && *f && !(p->log = fopen(f, "a"))) return seterr(p, RC_ERR, "XPRSsetlogfile: cannot open '%s'", f);
  return 0;
}
EXP int XPRSisprobinuse(void *prob, int *u) { P(prob) *u = p->insolve; return 0; }
/* ---- attributes ---- */
static int nq_of(xprob *p, int rows) { int k = 0; for (int i = 0; i < p->nq; i++) k += rows ? p->q[i].r >= 0 : p->q[i].r < 0; return k; }
static int nqrows(xprob *p) {
  int k = 0; for (int r = 0; r < nrows(p); r++) for (int i = 0; i < p->nq; i++) if (p->q[i].r == r) { k++; break; }
  return k;
}
static int nents(xprob *p) { int k = ment_ncols(p); for (int j = 1; j <= ncols(p); j++) k += glp_get_col_kind(p->lp, j) != GLP_CV; return k; }
/* 1: integer value in *iv, 2: double in *dv, 0: unknown */
static int attr(xprob *p, int id, int64_t *iv, double *dv) {
  int64_t i = 0; double d = 0;
  switch (id) {
    case 1001: case 1124: case 1408: i = nrows(p); break;
    case 1018: case 1214: case 1409: i = ncols(p); break;
    case 1006: i = glp_get_num_nz(p->lp); break;
    case 1009: i = p->iters; break;
    case 1010: i = p->lpstatus; break;
    case 1011: i = p->mipstatus; break;
    case 1013: i = p->nodes; break;
    case 1014: i = p->tree ? glp_ios_node_level(p->tree, glp_ios_curr_node(p->tree)) : 0; break;
    case 1015: if (p->tree) { int a, n, t; glp_ios_tree_size(p->tree, &a, &n, &t); i = a; } break;
    case 1017: i = p->mipsols; break;
    case 1023: i = p->h.errcode; break;
    case 1027: i = p->tree ? glp_ios_up_node(p->tree, glp_ios_curr_node(p->tree)) : 0; break;
    case 1248: i = p->tree ? glp_ios_curr_node(p->tree) : 0; break;
    case 1028: i = (maxnamelen(p) + 7) / 8; break;
    case 1030: case 1157: i = nq_of(p, 0); break;
    case 1232: case 1237: i = nq_of(p, 1); break;
    case 1234: case 1239: i = nqrows(p); break;
    case 1032: case 1191: i = nents(p); break;
    case 1053: i = p->solstatus; break;
    case 1031: i = iis_count(p); break;
    case 1158: i = 255; break;
    case 1179: i = p->stopstatus; break;
    case 1268: i = p->opttype; break;
    case 1394: i = p->solvestatus; break;
    case 1397: case 1400: i = mobj_count(p); break;
    case 1399: i = p->nmo ? p->msolved : p->solvestatus == 3; break;
    case 1258: case 1259: case 1260: case 1261: case 1262: i = 1; break;
    case 2001: d = p->lpobj; break;
    case 2003: case 2006: d = p->mipobj; break;
    case 2004: d = p->bound; break;
    case 2005: d = -glp_get_obj_coef(p->lp, 0); break;
    case 2008: d = glp_get_obj_dir(p->lp) == GLP_MIN ? 1 : -1; break;
    case 2118: d = p->opttype == 1 ? p->mipobj : p->lpobj; break;
    case 1122: *dv = p->insolve ? glp_time() / 1000.0 - p->t0 : 0; return 2;
    default:
      if (ment_attr(p, id, &i)) break;
      if ((id > 1000 && id < 2000) || (id > 5000 && id < 6000)) break;
      if ((id > 2000 && id < 3000) || (id > 4000 && id < 5000)) { *dv = 0; return 2; }
      if (id >= 11999 && id < 13000) return nlp_attr(p, id, iv, dv);
      return 0;
  }
  if (id > 2000 && id < 3000) { *dv = d; return 2; }
  *iv = i; return 1;
}
#define GETATTR(name, T, want) EXP int name(void *prob, int id, T *v) { \
  P(prob) int64_t i; double d; int k = attr(p, id, &i, &d); \
  CHK(k == want, #name ": unknown %s attribute %d", want == 1 ? "integer" : "double", id); *v = (T)(want == 1 ? i : d); return 0; }
GETATTR(XPRSgetintattrib, int, 1)
GETATTR(XPRSgetintattrib64, int64_t, 1)
GETATTR(XPRSgetdblattrib, double, 2)
EXP int XPRSgetstringattrib_witharraysizes(void *prob, int id, char *b, int64_t sz, int maxbytes, int *nb) {
  P(prob) const char *s;
  switch (id) {
    case 3001: s = p->name; break;
    case 3002: case 3003: case 3004: case 3005: s = ""; break;
    case 3010: s = "47.01.01"; break;
    case 3011: s = "00000000-0000-0000-0000-000000000000"; break;
    default: return seterr(p, RC_ERR, "XPRSgetstringattrib: unknown string attribute %d", id);
  }
  return putstr(s, b, sz, maxbytes, nb);
}

/* ---- GLPK terminal output: whole lines to the problem being solved ---- */
static void flushline(xprob *p) {
  if (!p->linelen) return;
  p->line[p->linelen] = 0; p->linelen = 0;
  msgline(p, 1, p->line);
  int stop = 0;
  if (p->phase == 1 && strstr(p->line, ": obj =") && !strstr(p->line, "; rpi =")) FIRE_INT(p, lplog, stop);
  if (p->phase == 1 && strstr(p->line, "; rpi =")) cbx_barline(p);
  if (p->phase == 2 && strstr(p->line, ": mip =")) FIRE_INT(p, miplog, stop);
  if (stop) { p->interrupt = 9; if (p->tree) glp_ios_terminate(p->tree); }
}
static int term(void *info, const char *s) {
  (void)info; xprob *p = g_cur;
  if (!p) return 1;
  for (; *s; s++) {
    if (*s == '\n' || p->linelen >= (int)sizeof p->line - 1) flushline(p);
    if (*s != '\n') p->line[p->linelen++] = *s;
  }
  return 1;
}
static void hook(void) { static __thread int done; if (!done) { glp_term_hook(term, NULL); done = 1; } }

/* ---- solving ---- */
static double rhsof(xprob *p, int i) { int t = glp_get_row_type(p->lp, i + 1); return t == GLP_LO ? glp_get_row_lb(p->lp, i + 1) : t == GLP_FR ? 0 : glp_get_row_ub(p->lp, i + 1); }
static double *vec(int n) { return calloc(n + 1, sizeof(double)); }
static void keeplp(xprob *p, int ipt) {
  int n = ncols(p), m = nrows(p);
  p->x = vec(n); p->dj = vec(n); p->slk = vec(m); p->dual = vec(m);
  for (int j = 0; j < n; j++) {
    p->x[j] = ipt ? glp_ipt_col_prim(WLP(p), j + 1) : glp_get_col_prim(WLP(p), j + 1);
    p->dj[j] = ipt ? glp_ipt_col_dual(WLP(p), j + 1) : glp_get_col_dual(WLP(p), j + 1);
  }
  for (int i = 0; i < m; i++) {
    p->slk[i] = rhsof(p, i) - (ipt ? glp_ipt_row_prim(WLP(p), i + 1) : glp_get_row_prim(WLP(p), i + 1));
    p->dual[i] = ipt ? glp_ipt_row_dual(WLP(p), i + 1) : glp_get_row_dual(WLP(p), i + 1);
  }
  p->lpobj = ipt ? glp_ipt_obj_val(WLP(p)) : glp_get_obj_val(WLP(p)); p->haslp = 1;
}
static void keepmip(xprob *p) {
  int n = ncols(p), m = nrows(p);
  free(p->mx); free(p->mslk); p->mx = vec(n); p->mslk = vec(m);
  for (int j = 0; j < n; j++) p->mx[j] = glp_mip_col_val(WLP(p), j + 1);
  for (int i = 0; i < m; i++) p->mslk[i] = rhsof(p, i) - glp_mip_row_val(WLP(p), i + 1);
  p->mipobj = glp_mip_obj_val(WLP(p)); p->hasmip = 1;
}
static void iocb(glp_tree *t, void *info) {
  xprob *p = info; p->tree = t; p->incb = 1;
  int r = glp_ios_reason(t), a, n, tc, stop = 0;
  glp_ios_tree_size(t, &a, &n, &tc); p->nodes = tc;
  int bn = glp_ios_best_node(t); if (bn) p->bound = glp_ios_node_bound(t, bn);
  cbx_iocb(p, t, r, 0);
  FIRE_INT(p, checktime, stop);
  if (stop) p->interrupt = 9;
  if (r == GLP_IPREPRO) { p->nodeinf = 0; FIRE(p, prenode, node_fn, &p->nodeinf); }
  if (r == GLP_IROWGEN) {  /* node LP solved: cutoff, optnode, then preintsol if the LP is integral; a dropped node gets a row 0 >= 1 */
    glp_prob *w = WLP(p); int m0 = glp_get_num_rows(w), in = 1, rej = 0; double o = glp_get_obj_val(w), cut = o;
    if (glp_get_obj_dir(w) == GLP_MAX ? o < p->cutoff : o > p->cutoff) p->nodeinf = 1;
    if (!p->nodeinf) { FIRE(p, optnode, node_fn, &p->nodeinf); ment_node(p, t); }
    for (int j = 1; j <= glp_get_num_cols(w) && in; j++) { double v = glp_get_col_prim(w, j); in = glp_get_col_kind(w, j) == GLP_CV || fabs(v - floor(v + 0.5)) <= ctl_getd(p, C_MIPTOL); }
    if (!p->nodeinf && in && glp_get_num_rows(w) == m0) { FIRE(p, preintsol, preint_fn, 0, &rej, &cut); if (rej) p->nodeinf = 1; else p->cutoff = cut; }
    if (p->nodeinf) glp_set_row_bnds(w, glp_add_rows(w, 1), GLP_LO, 1, 0);
  }
  if (r == GLP_IHEUR && p->nus) {
    int nc = ncols(p);
    for (int k = 0; k < p->nus; k++) {
      struct usol *u = &p->us[k]; int st = 6;
      if (u->n == nc) {
        double *x = vec(glp_get_num_cols(WLP(p)) + 1);
        for (int q = 0; q < u->n; q++) x[(u->ind ? u->ind[q] : q) + 1] = u->x[q];
        st = cbx_usersol(p, t, x + 1); free(x);
      }
      FIRE(p, usersolnotify, usn_fn, u->name, st);
      free(u->x); free(u->ind);
    }
    p->nus = 0;
  }
  if (r == GLP_IBINGO) {
    p->mipsols++; msp_newsol(p, 0);
    FIRE(p, intsol, void_fn);
    int mx = (int)ctl_geti(p, C_MAXMIPSOL);
    if (mx > 0 && p->mipsols >= mx && !p->interrupt) p->interrupt = -6;
  }
  if (r == GLP_IBRANCH) { bo_branch(p, t); if (!p->bo_branched) dirs_branch(p, t); }
  cbx_iocb(p, t, r, 1);
  if (tc > ctl_geti(p, C_MAXNODE) && !p->interrupt) p->interrupt = -3;
  double abs = ctl_getd(p, C_MIPABSSTOP);
  if (abs > 0 && bn && p->mipsols && fabs(glp_mip_obj_val(WLP(p)) - p->bound) <= abs && !p->interrupt) p->interrupt = -5;
  if (p->interrupt) glp_ios_terminate(t);
  p->incb = 0;
}
static double timelimit(xprob *p) {
  double tl = ctl_getd(p, C_TIMELIMIT); int64_t mt = ctl_geti(p, C_MAXTIME);
  if (mt) { double m = mt < 0 ? -mt : mt; if (m < tl) tl = m; }
  return tl;
}
static int tmlim(xprob *p) {
  double left = (timelimit(p) - (glp_time() / 1000.0 - p->t0)) * 1000;
  return left >= INT_MAX ? INT_MAX : left < 1 ? 1 : (int)left;
}
static int solve(xprob *p, const char *flags, int wantmip, const char *fn) {
  if (p->nmo && !p->inmobj && !p->insolve) return mobj_solve(p, flags, wantmip, fn);
  if (p->insolve) return seterr(p, RC_ERR, "%s: the problem is already being solved", fn);
  if (p->nq || nlp_any(p)) return nlp_solve(p, flags, wantmip, fn);
  hook(); resetsol(p);
  if (!flags) flags = "";
  int isint = wantmip && (nents(p) > 0 || ment_need(p)), m = nrows(p), n = ncols(p), alg = (int)ctl_geti(p, C_DEFAULTALG);
  if (isint && ment_build(p, fn)) return RC_ERR;
  glp_prob *lp = WLP(p);
  if (!m) glp_add_rows(p->lp, 1);  /* GLPK refuses empty problems: free dummy row / column fixed at 0 */
  if (!n) glp_add_cols(p->lp, 1);
  xprob *saved = g_cur; g_cur = p;
  p->insolve = 1; p->interrupt = 0; p->t0 = glp_time() / 1000.0; p->opttype = isint ? 1 : 0; p->phase = 1;
  FIRE(p, beforesolve, void_fn);
  int msglev = ctl_geti(p, C_OUTPUTLOG) ? GLP_MSG_ON : GLP_MSG_OFF;
  msg(p, 1, "%s: %d rows, %d columns, %d elements%s (GLPK %s)", fn, m, n, glp_get_num_nz(p->lp), isint ? ", MIP" : "", glp_version());
  if (ctl_geti(p, C_PRESOLVE)) FIRE(p, presolve, void_fn);  /* the stand-in's (identity) presolve is done */
  int ipt = !isint && (strchr(flags, 'b') || alg == 4), ret, st;
  if (ipt) {
    glp_iptcp c; glp_init_iptcp(&c); c.msg_lev = p->cb[K_barlog].n || p->cb[K_bariteration].n ? GLP_MSG_ON : msglev;
    ret = glp_interior(lp, &c); st = glp_ipt_status(lp);
    p->lpstatus = st == GLP_OPT ? 1 : st == GLP_NOFEAS || st == GLP_INFEAS ? 2 : 4;
    if (ret == GLP_EFAIL && !n) p->lpstatus = 1;
  } else {
    glp_smcp c; glp_init_smcp(&c); c.msg_lev = msglev; c.out_frq = 1000;
    c.meth = strchr(flags, 'p') || alg == 3 ? GLP_PRIMAL : strchr(flags, 'd') || alg == 2 ? GLP_DUAL : GLP_DUALP;
    c.tol_bnd = ctl_getd(p, C_FEASTOL); c.tol_dj = ctl_getd(p, C_OPTTOL);
    int64_t il = ctl_geti(p, C_LPITERLIMIT); c.it_lim = il > INT_MAX || il < 0 ? INT_MAX : (int)il;
    c.tm_lim = tmlim(p); c.presolve = !isint && ctl_geti(p, C_PRESOLVE) ? GLP_ON : GLP_OFF;
    if (p->bas_loaded) { c.presolve = GLP_OFF; p->bas_loaded = 0; }  /* analyze.c: start from the loaded basis */
    glp_set_it_cnt(lp, 0);
    ret = glp_simplex(lp, &c);
    if (ret == GLP_EBADB || ret == GLP_ESING || ret == GLP_ECOND || ((ret == GLP_ENOPFS || ret == GLP_ENODFS) && c.presolve)) {
      glp_adv_basis(lp, 0); c.presolve = GLP_OFF; ret = glp_simplex(lp, &c);
    }
    st = glp_get_status(lp);
    if (!ret && st != GLP_OPT && st != GLP_NOFEAS && st != GLP_UNBND && glp_get_dual_stat(lp) == GLP_NOFEAS) {
      c.meth = GLP_PRIMAL; ret = glp_simplex(lp, &c); st = glp_get_status(lp);
    }
    p->lpstatus = ret == GLP_EBOUND ? 2 : st == GLP_OPT ? 1 : st == GLP_NOFEAS ? 2 : st == GLP_UNBND ? 5 : 4;
    if (ret == GLP_EITLIM) p->stopstatus = 4; else if (ret == GLP_ETMLIM) p->stopstatus = 1; else if (ret && ret != GLP_EBOUND) p->stopstatus = 7;
    p->iters = glp_get_it_cnt(lp);
  }
  if (p->lpstatus == 1) keeplp(p, ipt);
  flushline(p);
  { int stop = 0; FIRE_INT(p, lplog, stop); if (stop && !p->interrupt) p->interrupt = 9; }
  if (!isint) {
    p->solstatus = p->lpstatus == 1 ? 1 : p->lpstatus == 2 ? 3 : p->lpstatus == 5 ? 4 : 0;
    p->solvestatus = p->lpstatus == 4 ? 1 : 3;
  } else if (p->lpstatus != 1 || p->interrupt) {
    p->mipstatus = p->lpstatus == 2 ? 5 : p->lpstatus == 5 ? 7 : 1;
    p->solstatus = p->lpstatus == 2 ? 3 : p->lpstatus == 5 ? 4 : 0;
    p->solvestatus = p->lpstatus == 2 || p->lpstatus == 5 ? 3 : 1;
  } else {
    p->phase = 2; p->bound = p->lpobj;
    glp_iocp c; glp_init_iocp(&c); c.msg_lev = msglev; c.presolve = GLP_OFF; c.cb_func = iocb; c.cb_info = p;
    c.tol_int = ctl_getd(p, C_MIPTOL); c.mip_gap = ctl_getd(p, C_MIPRELSTOP); c.tm_lim = tmlim(p); c.out_frq = 1000;
    cbx_iocp(p, &c);
    if (p->cb[K_preintsol].n) c.sr_heur = c.fp_heur = c.ps_heur = GLP_OFF;  /* their solutions would bypass preintsol */
    p->cutoff = glp_get_obj_dir(lp) == GLP_MAX ? -INF : INF; p->nodeinf = 0;
    ret = glp_intopt(lp, &c); p->tree = NULL; p->iters = glp_get_it_cnt(lp);
    cbx_done(p, ret);
    st = glp_mip_status(lp);
    if (st == GLP_OPT || st == GLP_FEAS) keepmip(p);
    int gap = ret == GLP_EMIPGAP || p->interrupt == -5;  /* MIPRELSTOP or MIPABSSTOP: a finished search */
    if (gap) p->interrupt = 0;
    int done = st == GLP_OPT || st == GLP_NOFEAS || (ret == 0 && !p->interrupt) || gap;
    if (st == GLP_OPT && !p->interrupt) p->bound = p->mipobj;
    p->mipstatus = st == GLP_OPT ? 6 : st == GLP_FEAS ? (done ? 6 : 4) : st == GLP_NOFEAS ? 5 : 3;
    p->solstatus = p->mipstatus == 6 ? 1 : p->mipstatus == 4 ? 2 : p->mipstatus == 5 ? 3 : 0;
    p->solvestatus = done ? 3 : 1;
    if (ret == GLP_ETMLIM) p->stopstatus = 1; else if (gap) p->stopstatus = 5;
    flushline(p);
    { int stop = 0; FIRE_INT(p, miplog, stop); (void)stop; }
  }
  if (!m) glp_del_rows(p->lp, 1, (int[]){0, m + 1});
  if (!n) glp_del_cols(p->lp, 1, (int[]){0, n + 1});
  if (p->interrupt) { p->solvestatus = 1; p->stopstatus = p->interrupt < 0 ? -p->interrupt : p->interrupt; }
  flushline(p);
  msg(p, 1, "%s finished: LP status %d, MIP status %d, objective %.10g", fn, p->lpstatus, p->mipstatus, isint ? p->mipobj : p->lpobj);
  ment_done(p); p->insolve = 0; p->phase = 0; g_cur = saved;
  return 0;
}
int solve_one(xprob *p, const char *flags, int wantmip, const char *fn) { return solve(p, flags, wantmip, fn); }
EXP int XPRSlpoptimize(void *prob, const char *f) { P(prob) return solve(p, f, 0, "XPRSlpoptimize"); }
EXP int XPRSmipoptimize(void *prob, const char *f) { P(prob) return solve(p, f, 1, "XPRSmipoptimize"); }
EXP int XPRSoptimize(void *prob, const char *f, int *ss, int *sol) {
  P(prob) int rc = solve(p, f, 1, "XPRSoptimize");
  if (ss) *ss = p->solvestatus; if (sol) *sol = p->solstatus; return rc;
}
static int minmax(xprob *p, const char *f, int dir, const char *fn) {
  glp_set_obj_dir(p->lp, dir); return solve(p, f, f && strchr(f, 'g'), fn);
}
EXP int XPRSmaxim(void *prob, const char *f) { P(prob) return minmax(p, f, GLP_MAX, "XPRSmaxim"); }
EXP int XPRSminim(void *prob, const char *f) { P(prob) return minmax(p, f, GLP_MIN, "XPRSminim"); }
EXP int XPRSinterrupt(void *prob, int reason) {
  P(prob) p->interrupt = reason ? reason : 9;
  if (p->tree) glp_ios_terminate(p->tree);
  return 0;
}

/* ---- solutions ---- */
static int usemip(xprob *p) { return p->opttype == 1 && p->hasmip; }
static int solstat(xprob *p) { return usemip(p) ? (p->mipstatus == 6 ? 1 : 2) : p->haslp ? 1 : 0; }
static int getpart(xprob *p, const char *fn, int *status, double *out, int64_t sz, int first, int last, int isrow, const double *src) {
  int lim = isrow ? nrows(p) : ncols(p);
  CHK(first >= 0 && last < lim && first <= last + 1, "%s: index range %d..%d out of range [0,%d)", fn, first, last, lim);
  if (out) NEED(out, sz, last - first + 1, fn);
  if (status) *status = src ? solstat(p) : 0;
  if (!src) { if (out) memset(out, 0, (last - first + 1) * sizeof(double)); return 0; }
  if (out) memcpy(out, src + first, (last - first + 1) * sizeof(double));
  return 0;
}
EXP int XPRSgetsolution_witharraysizes(void *prob, int *st, double *x, int64_t sz, int first, int last) {
  P(prob) return getpart(p, "XPRSgetsolution", st, x, sz, first, last, 0, usemip(p) ? p->mx : p->haslp ? p->x : NULL);
}
EXP int XPRSgetslacks_witharraysizes(void *prob, int *st, double *x, int64_t sz, int first, int last) {
  P(prob) return getpart(p, "XPRSgetslacks", st, x, sz, first, last, 1, usemip(p) ? p->mslk : p->haslp ? p->slk : NULL);
}
EXP int XPRSgetduals_witharraysizes(void *prob, int *st, double *x, int64_t sz, int first, int last) {
  P(prob) return getpart(p, "XPRSgetduals", st, x, sz, first, last, 1, p->opttype == 0 && p->haslp ? p->dual : NULL);
}
EXP int XPRSgetredcosts_witharraysizes(void *prob, int *st, double *x, int64_t sz, int first, int last) {
  P(prob) return getpart(p, "XPRSgetredcosts", st, x, sz, first, last, 0, p->opttype == 0 && p->haslp ? p->dj : NULL);
}
static int copyout(xprob *p, const char *fn, double *d, int64_t sz, const double *s, int n) {
  if (!d) return 0;
  NEED(d, sz, n, fn); if (n) memcpy(d, s, n * sizeof(double)); return 0;
}
static int lpsol(xprob *p, const char *fn, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js) {
  CHK(p->haslp, "%s: no LP solution is available", fn);
  int n = ncols(p), m = nrows(p);
  return copyout(p, fn, x, xs, p->x, n) || copyout(p, fn, s, ss, p->slk, m) || copyout(p, fn, d, ds, p->dual, m) || copyout(p, fn, j, js, p->dj, n) ? RC_ERR : 0;
}
EXP int XPRSgetlpsol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js) {
  P(prob) return lpsol(p, "XPRSgetlpsol", x, xs, s, ss, d, ds, j, js);
}
EXP int XPRSgetpresolvesol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js) {
  P(prob) return lpsol(p, "XPRSgetpresolvesol", x, xs, s, ss, d, ds, j, js);  /* no presolve: the original problem */
}
EXP int XPRSgetpresolvemap_witharraysizes(void *prob, int *rm, int64_t rms, int *cm, int64_t cms) {
  P(prob) if (rm) NEED(rm, rms, nrows(p), "XPRSgetpresolvemap"); if (cm) NEED(cm, cms, ncols(p), "XPRSgetpresolvemap");
  for (int i = 0; rm && i < nrows(p); i++) rm[i] = i;
  for (int j = 0; cm && j < ncols(p); j++) cm[j] = j;
  return 0;
}
EXP int XPRSgetmipsol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss) {
  P(prob) CHK(p->hasmip, "XPRSgetmipsol: no MIP solution is available");
  return copyout(p, "XPRSgetmipsol", x, xs, p->mx, ncols(p)) || copyout(p, "XPRSgetmipsol", s, ss, p->mslk, nrows(p)) ? RC_ERR : 0;
}
EXP int XPRSgetsol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js) {
  P(prob) if (usemip(p)) return XPRSgetmipsol_witharraysizes(prob, x, xs, s, ss);
  return lpsol(p, "XPRSgetsol", x, xs, s, ss, d, ds, j, js);
}
EXP int XPRSgetlpsolval(void *prob, int c, int r, double *x, double *s, double *d, double *j) {
  P(prob) CHK(p->haslp, "XPRSgetlpsolval: no LP solution is available");
  CHK(c < ncols(p) && r < nrows(p), "XPRSgetlpsolval: index (%d,%d) out of range", c, r);
  if (c >= 0) { if (x) *x = p->x[c]; if (j) *j = p->dj[c]; }
  if (r >= 0) { if (s) *s = p->slk[r]; if (d) *d = p->dual[r]; }
  return 0;
}
EXP int XPRSgetmipsolval(void *prob, int c, int r, double *x, double *s) {
  P(prob) CHK(p->hasmip, "XPRSgetmipsolval: no MIP solution is available");
  CHK(c < ncols(p) && r < nrows(p), "XPRSgetmipsolval: index (%d,%d) out of range", c, r);
  if (c >= 0 && x) *x = p->mx[c]; if (r >= 0 && s) *s = p->mslk[r];
  return 0;
}
/* callback solutions: the node LP inside a GLPK callback, otherwise the last solution */
static int cbget(xprob *p, const char *fn, int *av, double *out, int64_t sz, int first, int last, int what) {
  int isrow = what == 1 || what == 2, lim = isrow ? nrows(p) : ncols(p);
  CHK(first >= 0 && last < lim && first <= last + 1, "%s: index range %d..%d out of range [0,%d)", fn, first, last, lim);
  if (out) NEED(out, sz, last - first + 1, fn);
  if (!p->incb && !(p->insolve && p->phase == 1 && p->haslp)) {
    const double *s = what == 0 ? (usemip(p) ? p->mx : p->haslp ? p->x : NULL) : what == 1 ? (usemip(p) ? p->mslk : p->haslp ? p->slk : NULL)
                    : p->haslp ? (what == 2 ? p->dual : p->dj) : NULL;
    return getpart(p, fn, av, out, sz, first, last, isrow, s);
  }
  if (av) *av = 1;
  if (p->cbx && what < 2) return cbx_get(p, out, first, last, what);
  for (int i = first; out && i <= last; i++)
    out[i - first] = what == 0 ? glp_get_col_prim(WLP(p), i + 1) : what == 1 ? rhsof(p, i) - glp_get_row_prim(WLP(p), i + 1)
                   : what == 2 ? glp_get_row_dual(WLP(p), i + 1) : glp_get_col_dual(WLP(p), i + 1);
  return 0;
}
#define CBGET(name, what) \
  EXP int XPRSgetcallback##name##_witharraysizes(void *prob, int *av, double *x, int64_t sz, int f, int l) { P(prob) return cbget(p, "XPRSgetcallback" #name, av, x, sz, f, l, what); } \
  EXP int XPRSgetcallbackpresolve##name##_witharraysizes(void *prob, int *av, double *x, int64_t sz, int f, int l) { P(prob) return cbget(p, "XPRSgetcallbackpresolve" #name, av, x, sz, f, l, what); }
CBGET(solution, 0)
CBGET(slacks, 1)
CBGET(duals, 2)
CBGET(redcosts, 3)

static double rowact(xprob *p, int i, const double *x) {
  int n = ncols(p), *ind = malloc((n + 2) * sizeof(int)); double *val = malloc((n + 2) * sizeof(double)), a = 0;
  int len = glp_get_mat_row(p->lp, i + 1, ind, val);
  for (int k = 1; k <= len; k++) a += val[k] * x[ind[k] - 1];
  free(ind); free(val); return a;
}
static double objof(xprob *p, const double *x) {
  double o = glp_get_obj_coef(p->lp, 0);
  for (int j = 0; j < ncols(p); j++) o += glp_get_obj_coef(p->lp, j + 1) * x[j];
  for (int k = 0; k < p->nq; k++) if (p->q[k].r < 0) o += (p->q[k].c1 == p->q[k].c2 ? 0.5 : 1) * p->q[k].v * x[p->q[k].c1] * x[p->q[k].c2];
  return o;
}
EXP int XPRScalcobjective_witharraysizes(void *prob, const double *x, int64_t xs, double *obj) {
  P(prob) NEED(x, xs, ncols(p), "XPRScalcobjective"); *obj = objof(p, x); return 0;
}
EXP int XPRScalcslacks_witharraysizes(void *prob, const double *x, int64_t xs, double *s, int64_t ss) {
  P(prob) NEED(x, xs, ncols(p), "XPRScalcslacks"); NEED(s, ss, nrows(p), "XPRScalcslacks");
  for (int i = 0; i < nrows(p); i++) s[i] = rhsof(p, i) - rowact(p, i, x);
  return 0;
}
EXP int XPRScalcreducedcosts_witharraysizes(void *prob, const double *d, int64_t ds, const double *x, int64_t xs, double *dj, int64_t djs) {
  P(prob) int n = ncols(p), m = nrows(p);
  NEED(d, ds, m, "XPRScalcreducedcosts"); NEED(dj, djs, n, "XPRScalcreducedcosts"); if (x) NEED(x, xs, n, "XPRScalcreducedcosts");
  int *ind = malloc((m + 2) * sizeof(int)); double *val = malloc((m + 2) * sizeof(double));
  for (int j = 0; j < n; j++) {
    int len = glp_get_mat_col(p->lp, j + 1, ind, val); double r = glp_get_obj_coef(p->lp, j + 1);
    for (int k = 1; k <= len; k++) r -= val[k] * d[ind[k] - 1];
    dj[j] = r;
  }
  for (int k = 0; x && k < p->nq; k++) if (p->q[k].r < 0) {
    dj[p->q[k].c1] += p->q[k].v * x[p->q[k].c2]; if (p->q[k].c1 != p->q[k].c2) dj[p->q[k].c2] += p->q[k].v * x[p->q[k].c1];
  }
  free(ind); free(val); return 0;
}
EXP int XPRScalcsolinfo_witharraysizes(void *prob, const double *x, int64_t xs, const double *d, int64_t ds, int prop, double *v) {
  P(prob) int n = ncols(p), m = nrows(p); double r = 0, tol = ctl_getd(p, C_FEASTOL);
  NEED(x, xs, n, "XPRScalcsolinfo"); (void)d; (void)ds;
  switch (prop) {
    case 0: case 1:
      for (int i = 0; i < m + n; i++) {  /* rows, then column bounds */
        int c = i >= m, k = c ? i - m + 1 : i + 1, t = c ? glp_get_col_type(p->lp, k) : glp_get_row_type(p->lp, k);
        double a = c ? x[k - 1] : rowact(p, i, x), lo = -INF, up = INF;
        if (t == GLP_LO || t == GLP_DB || t == GLP_FX) lo = c ? glp_get_col_lb(p->lp, k) : glp_get_row_lb(p->lp, k);
        if (t == GLP_UP || t == GLP_DB || t == GLP_FX) up = c ? glp_get_col_ub(p->lp, k) : glp_get_row_ub(p->lp, k);
        double e = a < lo ? lo - a : a > up ? a - up : 0; if (prop == 1) e /= 1 + fabs(a);
        if (e > r) r = e;
      }
      break;
    case 4: case 5: case 6:
      for (int j = 0; j < n; j++) if (glp_get_col_kind(p->lp, j + 1) != GLP_CV) { double f = fabs(x[j] - floor(x[j] + 0.5)); if (prop == 6) f /= 1 + fabs(x[j]); if (f > r) r = f; }
      break;
    default: return seterr(p, RC_ERR, "XPRScalcsolinfo: property %d is not available in the xprs stand-in", prop);
  }
  (void)tol; *v = r; return 0;
}
static int feasible(xprob *p, const double *x) {
  double tol = ctl_getd(p, C_FEASTOL), it = ctl_getd(p, C_MIPTOL);
  for (int j = 0; j < ncols(p); j++) {
    int t = glp_get_col_type(p->lp, j + 1);
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && x[j] < glp_get_col_lb(p->lp, j + 1) - tol) return 0;
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && x[j] > glp_get_col_ub(p->lp, j + 1) + tol) return 0;
    if (glp_get_col_kind(p->lp, j + 1) != GLP_CV && fabs(x[j] - floor(x[j] + 0.5)) > it) return 0;
  }
  for (int i = 0; i < nrows(p); i++) {
    double a = rowact(p, i, x); int t = glp_get_row_type(p->lp, i + 1);
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && a < glp_get_row_lb(p->lp, i + 1) - tol) return 0;
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && a > glp_get_row_ub(p->lp, i + 1) + tol) return 0;
  }
  return 1;
}
EXP int XPRSloadmipsol_witharraysizes(void *prob, const double *x, int64_t xs, int *status) {
  P(prob) int n = ncols(p), m = nrows(p); NEED(x, xs, n, "XPRSloadmipsol");
  if (!feasible(p, x)) { *status = 1; return 0; }
  free(p->mx); free(p->mslk); p->mx = vec(n); p->mslk = vec(m); memcpy(p->mx, x, n * sizeof(double));
  for (int i = 0; i < m; i++) p->mslk[i] = rhsof(p, i) - rowact(p, i, x);
  p->mipobj = objof(p, x); p->hasmip = 1; p->opttype = 1; p->mipsols++;
  if (p->mipstatus != 6) p->mipstatus = 4;
  p->solstatus = p->mipstatus == 6 ? 1 : 2; *status = 0; return 0;
}
EXP int XPRSloadlpsol_witharraysizes(void *prob, const double *x, int64_t xs, const double *s, int64_t ss, const double *d, int64_t ds, const double *j, int64_t js, int *status) {
  P(prob) int n = ncols(p), m = nrows(p);
  if (x) NEED(x, xs, n, "XPRSloadlpsol"); if (s) NEED(s, ss, m, "XPRSloadlpsol");
  if (d) NEED(d, ds, m, "XPRSloadlpsol"); if (j) NEED(j, js, n, "XPRSloadlpsol");
  resetsol(p); p->x = vec(n); p->dj = vec(n); p->slk = vec(m); p->dual = vec(m);
  if (x) memcpy(p->x, x, n * sizeof(double)); if (j) memcpy(p->dj, j, n * sizeof(double)); if (d) memcpy(p->dual, d, m * sizeof(double));
  for (int i = 0; i < m; i++) p->slk[i] = s ? s[i] : rhsof(p, i) - rowact(p, i, p->x);
  p->lpobj = objof(p, p->x); p->haslp = 1; p->opttype = 0; p->lpstatus = 4;
  if (status) *status = 0; return 0;
}
EXP int XPRSaddmipsol_witharraysizes(void *prob, int len, const double *x, int64_t xs, const int *ci, int64_t cis, const char *name) {
  P(prob) CHK(len >= 0 && len <= ncols(p), "XPRSaddmipsol: length %d out of range", len);
  NEED(x, xs, len, "XPRSaddmipsol"); if (ci) { NEED(ci, cis, len, "XPRSaddmipsol");
    for (int k = 0; k < len; k++) CHK(ci[k] >= 0 && ci[k] < ncols(p), "XPRSaddmipsol: column index %d out of range", ci[k]); }
  p->us = realloc(p->us, (p->nus + 1) * sizeof(struct usol)); struct usol *u = &p->us[p->nus++];
  u->n = len; u->x = malloc((len + 1) * sizeof(double)); memcpy(u->x, x, len * sizeof(double));
  u->ind = ci ? malloc((len + 1) * sizeof(int)) : NULL; if (ci) memcpy(u->ind, ci, len * sizeof(int));
  snprintf(u->name, sizeof u->name, "%s", name ? name : "");
  if (ci && len == ncols(p)) { /* complete solution given sparsely: fine */ }
  return 0;
}
void usol_free(xprob *p) { for (int k = 0; k < p->nus; k++) { free(p->us[k].x); free(p->us[k].ind); } free(p->us); p->us = NULL; p->nus = 0; }

/* ---- files ---- */
static int endswith(const char *s, const char *e) { size_t a = strlen(s), b = strlen(e); return a >= b && !strcasecmp(s + a - b, e); }
static char *fname(xprob *p, const char *f, const char *ext) {
  const char *b = f && *f ? f : p->name[0] ? p->name : "problem", *sl = strrchr(b, '/');
  char *r = malloc(strlen(b) + strlen(ext) + 1); strcpy(r, b);
  if (!strchr(sl ? sl : b, '.')) strcat(r, ext);
  return r;
}
EXP int XPRSreadprob(void *prob, const char *f, const char *flags) {
  P(prob) CHK(f && *f, "XPRSreadprob: no file name");
  hook(); xprob *saved = g_cur; g_cur = p;
  int lp = (flags && strchr(flags, 'l')) || endswith(f, ".lp"), rc = 1;
  char *n = malloc(strlen(f) + 5); const char *sl = strrchr(f, '/'); FILE *t = NULL;
  if (!strchr(sl ? sl : f, '.')) {
    sprintf(n, "%s%s", f, lp ? ".lp" : ".mps"); t = fopen(n, "r");
    if (!t && !lp) { sprintf(n, "%s.lp", f); lp = !!(t = fopen(n, "r")); }
  }
  if (!t) { strcpy(n, f); t = fopen(n, "r"); }
  if (t) {
    fclose(t);
    glp_prob *q = glp_create_prob();
    rc = lp ? glp_read_lp(q, NULL, n) : glp_read_mps(q, GLP_MPS_FILE, NULL, n);
    if (rc && !lp) rc = glp_read_mps(q, GLP_MPS_DECK, NULL, n);
    if (!rc) { glp_erase_prob(p->lp); glp_copy_prob(p->lp, q, GLP_ON); p->nq = 0; ment_clear(p); resetsol(p);
      const char *pn = glp_get_prob_name(q); snprintf(p->name, sizeof p->name, "%s", pn ? pn : f); }
    glp_delete_prob(q);
  }
  flushline(p); g_cur = saved;
  if (rc) { seterr(p, RC_ERR, "XPRSreadprob: cannot read %s file '%s'", lp ? "LP" : "MPS", t ? n : f); free(n); return RC_ERR; }
  free(n); return 0;
}
EXP int XPRSwriteprob(void *prob, const char *f, const char *flags) {
  P(prob) CHK(!p->nq, "XPRSwriteprob: the model has quadratic terms, which the xprs stand-in cannot write");
  int lp = (flags && strchr(flags, 'l')) || (f && endswith(f, ".lp"));
  char *n = fname(p, f, lp ? ".lp" : ".mps");
  hook(); xprob *saved = g_cur; g_cur = p;
  int rc = lp ? glp_write_lp(p->lp, NULL, n) : glp_write_mps(p->lp, GLP_MPS_FILE, NULL, n);
  flushline(p); g_cur = saved;
  if (rc) rc = seterr(p, RC_ERR, "XPRSwriteprob: cannot write '%s'", n);
  free(n); return rc;
}
static int writesol(xprob *p, const char *f, const char *ext, int prt, const char *fn) {
  CHK(p->haslp || p->hasmip, "%s: no solution is available", fn);
  char *n = fname(p, f, ext); hook(); xprob *saved = g_cur; g_cur = p;
  FILE *o = fopen(n, "w"); int rc = 0;
  if (!o) rc = seterr(p, RC_ERR, "%s: cannot write '%s'", fn, n);
  else {
    int mip = usemip(p); const double *x = mip ? p->mx : p->x, *s = mip ? p->mslk : p->slk; char b[32];
    if (prt) fprintf(o, "Problem %s\nObjective %.12g (%s solution, status %d)\n\n", p->name, mip ? p->mipobj : p->lpobj, mip ? "MIP" : "LP", solstat(p));
    fprintf(o, prt ? "%-8s %-20s %-22s %-22s\n" : "\"%s\",\"%s\",\"%s\",\"%s\"\n", "Type", "Name", "Value", mip ? "Slack" : "Dual/RedCost");
    for (int j = 0; j < ncols(p); j++) {
      const char *nm = glp_get_col_name(p->lp, j + 1); if (!nm) { sprintf(b, "C%d", j + 1); nm = b; }
      fprintf(o, prt ? "%-8s %-20s %-22.12g %-22.12g\n" : "\"%s\",\"%s\",%.12g,%.12g\n", "C", nm, x[j], mip ? 0 : p->dj[j]);
    }
    for (int i = 0; i < nrows(p); i++) {
      const char *nm = glp_get_row_name(p->lp, i + 1); if (!nm) { sprintf(b, "R%d", i + 1); nm = b; }
      fprintf(o, prt ? "%-8s %-20s %-22.12g %-22.12g\n" : "\"%s\",\"%s\",%.12g,%.12g\n", "R", nm, s[i], mip ? 0 : p->dual[i]);
    }
    fclose(o);
  }
  g_cur = saved; free(n); return rc;
}
EXP int XPRSwritesol(void *prob, const char *f, const char *flags) { (void)flags; P(prob) return writesol(p, f, ".asc", 0, "XPRSwritesol"); }
EXP int XPRSwriteprtsol(void *prob, const char *f, const char *flags) { (void)flags; P(prob) return writesol(p, f, ".prt", 1, "XPRSwriteprtsol"); }
