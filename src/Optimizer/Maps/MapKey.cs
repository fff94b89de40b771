/*
 * Immutable compound keys of two to five components with value-based equality, used as dictionary
 * keys. Each type hashes its components through InternalUtils.CombineHash and compares them one by
 * one with Equals, so two separately built keys with equal components match. Both overrides are
 * sealed, so the comparable subclasses inherit exactly this equality and hashing.
 */
using Optimizer.Objects;

namespace Optimizer.Maps {

    public class MapKey2<K1, K2>
    {
        public K1 Key1 { get; }
        public K2 Key2 { get; }

        public MapKey2(K1 key1, K2 key2)
        {
            Key1 = key1;
            Key2 = key2;
        }

        /// <summary>
        /// Hashing reads only Key1 and Key2, the same values Equals compares, so equal keys land in
        /// the same dictionary bucket.
        /// </summary>
        public sealed override int GetHashCode()
        {
            return InternalUtils.CombineHash(Key1, Key2);
        }

        public sealed override bool Equals(object other)
        {
            // Rejects null and any object that is not a MapKey2 with the same type arguments; a
            // MapKey2<int, int> never equals a MapKey2<long, int>.
            if (other == null || !(other is MapKey2<K1,K2>))
                return false;
            MapKey2<K1, K2> castOther = (MapKey2<K1, K2>)other;

            // A null component matches only null; otherwise the component's own Equals decides, so
            // (null, 3) equals another (null, 3) but not ("x", 3).
            return (Key1 == null ? castOther.Key1 == null : Key1.Equals(castOther.Key1)) &&
                    (Key2 == null ? castOther.Key2 == null : Key2.Equals(castOther.Key2));
        }
    }

    public class MapKey3<K1, K2, K3>
    {
        public K1 Key1 { get; }
        public K2 Key2 { get; }
        public K3 Key3 { get; }

        public MapKey3(K1 key1, K2 key2, K3 key3)
        {
            Key1 = key1;
            Key2 = key2;
            Key3 = key3;
        }

        public sealed override int GetHashCode()
        {
            return InternalUtils.CombineHash(Key1, Key2, Key3);
        }

        public sealed override bool Equals(object other)
        {
            if (other == null || !(other is MapKey3<K1, K2, K3>))
                return false;
            MapKey3<K1, K2, K3> castOther = (MapKey3<K1, K2, K3>)other;

            return (Key1 == null ? castOther.Key1 == null : Key1.Equals(castOther.Key1)) &&
                    (Key2 == null ? castOther.Key2 == null : Key2.Equals(castOther.Key2)) && 
                    (Key3 == null ? castOther.Key3 == null : Key3.Equals(castOther.Key3));
        }
    }

    public class MapKey4<K1, K2, K3, K4>
    {
        public K1 Key1 { get; }
        public K2 Key2 { get; }
        public K3 Key3 { get; }
        public K4 Key4 { get; }

        public MapKey4(K1 key1, K2 key2, K3 key3, K4 key4)
        {
            Key1 = key1;
            Key2 = key2;
            Key3 = key3;
            Key4 = key4;
        }

        public sealed override int GetHashCode()
        {
            return InternalUtils.CombineHash(Key1, Key2, Key3, Key4);
        }

        public sealed override bool Equals(object other)
        {
            // The is test also accepts subclasses, so a ComparableMapKey4 equals a MapKey4 with
            // the same type arguments and components.
            if (other == null || !(other is MapKey4<K1, K2, K3, K4>))
                return false;
            MapKey4<K1, K2, K3, K4> castOther = (MapKey4<K1, K2, K3, K4>)other;

            // All four components must match; the && chain stops at the first mismatch, so Equals
            // is not called on the later components.
            return (Key1 == null ? castOther.Key1 == null : Key1.Equals(castOther.Key1)) &&
                    (Key2 == null ? castOther.Key2 == null : Key2.Equals(castOther.Key2)) &&
                    (Key3 == null ? castOther.Key3 == null : Key3.Equals(castOther.Key3)) &&
                    (Key4 == null ? castOther.Key4 == null : Key4.Equals(castOther.Key4));
        }
    }

    public class MapKey5<K1, K2, K3, K4, K5>
    {
        public K1 Key1 { get; }
        public K2 Key2 { get; }
        public K3 Key3 { get; }
        public K4 Key4 { get; }
        public K5 Key5 { get; }

        public MapKey5(K1 key1, K2 key2, K3 key3, K4 key4, K5 key5)
        {
            Key1 = key1;
            Key2 = key2;
            Key3 = key3;
            Key4 = key4;
            Key5 = key5;
        }

        public sealed override int GetHashCode()
        {
            return InternalUtils.CombineHash(Key1, Key2, Key3, Key4, Key5);
        }

        public sealed override bool Equals(object other)
        {
            if (other == null || !(other is MapKey5<K1, K2, K3, K4, K5>))
                return false;
            MapKey5<K1, K2, K3, K4, K5> castOther = (MapKey5<K1, K2, K3, K4, K5>)other;

            // Same null-aware, short-circuit comparison, carried over all five components.
            return (Key1 == null ? castOther.Key1 == null : Key1.Equals(castOther.Key1)) &&
                    (Key2 == null ? castOther.Key2 == null : Key2.Equals(castOther.Key2)) &&
                    (Key3 == null ? castOther.Key3 == null : Key3.Equals(castOther.Key3)) &&
                    (Key4 == null ? castOther.Key4 == null : Key4.Equals(castOther.Key4)) &&
                    (Key5 == null ? castOther.Key5 == null : Key5.Equals(castOther.Key5));
        }
    }

}
