/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK, quadratic and nonlinear models to Ipopt (ipopt.c). This file: nonlinear
 * formulas kept as the wrapper's postfix token lists, their string and infix forms, evaluation
 * with first derivatives (forward mode), user functions, SLP coefficients and data, initial
 * values, multistart jobs. Xpress indices are 0-based. */
#include <math.h>
#include <ctype.h>
#include <dlfcn.h>
#include "xprs.h"

enum { TK_EOF = 0, TK_CON = 1, TK_COL = 10, TK_FUN = 11, TK_IFUN = 12, TK_LB = 21, TK_RB = 22, TK_DEL = 24, TK_OP = 31 };
enum { O_NEG = 1, O_POW, O_MUL, O_DIV, O_ADD, O_SUB };
static const struct { int code; const char *name; } ifuns[] = {
  {14, "LOG10"}, {14, "LOG"}, {15, "LN"}, {16, "EXP"}, {17, "ABS"}, {18, "SQRT"}, {27, "SIN"}, {28, "COS"}, {29, "TAN"},
  {30, "ARCSIN"}, {31, "ARCCOS"}, {32, "ARCTAN"}, {33, "MIN"}, {34, "MAX"}, {35, "PWL"}, {36, "SUM"}, {37, "PROD"}, {46, "SIGN"},
  {49, "ERF"}, {50, "ERFC"}};
#define NIFUN (int)(sizeof ifuns / sizeof ifuns[0])
static const char *ifname(int c) { for (int i = 0; i < NIFUN; i++) if (ifuns[i].code == c) return ifuns[i].name; return NULL; }
static int ifmulti(int c) { return c == 33 || c == 34 || c == 35 || c == 36 || c == 37; }

static struct nlpd *NLD(xprob *p) { if (!p->nl) p->nl = calloc(1, sizeof(struct nlpd)); return p->nl; }
static void *dupm(const void *s, size_t n) { if (!s || !n) return NULL; void *d = malloc(n); memcpy(d, s, n); return d; }
static void form_free(nform *f) { free(f->ty); free(f->va); free(f->li); free(f->cols); }
static void form_dup(nform *d, const nform *s) {
  *d = *s; d->ty = dupm(s->ty, s->n * sizeof(int)); d->va = dupm(s->va, s->n * sizeof(double));
  d->li = dupm(s->li, s->n * sizeof(int)); d->cols = dupm(s->cols, s->nc * sizeof(int));
}
static void job_free(msjob *j) { free(j->ci); free(j->iv); free(j->icid); free(j->icv); free(j->dcid); free(j->dcv); }
cbl *ge_list(int which);
typedef void (*hook_fn)(void *, void *, void *, const char *, void *, void *);
static void ufhook(int which, xprob *p, nuf *u) {  /* user functions' contexts are reported as callbacks are */
  cbl *l = ge_list(which); int n = l->n; cbe *s = malloc((n + 1) * sizeof(cbe)); memcpy(s, l->v, n * sizeof(cbe));
  for (int i = 0; i < n; i++) ((hook_fn)s[i].fn)(&g_ge, s[i].ctx, p, "nlpuserfunction", u->fn, u->ctx);
  free(s);
}
void nlp_reset(xprob *p) {  /* a new model: formulas, SLP data, initial values and jobs go, user functions stay */
  struct nlpd *d = p->nl; if (!d) return;
  for (int i = 0; i < d->nf; i++) form_free(&d->f[i]);
  for (int i = 0; i < d->nms; i++) job_free(&d->ms[i]);
  free(d->f); free(d->iv); free(d->kv); free(d->tol); free(d->ms);
  d->f = NULL; d->iv = NULL; d->kv = NULL; d->tol = NULL; d->ms = NULL; d->nf = d->niv = d->nkv = d->ntol = d->nms = 0;
}
void nlp_free(xprob *p) {
  struct nlpd *d = p->nl; if (!d) return;
  for (int i = 0; i < d->nuf; i++) if (d->uf[i].type) ufhook(1, p, &d->uf[i]);
  for (int i = 0; i < d->nf; i++) form_free(&d->f[i]);
  for (int i = 0; i < d->nms; i++) job_free(&d->ms[i]);
  free(d->f); free(d->uf); free(d->iv); free(d->kv); free(d->tol); free(d->ms); free(d->ufret); free(d); p->nl = NULL;
}
void nlp_copy(xprob *dst, xprob *src) {
  nlp_free(dst); struct nlpd *s = src->nl; if (!s) return;
  struct nlpd *d = NLD(dst); *d = *s;
  d->f = malloc((s->nf + 1) * sizeof(nform)); for (int i = 0; i < s->nf; i++) form_dup(&d->f[i], &s->f[i]);
  d->uf = dupm(s->uf, s->nuf * sizeof(nuf));
  for (int i = 0; i < d->nuf; i++) if (d->uf[i].type) ufhook(0, dst, &d->uf[i]);
  d->iv = dupm(s->iv, s->niv * sizeof(double));
  d->kv = dupm(s->kv, s->nkv * sizeof(nkv)); d->tol = dupm(s->tol, s->ntol * 9 * sizeof(double));
  d->ufret = dupm(s->ufret, s->nufret * sizeof(double));
  d->ms = malloc((s->nms + 1) * sizeof(msjob));
  for (int i = 0; i < s->nms; i++) {
    msjob *j = &d->ms[i], *o = &s->ms[i]; *j = *o;
    j->ci = dupm(o->ci, o->niv * sizeof(int)); j->iv = dupm(o->iv, o->niv * sizeof(double));
    j->icid = dupm(o->icid, o->nic * sizeof(int)); j->icv = dupm(o->icv, o->nic * sizeof(int));
    j->dcid = dupm(o->dcid, o->ndc * sizeof(int)); j->dcv = dupm(o->dcv, o->ndc * sizeof(double));
  }
}
/* save file (analyze.c): "NLP", the record, its arrays, then those of formulas and jobs; user functions keep
 * their function and context pointers, which hold in the saving process only */
void nlp_save(xprob *p, FILE *o) {
  struct nlpd *d = p->nl; if (!d) return;
  fprintf(o, "NLP\n"); sv_put(o, d, sizeof *d); sv_put(o, d->f, d->nf * sizeof(nform)); sv_put(o, d->uf, d->nuf * sizeof(nuf));
  sv_put(o, d->iv, d->niv * sizeof(double)); sv_put(o, d->kv, d->nkv * sizeof(nkv)); sv_put(o, d->tol, d->ntol * 9 * sizeof(double));
  sv_put(o, d->ufret, d->nufret * sizeof(double)); sv_put(o, d->ms, d->nms * sizeof(msjob));
  for (int i = 0; i < d->nf; i++) { nform *f = &d->f[i]; sv_put(o, f->ty, f->n * sizeof(int)); sv_put(o, f->va, f->n * sizeof(double)); sv_put(o, f->li, f->n * sizeof(int)); sv_put(o, f->cols, f->nc * sizeof(int)); }
  for (int i = 0; i < d->nms; i++) {
    msjob *j = &d->ms[i]; sv_put(o, j->ci, j->niv * sizeof(int)); sv_put(o, j->iv, j->niv * sizeof(double));
    sv_put(o, j->icid, j->nic * sizeof(int)); sv_put(o, j->icv, j->nic * sizeof(int)); sv_put(o, j->dcid, j->ndc * sizeof(int)); sv_put(o, j->dcv, j->ndc * sizeof(double));
  }
}
void nlp_load(xprob *p, FILE *in) {
  struct nlpd *d = p->nl = sv_get(in, NULL); d->f = sv_get(in, NULL); d->uf = sv_get(in, NULL); d->iv = sv_get(in, NULL);
  d->kv = sv_get(in, NULL); d->tol = sv_get(in, NULL); d->ufret = sv_get(in, NULL); d->ms = sv_get(in, NULL);
  for (int i = 0; i < d->nf; i++) { nform *f = &d->f[i]; f->ty = sv_get(in, NULL); f->va = sv_get(in, NULL); f->li = sv_get(in, NULL); f->cols = sv_get(in, NULL); }
  for (int i = 0; i < d->nms; i++) {
    msjob *j = &d->ms[i]; j->ci = sv_get(in, NULL); j->iv = sv_get(in, NULL);
    j->icid = sv_get(in, NULL); j->icv = sv_get(in, NULL); j->dcid = sv_get(in, NULL); j->dcv = sv_get(in, NULL);
  }
  for (int i = 0; i < d->nuf; i++) if (d->uf[i].type) ufhook(0, p, &d->uf[i]);
}
int nlp_any(xprob *p) { return p->nl && (p->nl->nf > 0 || p->nl->nms > 0); }

/* ---- token lists ---- */
typedef struct { int *ty; double *va; int n, cap; } tbuf;
static void tput(tbuf *b, int t, double v) {
  if (b->n == b->cap) { b->cap = b->cap ? 2 * b->cap : 32; b->ty = realloc(b->ty, b->cap * sizeof(int)); b->va = realloc(b->va, b->cap * sizeof(double)); }
  b->ty[b->n] = t; b->va[b->n++] = v;
}
static void tfree(tbuf *b) { free(b->ty); free(b->va); b->ty = NULL; b->va = NULL; b->n = b->cap = 0; }
static int tlen(const int *ty, int64_t n) { int k = 0; while (k < n && ty[k] != TK_EOF) k++; return k; }
static nuf *ufget(xprob *p, double v) {
  int id = (int)v; if (!p->nl || v != id || id < 1 || id > p->nl->nuf || !p->nl->uf[id - 1].type) return NULL;
  return &p->nl->uf[id - 1];
}
static int ufmulti(nuf *u) { return u->type == 3 || u->type == 6; }

