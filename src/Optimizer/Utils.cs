using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Optimizer
{
    /// <summary>
    /// Internal helpers shared by the problem classes.
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Returns the number of elements of a collection if it is cheap to get, otherwise 0.
        /// </summary>
        internal static int SizeHint<T>(IEnumerable<T> e)
        {
            if (e is ICollection<T> c)
                return c.Count;
            if (e is IReadOnlyCollection<T> r)
                return r.Count;
            if (e is ICollection o)
                return o.Count;
            return 0;
        }

        /// <summary>
        /// Encodes <c>names[0..last-first]</c> as consecutive NUL-terminated strings and passes
        /// them to <paramref name="add"/> with the buffer length and the index range.
        /// </summary>
        /// <returns>the return code of <paramref name="add"/></returns>
        internal static int AddNames(string[] names, int first, int last, Func<byte[], int, int, int, int> add)
        {
            var bytes = new List<byte>();
            for (int i = 0; i <= last - first; ++i)
            {
                bytes.AddRange(Encoding.UTF8.GetBytes(names[i] ?? ""));
                bytes.Add(0);
            }
            return add(bytes.ToArray(), bytes.Count, first, last);
        }
    }
}
