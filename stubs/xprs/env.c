/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: environment, licence, objects, errors, name lists. */
#include <stdarg.h>
#include <pthread.h>
#include "xprs.h"

xobj g_ge = {T_GE};
static xobj g_head;  /* sentinel of the live object list */
static pthread_mutex_t g_olock = PTHREAD_MUTEX_INITIALIZER;  /* guards the list: objects die on finalizer threads */
static int g_init, g_checked = 1, g_debug, g_compute = 1, g_arch;
FILE *g_rec;  /* recording file (analyze.c rec_call) */
static cbl g_added, g_removed, g_destroyed, g_thread;
static char g_recerr[256];
static const char *LICMSG = "The xprs stand-in has no licence key: licensing is not available (restricted licence only).";

int seterr(void *o, int code, const char *fmt, ...) {
  char b[512]; va_list ap; va_start(ap, fmt); vsnprintf(b, sizeof b, fmt, ap); va_end(ap);
  xobj *x = o;
  if (x) { x->errcode = code; strcpy(x->err, b); }
  g_ge.errcode = code; strcpy(g_ge.err, b);
  if (x && x->tag == T_PROB) msgline((xprob *)x, 4, b);
  return code;
}

int isobj(void *o, int tag) {
  if (!o) return 0;
  if (o == &g_ge) return tag == T_GE;
  int r = 0;
  pthread_mutex_lock(&g_olock);
  for (xobj *x = g_head.next; x && x != &g_head; x = x->next)
    if (x == o) { r = !tag || x->tag == tag; break; }
  pthread_mutex_unlock(&g_olock);
  return r;
}
void obj_link(xobj *o, int tag) {
  pthread_mutex_lock(&g_olock);
  if (!g_head.next) g_head.next = g_head.prev = &g_head;
  o->tag = tag; o->next = &g_head; o->prev = g_head.prev; g_head.prev->next = o; g_head.prev = o;
  pthread_mutex_unlock(&g_olock);
}
void obj_unlink(xobj *o) { pthread_mutex_lock(&g_olock); o->prev->next = o->next; o->next->prev = o->prev; o->tag = 0; pthread_mutex_unlock(&g_olock); }

int putstr(const char *s, char *buf, int64_t bufsz, int maxbytes, int *nbytes) {
  int n = (int)strlen(s) + 1;
  if (nbytes) *nbytes = n;
  if (buf) {
    int64_t cap = bufsz; if (maxbytes > 0 && maxbytes < cap) cap = maxbytes;
    if (cap > 0) { int64_t k = n <= cap ? n - 1 : cap - 1; memcpy(buf, s, k); buf[k] = 0; }
  }
  return 0;
}

/* ---- environment ---- */
EXP int XPRSinit(const char *path) { (void)path; g_init++; return 32; }

static void destroy_any(xobj *o);
EXP int XPRSfree(void) {
  if (g_init > 0) g_init--;
  if (g_init == 0) {
    while (g_head.next && g_head.next != &g_head) destroy_any(g_head.next);
    cb_clear(&g_ge, &g_ge.msgh, "msghandler"); cb_clear(&g_ge, &g_thread, "thread_event");
    cb_clear(&g_ge, &g_added, "user_callback_added"); cb_clear(&g_ge, &g_destroyed, "object_destroyed");
    cb_clear(&g_ge, &g_removed, "user_callback_removed");
  }
  lp_sweep(); return 0;
}
EXP int XPRSgetversion_witharraysizes(char *v, int64_t sz) {
  if (!v || sz < 9) return seterr(NULL, RC_ERR, "XPRSgetversion: buffer too small");
  strcpy(v, "47.01.01"); return 0;
}
EXP int XPRSgetversionnumbers(int *a, int *b, int *c) { if (a) *a = 47; if (b) *b = 1; if (c) *c = 1; return 0; }
static void banner(char *b, int64_t sz) {
  char t[256];
  snprintf(t, sizeof t, "xprs stand-in 47.01.01 (not the FICO Xpress Optimizer): LP/MIP by GLPK %s", glp_version());
  putstr(t, b, sz, 0, NULL);
}
EXP int XPRSgetbanner_witharraysizes(char *b, int64_t sz) { banner(b, sz); return 0; }
EXP int XPRSgetgitbanner_witharraysizes(char *b, int64_t sz) { banner(b, sz); return 0; }
EXP int XPRSgetlicerrmsg_witharraysizes(char *b, int64_t sz, int maxbytes) { return putstr(LICMSG, b, sz, maxbytes, NULL); }
EXP int XPRSlicense_witharraysizes(int *i, char *c, int64_t sz) { (void)i; putstr(LICMSG, c, sz, 0, NULL); return seterr(NULL, RC_LIC, "%s", LICMSG); }
EXP int XPRSbeginlicensing(int *notyet) { if (notyet) *notyet = 0; return seterr(NULL, RC_LIC, "%s", LICMSG); }
EXP int XPRSendlicensing(void) { return 0; }
EXP int XPRSgetdaysleft(int *d) { if (d) *d = 0; return seterr(NULL, RC_LIC, "%s", LICMSG); }
EXP int XPRSfeaturequery(const char *f, int *st) { if (st) *st = 0; return seterr(NULL, RC_LIC, "XPRSfeaturequery(%s): %s", f ? f : "", LICMSG); }
EXP int XPRSsetcheckedmode(int m) { g_checked = m; return 0; }
EXP int XPRSgetcheckedmode(int *m) { if (m) *m = g_checked; return 0; }
EXP int XPRSstartrecord(const char *path, const char *cfg, int flags) {
  (void)cfg; (void)flags;
  if (g_rec) fclose(g_rec);
  g_rec = path ? fopen(path, "w") : NULL;
  if (!g_rec) { snprintf(g_recerr, sizeof g_recerr, "cannot open recording file '%s'", path ? path : "(null)"); return RC_ERR; }
  fprintf(g_rec, "# xprs stand-in recording: one line a call, the function and its object\n");
  return 0;
}
EXP int XPRSstoprecord(void) { if (g_rec) fclose(g_rec); g_rec = NULL; return 0; }
EXP int XPRSgetrecordingerrmsg_witharraysizes(char *m, int64_t sz, int len) { return putstr(g_recerr, m, sz, len, NULL); }

