/*
 * Sums values per type and description pair for COM callers, then returns the totals from largest
 * to smallest.
 */
namespace TorroRia.InteropForms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CollectionSort2
    {
        private Dictionary<string, CollectionItem> items = new Dictionary<string, CollectionItem>();

        public void AddItem(string id, string type, string desc, double value)
        {
            // The underscore join means ("a_b", "c") and ("a", "b_c") both become "a_b_c" and
            // share one total.
            var key = type + "_" + desc;
            if (!this.items.ContainsKey(key))
            {
                // The first call for a key fixes its Id. Later calls with another id only add to
                // Value.
                this.items[key] = new CollectionItem()
                {
                    Id = id,
                    Type = type,
                    Desc = desc,
                    Value = 0
                };
            }
            this.items[key].Value += value;
        }

        public CollectionItem[] SortByValues()
        {
            // Reverse after a stable OrderBy gives descending totals, with ties in the reverse of
            // their enumeration order.
            return this.items.Values.OrderBy(x => x.Value).Reverse().ToArray();
        }

        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.AutoDual)]
        public class CollectionItem
        {
            public string Id { get; set; }
            public string Type { get; set; }
            public string Desc { get; set; }
            public double Value { get; set; }
        }
    }
}
