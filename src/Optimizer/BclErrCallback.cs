using System.Runtime.InteropServices;

namespace Optimizer {
    /// <summary>
    /// An internal callback function that is called when an error is reported.
    /// </summary>
    /// <param name="cbprob">The <seealso cref="XPRSprob"/> instance the operation was being performed on</param>
    /// <param name="vContext">The object that was given during the callback's registration</param>
    /// <param name="errnum">The error code</param>
    /// <param name="type">The error type</param>
    /// <param name="errtext">The error message</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int BclErrCallback(XPRSprob cbprob, object vContext, int errnum, int type, string errtext);
}