/* check postfix tokens and build a formula: local column list, stack depth */
static int mkform(xprob *p, const char *fn, int row, int col, double fac, const int *ty, const double *va, int n, nform *f) {
  n = tlen(ty, n);
  CHK(n > 0, "%s: empty formula", fn);
  int sp = 0, rc = 0, nc = ncols(p), *mk = malloc((n + 1) * sizeof(int)), *loc = malloc((nc + 1) * sizeof(int));
  memset(f, 0, sizeof *f); f->row = row; f->col = col; f->fac = fac; f->n = n;
  f->ty = dupm(ty, n * sizeof(int)); f->va = dupm(va, n * sizeof(double)); f->li = calloc(n, sizeof(int)); f->cols = malloc((n + 1) * sizeof(int));
  for (int j = 0; j < nc; j++) loc[j] = -1;
#define FERR(...) do { rc = seterr(p, RC_ERR, __VA_ARGS__); goto out; } while (0)
  for (int q = 0; q < n; q++) {
    double v = va[q]; int o = (int)v;
    switch (ty[q]) {
      case TK_CON: mk[sp++] = 0; break;
      case TK_COL:
        if (v != o || o < 0 || o >= nc) FERR("%s: column index %g out of range [0,%d)", fn, v, nc);
        if (loc[o] < 0) { loc[o] = f->nc; f->cols[f->nc++] = o; }
        f->li[q] = loc[o]; mk[sp++] = 0; break;
      case TK_RB: mk[sp++] = 1; break;
      case TK_DEL: if (v != 1 && v != 2) FERR("%s: delimiter %g not available", fn, v); break;
      case TK_OP: {
        int need = o == O_NEG ? 1 : 2;
        if (v != o || o < 1 || o > 6) FERR("%s: operator %g not available", fn, v);
        if (sp < need || mk[sp - 1] || (need == 2 && mk[sp - 2])) FERR("%s: malformed formula (operator at token %d)", fn, q);
        sp -= need - 1; break; }
      case TK_IFUN: case TK_FUN: {
        int k = sp; while (k > 0 && mk[k - 1] != 1) k--;
        if (!k) FERR("%s: malformed formula (function at token %d without argument start)", fn, q);
        int na = sp - k;
        if (ty[q] == TK_IFUN) {
          if (!ifname(o) || v != o) FERR("%s: internal function %g not available in the xprs stand-in", fn, v);
          if (ifmulti(o) ? na < 1 : na != 1) FERR("%s: function %s takes %s argument", fn, ifname(o), ifmulti(o) ? "at least one" : "one");
          if (o == 35 && (na < 5 || na % 2 == 0)) FERR("%s: PWL takes its argument and two or more breakpoints (x, y)", fn);
        } else {
          nuf *u = ufget(p, v);
          if (!u) FERR("%s: user function %g is not defined", fn, v);
          if (na != u->nin + ufmulti(u)) FERR("%s: user function %s takes %d arguments, %d given", fn, u->name, u->nin, na - ufmulti(u));
        }
        mk[k - 1] = 0; sp = k; break; }
      default: FERR("%s: token type %d not available in a parsed formula", fn, ty[q]);
    }
  }
  if (sp != 1 || mk[0]) FERR("%s: malformed formula (%d values left)", fn, sp);
out:
  free(mk); free(loc);
  if (rc) form_free(f);
  return rc;
}
static int ffind(xprob *p, int row, int col) {
  if (p->nl) for (int i = 0; i < p->nl->nf; i++) if (p->nl->f[i].row == row && p->nl->f[i].col == col) return i;
  return -1;
}
static void fdel(xprob *p, int k) { struct nlpd *d = p->nl; form_free(&d->f[k]); d->f[k] = d->f[--d->nf]; }
static void fput(xprob *p, nform *f) {  /* replaces the formula of the same row and column */
  int k = ffind(p, f->row, f->col); struct nlpd *d = NLD(p);
  if (k >= 0) { form_free(&d->f[k]); d->f[k] = *f; return; }
  d->f = realloc(d->f, (d->nf + 1) * sizeof(nform)); d->f[d->nf++] = *f;
}
/* a row's formula is added (XPRSnlpaddformulas): summed with the one it already has */
int nlp_store(xprob *p, int row, const int *ty, const double *va, int n, int dry) {
  nform f; n = tlen(ty, n);
  if (mkform(p, "XPRSnlpaddformulas", row, -1, 1, ty, va, n, &f)) return RC_ERR;
  if (dry) { form_free(&f); return 0; }
  int k = ffind(p, row, -1);
  if (k >= 0) {
    nform *o = &p->nl->f[k]; tbuf b = {0};
    for (int q = 0; q < o->n; q++) tput(&b, o->ty[q], o->va[q]);
    for (int q = 0; q < n; q++) tput(&b, ty[q], va[q]);
    tput(&b, TK_OP, O_ADD); form_free(&f);
    int rc = mkform(p, "XPRSnlpaddformulas", row, -1, 1, b.ty, b.va, b.n, &f); tfree(&b);
    if (rc) return rc;
  }
  fput(p, &f); resetsol(p); return 0;
}

/* ---- infix tokens and strings ---- */
static const char *colname(xprob *p, int j, char *b) { const char *s = glp_get_col_name(p->lp, j + 1); if (!s) { sprintf(b, "C%d", j + 1); s = b; } return s; }
static int lex(xprob *p, const char *fn, const char *s, tbuf *b) {
  char nm[256];
  while (s && *s) {
    unsigned char c = *s;
    if (isspace(c)) { s++; continue; }
    const char *o = strchr("^*/+-", c);
    if (isdigit(c) || (c == '.' && isdigit((unsigned char)s[1]))) { char *e; tput(b, TK_CON, strtod(s, &e)); s = e; continue; }
    if (o) { static const int oc[] = {O_POW, O_MUL, O_DIV, O_ADD, O_SUB}; tput(b, TK_OP, oc[o - "^*/+-"]); s++; continue; }
    if (c == '(') { tput(b, TK_LB, 0); s++; continue; }
    if (c == ')') { tput(b, TK_RB, 0); s++; continue; }
    if (c == ',' || c == ':') { tput(b, TK_DEL, c == ',' ? 1 : 2); s++; continue; }
    int k = 0;
    while (*s && !isspace((unsigned char)*s) && !strchr("^*/+-(),:", *s)) { if (k < 255) nm[k++] = *s; s++; }
    nm[k] = 0;
    const char *t = s; while (isspace((unsigned char)*t)) t++;
    if (*t == '(') {
      int f = -1;
      for (int i = 0; i < NIFUN && f < 0; i++) if (!strcasecmp(ifuns[i].name, nm)) f = ifuns[i].code;
      if (f >= 0) { tput(b, TK_IFUN, f); continue; }
      for (int i = 0; p->nl && i < p->nl->nuf && f < 0; i++) if (p->nl->uf[i].type && !strcmp(p->nl->uf[i].name, nm)) f = i + 1;
      CHK(f >= 0, "%s: unknown function '%s'", fn, nm);
      tput(b, TK_FUN, f); continue;
    }
    int j = -1; char cb[32];
    for (int i = 0; i < ncols(p) && j < 0; i++) if (!strcmp(colname(p, i, cb), nm)) j = i;
    CHK(j >= 0, "%s: unknown column '%s'", fn, nm);
    tput(b, TK_COL, j);
  }
  return 0;
}
/* infix -> postfix, recursive descent; function arguments are written last first, as the wrapper does */
typedef struct { xprob *p; const char *fn; const int *ty; const double *va; int n, pos, err; tbuf o; } ps;
static int pk(ps *s) { return s->pos < s->n ? s->ty[s->pos] : TK_EOF; }
static int isop(ps *s, int op) { return pk(s) == TK_OP && s->va[s->pos] == op; }
static void perr(ps *s, const char *what) { if (!s->err) s->err = seterr(s->p, RC_ERR, "%s: malformed formula (%s at token %d)", s->fn, what, s->pos); }
static void pexpr(ps *s);
static void punary(ps *s);
static void pprim(ps *s) {
  if (s->err) return;
  int t = pk(s); double v = t ? s->va[s->pos] : 0;
  if (t == TK_CON || t == TK_COL) { tput(&s->o, t, v); s->pos++; return; }
  if (t == TK_LB) { s->pos++; pexpr(s); if (pk(s) != TK_RB) return perr(s, "')' expected"); s->pos++; return; }
  if (t != TK_FUN && t != TK_IFUN) return perr(s, "operand expected");
  s->pos++;
  if (pk(s) != TK_LB) return perr(s, "'(' expected");
  s->pos++; tput(&s->o, TK_RB, 0);
  int base = s->o.n, nseg = 0, sel = 0, *seg = malloc((s->n + 2) * sizeof(int));
  for (;;) {
    seg[nseg++] = s->o.n; pexpr(s);
    if (s->err) break;
    if (pk(s) == TK_DEL) { if (s->va[s->pos] == 2) { if (nseg == 1) sel = 1; else { perr(s, "':'"); break; } } s->pos++; continue; }
    if (pk(s) == TK_RB) { s->pos++; break; }
    perr(s, "',' or ')' expected"); break;
  }
  if (!s->err) {
    seg[nseg] = s->o.n; tbuf r = {0};
    if (sel) { for (int q = seg[0]; q < seg[1]; q++) tput(&r, s->o.ty[q], s->o.va[q]); tput(&r, TK_DEL, 2); }
    for (int a = nseg - 1; a >= sel; a--) {
      for (int q = seg[a]; q < seg[a + 1]; q++) tput(&r, s->o.ty[q], s->o.va[q]);
      if (a > sel) tput(&r, TK_DEL, 1);
    }
    s->o.n = base; for (int q = 0; q < r.n; q++) tput(&s->o, r.ty[q], r.va[q]);
    tfree(&r); tput(&s->o, t, v);
  }
  free(seg);
}
static void ppow(ps *s) { pprim(s); if (!s->err && isop(s, O_POW)) { s->pos++; punary(s); tput(&s->o, TK_OP, O_POW); } }
static void punary(ps *s) {
  if (s->err) return;
  if (isop(s, O_SUB) || isop(s, O_NEG)) { s->pos++; punary(s); tput(&s->o, TK_OP, O_NEG); }
  else if (isop(s, O_ADD)) { s->pos++; punary(s); }
  else ppow(s);
}
static void pterm(ps *s) {
  punary(s);
  while (!s->err && (isop(s, O_MUL) || isop(s, O_DIV))) { int o = (int)s->va[s->pos++]; punary(s); tput(&s->o, TK_OP, o); }
}
static void pexpr(ps *s) {
  pterm(s);
  while (!s->err && (isop(s, O_ADD) || isop(s, O_SUB))) { int o = (int)s->va[s->pos++]; pterm(s); tput(&s->o, TK_OP, o); }
}
static int topostfix(xprob *p, const char *fn, const int *ty, const double *va, int n, tbuf *out) {
  ps s = {p, fn, ty, va, tlen(ty, n), 0, 0, {0}};
  pexpr(&s);
  if (!s.err && s.pos < s.n) perr(&s, "unexpected token");
  if (s.err) { tfree(&s.o); return RC_ERR; }
  *out = s.o; return 0;
}
/* the postfix tokens of a formula given parsed (1) or unparsed (0), or as a string */
static int getpost(xprob *p, const char *fn, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas, const char *str, tbuf *out) {
  memset(out, 0, sizeof *out);
  if (str) { tbuf in = {0}; int rc = lex(p, fn, str, &in) || topostfix(p, fn, in.ty, in.va, in.n, out); tfree(&in); return rc ? RC_ERR : 0; }
  CHK(ty && va, "%s: no formula tokens", fn);
  int n = tlen(ty, tys); CHK(vas >= n, "%s: value array shorter than the %d tokens", fn, n);
  if (!parsed) return topostfix(p, fn, ty, va, n, out);
  for (int q = 0; q < n; q++) tput(out, ty[q], va[q]);
  return 0;
}
/* postfix -> infix tokens, with the brackets the precedences need */
static int prec(const nform *f, int q) {
  if (f->ty[q] == TK_OP) { int o = (int)f->va[q]; return o == O_ADD || o == O_SUB ? 1 : o == O_MUL || o == O_DIV ? 2 : o == O_NEG ? 3 : 4; }
  return f->ty[q] == TK_CON && f->va[q] < 0 ? 3 : 5;
}
static void infix(const nform *f, const int *st, int q, int need, tbuf *o) {
  int par = prec(f, q) < need, t = f->ty[q];
  if (par) tput(o, TK_LB, 0);
  if (t == TK_CON || t == TK_COL) tput(o, t, f->va[q]);
  else if (t == TK_OP && f->va[q] == O_NEG) { tput(o, TK_OP, O_NEG); infix(f, st, q - 1, 3, o); }
  else if (t == TK_OP) {
    int op = (int)f->va[q], r = q - 1, l = st[r] - 1;
    int nl = op == O_POW ? 5 : op <= O_DIV ? 2 : 1, nr = op == O_POW ? 3 : op == O_DIV ? 3 : op == O_MUL ? 2 : op == O_SUB ? 2 : 1;
    infix(f, st, l, nl, o); tput(o, TK_OP, op); infix(f, st, r, nr, o);
  } else {  /* function: arguments from the top of the stack, a selector first when a ':' follows it */
    int m = st[q], e = q - 1, na = 0, sel = -1, *ae = malloc((q + 1) * sizeof(int));
    while (e > m) {
      ae[na++] = e; e = st[e] - 1;
      if (e > m && f->ty[e] == TK_DEL) { if (f->va[e] == 2) sel = na; e--; }
    }
    tput(o, t, f->va[q]); tput(o, TK_LB, 0);
    if (sel >= 0 && sel < na) { infix(f, st, ae[sel], 0, o); tput(o, TK_DEL, 2); }
    for (int a = 0, first = 1; a < na; a++) if (a != sel) { if (!first) tput(o, TK_DEL, 1); infix(f, st, ae[a], 0, o); first = 0; }
    tput(o, TK_RB, 0); free(ae);
  }
  if (par) tput(o, TK_RB, 0);
}
static void toinfix(const nform *f, tbuf *o) {
  int *st = malloc((f->n + 1) * sizeof(int)), *sk = malloc((f->n + 1) * sizeof(int)), sp = 0;
  for (int q = 0; q < f->n; q++) {  /* st[q]: first token of the value that token q completes */
    int t = f->ty[q];
    if (t == TK_CON || t == TK_COL || t == TK_RB) { st[q] = q; sk[sp++] = q; }
    else if (t == TK_OP) { if (f->va[q] != O_NEG) sp--; st[q] = sk[sp - 1]; }
    else if (t == TK_FUN || t == TK_IFUN) { while (sp > 0 && f->ty[sk[sp - 1]] != TK_RB) sp--; st[q] = sk[sp - 1]; }
    else st[q] = q;
  }
  infix(f, st, f->n - 1, 0, o); free(st); free(sk);
}
static char *tostr(xprob *p, const nform *f) {
  tbuf o = {0}; toinfix(f, &o);
  size_t cap = 64, len = 0; char *s = malloc(cap), b[300], cb[32]; s[0] = 0;
  for (int q = 0; q < o.n; q++) {
    int t = o.ty[q]; double v = o.va[q];
    switch (t) {
      case TK_CON: snprintf(b, sizeof b, "%.15g", v); break;
      case TK_COL: snprintf(b, sizeof b, "%s", colname(p, (int)v, cb)); break;
      case TK_IFUN: snprintf(b, sizeof b, "%s", ifname((int)v)); break;
      case TK_FUN: { nuf *u = ufget(p, v); snprintf(b, sizeof b, "%s", u ? u->name : "?"); break; }
      case TK_LB: strcpy(b, "("); break;
      case TK_RB: strcpy(b, ")"); break;
      case TK_DEL: strcpy(b, v == 2 ? ":" : ","); break;
      default: snprintf(b, sizeof b, "%c", "?-^*/+-"[(int)v]);
    }
    size_t l = strlen(b);
    if (len + l + 2 > cap) { cap = 2 * (len + l + 2); s = realloc(s, cap); }
    if (len) s[len++] = ' ';
    memcpy(s + len, b, l + 1); len += l;
  }
  tfree(&o); return s;
}

