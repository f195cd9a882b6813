/*
 * Checks the program's data helpers from end to end: CSV writing and reading in two encodings,
 * unit conversion, the stock ledger and its reports, the XML exports read back through
 * XmlSerializer, label building, and the sorting and array collections. Each test works through
 * one NkCoreClass or through the domain classes directly. xUnit makes a new instance of the class
 * for every test, so the constructor runs World.Build again before each one. Files go to fresh
 * temporary folders, so runs and encodings never share a path.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using com.torroria.domain;
using com.torroria.InteropForms;
using com.torroria.optimization;
using TorroRia.InteropForms;
using Xunit;

namespace TorroRia.Tests
{
    public class DataTests
    {
        readonly NkCoreClass nk = new NkCoreClass();

        public DataTests() { World.Build(); }

        /// <summary>
        /// Each call makes a new folder named from a fresh GUID and returns a path inside it. The
        /// file itself is not created, and the folder is left behind after the test.
        /// </summary>
        static string TempFile(string name)
        {
            var dir = Path.Combine(Path.GetTempPath(), "torroria-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void CsvWrittenIsReadBackFieldByField()
        {
            foreach (var encoding in new[] { OutputWriter_Encoding.UTF8, OutputWriter_Encoding.ANSI })
            {
                var path = TempFile("out.csv");
                var w = nk.OutputWriter(path, false, encoding);
                w.Write("Açúcar \"mascavado\", 1ª");
                w.WriteInt(42);
                w.WriteDouble(-1234.5);
                // The null field reads back as the empty string (field 3), so after a round trip
                // null and empty cannot be told apart.
                w.Write(null);
                w.WriteLine();
                w.WriteLineArray(new StringArray(new[] { "a,b", "c" }));
                w.Close();
                // In a single-byte Latin encoding such as Windows-1252 the letter ç is the one
                // byte E7, while UTF-8 writes it as two bytes. Finding E7 here shows that the ANSI
                // output really is single-byte.
                if (encoding == OutputWriter_Encoding.ANSI)
                    Assert.Contains((byte)0xE7, File.ReadAllBytes(path));

                var r = nk.InputReader(path, encoding == OutputWriter_Encoding.UTF8);
                Assert.True(r.ReadLine());
                Assert.Equal(4, r.FieldCount);
                Assert.Equal("Açúcar \"mascavado\", 1ª", r.Read(0));
                Assert.Equal(42, r.ReadInt(1));
                Assert.Equal(-1234.5, r.ReadDouble(2));
                Assert.Equal("", r.Read(3));
                Assert.True(r.ReadLine());
                Assert.Equal(new[] { "a,b", "c" }, new[] { r.Read(0), r.Read(1) });
                Assert.False(r.ReadLine());
                Assert.True(r.EOF);
                r.Close();
            }
        }

        [Fact]
        public void UnitsConvertWithinTheirKind()
        {
            // Percent converts as grams per kilogram: 2.5 % is 25 g, and 500 mg is 0.5 g, which is
            // 0.05 %.
            Assert.Equal(25, nk.ConvertUnit(2.5, "%", "g"), 12);
            Assert.Equal(0.05, nk.ConvertUnit(500, "mg", "%"), 12);
            Assert.Equal(2.2046226218, nk.ConvertUnit(1, "kg", "lb"), 9);
            Assert.Equal(4.184, nk.ConvertUnit(1, "kcal", "kJ"), 12);
            Assert.Equal(2, nk.ConvertUnit(2000000, "UI(a)", "MUI(a)"), 12);
            // Each of these throws ArgumentException: mass to energy, IU of one vitamin to IU of
            // another, and ppm to grams, although percent to grams converts above.
            Assert.Throws<ArgumentException>(() => nk.ConvertUnit(1, "kg", "kcal"));
            Assert.Throws<ArgumentException>(() => nk.ConvertUnit(1, "UI(a)", "UI(d3)"));
            Assert.Throws<ArgumentException>(() => nk.ConvertUnit(1, "ppm", "g"));
        }

        static Movimento Mov(string mp, string date, MovimentoTipo tipo, double qtd, double custo, string doc, string nome = null) => new Movimento
        {
            MateriaPrima = Storage.Get<MateriaPrima>(mp), Data = DateTime.Parse(date), Tipo = tipo, Quantidade = qtd, CustoUnitario = custo, Documento = doc, Nome = nome
        };

        [Fact]
        public void StockFollowsEntriesAndExits()
        {
            var stock = new StockManager();
            Assert.True(stock.AddMovimento(Mov("M1", "2026-01-05", MovimentoTipo.Entrada, 1000, 0.20, "F.1")));
            Assert.True(stock.AddMovimento(Mov("M2", "2026-01-06", MovimentoTipo.Entrada, 400, 0.40, "F.2")));
            Assert.True(stock.AddMovimento(Mov("M1", "2026-01-10", MovimentoTipo.Saida, 300, 0.20, "A.10", "Grower")));
            Assert.True(stock.AddMovimento(Mov("M1", "2026-01-10", MovimentoTipo.Saida, 200, 0.20, "A.9", "Starter")));
            Assert.True(stock.AddMovimento(Mov("M1", "2026-02-01", MovimentoTipo.Entrada, 500, 0.26, "F.3")));
            // M2 holds 400, so this exit of 450 makes AddMovimento return false. The movement is
            // still kept: it shows in LogAll, and M2 ends at -50.
            Assert.False(stock.AddMovimento(Mov("M2", "2026-02-03", MovimentoTipo.Saida, 450, 0.40, "A.11", "Grower")));

            // Movements come out by date. The two exits of 10 January come out A.9 before A.10
            // although A.10 was added first, so ties follow neither insertion order nor plain
            // character order, in which "A.10" would come first.
            Assert.Equal(new[] { "F.1", "F.2", "A.9", "A.10", "F.3", "A.11" }, stock.LogAll().Select(m => m.Documento));
            Assert.Equal(4, stock.LogMes(2026, 1).Length);
            // The start here is 15:00 and the end is midnight of the same day, yet both movements
            // dated that midnight are returned.
            Assert.Equal(new[] { "A.9", "A.10" }, stock.LogRange(DateTime.Parse("2026-01-10 15:00"), DateTime.Parse("2026-01-10")).Select(m => m.Documento));
            Assert.Equal(2, stock.LogRangeMP("M1", DateTime.Parse("2026-01-01"), DateTime.Parse("2026-01-31")).Count(m => m.Tipo == MovimentoTipo.Saida));
            // M1: 1000 - 300 - 200 + 500 = 1000. M2: 400 - 450 = -50. An id with no movements
            // gives 0 rather than an error.
            Assert.Equal(1000, stock.Quantidade("M1"));
            Assert.Equal(-50, stock.Quantidade("M2"));
            Assert.Equal(0, stock.Quantidade("M9"));

            var existencias = stock.Existencias(DateTime.Parse("2026-02-01"));
            Assert.Equal(1000, existencias.Last().Quantidade);
            // The unit cost is a running weighted average. After the exits, the 500 units left
            // still cost 0.20, and F.3 adds 500 at 0.26, so (100 + 130) / 1000 = 0.23.
            Assert.Equal((500 * 0.20 + 500 * 0.26) / 1000, existencias.Last().CustoUnitario, 9);
            Assert.Equal("M1", stock.ExistenciasByMP(DateTime.Parse("2026-12-31"))[0].MateriaPrima.Id);

            // AcumuladosMP gives 13 entries indexed by month number, with 1 for January. January's
            // exits are 300 + 200 = 500, and February's entries are worth 500 * 0.26 = 130; entry
            // 0 is not checked.
            var meses = stock.AcumuladosMP("M1");
            Assert.Equal(13, meses.Length);
            Assert.Equal(500, meses[1].QuantidadeSaidas);
            Assert.Equal(130, meses[2].ValorEntradas, 9);
            Assert.Equal(1000, stock.AcumuladoMP("M1", DateTime.Parse("2026-01-31")).QuantidadeEntradas);

            // The report sums exits by Nome across materials. Grower is 300 of M1 plus 450 of M2 =
            // 750, which counts the exit that drove M2 negative.
            var producao = stock.RelatorioProducao(DateTime.Parse("2026-01-01"), DateTime.Parse("2026-12-31"));
            Assert.Equal(750, producao.Single(m => m.Nome == "Grower").Quantidade);
            Assert.Equal(new[] { "A.10", "A.9", "A.11" }, stock.DiarioProducaoLotes(DateTime.Parse("2026-01-01"), DateTime.Parse("2026-12-31")).Select(m => m.Documento));

            var dir = Path.GetDirectoryName(TempFile("x"));
            Directory.CreateDirectory(Path.Combine(dir, "2024"));
            Directory.CreateDirectory(Path.Combine(dir, "notes"));
            // Folder 2024 is listed and notes is not, and the current year comes first even though
            // no folder bears its name.
            Assert.Equal(new[] { DateTime.Now.Year, 2024 }, stock.GetYears(dir));
            var sorted = stock.Sort(new ObjectArray(stock.LogAll().OrderByDescending(m => m.Data)));
            Assert.Equal("F.1", sorted.Values<Movimento>()[0].Documento);

            // A month is read within its own year.
            Assert.True(stock.AddMovimento(Mov("M1", "2025-01-20", MovimentoTipo.Entrada, 10, 0.20, "F.0")));
            Assert.Equal(4, stock.LogMes(2026, 1).Length);
            Assert.Equal("F.0", stock.LogMes(2025, 1).Single().Documento);
        }

        [Fact]
        public void ExportsWriteXmlThatReadsBack()
        {
            var sol = new Solver().Solve(World.Grower(), World.Prices, false);
            var f1 = sol.GenerateFormula();
            // For the M3 export the id splits at the dot: "1234.5" gives code 1234 and version
            // Y000005, and "77.12" gives Y000012. The date becomes 03032026 (day, month, year),
            // and Metadata1 "42" becomes compatibility family S42.
            f1.Id = "1234.5"; f1.Name = "Grower"; f1.Metadata1 = "42"; f1.DataAtualizacao = new DateTime(2026, 3, 3);
            var f2 = sol.GenerateFormula();
            f2.Id = "77.12"; f2.Name = "Grower B";
            // The Chemeter checks below find ingredients by CAS number. So nutrient 1 and a new
            // vitamin D3 nutrient each get one here, and M1 is given 2,000,000 UI(d3).
            Storage.Get<Nutriente>("1").CasNumber = "CAS-1";
            new Nutriente { Id = "6", Name = "Vitamin D3", Unidade = "UI(d3)", CasNumber = "CAS-D3" };
            Storage.Get<MateriaPrima>("M1").AddNutriente("6", 2000000);

            var chemeter = new ChemeterExport();
            chemeter.AddFormula(f1);
            chemeter.AddFormula(f2);
            var chemeterPath = TempFile("chemeter.xml");
            chemeter.Export(chemeterPath);
            ChemeterInputData data;
            using (var r = File.OpenText(chemeterPath)) data = (ChemeterInputData)new XmlSerializer(typeof(ChemeterInputData)).Deserialize(r);
            Assert.Equal(4, data.RawMaterial.Length);
            Assert.Equal(8m, data.RawMaterial.Single(m => m.Code == "M1").Ingredient.Single(i => i.CasNumber == "CAS-1").Percentage);
            // 2,000,000 IU of D3 per kg is 50 mg per kg: 0.005 %.
            Assert.Equal(0.005m, data.RawMaterial.Single(m => m.Code == "M1").Ingredient.Single(i => i.CasNumber == "CAS-D3").Percentage);
            Assert.Equal(new[] { "1234.5", "77.12" }, data.FinalProduct.Select(p => p.Code));
            Assert.Equal(100m, data.FinalProduct[0].Ingredient.Sum(i => i.Percentage), 2);

            var m3 = new M3Export();
            // M1 is exported under the mapped code IT-0001, while M2, which has no mapping, keeps
            // its own id.
            m3.ConversaoCodigos.MateriasPrimas.Add("M1", "IT-0001");
            m3.AddFormula(f1);
            m3.AddFormula(f2);
            var etq = new Etiqueta { IDIOMA = "FR" };
            etq.MATP_Add("M1", "Corn", "40");
            etq.ADIT_Add("FAD_A1 Vitamins", "V1", "Vitamin A", "10000", "UI");
            etq.ADIT_Add("FAD_A5 Trace elements", "T1", "Zinc", "80", "mg");
            m3.AddEtiqueta(etq);
            var m3Path = TempFile("m3.xml");
            m3.Export(m3Path);
            Formulas formulas;
            using (var r = File.OpenText(m3Path)) formulas = (Formulas)new XmlSerializer(typeof(Formulas)).Deserialize(r);
            var first = formulas.Formula[0];
            Assert.Equal(new[] { "1234", "Y000005", "03032026" }, new[] { first.FormulaCode, first.FormulaVersion, first.FormulaDate });
            Assert.Equal("Y000012", formulas.Formula[1].FormulaVersion);
            Assert.Contains(first.ComponentSections, c => c.ComponentItemCode == "IT-0001");
            Assert.Contains(first.ComponentSections, c => c.ComponentItemCode == "M2");
            Assert.Equal("S42", first.CompatibilitySections.Single().ComponentFamilyCode);
            // The one label added goes to the first formula; the second has none.
            Assert.Equal("FR", first.Labels.LanguageCode);
            // The sections run MOE, MS, COM, ADD, then one pair for each additive group: the code
            // before the first space of the group's name, then that code with _KMS. Each _KMS
            // section is numbered 1000 above its group, so FAD_A1 is 5 and 1005, and FAD_A5 is 6
            // and 1006.
            Assert.Equal(new[] { "MOE", "MS", "COM", "ADD", "FAD_A1", "FAD_A1_KMS", "FAD_A5", "FAD_A5_KMS" }, first.Labels.LabelSectionTypes.Select(s => s.LabelSectionType));
            // Each additive group keeps its own order.
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 1005, 6, 1006 }, first.Labels.LabelSectionTypes.Select(s => s.LabelSectionOrdre));
            Assert.Equal("Corn", first.Labels.LabelSectionTypes[2].LabelSectionLines[0].LabelLine.Single());
            Assert.Null(formulas.Formula[1].Labels);
        }

        [Fact]
        public void LabelsListIngredientsNutrientsAndAdditivesByGroup()
        {
            var etq = new Etiqueta();
            etq.MATP_Add("M1", "Corn", "40");
            etq.MATP_Add("M2", "Soybean meal", "20");
            etq.NUTR_Add("1", "Protein", "16", "%", 15, 17);
            etq.ADIT_Add("FAD_A1 Vitamins", "V1", "Vitamin A", "10000", "UI");
            etq.ADIT_Add("FAD_A5 Trace elements", "T1", "Zinc", "80", "mg");
            // This D3 is added after zinc but joins the FAD_A1 group, because additives are
            // grouped by group name. The groups keep the order in which they first appeared.
            etq.ADIT_Add("FAD_A1 Vitamins", "V2", "Vitamin D3", "2000", "UI");

            Assert.Equal("Corn, Soybean meal", etq.MATP_Join(", "));
            Assert.Equal(2, etq.MATP_Count());
            Assert.Equal("Soybean meal", etq.MATP_Get(1).Name);
            Assert.Equal(17, etq.NUTR_Get(0).UpperLimit);
            Assert.Equal(1, etq.NUTR_Count());
            Assert.Equal(new[] { "FAD_A1 Vitamins", "FAD_A5 Trace elements" }, etq.ADIT.Select(a => a.Name));
            Assert.Equal(new[] { "Vitamin A", "Vitamin D3" }, etq.ADIT[0].Elements.Select(e => e.Name));
        }

        [Fact]
        public void CollectionsSortAndCombine()
        {
            var priority = new CollectionPriority();
            priority.Add(2, "b", null, "c");
            priority.Add(1, "a", "x");
            priority.AddItem(2, new StringArray(new[] { "d" }));
            // Sort orders by priority, lowest first, and keeps entries of equal priority in the
            // order they were added. The null item was dropped, so the entry prints as "b c".
            // Items gives the added order, unsorted.
            Assert.Equal(new[] { "a x", "b c", "d" }, priority.Sort().Select(s => s.ToString()));
            Assert.Equal("b c", priority.Items()[0].ToString());

            var sort = new CollectionSort();
            sort.AddItem(1, "20");
            sort.AddItem(3, "10");
            sort.AddItem(2, "30");
            Assert.Equal(new[] { 3.0, 1, 2 }, sort.SortByValues());
            // SortByValues above returns the keys by ascending numeric value (10, 20, 30 belong to
            // keys 3, 1, 2). SortByKeysGetValuesInt takes the keys from largest down, 3, 2, 1, and
            // gives their values 10, 30, 20.
            Assert.Equal(new[] { 10, 30, 20 }, sort.SortByKeysGetValuesInt());

            var sort2 = new CollectionSort2();
            sort2.AddItem("1", "MP", "Corn", 2.5);
            sort2.AddItem("2", "MP", "Corn", 1.5);
            sort2.AddItem("3", "MP", "Soy", 3);
            // Items with the same type and name merge: the two Corn rows become one under the
            // first id, with 2.5 + 1.5 = 4.0. Sorting puts the largest value first, so Corn comes
            // ahead of Soy's 3.
            var items = sort2.SortByValues();
            Assert.Equal(new[] { "1", "3" }, items.Select(i => i.Id));
            Assert.Equal(4.0, items[0].Value);

            var arr = new StringArray().Add("b").Add("a").Prepend("c").Add("a");
            Assert.Equal("c,b,a,a", arr.Join(","));
            Assert.Equal(3, arr.Distinct().Count());
            Assert.Equal("b a", arr.Skip(1).Take(2).ToString());
            Assert.True(arr.HasIntersection(new StringArray(new[] { "z", "a" })));
            arr.AddArray(new StringArray(new[] { "d" }));
            Assert.True(arr.Contains("d"));
            arr.Clear();
            Assert.Equal(0, arr.Count());

            var objects = new ObjectArray();
            objects.Add(1);
            objects.Add("two");
            Assert.Equal(2, objects.Count());
            // Values<int> fails as a whole with InvalidCastException on the string element; it
            // does not skip it.
            Assert.Throws<InvalidCastException>(() => objects.Values<int>());
        }
    }
}
