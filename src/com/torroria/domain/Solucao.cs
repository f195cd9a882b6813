/*
 * Holds a solver result and derives reports from it. Variables give the amount chosen for each raw
 * material. The nutrient analysis weights each material's nutrient levels by those amounts and
 * fills NaN gaps by evaluating NCalc expressions. It then lays the problem's nutrient restrictions
 * over the result. The group and ratio reports reuse the same data, and the VB6 methods wrap them
 * as arrays for COM callers; Problema must be set before any report is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using NCalc;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Solucao : Abstract.Base
    {
        public Status Status { get; set; }

        public double Quantidade { get; set; }

        public double CustoTotal { get; set; }

        /// <summary>
        /// Plain double division, so a zero Quantidade yields infinity or NaN rather than an
        /// exception.
        /// </summary>
        public double CustoUnitario { get { return CustoTotal / Quantidade; } }

        public Problema Problema { get; set; }

        [ComVisible(false)] public List<LpSensitivity> Sensibilidades { get; set; }
        [ComVisible(false)] public List<LpVariable> Variables { get; set; }
        [ComVisible(false)] public IEnumerable<MateriaPrimaInfo> MateriasPrimas { get; set; }

        [ComVisible(false)][JsonIgnore] public IEnumerable<NutrienteInfo> AnaliseNutricional => GetAnaliseNutricional();

        /// <summary>
        /// For each group restriction, sums the values of variables whose raw material id matches
        /// any member of the group.
        /// </summary>
        public RestricaoInfo[] RestricoesGrupoInfo =>
            Problema.RestricoesGrupo.Select(r => new RestricaoInfo
            {
                Id = r.GrupoAfinidade.Id,
                Name = r.GrupoAfinidade.Name,
                Value = Variables.FindAll(v => r.GrupoAfinidade.MateriasPrimas.Any(mp => v.MateriaPrima.Id == mp.Id)).Sum(v => v.Value),
                Min = r.Min,
                Max = r.Max,
            }).ToArray();

        /// <summary>
        /// Gives the ratio of the two nutrients' levels. A missing nutrient counts as 0 and a zero
        /// denominator gives 0, so 12 over 4 gives 3 and 12 over 0 gives 0. Each lookup recomputes
        /// the full analysis.
        /// </summary>
        public RestricaoInfo[] RestricoesRelacaoNutsInfo =>
            Problema.RestricoesRelacoesNutrientes.Select(
                r =>
                {
                    var nut1Info = GetAnaliseNutricional(r.Nutriente1);
                    var nut2Info = GetAnaliseNutricional(r.Nutriente2);

                    var nut1Teor = nut1Info?.Teor ?? 0;
                    var nut2Teor = nut2Info?.Teor ?? 0;

                    double value = nut2Teor != 0 ? nut1Teor / nut2Teor : 0;

                    return new RestricaoInfo
                    {
                        Id = r.Id,
                        Name = r.Nutriente1.NameShort + " / " + r.Nutriente2.NameShort,
                        Value = value,
                        Min = r.Min,
                        Max = r.Max,
                    };
                }
            ).ToArray();
          
        /// <summary>
        /// Problema and MateriasPrimas stay null until the caller sets them.
        /// </summary>
        public Solucao()
        {
            Status = new Status(StatusValue.UNDEFINED);
            Sensibilidades = new List<LpSensitivity>();
            Variables = new List<LpVariable>();
        }

         [ComVisible(false)]
        public IEnumerable<NutrienteInfo> GetAnaliseNutricional()
        {
            // ToDictionary throws if two variables share a raw material.
            var values = Variables.ToDictionary(v => v.MateriaPrima, v => v.Value);
            
            // With a zero batch, the weighted sums are left undivided.
            var quantidade = Problema.Lote == 0 ? 1 : Quantidade;

            var list = GetAnaliseNutricional(values, quantidade, Problema.Especie.Id)
                .Where(ni => ni.Nutriente.Especies.ContainsKey(Problema.Especie.Id));
            
            return list.Select(ni =>
            {
                var restricao = Problema.Restricoes.Find(r => r.Nutriente == ni.Nutriente);
                
                // With a zero batch, percentages become grams by multiplying by 10, so 2.5 %
                // becomes 25 g.
                if (Problema.Lote == 0 && ni.Unidade == "%")
                {
                    ni.Teor *= 10;
                    ni.Unidade = "g";
                }

                if (restricao != null)
                {
                    ni.Min = Math.Round(restricao.Min, 10);
                    ni.Max = Math.Round(restricao.Max, 10);

                    // Max is checked second, so when both bounds equal the level, Max wins. A
                    // bound matches the level within ApproximatelyEquals rounding.
                    if (restricao.Min.ApproximatelyEquals(ni.Teor)) ni.Sensitivity = LpSensitivityType.Min;
                    if (restricao.Max.ApproximatelyEquals(ni.Teor)) ni.Sensitivity = LpSensitivityType.Max;
                }

                return ni;
            });
        }
        
        /// <summary>
        /// Builds one NutrienteInfo per nutrient found in any raw material, plus each stored
        /// nutrient with an expression for the species. Each level is the amount-weighted sum
        /// divided by quantidade. For example, levels 10 and 20 with amounts 30 and 70 over 100
        /// give 17.
        /// </summary>
        public static IEnumerable<NutrienteInfo> GetAnaliseNutricional(Dictionary<MateriaPrima, double> values, double quantidade, string especieId)
        {
            var mps = values.Keys;

            var nuts = mps.SelectMany(mp => mp.Nutrientes.Keys).Union(
                    Storage.GetAll<Nutriente>().Where(n => !string.IsNullOrEmpty(n.Expression) && n.Especies.ContainsKey(especieId))
                )
                .Distinct()
                .Select(n =>
                {
                    double value = mps.Sum(mp => mp.getNutrienteTeor(n) * values[mp]) / quantidade;
                    return new NutrienteInfo
                    {
                        Nutriente = n,
                        Teor = Math.Round(value, 10),
                        Unidade = n.Unidade,
                        TeorSource = NutrienteInfoTeorSource.SUM_MP
                    };
                }).ToList();

            // Runs only when some level is NaN. Known levels become N<id> parameters, and each NaN
            // nutrient with an expression is evaluated from them.
            if (nuts.Any(ni => double.IsNaN(ni.Teor)))
            {
                var nutData = new Dictionary<string, object>();
                foreach (var nut in nuts.Where(ni => !double.IsNaN(ni.Teor)))
                {
                    var key = $"N{nut.Nutriente.Id}";
                    nutData[key] = nut.Teor;
                }

                // Evaluated results are not added to nutData, so an expression naming another NaN
                // nutrient reads it as 0.
                foreach (var nut in nuts.Where(ni => double.IsNaN(ni.Teor) && !string.IsNullOrEmpty(ni.Nutriente.Expression)))
                {
                    var expr = new Expression(nut.Nutriente.Expression, new ExpressionContext(nutData, null, null, null, null));
                    // Unresolved names starting with N read as 0, and any other unknown name gives
                    // NaN.
                    expr.EvaluateParameter += (name, args) =>
                    {
                        if (expr.Parameters.ContainsKey(name))
                        {
                            return;
                        }
                        if (name[0] == 'N')
                        {
                            args.Result = 0;
                        }
                        else
                        {
                            args.Result = double.NaN;
                        }
                    };
                    nut.Teor = Convert.ToDouble(expr.Evaluate());
                    nut.TeorSource = NutrienteInfoTeorSource.EVAL_SOLUCAO;
                }
            }

            // Zero-padding the numeric id makes text order match number order, so 7 becomes 00007
            // and sorts before 12 as 00012. int.Parse throws on a non-numeric id. Zero levels are
            // dropped, while NaN levels stay.
            return nuts
                .OrderBy(ni => $"{int.Parse(ni.Nutriente.Id):00000}")
                .Where(info => info.Teor != 0);
        }

        public NutrienteInfo GetAnaliseNutricional(Nutriente nut)
        {
            return GetAnaliseNutricional(nut.Id);
        }

        /// <summary>
        /// Returns the first match from a freshly computed analysis, or null.
        /// </summary>
        public NutrienteInfo GetAnaliseNutricional(string nutId)
        {
            return GetAnaliseNutricional().FirstOrDefault(n => n.Nutriente.Id == nutId);
        }
        
        [ComVisible(false)]
        public IEnumerable<LpSensitivity> GetSensibilidades(Type type)
        {
            // Matches the exact type, so subclasses of the type are excluded, as are entries
            // without a restriction.
            return Sensibilidades.FindAll(sen => sen.Info.Restricao != null && sen.Info.Restricao.GetType() == type);
        }

        public Formula GenerateFormula()
        {
            return new Formula { MateriasPrimas = MateriasPrimas.ToList() };
        }

        // COM Interop Wrappers
        public LpVariable[] GetVariablesIncluded() { return Variables.Where(v => v.Value != 0).ToArray(); }
        /// <summary>
        /// Together with the method above, splits the variables on whether the value is exactly
        /// zero.
        /// </summary>
        public LpVariable[] GetVariablesExcluded() { return Variables.Where(v => v.Value == 0).ToArray(); }
        
        public LpSensitivity[] GetSensibilidadesVB6(string type)
        {
            var asm = typeof(Solucao).Assembly;
            var fulltype = "com.torroria.domain." + type; 
            // The name is prefixed with this namespace and resolved in the domain's assembly. An
            // unknown name gives a null type, which matches nothing, so the array is empty.
            return GetSensibilidades(asm.GetType(fulltype)).ToArray();
        }
        /// <summary>
        /// Returns only sensitivities with a nonzero dual value.
        /// </summary>
        public LpSensitivity[] GetSensibilidadesVB6() { return Sensibilidades.Where(s => s.DualValue != 0).ToArray(); }
        public void AddRestricaoInfo(LpSensitivity info) { Sensibilidades.Add(info); }

        /// <summary>
        /// The same analysis, ordered by numeric id and returned as an array for COM.
        /// </summary>
        public NutrienteInfo[] GetAnaliseNutricionalVB6() { return GetAnaliseNutricional().OrderBy(info => int.Parse(info.Nutriente.Id)).ToArray(); }
    }
    
    internal static class Utils 
    {   
        /// <summary>
        /// Rounds both values to five decimals. 0.123456 and 0.123459 both give 0.12346 and match.
        /// 0.123454 and 0.123456 give 0.12345 and 0.12346 and do not match.
        /// </summary>
        public static bool ApproximatelyEquals(this double value1, double value2)
        {
            return (Math.Round(value1, 5) == Math.Round(value2, 5));
        }
    }
}
