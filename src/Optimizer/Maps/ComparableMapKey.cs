/*
 * Extends the four- and five-part map keys with an ordering so they can key a sorted collection.
 * Components are compared in order from Key1 onward, and the first nonzero result decides; later
 * components only break ties.
 */
using System;

namespace Optimizer.Maps {

    /// <summary>
    /// Ordering is lexicographic: (1, 2, 9, 9) sorts before (1, 3, 0, 0) because Key2 decides at 2
    /// &lt; 3, and Key3 and Key4 are never read.
    /// </summary>
    public class ComparableMapKey4<K1,K2,K3,K4> : MapKey4<K1,K2,K3,K4>, IComparable<ComparableMapKey4<K1,K2,K3,K4>>
        where K1 : IComparable<K1>
        where K2 : IComparable<K2>
        where K3 : IComparable<K3>
        where K4 : IComparable<K4>
    {
        public ComparableMapKey4(K1 key1, K2 key2, K3 key3, K4 key4): base(key1,key2,key3,key4) {}

        public int CompareTo(ComparableMapKey4<K1,K2,K3,K4> other)
        {
            // A null other gives -1, placing this instance before it.
            if (other == null)
                return -1;

            // A null component sorts after any non-null one (null vs 5 gives 1, 5 vs null gives
            // -1) and two nulls tie; for a value-type K1 the null tests are always false and only
            // K1's CompareTo runs.
            int o1Comp = Key1 == null ? (other.Key1 == null ? 0 : 1) : (other.Key1 == null ? -1 : Key1.CompareTo(other.Key1));
            if (o1Comp != 0)
                return o1Comp;

            int o2Comp = Key2 == null ? (other.Key2 == null ? 0 : 1) : (other.Key2 == null ? -1 : Key2.CompareTo(other.Key2));
            if (o2Comp != 0)
                return o2Comp;

            int o3Comp = Key3 == null ? (other.Key3 == null ? 0 : 1) : (other.Key3 == null ? -1 : Key3.CompareTo(other.Key3));
            if (o3Comp != 0)
                return o3Comp;

            int o4Comp = Key4 == null ? (other.Key4 == null ? 0 : 1) : (other.Key4 == null ? -1 : Key4.CompareTo(other.Key4));
            if (o4Comp != 0)
                return o4Comp;

            // Reached only when all four components compare as 0, so such keys occupy one slot in
            // a sorted collection.
            return 0;
        }
    }
    
    public class ComparableMapKey5<K1, K2, K3, K4, K5> : MapKey5<K1, K2, K3, K4, K5>, IComparable<ComparableMapKey5<K1, K2, K3, K4, K5>> 
        where K1 : IComparable<K1>
        where K2 : IComparable<K2>
        where K3 : IComparable<K3>
        where K4 : IComparable<K4>
        where K5 : IComparable<K5>
    {
        public ComparableMapKey5(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5) : base(key1, key2, key3, key4, key5) { }

        /// <summary>
        /// Same rules as the four-part key, extended to Key5: null components sort last, and a null
        /// other gives -1.
        /// </summary>
        public int CompareTo(ComparableMapKey5<K1, K2, K3, K4, K5> other)
        {
            if (other == null)
                return -1;

            int o1Comp = Key1 == null ? (other.Key1 == null ? 0 : 1) : (other.Key1 == null ? -1 : Key1.CompareTo(other.Key1));
            if (o1Comp != 0)
                return o1Comp;

            int o2Comp = Key2 == null ? (other.Key2 == null ? 0 : 1) : (other.Key2 == null ? -1 : Key2.CompareTo(other.Key2));
            if (o2Comp != 0)
                return o2Comp;

            int o3Comp = Key3 == null ? (other.Key3 == null ? 0 : 1) : (other.Key3 == null ? -1 : Key3.CompareTo(other.Key3));
            if (o3Comp != 0)
                return o3Comp;

            int o4Comp = Key4 == null ? (other.Key4 == null ? 0 : 1) : (other.Key4 == null ? -1 : Key4.CompareTo(other.Key4));
            if (o4Comp != 0)
                return o4Comp;

            int o5Comp = Key5 == null ? (other.Key5 == null ? 0 : 1) : (other.Key5 == null ? -1 : Key5.CompareTo(other.Key5));
            if (o5Comp != 0)
                return o5Comp;

            return 0;
        }
    }

}
