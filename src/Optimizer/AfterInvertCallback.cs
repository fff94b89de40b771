using System.Runtime.InteropServices;

namespace Optimizer {
    /// <summary>
    /// The callback which is called after XPRSinvert has finished.
    /// </summary>
    /// <param name="cbprob">The problem being solved.</param>
    /// <param name="vContext">The object that was given during the callback's registration.</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void AfterInvertCallback(XPRSprob cbprob, object vContext);
}
