using System.Linq.Expressions;

namespace Optimizer
{
#if true
internal struct Cf_ArrayArgSizes_XPRS_nml_getlasterror
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray msg;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRS_nml_getnames
   {
    public int functionID;
    public int structSize;
    private Cf_ArrayArgSizes_StringArray_Packed buffer;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddcols
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray objcoef;
    public Cf_ArrayArgSizes_FlatArray start;
    public Cf_ArrayArgSizes_FlatArray rowind;
    public Cf_ArrayArgSizes_FlatArray rowcoef;
    public Cf_ArrayArgSizes_FlatArray lb;
    public Cf_ArrayArgSizes_FlatArray ub;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddcuts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray cuttype;
    public Cf_ArrayArgSizes_FlatArray rowtype;
    public Cf_ArrayArgSizes_FlatArray rhs;
    public Cf_ArrayArgSizes_FlatArray start;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray cutcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddgencons
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray contype;
    public Cf_ArrayArgSizes_FlatArray resultant;
    public Cf_ArrayArgSizes_FlatArray colstart;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray valstart;
    public Cf_ArrayArgSizes_FlatArray val;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddmanagedcuts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowtype;
    public Cf_ArrayArgSizes_FlatArray rhs;
    public Cf_ArrayArgSizes_FlatArray start;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray cutcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddmipsol
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray solval;
    public Cf_ArrayArgSizes_FlatArray colind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddnames
   {
    public int functionID;
    public int structSize;
    private Cf_ArrayArgSizes_StringArray_Packed names;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddobj
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray objcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddpwlcons
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray resultant;
    public Cf_ArrayArgSizes_FlatArray start;
    public Cf_ArrayArgSizes_FlatArray xval;
    public Cf_ArrayArgSizes_FlatArray yval;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddqmatrix
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowqcol1;
    public Cf_ArrayArgSizes_FlatArray rowqcol2;
    public Cf_ArrayArgSizes_FlatArray rowqcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddrows
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowtype;
    public Cf_ArrayArgSizes_FlatArray rhs;
    public Cf_ArrayArgSizes_FlatArray rng;
    public Cf_ArrayArgSizes_FlatArray start;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray rowcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddsetnames
   {
    public int functionID;
    public int structSize;
    private Cf_ArrayArgSizes_StringArray_Packed names;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSaddsets
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray settype;
    public Cf_ArrayArgSizes_FlatArray start;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray refval;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSanalyzerows
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray _mrowtype;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbcladdarrterm
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray cof;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbcladdcutarrterm
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray tc;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbcladdcuts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray cta;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbcladdsosarrel
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray cof;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbclloadmipsol
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray sol;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbclsetsolarrvar
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray tc;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbndsa
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray lblower;
    public Cf_ArrayArgSizes_FlatArray lbupper;
    public Cf_ArrayArgSizes_FlatArray ublower;
    public Cf_ArrayArgSizes_FlatArray ubupper;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSbtran
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray vec;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRScalcobjective
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray solution;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRScalcobjn
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray solution;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRScalcreducedcosts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray duals;
    public Cf_ArrayArgSizes_FlatArray solution;
    public Cf_ArrayArgSizes_FlatArray djs;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRScalcslacks
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray solution;
    public Cf_ArrayArgSizes_FlatArray slacks;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRScalcsolinfo
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray solution;
    public Cf_ArrayArgSizes_FlatArray duals;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRScheck
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray pIndices;
    public Cf_ArrayArgSizes_FlatArray pViolations;
    public Cf_ArrayArgSizes_FlatArray pValues;
    public Cf_ArrayArgSizes_FlatArray pSlacks;
    public Cf_ArrayArgSizes_FlatArray pCosts;
    public Cf_ArrayArgSizes_FlatArray pDuals;
    public Cf_ArrayArgSizes_FlatArray pColumnBasis;
    public Cf_ArrayArgSizes_FlatArray pRowBasis;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRScheckqconvexity
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray mqc1;
    public Cf_ArrayArgSizes_FlatArray mqc2;
    public Cf_ArrayArgSizes_FlatArray dqew;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgbounds
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray bndtype;
    public Cf_ArrayArgSizes_FlatArray bndval;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgcoltype
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray coltype;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgglblimit
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray limit;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgmcoef
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowind;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray rowcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgmqobj
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray objqcol1;
    public Cf_ArrayArgSizes_FlatArray objqcol2;
    public Cf_ArrayArgSizes_FlatArray objqcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgobj
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray objcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgobjn
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
    public Cf_ArrayArgSizes_FlatArray objcoef;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgrhs
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowind;
    public Cf_ArrayArgSizes_FlatArray rhs;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgrhsrange
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowind;
    public Cf_ArrayArgSizes_FlatArray rng;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSchgrowtype
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowind;
    public Cf_ArrayArgSizes_FlatArray rowtype;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSclearrowflags
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray flags;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSdelcols
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSdelcpcuts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray cutind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSdelcuts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray cutind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSdelgencons
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray conind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSdelpwlcons
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray pwlind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSdelrows
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSdelsets
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray setind;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSestimaterowdualranges
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowind;
    public Cf_ArrayArgSizes_FlatArray mindual;
    public Cf_ArrayArgSizes_FlatArray maxdual;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSftran
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray vec;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetbanner
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray banner;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetbarnumstability
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray colstab;
    public Cf_ArrayArgSizes_FlatArray rowstab;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetbasis
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray rowstat;
    public Cf_ArrayArgSizes_FlatArray colstat;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbackduals
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray duals;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbackpresolveduals
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray duals;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbackpresolveredcosts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray djs;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbackpresolveslacks
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray slacks;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbackpresolvesolution
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray x;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbackredcosts
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray djs;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbackslacks
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray slacks;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcallbacksolution
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray x;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayafterinvert
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayafterobjective
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraybariteration
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraybarlog
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraybeforeobjective
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraybeforesolve
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraychecktime
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraychgbranchobject
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraycomputerestart
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraycutlog
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraycutround
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraydestroymt
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraygapnotify
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayinfnode
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayinput
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayintsol
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraylplog
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraymessage
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraymiplog
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraymipthread
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraymsghandler
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraymsjobend
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraymsjobstart
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraymswinner
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynewnode
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpUFcallwrapper
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpcoefevalerror
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpdestroy
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpinterrupt
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpmessage
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpoptnode
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpprenode
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlppresolved
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpslpend
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpslpnode
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynlpslpstart
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynodecutoff
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynodedrop
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraynodelpsolved
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayoptnode
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraypreintsol
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayprenode
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarraypresolve
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpcascadeend
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif

#if true
internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpcascadestart
   {
    public int functionID;
    public int structSize;
    public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
    public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
    public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
   }
#endif
}