/* ---- global environment ---- */
EXP int XPRS_ge_getglobalenv(void **ge) { if (ge) *ge = &g_ge; return 0; }
EXP int XPRS_ge_getlasterror_witharraysizes(int *code, char *m, int64_t sz, int maxbytes, int *nb) {
  if (code) *code = g_ge.errcode; return putstr(g_ge.err, m, sz, maxbytes, nb);
}
EXP int XPRS_ge_setdebugmode(int m) { g_debug = m; return 0; }
EXP int XPRS_ge_getdebugmode(int *m) { if (m) *m = g_debug; return 0; }
EXP int XPRS_ge_setcomputeallowed(int a) { g_compute = a; return 0; }
EXP int XPRS_ge_getcomputeallowed(int *a) { if (a) *a = g_compute; return 0; }
EXP int XPRS_ge_setarchconsistency(int c) { g_arch = c; return 0; }

/* ---- object identity ---- */
EXP int XPRSgetobjecttypename(void *o, const char **name) {
  xobj *x = o; const char *n = NULL;
  if (isobj(o, 0) || o == &g_ge)
    switch (x->tag) {
      case T_GE: n = "XPRSglobalenv"; break; case T_PROB: n = "XPRSprob"; break;
      case T_MSP: n = "XPRSmipsolpool"; break; case T_MSE: n = "XPRSmipsolenum"; break;
      case T_BO: n = "XPRSbranchobject"; break; case T_NML: n = "XPRSnamelist"; break;
    }
  if (!n) return seterr(NULL, RC_ERR, "XPRSgetobjecttypename: not an object of the xprs stand-in");
  *name = n; return 0;
}
EXP int XPRSgetprobmain(void *prob, void **m) { P(prob) *m = p; return 0; }
EXP int XPRSgetpointervalue(void *ptr, void **v) { if (v) *v = ptr; return 0; }