/* ---- evaluation with first derivatives over the formula's columns ---- */
typedef double (*map_fn)(double, void *);
typedef double (*vecmap_fn)(const double *, void *);
typedef int (*multimap_fn)(const double *, double *, void *);
typedef int (*mapd_fn)(double, double, double *, double *, void *);
typedef int (*vecmapd_fn)(const double *, const double *, double *, double *, void *);
typedef int (*multimapd_fn)(const double *, const double *, double *, void *);
static int ufcall(nuf *u, const double *x, int out, double *val, double *dv) {
  int nin = u->nin, nout = u->nout > 0 ? u->nout : 1, rc = 0;
  double *h = malloc((nin + 1) * sizeof(double));
  for (int i = 0; i < nin; i++) h[i] = 1e-6 * (fabs(x[i]) > 1 ? fabs(x[i]) : 1);
  if (out < 0 || out >= nout) out = 0;
  u->calls++;
  switch (u->type) {
    case 1: *val = ((map_fn)u->fn)(x[0], u->ctx); break;
    case 2: *val = ((vecmap_fn)u->fn)(x, u->ctx); break;
    case 3: { double *r = calloc(nout, sizeof(double)); rc = ((multimap_fn)u->fn)(x, r, u->ctx); *val = r[out]; free(r); break; }
    case 4: rc = ((mapd_fn)u->fn)(x[0], h[0], val, dv, u->ctx); break;
    case 5: rc = ((vecmapd_fn)u->fn)(x, dv ? h : NULL, val, dv, u->ctx); break;
    case 6: { double *r = calloc((size_t)nout * (nin + 1), sizeof(double)); rc = ((multimapd_fn)u->fn)(x, dv ? h : NULL, r, u->ctx);
      *val = dv ? r[out * (nin + 1)] : r[out]; if (dv) memcpy(dv, r + out * (nin + 1) + 1, nin * sizeof(double)); free(r); break; }
    default: rc = 1;
  }
  if (!rc && isfinite(*val) && dv && u->type <= 3) {  /* central differences */
    double *y = dupm(x, nin * sizeof(double));
    for (int i = 0; i < nin && !rc; i++) {
      double a, b; y[i] = x[i] + h[i]; rc = ufcall(u, y, out, &a, NULL);
      y[i] = x[i] - h[i]; rc = rc || ufcall(u, y, out, &b, NULL); y[i] = x[i];
      dv[i] = (a - b) / (2 * h[i]);
    }
    free(y);
  }
  free(h);
  return rc || !isfinite(*val);
}
/* value of formula f at x (full column vector); g (f->nc entries, may be NULL) gets its gradient */
static int feval(xprob *p, const nform *f, const double *x, double *val, double *g) {
  int w = 1 + (g ? f->nc : 0), nc = w - 1, sp = 0, rc = 0;
  double *S = calloc((size_t)(f->n + 1) * w, sizeof(double)), *xin = malloc((f->n + 1) * sizeof(double)), *dv = malloc((f->n + 1) * sizeof(double));
  char *mk = calloc(f->n + 1, 1);
#define V(s) S[(size_t)(s) * w]
#define G(s) (S + (size_t)(s) * w + 1)
  for (int q = 0; q < f->n && !rc; q++) {
    double v = f->va[q]; int t = f->ty[q], o = (int)v;
    if (t == TK_CON || t == TK_COL) {
      V(sp) = t == TK_CON ? v : x[o]; memset(G(sp), 0, nc * sizeof(double));
      if (t == TK_COL && nc) G(sp)[f->li[q]] = 1;
      mk[sp++] = 0;
    } else if (t == TK_RB) mk[sp++] = 1;
    else if (t == TK_DEL) { if (v == 2 && sp) mk[sp - 1] = 2; }
    else if (t == TK_OP && o == O_NEG) { V(sp - 1) = -V(sp - 1); for (int i = 0; i < nc; i++) G(sp - 1)[i] = -G(sp - 1)[i]; }
    else if (t == TK_OP) {
      int a = sp - 2, b = sp - 1; double va = V(a), vb = V(b), *ga = G(a), *gb = G(b), r;
      switch (o) {
        case O_ADD: r = va + vb; for (int i = 0; i < nc; i++) ga[i] += gb[i]; break;
        case O_SUB: r = va - vb; for (int i = 0; i < nc; i++) ga[i] -= gb[i]; break;
        case O_MUL: r = va * vb; for (int i = 0; i < nc; i++) ga[i] = vb * ga[i] + va * gb[i]; break;
        case O_DIV: r = va / vb; for (int i = 0; i < nc; i++) ga[i] = (ga[i] * vb - va * gb[i]) / (vb * vb); break;
        default: {
          int cexp = 1; for (int i = 0; i < nc; i++) if (gb[i] != 0) cexp = 0;
          r = pow(va, vb);
          if (cexp) { double d = vb == 0 ? 0 : vb * pow(va, vb - 1); for (int i = 0; i < nc; i++) ga[i] *= d; }
          else for (int i = 0; i < nc; i++) ga[i] = r * (gb[i] * log(va) + vb * ga[i] / va);
        }
      }
      V(a) = r; sp--;
    } else {  /* function: arguments a_0 = top of stack, a_1 below it ... */
      int k = sp; while (mk[k - 1] != 1) k--;
      int sel = mk[k] == 2, na = sp - k - sel, r = k - 1, out = sel ? (int)V(k) - 1 : 0;
      double res = 0; memset(dv, 0, (na + 1) * sizeof(double));
      for (int i = 0; i < na; i++) xin[i] = V(sp - 1 - i);
      if (t == TK_FUN) { nuf *u = ufget(p, v); rc = !u || ufcall(u, xin, out, &res, nc ? dv : NULL); }
      else if (o == 33 || o == 34) { int b = 0; for (int i = 1; i < na; i++) if (o == 33 ? xin[i] < xin[b] : xin[i] > xin[b]) b = i; res = xin[b]; dv[b] = 1; }
      else if (o == 35) {  /* PWL(a, x0, y0, x1, y1, ...): interpolated, extended along the end segments */
        int nb = (na - 1) / 2, i = 0; double a = xin[0];
#define BX(k) xin[1 + 2 * (k)]
#define BY(k) xin[2 + 2 * (k)]
        while (i < nb - 2 && BX(i + 1) < a) i++;
        double s = BX(i + 1) != BX(i) ? (BY(i + 1) - BY(i)) / (BX(i + 1) - BX(i)) : 0;
        res = BY(i) + s * (a - BX(i)); dv[0] = s;
      }
      else if (o == 36) { for (int i = 0; i < na; i++) { res += xin[i]; dv[i] = 1; } }
      else if (o == 37) { res = 1; for (int i = 0; i < na; i++) { dv[i] = 1; for (int j = 0; j < na; j++) if (j != i) dv[i] *= xin[j]; res *= xin[i]; } }
      else {
        double a = xin[0], d = 0;
        switch (o) {
          case 14: res = log10(a); d = 1 / (a * log(10)); break;
          case 15: res = log(a); d = 1 / a; break;
          case 16: res = exp(a); d = res; break;
          case 17: res = fabs(a); d = a > 0 ? 1 : a < 0 ? -1 : 0; break;
          case 18: res = sqrt(a); d = 0.5 / res; break;
          case 27: res = sin(a); d = cos(a); break;
          case 28: res = cos(a); d = -sin(a); break;
          case 29: res = tan(a); d = 1 / (cos(a) * cos(a)); break;
          case 30: res = asin(a); d = 1 / sqrt(1 - a * a); break;
          case 31: res = acos(a); d = -1 / sqrt(1 - a * a); break;
          case 32: res = atan(a); d = 1 / (1 + a * a); break;
          case 46: res = a > 0 ? 1 : a < 0 ? -1 : 0; break;
          case 49: res = erf(a); d = 2 / sqrt(M_PI) * exp(-a * a); break;
          case 50: res = erfc(a); d = -2 / sqrt(M_PI) * exp(-a * a); break;
        }
        dv[0] = d;
      }
      double *gr = G(r);
      for (int i = 0; i < nc; i++) { double s = 0; for (int j = 0; j < na; j++) if (dv[j] != 0) s += dv[j] * G(sp - 1 - j)[i]; gr[i] = s; }
      V(r) = res; mk[r] = 0; sp = k;
    }
  }
  if (!rc) { *val = V(0); if (g) memcpy(g, G(0), nc * sizeof(double)); }
  if (!rc && !isfinite(*val)) rc = 1;
  for (int i = 0; !rc && g && i < nc; i++) if (!isfinite(g[i])) rc = 1;
  free(S); free(xin); free(dv); free(mk);
  return rc;
}
/* adds the formula part of row (-1: objective) at x to *val and its gradient to the dense g (may be NULL) */
int nlp_evalf(xprob *p, int k, const double *x, double *val, double *g) {  /* formula k */
  struct nlpd *d = p->nl; nform *f = &d->f[k];
  double v, *lg = g ? malloc((f->nc + 1) * sizeof(double)) : NULL;
  if (feval(p, f, x, &v, lg)) { free(lg); d->funcerr++; return 1; }
  double s = f->col < 0 ? 1 : f->fac * x[f->col];
  *val += s * v;
  if (g) { for (int j = 0; j < f->nc; j++) g[f->cols[j]] += s * lg[j]; if (f->col >= 0) g[f->col] += f->fac * v; }
  free(lg); return 0;
}
int nlp_eval(xprob *p, int row, const double *x, double *val, double *g) {
  for (int i = 0; p->nl && i < p->nl->nf; i++) if (p->nl->f[i].row == row && nlp_evalf(p, i, x, val, g)) return 1;
  return 0;
}
int nlp_markf(xprob *p, int k, int *list, int n, char *mark) {  /* adds formula k's columns to list[0..n) */
  nform *f = &p->nl->f[k];
  for (int j = 0; j < f->nc; j++) if (!mark[f->cols[j]]) { mark[f->cols[j]] = 1; list[n++] = f->cols[j]; }
  if (f->col >= 0 && !mark[f->col]) { mark[f->col] = 1; list[n++] = f->col; }
  return n;
}

