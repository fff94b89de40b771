/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: MIP entities (S/R/P columns, SOS, indicators, general and PWL
 * constraints), branching directives, row flags, cuts and the cut pool. The model keeps them as
 * given; a MIP solve hands GLPK an equivalent MIP built on a copy of the problem (p->wlp: the
 * user's rows and columns first, added binaries and rows after), mapped back by solve.c. */
#include <math.h>
#include "xprs.h"

typedef struct { int col; char t; double lim; } xsc;                      /* 'S', 'R', 'P' columns; bt: 'I', 'B' as given */
typedef struct { char t; int n; int *col; double *ref; char *name; } xset;
typedef struct { int row, col, comp; } xind;
typedef struct { int type, res, nc, nv; int *col; double *val; char *name; } xgc;
typedef struct { int col, res, n; double *x, *y; char *name; } xpw;
typedef struct { int col, prio; char dir; double up, dn; } xdir;
typedef struct { int row, flags; } xrf;
typedef struct { int id, type, n, managed, active, cb, stamp; char rt; double rhs; int *col; double *val; } xcut;
struct ment {
  xsc *sc; int nsc; xsc *bt; int nbt; xset *set; int nset; xind *ind; int nind; xgc *gc; int ngc; xpw *pw; int npw;
  xdir *dir; int ndir; xrf *rf; int nrf; xcut *cut; int ncut, nextid;
  int wm, wn;  /* rows and columns of the working problem before node cuts */
  int rgen;    /* count of GLPK row generation rounds in the solve */
};
#define PUSH(a, n) ((a) = realloc((a), ((n) + 1) * sizeof *(a)), memset(&(a)[(n)], 0, sizeof *(a)), &(a)[(n)++])
static struct ment *ME(xprob *p) { if (!p->me) p->me = calloc(1, sizeof(struct ment)); return p->me; }
static void *dup(const void *s, size_t n) { void *d = malloc(n + 1); if (n) memcpy(d, s, n); return d; }
static const char *cname(xprob *p, int j, char *b) { const char *s = glp_get_col_name(p->lp, j + 1); if (!s) { sprintf(b, "C%d", j + 1); s = b; } return s; }
static const char *rname(xprob *p, int i, char *b) { const char *s = glp_get_row_name(p->lp, i + 1); if (!s) { sprintf(b, "R%d", i + 1); s = b; } return s; }
static int chkcolsn(xprob *p, const char *fn, const int *c, int64_t n, int nc) {
  for (int64_t k = 0; k < n; k++) CHK(c[k] >= 0 && c[k] < nc, "%s: column index %d (position %lld) out of range [0,%d)", fn, c[k], (long long)k, nc);
  return 0;
}
static int chkcols(xprob *p, const char *fn, const int *c, int64_t n) { return chkcolsn(p, fn, c, n, ncols(p)); }
static int64_t sbeg(const int *s, const int64_t *s64, int k) { return s ? s[k] : s64[k]; }
/* [b,e) of entry k of n entries with tot elements; start arrays of n or n+1 entries */
static int chkstarts(xprob *p, const char *fn, const int *s, const int64_t *s64, int64_t ss, int n, int64_t tot) {
  if (n <= 0) return 0;
  CHK((s || s64) && ss >= n, "%s: start array shorter than %d", fn, n);
  for (int k = 0; k < n; k++) {
    int64_t b = sbeg(s, s64, k), e = k + 1 < n ? sbeg(s, s64, k + 1) : tot;
    CHK(b >= 0 && b <= e && e <= tot, "%s: start[%d] = %lld out of range", fn, k, (long long)b);
  }
  return 0;
}
static int64_t send(const int *s, const int64_t *s64, int k, int n, int64_t tot) { return k + 1 < n ? sbeg(s, s64, k + 1) : tot; }

/* ---- life cycle ---- */
static void set_free(xset *s) { free(s->col); free(s->ref); free(s->name); }
static void cut_free(xcut *c) { free(c->col); free(c->val); }
void ment_clear(xprob *p) {
  struct ment *m = p->me; if (!m) return;
  for (int k = 0; k < m->nset; k++) set_free(&m->set[k]);
  for (int k = 0; k < m->ngc; k++) { free(m->gc[k].col); free(m->gc[k].val); free(m->gc[k].name); }
  for (int k = 0; k < m->npw; k++) { free(m->pw[k].x); free(m->pw[k].y); free(m->pw[k].name); }
  for (int k = 0; k < m->ncut; k++) cut_free(&m->cut[k]);
  free(m->sc); free(m->bt); free(m->set); free(m->ind); free(m->gc); free(m->pw); free(m->dir); free(m->rf); free(m->cut);
  free(m); p->me = NULL;
}
void ment_free(xprob *p) { ment_clear(p); if (p->wlp) glp_delete_prob(p->wlp); p->wlp = NULL; }
void ment_copy(xprob *d, xprob *s) {
  ment_clear(d); struct ment *a = s->me; if (!a) return;
  struct ment *m = ME(d); int id = m->nextid = a->nextid;
  (void)id;
  m->sc = dup(a->sc, a->nsc * sizeof(xsc)); m->nsc = a->nsc;
  m->bt = dup(a->bt, a->nbt * sizeof(xsc)); m->nbt = a->nbt;
  m->ind = dup(a->ind, a->nind * sizeof(xind)); m->nind = a->nind;
  m->dir = dup(a->dir, a->ndir * sizeof(xdir)); m->ndir = a->ndir;
  m->rf = dup(a->rf, a->nrf * sizeof(xrf)); m->nrf = a->nrf;
  m->set = dup(a->set, a->nset * sizeof(xset)); m->nset = a->nset;
  for (int k = 0; k < a->nset; k++) { xset *t = &m->set[k]; t->col = dup(t->col, t->n * sizeof(int)); t->ref = dup(t->ref, t->n * sizeof(double)); if (t->name) t->name = strdup(t->name); }
  m->gc = dup(a->gc, a->ngc * sizeof(xgc)); m->ngc = a->ngc;
  for (int k = 0; k < a->ngc; k++) { xgc *g = &m->gc[k]; g->col = dup(g->col, g->nc * sizeof(int)); g->val = dup(g->val, g->nv * sizeof(double)); if (g->name) g->name = strdup(g->name); }
  m->pw = dup(a->pw, a->npw * sizeof(xpw)); m->npw = a->npw;
  for (int k = 0; k < a->npw; k++) { xpw *w = &m->pw[k]; w->x = dup(w->x, w->n * sizeof(double)); w->y = dup(w->y, w->n * sizeof(double)); if (w->name) w->name = strdup(w->name); }
  m->cut = dup(a->cut, a->ncut * sizeof(xcut)); m->ncut = a->ncut;
  for (int k = 0; k < a->ncut; k++) { xcut *c = &m->cut[k]; c->col = dup(c->col, c->n * sizeof(int)); c->val = dup(c->val, c->n * sizeof(double)); }
}
/* save file (analyze.c): "MENT", the record, its arrays, then the arrays each entry points to */
void ment_save(xprob *p, FILE *o) {
  struct ment *m = p->me; if (!m) return;
  fprintf(o, "MENT\n"); sv_put(o, m, sizeof *m); sv_put(o, m->sc, m->nsc * sizeof(xsc)); sv_put(o, m->bt, m->nbt * sizeof(xsc)); sv_put(o, m->ind, m->nind * sizeof(xind));
  sv_put(o, m->dir, m->ndir * sizeof(xdir)); sv_put(o, m->rf, m->nrf * sizeof(xrf)); sv_put(o, m->set, m->nset * sizeof(xset));
  sv_put(o, m->gc, m->ngc * sizeof(xgc)); sv_put(o, m->pw, m->npw * sizeof(xpw)); sv_put(o, m->cut, m->ncut * sizeof(xcut));
#define SVNAME(s) sv_put(o, (s), (s) ? strlen(s) + 1 : 0)
  for (int k = 0; k < m->nset; k++) { xset *t = &m->set[k]; sv_put(o, t->col, t->n * sizeof(int)); sv_put(o, t->ref, t->n * sizeof(double)); SVNAME(t->name); }
  for (int k = 0; k < m->ngc; k++) { xgc *g = &m->gc[k]; sv_put(o, g->col, g->nc * sizeof(int)); sv_put(o, g->val, g->nv * sizeof(double)); SVNAME(g->name); }
  for (int k = 0; k < m->npw; k++) { xpw *w = &m->pw[k]; sv_put(o, w->x, w->n * sizeof(double)); sv_put(o, w->y, w->n * sizeof(double)); SVNAME(w->name); }
#undef SVNAME
  for (int k = 0; k < m->ncut; k++) { xcut *c = &m->cut[k]; sv_put(o, c->col, c->n * sizeof(int)); sv_put(o, c->val, c->n * sizeof(double)); }
}
void ment_load(xprob *p, FILE *in) {
  struct ment *m = p->me = sv_get(in, NULL); m->sc = sv_get(in, NULL); m->bt = sv_get(in, NULL); m->ind = sv_get(in, NULL); m->dir = sv_get(in, NULL); m->rf = sv_get(in, NULL);
  m->set = sv_get(in, NULL); m->gc = sv_get(in, NULL); m->pw = sv_get(in, NULL); m->cut = sv_get(in, NULL);
  for (int k = 0; k < m->nset; k++) { xset *t = &m->set[k]; t->col = sv_get(in, NULL); t->ref = sv_get(in, NULL); t->name = sv_get(in, NULL); }
  for (int k = 0; k < m->ngc; k++) { xgc *g = &m->gc[k]; g->col = sv_get(in, NULL); g->val = sv_get(in, NULL); g->name = sv_get(in, NULL); }
  for (int k = 0; k < m->npw; k++) { xpw *w = &m->pw[k]; w->x = sv_get(in, NULL); w->y = sv_get(in, NULL); w->name = sv_get(in, NULL); }
  for (int k = 0; k < m->ncut; k++) { xcut *c = &m->cut[k]; c->col = sv_get(in, NULL); c->val = sv_get(in, NULL); }
}
/* rows or columns deleted: v[1..nv] sorted 1-based deleted indices; entities on them go */
static int nidx(const int *v, int nv, int i) { int k = 0; for (int t = 1; t <= nv; t++) { if (v[t] - 1 == i) return -1; if (v[t] - 1 < i) k++; } return i - k; }
void ment_del(xprob *p, int isrow, const int *v, int nv) {
  struct ment *m = p->me; if (!m) return;
  if (isrow) {
    for (int k = 0; k < m->nind;) if ((m->ind[k].row = nidx(v, nv, m->ind[k].row)) < 0) m->ind[k] = m->ind[--m->nind]; else k++;
    for (int k = 0; k < m->nrf;) if ((m->rf[k].row = nidx(v, nv, m->rf[k].row)) < 0) m->rf[k] = m->rf[--m->nrf]; else k++;
    return;
  }
  for (int k = 0; k < m->nsc;) if ((m->sc[k].col = nidx(v, nv, m->sc[k].col)) < 0) m->sc[k] = m->sc[--m->nsc]; else k++;
  for (int k = 0; k < m->nbt;) if ((m->bt[k].col = nidx(v, nv, m->bt[k].col)) < 0) m->bt[k] = m->bt[--m->nbt]; else k++;
  for (int k = 0; k < m->ndir;) if (m->dir[k].col >= 0 && (m->dir[k].col = nidx(v, nv, m->dir[k].col)) < 0) m->dir[k] = m->dir[--m->ndir]; else k++;
  for (int k = 0; k < m->nind;) if ((m->ind[k].col = nidx(v, nv, m->ind[k].col)) < 0) m->ind[k] = m->ind[--m->nind]; else k++;
  for (int k = 0; k < m->nset; k++) {
    xset *s = &m->set[k]; int q = 0;
    for (int e = 0; e < s->n; e++) { int c = nidx(v, nv, s->col[e]); if (c >= 0) { s->col[q] = c; s->ref[q++] = s->ref[e]; } }
    s->n = q;
  }
  for (int k = 0; k < m->ngc;) {
    xgc *g = &m->gc[k]; int bad = (g->res = nidx(v, nv, g->res)) < 0;
    for (int e = 0; e < g->nc; e++) bad |= (g->col[e] = nidx(v, nv, g->col[e])) < 0;
    if (bad) { free(g->col); free(g->val); free(g->name); *g = m->gc[--m->ngc]; } else k++;
  }
  for (int k = 0; k < m->npw;) {
    xpw *w = &m->pw[k];
    if ((w->col = nidx(v, nv, w->col)) < 0 || (w->res = nidx(v, nv, w->res)) < 0) { free(w->x); free(w->y); free(w->name); *w = m->pw[--m->npw]; } else k++;
  }
  for (int k = 0; k < m->ncut; k++) {
    xcut *c = &m->cut[k]; int q = 0;
    for (int e = 0; e < c->n; e++) { int j = nidx(v, nv, c->col[e]); if (j >= 0) { c->col[q] = j; c->val[q++] = c->val[e]; } }
    c->n = q;
  }
}

/* ---- column types S, R, P and their limits; I and B as given ---- */
static xsc *scfind(xprob *p, int j) { struct ment *m = p->me; for (int k = 0; m && k < m->nsc; k++) if (m->sc[k].col == j) return &m->sc[k]; return NULL; }
static xsc *btfind(xprob *p, int j) { struct ment *m = p->me; for (int k = 0; m && k < m->nbt; k++) if (m->bt[k].col == j) return &m->bt[k]; return NULL; }
char ment_coltype(xprob *p, int j) { xsc *s = scfind(p, j); if (!s) s = btfind(p, j); return s ? s->t : 0; }
static char ctype(xprob *p, int j, int kind) { char t = ment_coltype(p, j); return t ? t : kind == GLP_BV ? 'B' : 'I'; }
int ment_ncols(xprob *p) { return p->me ? p->me->nsc : 0; }
void ment_settype(xprob *p, int j, char t, double lim) {  /* lim < 0: keep */
  xsc *s = scfind(p, j), *b = btfind(p, j);
  if (b) *b = p->me->bt[--p->me->nbt];
  if (t == 'I' || t == 'B') { struct ment *m = ME(p); b = PUSH(m->bt, m->nbt); b->col = j; b->t = t; }
  if (t != 'S' && t != 'R' && t != 'P') { if (s) *s = p->me->sc[--p->me->nsc]; return; }
  if (!s) { struct ment *m = ME(p); s = PUSH(m->sc, m->nsc); s->col = j; s->lim = 0; }
  s->t = t; glp_set_col_kind(p->lp, j + 1, GLP_CV); if (lim >= 0) s->lim = lim;
}
EXP int XPRSchgglblimit_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const double *lim, int64_t lims) {
  P(prob) if (n <= 0) return 0;
  NEED(ci, cis, n, "XPRSchgglblimit"); NEED(lim, lims, n, "XPRSchgglblimit");
  if (chkcols(p, "XPRSchgglblimit", ci, n)) return RC_ERR;
  char b[32];
  for (int k = 0; k < n; k++) CHK(scfind(p, ci[k]), "XPRSchgglblimit: column %s (%d) is not semi-continuous, semi-integer or partial integer", cname(p, ci[k], b), ci[k]);
  for (int k = 0; k < n; k++) scfind(p, ci[k])->lim = lim[k];
  resetsol(p); return 0;
}

