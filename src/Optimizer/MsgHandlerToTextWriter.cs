using System.IO;

namespace Optimizer
{
    /// <summary>
    /// Makes message handler callbacks that write the messages to a <see cref="TextWriter"/>.
    /// </summary>
    internal static class MsgHandlerToTextWriter
    {
        /// <summary>
        /// Returns a callback that writes each message as a line to <paramref name="w"/>;
        /// a call without a message flushes the writer.
        /// </summary>
        internal static MsgHandlerCallback MakeMsgHandlerCallback(TextWriter w)
        {
            return (xprsobj, cbdata, thread, msg, msgtype, msgcode) =>
            {
                // A null message only flushes the writer. Any other message, even an empty one, is
                // written as one line.
                if (msg == null)
                    w.Flush();
                else
                    w.WriteLine(msg);
                // Always 0, whatever the message or its type.
                return 0;
            };
        }
    }
}
