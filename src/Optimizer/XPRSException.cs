using System;
using System.Diagnostics.CodeAnalysis;


namespace Optimizer
{
    /// <summary>
    /// The class <c>XPRSException</c> represents an exception generated during
    /// an interaction with the Optimizer through the Optimizer .NET Interface.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA1501:AvoidExcessiveInheritance")]
    public class XPRSException : Exception
    {
        /// <summary>
        /// Creates an XPRSException with message retrieved from Optimizer Library error queue.
        /// </summary>
        /// <param name="source">Problem or manager object on which an operation failed.</param>
        public XPRSException(XPRSobject source) : this(source.GetLastError())
        {
        }

        /// <summary>
        /// Creates an XPRSException with given message.
        /// </summary>
        /// <param name="s">Text of the error message.</param>
        public XPRSException(string s) : base(s)
        {
        }

        /// <summary>
        /// Creates an XPRSException with given message and associated cause (for example, an exception thrown by user's callback).
        /// </summary>
        /// <param name="s">Text of the error message.</param>
        /// <param name="cause">Exception that occurred before, and was the reason for, this exception being thrown.</param>
        public XPRSException(string s, Exception cause): base(s, cause)
        {
        }

        /// <summary>
        /// Turns a library return code into an exception. Only 1056 gets a fixed message; any other
        /// code takes its text from obj's last error.
        /// </summary>
        public static XPRSException FromRetCode(XPRSobject obj, int ret) {
            switch (ret)
            {
                // obj is not used on this branch, so it may be null for code 1056.
                case 1056: return new XPRSException("Object is currently being used by the optimizer");
                // obj must be non-null here, because GetLastError is called on it.
                default: return new XPRSException(obj);
            }
        }
   }
}
