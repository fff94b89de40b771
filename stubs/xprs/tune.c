/* xprs stand-in: a replacement for the native FICO Xpress library (libxprs.so),
 * written from the calls of the xprsdn wrapper; LP/MIP solving and MPS/LP files are
 * handed to GLPK. This file: the tuner. A tuner method is a list of settings, one a line, each a
 * space-separated list of NAME=VALUE controls that the stand-in honours (an empty line: the
 * problem's own controls). XPRStune solves a copy of the problem under each setting, logs each run
 * and keeps the best: solved first, then the shortest time, then the fewest nodes, then the earlier setting. */
#include <ctype.h>
#include <math.h>
#include "xprs.h"

extern int XPRScreateprob(void **), XPRSdestroyprob(void *), XPRScopyprob(void *, void *, const char *), XPRScopycontrols(void *, void *);
extern int XPRSsetintcontrol(void *, int, int), XPRSsetstrcontrol(void *, int, const char *), XPRSlpoptimize(void *, const char *);
extern int XPRSmipoptimize(void *, const char *), XPRSreadprob(void *, const char *, const char *), XPRSchgobjsense(void *, int);
extern int XPRSgetstringcontrol_witharraysizes(void *, int, char *, int64_t, int, int *);
#define C_METHOD (-2000000)  /* private string control holding the method read by XPRStunerreadmethod */
#define C_METHODFILE 6017
static const struct { const char *name; int id, lo, hi; } tc[] = {
  {"DEFAULTALG", 8023, 1, 4}, {"PRESOLVE", 8011, 0, 1}, {"CUTSTRATEGY", 8138, -1, 3}, {"HEUREMPHASIS", 8427, -1, 2}, {"NODESELECTION", 8026, 0, 5}};
#define NTC (int)(sizeof tc / sizeof tc[0])
static const char *LPMETHOD = "\nDEFAULTALG=2\nDEFAULTALG=3\nDEFAULTALG=4\nPRESOLVE=0\n";
static const char *MIPMETHOD = "\nDEFAULTALG=3\nCUTSTRATEGY=2\nHEUREMPHASIS=1\nNODESELECTION=2\nNODESELECTION=5\nCUTSTRATEGY=2 HEUREMPHASIS=1\n";