/* ---- SOS ---- */
static int addsets(xprob *p, const char *fn, int ns, int64_t ne, const char *st, int64_t sts, const int *s, const int64_t *s64, int64_t ss,
                   const int *ci, int64_t cis, const double *ref, int64_t refs, int nc, int check) {
  CHK(ns >= 0 && ne >= 0, "%s: negative count", fn);
  if (!ns) return 0;
  NEED(st, sts, ns, fn); if (ne) { NEED(ci, cis, ne, fn); if (ref) NEED(ref, refs, ne, fn); }
  if (chkstarts(p, fn, s, s64, ss, ns, ne) || chkcolsn(p, fn, ci, ne, nc)) return RC_ERR;
  for (int k = 0; k < ns; k++) CHK(st[k] == '1' || st[k] == '2', "%s: set type '%c' of set %d is not '1' or '2'", fn, st[k], k);
  if (check) return 0;
  struct ment *m = ME(p);
  for (int k = 0; k < ns; k++) {
    int64_t b = sbeg(s, s64, k), e = send(s, s64, k, ns, ne);
    xset *x = PUSH(m->set, m->nset); x->t = st[k]; x->n = (int)(e - b);
    x->col = dup(ci + b, x->n * sizeof(int)); x->ref = malloc((x->n + 1) * sizeof(double));
    for (int e = 0; e < x->n; e++) x->ref[e] = ref ? ref[b + e] : e + 1;  /* no reference values: the order given */
  }
  resetsol(p); return 0;
}
EXP int XPRSaddsets_witharraysizes(void *prob, int ns, int ne, const char *st, int64_t sts, const int *s, int64_t ss, const int *ci, int64_t cis, const double *ref, int64_t refs) {
  P(prob) return addsets(p, "XPRSaddsets", ns, ne, st, sts, s, NULL, ss, ci, cis, ref, refs, ncols(p), 0);
}
EXP int XPRSaddsets64_witharraysizes(void *prob, int ns, int64_t ne, const char *st, int64_t sts, const int64_t *s, int64_t ss, const int *ci, int64_t cis, const double *ref, int64_t refs) {
  P(prob) return addsets(p, "XPRSaddsets64", ns, ne, st, sts, NULL, s, ss, ci, cis, ref, refs, ncols(p), 0);
}
/* the sets of XPRSloadmip*: start has nsets + 1 entries (or the elements end at the colind size) */
int ment_loadsets(xprob *p, const char *fn, int ns, const char *st, int64_t sts, const int *s, const int64_t *s64, int64_t ss,
                  const int *ci, int64_t cis, const double *ref, int64_t refs, int nc, int check) {
  int64_t ne = ss > ns && (s || s64) ? sbeg(s, s64, ns) : cis;
  return addsets(p, fn, ns, ne, st, sts, s, s64, ss, ci, cis, ref, refs, nc, check);
}
static int nsets(xprob *p) { return p->me ? p->me->nset : 0; }
EXP int XPRSdelsets_witharraysizes(void *prob, int n, const int *si, int64_t sis) {
  P(prob) if (n <= 0) return 0;
  NEED(si, sis, n, "XPRSdelsets");
  for (int k = 0; k < n; k++) CHK(si[k] >= 0 && si[k] < nsets(p), "XPRSdelsets: set index %d out of range [0,%d)", si[k], nsets(p));
  struct ment *m = p->me; char *del = calloc(m->nset + 1, 1); int q = 0, *v = malloc((m->nset + 1) * sizeof(int)), nv = 0;
  for (int k = 0; k < n; k++) del[si[k]] = 1;
  for (int k = 0; k < m->nset; k++) if (del[k]) { set_free(&m->set[k]); v[++nv] = k + 1; } else m->set[q++] = m->set[k];
  /* directives on sets (column -1 - set): those of deleted sets go, the others follow their sets */
  for (int k = 0; k < m->ndir;) if (m->dir[k].col < 0 && (m->dir[k].col = -1 - nidx(v, nv, -1 - m->dir[k].col)) >= 0) m->dir[k] = m->dir[--m->ndir]; else k++;
  m->nset = q; free(del); free(v); resetsol(p); return 0;
}
/* names of sets (name type 3), PWL (4) and general constraints (5) */
int ment_count(xprob *p, int type) { struct ment *m = p->me; return !m ? 0 : type == 3 ? m->nset : type == 4 ? m->npw : m->ngc; }
static char **nameof(xprob *p, int type, int k) { struct ment *m = p->me; return type == 3 ? &m->set[k].name : type == 4 ? &m->pw[k].name : &m->gc[k].name; }
const char *ment_name(xprob *p, int type, int k, char *b) { const char *s = *nameof(p, type, k); if (!s) { sprintf(b, "%c%d", type == 3 ? 'S' : type == 4 ? 'P' : 'G', k + 1); s = b; } return s; }
void ment_setname(xprob *p, int type, int k, const char *s) { char **n = nameof(p, type, k); free(*n); *n = s && *s ? strdup(s) : NULL; }

static int mipents(xprob *p, const char *fn, int *ne, int *ns, char *ct, int64_t cts, int *ci, int64_t cis, double *lim, int64_t lims,
                   char *st, int64_t sts, int *ss, int64_t *ss64, int64_t sss, int *sc, int64_t scs, double *ref, int64_t refs) {
  int k = 0; char t;
  for (int j = 0; j < ncols(p); j++) {
    xsc *s = scfind(p, j); int kind = glp_get_col_kind(p->lp, j + 1);
    if (!s && kind == GLP_CV) continue;
    t = ctype(p, j, kind);
    if (ct) { CHK(k < cts, "%s: coltype array too short", fn); ct[k] = t; }
    if (ci) { CHK(k < cis, "%s: colind array too short", fn); ci[k] = j; }
    if (lim) { CHK(k < lims, "%s: limit array too short", fn); lim[k] = s ? s->lim : 0; }
    k++;
  }
  if (ne) *ne = k; if (ns) *ns = nsets(p);
  int64_t e = 0; struct ment *m = p->me;
  for (int q = 0; q < nsets(p); q++) {
    xset *x = &m->set[q];
    if (st) { CHK(q < sts, "%s: settype array too short", fn); st[q] = x->t; }
    if (ss && q < sss) ss[q] = (int)e; if (ss64 && q < sss) ss64[q] = e;
    if (sc || ref) for (int r = 0; r < x->n; r++) {
      if (sc) { CHK(e + r < scs, "%s: setcols array too short", fn); sc[e + r] = x->col[r]; }
      if (ref) { CHK(e + r < refs, "%s: refval array too short", fn); ref[e + r] = x->ref[r]; }
    }
    e += x->n;
  }
  if (ss && nsets(p) < sss) ss[nsets(p)] = (int)e; if (ss64 && nsets(p) < sss) ss64[nsets(p)] = e;
  return 0;
}
EXP int XPRSgetmipentities_witharraysizes(void *prob, int *ne, int *ns, char *ct, int64_t cts, int *ci, int64_t cis, double *lim, int64_t lims,
    char *st, int64_t sts, int *ss_, int64_t sss, int *sc, int64_t scs, double *ref, int64_t refs) {
  P(prob) return mipents(p, "XPRSgetmipentities", ne, ns, ct, cts, ci, cis, lim, lims, st, sts, ss_, NULL, sss, sc, scs, ref, refs);
}
EXP int XPRSgetmipentities64_witharraysizes(void *prob, int *ne, int *ns, char *ct, int64_t cts, int *ci, int64_t cis, double *lim, int64_t lims,
    char *st, int64_t sts, int64_t *ss_, int64_t sss, int *sc, int64_t scs, double *ref, int64_t refs) {
  P(prob) return mipents(p, "XPRSgetmipentities64", ne, ns, ct, cts, ci, cis, lim, lims, st, sts, NULL, ss_, sss, sc, scs, ref, refs);
}

