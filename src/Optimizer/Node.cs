/*
 * Converts between arrays of IntPtr handles and arrays of Node wrappers, in the same shape as the
 * Cut conversions. A null input array yields a null output rather than an empty one. A non-null
 * target array is filled in place, so the caller keeps the same array object.
 */
using System;

namespace Optimizer
{
    public class Node : ResourceRef
    {
        internal Node(IntPtr c) : base(c) { }
        internal static void CreateNodeArray( ref Node []ca, IntPtr []cp) {
            if (cp == null) {
                ca = null;
                return;
            }
            if (ca == null) {
                ca = new Node[cp.Length];
            }
            for (int i = 0; i < cp.Length; i++) {
                if (cp[i] == IntPtr.Zero) {
                    ca[i] = null;
                } else {
                    ca[i] = new Node(cp[i]);
                }
            }
        }
        internal static Node[] CreateNodeArray(IntPtr []cp) {
            Node[]v = null;
            Node.CreateNodeArray(ref v, cp);
            return v;
        }
        internal static void NodeArrayToIntPtrArray(ref IntPtr[] cp, Node[] ca) {
            if (ca == null) {
                cp = null;
                return;
            }
            if (cp == null) {
                cp = new IntPtr[ca.Length];
            }
            // A null Node becomes IntPtr.Zero; otherwise the handle held in its resourceRef is
            // written to the same index.
            for (int i = 0; i < ca.Length; i++) {
                if (ca[i] == null) {
                    cp[i] = IntPtr.Zero;
                } else {
                    cp[i] = ca[i].resourceRef;
                }
            }
        }
        internal static IntPtr[] NodeArrayToIntPtrArray(Node[] ca) {
            IntPtr[] v = null;
            Node.NodeArrayToIntPtrArray(ref v, ca);
            return v;
        }
    }
}
