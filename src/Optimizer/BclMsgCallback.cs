using System.Runtime.InteropServices;

namespace Optimizer {
    /// <summary>
    /// An internal callback function that is called when a message is printed.
    /// </summary>
    /// <param name="cbprob">The <seealso cref="XPRSprob"/> instance that is solving the problem</param>
    /// <param name="vContext">The object that was given during the callback's registration</param>
    /// <param name="msgtext">The message text</param>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate int BclMsgCallback(XPRSprob cbprob, object vContext, string msgtext);
}
