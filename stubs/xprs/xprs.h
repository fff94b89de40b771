/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper (dllimports.tsv, INTEROP.md, STANDIN.md).
 * LP/MIP solving and MPS/LP files are handed to GLPK. Internal header. */
#ifndef XPRS_STANDIN_H
#define XPRS_STANDIN_H
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <stdio.h>
#include <glpk.h>

#define EXP __attribute__((visibility("default")))
#define INF 1e20
#define RC_ERR 1     /* generic error */
#define RC_NA 2      /* not available */
#define RC_LIC 279   /* licence refused */

enum { T_GE = 0x58475e01, T_PROB, T_MSP, T_MSE, T_BO, T_NML };

typedef struct { void *fn, *ctx; int prio; } cbe;
typedef struct { cbe *v; int n, cap; } cbl;

typedef struct xobj {
  int tag, errcode;
  char err[512];
  cbl msgh;
  struct xobj *next, *prev;  /* list of live objects */
  struct xprob *prob;        /* owner problem (bo, nml) */
} xobj;

/* the 59 problem callback kinds; msghandler lives in xobj.msgh */
#define CBKINDS(X) X(afterinvert) X(afterobjective) X(bariteration) X(barlog) X(beforeobjective) \
  X(beforesolve) X(checktime) X(chgbranchobject) X(computerestart) X(cutlog) X(cutround) X(destroymt) \
  X(gapnotify) X(infnode) X(input) X(intsol) X(lplog) X(message) X(miplog) X(mipthread) X(msjobend) \
  X(msjobstart) X(mswinner) X(newnode) X(nlpUFcallwrapper) X(nlpcoefevalerror) X(nlpdestroy) \
  X(nlpinterrupt) X(nlpmessage) X(nlpoptnode) X(nlpprenode) X(nlppresolved) X(nlpslpend) X(nlpslpnode) \
  X(nlpslpstart) X(nodecutoff) X(nodedrop) X(nodelpsolved) X(optnode) X(preintsol) X(prenode) X(presolve) \
  X(slpcascadeend) X(slpcascadestart) X(slpcascadevar) X(slpcascadevarfail) X(slpconstruct) X(slpdrcol) \
  X(slpintsol) X(slpiterend) X(slpiterstart) X(slpitervar) X(slppreupdatelinearization) X(treerestart) \
  X(treesavedmemory) X(treesavingmemory) X(treestart) X(usersolnotify)
#define CBENUM(k) K_##k,
enum { CBKINDS(CBENUM) NK };

typedef struct { int id, type; int64_t i; double d; char *s; } ctl; /* type 1 int, 2 dbl, 3 str */
typedef struct { int r, c1, c2; double v; } qt;  /* r = -1: objective; c1 <= c2 */

typedef struct xprob {
  xobj h;
  glp_prob *lp;
  char name[256];
  cbl cb[NK];
  ctl *ctl; int nctl;
  qt *q; int nq, cq;
  /* solution state */
  int lpstatus, mipstatus, solstatus, solvestatus, stopstatus, opttype, iters, nodes, mipsols;
  double lpobj, mipobj, bound;
  int haslp, hasmip;
  double *x, *slk, *dual, *dj, *mx, *mslk;
  /* during solve */
  int insolve, interrupt;
  double t0;
  char line[1024]; int linelen;
  FILE *log;
  struct usol *us; int nus;  /* user MIP solutions (XPRSaddmipsol) */
  glp_tree *tree;           /* branch-and-bound tree while glp_intopt runs */
  int phase, incb;          /* 1 LP, 2 MIP; inside a GLPK callback */
  double oprio[4];          /* objective 0 controls: priority, weight, abstol, reltol */
  /* nlp.c */
  struct nlpd *nl;          /* formulas, user functions, SLP coefficients, initial values, multistart jobs */
} xprob;

typedef struct { xobj h; char **nm; int n, cap; } xnml;

