/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: callback bookkeeping, lifecycle events, messages. */
#include <stdarg.h>
#include "xprs.h"

cbl *ge_list(int which);
typedef void (*hook_fn)(void *, void *, void *, const char *, void *, void *);
typedef void (*destr_fn)(void *, void *, void *, int);
typedef void (*message_fn)(void *, void *, const char *, int, int);
typedef int (*msgh_fn)(void *, void *, void *, const char *, int, int);

static cbe *snap(cbl *l, int *n) {
  *n = l->n; if (!l->n) return NULL;
  cbe *s = malloc(l->n * sizeof(cbe)); memcpy(s, l->v, l->n * sizeof(cbe)); return s;
}
static void fire_hook(int which, xobj *o, const char *kind, void *fn, void *ctx) {
  int n; cbe *s = snap(ge_list(which), &n);
  for (int i = 0; i < n; i++) ((hook_fn)s[i].fn)(&g_ge, s[i].ctx, o, kind, fn, ctx);
  free(s);
}
int cb_add(xobj *o, cbl *l, const char *kind, void *fn, void *ctx, int prio) {
  if (!fn) return seterr(o, RC_ERR, "addcb%s: null function pointer", kind);
  if (l->n == l->cap) { l->cap = l->cap ? 2 * l->cap : 4; l->v = realloc(l->v, l->cap * sizeof(cbe)); }
  int i = l->n;
  while (i > 0 && l->v[i - 1].prio < prio) { l->v[i] = l->v[i - 1]; i--; }
  l->v[i] = (cbe){fn, ctx, prio}; l->n++;
  fire_hook(0, o, kind, fn, ctx);
  return 0;
}
int cb_remove(xobj *o, cbl *l, const char *kind, void *fn, void *ctx) {
  for (int i = 0; i < l->n;) {
    cbe e = l->v[i];
    if ((!fn || e.fn == fn) && (!ctx || e.ctx == ctx)) {
      fire_hook(1, o, kind, e.fn, e.ctx);
      for (int j = 0; j < l->n; j++)  /* the hook may have changed the list */
        if (l->v[j].fn == e.fn && l->v[j].ctx == e.ctx) { memmove(l->v + j, l->v + j + 1, (l->n - j - 1) * sizeof(cbe)); l->n--; break; }
      i = 0;
    } else i++;
  }
  return 0;
}
void cb_clear(xobj *o, cbl *l, const char *kind) { cb_remove(o, l, kind, NULL, NULL); free(l->v); l->v = NULL; l->cap = 0; }
int cb_list(cbl *l, void *fn, void *ctx, int *n, int max, void **f, int64_t fs, void **c, int64_t cs, int *p, int64_t ps) {
  int k = 0;
  for (int i = 0; i < l->n; i++) {
    cbe e = l->v[i];
    if ((fn && e.fn != fn) || (ctx && e.ctx != ctx)) continue;
    if (k < max) {
      if ((f && fs <= k) || (c && cs <= k) || (p && ps <= k)) return seterr(NULL, RC_ERR, "getcbarray: array shorter than maxNumCallbacks (%d)", max);
      if (f) f[k] = e.fn; if (c) c[k] = e.ctx; if (p) p[k] = e.prio;
    }
    k++;
  }
  if (n) *n = k;
  return 0;
}
void obj_destroyed(xobj *o) {
  int n; cbe *s = snap(ge_list(2), &n);
  for (int i = 0; i < n; i++) ((destr_fn)s[i].fn)(&g_ge, s[i].ctx, o, 1);
  free(s);
}

/* ---- per-kind problem callbacks ---- */
static const char *knames[] = {
#define KNAME(k) #k,
  CBKINDS(KNAME)
};
void prob_clearcbs(xprob *p) {
  for (int k = 0; k < NK; k++) cb_clear(&p->h, &p->cb[k], knames[k]);
  cb_clear(&p->h, &p->h.msgh, "msghandler");
}
#define CBFUNCS(k) \
  EXP int XPRSaddcb##k(void *prob, void *f, void *ctx, int prio) { P(prob) return cb_add(&p->h, &p->cb[K_##k], #k, f, ctx, prio); } \
  EXP int XPRSremovecb##k(void *prob, void *f, void *ctx) { P(prob) return cb_remove(&p->h, &p->cb[K_##k], #k, f, ctx); } \
  EXP int XPRSgetcbarray##k##_witharraysizes(void *prob, void *f, void *ctx, int *n, int max, void **fs, int64_t fss, void **cs, int64_t css, int *ps, int64_t pss) { \
    P(prob) return cb_list(&p->cb[K_##k], f, ctx, n, max, fs, fss, cs, css, ps, pss); }
CBKINDS(CBFUNCS)
EXP int XPRSaddcbmsghandler(void *prob, void *f, void *ctx, int prio) { P(prob) return cb_add(&p->h, &p->h.msgh, "msghandler", f, ctx, prio); }
EXP int XPRSremovecbmsghandler(void *prob, void *f, void *ctx) { P(prob) return cb_remove(&p->h, &p->h.msgh, "msghandler", f, ctx); }
EXP int XPRSgetcbarraymsghandler_witharraysizes(void *prob, void *f, void *ctx, int *n, int max, void **fs, int64_t fss, void **cs, int64_t css, int *ps, int64_t pss) {
  P(prob) return cb_list(&p->h.msgh, f, ctx, n, max, fs, fss, cs, css, ps, pss);
}

/* ---- messages ---- */
__thread xprob *g_cur;  /* problem that receives GLPK's terminal output on this thread */
static void msgh_fire(xobj *o, cbl *l, int type, const char *s) {
  int n; cbe *v = snap(l, &n);
  for (int i = 0; i < n; i++) ((msgh_fn)v[i].fn)(o, v[i].ctx, NULL, s, type, 0);
  free(v);
}
void obj_msg(xobj *o, int type, const char *s) { msgh_fire(o, &o->msgh, type, s); msgh_fire(o, &g_ge.msgh, type, s); }
void msgline(xprob *p, int type, const char *s) {
  int lvl = (int)ctl_geti(p, 8035);
  if (lvl == 0 || (lvl == 3 && type < 3) || (lvl == 4 && type < 4)) return;
  int n; cbe *v = snap(&p->cb[K_message], &n);
  for (int i = 0; i < n; i++) ((message_fn)v[i].fn)(p, v[i].ctx, s, (int)strlen(s), type);
  free(v);
  obj_msg(&p->h, type, s);
  if (p->log) { fprintf(p->log, "%s\n", s); fflush(p->log); }
}
void msg(xprob *p, int type, const char *fmt, ...) {
  char b[1024]; va_list ap; va_start(ap, fmt); vsnprintf(b, sizeof b, fmt, ap); va_end(ap);
  msgline(p, type, b);
}