/* ---- indicators: comp 1 the row holds when the column is 1, -1 when it is 0 ---- */
static xind *indfind(xprob *p, int i) { struct ment *m = p->me; for (int k = 0; m && k < m->nind; k++) if (m->ind[k].row == i) return &m->ind[k]; return NULL; }
EXP int XPRSsetindicators_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const int *ci, int64_t cis, const int *comp, int64_t comps) {
  P(prob) if (n <= 0) return 0;
  NEED(ri, ris, n, "XPRSsetindicators"); NEED(ci, cis, n, "XPRSsetindicators"); NEED(comp, comps, n, "XPRSsetindicators");
  for (int k = 0; k < n; k++) {
    CHK(ri[k] >= 0 && ri[k] < nrows(p), "XPRSsetindicators: row index %d out of range [0,%d)", ri[k], nrows(p));
    CHK(comp[k] >= -1 && comp[k] <= 1, "XPRSsetindicators: complement flag %d of row %d is not -1, 0 or 1", comp[k], ri[k]);
    CHK(!comp[k] || (ci[k] >= 0 && ci[k] < ncols(p)), "XPRSsetindicators: column index %d out of range [0,%d)", ci[k], ncols(p));
  }
  for (int k = 0; k < n; k++) {
    xind *x = indfind(p, ri[k]);
    if (!comp[k]) { if (x) *x = p->me->ind[--p->me->nind]; continue; }
    if (!x) { struct ment *m = ME(p); x = PUSH(m->ind, m->nind); }
    *x = (xind){ri[k], ci[k], comp[k]};
  }
  resetsol(p); return 0;
}
EXP int XPRSgetindicators_witharraysizes(void *prob, int *ci, int64_t cis, int *comp, int64_t comps, int first, int last) {
  P(prob) CHK(first >= 0 && last < nrows(p) && first <= last + 1, "XPRSgetindicators: index range %d..%d out of range [0,%d)", first, last, nrows(p));
  if (ci) NEED(ci, cis, last - first + 1, "XPRSgetindicators"); if (comp) NEED(comp, comps, last - first + 1, "XPRSgetindicators");
  for (int i = first; i <= last; i++) { xind *x = indfind(p, i); if (ci) ci[i - first] = x ? x->col : -1; if (comp) comp[i - first] = x ? x->comp : 0; }
  return 0;
}
EXP int XPRSdelindicators(void *prob, int first, int last) {
  P(prob) CHK(first >= 0 && last < nrows(p) && first <= last + 1, "XPRSdelindicators: index range %d..%d out of range [0,%d)", first, last, nrows(p));
  struct ment *m = p->me;
  for (int k = 0; m && k < m->nind;) if (m->ind[k].row >= first && m->ind[k].row <= last) m->ind[k] = m->ind[--m->nind]; else k++;
  resetsol(p); return 0;
}

/* ---- general constraints: 0 max, 1 min, 2 and, 3 or, 4 abs ---- */
static int addgc(xprob *p, const char *fn, int n, int64_t nc, int64_t nv, const int *ty, int64_t tys, const int *res, int64_t ress,
                 const int *cs, const int64_t *cs64, int64_t css, const int *ci, int64_t cis, const int *vs, const int64_t *vs64, int64_t vss, const double *v, int64_t vals) {
  CHK(n >= 0 && nc >= 0 && nv >= 0, "%s: negative count", fn);
  if (!n) return 0;
  NEED(ty, tys, n, fn); NEED(res, ress, n, fn); if (nc) NEED(ci, cis, nc, fn); if (nv) NEED(v, vals, nv, fn);
  if (chkcols(p, fn, res, n) || chkcols(p, fn, ci, nc)) return RC_ERR;
  if (nc && chkstarts(p, fn, cs, cs64, css, n, nc)) return RC_ERR;
  if (nv && chkstarts(p, fn, vs, vs64, vss, n, nv)) return RC_ERR;
  for (int k = 0; k < n; k++) CHK(ty[k] >= 0 && ty[k] <= 4, "%s: type %d of general constraint %d is not available (0 max, 1 min, 2 and, 3 or, 4 abs)", fn, ty[k], k);
  for (int k = 0; k < n; k++) {
    int64_t cb = nc ? sbeg(cs, cs64, k) : 0, ce = nc ? send(cs, cs64, k, n, nc) : 0, vb = nv ? sbeg(vs, vs64, k) : 0, ve = nv ? send(vs, vs64, k, n, nv) : 0;
    CHK(ce > cb || ve > vb, "%s: general constraint %d has no argument", fn, k);
    CHK(ty[k] != 4 || (ce - cb == 1 && ve == vb), "%s: abs constraint %d needs exactly one column", fn, k);
  }
  struct ment *m = ME(p);
  for (int k = 0; k < n; k++) {
    int64_t cb = nc ? sbeg(cs, cs64, k) : 0, ce = nc ? send(cs, cs64, k, n, nc) : 0, vb = nv ? sbeg(vs, vs64, k) : 0, ve = nv ? send(vs, vs64, k, n, nv) : 0;
    xgc *g = PUSH(m->gc, m->ngc); g->type = ty[k]; g->res = res[k]; g->nc = (int)(ce - cb); g->nv = (int)(ve - vb);
    g->col = dup(ci ? ci + cb : NULL, g->nc * sizeof(int)); g->val = dup(v ? v + vb : NULL, g->nv * sizeof(double));
  }
  resetsol(p); return 0;
}
EXP int XPRSaddgencons_witharraysizes(void *prob, int n, int nc, int nv, const int *ty, int64_t tys, const int *res, int64_t ress, const int *cs, int64_t css,
                                      const int *ci, int64_t cis, const int *vs, int64_t vss, const double *v, int64_t vals) {
  P(prob) return addgc(p, "XPRSaddgencons", n, nc, nv, ty, tys, res, ress, cs, NULL, css, ci, cis, vs, NULL, vss, v, vals);
}
EXP int XPRSaddgencons64_witharraysizes(void *prob, int n, int64_t nc, int64_t nv, const int *ty, int64_t tys, const int *res, int64_t ress, const int64_t *cs, int64_t css,
                                        const int *ci, int64_t cis, const int64_t *vs, int64_t vss, const double *v, int64_t vals) {
  P(prob) return addgc(p, "XPRSaddgencons64", n, nc, nv, ty, tys, res, ress, NULL, cs, css, ci, cis, NULL, vs, vss, v, vals);
}
static int ngc(xprob *p) { return p->me ? p->me->ngc : 0; }
static int getgc(xprob *p, const char *fn, int *ty, int64_t tys, int *res, int64_t ress, int *cs, int64_t *cs64, int64_t css, int *ci, int64_t cis, int64_t maxc, int64_t *nc,
                 int *vs, int64_t *vs64, int64_t vss, double *v, int64_t vals, int64_t maxv, int64_t *nv, int first, int last) {
  CHK(first >= 0 && last < ngc(p) && first <= last + 1, "%s: index range %d..%d out of range [0,%d)", fn, first, last, ngc(p));
  int64_t c = 0, w = 0;
  for (int k = first; k <= last + 1; k++) {
    int q = k - first;
    if (q < css) { if (cs) cs[q] = (int)c; if (cs64) cs64[q] = c; }
    if (q < vss) { if (vs) vs[q] = (int)w; if (vs64) vs64[q] = w; }
    if (k > last) break;
    xgc *g = &p->me->gc[k];
    if (ty) { CHK(q < tys, "%s: contype array too short", fn); ty[q] = g->type; }
    if (res) { CHK(q < ress, "%s: resultant array too short", fn); res[q] = g->res; }
    for (int e = 0; e < g->nc; e++, c++) if (ci && c < maxc) { CHK(c < cis, "%s: colind array too short", fn); ci[c] = g->col[e]; }
    for (int e = 0; e < g->nv; e++, w++) if (v && w < maxv) { CHK(w < vals, "%s: val array too short", fn); v[w] = g->val[e]; }
  }
  if (nc) *nc = c; if (nv) *nv = w;
  return 0;
}
EXP int XPRSgetgencons_witharraysizes(void *prob, int *ty, int64_t tys, int *res, int64_t ress, int *cs, int64_t css, int *ci, int64_t cis, int maxc, int *nc,
                                      int *vs, int64_t vss, double *v, int64_t vals, int maxv, int *nv, int first, int last) {
  P(prob) int64_t a = 0, b = 0; int rc = getgc(p, "XPRSgetgencons", ty, tys, res, ress, cs, NULL, css, ci, cis, maxc, &a, vs, NULL, vss, v, vals, maxv, &b, first, last);
  if (nc) *nc = (int)a; if (nv) *nv = (int)b; return rc;
}
EXP int XPRSgetgencons64_witharraysizes(void *prob, int *ty, int64_t tys, int *res, int64_t ress, int64_t *cs, int64_t css, int *ci, int64_t cis, int64_t maxc, int64_t *nc,
                                        int64_t *vs, int64_t vss, double *v, int64_t vals, int64_t maxv, int64_t *nv, int first, int last) {
  P(prob) return getgc(p, "XPRSgetgencons64", ty, tys, res, ress, NULL, cs, css, ci, cis, maxc, nc, NULL, vs, vss, v, vals, maxv, nv, first, last);
}
EXP int XPRSdelgencons_witharraysizes(void *prob, int n, const int *gi, int64_t gis) {
  P(prob) if (n <= 0) return 0;
  NEED(gi, gis, n, "XPRSdelgencons");
  for (int k = 0; k < n; k++) CHK(gi[k] >= 0 && gi[k] < ngc(p), "XPRSdelgencons: index %d out of range [0,%d)", gi[k], ngc(p));
  struct ment *m = p->me; char *del = calloc(m->ngc + 1, 1); int q = 0;
  for (int k = 0; k < n; k++) del[gi[k]] = 1;
  for (int k = 0; k < m->ngc; k++) if (del[k]) { free(m->gc[k].col); free(m->gc[k].val); free(m->gc[k].name); } else m->gc[q++] = m->gc[k];
  m->ngc = q; free(del); resetsol(p); return 0;
}