/* check a method text; 0 or an error naming the line */
static int parse(xprob *p, const char *m, const char *fn, int apply_line, void *q) {
  int line = 0;
  for (const char *s = m; *s || line == 0; line++) {
    const char *e = strchr(s, '\n'); if (!e) e = s + strlen(s);
    int skip = *s == '#';
    for (const char *c = s; c < e && !skip;) {
      while (c < e && isspace((unsigned char)*c)) c++;
      if (c >= e) break;
      char name[64]; int k = 0; long v; char *end;
      while (c < e && *c != '=' && !isspace((unsigned char)*c) && k < 63) name[k++] = toupper((unsigned char)*c++);
      name[k] = 0;
      CHK(c < e && *c == '=', "%s: line %d: expected NAME=VALUE at '%s'", fn, line + 1, name);
      v = strtol(c + 1, &end, 10);
      CHK(end > c + 1 && (end >= e || isspace((unsigned char)*end)), "%s: line %d: value of %s is not an integer", fn, line + 1, name);
      int t = -1; for (int i = 0; i < NTC; i++) if (!strcmp(tc[i].name, name)) t = i;
      CHK(t >= 0, "%s: line %d: control %s is not one the xprs stand-in's tuner varies", fn, line + 1, name);
      CHK(v >= tc[t].lo && v <= tc[t].hi, "%s: line %d: %s=%ld out of range [%d,%d]", fn, line + 1, name, v, tc[t].lo, tc[t].hi);
      if (q && line == apply_line) XPRSsetintcontrol(q, tc[t].id, (int)v);
      c = end;
    }
    if (!*e) break;
    s = e + 1;
  }
  return 0;
}
static int nlines(const char *m) { int n = 1; for (; *m; m++) n += *m == '\n' && m[1]; return n; }
static char *readfile(const char *f) {
  FILE *in = fopen(f, "r"); if (!in) return NULL;
  size_t n = 0, cap = 1024; char *b = malloc(cap); int ch;
  while ((ch = fgetc(in)) != EOF) { if (n + 2 > cap) b = realloc(b, cap *= 2); b[n++] = (char)ch; }
  fclose(in); b[n] = 0; return b;
}
/* the method to use: TUNERMETHODFILE, else one read by XPRStunerreadmethod, else the default for the problem type */
static char *method(xprob *p, int mip, const char *fn) {
  char *m = NULL; int nb = 0;
  XPRSgetstringcontrol_witharraysizes(p, C_METHODFILE, NULL, 0, 0, &nb);
  if (nb > 1) {
    char *f = malloc(nb); XPRSgetstringcontrol_witharraysizes(p, C_METHODFILE, f, nb, nb, &nb);
    m = readfile(f);
    if (!m) seterr(p, RC_ERR, "%s: cannot read the tuner method file '%s'", fn, f);
    free(f); if (!m) return NULL;
  } else {
    XPRSgetstringcontrol_witharraysizes(p, C_METHOD, NULL, 0, 0, &nb);
    if (nb > 1) { m = malloc(nb); XPRSgetstringcontrol_witharraysizes(p, C_METHOD, m, nb, nb, &nb); }
    else m = strdup(mip ? MIPMETHOD : LPMETHOD);
  }
  if (parse(p, m, fn, -1, NULL)) { free(m); return NULL; }
  return m;
}
typedef struct { int ok; double t, obj; int64_t work; } res;
static int better(res *a, res *b) {
  if (a->ok != b->ok) return a->ok > b->ok;
  if (fabs(a->t - b->t) > 0.01) return a->t < b->t;
  return a->work < b->work;
}
/* solve a copy of s under setting k of method m; the copy is created and destroyed here */
static res run(xprob *s, const char *m, int k, int mip) {
  void *q; res r = {0, 0, 0, 0}; XPRScreateprob(&q); XPRScopyprob(q, s, s->name); XPRScopycontrols(q, s);
  XPRSsetintcontrol(q, 8035, 0); parse(s, m, "XPRStune", k, q);
  double t0 = glp_time();
  int rc = mip ? XPRSmipoptimize(q, "") : XPRSlpoptimize(q, ""); xprob *c = q;
  r.t = (glp_time() - t0) / 1000.0;
  r.ok = !rc && (mip && c->opttype == 1 ? c->mipstatus == 6 : c->lpstatus == 1);
  r.obj = mip && c->opttype == 1 ? c->mipobj : c->lpobj; r.work = c->nodes;
  XPRSdestroyprob(q); return r;
}
static void setting(const char *m, int k, char *out, size_t sz) {
  int line = 0; const char *s = m;
  while (line < k && (s = strchr(s, '\n'))) { s++; line++; }
  size_t n = s ? strcspn(s, "\n") : 0; if (n >= sz) n = sz - 1;
  memcpy(out, s ? s : "", n); out[n] = 0; if (!n) snprintf(out, sz, "(the problem's own controls)");
}
/* tune the problems ps[0..np) together; the best setting's controls go to p. 0 or an error */
static int tune(xprob *p, xprob **ps, int np, int mip, const char *fn) {
  char *m = method(p, mip, fn); if (!m) return RC_ERR;
  int n = nlines(m), best = -1; res bt = {0, 0, 0, 0}; char b[256];
  msg(p, 1, "%s: %d problem(s), %d settings", fn, np, n);
  for (int k = 0; k < n; k++) {
    res tot = {1, 0, 0, 0};
    for (int i = 0; i < np; i++) { res r = run(ps[i], m, k, mip); tot.ok &= r.ok; tot.t += r.t; tot.work += r.work; tot.obj = r.obj; }
    setting(m, k, b, sizeof b);
    msg(p, 1, "%s: run %d: %s: %s, %s %.10g, %.3fs, %lld nodes", fn, k + 1, b, tot.ok ? "solved" : "not solved",
        np == 1 ? "objective" : "last objective", tot.obj, tot.t, (long long)tot.work);
    if (best < 0 || better(&tot, &bt)) { best = k; bt = tot; }
  }
  setting(m, best, b, sizeof b);
  msg(p, 1, "%s: best setting: run %d: %s", fn, best + 1, b);
  parse(p, m, fn, best, p); free(m); return 0;
}
EXP int XPRStune(void *prob, const char *flags) {
  P(prob) CHK(!p->insolve, "XPRStune: the problem is being solved");
  int mip = 0; for (int j = 1; j <= ncols(p); j++) mip |= glp_get_col_kind(p->lp, j) != GLP_CV;
  if (flags && strchr(flags, 'l')) mip = 0;
  xprob *ps[1] = {p};
  if (tune(p, ps, 1, mip, "XPRStune")) return RC_ERR;
  return mip ? XPRSmipoptimize(p, flags) : XPRSlpoptimize(p, flags);
}
EXP int XPRStuneprobsetfile(void *prob, const char *setfile, int ifmip, int sense) {
  P(prob) CHK(setfile && *setfile, "XPRStuneprobsetfile: no set file");
  CHK(sense >= -1 && sense <= 1, "XPRStuneprobsetfile: invalid sense %d", sense);
  char *txt = readfile(setfile); CHK(txt, "XPRStuneprobsetfile: cannot read the set file '%s'", setfile);
  xprob **ps = NULL; int np = 0, rc = 0;
  for (char *s = strtok(txt, "\r\n"); s && !rc; s = strtok(NULL, "\r\n")) {
    while (isspace((unsigned char)*s)) s++;
    if (!*s || *s == '#') continue;
    void *q; XPRScreateprob(&q); ps = realloc(ps, (np + 1) * sizeof *ps); ps[np++] = q;
    if (XPRSreadprob(q, s, "")) rc = seterr(p, RC_ERR, "XPRStuneprobsetfile: cannot read problem '%s' named in '%s'", s, setfile);
    else { XPRScopycontrols(q, p); if (sense) XPRSchgobjsense(q, sense); }
  }
  if (!rc && !np) rc = seterr(p, RC_ERR, "XPRStuneprobsetfile: the set file '%s' names no problem", setfile);
  if (!rc) rc = tune(p, ps, np, ifmip != 0, "XPRStuneprobsetfile");
  for (int i = 0; i < np; i++) XPRSdestroyprob(ps[i]);
  free(ps); free(txt); return rc;
}
EXP int XPRStunerwritemethod(void *prob, const char *f) {
  P(prob) CHK(f && *f, "XPRStunerwritemethod: no file name");
  int mip = 0; for (int j = 1; j <= ncols(p); j++) mip |= glp_get_col_kind(p->lp, j) != GLP_CV;
  char *m = method(p, mip, "XPRStunerwritemethod"); if (!m) return RC_ERR;
  FILE *o = fopen(f, "w");
  if (!o) { free(m); return seterr(p, RC_ERR, "XPRStunerwritemethod: cannot write '%s'", f); }
  fprintf(o, "# xprs stand-in tuner method: one setting a line, NAME=VALUE controls; an empty line is the problem's own controls\n");
  for (const char *s = m; *s; ) { size_t n = strcspn(s, "\n"); fprintf(o, "%.*s\n", (int)n, s); s += n; if (*s) s++; }
  fclose(o); free(m); return 0;
}
EXP int XPRStunerreadmethod(void *prob, const char *f) {
  P(prob) CHK(f && *f, "XPRStunerreadmethod: no file name");
  char *m = readfile(f); CHK(m, "XPRStunerreadmethod: cannot read '%s'", f);
  /* drop comment lines, keep the settings (the first, empty, line included) */
  char *w = m; int first = 1;
  for (char *s = m; *s; ) {
    size_t n = strcspn(s, "\n"); int com = *s == '#';
    if (!com) { if (!first) *w++ = '\n'; memmove(w, s, n); w += n; first = 0; }
    s += n; if (*s) s++;
  }
  *w = 0;
  int rc = parse(p, m, "XPRStunerreadmethod", -1, NULL);
  if (!rc) XPRSsetstrcontrol(p, C_METHOD, m);
  free(m); return rc;
}
