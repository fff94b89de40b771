/*
 * Routes solver messages to sinks chosen by message type: type 1 goes to the info sink, 3 to the
 * warning sink, 4 to the error sink, and any other type to the warning sink. The instance Message
 * overloads use the sinks given at construction through HandleMessage. The static Console
 * overloads need no instance and write straight to the console through DefaultMessage. Both paths
 * pass an empty string instead of msg when the reported length is zero.
 */
using System;
using System.IO;
using Optimizer.Objects;

namespace Optimizer
{
    /// <summary>
    ///  Simple message handler callback class.
    /// </summary>
    public sealed class DefaultMessageListener
    {
        private const bool warningToOut = true;
        /// <summary>
        /// Each sink is null when no writer or action was supplied, and a null sink drops messages
        /// of its type.
        /// </summary>
        private readonly Action<String> printInfoMessage;
        private readonly Action<String> printWarningMessage;
        private readonly Action<String> printErrorMessage;

        private static TextWriter GetWarningWriter()
        {
            return System.Console.Out;
        }

        /// <summary>
        /// Warnings go to standard output rather than standard error, through GetWarningWriter.
        /// </summary>
        public DefaultMessageListener() : this(System.Console.Out, GetWarningWriter(), System.Console.Error) { }
        public DefaultMessageListener(TextWriter infoWriter, TextWriter warningWriter, TextWriter errorWriter)
        {
            // The lambda captures the writer and the listener never disposes it, so the caller
            // keeps ownership of all three writers.
            this.printInfoMessage = infoWriter != null ? s => infoWriter.WriteLine(s) : (Action<String>)null;
            this.printWarningMessage = warningWriter != null ? s => warningWriter.WriteLine(s) : (Action<String>)null;
            this.printErrorMessage = errorWriter != null ? s => errorWriter.WriteLine(s) : (Action<String>)null;
        }

        public DefaultMessageListener(Action<String> info, Action<String> warning, Action<String> error)
        {
            this.printInfoMessage = info;
            this.printWarningMessage = warning;
            this.printErrorMessage = error;
        }

        private void HandleMessage(String msg, int msgtype)
        {
            switch (msgtype)
            {
                case 1:
                    // When the sink is null the case breaks without falling back, so an info
                    // message with no info sink is not sent anywhere else.
                    if (printInfoMessage != null) { printInfoMessage(msg); return; }
                    break;
                case 3:
                    if (printWarningMessage != null) { printWarningMessage(msg); return; }
                    break;
                case 4:
                    if (printErrorMessage != null) { printErrorMessage(msg); return; }
                    break;
                // Any other type, including negative ones, goes to the warning sink.
                default:
                    if (printWarningMessage != null) printWarningMessage(msg);
                    break;
            }
        }


        #region Message listeners that log according to our own rules.
        /// <summary>
        ///  Message callback that logs according to our own rules. Pass to XPRSprob.AddCallback
        /// </summary>
        public void Message(XPRSprob prob, Object vContext, String msg, int msglen, int msgtype)
        {
            // A msglen of zero forces an empty string whatever msg holds; prob and vContext are
            // not read.
            HandleMessage(msglen == 0 ? "" : msg, msgtype);
        }
        public void Message(XpressProblem prob, String msg, int msglen, int msgtype)
        {
            HandleMessage(msglen == 0 ? "" : msg, msgtype);
        }
        #endregion

        #region Default message listeners
        private static void DefaultMessage(String msg, int msgtype)
        {
            switch(msgtype)
            {
                case 1:
                    if(msg != null) System.Console.WriteLine(msg);
                    break;
                case 3:
                    if(msg != null) GetWarningWriter().WriteLine(msg);
                    break;
                case 4:
                    if(msg != null) System.Console.Error.WriteLine(msg);
                    break;
                default:
                    // Unlike HandleMessage, negative types are ignored here, and a null msg is
                    // dropped for every type.
                    if(msgtype >= 0 && msg != null) GetWarningWriter().WriteLine(msg);
                    break;
            }
        }

        /// <summary>
        ///  Simple message callback that can be attached to any XPRS objects. Pass to XPRSprob.AddCallback
        /// </summary>
        public static void Console(XPRSprob prob, Object vContext, String msg, int msglen, int msgtype)
        {
            DefaultMessage(msglen == 0 ? "" : msg, msgtype);
        }
        public static void Console(XpressProblem prob, String msg, int msglen, int msgtype)
        {
            DefaultMessage(msglen == 0 ? "" : msg, msgtype);
        }
        #endregion
    }
}