/* ---- piecewise-linear constraints: res = f(col) through the breakpoints in order ---- */
static int addpwl(xprob *p, const char *fn, int n, int64_t np, const int *ci, int64_t cis, const int *res, int64_t ress, const int *s, const int64_t *s64, int64_t ss,
                  const double *x, int64_t xs, const double *y, int64_t ys) {
  CHK(n >= 0 && np >= 0, "%s: negative count", fn);
  if (!n) return 0;
  NEED(ci, cis, n, fn); NEED(res, ress, n, fn); NEED(x, xs, np, fn); NEED(y, ys, np, fn);
  if (chkcols(p, fn, ci, n) || chkcols(p, fn, res, n) || chkstarts(p, fn, s, s64, ss, n, np)) return RC_ERR;
  for (int k = 0; k < n; k++) {
    int64_t b = sbeg(s, s64, k), e = send(s, s64, k, n, np);
    CHK(e > b, "%s: PWL constraint %d has no breakpoint", fn, k);
    for (int64_t q = b + 1; q < e; q++) CHK(x[q] >= x[q - 1], "%s: PWL constraint %d: breakpoints not in increasing x order at %lld", fn, k, (long long)(q - b));
  }
  struct ment *m = ME(p);
  for (int k = 0; k < n; k++) {
    int64_t b = sbeg(s, s64, k), e = send(s, s64, k, n, np);
    xpw *w = PUSH(m->pw, m->npw); w->col = ci[k]; w->res = res[k]; w->n = (int)(e - b);
    w->x = dup(x + b, w->n * sizeof(double)); w->y = dup(y + b, w->n * sizeof(double));
  }
  resetsol(p); return 0;
}
EXP int XPRSaddpwlcons_witharraysizes(void *prob, int n, int np, const int *ci, int64_t cis, const int *res, int64_t ress, const int *s, int64_t ss,
                                      const double *x, int64_t xs, const double *y, int64_t ys) {
  P(prob) return addpwl(p, "XPRSaddpwlcons", n, np, ci, cis, res, ress, s, NULL, ss, x, xs, y, ys);
}
EXP int XPRSaddpwlcons64_witharraysizes(void *prob, int n, int64_t np, const int *ci, int64_t cis, const int *res, int64_t ress, const int64_t *s, int64_t ss,
                                        const double *x, int64_t xs, const double *y, int64_t ys) {
  P(prob) return addpwl(p, "XPRSaddpwlcons64", n, np, ci, cis, res, ress, NULL, s, ss, x, xs, y, ys);
}
static int npw(xprob *p) { return p->me ? p->me->npw : 0; }
static int getpwl(xprob *p, const char *fn, int *ci, int64_t cis, int *res, int64_t ress, int *s, int64_t *s64, int64_t ss, double *x, int64_t xs, double *y, int64_t ys,
                  int64_t maxp, int64_t *np, int first, int last) {
  CHK(first >= 0 && last < npw(p) && first <= last + 1, "%s: index range %d..%d out of range [0,%d)", fn, first, last, npw(p));
  int64_t c = 0;
  for (int k = first; k <= last + 1; k++) {
    int q = k - first;
    if (q < ss) { if (s) s[q] = (int)c; if (s64) s64[q] = c; }
    if (k > last) break;
    xpw *w = &p->me->pw[k];
    if (ci) { CHK(q < cis, "%s: colind array too short", fn); ci[q] = w->col; }
    if (res) { CHK(q < ress, "%s: resultant array too short", fn); res[q] = w->res; }
    for (int e = 0; e < w->n; e++, c++) if (c < maxp) {
      if (x) { CHK(c < xs, "%s: xval array too short", fn); x[c] = w->x[e]; }
      if (y) { CHK(c < ys, "%s: yval array too short", fn); y[c] = w->y[e]; }
    }
  }
  if (np) *np = c;
  return 0;
}
EXP int XPRSgetpwlcons_witharraysizes(void *prob, int *ci, int64_t cis, int *res, int64_t ress, int *s, int64_t ss, double *x, int64_t xs, double *y, int64_t ys,
                                      int maxp, int *np, int first, int last) {
  P(prob) int64_t a = 0; int rc = getpwl(p, "XPRSgetpwlcons", ci, cis, res, ress, s, NULL, ss, x, xs, y, ys, maxp, &a, first, last); if (np) *np = (int)a; return rc;
}
EXP int XPRSgetpwlcons64_witharraysizes(void *prob, int *ci, int64_t cis, int *res, int64_t ress, int64_t *s, int64_t ss, double *x, int64_t xs, double *y, int64_t ys,
                                        int64_t maxp, int64_t *np, int first, int last) {
  P(prob) return getpwl(p, "XPRSgetpwlcons64", ci, cis, res, ress, NULL, s, ss, x, xs, y, ys, maxp, np, first, last);
}
EXP int XPRSdelpwlcons_witharraysizes(void *prob, int n, const int *pi, int64_t pis) {
  P(prob) if (n <= 0) return 0;
  NEED(pi, pis, n, "XPRSdelpwlcons");
  for (int k = 0; k < n; k++) CHK(pi[k] >= 0 && pi[k] < npw(p), "XPRSdelpwlcons: index %d out of range [0,%d)", pi[k], npw(p));
  struct ment *m = p->me; char *del = calloc(m->npw + 1, 1); int q = 0;
  for (int k = 0; k < n; k++) del[pi[k]] = 1;
  for (int k = 0; k < m->npw; k++) if (del[k]) { free(m->pw[k].x); free(m->pw[k].y); free(m->pw[k].name); } else m->pw[q++] = m->pw[k];
  m->npw = q; free(del); resetsol(p); return 0;
}

/* ---- attributes ---- */
int ment_attr(xprob *p, int id, int64_t *v) {
  struct ment *m = p->me; int64_t r = 0;
  switch (id) {
    case 1004: case 1194: r = nsets(p); break;
    case 1005: case 1195: for (int k = 0; m && k < m->nset; k++) r += m->set[k].n; break;
    case 1254: case 1255: r = m ? m->nind : 0; break;
    case 1325: case 1336: r = npw(p); break;
    case 1326: case 1337: for (int k = 0; m && k < m->npw; k++) r += m->pw[k].n; break;
    case 1327: case 1338: r = ngc(p); break;
    case 1328: case 1339: for (int k = 0; m && k < m->ngc; k++) r += m->gc[k].nc; break;
    case 1329: case 1340: for (int k = 0; m && k < m->ngc; k++) r += m->gc[k].nv; break;
    case 1012: for (int k = 0; m && k < m->ncut; k++) r += m->cut[k].managed || m->cut[k].active || m->cut[k].cb; break;
    default: return 0;
  }
  *v = r; return 1;
}

