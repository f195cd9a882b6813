/*
 * Prepares a formula for printing. GetData turns the Formula object into a dictionary, optionally
 * adds the nutritional analysis filtered by the formula's species, and drops cost and sale-price
 * entries unless CustoProducao is set. Its raw-material list is replaced by GetMPs, which copies
 * each ingredient into a TemplateFormulaItem, splits it across two bins or redirects it to another
 * bin according to rules written in the material's Fabrico text, and then sorts the lines by the
 * chosen Sort. TemplateFormulaBins builds on GetMPs to group lines into bins.
 */
using com.torroria.UIHelper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class TemplateFormula : TemplatePrinterSingleSection
    {
        /// <summary>
        /// Sort order for the printed ingredient lines. It is applied in GetMPs and, in
        /// TemplateFormulaBins, also picks between one bin and grouping by bin.
        /// </summary>
        public enum TemplateFormulaSort
        {
            MP_QUANT,
            MP_BIN_ID,
            MP_BIN_QUANT
        }

        /// <summary>
        /// One printed ingredient line; the split rule can turn one formula entry into two of
        /// these.
        /// </summary>
        public class TemplateFormulaItem
        {
            public domain.MateriaPrima MateriaPrima;
            public double Percentagem;
            public double Quantidade;
            public double Preco;
            public double Custo;
            public string Bin;
            /// <summary>
            /// Running total inside a bin; only TemplateFormulaBins sets it.
            /// </summary>
            public double QuantidadeAcumulada { get; set; }

            public TemplateFormulaItem(domain.MateriaPrimaInfo info)
            {
                MateriaPrima = info.MateriaPrima;
                Percentagem = info.Percentagem;
                Quantidade = info.Quantidade;
                Custo = info.Custo;
                Preco = info.Preco;
                // Starts as the material's own bin; GetMPs may overwrite it.
                Bin = info.MateriaPrima.Bin;
            }
        }

        public domain.Formula Formula;
        public bool AnaliseNutricional;
        public TemplateFormulaSort Sort;
        public bool CustoProducao;

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            Dictionary<string, object> ret = Utils.ObjectToDictionary(Formula);
            if (AnaliseNutricional)
            {
                // Keeps only the nutrients whose Especies entry for the formula's species is "S".
                IEnumerable<domain.NutrienteInfo> show_nuts = Formula.GetAnaliseNutricional().Where(item => item.Nutriente.Especies[Formula.Especie.Id] == "S");
                ret.Add("AnaliseNutricional", show_nuts);
            }

            if (!CustoProducao)
            {
                ret.Remove("PrecosVenda");
                ret.Remove("Custos");
            }

            // Overwrites the entry produced by ObjectToDictionary with the processed, sorted
            // lines.
            ret["MateriasPrimas"] = GetMPs();
            // The page shows each line's bin when the lines are sorted by bin.
            ret["Sort"] = Sort;

            return ret;
        }

        [ComVisible(false)]
        public List<TemplateFormulaItem> GetMPs()
        {
            List<TemplateFormulaItem> items = new List<TemplateFormulaItem>();

            // Split rule, e.g. "/60/A1/40/B2/": 60% of the line goes to bin A1 and 40% to bin B2.
            // Only whole-number percentages match.
            string dynBinRegexSplit = @"^/(\d+)/(\w+)/(\d+)/(\w+)/$";
            // Limit rule, e.g. "<12.5<X<": a line whose quantity is under 12.5 goes to bin X
            // instead of its own.
            string dynBinRegexLimit = @"^<(\d+(\.\d+)?)<(\w+)<$";
            foreach (var mpinfo in Formula.MateriasPrimas)
            {
                var mp = new TemplateFormulaItem(mpinfo);

                // A null Fabrico becomes empty, so it matches neither rule and the line is kept as
                // is. The split rule is tested before the limit rule.
                string fabrico = mpinfo.MateriaPrima.Fabrico ?? "";
                var dynMatchSplit = Regex.Match(fabrico.Trim(), dynBinRegexSplit);
                var dynMatchLimit = Regex.Match(fabrico.Trim(), dynBinRegexLimit);

                if (dynMatchSplit.Success)
                {
                    // For "/60/A1/40/B2/" this gives 0.6 and 0.4; a line of 500 becomes lines of
                    // 300 and 200. Each part is scaled by its own percentage, independently of the
                    // other.
                    double perc1 = double.Parse(dynMatchSplit.Groups[1].Value, CultureInfo.InvariantCulture) / 100.0D;
                    string mp1_bin = dynMatchSplit.Groups[2].Value;

                    double perc2 = double.Parse(dynMatchSplit.Groups[3].Value, CultureInfo.InvariantCulture) / 100.0D;
                    string mp2_bin = dynMatchSplit.Groups[4].Value;

                    // Parte 1
                    TemplateFormulaItem mp1 = new TemplateFormulaItem(mpinfo);
                    // Preco is left unscaled, since it is a unit price; percentage, quantity and
                    // cost are each scaled by perc1.
                    mp1.Percentagem *= perc1;
                    mp1.Quantidade *= perc1;
                    mp1.Custo *= perc1;
                    mp1.Bin = mp1_bin;
                    items.Add(mp1);

                    // Parte 2
                    TemplateFormulaItem mp2 = new TemplateFormulaItem(mpinfo);
                    mp2.Percentagem *= perc2;
                    mp2.Quantidade *= perc2;
                    mp2.Custo *= perc2;
                    mp2.Bin = mp2_bin;
                    items.Add(mp2);
                }
                else if (dynMatchLimit.Success)
                {
                    // The limit is compared with Quantidade in absolute terms, not as a
                    // percentage.
                    double quant_min = double.Parse(dynMatchLimit.Groups[1].Value, CultureInfo.InvariantCulture);
                    string mp_min_bin = dynMatchLimit.Groups[3].Value;

                    // Se a quantidade for menor que o mínimo desta matéria
                    // usa o 'bin' mp_min_bin em vez do bin original
                    if (mp.Quantidade < quant_min)
                    {
                        mp.Bin = mp_min_bin;
                    }

                    items.Add(mp);
                }
                else
                {
                    // Item original
                    items.Add(mp);
                }
            }

            // Any other Sort value leaves the lines in formula order, with split parts next to
            // each other.
            switch (Sort)
            {
                case TemplateFormulaSort.MP_QUANT:
                    {
                        items = items.OrderByDescending(mp => mp.Quantidade).ToList();
                        break;
                    }
                case TemplateFormulaSort.MP_BIN_ID:
                    {
                        // Sorts by bin string, then by material code using NaturalStringComparer
                        // in ascending order.
                        items = items.OrderBy(mp => mp.Bin).ThenBy(mp => mp.MateriaPrima.Codigo, new NaturalStringComparer(ListSortDirection.Ascending)).ToList();
                        break;
                    }
                case TemplateFormulaSort.MP_BIN_QUANT:
                    {
                        // Within a bin, the largest quantity comes first.
                        items = items.OrderBy(mp => mp.Bin).ThenByDescending(mp => mp.Quantidade).ToList();
                        break;
                    }
            }

            return items;
        }
    }
}
