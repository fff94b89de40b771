using System;
using System.Text;

namespace Optimizer
{
    #region Callback structures

    // Structures used to pass arguments to unmanaged code

    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_addrows
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        public int nRow;
        public IntPtr MessageBuffer;
    }

    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_delcols
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        public int nCol;
        public IntPtr Cols;
        public IntPtr MessageBuffer;
    }

    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_delrows
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        public int nRow;
        public IntPtr Rows;
        public IntPtr MessageBuffer;
    }

    internal struct Cf_Args_XPRSCallbackFcn_revisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        public int FunctionID;
        public IntPtr MessageBuffer;
    }

    internal struct Cf_Args_XPRSCallbackFcn_solvenode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr vContext;
        public IntPtr status;
        public IntPtr ifbasisloaded;
        public IntPtr solution;
        public IntPtr slacks;
        public IntPtr duals;
        public IntPtr reducedcosts;
        public int IfHeuristic;
    }

    internal struct Cf_Args_XPRS_ptb_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        public IntPtr ptb;
        public DLLImports.MsgHandlerDllDelegate f_msghandler;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.MsgHandlerDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRS_ptb_getlasterror
    {
        public int functionID;
        public int structSize;
        public IntPtr pp;
        public IntPtr iMsgCode;
        public StringBuilder _msg;
        public int _iStringBufferBytes;
        public IntPtr _iBytesInInternalString;
    }

    internal struct Cf_Args_XPRScachefile
    {
        public int functionID;
        public int structSize;
        public string _sRemotePath;
        public StringBuilder _sCachedPath;
    }

    internal struct Cf_Args_XPRSfindprobdb
    {
        public int functionID;
        public int structSize;
        public string _sprobname;
        public StringBuilder _probfilepath;
        public int _iprobfilepathlen;
        public IntPtr _iprobfilepathlen_reqd;
    }

    internal struct Cf_Args_XPRSgetcbarraySLPparsedata
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.SLPParseDataDllDelegate f_SLPparsedata;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SLPParseDataDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarraySLPparseformula
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.SLPParseFormulaDllDelegate f_SLPparseformula;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SLPParseFormulaDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarraybranchfilter
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.BranchFilterDllDelegate f_branchfilter;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.BranchFilterDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarraydelnode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.DeletenodeDllDelegate f_delnode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.DeletenodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayestimate
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.EstimateDllDelegate f_estimate;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.EstimateDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarraygloballog
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.GloballogDllDelegate f_globallog;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.GloballogDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayresolvenode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReSolveNodeDllDelegate f_resolvenode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReSolveNodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_addcols
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_AddColsDllDelegate f_revisemodule_addcols;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_AddColsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_addrows
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_AddRowsDllDelegate f_revisemodule_addrows;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_AddRowsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_delcols
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_DelColsDllDelegate f_revisemodule_delcols;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_DelColsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_delrows
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_DelRowsDllDelegate f_revisemodule_delrows;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_DelRowsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_fixglobals
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_FixGobalsDllDelegate f_revisemodule_fixglobals;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_FixGobalsDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_IfAllowChangeDllDelegate f_revisemodule_ifallowchange;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_IfAllowChangeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_nameschanged
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_NamesChangedDllDelegate f_revisemodule_nameschanged;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_NamesChangedDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarrayrevisemodule_resetprob
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.ReviseModule_ResetProbDllDelegate f_revisemodule_resetprob;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.ReviseModule_ResetProbDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarraysepnode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.SepnodeDllDelegate f_sepnode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SepnodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetcbarraysolvenode
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public DLLImports.SolveNodeDllDelegate f_solvenode;
        public IntPtr p;
        public IntPtr r_numCallbacks;
        public int maxNumCallbacks;
        public DLLImports.SolveNodeDllDelegate[] r_cb_funcs;
        public IntPtr[] r_cb_context_values;
        public int[] r_cb_priority_values;
    }

    internal struct Cf_Args_XPRSgetchildnodes
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr node;
        public IntPtr r_numChildren;
        public int maxNumChildren;
        public IntPtr[] r_children;
    }

    internal struct Cf_Args_XPRSgetcwd
    {
        public int functionID;
        public int structSize;
        public StringBuilder path;
        public int path_bytes;
        public IntPtr path_bytes_reqd;
    }

    internal struct Cf_Args_XPRSgetglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr ngents;
        public IntPtr nsets;
        public char[] _sgtype;
        public int[] _mgcols;
        public double[] _dlim;
        public char[] _sstype;
        public int[] _msstart;
        public int[] _mscols;
        public double[] _dref;
    }

    internal struct Cf_Args_XPRSgetiis
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr ncols;
        public IntPtr nrows;
        public int[] _miiscol;
        public int[] _miisrow;
    }

    internal struct Cf_Args_XPRSloadglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public string _sprobname;
        public int ncols;
        public int nrows;
        public char[] _srowtypes;
        public double[] _drhs;
        public double[] _drange;
        public double[] _dobj;
        public int[] _mstart;
        public int[] _mnel;
        public int[] _mrwind;
        public double[] _dmatval;
        public double[] _dlb;
        public double[] _dub;
        public int ngents;
        public int nsets;
        public char[] _qgtype;
        public int[] _mgcols;
        public double[] _dlim;
        public char[] _stype;
        public int[] _msstart;
        public int[] _mscols;
        public double[] _dref;
    }

    internal struct Cf_Args_XPRSloadqcqpglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public string _sprobname;
        public int ncols;
        public int nrows;
        public char[] _srowtypes;
        public double[] _drhs;
        public double[] _drange;
        public double[] _dobj;
        public int[] _matbeg;
        public int[] _matcnt;
        public int[] _matrow;
        public double[] _dmatval;
        public double[] _dlb;
        public double[] _dub;
        public int nquads;
        public int[] _mqcol1;
        public int[] _mqcol2;
        public double[] _dqval;
        public int qmn;
        public int[] qcrows;
        public int[] qcnquads;
        public int[] qcmqcol1;
        public int[] qcmqcol2;
        public double[] qcdqval;
        public int ngents;
        public int nsets;
        public char[] qgtype;
        public int[] mgcols;
        public double[] dlim;
        public char[] qstype;
        public int[] msstart;
        public int[] mscols;
        public double[] dref;
    }

    internal struct Cf_Args_XPRSloadqglobal
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public string probname;
        public int ncols;
        public int nrows;
        public char[] qsenx;
        public double[] rhsx;
        public double[] range;
        public double[] objx;
        public int[] matbeg;
        public int[] matcnt;
        public int[] matind;
        public double[] dmtval;
        public double[] bndl;
        public double[] bndu;
        public int nquads;
        public int[] mqcol1;
        public int[] mqcol2;
        public double[] dqval;
        public int ngents;
        public int nsets;
        public char[] qgtype;
        public int[] mgcols;
        public double[] dlim;
        public char[] qstype;
        public int[] msstart;
        public int[] mscols;
        public double[] dref;
    }

    internal struct Cf_Args_XPRSlocknodes
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr[] nodes;
        public int numnodes;
        public int bIsWriteLock;
    }

    internal struct Cf_Args_XPRSsetbranchcuts
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public int nbcuts;
        public IntPtr[] mindex;
    }

    internal struct Cf_Args_XPRSstorebounds
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public int nbnds;
        public int[] mcols;
        public char[] qbtype;
        public double[] dbnd;
        public IntPtr mindex;
    }

    internal struct Cf_Args_XPRSunlocknodes
    {
        public int functionID;
        public int structSize;
        public IntPtr prob;
        public IntPtr[] nodes;
        public int numnodes;
        public int bIsWriteLock;
    }

    // Flat arrays (one per array argument of a function)

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_resolvenode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray solution;
        public Cf_ArrayArgSizes_FlatArray slacks;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray reducedcosts;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addcols
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_addrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delcols
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray Cols;
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_delrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray Rows;
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_revisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray MessageBuffer;
    }

    internal struct Cf_ArrayArgSizes_XPRSCallbackFcn_solvenode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray solution;
        public Cf_ArrayArgSizes_FlatArray slacks;
        public Cf_ArrayArgSizes_FlatArray duals;
        public Cf_ArrayArgSizes_FlatArray reducedcosts;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ptb_getcbarraymsghandler
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRS_ptb_getlasterror
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _msg;
    }

    internal struct Cf_ArrayArgSizes_XPRScachefile
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _sCachedPath;
    }

    internal struct Cf_ArrayArgSizes_XPRSfindprobdb
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _probfilepath;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraySLPparsedata
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraySLPparseformula
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraybranchfilter
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraydelnode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayestimate
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraygloballog
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayresolvenode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_addcols
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_addrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_delcols
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_delrows
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_fixglobals
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_ifallowchange
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_nameschanged
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayrevisemodule_resetprob
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraysepnode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraysolvenode
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetchildnodes
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray r_children;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetcwd
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray path;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetglobal
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _sgtype;
        public Cf_ArrayArgSizes_FlatArray _mgcols;
        public Cf_ArrayArgSizes_FlatArray _dlim;
        public Cf_ArrayArgSizes_FlatArray _sstype;
        public Cf_ArrayArgSizes_FlatArray _msstart;
        public Cf_ArrayArgSizes_FlatArray _mscols;
        public Cf_ArrayArgSizes_FlatArray _dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSgetiis
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _miiscol;
        public Cf_ArrayArgSizes_FlatArray _miisrow;
    }

    internal struct Cf_ArrayArgSizes_XPRSloadglobal
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _srowtypes;
        public Cf_ArrayArgSizes_FlatArray _drhs;
        public Cf_ArrayArgSizes_FlatArray _drange;
        public Cf_ArrayArgSizes_FlatArray _dobj;
        public Cf_ArrayArgSizes_FlatArray _mstart;
        public Cf_ArrayArgSizes_FlatArray _mnel;
        public Cf_ArrayArgSizes_FlatArray _mrwind;
        public Cf_ArrayArgSizes_FlatArray _dmatval;
        public Cf_ArrayArgSizes_FlatArray _dlb;
        public Cf_ArrayArgSizes_FlatArray _dub;
        public Cf_ArrayArgSizes_FlatArray _qgtype;
        public Cf_ArrayArgSizes_FlatArray _mgcols;
        public Cf_ArrayArgSizes_FlatArray _dlim;
        public Cf_ArrayArgSizes_FlatArray _stype;
        public Cf_ArrayArgSizes_FlatArray _msstart;
        public Cf_ArrayArgSizes_FlatArray _mscols;
        public Cf_ArrayArgSizes_FlatArray _dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSloadqcqpglobal
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray _srowtypes;
        public Cf_ArrayArgSizes_FlatArray _drhs;
        public Cf_ArrayArgSizes_FlatArray _drange;
        public Cf_ArrayArgSizes_FlatArray _dobj;
        public Cf_ArrayArgSizes_FlatArray _matbeg;
        public Cf_ArrayArgSizes_FlatArray _matcnt;
        public Cf_ArrayArgSizes_FlatArray _matrow;
        public Cf_ArrayArgSizes_FlatArray _dmatval;
        public Cf_ArrayArgSizes_FlatArray _dlb;
        public Cf_ArrayArgSizes_FlatArray _dub;
        public Cf_ArrayArgSizes_FlatArray _mqcol1;
        public Cf_ArrayArgSizes_FlatArray _mqcol2;
        public Cf_ArrayArgSizes_FlatArray _dqval;
        public Cf_ArrayArgSizes_FlatArray qcrows;
        public Cf_ArrayArgSizes_FlatArray qcnquads;
        public Cf_ArrayArgSizes_FlatArray qcmqcol1;
        public Cf_ArrayArgSizes_FlatArray qcmqcol2;
        public Cf_ArrayArgSizes_FlatArray qcdqval;
        public Cf_ArrayArgSizes_FlatArray qgtype;
        public Cf_ArrayArgSizes_FlatArray mgcols;
        public Cf_ArrayArgSizes_FlatArray dlim;
        public Cf_ArrayArgSizes_FlatArray qstype;
        public Cf_ArrayArgSizes_FlatArray msstart;
        public Cf_ArrayArgSizes_FlatArray mscols;
        public Cf_ArrayArgSizes_FlatArray dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSloadqglobal
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray qsenx;
        public Cf_ArrayArgSizes_FlatArray rhsx;
        public Cf_ArrayArgSizes_FlatArray range;
        public Cf_ArrayArgSizes_FlatArray objx;
        public Cf_ArrayArgSizes_FlatArray matbeg;
        public Cf_ArrayArgSizes_FlatArray matcnt;
        public Cf_ArrayArgSizes_FlatArray matind;
        public Cf_ArrayArgSizes_FlatArray dmtval;
        public Cf_ArrayArgSizes_FlatArray bndl;
        public Cf_ArrayArgSizes_FlatArray bndu;
        public Cf_ArrayArgSizes_FlatArray mqcol1;
        public Cf_ArrayArgSizes_FlatArray mqcol2;
        public Cf_ArrayArgSizes_FlatArray dqval;
        public Cf_ArrayArgSizes_FlatArray qgtype;
        public Cf_ArrayArgSizes_FlatArray mgcols;
        public Cf_ArrayArgSizes_FlatArray dlim;
        public Cf_ArrayArgSizes_FlatArray qstype;
        public Cf_ArrayArgSizes_FlatArray msstart;
        public Cf_ArrayArgSizes_FlatArray mscols;
        public Cf_ArrayArgSizes_FlatArray dref;
    }

    internal struct Cf_ArrayArgSizes_XPRSlocknodes
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray nodes;
    }

    internal struct Cf_ArrayArgSizes_XPRSsetbranchcuts
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray mindex;
    }

    internal struct Cf_ArrayArgSizes_XPRSstorebounds
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray mcols;
        public Cf_ArrayArgSizes_FlatArray qbtype;
        public Cf_ArrayArgSizes_FlatArray dbnd;
    }

    internal struct Cf_ArrayArgSizes_XPRSunlocknodes
    {
        public int functionID;
        public int structSize;
        public Cf_ArrayArgSizes_FlatArray nodes;
    }

    // Callback delegates using custom managed argument types

    internal delegate int ReviseModule_IfAllowChangeCallback(XPRSprob prob, object vContext, int FunctionID, out char[] MessageBuffer);
    internal delegate int ReviseModule_AddRowsCallback(XPRSprob prob, object vContext, int nRow, out char[] MessageBuffer);
    internal delegate int ReviseModule_DelRowsCallback(XPRSprob prob, object vContext, int nRow, int[] Rows, out char[] MessageBuffer);
    internal delegate int ReviseModule_AddColsCallback(XPRSprob prob, object vContext, int nCol, out char[] MessageBuffer);
    internal delegate int ReviseModule_DelColsCallback(XPRSprob prob, object vContext, int nCol, int[] Cols, out char[] MessageBuffer);
    internal delegate int ReviseModule_FixGobalsCallback(XPRSprob prob, object vContext);
    internal delegate int ReviseModule_NamesChangedCallback(XPRSprob prob, object vContext);
    internal delegate int ReviseModule_ResetProbCallback(XPRSprob prob, object vContext);
    internal delegate int ReSolveNodeCallback(XPRSprob prob, object vContext, int reoptRound, out int status, out int ifchanged, out int ifbasisloaded, double[] solution, double[] slacks, double[] duals, double[] reducedcosts, int IfHeuristic);
    internal delegate void DeletenodeCallback(XPRSprob prob, object vContext, Node node);
    public delegate int EstimateCallback(XPRSprob prob, object vContext, ref int iglsel, ref int iprio, ref double degbest, ref double degworst, ref double curval, ref int ifupx, ref int nglinf, ref double degsum, ref int nbr);
    public delegate int GloballogCallback(XPRSprob prob, object vContext);
    public delegate int SepnodeCallback(XPRSprob prob, object vContext, int ibr, int iglsel, bool ifup, double curval);

    #endregion
}
