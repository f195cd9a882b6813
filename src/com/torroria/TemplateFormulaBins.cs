/*
 * Prints a formula with its ingredient lines grouped into bins, each bin carrying running quantity
 * totals, either as one section or, when Split is set, as one section per bin. It reuses
 * TemplateFormula's data and GetMPs, removes the flat ingredient list, and adds the bins in its
 * place.
 */
using com.torroria.domain.Abstract;
using com.torroria.UIHelper;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class TemplateFormulaBins : TemplateFormula
    {
        /// <summary>
        /// A bin's Id and Name are both the group key; Base is the shared domain base that supplies
        /// them.
        /// </summary>
        private class Bin : Base
        {
            public double Quantidade;
            public List<TemplateFormulaItem> Items = new List<TemplateFormulaItem>();

            public Bin(string id, List<TemplateFormulaItem> items)
            {
                Id = id;
                Name = id;
                foreach (var item in items)
                {
                    Quantidade += item.Quantidade;
                    // Running total in line order, e.g. lines of 300 and 200 get 300 and 500, and
                    // Quantidade ends at 500. This changes the item objects passed in.
                    item.QuantidadeAcumulada = Quantidade;
                    Items.Add(item);
                }
            }
        }

        public bool Split { get; set; }

        private List<Bin> GetBins()
        {
            List<TemplateFormulaItem> items = GetMPs();

            // Sorting by quantity alone means no grouping: every line goes into one bin with an
            // empty id.
            if (Sort == TemplateFormulaSort.MP_QUANT)
            {
                return new List<Bin>
                {
                    new Bin("", items)
                };
            }
            else
            {
                // Groups by the first character of the bin, so "A1" and "A2" share bin "A", and an
                // empty bin falls under ' '. Lines keep their GetMPs order within each group.
                var result = from item in items
                             group item by (item.Bin.Length > 0 ? item.Bin[0] : ' ')
                             into grp
                             select grp;

                return result.Select(elem => new Bin(elem.Key.ToString(), elem.ToList())).OrderBy(elem => elem.Id).ToList();
            }
        }

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            // base.GetData already runs GetMPs once, and GetBins runs it again, building fresh
            // items.
            Dictionary<string, object> ret = base.GetData();

            ret.Remove("MateriasPrimas");
            ret.Add("Bins", GetBins());

            return ret;
        }

        [ComVisible(false)]
        public override List<TemplateSection> GetSections()
        {
            List<TemplateSection> items = new List<TemplateSection>();

            if (Split)
            {
                // This calls TemplateFormula's GetData, not the override, so the dictionary has no
                // "Bins" entry yet.
                Dictionary<string, object> data = base.GetData();
                data.Remove("MateriasPrimas");

                foreach (var bin in GetBins())
                {
                    // A fresh dictionary per bin keeps each section's "Bins" separate; the values
                    // themselves are shared between sections.
                    Dictionary<string, object> patched = data.ToDictionary(entry => entry.Key, entry => entry.Value);
                    patched["Bins"] = new object[] { bin };
                    patched["Split"] = Split;
                    items.Add(new TemplateSection
                    {
                        template = GetType().Name,
                        data = patched
                    });
                }
            }
            else
            {
                // Not split: one section whose data comes from the override above, with every bin
                // included.
                items.Add(new TemplateSection
                {
                    template = GetType().Name,
                    data = GetData()
                });
            }

            return items;
        }
    }
}