/* ---- the working problem: an equivalent MIP on a copy, the user's rows and columns first ---- */
typedef struct { int n, cap; int *i; double *v; } rowb;
static void rb_add(rowb *r, int j, double v) {  /* j 1-based; duplicates merged */
  if (v == 0) return;
  for (int k = 1; k <= r->n; k++) if (r->i[k] == j) { r->v[k] += v; return; }
  if (r->n + 2 > r->cap) { r->cap = 2 * r->cap + 8; r->i = realloc(r->i, r->cap * sizeof(int)); r->v = realloc(r->v, r->cap * sizeof(double)); }
  r->n++; r->i[r->n] = j; r->v[r->n] = v;
}
static int rb_emit(glp_prob *w, rowb *r, double lo, double up) {
  int i = glp_add_rows(w, 1), q = 0, l = lo > -INF, u = up < INF;
  glp_set_row_bnds(w, i, l && u ? (lo == up ? GLP_FX : GLP_DB) : l ? GLP_LO : u ? GLP_UP : GLP_FR, l ? lo : 0, u ? up : 0);
  for (int k = 1; k <= r->n; k++) if (r->v[k] != 0) { q++; r->i[q] = r->i[k]; r->v[q] = r->v[k]; }
  glp_set_mat_row(w, i, q, r->i, r->v); r->n = 0; return i;
}
static double wlb(glp_prob *w, int j) { int t = glp_get_col_type(w, j); return t == GLP_FR || t == GLP_UP ? -INF : glp_get_col_lb(w, j); }
static double wub(glp_prob *w, int j) { int t = glp_get_col_type(w, j); return t == GLP_FR || t == GLP_LO ? INF : glp_get_col_ub(w, j); }
static void wbnd(glp_prob *w, int j, double lb, double ub) {
  int l = lb > -INF, u = ub < INF;
  glp_set_col_bnds(w, j, l && u ? (lb == ub ? GLP_FX : GLP_DB) : l ? GLP_LO : u ? GLP_UP : GLP_FR, l ? lb : 0, u ? ub : 0);
}
static int newcol(glp_prob *w, int kind, double lb, double ub) {
  int j = glp_add_cols(w, 1); wbnd(w, j, lb, ub); if (kind != GLP_CV) glp_set_col_kind(w, j, GLP_IV); return j;
}
static void mkbin(glp_prob *w, int j) {  /* integer in [0,1] keeping tighter bounds */
  double lb = wlb(w, j), ub = wub(w, j);
  glp_set_col_kind(w, j, GLP_IV); wbnd(w, j, lb > 0 ? lb : 0, ub < 1 ? ub : 1);
}
int ment_need(xprob *p) {
  struct ment *m = p->me; if (!m) return 0;
  if (m->nsc || m->nset || m->nind || m->ngc || m->npw) return 1;
  for (int k = 0; k < m->ncut; k++) if (m->cut[k].managed || m->cut[k].active) return 1;
  return 0;
}
static const char *sctype(char t) { return t == 'S' ? "semi-continuous" : t == 'R' ? "semi-integer" : "partial integer"; }
static int bounded(xprob *p, const char *fn, glp_prob *w, int j, const char *what, int k) {
  char b[32];
  if (wlb(w, j + 1) > -INF && wub(w, j + 1) < INF) return 1;
  seterr(p, RC_ERR, "%s: column %s (%d) of %s %d needs finite bounds", fn, cname(p, j, b), j, what, k); return 0;
}
static int build(xprob *p, const char *fn, glp_prob *w) {
  struct ment *m = p->me; rowb r = {0}; char b[32]; int rc = RC_ERR;
  for (int k = 0; k < m->nsc; k++) {
    xsc *s = &m->sc[k]; int j = s->col + 1; double lb = wlb(w, j), U = wub(w, j), L = s->lim;
    if (U >= INF) { seterr(p, RC_ERR, "%s: %s column %s (%d) has no finite upper bound", fn, sctype(s->t), cname(p, s->col, b), s->col); goto out; }
    if (s->t == 'P') {
      if (U <= L) { glp_set_col_kind(w, j, GLP_IV); continue; }
      int y = newcol(w, GLP_IV, lb, L), c = newcol(w, GLP_CV, 0, U - L), z = newcol(w, GLP_IV, 0, 1);
      rb_add(&r, j, 1); rb_add(&r, y, -1); rb_add(&r, c, -1); rb_emit(w, &r, 0, 0);
      rb_add(&r, c, 1); rb_add(&r, z, -(U - L)); rb_emit(w, &r, -INF, 0);
      rb_add(&r, y, 1); rb_add(&r, z, -L); rb_emit(w, &r, 0, INF);
      continue;
    }
    double lo = L != 0 ? L : lb; if (lo <= -INF) lo = 0;
    int z = newcol(w, GLP_IV, 0, 1);
    wbnd(w, j, lo < 0 ? lo : 0, U > 0 ? U : 0); if (s->t == 'R') glp_set_col_kind(w, j, GLP_IV);
    rb_add(&r, j, 1); rb_add(&r, z, -lo); rb_emit(w, &r, 0, INF);
    rb_add(&r, j, 1); rb_add(&r, z, -U); rb_emit(w, &r, -INF, 0);
  }
  for (int k = 0; k < m->nset; k++) {
    xset *s = &m->set[k]; int K = s->n, *o = malloc((K + 1) * sizeof(int)), *z = malloc((K + 1) * sizeof(int));
    for (int e = 0; e < K; e++) o[e] = e;
    for (int e = 1; e < K; e++) for (int f = e; f > 0 && s->ref[o[f]] < s->ref[o[f - 1]]; f--) { int t = o[f]; o[f] = o[f - 1]; o[f - 1] = t; }
    int ok = 1;
    for (int e = 0; e < K && ok; e++) ok = bounded(p, fn, w, s->col[e], "set", k);
    if (ok && (s->t == '1' || K > 2)) {
      int nz = s->t == '1' ? K : K - 1;
      for (int e = 0; e < nz; e++) { z[e] = newcol(w, GLP_IV, 0, 1); rb_add(&r, z[e], 1); }
      rb_emit(w, &r, -INF, 1);
      for (int e = 0; e < K; e++) {
        int j = s->col[o[e]] + 1; double l = wlb(w, j), u = wub(w, j);
        for (int side = 0; side < 2; side++) {
          double bd = side ? l : u; rb_add(&r, j, 1);
          if (s->t == '1') rb_add(&r, z[e], -bd); else { if (e > 0) rb_add(&r, z[e - 1], -bd); if (e < K - 1) rb_add(&r, z[e], -bd); }
          if (side) rb_emit(w, &r, 0, INF); else rb_emit(w, &r, -INF, 0);
        }
      }
    }
    free(o); free(z); if (!ok) goto out;
  }
  for (int k = 0; k < m->nind; k++) {
    xind *x = &m->ind[k]; int i = x->row + 1, n = glp_get_num_cols(w), t = glp_get_row_type(w, i);
    int *ind = malloc((n + 1) * sizeof(int)); double *val = malloc((n + 1) * sizeof(double)), mn = 0, mx = 0;
    int len = glp_get_mat_row(w, i, ind, val);
    for (int q = 1; q <= len; q++) {
      double lb = wlb(w, ind[q]), ub = wub(w, ind[q]), a = val[q];
      mx += a > 0 ? (ub >= INF ? INF : a * ub) : (lb <= -INF ? INF : a * lb);
      mn += a > 0 ? (lb <= -INF ? -INF : a * lb) : (ub >= INF ? -INF : a * ub);
    }
    int hasup = t == GLP_UP || t == GLP_DB || t == GLP_FX, haslo = t == GLP_LO || t == GLP_DB || t == GLP_FX;
    if ((hasup && mx >= INF) || (haslo && mn <= -INF)) {
      free(ind); free(val);
      seterr(p, RC_ERR, "%s: indicator row %s (%d) is unbounded: its columns need finite bounds", fn, rname(p, x->row, b), x->row); goto out;
    }
    int c = x->col + 1; mkbin(w, c);
    if (hasup) { double u = glp_get_row_ub(w, i), M = mx - u;
      if (M > 0) { for (int q = 1; q <= len; q++) rb_add(&r, ind[q], val[q]);
        if (x->comp > 0) { rb_add(&r, c, M); rb_emit(w, &r, -INF, u + M); } else { rb_add(&r, c, -M); rb_emit(w, &r, -INF, u); } } }
    if (haslo) { double l = glp_get_row_lb(w, i), M = l - mn;
      if (M > 0) { for (int q = 1; q <= len; q++) rb_add(&r, ind[q], val[q]);
        if (x->comp > 0) { rb_add(&r, c, -M); rb_emit(w, &r, l - M, INF); } else { rb_add(&r, c, M); rb_emit(w, &r, l, INF); } } }
    glp_set_row_bnds(w, i, GLP_FR, 0, 0);  /* keeps the user's row activity for the slacks */
    free(ind); free(val);
  }
  for (int k = 0; k < m->ngc; k++) {
    xgc *g = &m->gc[k]; int y = g->res + 1;
    if (g->type == 0 || g->type == 1) {  /* max, min */
      int mxs = g->type == 0, ok = 1; double ext = mxs ? -INF : INF, vb = mxs ? -INF : INF;
      for (int e = 0; e < g->nc && ok; e++) { ok = bounded(p, fn, w, g->col[e], "general constraint", k);
        if (ok) { double bd = mxs ? wub(w, g->col[e] + 1) : wlb(w, g->col[e] + 1); if (mxs ? bd > ext : bd < ext) ext = bd; } }
      if (!ok) goto out;
      for (int e = 0; e < g->nv; e++) if (mxs ? g->val[e] > vb : g->val[e] < vb) vb = g->val[e];
      if (g->nv && (mxs ? vb > ext : vb < ext)) ext = vb;
      for (int e = 0; e < g->nc; e++) { rb_add(&r, y, 1); rb_add(&r, g->col[e] + 1, -1); if (mxs) rb_emit(w, &r, 0, INF); else rb_emit(w, &r, -INF, 0); }
      if (g->nv) { rb_add(&r, y, 1); if (mxs) rb_emit(w, &r, vb, INF); else rb_emit(w, &r, -INF, vb); }
      int nz = g->nc + (g->nv > 0), *z = malloc((nz + 1) * sizeof(int));
      for (int e = 0; e < nz; e++) z[e] = newcol(w, GLP_IV, 0, 1);
      for (int e = 0; e < nz; e++) {
        int isv = e == g->nc; int j = isv ? 0 : g->col[e] + 1;
        double D = isv ? (mxs ? ext - vb : vb - ext) : (mxs ? ext - wlb(w, j) : wub(w, j) - ext);
        rb_add(&r, y, 1); if (!isv) rb_add(&r, j, -1);
        if (mxs) { rb_add(&r, z[e], D); rb_emit(w, &r, -INF, (isv ? vb : 0) + D); }   /* y <= arg + D (1 - z) */
        else { rb_add(&r, z[e], -D); rb_emit(w, &r, (isv ? vb : 0) - D, INF); }       /* y >= arg - D (1 - z) */
      }
      for (int e = 0; e < nz; e++) rb_add(&r, z[e], 1);
      rb_emit(w, &r, 1, 1); free(z);
    } else if (g->type == 2 || g->type == 3) {  /* and, or */
      int isand = g->type == 2, cst = -1;
      for (int e = 0; e < g->nv; e++) if (isand ? g->val[e] == 0 : g->val[e] != 0) cst = isand ? 0 : 1;
      mkbin(w, y); for (int e = 0; e < g->nc; e++) mkbin(w, g->col[e] + 1);
      if (cst >= 0) { rb_add(&r, y, 1); rb_emit(w, &r, cst, cst); continue; }
      for (int e = 0; e < g->nc; e++) { rb_add(&r, y, 1); rb_add(&r, g->col[e] + 1, -1); if (isand) rb_emit(w, &r, -INF, 0); else rb_emit(w, &r, 0, INF); }
      rb_add(&r, y, 1); for (int e = 0; e < g->nc; e++) rb_add(&r, g->col[e] + 1, -1);
      if (isand) rb_emit(w, &r, 1 - g->nc, INF); else rb_emit(w, &r, -INF, 0);
    } else {  /* abs */
      if (!bounded(p, fn, w, g->col[0], "general constraint", k)) goto out;
      int x = g->col[0] + 1, z = newcol(w, GLP_IV, 0, 1); double M = 2 * fmax(fabs(wlb(w, x)), fabs(wub(w, x)));
      rb_add(&r, y, 1); rb_add(&r, x, -1); rb_emit(w, &r, 0, INF);
      rb_add(&r, y, 1); rb_add(&r, x, 1); rb_emit(w, &r, 0, INF);
      rb_add(&r, y, 1); rb_add(&r, x, -1); rb_add(&r, z, -M); rb_emit(w, &r, -INF, 0);
      rb_add(&r, y, 1); rb_add(&r, x, 1); rb_add(&r, z, M); rb_emit(w, &r, -INF, M);
    }
  }
  for (int k = 0; k < m->npw; k++) {
    xpw *pw = &m->pw[k]; int K = pw->n, x = pw->col + 1, y = pw->res + 1;
    if (K == 1) { rb_add(&r, x, 1); rb_emit(w, &r, pw->x[0], pw->x[0]); rb_add(&r, y, 1); rb_emit(w, &r, pw->y[0], pw->y[0]); continue; }
    int *l = malloc(K * sizeof(int)), *s = malloc(K * sizeof(int));
    for (int e = 0; e < K; e++) l[e] = newcol(w, GLP_CV, 0, 1);
    for (int e = 0; e < K - 1; e++) s[e] = newcol(w, GLP_IV, 0, 1);
    for (int e = 0; e < K; e++) rb_add(&r, l[e], 1);
    rb_emit(w, &r, 1, 1);
    for (int e = 0; e < K - 1; e++) rb_add(&r, s[e], 1);
    rb_emit(w, &r, 1, 1);
    for (int e = 0; e < K; e++) { rb_add(&r, l[e], 1); if (e > 0) rb_add(&r, s[e - 1], -1); if (e < K - 1) rb_add(&r, s[e], -1); rb_emit(w, &r, -INF, 0); }
    /* beyond the end breakpoints along the end segments, as far as finite bounds of x reach */
    double lo = wlb(w, x), hi = wub(w, x), X0 = pw->x[0], XK = pw->x[K - 1];
    double sl = pw->x[1] > X0 ? (pw->y[1] - pw->y[0]) / (pw->x[1] - X0) : 0, sh = XK > pw->x[K - 2] ? (pw->y[K - 1] - pw->y[K - 2]) / (XK - pw->x[K - 2]) : 0;
    int el = 0, eh = 0;
    for (int side = 0; side < 2; side++) {
      double D = side ? hi - XK : X0 - lo; if (D <= 0 || D >= INF / 2) continue;
      int e = newcol(w, GLP_CV, 0, D), t = newcol(w, GLP_IV, 0, 1); if (side) eh = e; else el = e;
      rb_add(&r, e, 1); rb_add(&r, t, -D); rb_emit(w, &r, -INF, 0);
      rb_add(&r, l[side ? K - 1 : 0], 1); rb_add(&r, t, -1); rb_emit(w, &r, 0, INF);
    }
    rb_add(&r, x, 1); for (int e = 0; e < K; e++) rb_add(&r, l[e], -pw->x[e]);
    if (el) rb_add(&r, el, 1); if (eh) rb_add(&r, eh, -1);
    rb_emit(w, &r, 0, 0);
    rb_add(&r, y, 1); for (int e = 0; e < K; e++) rb_add(&r, l[e], -pw->y[e]);
    if (el) rb_add(&r, el, sl); if (eh) rb_add(&r, eh, -sh);
    rb_emit(w, &r, 0, 0);
    free(l); free(s);
  }
  for (int k = 0; k < m->ncut; k++) {
    xcut *c = &m->cut[k]; if (!c->managed && !c->active) continue;
    for (int e = 0; e < c->n; e++) rb_add(&r, c->col[e] + 1, c->val[e]);
    rb_emit(w, &r, c->rt == 'L' ? -INF : c->rhs, c->rt == 'G' ? INF : c->rhs);
  }
  rc = 0;
out:
  free(r.i); free(r.v); return rc;
}
int ment_build(xprob *p, const char *fn) {
  struct ment *m = p->me;
  for (int k = 0; m && k < m->ncut; k++) { m->cut[k].cb = 0; m->cut[k].stamp = -1; }
  if (!ment_need(p) && !p->cb[K_optnode].n) return 0;
  glp_prob *w = glp_create_prob(); glp_copy_prob(w, p->lp, GLP_OFF);
  if (m && build(p, fn, w)) { glp_delete_prob(w); return RC_ERR; }
  if (!glp_get_num_rows(w)) glp_add_rows(w, 1);
  if (!glp_get_num_cols(w)) glp_add_cols(w, 1);
  m = ME(p); m->wm = glp_get_num_rows(w); m->wn = glp_get_num_cols(w);
  p->wlp = w; return 0;
}
void ment_done(xprob *p) { if (p->wlp) glp_delete_prob(p->wlp); p->wlp = NULL; }

