/*
 * Collects groups of strings, each tagged with an integer priority, for COM callers, and hands
 * them back as StringArray objects, either in the order they were added or ordered by priority.
 */
namespace TorroRia.InteropForms
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class CollectionPriority
    {
        private List<Tuple<int, string[]>> items = new List<Tuple<int, string[]>>();

        public void Add(int priority, string valueA, string valueB, string valueC = null, string valueD = null, string valueE = null, string valueF = null, string valueG = null, string valueH = null, string valueI = null, string valueJ = null, string valueK = null, string valueL = null, string valueM = null)
        {
            // Nulls are dropped wherever they appear, so Add(1, "a", null, "c") stores the two
            // values ["a", "c"].
            var vs = new string[] { valueA, valueB, valueC, valueD, valueE, valueF, valueG, valueH, valueI, valueJ, valueK, valueL, valueM }.Where(x => x != null).ToArray();
            this.items.Add(Tuple.Create(priority, vs));
        }

        public void AddItem(int priority, StringArray item)
        {
            this.items.Add(Tuple.Create(priority, item.Value));
        }

        public StringArray[] Sort()
        {
            // OrderBy is stable, so the lowest priority comes first and equal priorities keep the
            // order they were added in. For example, priorities added as 2, 1, 2 come back as 1,
            // then the first 2, then the second 2.
            return this.items.OrderBy(x => x.Item1).Select(x => new StringArray { Value = x.Item2 }).ToArray();
        }

        public StringArray[] Items()
        {
            return this.items.Select(x => new StringArray { Value = x.Item2 }).ToArray();
        }
    }
}
