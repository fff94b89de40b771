using System.Runtime.InteropServices;

namespace Optimizer {
    /// <summary>
    /// The Callback invoked just before the solve process begins.
    /// </summary>
    /// <param name="cbprob">The <seealso cref="XPRSprob"/> instance being solved</param>
    /// <param name="cbdata">The data that was given during the callback's registration</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void BeforeSolveCallback(XPRSprob cbprob, object cbdata);
}