/* ---- branching directives: at GLPK's branching request the candidate of lowest priority value ---- */
static int ndirs(xprob *p) { return p->me ? p->me->ndir : 0; }
int dirs_branch(xprob *p, glp_tree *t) {  /* 1: it chose the branching column */
  struct ment *m = p->me; xdir *best = NULL;
  for (int k = 0; m && k < m->ndir; k++) {
    xdir *d = &m->dir[k];
    if (d->col >= 0 && d->col < ncols(p) && glp_ios_can_branch(t, d->col + 1) && (!best || d->prio < best->prio)) best = d;
  }
  if (best) glp_ios_branch_upon(t, best->col + 1, best->dir == 'U' ? GLP_UP_BRNCH : best->dir == 'D' ? GLP_DN_BRNCH : GLP_NO_BRNCH);
  return best != NULL;
}
static int loaddirs(xprob *p, const char *fn, int n, const int *ci, int64_t cis, const int *pr, int64_t prs, const char *dir, int64_t dirs, const int *idir,
                    const double *up, int64_t ups, const double *dn, int64_t dns, int replace) {
  CHK(n >= 0, "%s: negative count", fn);
  if (n) { NEED(ci, cis, n, fn); if (pr) NEED(pr, prs, n, fn); if (dir) NEED(dir, dirs, n, fn); if (idir) NEED(idir, dirs, n, fn);
    if (up) NEED(up, ups, n, fn); if (dn) NEED(dn, dns, n, fn); }
  for (int k = 0; k < n; k++) {
    CHK(ci[k] < ncols(p) && ci[k] >= -nsets(p) - 0 && (ci[k] >= 0 || -ci[k] <= nsets(p)), "%s: column index %d out of range", fn, ci[k]);
    CHK(!dir || dir[k] == 'U' || dir[k] == 'D' || dir[k] == 'N' || dir[k] == 'u' || dir[k] == 'd' || dir[k] == 'n', "%s: direction '%c' of entry %d is not U, D or N", fn, dir ? dir[k] : ' ', k);
  }
  struct ment *m = ME(p);
  if (replace) m->ndir = 0;
  for (int k = 0; k < n; k++) {
    xdir *d = NULL;
    for (int q = 0; q < m->ndir; q++) if (m->dir[q].col == ci[k]) d = &m->dir[q];
    if (!d) { d = PUSH(m->dir, m->ndir); d->col = ci[k]; d->prio = 500; d->dir = 'N'; }
    if (pr) d->prio = pr[k];
    if (dir) d->dir = dir[k] & ~32; if (idir) d->dir = idir[k] > 0 ? 'U' : idir[k] < 0 ? 'D' : 'N';
    if (up) d->up = up[k]; if (dn) d->dn = dn[k];
  }
  return 0;
}
EXP int XPRSloaddirs_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *pr, int64_t prs, const char *dir, int64_t dirs,
                                    const double *up, int64_t ups, const double *dn, int64_t dns) {
  P(prob) return loaddirs(p, "XPRSloaddirs", n, ci, cis, pr, prs, dir, dirs, NULL, up, ups, dn, dns, 1);
}
EXP int XPRSloadpresolvedirs_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *pr, int64_t prs, const char *dir, int64_t dirs,
                                            const double *up, int64_t ups, const double *dn, int64_t dns) {
  P(prob) return loaddirs(p, "XPRSloadpresolvedirs", n, ci, cis, pr, prs, dir, dirs, NULL, up, ups, dn, dns, 1);  /* no presolve: the same columns */
}
EXP int XPRSloadbranchdirs_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *dir, int64_t dirs) {
  P(prob) return loaddirs(p, "XPRSloadbranchdirs", n, ci, cis, NULL, 0, NULL, dirs, dir, NULL, 0, NULL, 0, 0);
}
EXP int XPRSgetdirs_witharraysizes(void *prob, int *nd, int *ci, int64_t cis, int *pr, int64_t prs, char *dir, int64_t dirs, double *up, int64_t ups, double *dn, int64_t dns) {
  P(prob) int n = ndirs(p); struct ment *m = p->me;
  if (ci) NEED(ci, cis, n, "XPRSgetdirs"); if (pr) NEED(pr, prs, n, "XPRSgetdirs"); if (dir) NEED(dir, dirs, n, "XPRSgetdirs");
  if (up) NEED(up, ups, n, "XPRSgetdirs"); if (dn) NEED(dn, dns, n, "XPRSgetdirs");
  for (int k = 0; k < n; k++) {
    xdir *d = &m->dir[k];
    if (ci) ci[k] = d->col; if (pr) pr[k] = d->prio; if (dir) dir[k] = d->dir; if (up) up[k] = d->up; if (dn) dn[k] = d->dn;
  }
  if (nd) *nd = n; return 0;
}
/* plain text: NAME line, then one line a directive "<UP|DN|PR> <column> <priority> <uppseudo> <downpseudo>", ENDATA */
EXP int XPRSwritedirs(void *prob, const char *f) {
  P(prob) char b[32], *n = malloc(strlen(f && *f ? f : p->name[0] ? p->name : "problem") + 5);
  strcpy(n, f && *f ? f : p->name[0] ? p->name : "problem"); { const char *sl = strrchr(n, '/'); if (!strchr(sl ? sl : n, '.')) strcat(n, ".dir"); }
  FILE *o = fopen(n, "w");
  if (!o) { seterr(p, RC_ERR, "XPRSwritedirs: cannot write '%s'", n); free(n); return RC_ERR; }
  fprintf(o, "NAME %s\n", p->name[0] ? p->name : "problem");
  for (int k = 0; k < ndirs(p); k++) {
    xdir *d = &p->me->dir[k]; char sb[32];
    if (d->col < 0) sprintf(sb, "S%d", -d->col);
    fprintf(o, " %s %s %d %.17g %.17g\n", d->dir == 'U' ? "UP" : d->dir == 'D' ? "DN" : "PR", d->col >= 0 ? cname(p, d->col, b) : sb, d->prio, d->up, d->dn);
  }
  fprintf(o, "ENDATA\n"); fclose(o); free(n); return 0;
}
EXP int XPRSreaddirs(void *prob, const char *f) {
  P(prob) CHK(f && *f, "XPRSreaddirs: no file name");
  char *n = malloc(strlen(f) + 5); strcpy(n, f); FILE *in = fopen(n, "r");
  if (!in) { strcat(n, ".dir"); in = fopen(n, "r"); }
  if (!in) { free(n); return seterr(p, RC_ERR, "XPRSreaddirs: cannot open '%s'", f); }
  char line[1024], w[8], nm[512], b[32]; int rc = 0, ln = 0;
  int *ci = NULL, *pr = NULL, cnt = 0; char *dr = NULL; double *up = NULL, *dn = NULL;
  while (fgets(line, sizeof line, in)) {
    ln++; int prio = 500; double u = 0, d = 0;
    if (!strncmp(line, "NAME", 4) || !strncmp(line, "ENDATA", 6) || line[0] == '*' || sscanf(line, "%7s", w) != 1) continue;
    if (sscanf(line, "%7s %511s %d %lf %lf", w, nm, &prio, &u, &d) < 2 || (strcmp(w, "UP") && strcmp(w, "DN") && strcmp(w, "PR"))) {
      rc = seterr(p, RC_ERR, "XPRSreaddirs: '%s' line %d: unknown directive", n, ln); break; }
    int j = ncols(p);  /* not found; set k is column -k */
    for (int q = 0; q < ncols(p) && j == ncols(p); q++) if (!strcmp(cname(p, q, b), nm)) j = q;
    if (j == ncols(p) && nm[0] == 'S' && atoi(nm + 1) > 0 && atoi(nm + 1) <= nsets(p)) j = -atoi(nm + 1);
    if (j == ncols(p)) { rc = seterr(p, RC_ERR, "XPRSreaddirs: '%s' line %d: unknown column '%s'", n, ln, nm); break; }
    ci = realloc(ci, (cnt + 1) * sizeof(int)); pr = realloc(pr, (cnt + 1) * sizeof(int)); dr = realloc(dr, cnt + 1);
    up = realloc(up, (cnt + 1) * sizeof(double)); dn = realloc(dn, (cnt + 1) * sizeof(double));
    ci[cnt] = j; pr[cnt] = prio; dr[cnt] = w[0] == 'U' ? 'U' : w[0] == 'D' ? 'D' : 'N'; up[cnt] = u; dn[cnt] = d; cnt++;
  }
  fclose(in);
  if (!rc) rc = loaddirs(p, "XPRSreaddirs", cnt, ci, cnt, pr, cnt, dr, cnt, NULL, up, cnt, dn, cnt, 1);
  free(ci); free(pr); free(dr); free(up); free(dn); free(n); return rc;
}

/* ---- row flags: 1 quadratic, 2 delayed, 4 model cut, 8 indicator ---- */
static xrf *rffind(xprob *p, int i, int create) {
  struct ment *m = p->me; for (int k = 0; m && k < m->nrf; k++) if (m->rf[k].row == i) return &m->rf[k];
  if (!create) return NULL; m = ME(p); xrf *r = PUSH(m->rf, m->nrf); r->row = i; return r;
}
static int flagrows(xprob *p, const char *fn, int n, const int *ri, int64_t ris, int flag) {
  if (n <= 0) return 0;
  NEED(ri, ris, n, fn);
  for (int k = 0; k < n; k++) CHK(ri[k] >= 0 && ri[k] < nrows(p), "%s: row index %d out of range [0,%d)", fn, ri[k], nrows(p));
  for (int k = 0; k < n; k++) rffind(p, ri[k], 1)->flags |= flag;
  return 0;
}
EXP int XPRSloadmodelcuts_witharraysizes(void *prob, int n, const int *ri, int64_t ris) { P(prob) return flagrows(p, "XPRSloadmodelcuts", n, ri, ris, 4); }
EXP int XPRSloaddelayedrows_witharraysizes(void *prob, int n, const int *ri, int64_t ris) { P(prob) return flagrows(p, "XPRSloaddelayedrows", n, ri, ris, 2); }
static int rowq(xprob *p, int i) { for (int k = 0; k < p->nq; k++) if (p->q[k].r == i) return 1; return 0; }
EXP int XPRSgetrowflags_witharraysizes(void *prob, int *fl, int64_t fls, int first, int last) {
  P(prob) CHK(first >= 0 && last < nrows(p) && first <= last + 1, "XPRSgetrowflags: index range %d..%d out of range [0,%d)", first, last, nrows(p));
  NEED(fl, fls, last - first + 1, "XPRSgetrowflags");
  for (int i = first; i <= last; i++) { xrf *r = rffind(p, i, 0); fl[i - first] = (r ? r->flags : 0) | (rowq(p, i) ? 1 : 0) | (indfind(p, i) ? 8 : 0); }
  return 0;
}
EXP int XPRSclearrowflags_witharraysizes(void *prob, const int *fl, int64_t fls, int first, int last) {
  P(prob) CHK(first >= 0 && last < nrows(p) && first <= last + 1, "XPRSclearrowflags: index range %d..%d out of range [0,%d)", first, last, nrows(p));
  NEED(fl, fls, last - first + 1, "XPRSclearrowflags");
  for (int i = first; i <= last; i++) {
    xrf *r = rffind(p, i, 0); if (r) r->flags &= ~fl[i - first];
    xind *x = indfind(p, i); if (x && (fl[i - first] & 8)) *x = p->me->ind[--p->me->nind];
  }
  return 0;
}