/* ---- formulas of rows and of the objective ---- */
static int setform(xprob *p, const char *fn, int row, int col, double fac, tbuf *b) {  /* no tokens: delete */
  int rc = 0;
  if (!b->n) { int k = ffind(p, row, col); if (k >= 0) fdel(p, k); }
  else { nform f; if (!(rc = mkform(p, fn, row, col, fac, b->ty, b->va, b->n, &f))) fput(p, &f); }
  tfree(b); if (!rc) resetsol(p);
  return rc;
}
#define ROWCHK(fn, r) CHK((r) >= 0 && (r) < nrows(p), "%s: row index %d out of range [0,%d)", fn, r, nrows(p))
static int chgform(xprob *p, const char *fn, int row, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas, const char *str) {
  tbuf b; if (row >= 0) ROWCHK(fn, row);
  if (str) { const char *s = str; while (isspace((unsigned char)*s)) s++; if (!*s) str = NULL, ty = NULL; }
  if (!str && (!ty || tlen(ty, tys) == 0)) { tbuf e = {0}; return setform(p, fn, row, -1, 1, &e); }
  return getpost(p, fn, parsed, ty, tys, va, vas, str, &b) || setform(p, fn, row, -1, 1, &b) ? RC_ERR : 0;
}
EXP int XPRSnlpchgformula_witharraysizes(void *prob, int row, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas) {
  P(prob) return chgform(p, "XPRSnlpchgformula", row, parsed, ty, tys, va, vas, NULL);
}
EXP int XPRSnlpchgformulastr(void *prob, int row, const char *s) { P(prob) return chgform(p, "XPRSnlpchgformulastr", row, 1, NULL, 0, NULL, 0, s ? s : ""); }
EXP int XPRSnlpchgformulastring(void *prob, int row, const char *s) { P(prob) return chgform(p, "XPRSnlpchgformulastring", row, 1, NULL, 0, NULL, 0, s ? s : ""); }
EXP int XPRSnlpchgobjformula_witharraysizes(void *prob, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas) {
  P(prob) return chgform(p, "XPRSnlpchgobjformula", -1, parsed, ty, tys, va, vas, NULL);
}
/* formulas added to rows (summed with what they have) or loaded (replacing all), parsed or not, kept whole */
int nlp_addforms(xprob *p, const char *fn, int load, int n, const int *ri, int64_t ris, const int *fs, int64_t fss, int parsed,
                 const int *ty, int64_t tys, const double *va, int64_t vas) {
  CHK(n >= 0, "%s: negative count", fn);
  if (n) { NEED(ri, ris, n, fn); NEED(fs, fss, n + 1, fn); NEED(ty, tys, fs[n], fn); NEED(va, vas, fs[n], fn); }
  for (int i = 0; i < n; i++) { ROWCHK(fn, ri[i]); CHK(fs[i] >= 0 && fs[i] <= fs[i + 1], "%s: formulastart[%d] = %d out of range", fn, i, fs[i]); }
  for (int k = p->nl && load ? p->nl->nf - 1 : -1; k >= 0; k--) if (p->nl->f[k].row >= 0 && p->nl->f[k].col < 0) fdel(p, k);
  for (int i = 0; i < n; i++) {
    tbuf b; if (getpost(p, fn, parsed, ty + fs[i], fs[i + 1] - fs[i], va + fs[i], fs[i + 1] - fs[i], NULL, &b)) return RC_ERR;
    int rc = b.n ? nlp_store(p, ri[i], b.ty, b.va, b.n, 0) : 0; tfree(&b);
    if (rc) return rc;
  }
  resetsol(p); return 0;
}
EXP int XPRSnlploadformulas_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const int *fs, int64_t fss, int parsed,
                                           const int *ty, int64_t tys, const double *va, int64_t vas) {
  P(prob) return nlp_addforms(p, "XPRSnlploadformulas", 1, n, ri, ris, fs, fss, parsed, ty, tys, va, vas);
}
EXP int XPRSnlpdelformulas_witharraysizes(void *prob, int n, const int *ri, int64_t ris) {
  P(prob) CHK(n >= 0, "XPRSnlpdelformulas: negative count"); NEED(ri, ris, n, "XPRSnlpdelformulas");
  for (int i = 0; i < n; i++) ROWCHK("XPRSnlpdelformulas", ri[i]);
  for (int i = 0; i < n; i++) { int k = ffind(p, ri[i], -1); if (k >= 0) fdel(p, k); }
  resetsol(p); return 0;
}
/* tokens of a formula (postfix or infix) with the terminating 0, count-then-fill */
static int gettoks(xprob *p, const char *fn, const nform *f, int parsed, int max, int *nt, int *ty, int64_t tys, double *va, int64_t vas) {
  tbuf o = {0};
  if (f) { if (parsed) for (int q = 0; q < f->n; q++) tput(&o, f->ty[q], f->va[q]); else toinfix(f, &o); tput(&o, TK_EOF, 0); }
  if (nt) *nt = o.n;
  int rc = 0;
  for (int q = 0; q < o.n && q < max && (ty || va); q++) {
    if ((ty && q >= tys) || (va && q >= vas)) { rc = seterr(p, RC_ERR, "%s: arrays shorter than maxtypes", fn); break; }
    if (ty) ty[q] = o.ty[q]; if (va) va[q] = o.va[q];
  }
  tfree(&o); return rc;
}
static const nform *fof(xprob *p, int row, int col) { int k = ffind(p, row, col); return k < 0 ? NULL : &p->nl->f[k]; }
EXP int XPRSnlpgetformula_witharraysizes(void *prob, int row, int parsed, int max, int *nt, int *ty, int64_t tys, double *va, int64_t vas) {
  P(prob) ROWCHK("XPRSnlpgetformula", row); return gettoks(p, "XPRSnlpgetformula", fof(p, row, -1), parsed, max, nt, ty, tys, va, vas);
}
EXP int XPRSnlpgetobjformula_witharraysizes(void *prob, int parsed, int max, int *nt, int *ty, int64_t tys, double *va, int64_t vas) {
  P(prob) return gettoks(p, "XPRSnlpgetobjformula", fof(p, -1, -1), parsed, max, nt, ty, tys, va, vas);
}
EXP int XPRSnlpgetformularows_witharraysizes(void *prob, int *n, int *ri, int64_t ris) {
  P(prob) int k = 0;
  for (int r = 0; r < nrows(p); r++) {
    if (!fof(p, r, -1)) continue;
    if (ri) { CHK(k < ris, "XPRSnlpgetformularows: rowind array too short"); ri[k] = r; }
    k++;
  }
  if (n) *n = k; return 0;
}
static int getstr(xprob *p, const nform *f, char *b, int64_t sz, int maxbytes, int *nb) {
  char *s = f ? tostr(p, f) : strdup(""); int rc = putstr(s, b, sz, maxbytes, nb); free(s); return rc;
}
EXP int XPRSnlpgetformulastr_witharraysizes(void *prob, int row, char *b, int64_t sz, int maxbytes, int *nb) {
  P(prob) ROWCHK("XPRSnlpgetformulastr", row); return getstr(p, fof(p, row, -1), b, sz, maxbytes, nb);
}
EXP int XPRSnlpgetformulastring_witharraysizes(void *prob, int row, char *b, int64_t sz, int maxbytes) {
  P(prob) ROWCHK("XPRSnlpgetformulastring", row); return getstr(p, fof(p, row, -1), b, sz, maxbytes, NULL);
}
EXP int XPRSnlpgetobjformulastr_witharraysizes(void *prob, char *b, int64_t sz, int maxbytes, int *nb) {
  P(prob) return getstr(p, fof(p, -1, -1), b, sz, maxbytes, nb);
}
static const double *cursol(xprob *p) { return p->opttype == 1 && p->hasmip ? p->mx : p->haslp ? p->x : NULL; }
static double *pointx(xprob *p) {  /* current solution, else initial values, else 0 */
  int n = ncols(p); double *x = calloc(n + 1, sizeof(double)); const double *s = cursol(p);
  for (int j = 0; j < n; j++) x[j] = s ? s[j] : p->nl && j < p->nl->niv && !isnan(p->nl->iv[j]) ? p->nl->iv[j] : 0;
  return x;
}
EXP int XPRSnlpevaluateformula_witharraysizes(void *prob, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas, double *v) {
  P(prob) tbuf b; nform f; const char *fn = "XPRSnlpevaluateformula";
  if (getpost(p, fn, parsed, ty, tys, va, vas, NULL, &b)) return RC_ERR;
  int rc = mkform(p, fn, -2, -1, 1, b.ty, b.va, b.n, &f); tfree(&b);
  if (rc) return rc;
  double *x = pointx(p);
  rc = feval(p, &f, x, v, NULL) ? seterr(p, RC_ERR, "%s: the formula cannot be evaluated at the current point", fn) : 0;
  free(x); form_free(&f); return rc;
}

