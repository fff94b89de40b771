/*
 * Declares fourteen internal structs that share one layout. Each has the int functionID and
 * structSize fields, then three FlatArray entries named r_cb_funcs, r_cb_context_values and
 * r_cb_priority_values. Only the type name tells one struct from another, so all fourteen have the
 * same size and the same field offsets. C# structs are laid out sequentially by default, so
 * keeping these five fields in this order keeps the offsets the same across every type here.
 */
namespace Optimizer
{
    //XPRSgetcbarrayslpcascadevar

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpcascadevar
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// In every struct in this namespace block, the context entry follows the funcs entry and
        /// the priority entry comes last.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslpcascadevarfail

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpcascadevarfail
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// These entries are the same as the ones in the cascadevar struct above, in the same
        /// order.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslpconstruct

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpconstruct
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// This struct follows the same three-entry pattern, r_cb_funcs first.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslpdrcol

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpdrcol
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The layout here matches the construct struct exactly.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslpintsol

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpintsol
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The same three FlatArray entries appear here, in unchanged order.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslpiterend

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpiterend
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// This struct also shares the layout of every other struct in this namespace block.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslpiterstart

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpiterstart
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// This struct has the same size and offsets as the iterend struct above.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslpitervar

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslpitervar
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The entry names and order repeat here unchanged.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayslppreupdatelinearization

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayslppreupdatelinearization
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// This struct's layout matches the other thirteen structs in this namespace block.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarraytreerestart

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraytreerestart
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The tree structs use the same three entries as the SLP structs above.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarraytreesavedmemory

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraytreesavedmemory
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// The layout here is identical to the treerestart struct.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarraytreesavingmemory

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraytreesavingmemory
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// These entries are again r_cb_funcs, r_cb_context_values and r_cb_priority_values, in
        /// that order.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarraytreestart

    internal struct Cf_ArrayArgSizes_XPRSgetcbarraytreestart
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// This struct's offsets match those of the two memory structs above.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }

    //XPRSgetcbarrayusersolnotify

    internal struct Cf_ArrayArgSizes_XPRSgetcbarrayusersolnotify
    {
        public int functionID;
        public int structSize;
        /// <summary>
        /// This last struct keeps the same layout as the other thirteen.
        /// </summary>
        public Cf_ArrayArgSizes_FlatArray r_cb_funcs;
        public Cf_ArrayArgSizes_FlatArray r_cb_context_values;
        public Cf_ArrayArgSizes_FlatArray r_cb_priority_values;
    }
}
