/*
 * Pairs each command-line argument with its index and passes the pairs to both ReduceList.Reduce
 * overloads, printing each word's count and last position, then all its positions.
 */
using System;
using System.Collections.Generic;
using MyCollectionLibrary;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            // Each word is paired with its position among the arguments.
            List<KeyValuePair<string, int>> pairs = new List<KeyValuePair<string, int>>();
            for (int i = 0; i < args.Length; i++)
            {
                pairs.Add(new KeyValuePair<string, int>(args[i], i));
            }
            List<int> counts;
            // The lambda takes each group's final position, so it expects no empty group; the
            // print loop reads counts[n] beside lasts[n], so both lists must share one order.
            List<KeyValuePair<string, int>> lasts = ReduceList.Reduce<string, int, int>(pairs, positions => positions[positions.Count - 1], out counts);
            for (int n = 0; n < lasts.Count; n++)
            {
                Console.WriteLine(lasts[n].Key + ": " + counts[n] + " times, last at " + lasts[n].Value);
            }
            foreach (KeyValuePair<string, List<int>> word in ReduceList.Reduce(pairs))
            {
                Console.WriteLine(word.Key + " at " + string.Join(", ", word.Value));
            }
        }
    }
}