/* ---- user functions: 1 map, 2 vecmap, 3 multimap, 4 mapdelta, 5 vecmapdelta, 6 multimapdelta ---- */
static int adduf(xprob *p, const char *fn, const char *name, int type, int nin, int nout, int opt, void *f, void *ctx, int *id) {
  CHK(name && *name && strlen(name) < 64, "%s: function name missing or longer than 63 characters", fn);
  CHK(f, "%s: null function pointer", fn);
  CHK(type >= 1 && type <= 6, "%s: function type %d not available", fn, type);
  CHK(nin >= 1 && nout >= 1, "%s: %d inputs and %d outputs: at least one of each is needed", fn, nin, nout);
  for (const char *c = name; *c; c++) CHK(!isspace((unsigned char)*c) && !strchr("^*/+-(),:", *c), "%s: function name '%s' contains '%c'", fn, name, *c);
  struct nlpd *d = NLD(p);
  for (int i = 0; i < d->nuf; i++) CHK(!d->uf[i].type || strcmp(d->uf[i].name, name), "%s: a function '%s' is already defined", fn, name);
  d->uf = realloc(d->uf, (d->nuf + 1) * sizeof(nuf)); nuf *u = &d->uf[d->nuf++];
  memset(u, 0, sizeof *u); strcpy(u->name, name); u->type = type; u->nin = nin; u->nout = nout; u->opt = opt; u->fn = f; u->ctx = ctx;
  if (id) *id = d->nuf;
  ufhook(0, p, u); return 0;
}
#define ADDUF(sfx, T) EXP int XPRSnlpadduserfunction##sfx(void *prob, const char *name, int type, int nin, int nout, int opt, void *f, void *ctx, int *id) { \
  P(prob) CHK(type == T, "XPRSnlpadduserfunction" #sfx ": function type %d, expected %d", type, T); \
  return adduf(p, "XPRSnlpadduserfunction" #sfx, name, type, nin, nout, opt, f, ctx, id); }
ADDUF(map, 1) ADDUF(vecmap, 2) ADDUF(multimap, 3) ADDUF(mapdelta, 4) ADDUF(vecmapdelta, 5) ADDUF(multimapdelta, 6)
EXP int XPRSnlpdeluserfunction(void *prob, int id) {
  P(prob) nuf *u = ufget(p, id); CHK(u, "XPRSnlpdeluserfunction: no user function %d", id);
  for (int i = 0; i < p->nl->nf; i++)
    for (int q = 0; q < p->nl->f[i].n; q++) CHK(p->nl->f[i].ty[q] != TK_FUN || p->nl->f[i].va[q] != id, "XPRSnlpdeluserfunction: function %s is used by a formula", u->name);
  ufhook(1, p, u); u->type = 0; return 0;
}
EXP int XPRSnlpimportlibfunc(void *prob, const char *lib, const char *func, void **f, int *status) {
  P(prob) if (f) *f = NULL; if (status) *status = 1;
  CHK(lib && func, "XPRSnlpimportlibfunc: library or function name missing");
  void *h = dlopen(lib, RTLD_NOW | RTLD_LOCAL);
  CHK(h, "XPRSnlpimportlibfunc: cannot load library '%s'", lib);
  void *s = dlsym(h, func);
  if (!s) { dlclose(h); return seterr(p, RC_ERR, "XPRSnlpimportlibfunc: no function '%s' in '%s'", func, lib); }
  if (f) *f = s; if (status) *status = 0; return 0;  /* the library stays loaded for the function's users */
}
EXP int XPRSnlp_record_UF_return_witharraysizes(void *prob, int nout, double v, const double *arr, int64_t as) {
  P(prob) CHK(nout >= 0, "XPRSnlp_record_UF_return: negative count"); if (nout > 1) NEED(arr, as, nout, "XPRSnlp_record_UF_return");
  struct nlpd *d = NLD(p); free(d->ufret); d->nufret = nout > 1 ? nout : 1; d->ufret = malloc(d->nufret * sizeof(double));
  if (nout > 1) memcpy(d->ufret, arr, nout * sizeof(double)); else d->ufret[0] = v;
  return 0;
}
EXP int XPRSnlpsetfunctionerror(void *prob) { P(prob) NLD(p)->funcerr++; return 0; }

/* ---- initial values, solutions, validation ---- */
EXP int XPRSnlpsetinitval_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) const char *fn = "XPRSnlpsetinitval"; CHK(n >= 0, "%s: negative count", fn); NEED(ci, cis, n, fn); NEED(v, vs, n, fn);
  int nc = ncols(p);
  for (int k = 0; k < n; k++) CHK(ci[k] >= 0 && ci[k] < nc, "%s: column index %d out of range [0,%d)", fn, ci[k], nc);
  struct nlpd *d = NLD(p);
  if (d->niv < nc) { d->iv = realloc(d->iv, nc * sizeof(double)); for (int j = d->niv; j < nc; j++) d->iv[j] = NAN; d->niv = nc; }
  for (int k = 0; k < n; k++) d->iv[ci[k]] = v[k];
  return 0;
}
EXP int XPRSnlpsetcurrentiv(void *prob) {
  P(prob) const double *s = cursol(p); CHK(s, "XPRSnlpsetcurrentiv: no solution is available");
  int nc = ncols(p); struct nlpd *d = NLD(p); free(d->iv); d->iv = malloc((nc + 1) * sizeof(double)); d->niv = nc;
  memcpy(d->iv, s, nc * sizeof(double)); return 0;
}
static int nlpsol(xprob *p, const char *fn, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js) {
  int n = ncols(p), m = nrows(p), mip = p->opttype == 1 && p->hasmip;
  CHK(mip || p->haslp, "%s: no solution is available", fn);
  if (x) { NEED(x, xs, n, fn); memcpy(x, mip ? p->mx : p->x, n * sizeof(double)); }
  if (s) { NEED(s, ss, m, fn); memcpy(s, mip ? p->mslk : p->slk, m * sizeof(double)); }
  if (d) { NEED(d, ds, m, fn); if (mip) memset(d, 0, m * sizeof(double)); else memcpy(d, p->dual, m * sizeof(double)); }
  if (j) { NEED(j, js, n, fn); if (mip) memset(j, 0, n * sizeof(double)); else memcpy(j, p->dj, n * sizeof(double)); }
  return 0;
}
EXP int XPRSgetnlpsol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js) {
  P(prob) return nlpsol(p, "XPRSgetnlpsol", x, xs, s, ss, d, ds, j, js);
}
EXP int XPRSnlpgetslpsol_witharraysizes(void *prob, double *x, int64_t xs, double *s, int64_t ss, double *d, int64_t ds, double *j, int64_t js) {
  P(prob) return nlpsol(p, "XPRSnlpgetslpsol", x, xs, s, ss, d, ds, j, js);
}
static void rowbnds(xprob *p, int i, double *lo, double *up) {
  int t = glp_get_row_type(p->lp, i + 1);
  *lo = t == GLP_LO || t == GLP_DB || t == GLP_FX ? glp_get_row_lb(p->lp, i + 1) : -INF;
  *up = t == GLP_UP || t == GLP_DB || t == GLP_FX ? glp_get_row_ub(p->lp, i + 1) : INF;
}
static double rhsof(xprob *p, int i) { double lo, up; rowbnds(p, i, &lo, &up); return up < INF ? up : lo > -INF ? lo : 0; }
EXP int XPRSnlpcalcslacks_witharraysizes(void *prob, const double *x, int64_t xs, double *s, int64_t ss) {
  P(prob) int m = nrows(p); NEED(x, xs, ncols(p), "XPRSnlpcalcslacks"); NEED(s, ss, m, "XPRSnlpcalcslacks");
  double *a = calloc(m + 1, sizeof(double));
  if (nlp_activity(p, x, a, NULL)) { free(a); return seterr(p, RC_ERR, "XPRSnlpcalcslacks: a formula cannot be evaluated at the point"); }
  for (int i = 0; i < m; i++) s[i] = rhsof(p, i) - a[i];
  free(a); return 0;
}
/* sum of row and bound violations at x, absolute and scaled by 1 + |activity| */
static int infeas(xprob *p, const double *x, double *sum, double *scaled, int only) {
  int m = nrows(p), n = ncols(p); double *a = calloc(m + 1, sizeof(double)), s = 0, sc = 0;
  if (nlp_activity(p, x, a, NULL)) { free(a); return 1; }
  for (int i = 0; i < m; i++) {
    if (only >= 0 && i != only) continue;
    double lo, up; rowbnds(p, i, &lo, &up);
    double e = a[i] < lo ? lo - a[i] : a[i] > up ? a[i] - up : 0; s += e; sc += e / (1 + fabs(a[i]));
  }
  for (int j = 0; j < n && only < 0; j++) {
    int t = glp_get_col_type(p->lp, j + 1); double e = 0;
    if ((t == GLP_LO || t == GLP_DB || t == GLP_FX) && x[j] < glp_get_col_lb(p->lp, j + 1)) e = glp_get_col_lb(p->lp, j + 1) - x[j];
    if ((t == GLP_UP || t == GLP_DB || t == GLP_FX) && x[j] > glp_get_col_ub(p->lp, j + 1)) e = x[j] - glp_get_col_ub(p->lp, j + 1);
    s += e; sc += e / (1 + fabs(x[j]));
  }
  *sum = s; if (scaled) *scaled = sc; free(a); return 0;
}
EXP int XPRSnlpvalidatevector_witharraysizes(void *prob, const double *x, int64_t xs, double *suminf, double *sumsc, double *obj) {
  P(prob) NEED(x, xs, ncols(p), "XPRSnlpvalidatevector");
  double s = 0, sc = 0, o = 0;
  CHK(!infeas(p, x, &s, &sc, -1) && !nlp_eval(p, -1, x, &o, NULL), "XPRSnlpvalidatevector: a formula cannot be evaluated at the point");
  if (suminf) *suminf = s; if (sumsc) *sumsc = sc; if (obj) *obj = o; return 0;
}
static int validate(xprob *p, const char *fn, int row) {
  const double *x = cursol(p); CHK(x, "%s: no solution is available", fn);
  double s, sc; CHK(!infeas(p, x, &s, &sc, row), "%s: a formula cannot be evaluated at the solution", fn);
  if (row < 0) msg(p, 1, "Validation: sum of infeasibilities %g (scaled %g)", s, sc);
  else msg(p, 1, "Validation of row %d: infeasibility %g (scaled %g)", row, s, sc);
  return 0;
}
EXP int XPRSnlpvalidate(void *prob) { P(prob) return validate(p, "XPRSnlpvalidate", -1); }
EXP int XPRSnlpvalidaterow(void *prob, int row) { P(prob) ROWCHK("XPRSnlpvalidaterow", row); return validate(p, "XPRSnlpvalidaterow", row); }
EXP int XPRSnlpvalidatekkt(void *prob, int mode, int respectbasis, int updatemult, double violtarget) {
  P(prob) (void)mode; (void)respectbasis; (void)updatemult;
  CHK(p->haslp && p->x, "XPRSnlpvalidatekkt: no solution with multipliers is available");
  double v; CHK(!nlp_kkt(p, &v), "XPRSnlpvalidatekkt: a formula cannot be evaluated at the solution");
  msg(p, 1, "KKT validation: largest violation of the stationarity conditions %g%s", v, violtarget > 0 && v > violtarget ? " (above the target)" : "");
  return 0;
}
EXP int XPRSnlpprintevalinfo(void *prob) {
  P(prob) struct nlpd *d = p->nl; int nu = 0;
  for (int i = 0; d && i < d->nuf; i++) nu += d->uf[i].type != 0;
  msg(p, 1, "Formulas: %d, user functions: %d, evaluation errors: %d", d ? d->nf : 0, nu, d ? d->funcerr : 0);
  return 0;
}
EXP int XPRSnlppostsolve(void *prob) { P(prob) return 0; }  /* no presolve: nothing to undo */
EXP int XPRSnlpoptimize(void *prob, const char *flags) {
  P(prob) CHK(!p->insolve, "XPRSnlpoptimize: the problem is already being solved");
  return nlp_solve(p, flags, 1, "XPRSnlpoptimize");
}
int XPRSgetstringcontrol_witharraysizes(void *prob, int id, char *b, int64_t sz, int maxbytes, int *nb);
EXP int XPRSnlpgetstrcontrol_witharraysizes(void *prob, int id, char *b, int64_t sz) { return XPRSgetstringcontrol_witharraysizes(prob, id, b, sz, 0, NULL); }
EXP int XPRSnlpgetstrattrib_witharraysizes(void *prob, int id, char *b, int64_t sz) { (void)id; P(prob) return putstr("", b, sz, 0, NULL); }
EXP int XPRSnlpgetbanner_witharraysizes(char *b, int64_t sz) { return putstr("xprs stand-in nonlinear solver: Ipopt (coinor-libipopt)", b, sz, 0, NULL); }
EXP int XPRSnlpgetlasterror_witharraysizes(void *prob, int *code, char *b, int64_t sz) {
  P(prob) if (code) *code = p->h.errcode; return putstr(p->h.err, b, sz, 0, NULL);
}
EXP int XPRSnlpitemname_witharraysizes(void *prob, int type, double v, char *b, int64_t sz) {
  P(prob) char t[64]; const char *s = t; int o = (int)v;
  switch (type) {
    case TK_COL: CHK(o >= 0 && o < ncols(p), "XPRSnlpitemname: column %g out of range", v); s = colname(p, o, t); break;
    case TK_IFUN: s = ifname(o); CHK(s, "XPRSnlpitemname: no internal function %g", v); break;
    case TK_FUN: { nuf *u = ufget(p, v); CHK(u, "XPRSnlpitemname: no user function %g", v); s = u->name; break; }
    case TK_OP: CHK(o >= 1 && o <= 6, "XPRSnlpitemname: no operator %g", v); snprintf(t, sizeof t, "%c", "?-^*/+-"[o]); break;
    case TK_CON: snprintf(t, sizeof t, "%.15g", v); break;
    default: return seterr(p, RC_ERR, "XPRSnlpitemname: token type %d has no name", type);
  }
  return putstr(s, b, sz, 0, NULL);
}

