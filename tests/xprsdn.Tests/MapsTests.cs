/*
 * Tests the two-key maps. HashMap2 stores values under a pair of keys, with add, indexer, lookup
 * and removal. TreeMap2 does the same while keeping its entries sorted by the first key and then
 * the second.
 */
using System.Linq;
using Optimizer.Maps;
using Xunit;

namespace xprsdn.Tests
{
    public class MapsTests
    {
        [Fact]
        public void HashMap2PutGetOverwriteRemove()
        {
            var map = new HashMap2<string, int, double>();
            map.Add("a", 1, 1.5);
            map["b", 2] = 2.5;
            Assert.Equal(1.5, map["a", 1]);
            Assert.True(map.ContainsKey("b", 2));
            Assert.False(map.ContainsKey("a", 2));
            // Assigning to an existing key pair replaces the value, so Count stays 2.
            map["a", 1] = 3.5;
            Assert.Equal(3.5, map["a", 1]);
            Assert.Equal(2, map.Count);
            Assert.True(map.Remove(new MapKey2<string, int>("a", 1)));
            Assert.False(map.TryGetValue("a", 1, out _));
        }

        [Fact]
        public void TreeMap2IteratesInKeyOrder()
        {
            var map = new TreeMap2<int, string, int>();
            map.Add(2, "a", 1);
            map.Add(1, "b", 2);
            map.Add(1, "a", 3);
            map[new ComparableMapKey2<int, string>(2, "a")] = 4;
            Assert.Equal(4, map[2, "a"]);
            Assert.True(map.TryGetValue(1, "b", out int v) && v == 2);
            // Keys come out ordered by Key1 and then Key2, whatever the insertion order.
            Assert.Equal(new[] { "1a", "1b", "2a" }, map.Keys.Select(k => k.Key1 + k.Key2).ToArray());
            Assert.True(map.Remove(new ComparableMapKey2<int, string>(1, "a")));
            Assert.False(map.ContainsKey(1, "a"));
            // After (1, "a") is removed, the values follow the remaining keys (1, "b") and (2,
            // "a").
            Assert.Equal(new[] { 2, 4 }, map.Values.ToArray());
        }
    }
}
