/*
 * Wraps SortedDictionary so that two to five separate key values can be used directly as a
 * compound key kept in sorted order. Each member builds a new comparable key of matching arity and
 * forwards to the inherited member. Entries are located by the key's CompareTo, not by Equals or
 * GetHashCode, and enumeration yields entries in that key order. Unlike the hash maps, the
 * multi-key indexers only read.
 */
using System;
using System.Collections.Generic;


namespace Optimizer.Maps {

    public sealed class TreeMap2<K1,K2,V> : SortedDictionary<ComparableMapKey2<K1,K2>,V>
        where K1 : IComparable<K1>
        where K2 : IComparable<K2>
    {
        /// <summary>
        /// Throws ArgumentException, as SortedDictionary.Add does, when a key comparing equal to
        /// the new one is already present.
        /// </summary>
        public void Add(K1 key1, K2 key2, V value)
        {
            Add(new ComparableMapKey2<K1, K2>(key1, key2), value);
        }

        public bool ContainsKey(K1 key1, K2 key2)
        {
            return ContainsKey(new ComparableMapKey2<K1, K2>(key1, key2));
        }

        public bool TryGetValue(K1 key1, K2 key2, out V value)
        {
            return TryGetValue(new ComparableMapKey2<K1, K2>(key1, key2), out value);
        }

        /// <summary>
        /// Read-only: throws KeyNotFoundException for an absent combination; to insert or replace,
        /// use the inherited indexer with a ComparableMapKey2 object.
        /// </summary>
        public V this[K1 key1, K2 key2] => this[new ComparableMapKey2<K1, K2>(key1, key2)];
    }

    public sealed class TreeMap3<K1, K2, K3, V> : SortedDictionary<ComparableMapKey3<K1, K2, K3>, V>
        where K1 : IComparable<K1>
        where K2 : IComparable<K2>
        where K3 : IComparable<K3>
    {
        public void Add(K1 key1, K2 key2, K3 key3, V value)
        {
            Add(new ComparableMapKey3<K1, K2, K3>(key1, key2, key3), value);
        }

        public bool ContainsKey(K1 key1, K2 key2, K3 key3)
        {
            return ContainsKey(new ComparableMapKey3<K1, K2, K3>(key1, key2, key3));
        }

        public bool TryGetValue(K1 key1, K2 key2, K3 key3, out V value)
        {
            return TryGetValue(new ComparableMapKey3<K1, K2, K3>(key1, key2, key3), out value);
        }

        public V this[K1 key1, K2 key2, K3 key3] => this[new ComparableMapKey3<K1, K2, K3>(key1, key2, key3)];
    }

    /// <summary>
    /// Requires each component type to implement IComparable of itself, which ComparableMapKey4
    /// uses to order entries lexicographically with null components last.
    /// </summary>
    public sealed class TreeMap4<K1, K2, K3, K4, V> : SortedDictionary<ComparableMapKey4<K1, K2, K3, K4>, V>
        where K1 : IComparable<K1>
        where K2 : IComparable<K2>
        where K3 : IComparable<K3>
        where K4 : IComparable<K4>
    {
        public void Add(K1 key1, K2 key2, K3 key3, K4 key4, V value)
        {
            Add(new ComparableMapKey4<K1, K2, K3, K4>(key1, key2, key3, key4), value);
        }

        public bool ContainsKey(K1 key1, K2 key2, K3 key3, K4 key4)
        {
            return ContainsKey(new ComparableMapKey4<K1, K2, K3, K4>(key1, key2, key3, key4));
        }

        /// <summary>
        /// Finds the entry whose key compares as 0, returning false and default(V) when none does.
        /// </summary>
        public bool TryGetValue(K1 key1, K2 key2, K3 key3, K4 key4, out V value)
        {
            return TryGetValue(new ComparableMapKey4<K1, K2, K3, K4>(key1, key2, key3, key4), out value);
        }

        public V this[K1 key1, K2 key2, K3 key3, K4 key4] => this[new ComparableMapKey4<K1, K2, K3, K4>(key1, key2, key3, key4)];
    }

    public sealed class TreeMap5<K1, K2, K3, K4, K5, V> : SortedDictionary<ComparableMapKey5<K1, K2, K3, K4, K5>, V> 
        where K1 : IComparable<K1>
        where K2 : IComparable<K2>
        where K3 : IComparable<K3>
        where K4 : IComparable<K4>
        where K5 : IComparable<K5>
    {
        public void Add(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5, V value)
        {
            Add(new ComparableMapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5), value);
        }

        public bool ContainsKey(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5)
        {
            return ContainsKey(new ComparableMapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5));
        }

        public bool TryGetValue(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5, out V value)
        {
            return TryGetValue(new ComparableMapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5), out value);
        }

        /// <summary>
        /// Like the other multi-key indexers, this one only gets; a missing five-part combination
        /// throws KeyNotFoundException.
        /// </summary>
        public V this[K1 key1, K2 key2, K3 key3, K4 key4, K5 key5] => this[new ComparableMapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5)];
    }
}