/* ---- SLP coefficients: factor * formula * column in a row; they replace the row's constant coefficient ---- */
int XPRSchgcoef(void *prob, int r, int c, double v);
int XPRSgetcoef(void *prob, int r, int c, double *v);
#define RCCHK(fn, r, c) do { ROWCHK(fn, r); CHK((c) >= 0 && (c) < ncols(p), "%s: column index %d out of range [0,%d)", fn, c, ncols(p)); } while (0)
static int slpset(xprob *p, const char *fn, int row, int col, double fac, tbuf *b) {
  if (!b->n) { tfree(b); int k = ffind(p, row, col); if (k >= 0) fdel(p, k); return XPRSchgcoef(p, row, col, fac); }
  int rc = setform(p, fn, row, col, fac, b);
  return rc ? rc : XPRSchgcoef(p, row, col, 0);
}
static int slpadd(xprob *p, const char *fn, int n, const int *ri, int64_t ris, const int *ci, int64_t cis, const double *fa, int64_t fas,
                  const int *fs, int64_t fss, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas) {
  CHK(n >= 0, "%s: negative count", fn);
  if (!n) return 0;
  NEED(ri, ris, n, fn); NEED(ci, cis, n, fn); if (fa) NEED(fa, fas, n, fn);
  if (fs) { NEED(fs, fss, n + 1, fn); NEED(ty, tys, fs[n], fn); NEED(va, vas, fs[n], fn); }
  for (int i = 0; i < n; i++) { RCCHK(fn, ri[i], ci[i]); if (fs) CHK(fs[i] >= 0 && fs[i] <= fs[i + 1], "%s: formulastart[%d] = %d out of range", fn, i, fs[i]); }
  for (int i = 0; i < n; i++) {
    tbuf b = {0};
    if (fs && fs[i + 1] > fs[i] && getpost(p, fn, parsed, ty + fs[i], fs[i + 1] - fs[i], va + fs[i], fs[i + 1] - fs[i], NULL, &b)) return RC_ERR;
    if (slpset(p, fn, ri[i], ci[i], fa ? fa[i] : 1, &b)) return RC_ERR;
  }
  return 0;
}
EXP int XPRSslpaddcoefs_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const int *ci, int64_t cis, const double *fa, int64_t fas,
                                       const int *fs, int64_t fss, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas) {
  P(prob) return slpadd(p, "XPRSslpaddcoefs", n, ri, ris, ci, cis, fa, fas, fs, fss, parsed, ty, tys, va, vas);
}
EXP int XPRSslploadcoefs_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const int *ci, int64_t cis, const double *fa, int64_t fas,
                                        const int *fs, int64_t fss, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas) {
  P(prob) for (int k = p->nl ? p->nl->nf - 1 : -1; k >= 0; k--) if (p->nl->f[k].col >= 0) fdel(p, k);
  return slpadd(p, "XPRSslploadcoefs", n, ri, ris, ci, cis, fa, fas, fs, fss, parsed, ty, tys, va, vas);
}
static int slpchg(xprob *p, const char *fn, int row, int col, const double *fa, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas, const char *str) {
  RCCHK(fn, row, col); tbuf b = {0};
  if (str) { const char *s = str; while (isspace((unsigned char)*s)) s++; if (!*s) str = NULL; }
  if ((str || (ty && tlen(ty, tys) > 0)) && getpost(p, fn, parsed, ty, tys, va, vas, str, &b)) return RC_ERR;
  return slpset(p, fn, row, col, fa ? *fa : 1, &b);
}
EXP int XPRSslpchgcoef_witharraysizes(void *prob, int row, int col, const double *fa, int parsed, const int *ty, int64_t tys, const double *va, int64_t vas) {
  P(prob) return slpchg(p, "XPRSslpchgcoef", row, col, fa, parsed, ty, tys, va, vas, NULL);
}
EXP int XPRSslpchgcoefstr(void *prob, int row, int col, const double *fa, const char *s) { P(prob) return slpchg(p, "XPRSslpchgcoefstr", row, col, fa, 1, NULL, 0, NULL, 0, s ? s : ""); }
EXP int XPRSslpchgccoef(void *prob, int row, int col, const double *fa, const char *s) { P(prob) return slpchg(p, "XPRSslpchgccoef", row, col, fa, 1, NULL, 0, NULL, 0, s ? s : ""); }
EXP int XPRSslpdelcoefs_witharraysizes(void *prob, int n, const int *ri, int64_t ris, const int *ci, int64_t cis) {
  P(prob) CHK(n >= 0, "XPRSslpdelcoefs: negative count"); NEED(ri, ris, n, "XPRSslpdelcoefs"); NEED(ci, cis, n, "XPRSslpdelcoefs");
  for (int i = 0; i < n; i++) RCCHK("XPRSslpdelcoefs", ri[i], ci[i]);
  for (int i = 0; i < n; i++) { int k = ffind(p, ri[i], ci[i]); if (k >= 0) fdel(p, k); XPRSchgcoef(p, ri[i], ci[i], 0); }
  return 0;
}
EXP int XPRSslpgetcoefs_witharraysizes(void *prob, int *n, int *ri, int64_t ris, int *ci, int64_t cis) {
  P(prob) int k = 0;
  for (int i = 0; p->nl && i < p->nl->nf; i++) {
    nform *f = &p->nl->f[i]; if (f->col < 0) continue;
    if (ri || ci) { CHK((!ri || k < ris) && (!ci || k < cis), "XPRSslpgetcoefs: arrays too short");
      if (ri) ri[k] = f->row; if (ci) ci[k] = f->col; }
    k++;
  }
  if (n) *n = k; return 0;
}
static int slpget(xprob *p, const char *fn, int row, int col, double *fa, const nform **f) {
  RCCHK(fn, row, col); *f = fof(p, row, col);
  if (fa) { if (*f) *fa = (*f)->fac; else XPRSgetcoef(p, row, col, fa); }  /* a constant coefficient: the factor alone */
  return 0;
}
EXP int XPRSslpgetcoefformula_witharraysizes(void *prob, int row, int col, double *fa, int parsed, int max, int *nt, int *ty, int64_t tys, double *va, int64_t vas) {
  P(prob) const nform *f; if (slpget(p, "XPRSslpgetcoefformula", row, col, fa, &f)) return RC_ERR;
  return gettoks(p, "XPRSslpgetcoefformula", f, parsed, max, nt, ty, tys, va, vas);
}
EXP int XPRSslpgetcoefstr_witharraysizes(void *prob, int row, int col, double *fa, char *b, int64_t sz, int maxbytes, int *nb) {
  P(prob) const nform *f; if (slpget(p, "XPRSslpgetcoefstr", row, col, fa, &f)) return RC_ERR;
  return getstr(p, f, b, sz, maxbytes, nb);
}
EXP int XPRSslpgetccoef_witharraysizes(void *prob, int row, int col, double *fa, char *b, int64_t sz, int maxbytes) {
  P(prob) const nform *f; if (slpget(p, "XPRSslpgetccoef", row, col, fa, &f)) return RC_ERR;
  return getstr(p, f, b, sz, maxbytes, NULL);
}
EXP int XPRSslpevaluatecoef(void *prob, int row, int col, double *v) {
  P(prob) const nform *f; if (slpget(p, "XPRSslpevaluatecoef", row, col, v, &f)) return RC_ERR;
  if (!f) return 0;
  double *x = pointx(p), fv; int rc = feval(p, f, x, &fv, NULL); free(x);
  CHK(!rc, "XPRSslpevaluatecoef: the coefficient cannot be evaluated at the current point");
  *v = f->fac * fv; return 0;
}

