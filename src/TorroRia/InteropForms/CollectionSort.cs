/*
 * Pairs double keys with string values for COM callers and returns one side ordered by the other.
 */
namespace TorroRia.InteropForms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CollectionSort
    {
        private List<Tuple<double, string>> items = new List<Tuple<double, string>>();

        public void AddItem(double key, string value)
        {
            this.items.Add(Tuple.Create(key, value));
        }

        public double[] SortByValues()
        {
            // Orders by the string value with the default comparer and returns only the keys.
            return this.items.OrderBy(x => x.Item2).Select(x => x.Item1).ToArray();
        }

        public int[] SortByKeysGetValuesInt()
        {
            // Reverse after a stable OrderBy gives descending keys. int.Parse throws on any value
            // that is not an integer.
            return this.items.OrderBy(x => x.Item1).Reverse().Select(x => int.Parse(x.Item2)).ToArray();
        }
    }
}
