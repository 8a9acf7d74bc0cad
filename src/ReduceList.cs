/*
 * Groups key-value pairs by key in first-seen order, comparing keys with Equals through a pairwise
 * scan. One overload passes each group's values to a caller's reduce delegate and reports group
 * sizes; the other returns the grouped value lists directly.
 */
using System;
using System.Collections.Generic;

namespace MyCollectionLibrary
{
    public class ReduceList
    {
        /// <summary>
        /// Receives all values sharing one key, in input order, always with at least one element.
        /// </summary>
        public delegate R SimpleReduce<K,V,R>(List<V> values);

        /// <summary>
        /// Result and counts are parallel: counts[n] is how many input pairs fed result[n].
        /// Example: keys A,B,A give result A,B and counts 2,1.
        /// </summary>
        public static List<KeyValuePair<K, R>> Reduce<K, V, R>(List<KeyValuePair<K, V>> list, SimpleReduce<K, V, R> reduce, out List<int> counts)
        {
            // Marks pairs already placed in a group, so later outer passes skip them and each pair
            // lands in exactly one group.
            bool[] found = new bool[list.Count];
            List<KeyValuePair<K, R>> result = new List<KeyValuePair<K, R>>();
            counts = new List<int>();
            for (int i = 0; i < list.Count; i++)
            {
                if (found[i])
                    continue;
                KeyValuePair<K, V> kvp = list[i];
                K key = kvp.Key;
                V value = kvp.Value;
                found[i] = true;
                //get list of same keys
                List<V> sameKey = new List<V>();
                sameKey.Add(value);
                R r;
                // Only later indices need checking, since any earlier match would already have
                // claimed index i.
                for (int j = i + 1; j < list.Count; j++)
                {
                    if (found[j])
                        continue;
                    KeyValuePair<K, V> pair = list[j];
                    K key2 = pair.Key;
                    if (key.Equals(key2))
                    {
                        sameKey.Add(pair.Value);
                        found[j] = true;
                    }
                }
                // The delegate runs once per distinct key, after that key's group is complete.
                r = reduce(sameKey);
                counts.Add(sameKey.Count);
                result.Add(new KeyValuePair<K, R>(key, r));
            }
            return result;
        }

        public static List<KeyValuePair<K, List<V>>> Reduce<K, V>(List<KeyValuePair<K, V>> list)
        {
            bool[] found = new bool[list.Count];
            List<KeyValuePair<K, List<V>>> result = new List<KeyValuePair<K, List<V>>>();
            for (int i = 0; i < list.Count; i++)
            {
                if (found[i])
                    continue;
                KeyValuePair<K, V> kvp = list[i];
                K key = kvp.Key;
                V value = kvp.Value;
                found[i] = true;
                //get list of same keys
                List<V> sameKey = new List<V>();
                sameKey.Add(value);
                for (int j = i + 1; j < list.Count; j++)
                {
                    if (found[j])
                        continue;
                    KeyValuePair<K, V> pair = list[j];
                    K key2 = pair.Key;
                    if (key.Equals(key2))
                    {
                        sameKey.Add(pair.Value);
                        found[j] = true;
                    }
                }
                // Each group keeps its values in input order; an empty input yields an empty
                // result.
                result.Add(new KeyValuePair<K, List<V>>(key, sameKey));
            }
            return result;
        }
    }
}