/* ---- generic objects: msp, mse, bo, nml ---- */
static xobj *newobj(size_t sz, int tag) { xobj *o = calloc(1, sz); obj_link(o, tag); return o; }
static void destroy_any(xobj *o) {
  if (o->tag == T_PROB) { extern int XPRSdestroyprob(void *); XPRSdestroyprob(o); return; }
  cb_clear(o, &o->msgh, "msghandler");
  if (o->tag == T_MSP || o->tag == T_MSE) pool_free(o);
  if (o->tag == T_BO) bo_free(o);
  if (o->tag == T_NML) { xnml *l = (xnml *)o; for (int i = 0; i < l->n; i++) free(l->nm[i]); free(l->nm); }
  obj_unlink(o); obj_destroyed(o); free(o);
}
static int destroyobj(void *o, int tag, const char *fn) {
  if (!isobj(o, tag)) return seterr(NULL, RC_ERR, "%s: invalid object", fn);
  destroy_any(o); return 0;
}
/* destroy objects owned by a problem (called by XPRSdestroyprob) */
void prob_destroy_owned(xprob *p) {
  msp_probgone(p);
  for (;;) {
    xobj *o = NULL;
    pthread_mutex_lock(&g_olock);
    for (xobj *x = g_head.next; x && x != &g_head && !o; x = x->next) if (x->prob == p) o = x;
    pthread_mutex_unlock(&g_olock);
    if (!o) return;
    destroy_any(o);
  }
}
EXP int XPRS_msp_destroy(void *o) { return destroyobj(o, T_MSP, "XPRS_msp_destroy"); }
EXP int XPRS_mse_destroy(void *o) { return destroyobj(o, T_MSE, "XPRS_mse_destroy"); }
EXP int XPRS_bo_create(void **o, void *prob, int isorig) {
  (void)isorig; P(prob) static int ids; xobj *b = newobj(bo_size(), T_BO); b->prob = p; b->id = __sync_add_and_fetch(&ids, 1); *o = b; return 0;
}
EXP int XPRS_bo_destroy(void *o) { return destroyobj(o, T_BO, "XPRS_bo_destroy"); }
EXP int XPRS_bo_getprob(void *o, void **prob) {
  if (!isobj(o, T_BO)) return seterr(NULL, RC_ERR, "XPRS_bo_getprob: invalid branch object");
  *prob = ((xobj *)o)->prob; return 0;
}
EXP int XPRS_bo_getid(void *o, int *id) {
  if (!isobj(o, T_BO)) return seterr(NULL, RC_ERR, "XPRS_bo_getid: invalid branch object");
  *id = ((xobj *)o)->id; return 0;
}
#define OBJFUNCS(pre, tag) \
  EXP int pre##getlasterror_witharraysizes(void *o, int *code, char *m, int64_t sz, int maxb, int *nb) { \
    if (!isobj(o, tag)) return seterr(NULL, RC_ERR, #pre "getlasterror: invalid object"); \
    xobj *x = o; if (code) *code = x->errcode; return putstr(x->err, m, sz, maxb, nb); } \
  EXP int pre##addcbmsghandler(void *o, void *f, void *ctx, int prio) { \
    if (!isobj(o, tag)) return seterr(NULL, RC_ERR, #pre "addcbmsghandler: invalid object"); \
    return cb_add(o, &((xobj *)o)->msgh, "msghandler", f, ctx, prio); } \
  EXP int pre##removecbmsghandler(void *o, void *f, void *ctx) { \
    if (!isobj(o, tag)) return seterr(NULL, RC_ERR, #pre "removecbmsghandler: invalid object"); \
    return cb_remove(o, &((xobj *)o)->msgh, "msghandler", f, ctx); } \
  EXP int pre##getcbarraymsghandler_witharraysizes(void *o, void *f, void *ctx, int *n, int max, void **fs, int64_t fss, void **cs, int64_t css, int *ps, int64_t pss) { \
    if (!isobj(o, tag)) return seterr(NULL, RC_ERR, #pre "getcbarraymsghandler: invalid object"); \
    return cb_list(&((xobj *)o)->msgh, f, ctx, n, max, fs, fss, cs, css, ps, pss); }
OBJFUNCS(XPRS_msp_, T_MSP)
OBJFUNCS(XPRS_mse_, T_MSE)
OBJFUNCS(XPRS_bo_, T_BO)
OBJFUNCS(XPRS_nml_, T_NML)

EXP int XPRSgetlasterror_witharraysizes(void *prob, char *m, int64_t sz) { P(prob) return putstr(p->h.err, m, sz, 0, NULL); }

/* ---- global env callbacks ---- */
#define GECB(k, lst) \
  EXP int XPRS_ge_addcb##k(void *f, void *ctx, int prio) { return cb_add(&g_ge, &lst, #k, f, ctx, prio); } \
  EXP int XPRS_ge_removecb##k(void *f, void *ctx) { return cb_remove(&g_ge, &lst, #k, f, ctx); } \
  EXP int XPRS_ge_getcbarray##k##_witharraysizes(void *f, void *ctx, int *n, int max, void **fs, int64_t fss, void **cs, int64_t css, int *ps, int64_t pss) { \
    return cb_list(&lst, f, ctx, n, max, fs, fss, cs, css, ps, pss); }
GECB(msghandler, g_ge.msgh)
GECB(user_callback_added, g_added)
GECB(user_callback_removed, g_removed)
GECB(object_destroyed, g_destroyed)
GECB(thread_event, g_thread)
cbl *ge_list(int which) { return which == 0 ? &g_added : which == 1 ? &g_removed : &g_destroyed; }

