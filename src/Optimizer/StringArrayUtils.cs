using System.Collections.Generic;

namespace Optimizer
{
    /// <summary>
    /// Conversions of native string buffers.
    /// </summary>
    internal static class StringArrayUtils
    {
        /// <summary>
        /// Splits a buffer of NUL-terminated names into strings.
        /// </summary>
        internal static string[] CharArrayToStringArray(char[] buf)
        {
            var names = new List<string>();
            int start = 0;
            for (int i = 0; i < buf.Length; ++i)
            {
                if (buf[i] == '\0')
                {
                    names.Add(new string(buf, start, i - start));
                    start = i + 1;
                }
            }
            return names.ToArray();
        }
    }
}
