/*
 * Prepares a Solucao for printing. Clean filters and reorders the solution's variables, turns the
 * solution into a dictionary, and keeps or drops sensitivities and the species-filtered
 * nutritional analysis according to the flags.
 */
using com.torroria.UIHelper;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class TemplateSolucao : TemplatePrinterSingleSection
    {
        public domain.Solucao Solucao;
        public bool Sensibilidade = true;
        public bool AnaliseNutricional = true;
        public bool MPsRejeitadas = true;

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            return Clean(Solucao, Sensibilidade, MPsRejeitadas, AnaliseNutricional);
        }

        /// <summary>
        /// Static, so it can be used without a template instance. It replaces solucao.Variables on
        /// the object passed in, so the caller's solution keeps the filtered order afterwards.
        /// </summary>
        public static Dictionary<string, object> Clean(domain.Solucao solucao, bool addSensibilidades, bool addRejeitadas, bool addAnaliseNutricional)
        {
            if (!addRejeitadas)
            {
                // Without rejected materials, only variables with a nonzero value remain.
                solucao.Variables = solucao.Variables.Where(v => v.Value != 0).ToList();
            }
            // Nonzero values come first (true sorts above false in descending order). Family ids
            // are padded to five digits, e.g. "7" becomes "00007" and sorts before "00012". A
            // non-numeric family id makes int.Parse throw.
            solucao.Variables = solucao.Variables.OrderByDescending(v => v.Value != 0)
                                                 .ThenBy(v => string.Format("{0:00000}", int.Parse(v.MateriaPrima.Family.Id)))
                                                 .ThenBy(v => v.MateriaPrima.Id, new NaturalStringComparer(ListSortDirection.Ascending))
                                                 .ToList();

            Dictionary<string, object> dict = Utils.ObjectToDictionary(solucao);
            if (!addSensibilidades)
            {
                dict.Remove("Sensibilidades");
            }

            if (addAnaliseNutricional)
            {
                // Keeps only the nutrients whose Especies entry for the problem's species is "S".
                dict["AnaliseNutricional"] = solucao.AnaliseNutricional.Where(item => item.Nutriente.Especies[solucao.Problema.Especie.Id] == "S");
            }
            else
            {
                dict.Remove("AnaliseNutricional");
            }

            return dict;
        }
    }
}