/* ---- cuts: the pool; handles are ids; managed and loaded cuts take part in solves as rows of the
 * working problem; cuts added from a callback go into the node LP at GLPK's row generation ---- */
static xcut *cutfind(xprob *p, const void *h) { struct ment *m = p->me; for (int k = 0; m && k < m->ncut; k++) if (m->cut[k].id == (int)(intptr_t)h) return &m->cut[k]; return NULL; }
static int cutmatch(xcut *c, int type, int interp) {
  return interp == -1 || (interp == 1 && c->type == type) || (interp == 2 && (c->type & type)) || (interp == 3 && (c->type & type) == type);
}
static int samecut(xcut *c, int type, char rt, double rhs, int n, const int *ci, const double *v) {
  if (c->type != type || c->rt != rt || c->rhs != rhs || c->n != n) return 0;
  for (int e = 0; e < n; e++) if (c->col[e] != ci[e] || c->val[e] != v[e]) return 0;
  return 1;
}
static int addnoderow(xprob *p, xcut *c) {  /* into the node LP, at GLPK's row generation only */
  if (!p->tree || !p->wlp || glp_ios_reason(p->tree) != GLP_IROWGEN) return 0;
  glp_prob *w = glp_ios_get_prob(p->tree); rowb r = {0}; char nm[32];
  for (int e = 0; e < c->n; e++) rb_add(&r, c->col[e] + 1, c->val[e]);
  int i = rb_emit(w, &r, c->rt == 'L' ? -INF : c->rhs, c->rt == 'G' ? INF : c->rhs);
  sprintf(nm, "xcut%d", c->id); glp_set_row_name(w, i, nm); free(r.i); free(r.v); c->stamp = p->me->rgen; return 1;
}
static double *cursol(xprob *p);
int XPRSgetcallbacksolution_witharraysizes(void *prob, int *av, double *x, int64_t sz, int f, int l);
int XPRSgetmipsol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss);
static double cutslack(xprob *p, xcut *c, const double *x) { double a = 0; for (int e = 0; e < c->n; e++) a += c->val[e] * x[c->col[e]]; return c->rhs - a; }
static double cutviol(xprob *p, xcut *c, const double *x) { double s = cutslack(p, c, x); return c->rt == 'L' ? -s : c->rt == 'G' ? s : fabs(s); }
/* at GLP_IROWGEN: stored callback cuts violated by the node LP go into it */
void ment_node(xprob *p, glp_tree *t) {
  struct ment *m = p->me; if (!m || !p->wlp) return;
  double *x = NULL, tol = ctl_getd(p, 7003);
  for (int k = 0; k < m->ncut; k++) {
    if (!m->cut[k].cb || m->cut[k].stamp == m->rgen) continue;
    if (!x) x = cursol(p);
    if (cutviol(p, &m->cut[k], x) > tol) addnoderow(p, &m->cut[k]);
  }
  free(x); m->rgen++; (void)t;
}
/* a start solution x[1..n] of the working problem: within bounds, integral, rows satisfied; the
 * added columns of the working problem are completed by a small MIP over them, the user's fixed */
