/*
 * Gives a two-part map key a total order: keys compare by Key1 first and by Key2 only on a tie,
 * with a null part sorting after any non-null part.
 */
using System;

namespace Optimizer.Maps
{
    public class ComparableMapKey2<K1, K2> : MapKey2<K1, K2>, IComparable<ComparableMapKey2<K1, K2>>
            where K1 : IComparable<K1>
            where K2 : IComparable<K2>
    {
        public ComparableMapKey2(K1 key1, K2 key2)
            : base(key1, key2) { }

        public int CompareTo(ComparableMapKey2<K1, K2> other)
        {
            // A null other counts as greater, so this key sorts before it.
            if (other == null) return -1;

            int c1, c2;

            c1 = this.Key1 == null ? (other.Key1 == null ? 0 : 1) : (other.Key1 == null ? -1 : this.Key1.CompareTo(other.Key1));
            if (c1 != 0) 
                return c1;

            c2 = this.Key2 == null ? (other.Key2 == null ? 0 : 1) : (other.Key2 == null ? -1 : this.Key2.CompareTo(other.Key2));
            if (c2 != 0) 
                return c2;

            return 0;
        }
    }
}
