/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper.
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
  int id;                    /* branch object id (bo) */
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
  double cutoff; int nodeinf;  /* preintsol's cutoff; the node is dropped at its row generation */
  double t0;
  char line[1024]; int linelen;
  FILE *log;
  struct usol *us; int nus;  /* user MIP solutions (XPRSaddmipsol) */
  glp_tree *tree;           /* branch-and-bound tree while glp_intopt runs */
  int phase, incb;          /* 1 LP, 2 MIP; inside a GLPK callback */
  double oprio[4];          /* objective 0 controls: priority, weight, abstol, reltol */
  int owner;                /* thread (thr_id) whose GLPK memory holds lp */
  /* analyze.c, iis.c */
  int bas_loaded;           /* XPRSloadbasis: the next simplex starts from it (no GLPK presolve) */
  struct iisset *iis; int niis, iistried;  /* IISs found (freed by iis_free) */
  /* mobj.c */
  struct mobj *mo; int nmo; /* objectives 1..nmo */
  struct msnap *msnap; int nmsnap, msolved, inmobj;  /* attributes of each solve; objectives solved */
  /* bo.c */
  void *bostore[8]; int nbostore, bo_branched;  /* branch objects stored at the node; branched upon at it */
  int cx_tree, cx_node, cx_state, cx_hasinc, cx_cuts, *cx_act, cx_nact;  /* search events (freed by cbx_done) */
  double cx_inc, gapt[4], *cbx;  /* incumbent seen; gapnotify targets; candidate solution for the callback getters */
  /* mipent.c */
  glp_prob *wlp;            /* during a MIP solve: the equivalent MIP GLPK solves (user rows/cols first), or NULL */
  struct ment *me;          /* MIP entities, directives, row flags, cut pool as given */
  /* nlp.c */
  struct nlpd *nl;          /* formulas, user functions, SLP coefficients, initial values, multistart jobs */
  double nlptime;           /* ipopt.c: seconds of the last Ipopt solve (NLPOPTTIME) */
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
extern __thread xprob *g_cur;
/* model.c */
#define P(prob) rec_call(__func__, prob); xprob *p = (xprob *)(prob); if (!isobj(p, T_PROB)) return seterr(NULL, RC_ERR, "invalid problem pointer"); prob_own(p);
#define CHK(cond, ...) do { if (!(cond)) return seterr(p, RC_ERR, __VA_ARGS__); } while (0)
#define NEED(arr, sz, cnt, fn) CHK((cnt) <= 0 || ((arr) && (sz) >= (int64_t)(cnt)), "%s: array %s is shorter (%lld) than the %lld entries required", fn, #arr, (long long)(sz), (long long)(cnt))
int nrows(xprob *p);
int ncols(xprob *p);
void resetsol(xprob *p);
void prob_init(xprob *p);
void prob_free(xprob *p);
int prob_copy(xprob *d, xprob *s);
char rowtypech(xprob *p, int i);
int thr_id(void);
void prob_own(xprob *p);
void lp_release(glp_prob *lp, int owner);
void lp_sweep(void);
/* solve.c */
int64_t ctl_geti(xprob *p, int id);
double ctl_getd(xprob *p, int id);
void ctl_copy(xprob *d, xprob *s);
void usol_free(xprob *p);
/* pool.c */
void pool_free(xobj *o);
void msp_probgone(xprob *p);
void msp_newsol(xprob *p, int user);
/* analyze.c */
void rec_call(const char *fn, void *o);
int an_lpsolve(glp_prob *q, int itlim);
void sv_put(FILE *o, const void *v, size_t n);
void *sv_get(FILE *in, size_t *n);
/* iis.c */
void iis_free(xprob *p);
int iis_count(xprob *p);
/* mobj.c (solve_one: solve.c's solve, without the multi-objective loop) */
int solve_one(xprob *p, const char *flags, int wantmip, const char *fn);
int mobj_count(xprob *p);
void mobj_free(xprob *p);
void mobj_copy(xprob *d, xprob *s);
void mobj_save(xprob *p, FILE *o);
void mobj_load(xprob *p, FILE *in);
void mobj_delcols(xprob *p, const int *del, int nd);
int mobj_solve(xprob *p, const char *flags, int wantmip, const char *fn);
/* bo.c */
size_t bo_size(void);
void bo_free(xobj *o);
void bo_branch(xprob *p, glp_tree *t);
void cbx_iocb(xprob *p, glp_tree *t, int r, int end);
void cbx_done(xprob *p, int ret);
void cbx_iocp(xprob *p, glp_iocp *c);
int cbx_usersol(xprob *p, glp_tree *t, double *x);
int cbx_get(xprob *p, double *out, int first, int last, int what);
void cbx_barline(xprob *p);
/* mipent.c */
#define WLP(p) ((p)->wlp ? (p)->wlp : (p)->lp)
char ment_coltype(xprob *p, int j);
void ment_settype(xprob *p, int j, char t, double lim);
int ment_ncols(xprob *p);
int ment_need(xprob *p);
int ment_build(xprob *p, const char *fn);
void ment_done(xprob *p);
void ment_node(xprob *p, glp_tree *t);
int ment_feas(xprob *p, double *x);
int dirs_branch(xprob *p, glp_tree *t);
int ment_attr(xprob *p, int id, int64_t *v);
void ment_clear(xprob *p);
void ment_free(xprob *p);
void ment_copy(xprob *d, xprob *s);
void ment_save(xprob *p, FILE *o);
void ment_load(xprob *p, FILE *in);
void ment_del(xprob *p, int isrow, const int *v, int nv);
int ment_count(xprob *p, int type);
int ment_loadsets(xprob *p, const char *fn, int ns, const char *st, int64_t sts, const int *s, const int64_t *s64, int64_t ss,
                  const int *ci, int64_t cis, const double *ref, int64_t refs, int nc, int check);
const char *ment_name(xprob *p, int type, int k, char *b);
void ment_setname(xprob *p, int type, int k, const char *s);
/* nlp.c */
typedef struct { int row, col, n, nc; int *ty, *li, *cols; double *va, fac; } nform;  /* postfix tokens; col >= 0: SLP coefficient */
typedef struct { char name[64]; int type, nin, nout, opt, calls; void *fn, *ctx; } nuf;   /* type 0: deleted; calls in the last solve */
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
void nlp_save(xprob *p, FILE *o);
void nlp_load(xprob *p, FILE *in);
int nlp_store(xprob *p, int row, const int *ty, const double *va, int n, int dry);
/* ipopt.c */
int nlp_solve(xprob *p, const char *flags, int wantmip, const char *fn);
int nlp_activity(xprob *p, const double *x, double *act, double *obj);
int nlp_kkt(xprob *p, double *viol);
#endif