static void complete(xprob *p, double *x) {
  glp_prob *q = glp_create_prob(); glp_copy_prob(q, p->wlp, GLP_OFF);
  for (int j = 1; j <= ncols(p); j++) glp_set_col_bnds(q, j, GLP_FX, x[j], x[j]);
  glp_iocp c; glp_init_iocp(&c); c.msg_lev = GLP_MSG_OFF; c.presolve = GLP_ON;
  if (!glp_intopt(q, &c) && (glp_mip_status(q) == GLP_OPT || glp_mip_status(q) == GLP_FEAS))
    for (int j = ncols(p) + 1; j <= glp_get_num_cols(q); j++) x[j] = glp_mip_col_val(q, j);
  glp_delete_prob(q);
}
int ment_feas(xprob *p, double *x) {
  if (p->wlp) complete(p, x);
  glp_prob *w = WLP(p); int n = glp_get_num_cols(w), m = glp_get_num_rows(w), ok = 1;
  double tol = ctl_getd(p, 7003), it = ctl_getd(p, 7009), *val = malloc((n + 1) * sizeof(double)); int *ind = malloc((n + 1) * sizeof(int));
  for (int j = 1; j <= n && ok; j++)
    ok = x[j] >= wlb(w, j) - tol && x[j] <= wub(w, j) + tol && (glp_get_col_kind(w, j) == GLP_CV || fabs(x[j] - floor(x[j] + 0.5)) <= it);
  for (int i = 1; i <= m && ok; i++) {
    int len = glp_get_mat_row(w, i, ind, val), t = glp_get_row_type(w, i); double a = 0;
    for (int q = 1; q <= len; q++) a += val[q] * x[ind[q]];
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && a < glp_get_row_lb(w, i) - tol) ok = 0;
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && a > glp_get_row_ub(w, i) + tol) ok = 0;
  }
  free(val); free(ind); return ok;
}
/* the current solution of the user's columns: the node LP in a callback, otherwise the last solution */
static double *cursol(xprob *p) {
  int n = ncols(p); double *x = calloc(n + 1, sizeof(double)), *s = NULL;
  if (p->tree || p->incb) { for (int j = 0; j < n; j++) x[j] = glp_get_col_prim(WLP(p), j + 1); return x; }
  if (XPRSgetcallbacksolution_witharraysizes(p, NULL, x, n, 0, n - 1)) memset(x, 0, (n + 1) * sizeof(double));
  (void)s; return x;
}
static int addcuts(xprob *p, const char *fn, int n, const int *ty, int64_t tys, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                   const int *s, const int64_t *s64, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs, void **out, int64_t outs, int kind, int nodups) {
  CHK(n >= 0, "%s: negative count", fn);
  if (!n) return 0;
  if (ty) NEED(ty, tys, n, fn); NEED(rt, rts, n, fn); NEED(rhs, rhss, n, fn); if (out) NEED(out, outs, n, fn);
  int one[1] = {0}; if (!s && !s64 && n == 1) { s = one; ss = 1; }
  int64_t nz = ss > n && (s || s64) ? sbeg(s, s64, n) : cis < vs ? cis : vs;
  if (nz) { NEED(ci, cis, nz, fn); NEED(v, vs, nz, fn); }
  if (chkstarts(p, fn, s, s64, ss, n, nz) || chkcols(p, fn, ci, nz)) return RC_ERR;
  for (int k = 0; k < n; k++) CHK(rt[k] == 'L' || rt[k] == 'G' || rt[k] == 'E', "%s: row type '%c' of cut %d is not L, G or E", fn, rt[k], k);
  struct ment *m = ME(p);
  for (int k = 0; k < n; k++) {
    int64_t b = sbeg(s, s64, k), e = send(s, s64, k, n, nz); int type = ty ? ty[k] : 0; xcut *c = NULL;
    for (int q = 0; nodups && q < m->ncut && !c; q++) if (samecut(&m->cut[q], type, rt[k], rhs[k], (int)(e - b), ci + b, v + b)) c = &m->cut[q];
    int isnew = !c;
    if (!c) { c = PUSH(m->cut, m->ncut); c->id = ++m->nextid; c->stamp = -1; c->type = type; c->rt = rt[k]; c->rhs = rhs[k]; c->n = (int)(e - b);
      c->col = dup(ci + b, c->n * sizeof(int)); c->val = dup(v + b, c->n * sizeof(double)); }
    if (kind == 1) c->managed = 1;
    if (kind && p->insolve) { if (!c->cb) { c->cb = 1; addnoderow(p, c); } } else if (kind == 2) c->active = 1;
    if (out) out[k] = (void *)(intptr_t)c->id;
    (void)isnew;
  }
  if (kind && !p->insolve) resetsol(p);
  return 0;
}
EXP int XPRSaddcuts_witharraysizes(void *prob, int n, const int *ty, int64_t tys, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                                   const int *s, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return addcuts(p, "XPRSaddcuts", n, ty, tys, rt, rts, rhs, rhss, s, NULL, ss, ci, cis, v, vs, NULL, 0, 2, 1);
}
EXP int XPRSaddcuts64_witharraysizes(void *prob, int n, const int *ty, int64_t tys, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                                     const int64_t *s, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return addcuts(p, "XPRSaddcuts64", n, ty, tys, rt, rts, rhs, rhss, NULL, s, ss, ci, cis, v, vs, NULL, 0, 2, 1);
}
EXP int XPRSaddmanagedcuts_witharraysizes(void *prob, int gv, int n, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                                          const int *s, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) (void)gv; return addcuts(p, "XPRSaddmanagedcuts", n, NULL, 0, rt, rts, rhs, rhss, s, NULL, ss, ci, cis, v, vs, NULL, 0, 1, p->insolve);
}
EXP int XPRSaddmanagedcuts64_witharraysizes(void *prob, int gv, int n, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                                            const int64_t *s, int64_t ss, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) (void)gv; return addcuts(p, "XPRSaddmanagedcuts64", n, NULL, 0, rt, rts, rhs, rhss, NULL, s, ss, ci, cis, v, vs, NULL, 0, 1, p->insolve);
}
EXP int XPRSstorecuts_witharraysizes(void *prob, int n, int nodups, const int *ty, int64_t tys, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                                     const int *s, int64_t ss, void **out, int64_t outs, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return addcuts(p, "XPRSstorecuts", n, ty, tys, rt, rts, rhs, rhss, s, NULL, ss, ci, cis, v, vs, out, outs, 0, nodups);
}
EXP int XPRSstorecuts64_witharraysizes(void *prob, int n, int nodups, const int *ty, int64_t tys, const char *rt, int64_t rts, const double *rhs, int64_t rhss,
                                       const int64_t *s, int64_t ss, void **out, int64_t outs, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) return addcuts(p, "XPRSstorecuts64", n, ty, tys, rt, rts, rhs, rhss, NULL, s, ss, ci, cis, v, vs, out, outs, 0, nodups);
}
/* the cuts a call names: ncuts == -1 or no handles: all cuts matching cuttype/interp */
static int cutsel(xprob *p, const char *fn, int type, int interp, int n, void *const *h, int64_t hs, char **sel) {
  struct ment *m = p->me; *sel = calloc((m ? m->ncut : 0) + 1, 1);
  if (n < 0 || !h) { for (int k = 0; m && k < m->ncut; k++) (*sel)[k] = cutmatch(&m->cut[k], type, interp); return 0; }
  if (n) { if (!h || hs < n) { free(*sel); return seterr(p, RC_ERR, "%s: cut handle array shorter than %d", fn, n); } }
  for (int k = 0; k < n; k++) {
    xcut *c = cutfind(p, h[k]);
    if (!c) { free(*sel); return seterr(p, RC_ERR, "%s: unknown cut %lld", fn, (long long)(intptr_t)h[k]); }
    (*sel)[c - m->cut] = 1;
  }
  return 0;
}
static int inlp(xcut *c) { return c->managed || c->active || c->cb; }
EXP int XPRSloadcuts_witharraysizes(void *prob, int type, int interp, int n, void *const *h, int64_t hs) {
  P(prob) char *sel; if (cutsel(p, "XPRSloadcuts", type, interp, n, h, hs, &sel)) return RC_ERR;
  struct ment *m = p->me;
  for (int k = 0; m && k < m->ncut; k++) if (sel[k]) { xcut *c = &m->cut[k]; if (p->insolve) { if (!c->cb) { c->cb = 1; addnoderow(p, c); } } else c->active = 1; }
  free(sel); if (!p->insolve) resetsol(p); return 0;
}
EXP int XPRSdelcuts_witharraysizes(void *prob, int basis, int type, int interp, double delta, int n, void *const *h, int64_t hs) {
  P(prob) (void)basis; char *sel; if (cutsel(p, "XPRSdelcuts", type, interp, n, h, hs, &sel)) return RC_ERR;
  struct ment *m = p->me; double *x = NULL;
  for (int k = 0; m && k < m->ncut; k++) if (sel[k] && (m->cut[k].active || m->cut[k].cb) && cutmatch(&m->cut[k], type, interp)) {
    if (delta > -INF) { if (!x) x = cursol(p); if (fabs(cutslack(p, &m->cut[k], x)) <= delta) continue; }
    m->cut[k].active = m->cut[k].cb = 0;
  }
  free(x); free(sel); return 0;
}
EXP int XPRSdelcpcuts_witharraysizes(void *prob, int type, int interp, int n, void *const *h, int64_t hs) {
  P(prob) char *sel; if (cutsel(p, "XPRSdelcpcuts", type, interp, n, h, hs, &sel)) return RC_ERR;
  struct ment *m = p->me; int q = 0;
  for (int k = 0; m && k < m->ncut; k++) if (sel[k] && !m->cut[k].managed) cut_free(&m->cut[k]); else m->cut[q++] = m->cut[k];
  if (m) m->ncut = q; free(sel); if (!p->insolve) resetsol(p); return 0;
}
static int cutlist(xprob *p, const char *fn, int type, int interp, double delta, int pool, int *nc, int max, void **h, int64_t hs, double *viol, int64_t vls) {
  struct ment *m = p->me; int k2 = 0; double *x = NULL;
  for (int k = 0; m && k < m->ncut; k++) {
    xcut *c = &m->cut[k]; if (!cutmatch(c, type, interp) || (!pool && !inlp(c))) continue;
    double vi = 0; if (pool) { if (!x) x = cursol(p); vi = cutviol(p, c, x); if (vi < delta) continue; }
    if (k2 < max) {
      if (h) { if (k2 >= hs) { free(x); return seterr(p, RC_ERR, "%s: cut array too short", fn); } h[k2] = (void *)(intptr_t)c->id; }
      if (viol) { if (k2 >= vls) { free(x); return seterr(p, RC_ERR, "%s: viol array too short", fn); } viol[k2] = vi; }
    }
    k2++;
  }
  free(x); if (nc) *nc = k2; return 0;
}
EXP int XPRSgetcutlist_witharraysizes(void *prob, int type, int interp, int *nc, int max, void **h, int64_t hs) {
  P(prob) return cutlist(p, "XPRSgetcutlist", type, interp, -INF, 0, nc, max, h, hs, NULL, 0);
}
EXP int XPRSgetcpcutlist_witharraysizes(void *prob, int type, int interp, double delta, int *nc, int max, void **h, int64_t hs, double *viol, int64_t vls) {
  P(prob) return cutlist(p, "XPRSgetcpcutlist", type, interp, delta, 1, nc, max, h, hs, viol, vls);
}
static int getcp(xprob *p, const char *fn, void *const *h, int64_t hs, int n, int64_t maxc, int *ty, int64_t tys, char *rt, int64_t rts,
                 int *s, int64_t *s64, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, double *rhs, int64_t rhss) {
  CHK(n >= 0, "%s: negative count", fn); NEED(h, hs, n, fn);
  if (ty) NEED(ty, tys, n, fn); if (rt) NEED(rt, rts, n, fn); if (rhs) NEED(rhs, rhss, n, fn);
  int64_t e = 0;
  for (int k = 0; k <= n; k++) {
    if (k < ss) { if (s) s[k] = (int)e; if (s64) s64[k] = e; }
    if (k == n) break;
    xcut *c = cutfind(p, h[k]); CHK(c, "%s: unknown cut %lld", fn, (long long)(intptr_t)h[k]);
    if (ty) ty[k] = c->type; if (rt) rt[k] = c->rt; if (rhs) rhs[k] = c->rhs;
    for (int q = 0; q < c->n; q++, e++) {
      CHK(e < maxc, "%s: more than maxcoefs (%lld) coefficients", fn, (long long)maxc);
      if (ci) { CHK(e < cis, "%s: colind array too short", fn); ci[e] = c->col[q]; }
      if (v) { CHK(e < vs, "%s: cutcoef array too short", fn); v[e] = c->val[q]; }
    }
  }
  return 0;
}
EXP int XPRSgetcpcuts_witharraysizes(void *prob, void *const *h, int64_t hs, int n, int maxc, int *ty, int64_t tys, char *rt, int64_t rts,
                                     int *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, double *rhs, int64_t rhss) {
  P(prob) return getcp(p, "XPRSgetcpcuts", h, hs, n, maxc, ty, tys, rt, rts, s, NULL, ss, ci, cis, v, vs, rhs, rhss);
}
EXP int XPRSgetcpcuts64_witharraysizes(void *prob, void *const *h, int64_t hs, int n, int64_t maxc, int *ty, int64_t tys, char *rt, int64_t rts,
                                       int64_t *s, int64_t ss, int *ci, int64_t cis, double *v, int64_t vs, double *rhs, int64_t rhss) {
  P(prob) return getcp(p, "XPRSgetcpcuts64", h, hs, n, maxc, ty, tys, rt, rts, NULL, s, ss, ci, cis, v, vs, rhs, rhss);
}
EXP int XPRSgetcutslack(void *prob, void *h, double *slack) {
  P(prob) xcut *c = cutfind(p, h); CHK(c, "XPRSgetcutslack: unknown cut %lld", (long long)(intptr_t)h);
  double *x = cursol(p); *slack = cutslack(p, c, x); free(x); return 0;
}
EXP int XPRSgetcutmap_witharraysizes(void *prob, int n, void *const *h, int64_t hs, int *map, int64_t maps) {
  P(prob) CHK(n >= 0, "XPRSgetcutmap: negative count"); NEED(h, hs, n, "XPRSgetcutmap"); NEED(map, maps, n, "XPRSgetcutmap");
  glp_prob *w = p->tree ? glp_ios_get_prob(p->tree) : NULL; char nm[32];
  for (int k = 0; k < n; k++) {
    xcut *c = cutfind(p, h[k]); CHK(c, "XPRSgetcutmap: unknown cut %lld", (long long)(intptr_t)h[k]);
    map[k] = -1; sprintf(nm, "xcut%d", c->id);
    for (int i = p->me->wm + 1; w && i <= glp_get_num_rows(w); i++) { const char *s = glp_get_row_name(w, i); if (s && !strcmp(s, nm)) map[k] = i - 1; }
  }
  return 0;
}
/* no presolve in the stand-in: a row or cut of the original problem is its presolved form */
static int presolved(xprob *p, const char *fn, int nz, const int *ci, int64_t cis, const double *v, int64_t vs, int max, int *np, int *co, int64_t cos, double *vo, int64_t vos) {
  CHK(nz >= 0, "%s: negative count", fn); NEED(ci, cis, nz, fn); NEED(v, vs, nz, fn);
  if (chkcols(p, fn, ci, nz)) return RC_ERR;
  CHK(nz <= max || max < 0, "%s: %d coefficients, more than maxcoefs %d", fn, nz, max);
  if (co) NEED(co, cos, nz, fn); if (vo) NEED(vo, vos, nz, fn);
  for (int k = 0; k < nz; k++) { if (co) co[k] = ci[k]; if (vo) vo[k] = v[k]; }
  if (np) *np = nz; return 0;
}
EXP int XPRSpresolvecut_witharraysizes(void *prob, char rt, double rhs, int nz, const int *ci, int64_t cis, const double *v, int64_t vs, double *rhsp, int *np,
                                       int *co, int64_t cos, double *vo, int64_t vos, int *status) {
  P(prob) (void)rt; int rc = presolved(p, "XPRSpresolvecut", nz, ci, cis, v, vs, nz, np, co, cos, vo, vos);
  if (!rc) { if (rhsp) *rhsp = rhs; if (status) *status = 0; }
  return rc;
}

/* ---- fix the MIP entities at the last MIP solution (options & 1: binaries only) ---- */
EXP int XPRSfixmipentities(void *prob, int options) {
  P(prob) CHK(p->hasmip, "XPRSfixmipentities: no MIP solution is available");
  int n = ncols(p); double *x = calloc(n + 1, sizeof(double));
  XPRSgetmipsol_witharraysizes(p, x, n, NULL, 0);
  for (int j = 0; j < n; j++) {
    int kind = glp_get_col_kind(p->lp, j + 1); xsc *s = scfind(p, j);
    if (options & 1 ? ctype(p, j, kind) != 'B' : (!s && kind == GLP_CV)) continue;
    int pi = s && s->t == 'P' && x[j] < s->lim;  /* a partial integer column below its limit is integer */
    double v = kind != GLP_CV || (s && s->t == 'R') || pi ? floor(x[j] + 0.5) : x[j];
    if (s && s->t != 'R' && !pi && v != 0) {  /* S and P columns off zero: kept at or above their limit */
      double lb = glp_get_col_type(p->lp, j + 1) == GLP_FR || glp_get_col_type(p->lp, j + 1) == GLP_UP ? -INF : glp_get_col_lb(p->lp, j + 1);
      if (s->lim > lb && s->lim <= glp_get_col_ub(p->lp, j + 1)) glp_set_col_bnds(p->lp, j + 1, s->lim == glp_get_col_ub(p->lp, j + 1) ? GLP_FX : GLP_DB, s->lim, glp_get_col_ub(p->lp, j + 1));
      continue;
    }
    glp_set_col_bnds(p->lp, j + 1, GLP_FX, v, v);
  }
  free(x); resetsol(p); return 0;
}