/* env.c */
extern xobj g_ge;
int seterr(void *o, int code, const char *fmt, ...);
int isobj(void *o, int tag);
void obj_link(xobj *o, int tag);
void obj_unlink(xobj *o);
int putstr(const char *s, char *buf, int64_t bufsz, int maxbytes, int *nbytes);
/* cb.c */
int cb_add(xobj *o, cbl *l, const char *kind, void *fn, void *ctx, int prio);
int cb_remove(xobj *o, cbl *l, const char *kind, void *fn, void *ctx);
int cb_list(cbl *l, void *fn, void *ctx, int *n, int max, void **f, int64_t fs, void **c, int64_t cs, int *p, int64_t ps);
void cb_clear(xobj *o, cbl *l, const char *kind);
void obj_destroyed(xobj *o);
void prob_clearcbs(xprob *p);
void msg(xprob *p, int type, const char *fmt, ...);
void msgline(xprob *p, int type, const char *s);
void obj_msg(xobj *o, int type, const char *s);
extern xprob *g_cur;
/* model.c */
#define P(prob) xprob *p = (xprob *)(prob); if (!isobj(p, T_PROB)) return seterr(NULL, RC_ERR, "invalid problem pointer");
#define CHK(cond, ...) do { if (!(cond)) return seterr(p, RC_ERR, __VA_ARGS__); } while (0)
#define NEED(arr, sz, cnt, fn) CHK((cnt) <= 0 || ((arr) && (sz) >= (int64_t)(cnt)), "%s: array %s is shorter (%lld) than the %lld entries required", fn, #arr, (long long)(sz), (long long)(cnt))
int nrows(xprob *p);
int ncols(xprob *p);
void resetsol(xprob *p);
void prob_init(xprob *p);
void prob_free(xprob *p);
int prob_copy(xprob *d, xprob *s);
char rowtypech(xprob *p, int i);
/* solve.c */
int64_t ctl_geti(xprob *p, int id);
double ctl_getd(xprob *p, int id);
void ctl_copy(xprob *d, xprob *s);
void usol_free(xprob *p);
/* nlp.c */
typedef struct { int row, col, n, nc; int *ty, *li, *cols; double *va, fac; } nform;  /* postfix tokens; col >= 0: SLP coefficient */
typedef struct { char name[64]; int type, nin, nout, opt; void *fn, *ctx; } nuf;          /* type 0: deleted */
typedef struct { int kind, idx, i; double d; } nkv;                                       /* stored SLP data */
typedef struct { char desc[128]; void *data; int preset, niv, nic, ndc; int *ci, *icid, *icv, *dcid; double *iv, *dcv; } msjob;
struct nlpd {
  nform *f; int nf; nuf *uf; int nuf; double *iv; int niv; nkv *kv; int nkv; double *tol; int ntol;
  msjob *ms; int nms; double *ufret; int nufret; int funcerr;
};
int nlp_any(xprob *p);
int nlp_eval(xprob *p, int row, const double *x, double *val, double *g);
int nlp_evalf(xprob *p, int k, const double *x, double *val, double *g);
int nlp_markf(xprob *p, int k, int *list, int n, char *mark);
void nlp_free(xprob *p);
void nlp_reset(xprob *p);
void nlp_del(xprob *p, int isrow, const int *del, int nd);
int nlp_attr(xprob *p, int id, int64_t *iv, double *dv);
int nlp_addforms(xprob *p, const char *fn, int load, int n, const int *ri, int64_t ris, const int *fs, int64_t fss, int parsed,
                 const int *ty, int64_t tys, const double *va, int64_t vas);
void nlp_copy(xprob *d, xprob *s);
int nlp_store(xprob *p, int row, const int *ty, const double *va, int n, int dry);
/* ipopt.c */
int nlp_solve(xprob *p, const char *flags, int wantmip, const char *fn);
int nlp_activity(xprob *p, const double *x, double *act, double *obj);
int nlp_kkt(xprob *p, double *viol);
#endif
