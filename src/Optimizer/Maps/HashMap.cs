/*
 * Wraps Dictionary so that two to five separate key values can be used directly as a compound key.
 * Each member packs its arguments into a new MapKey of matching arity and forwards to the
 * inherited dictionary member. Lookups find existing entries because MapKey compares and hashes by
 * component values rather than by reference. The inherited overloads that take a MapKey object
 * stay available.
 */
using System.Collections.Generic;


namespace Optimizer.Maps {

    public sealed class HashMap2<K1, K2, V> : Dictionary<MapKey2<K1, K2>, V>
    {
        /// <summary>
        /// Throws ArgumentException, as Dictionary.Add does, when an entry with equal components
        /// already exists; use the indexer setter to overwrite instead.
        /// </summary>
        public void Add(K1 key1, K2 key2, V value)
        {
            Add(new MapKey2<K1, K2>(key1, key2), value);
        }

        public bool ContainsKey(K1 key1, K2 key2)
        {
            return ContainsKey(new MapKey2<K1, K2>(key1, key2));
        }

        /// <summary>
        /// Returns false and sets value to default(V) when no entry has equal components.
        /// </summary>
        public bool TryGetValue(K1 key1, K2 key2, out V value)
        {
            return TryGetValue(new MapKey2<K1,K2>(key1, key2), out value);
        }

        /// <summary>
        /// The getter throws KeyNotFoundException for an absent combination; the setter inserts or
        /// replaces, so setting (a, b) twice keeps only the second value.
        /// </summary>
        public V this[K1 key1, K2 key2]
        {
            get => this[new MapKey2<K1,K2>(key1, key2)];
            set => this[new MapKey2<K1, K2>(key1, key2)] = value;
        }
    }

    public sealed class HashMap3<K1, K2, K3, V> : Dictionary<MapKey3<K1, K2, K3>, V>
    {
        public void Add(K1 key1, K2 key2, K3 key3, V value)
        {
            Add(new MapKey3<K1, K2, K3>(key1, key2, key3), value);
        }

        public bool ContainsKey(K1 key1, K2 key2, K3 key3)
        {
            return ContainsKey(new MapKey3<K1, K2, K3>(key1, key2, key3));
        }

        public bool TryGetValue(K1 key1, K2 key2, K3 key3, out V value)
        {
            return TryGetValue(new MapKey3<K1,K2,K3>(key1, key2, key3), out value);
        }

        public V this[K1 key1, K2 key2, K3 key3]
        {
            get => this[new MapKey3<K1,K2,K3>(key1, key2, key3)];
            set => this[new MapKey3<K1, K2, K3>(key1, key2, key3)] = value;
        }
    }

    /// <summary>
    /// Same pattern as the two-part map; a component whose own hash changes after insertion makes
    /// its entry unreachable, because the stored key was hashed when it was added.
    /// </summary>
    public sealed class HashMap4<K1, K2, K3, K4, V> : Dictionary<MapKey4<K1, K2, K3, K4>, V>
    {
        public void Add(K1 key1, K2 key2, K3 key3, K4 key4, V value)
        {
            Add(new MapKey4<K1, K2, K3, K4>(key1, key2, key3, key4), value);
        }

        public bool ContainsKey(K1 key1, K2 key2, K3 key3, K4 key4)
        {
            return ContainsKey(new MapKey4<K1, K2, K3, K4>(key1, key2, key3, key4));
        }

        public bool TryGetValue(K1 key1, K2 key2, K3 key3, K4 key4, out V value)
        {
            return TryGetValue(new MapKey4<K1, K2, K3, K4>(key1, key2, key3, key4), out value);
        }

        public V this[K1 key1, K2 key2, K3 key3, K4 key4]
        {
            get => this[new MapKey4<K1, K2, K3, K4>(key1, key2, key3, key4)];
            set => this[new MapKey4<K1, K2, K3, K4>(key1, key2, key3, key4)] = value;
        }
    }

    public sealed class HashMap5<K1, K2, K3, K4, K5, V> : Dictionary<MapKey5<K1, K2, K3, K4, K5>, V>
    {
        public void Add(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5, V value)
        {
            Add(new MapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5), value);
        }

        public bool ContainsKey(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5)
        {
            return ContainsKey(new MapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5));
        }

        public bool TryGetValue(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5, out V value)
        {
            return TryGetValue(new MapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5), out value);
        }

        public V this[K1 key1, K2 key2, K3 key3, K4 key4, K5 key5]
        {
            get => this[new MapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5)];
            set => this[new MapKey5<K1, K2, K3, K4, K5>(key1, key2, key3, key4, key5)] = value;
        }
    }
}