/* ---- name lists ---- */
static int nml_set(xnml *l, const char *s, int i) {
  if (i >= l->cap) { int c = l->cap ? l->cap : 8; while (c <= i) c *= 2; l->nm = realloc(l->nm, c * sizeof(char *)); memset(l->nm + l->cap, 0, (c - l->cap) * sizeof(char *)); l->cap = c; }
  free(l->nm[i]); l->nm[i] = strdup(s); if (i >= l->n) l->n = i + 1; return 0;
}
#define NML(o, fn) rec_call(__func__, o); xnml *l = (xnml *)(o); if (!isobj(l, T_NML)) return seterr(NULL, RC_ERR, fn ": invalid name list");
EXP int XPRS_nml_create(void **o) { *o = newobj(sizeof(xnml), T_NML); return 0; }
EXP int XPRS_nml_destroy(void *o) { return destroyobj(o, T_NML, "XPRS_nml_destroy"); }
EXP int XPRS_nml_getnamecount(void *o, int *n) { NML(o, "XPRS_nml_getnamecount") *n = l->n; return 0; }
EXP int XPRS_nml_getmaxnamelen(void *o, int *n) {
  NML(o, "XPRS_nml_getmaxnamelen") int m = 0;
  for (int i = 0; i < l->n; i++) if (l->nm[i] && (int)strlen(l->nm[i]) > m) m = strlen(l->nm[i]);
  *n = m; return 0;
}
EXP int XPRS_nml_addnames_witharraysizes(void *o, const char *names, int64_t len, int64_t cnt, int first, int last) {
  NML(o, "XPRS_nml_addnames") (void)cnt;
  if (first < 0 || last < first) return seterr(l, RC_ERR, "XPRS_nml_addnames: index range %d..%d out of range", first, last);
  int64_t pos = 0;
  for (int i = first; i <= last; i++) {
    if (!names || pos >= len) return seterr(l, RC_ERR, "XPRS_nml_addnames: names buffer too short");
    int64_t e = pos; while (e < len && names[e]) e++;
    if (e >= len) return seterr(l, RC_ERR, "XPRS_nml_addnames: names buffer not terminated");
    nml_set(l, names + pos, i); pos = e + 1;
  }
  return 0;
}
EXP int XPRS_nml_getnames_witharraysizes(void *o, int pad, char *buf, int64_t len, int64_t cnt, int maxbytes, int *nb, int first, int last) {
  NML(o, "XPRS_nml_getnames") (void)pad; (void)cnt;
  if (first < 0 || last >= l->n || (last < first && l->n)) return seterr(l, RC_ERR, "XPRS_nml_getnames: index range %d..%d out of range", first, last);
  int64_t tot = 0, cap = len; if (maxbytes > 0 && maxbytes < cap) cap = maxbytes;
  for (int i = first; i <= last; i++) tot += strlen(l->nm[i] ? l->nm[i] : "") + 1;
  if (nb) *nb = (int)tot;
  if (!buf) return 0;
  if (cap < tot) return seterr(l, RC_ERR, "XPRS_nml_getnames: buffer too small (%lld < %lld)", (long long)cap, (long long)tot);
  for (int i = first; i <= last; i++) { const char *s = l->nm[i] ? l->nm[i] : ""; strcpy(buf, s); buf += strlen(s) + 1; }
  return 0;
}
EXP int XPRS_nml_removenames(void *o, int first, int last) {
  NML(o, "XPRS_nml_removenames")
  if (first < 0 || last >= l->n || last < first) return seterr(l, RC_ERR, "XPRS_nml_removenames: index range %d..%d out of range", first, last);
  int k = last - first + 1;
  for (int i = first; i <= last; i++) free(l->nm[i]);
  memmove(l->nm + first, l->nm + last + 1, (l->n - last - 1) * sizeof(char *));
  l->n -= k; return 0;
}
EXP int XPRS_nml_findname(void *o, const char *name, int *idx) {
  NML(o, "XPRS_nml_findname") *idx = -1;
  for (int i = 0; i < l->n && name; i++) if (l->nm[i] && !strcmp(l->nm[i], name)) { *idx = i; break; }
  return 0;
}
EXP int XPRS_nml_copynames(void *o, void *src) {
  NML(o, "XPRS_nml_copynames") xnml *s = src;
  if (!isobj(s, T_NML)) return seterr(l, RC_ERR, "XPRS_nml_copynames: invalid source name list");
  for (int i = 0; i < l->n; i++) free(l->nm[i]);
  l->n = 0;
  for (int i = 0; i < s->n; i++) nml_set(l, s->nm[i] ? s->nm[i] : "", i);
  return 0;
}
/* snapshot of a problem's row (1) or column (2) names */
EXP int XPRSgetnamelistobject(void *prob, int type, void **out) {
  P(prob)
  if (type != 1 && type != 2) return seterr(p, RC_ERR, "XPRSgetnamelistobject: name type %d not available", type);
  xnml *l = (xnml *)newobj(sizeof(xnml), T_NML); l->h.prob = p;
  int n = type == 1 ? nrows(p) : ncols(p); char b[32];
  for (int i = 0; i < n; i++) {
    const char *s = type == 1 ? glp_get_row_name(p->lp, i + 1) : glp_get_col_name(p->lp, i + 1);
    if (!s) { snprintf(b, sizeof b, "%c%d", type == 1 ? 'R' : 'C', i + 1); s = b; }
    nml_set(l, s, i);
  }
  *out = l; return 0;
}
