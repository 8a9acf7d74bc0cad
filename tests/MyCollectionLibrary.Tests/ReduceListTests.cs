/*
 * Checks both ReduceList.Reduce overloads: groups follow the first-appearance order of keys,
 * values keep input order, counts line up with groups, and an empty input yields empty results
 * without invoking the reducer.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace MyCollectionLibrary.Tests
{
    public class ReduceListTests
    {
        /// <summary>
        /// Key "a" appears twice (values 1 and 3) with "b" between them, so grouping must merge
        /// entries that are not adjacent.
        /// </summary>
        private static List<KeyValuePair<string, int>> Pairs()
        {
            return new List<KeyValuePair<string, int>>
            {
                new KeyValuePair<string, int>("a", 1),
                new KeyValuePair<string, int>("b", 2),
                new KeyValuePair<string, int>("a", 3)
            };
        }

        [Fact]
        public void ReduceAppliesReduceToEachGroupAndGivesCounts()
        {
            List<int> counts;
            // Summing gives a: 1+3=4 and b: 2, with counts 2 and 1 in the same order.
            List<KeyValuePair<string, int>> result = ReduceList.Reduce<string, int, int>(Pairs(), values => values.Sum(), out counts);
            Assert.Equal(new List<KeyValuePair<string, int>> { new KeyValuePair<string, int>("a", 4), new KeyValuePair<string, int>("b", 2) }, result);
            Assert.Equal(new List<int> { 2, 1 }, counts);
        }

        [Fact]
        public void ReduceGivesEachKeyWithAllItsValues()
        {
            List<KeyValuePair<string, List<int>>> result = ReduceList.Reduce(Pairs());
            Assert.Equal(new List<string> { "a", "b" }, result.Select(pair => pair.Key));
            Assert.Equal(new List<int> { 1, 3 }, result[0].Value);
            Assert.Equal(new List<int> { 2 }, result[1].Value);
        }

        [Fact]
        public void ReduceOfEmptyListGivesEmptyResultsWithoutCallingReduce()
        {
            // Set by the reducer so the test can tell whether it ran at all.
            bool called = false;
            List<int> counts;
            List<KeyValuePair<string, int>> result = ReduceList.Reduce<string, int, int>(new List<KeyValuePair<string, int>>(), values => { called = true; return 0; }, out counts);
            Assert.Empty(result);
            Assert.Empty(counts);
            Assert.False(called);
        }
    }
}
