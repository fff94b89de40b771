/*
 * Converts between arrays of IntPtr handles and arrays of Cut wrappers in both directions. Each
 * direction has a ref form that fills the caller's array, allocating one of the input's length
 * when that array is null. It also has a returning form that passes null into the ref form.
 * IntPtr.Zero and null map to each other element by element.
 */
using System;

namespace Optimizer
{
    public class Cut : ResourceRef
    {
        internal Cut(IntPtr c) : base(c) { }
        internal static void CreateCutArray( ref Cut []ca, IntPtr []cp) {
            if (cp == null) {
                ca = null;
                return;
            }
            if (ca == null) {
                ca = new Cut[cp.Length];
            }
            // Every non-zero handle gets a new Cut, so converting the same handle array twice
            // gives distinct objects.
            for (int i = 0; i < cp.Length; i++) {
                if (cp[i] == IntPtr.Zero) {
                    ca[i] = null;
                } else {
                    ca[i] = new Cut(cp[i]);
                }
            }
        }
        internal static Cut[] CreateCutArray(IntPtr []cp) {
            Cut[]v = null;
            Cut.CreateCutArray(ref v, cp);
            return v;
        }
        internal static void CutArrayToIntPtrArray(ref IntPtr[] cp, Cut[] ca) {
            if (ca == null) {
                cp = null;
                return;
            }
            if (cp == null) {
                cp = new IntPtr[ca.Length];
            }
            for (int i = 0; i < ca.Length; i++) {
                if (ca[i] == null) {
                    cp[i] = IntPtr.Zero;
                } else {
                    cp[i] = ca[i].resourceRef;
                }
            }
        }
        internal static IntPtr[] CutArrayToIntPtrArray(Cut[] ca) {
            IntPtr[] v = null;
            Cut.CutArrayToIntPtrArray(ref v, ca);
            return v;
        }
    }
}