/* ---- other SLP data, kept and read back: 1 determining row, 2 row status, 3 row weight, 4 delta type,
 * 5 cascade limit, 6 initial step bound, 7 SLP variable (type), 8 delta/derivative value of (col, row) ---- */
static nkv *kvget(xprob *p, int kind, int idx, int key, int usekey) {
  for (int k = 0; p->nl && k < p->nl->nkv; k++) { nkv *e = &p->nl->kv[k]; if (e->kind == kind && e->idx == idx && (!usekey || e->i == key)) return e; }
  return NULL;
}
static void kvset(xprob *p, int kind, int idx, int i, double d, int usekey) {
  nkv *e = kvget(p, kind, idx, i, usekey); struct nlpd *n = NLD(p);
  if (!e) { n->kv = realloc(n->kv, (n->nkv + 1) * sizeof(nkv)); e = &n->kv[n->nkv++]; }
  *e = (nkv){kind, idx, i, d};
}
static void kvclear(xprob *p, int kind, int idx) {  /* idx -1: all of the kind */
  for (int k = p->nl ? p->nl->nkv - 1 : -1; k >= 0; k--) if (p->nl->kv[k].kind == kind && (idx < 0 || p->nl->kv[k].idx == idx)) p->nl->kv[k] = p->nl->kv[--p->nl->nkv];
}
#define COLS(fn, n, ci, cis) CHK(n >= 0, "%s: negative count", fn); NEED(ci, cis, n, fn); \
  for (int k_ = 0; k_ < n; k_++) CHK(ci[k_] >= 0 && ci[k_] < ncols(p), "%s: column index %d out of range [0,%d)", fn, ci[k_], ncols(p));
