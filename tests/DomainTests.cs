/*
 * Checks the domain model against the shared World fixture: rounding a formula generated from a
 * solve, loading and saving a JSON data folder through Storage, price list files, and computed
 * nutrient expressions. Storage is reached through static calls, so every test sees what
 * World.Build and earlier steps put there. Several steps depend on order, for example Load before
 * Save and Clear before the reload.
 */
using System;
using System.IO;
using System.Linq;
using com.torroria.domain;
using com.torroria.optimization;
using Xunit;

namespace TorroRia.Tests
{
    public class DomainTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so World.Build runs before each one.
        /// </summary>
        public DomainTests() { World.Build(); }

        static string TempDir()
        {
            // The "N" format gives 32 hex digits without hyphens, so each call gets its own
            // folder.
            var dir = Path.Combine(Path.GetTempPath(), "torroria-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void FormulaFromSolutionRoundsToTheScaleAndKeepsTheTotal()
        {
            var problema = World.Grower();
            var sol = new Solver().Solve(problema, World.Prices, false);
            var formula = sol.GenerateFormula();
            formula.Especie = problema.Especie;
            formula.Tipo = ProblemaType.RACAO;
            var custo = formula.CustoTotal;

            // M3 is the preferred code, so it takes up the rounding difference. The total stays
            // 1000 kg and every other material lands on a multiple of 0.5 kg.
            formula.Round(new[] { "M3" });

            Assert.Equal(1000, formula.Quantidade, 9);
            foreach (var mp in formula.MateriasPrimas.Where(m => m.MateriaPrima.Codigo != "M3"))
                Assert.Equal(0, Math.IEEERemainder(mp.Quantidade, 0.5), 9);
            Assert.Equal(100, formula.MateriasPrimas.Sum(m => m.Percentagem), 9);
            // Precision 0 compares the costs rounded to whole units, so rounding may move the cost
            // only slightly.
            Assert.Equal(custo, formula.CustoTotal, 0);
            // CustoTon is the cost per 1000 kg. With a 1000 kg formula it equals CustoTotal.
            Assert.Equal(formula.CustoTotal / 1000 * 1000, formula.CustoTon, 9);

            var analise = formula.GetAnaliseNutricionalVB6();
            Assert.Equal(new[] { "1", "2", "3", "4", "5" }, analise.Select(n => n.Nutriente.Id));
            // 16 is the protein content the Grower solve reaches.
            Assert.Equal(16, analise[0].Teor, 1);

            // Without a preferred code the smallest quantity takes the difference.
            var f2 = sol.GenerateFormula();
            f2.Round(new string[0]);
            Assert.Equal(1000, f2.Quantidade, 9);
        }

        [Fact]
        public void StorageLoadsSavesAndSearchesADataFolder()
        {
            var dir = TempDir();
            // Each file holds a JSON array of records keyed by Id.
            File.WriteAllText(Path.Combine(dir, "especies.json"), "[{\"Id\":\"7\",\"Name\":\"Broilers\"}]");
            File.WriteAllText(Path.Combine(dir, "balancas.json"), "[{\"Id\":\"B\",\"Name\":\"Small\",\"Precisao\":0.01}]");
            File.WriteAllText(Path.Combine(dir, "moedas.json"), "[{\"Id\":\"USD\",\"Name\":\"Dollar\",\"Codigo\":\"$\",\"Cambio\":1.1}]");
            File.WriteAllText(Path.Combine(dir, "operacoes.json"), "[{\"Id\":\"1\",\"Name\":\"Mixing\"}]");
            var storage = new Storage();

            storage.Load(dir);

            Assert.Equal(0.01, Storage.Get<Balanca>("B").Precisao);
            Assert.Equal(1.1, Storage.Get<Moeda>("USD").Cambio);
            Assert.True(Storage.Exists<Operacao>("1"));
            Assert.Equal("Broilers", storage.GetName(new Especie(), "7"));
            Assert.Null(storage.GetName(new Especie(), "nope"));
            // Especie "1" from World.Build is still present next to the loaded "7", so Load adds
            // to Storage rather than replacing it.
            Assert.Equal(new[] { "1", "7" }, storage.GetArray(new Especie()).Select(e => e.Id).OrderBy(i => i));

            // This Moeda is never handed to Storage, yet it comes back after the save below, so
            // building it alone registers it.
            new Moeda { Id = "EUR", Name = "Euro", Cambio = 1 };
            var saved = TempDir();
            // Loading an empty folder makes it the target of Save. Clear and the reload then prove
            // the data came back from disk.
            storage.Load(saved);
            storage.Save();
            storage.Clear();
            storage.Load(saved);
            Assert.Equal(new[] { "EUR", "USD" }, Storage.GetAll<Moeda>().Select(m => m.Id).OrderBy(i => i));
            Assert.Equal("Small", Storage.Get<Balanca>("B").Name);

            storage.SearchAdd(Storage.DomainTypes.MateriaPrima, "Corn", "M1");
            storage.SearchAdd(Storage.DomainTypes.Formula, "Grower corn", "F1");
            storage.SearchAdd(Storage.DomainTypes.Nutriente, "Protein", "1");
            // The query is trimmed and compared without case, and results come back in the order
            // they were added. The "Protein" entry does not match.
            Assert.Equal(new[] { "M1", "F1" }, storage.Search(" CORN ").Select(i => i.Id));
            // Only the Formula entries are removed. The MateriaPrima entry still matches.
            storage.SearchClearType(Storage.DomainTypes.Formula);
            Assert.Equal(new[] { "M1" }, storage.Search("corn").Select(i => i.Id));
        }

        [Fact]
        public void PriceListsSaveLoadAndChange()
        {
            var path = Path.Combine(TempDir(), "Base.prc");
            var precos = World.Prices;
            // A NaN price is not written, so the loaded list has 4 entries and no M5.
            precos["M5"] = double.NaN;
            precos.save(path);

            var loaded = PrecosLista.Load(path);

            // The list's name comes from the file name without its ".prc" extension.
            Assert.Equal("Base", loaded.Name);
            Assert.Equal("EUR", loaded.Moeda);
            Assert.Equal(4, loaded.Count);
            Assert.False(loaded.ContainsKey("M5"));
            Assert.Equal(0.4, loaded["M2"]);
            Assert.True((DateTime.Now - loaded.ModifiedOn).TotalMinutes < 5);

            // Clone copies the values. Traced: 0.4 × 2 + 0.1 = 0.9 on the clone, while the
            // original keeps 0.4.
            var clone = loaded.Clone();
            clone.multiply(2);
            clone.add(0.1);
            Assert.Equal(0.9, clone["M2"], 9);
            Assert.Equal(0.4, loaded["M2"]);

            // No clone, however many are made, notifies the original's subscribers.
            var notified = 0;
            loaded.PropertyChanged += (s, e) => notified++;
            loaded.Clone();
            // The indexer also takes a MateriaPrima as key, not only a code.
            loaded.Clone()[Storage.Get<MateriaPrima>("M2")] = 1;
            Assert.Equal(0, notified);
        }

        [Fact]
        public void ComputedNutrientsEvaluateTheirExpressions()
        {
            var corn = Storage.Get<MateriaPrima>("M1");
            // Nutrient 5 is computed as 0.85 × N1. Corn has N1 = 8, so the result is 6.8.
            Assert.Equal(8 * 0.85, corn.getNutrienteTeorById("5"), 9);
            // An unknown nutrient such as N99 counts as 0. An unknown name such as Foo makes the
            // whole result NaN.
            Assert.Equal(8 + 0, corn.ExpressionEval("N1 + N99"), 9);
            Assert.True(double.IsNaN(corn.ExpressionEval("N1 + Foo")));
            Assert.Equal(3, Nutriente.ExpressionTest("N1 + N2 * 2"));

            // A ratio that is undefined for one material is evaluated on the mix instead.
            var ratio = new Nutriente { Id = "6", Name = "Ca/P", Expression = "N3 / N4" };
            // GetAnaliseNutricional below is asked for species "1", so the ratio has to belong to
            // it.
            ratio.AddEspecie("1", "S");
            var oil = new MateriaPrima { Id = "M6", Name = "Oil", Codigo = "M6" };
            // Oil has calcium 0 and no phosphorus entry, so N3 / N4 cannot be evaluated for it
            // alone.
            oil.AddNutriente("3", 0);
            var values = new System.Collections.Generic.Dictionary<MateriaPrima, double> { { corn, 500 }, { Storage.Get<MateriaPrima>("M2"), 300 }, { oil, 200 } };

            // The values are kilograms per material, and 1000 is the total mass they are divided
            // by.
            var analise = Solucao.GetAnaliseNutricional(values, 1000, "1").ToDictionary(n => n.Nutriente.Id);

            // The ratio is evaluated on the mix totals, whereas nutrient 5 is summed from the
            // materials' own computed contents.
            Assert.Equal(NutrienteInfoTeorSource.EVAL_SOLUCAO, analise["6"].TeorSource);
            Assert.Equal(analise["3"].Teor / analise["4"].Teor, analise["6"].Teor, 9);
            Assert.Equal(NutrienteInfoTeorSource.SUM_MP, analise["5"].TeorSource);
            Assert.Equal(analise["1"].Teor * 0.85, analise["5"].Teor, 9);
        }
    }
}
