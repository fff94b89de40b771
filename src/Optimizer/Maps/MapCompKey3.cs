/*
 * Extends the two-part ordering to three-part keys: Key1, then Key2, then Key3 decide in turn,
 * each null part sorting after a non-null one, and the first nonzero result is returned.
 */
using System;
namespace Optimizer.Maps
{
    public class ComparableMapKey3<K1, K2, K3> : MapKey3<K1, K2, K3>, IComparable<ComparableMapKey3<K1, K2, K3>>
            where K1 : IComparable<K1>
            where K2 : IComparable<K2>
            where K3 : IComparable<K3>
    {
        public ComparableMapKey3(K1 key1, K2 key2, K3 key3)
            : base(key1, key2, key3) { }
        
        public int CompareTo(ComparableMapKey3<K1, K2, K3> other)
        {
            if (other == null) return -1;

            int c1, c2, c3;

            c1 = this.Key1 == null ? (other.Key1 == null ? 0 : 1) : (other.Key1 == null ? -1 : this.Key1.CompareTo(other.Key1));
            if (c1 != 0) return c1;

            c2 = this.Key2 == null ? (other.Key2 == null ? 0 : 1) : (other.Key2 == null ? -1 : this.Key2.CompareTo(other.Key2));
            if (c2 != 0) return c2;

            // Only reached when both earlier parts tie; e.g. (1,2,null) against (1,2,5) returns 1
            // here.
            c3 = this.Key3 == null ? (other.Key3 == null ? 0 : 1) : (other.Key3 == null ? -1 : this.Key3.CompareTo(other.Key3));
            if (c3 != 0) return c3;

            return 0;
        }
    }
}