EXP int XPRSslpsetdetrow_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *ri, int64_t ris) {
  P(prob) COLS("XPRSslpsetdetrow", n, ci, cis) NEED(ri, ris, n, "XPRSslpsetdetrow");
  for (int k = 0; k < n; k++) CHK(ri[k] >= -1 && ri[k] < nrows(p), "XPRSslpsetdetrow: row index %d out of range", ri[k]);
  for (int k = 0; k < n; k++) if (ri[k] < 0) kvclear(p, 1, ci[k]); else kvset(p, 1, ci[k], ri[k], 0, 0);
  return 0;
}
EXP int XPRSslpsetinitstepbounds_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const double *v, int64_t vs) {
  P(prob) COLS("XPRSslpsetinitstepbounds", n, ci, cis) NEED(v, vs, n, "XPRSslpsetinitstepbounds");
  for (int k = 0; k < n; k++) kvset(p, 6, ci[k], 0, v[k], 0);
  return 0;
}
EXP int XPRSslpchgdeltatype_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *t, int64_t ts, const double *v, int64_t vs) {
  P(prob) COLS("XPRSslpchgdeltatype", n, ci, cis) if (t) NEED(t, ts, n, "XPRSslpchgdeltatype"); if (v) NEED(v, vs, n, "XPRSslpchgdeltatype");
  for (int k = 0; k < n; k++) kvset(p, 4, ci[k], t ? t[k] : 0, v ? v[k] : 0, 0);
  return 0;
}
EXP int XPRSslpchgcascadenlimit(void *prob, int col, int lim) {
  P(prob) CHK(col >= 0 && col < ncols(p), "XPRSslpchgcascadenlimit: column index %d out of range", col); kvset(p, 5, col, lim, 0, 0); return 0;
}
EXP int XPRSslpchgrowstatus(void *prob, int row, const int *st) { P(prob) ROWCHK("XPRSslpchgrowstatus", row); kvset(p, 2, row, st ? *st : 0, 0, 0); return 0; }
EXP int XPRSslpchgrowwt(void *prob, int row, const double *w) { P(prob) ROWCHK("XPRSslpchgrowwt", row); kvset(p, 3, row, 0, w ? *w : 1, 0); return 0; }
EXP int XPRSslpgetrowstatus(void *prob, int row, int *st) { P(prob) ROWCHK("XPRSslpgetrowstatus", row); nkv *e = kvget(p, 2, row, 0, 0); *st = e ? e->i : 0; return 0; }
EXP int XPRSslpgetrowwt(void *prob, int row, double *w) { P(prob) ROWCHK("XPRSslpgetrowwt", row); nkv *e = kvget(p, 3, row, 0, 0); *w = e ? e->d : 1; return 0; }
static int slpvars(xprob *p, const char *fn, int load, int n, const int *ci, int64_t cis, const int *ct, int64_t cts, const int *dr, int64_t drs,
                   const int *sq, int64_t sqs, const int *ti, int64_t tis, const double *iv, int64_t ivs, const double *sb, int64_t sbs) {
  COLS(fn, n, ci, cis)
  if (ct) NEED(ct, cts, n, fn); if (dr) NEED(dr, drs, n, fn); if (sq) NEED(sq, sqs, n, fn); if (ti) NEED(ti, tis, n, fn);
  if (iv) NEED(iv, ivs, n, fn); if (sb) NEED(sb, sbs, n, fn);
  for (int k = 0; dr && k < n; k++) CHK(dr[k] >= -1 && dr[k] < nrows(p), "%s: row index %d out of range", fn, dr[k]);
  if (load) kvclear(p, 7, -1);
  for (int k = 0; k < n; k++) {
    kvset(p, 7, ci[k], ct ? ct[k] : 0, ti ? ti[k] : 0, 0);
    if (dr && dr[k] >= 0) kvset(p, 1, ci[k], dr[k], 0, 0);
    if (sb) kvset(p, 6, ci[k], 0, sb[k], 0);
    if (iv && XPRSnlpsetinitval_witharraysizes(p, 1, ci + k, 1, iv + k, 1)) return RC_ERR;
  }
  (void)sq; return 0;
}
EXP int XPRSslpaddvars_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *ct, int64_t cts, const int *dr, int64_t drs, const int *sq, int64_t sqs,
                                      const int *ti, int64_t tis, const double *iv, int64_t ivs, const double *sb, int64_t sbs) {
  P(prob) return slpvars(p, "XPRSslpaddvars", 0, n, ci, cis, ct, cts, dr, drs, sq, sqs, ti, tis, iv, ivs, sb, sbs);
}
EXP int XPRSslploadvars_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *ct, int64_t cts, const int *dr, int64_t drs, const int *sq, int64_t sqs,
                                       const int *ti, int64_t tis, const double *iv, int64_t ivs, const double *sb, int64_t sbs) {
  P(prob) return slpvars(p, "XPRSslploadvars", 1, n, ci, cis, ct, cts, dr, drs, sq, sqs, ti, tis, iv, ivs, sb, sbs);
}
EXP int XPRSslpdelvars_witharraysizes(void *prob, int n, const int *ci, int64_t cis) {
  P(prob) COLS("XPRSslpdelvars", n, ci, cis) for (int k = 0; k < n; k++) kvclear(p, 7, ci[k]); return 0;
}
static int slpdfs(xprob *p, const char *fn, int load, int n, const int *ci, int64_t cis, const int *ri, int64_t ris, const double *v, int64_t vs) {
  COLS(fn, n, ci, cis) NEED(ri, ris, n, fn); NEED(v, vs, n, fn);
  for (int k = 0; k < n; k++) ROWCHK(fn, ri[k]);
  if (load) kvclear(p, 8, -1);
  for (int k = 0; k < n; k++) kvset(p, 8, ci[k], ri[k], v[k], 1);
  return 0;
}
EXP int XPRSslpadddfs_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *ri, int64_t ris, const double *v, int64_t vs) {
  P(prob) return slpdfs(p, "XPRSslpadddfs", 0, n, ci, cis, ri, ris, v, vs);
}
EXP int XPRSslploaddfs_witharraysizes(void *prob, int n, const int *ci, int64_t cis, const int *ri, int64_t ris, const double *v, int64_t vs) {
  P(prob) return slpdfs(p, "XPRSslploaddfs", 1, n, ci, cis, ri, ris, v, vs);
}
/* tolerance sets of 9 values, numbered from 1 */
static int tolsets(xprob *p, const char *fn, int load, int n, const double *t, int64_t ts) {
  CHK(n >= 0, "%s: negative count", fn); NEED(t, ts, 9 * (int64_t)n, fn);
  struct nlpd *d = NLD(p); if (load) d->ntol = 0;
  d->tol = realloc(d->tol, (d->ntol + n + 1) * 9 * sizeof(double)); memcpy(d->tol + 9 * d->ntol, t, 9 * n * sizeof(double)); d->ntol += n;
  return 0;
}
EXP int XPRSslpaddtolsets_witharraysizes(void *prob, int n, const double *t, int64_t ts) { P(prob) return tolsets(p, "XPRSslpaddtolsets", 0, n, t, ts); }
EXP int XPRSslploadtolsets_witharraysizes(void *prob, int n, const double *t, int64_t ts) { P(prob) return tolsets(p, "XPRSslploadtolsets", 1, n, t, ts); }
EXP int XPRSslpchgtolset_witharraysizes(void *prob, int set, const int *st, const double *t, int64_t ts) {
  P(prob) CHK(p->nl && set >= 1 && set <= p->nl->ntol, "XPRSslpchgtolset: no tolerance set %d", set); NEED(t, ts, 9, "XPRSslpchgtolset");
  for (int k = 0; k < 9; k++) if (!st || (*st >> k & 1)) p->nl->tol[9 * (set - 1) + k] = t[k];
  return 0;
}
EXP int XPRSslpgettolset_witharraysizes(void *prob, int set, int *st, double *t, int64_t ts) {
  P(prob) CHK(p->nl && set >= 1 && set <= p->nl->ntol, "XPRSslpgettolset: no tolerance set %d", set);
  if (t) NEED(t, ts, 9, "XPRSslpgettolset");
  int s = 0; for (int k = 0; k < 9; k++) { double v = p->nl->tol[9 * (set - 1) + k]; if (v != 0) s |= 1 << k; if (t) t[k] = v; }
  if (st) *st = s; return 0;
}
/* cascading: a column with a determining row whose other terms are known gets the value that meets the row */
typedef int (*cbv_fn)(void *, void *, int);
typedef int (*cbi_fn)(void *, void *);
typedef int (*cbr_fn)(void *, void *, int *);
#define CBFIRE(p, k, T, ...) do { cbl *l_ = &(p)->cb[K_##k]; int n_ = l_->n; cbe *s_ = malloc((n_ + 1) * sizeof(cbe)); \
  memcpy(s_, l_->v, n_ * sizeof(cbe)); for (int i_ = 0; i_ < n_; i_++) ((T)s_[i_].fn)((p), s_[i_].ctx, ##__VA_ARGS__); free(s_); } while (0)
static int cascade(xprob *p) {
  double *x = (double *)cursol(p); int m = nrows(p);
  CBFIRE(p, slpcascadestart, cbi_fn);
  for (int k = 0; x && p->nl && k < p->nl->nkv; k++) {
    nkv *e = &p->nl->kv[k]; if (e->kind != 1) continue;
    int c = e->idx, r = e->i; double a, act;
    XPRSgetcoef(p, r, c, &a);
    double *act_all = calloc(m + 1, sizeof(double));
    int bad = a == 0 || fof(p, r, c) || nlp_activity(p, x, act_all, NULL);
    act = act_all[r]; free(act_all);
    if (bad) { CBFIRE(p, slpcascadevarfail, cbv_fn, c); continue; }
    x[c] += (rhsof(p, r) - act) / a;  /* linear in the column: one step meets the row */
    CBFIRE(p, slpcascadevar, cbv_fn, c);
  }
  CBFIRE(p, slpcascadeend, cbi_fn);
  return 0;
}
EXP int XPRSslpcascade(void *prob) { P(prob) return cascade(p); }
EXP int XPRSslpcascadeorder(void *prob) { P(prob) return 0; }  /* determined columns are cascaded in the order they were given */
EXP int XPRSslpconstruct(void *prob) { P(prob) CBFIRE(p, slpconstruct, cbi_fn); return 0; }  /* Ipopt needs no linearisation */
EXP int XPRSslpunconstruct(void *prob) { P(prob) return 0; }
EXP int XPRSslpreinitialize(void *prob) { P(prob) resetsol(p); return 0; }
EXP int XPRSslpupdatelinearization(void *prob) { P(prob) int rep = 0; CBFIRE(p, slppreupdatelinearization, cbr_fn, &rep); return 0; }
EXP int XPRSslpfixpenalties(void *prob, int *st) { P(prob) if (st) *st = 0; return 0; }  /* no penalty columns: nothing to fix */

/* ---- multistart jobs, run at the next solve (ipopt.c) ---- */
static int addjob(xprob *p, const char *fn, const char *desc, int preset, int n, int ni, const int *ci, int64_t cis, const double *iv, int64_t ivs,
                  int nic, const int *icid, int64_t icids, const int *icv, int64_t icvs, int ndc, const int *dcid, int64_t dcids, const double *dcv, int64_t dcvs, void *data) {
  CHK(ni >= 0 && nic >= 0 && ndc >= 0, "%s: negative count", fn);
  COLS(fn, ni, ci, cis) NEED(iv, ivs, ni, fn); NEED(icid, icids, nic, fn); NEED(icv, icvs, nic, fn); NEED(dcid, dcids, ndc, fn); NEED(dcv, dcvs, ndc, fn);
  struct nlpd *d = NLD(p);
  for (int k = 0; k < n; k++) {
    d->ms = realloc(d->ms, (d->nms + 1) * sizeof(msjob)); msjob *j = &d->ms[d->nms++];
    memset(j, 0, sizeof *j); snprintf(j->desc, sizeof j->desc, n > 1 ? "%s %d" : "%s", desc ? desc : "", k + 1);
    j->data = data; j->preset = preset; j->niv = ni; j->nic = nic; j->ndc = ndc;
    j->ci = dupm(ci, ni * sizeof(int)); j->iv = dupm(iv, ni * sizeof(double)); j->icid = dupm(icid, nic * sizeof(int));
    j->icv = dupm(icv, nic * sizeof(int)); j->dcid = dupm(dcid, ndc * sizeof(int)); j->dcv = dupm(dcv, ndc * sizeof(double));
  }
  return 0;
}
EXP int XPRSmsaddjob_witharraysizes(void *prob, const char *desc, int ni, const int *ci, int64_t cis, const double *iv, int64_t ivs,
                                    int nic, const int *icid, int64_t icids, const int *icv, int64_t icvs, int ndc, const int *dcid, int64_t dcids, const double *dcv, int64_t dcvs, void *data) {
  P(prob) return addjob(p, "XPRSmsaddjob", desc, 0, 1, ni, ci, cis, iv, ivs, nic, icid, icids, icv, icvs, ndc, dcid, dcids, dcv, dcvs, data);
}
EXP int XPRSmsaddpreset(void *prob, const char *desc, int preset, int maxjobs, void *data) {
  P(prob) CHK(preset >= 0, "XPRSmsaddpreset: preset %d not available", preset);
  return addjob(p, "XPRSmsaddpreset", desc, preset ? preset : 1, maxjobs > 0 ? maxjobs : 1, 0, NULL, 0, NULL, 0, 0, NULL, 0, NULL, 0, 0, NULL, 0, NULL, 0, data);
}
EXP int XPRSmsaddcustompreset_witharraysizes(void *prob, const char *desc, int preset, int maxjobs, int ni, const int *ci, int64_t cis, const double *iv, int64_t ivs,
    int nic, const int *icid, int64_t icids, const int *icv, int64_t icvs, int ndc, const int *dcid, int64_t dcids, const double *dcv, int64_t dcvs, void *data) {
  P(prob) return addjob(p, "XPRSmsaddcustompreset", desc, preset ? preset : 1, maxjobs > 0 ? maxjobs : 1, ni, ci, cis, iv, ivs, nic, icid, icids, icv, icvs, ndc, dcid, dcids, dcv, dcvs, data);
}
EXP int XPRSmsclear(void *prob) {
  P(prob) struct nlpd *d = p->nl; if (!d) return 0;
  for (int i = 0; i < d->nms; i++) job_free(&d->ms[i]);
  free(d->ms); d->ms = NULL; d->nms = 0; return 0;
}

/* ---- deleted rows (isrow) or columns, del[1..nd] sorted 1-based: what refers to them goes, the rest is renumbered ---- */
static int renum(const int *del, int nd, int i) {
  int k = 0; for (int t = 1; t <= nd; t++) { if (del[t] - 1 == i) return -1; if (del[t] - 1 < i) k++; }
  return i - k;
}
void nlp_del(xprob *p, int isrow, const int *del, int nd) {
  struct nlpd *d = p->nl; if (!d) return;
  for (int k = d->nf - 1; k >= 0; k--) {
    nform *f = &d->f[k]; int gone = 0;
    if (isrow) { if (f->row >= 0 && (f->row = renum(del, nd, f->row)) < 0) gone = 1; }
    else {
      if (f->col >= 0 && (f->col = renum(del, nd, f->col)) < 0) gone = 1;
      for (int j = 0; j < f->nc && !gone; j++) if ((f->cols[j] = renum(del, nd, f->cols[j])) < 0) gone = 1;
      for (int q = 0; q < f->n && !gone; q++) if (f->ty[q] == TK_COL) f->va[q] = renum(del, nd, (int)f->va[q]);
    }
    if (gone) fdel(p, k);
  }
  for (int k = d->nkv - 1; k >= 0; k--) {
    nkv *e = &d->kv[k]; int onrow = e->kind == 2 || e->kind == 3, keyrow = e->kind == 1 || e->kind == 8;
    if (isrow == onrow) e->idx = renum(del, nd, e->idx);
    if (isrow && keyrow) e->i = renum(del, nd, e->i);
    if (e->idx < 0 || (isrow && keyrow && e->i < 0)) d->kv[k] = d->kv[--d->nkv];
  }
  if (!isrow && d->iv) {
    int w = 0; for (int j = 0; j < d->niv; j++) if (renum(del, nd, j) >= 0) d->iv[w++] = d->iv[j];
    d->niv = w;
  }
}

/* ---- nonlinear attributes (1: integer in *iv, 2: double in *dv, 0: unknown) ---- */
int nlp_attr(xprob *p, int id, int64_t *iv, double *dv) {
  struct nlpd *d = p->nl; int64_t i = 0; int mip = p->opttype == 1;
  switch (id) {
    case 11999: case 12079: i = nrows(p); break;
    case 12000: case 12080: i = ncols(p); break;
    case 12001: i = p->iters; break;
    case 12007: for (int k = 0; d && k < d->nuf; k++) i += d->uf[k].type != 0; break;
    case 12026: for (int r = 0; r < nrows(p); r++) {
        int nl = 0; for (int k = 0; d && k < d->nf && !nl; k++) nl = d->f[k].row == r;
        for (int k = 0; k < p->nq && !nl; k++) nl = p->q[k].r == r;
        i += nl; } break;
    case 12031: for (int k = 0; d && k < d->nuf; k++) i += d->uf[k].calls; break;
    case 12044: {  /* NLPSTATUS from the solve's LP/MIP status */
      int s = mip ? p->mipstatus : p->lpstatus;
      i = !s ? 0 : mip ? (s == 6 ? 1 : s == 4 ? 6 : s == 5 ? 3 : s == 7 ? 5 : 7) : (s == 1 ? 1 : s == 2 ? 3 : s == 5 ? 5 : 6); break; }
    case 12089: i = p->stopstatus; break;
    case 12147: *dv = p->nlptime; return 2;
    case 12153: *dv = 0; return 2;
    case 12179: *dv = mip ? p->mipobj : p->lpobj; return 2;
    default: return 0;
  }
  *iv = i; return 1;
}
