using System;
using System.Runtime.InteropServices;

namespace Optimizer {

    /// <summary>
    /// An internal callback function that is called when a variable is deleted.
    /// </summary>
    /// <param name="cbprob">The problem that is being solved</param>
    /// <param name="vContext">The object that was given during the callback's registration</param>
    /// <param name="evp">Event data</param>
    /// <param name="var">The variable being deleted</param>
    /// <param name="link">Link data</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int BclDelVarCallback(XPRSprob cbprob, object vContext, IntPtr evp, Node var, IntPtr link);
}
