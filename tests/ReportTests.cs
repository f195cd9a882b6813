/*
 * Renders formula, bin, solution, problem and listing reports and checks what they print. PDFs are
 * read back through the pdftotext and pdfimages command-line tools, so these must be installed and
 * on the path. The bin split, sort orders and data dictionaries the templates build are checked as
 * well. Workbooks are written with WorkbookXLSX and read back both through it and through
 * ClosedXML.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using com.torroria;
using com.torroria.domain;
using com.torroria.optimization;
using Xunit;

namespace TorroRia.Tests
{
    public class ReportTests
    {
        public ReportTests()
        {
            World.Build();
            Environment.SetEnvironmentVariable("TORRORIA_TEST", "1");
        }

        /// <summary>
        /// Solves the Grower problem and gives the formula the id, name, species and type the
        /// reports print.
        /// </summary>
        static Formula SolvedFormula(out Solucao sol)
        {
            var problema = World.Grower();
            sol = new Solver().Solve(problema, World.Prices, false);
            var formula = sol.GenerateFormula();
            formula.Id = "F1";
            formula.Name = "Grower feed";
            formula.Especie = problema.Especie;
            formula.Tipo = ProblemaType.RACAO;
            return formula;
        }

        static string PdfText(string path, string tool = "pdftotext", string args = "-layout {0} -")
        {
            // The "-" argument sends pdftotext's output to stdout. Standard output is read to the
            // end before WaitForExit, so a full pipe cannot stall the child process.
            var p = Process.Start(new ProcessStartInfo(tool, string.Format(args, $"\"{path}\"")) { RedirectStandardOutput = true, UseShellExecute = false });
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return text;
        }

        [Fact]
        public void FormulaReportSplitsLinesAcrossBinsAndPrintsToPdf()
        {
            // M2's split sends 60 % of soy to bin A and the rest to bin B. M3 also ends up in bin
            // B.
            Storage.Get<MateriaPrima>("M2").Fabrico = "/60/A/40/B/";
            Storage.Get<MateriaPrima>("M3").Fabrico = "<500<B<";
            var formula = SolvedFormula(out _);
            var soy = formula.MateriasPrimas.Single(m => m.MateriaPrima.Id == "M2").Quantidade;
            var printer = new TemplateFormula { Formula = formula, AnaliseNutricional = true, Sort = TemplateFormula.TemplateFormulaSort.MP_BIN_ID };

            var items = printer.GetMPs();
            Assert.Equal(5, items.Count);
            // Sorted by bin id, the five items run A, A1, A2, B, B, and the two bin B lines are M2
            // and then M3.
            Assert.Equal(new[] { "A", "A1", "A2", "B", "B" }, items.Select(i => i.Bin));
            Assert.Equal(soy * 0.6, items[0].Quantidade, 9);
            Assert.Equal(new[] { "M2", "M3" }, items.Skip(3).Select(i => i.MateriaPrima.Codigo));
            printer.Sort = TemplateFormula.TemplateFormulaSort.MP_QUANT;
            // MP_QUANT puts the largest quantity first. MP_BIN_QUANT orders by bin and then by
            // quantity, which puts M2 fourth.
            Assert.Equal(items.Max(i => i.Quantidade), printer.GetMPs()[0].Quantidade);
            printer.Sort = TemplateFormula.TemplateFormulaSort.MP_BIN_QUANT;
            Assert.Equal("M2", printer.GetMPs()[3].MateriaPrima.Codigo);

            var corn = formula.MateriasPrimas.Single(m => m.MateriaPrima.Id == "M1");
            Assert.Equal(corn.Quantidade * corn.Preco, corn.Custo, 9);
            var data = printer.GetData();
            // Costs are left out unless asked for. The analysis is included because
            // AnaliseNutricional is set.
            Assert.False(data.ContainsKey("Custos"));
            Assert.Equal(5, ((IEnumerable<NutrienteInfo>)data["AnaliseNutricional"]).Count());

            printer.SetHeader("Mill One", "Road 1", "Town", "1000", "Farmer");
            // The config folder holds the logo but no footer image.
            var config = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            File.WriteAllBytes(Path.Combine(config, "logo.png"), Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGNgYPgPAAEDAQAIicLsAAAAAElFTkSuQmCC"));
            printer.SetConfigPath(config);
            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            printer.ToPDF(pdf);

            var text = PdfText(pdf);
            foreach (var s in new[] { "Mill One", "1000 Town", "Formula F1 - Grower feed", "Species: Pigs", "Bin", "Raw material", "Quantity (kg)", "M2 - Soybean meal",
                (corn.Quantidade * corn.Preco).ToString("N2", System.Globalization.CultureInfo.InvariantCulture), "Cost/ton", "Nutritional analysis", "Digestible protein" })
                Assert.Contains(s, text);
            // pdfimages -list prints two header lines and then one line per image, so 3 lines
            // means a single image: the logo.
            Assert.Equal(3, PdfText(pdf, "pdfimages", "-list {0}").Split('\n').Count(l => l.Trim().Length > 0));

            // A PDF that could not be written is an error, not a success.
            Assert.Throws<IOException>(() => printer.ToPDF(Path.Combine(config, "none", "formula.pdf")));
        }

        [Fact]
        public void BinsReportGroupsBinsWithRunningTotals()
        {
            var formula = SolvedFormula(out _);
            var bins = new TemplateFormulaBins { Formula = formula, Sort = TemplateFormula.TemplateFormulaSort.MP_BIN_ID };

            // Without Split all bins form one section. With Split there are three, one per bin
            // group.
            Assert.Single(bins.GetSections());
            bins.Split = true;
            var sections = bins.GetSections();

            Assert.Equal(3, sections.Count);
            var binA = ((object[])((Dictionary<string, object>)sections[0].data)["Bins"])[0];
            // The bin's Items field is read through reflection, and within a bin the items keep
            // the MP_BIN_ID order.
            var items = (List<TemplateFormula.TemplateFormulaItem>)binA.GetType().GetField("Items").GetValue(binA);
            Assert.Equal(new[] { "M1", "M4" }, items.Select(i => i.MateriaPrima.Codigo));
            // QuantidadeAcumulada is a running total within the bin, so the second item's value is
            // the sum of the first two.
            Assert.Equal(items[0].Quantidade + items[1].Quantidade, items[1].QuantidadeAcumulada, 9);

            // One page per bin group, each headed by its total.
            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            bins.ToPDF(pdf);
            var text = PdfText(pdf);
            // pdftotext ends every page with a form feed, so three form feeds means three pages.
            Assert.Equal(3, text.Count(c => c == '\f'));
            foreach (var s in new[] { "Formula F1 - Grower feed", "Cumulative (kg)", "A · Bin total: " + items[1].QuantidadeAcumulada.ToString("N2", System.Globalization.CultureInfo.InvariantCulture), "M4 - Wheat" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void SolutionAndProblemReportsFollowTheirOptions()
        {
            var problema = World.Grower();
            // The added material goes to the rejected list, so the solution report prints that
            // section.
            problema.AddOferta(new MateriaPrima { Id = "M9", Name = "Dear oats", Codigo = "M1", Family = Storage.Get<Familia>("1") });
            var sol = new Solver().Solve(problema, World.Prices, false);

            var solPdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            new TemplateSolucao { Solucao = sol }.ToPDF(solPdf);
            var problemaPdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            new TemplateProblema { Problema = problema }.ToPDF(problemaPdf);
            foreach (var s in new[] { "Solution G1 - Grower G1", "Status: OPTIMAL", "Included raw materials", "Rejected raw materials", "M9 - Dear oats", "Sensitivity analysis", "Marginal cost", "Fixed (min)", "Nutritional analysis" })
                Assert.Contains(s, PdfText(solPdf));
            foreach (var s in new[] { "Problem G1 - Grower G1", "Batch (kg): 1,000.00", "Price list: Base", "Currency: EUR", "Offers", "M9 - Dear oats", "Nutrients", "Affinity groups", "Calcium / Phosphorus" })
                Assert.Contains(s, PdfText(problemaPdf));

            // Clean, with every option on, keeps sensitivities and the five analysed nutrients.
            // The zero-valued last variable is still in the solution at this point.
            var all = TemplateSolucao.Clean(sol, true, true, true);
            Assert.Equal(0, sol.Variables.Last().Value);
            Assert.True(all.ContainsKey("Sensibilidades"));
            Assert.Equal(5, ((IEnumerable<NutrienteInfo>)all["AnaliseNutricional"]).Count());

            var bare = new TemplateSolucao { Solucao = sol, Sensibilidade = false, MPsRejeitadas = false, AnaliseNutricional = false }.GetData();
            Assert.False(bare.ContainsKey("Sensibilidades"));
            Assert.False(bare.ContainsKey("AnaliseNutricional"));
            // Building the bare data removed the zero-valued variables from sol itself, so this
            // check has to come after the one on Clean.
            Assert.DoesNotContain(sol.Variables, v => v.Value == 0);

            var data = new TemplateProblema { Problema = problema }.GetData();
            // The problem's own Ofertas collection is passed through as the same object, and Lote
            // comes back as a double.
            Assert.Same(problema.Ofertas, data["Ofertas"]);
            Assert.Equal(1000.0, data["Lote"]);
        }

        [Fact]
        public void TablesAndListsReachThePageAndPrintTogether()
        {
            var grid = new TabelaGrid { Title = "Scales", TitleSub = "All" };
            var row = new TabelaGrid.TabelaRow();
            row.AddCell("Big", "bold", "#000000");
            // Style and colour may be null.
            row.AddCell("0.5", null, null);
            grid.AddRow(row);
            var nutrientes = new TabelaNutrientes();
            nutrientes.AddNutriente("1");
            var simples = new TabelaMateriasPrimasSimples();
            simples.addMateriaPrima("M2");
            simples.AddNutriente("1");
            var precos = new ListagemPrecos { GroupBy = "Family" };
            precos.addPrecos(World.Prices);
            var listagem = new Listagem();
            foreach (var t in new TemplatePrinterSingleSection[] { grid, nutrientes, simples, precos }) listagem.AddTemplate(t);
            listagem.SetHeader("Mill One", "Road 1", "Town", "1000", "Farmer");
            listagem.SetFooterText("Page footer");
            listagem.SetMassUnit("Kg");

            var json = listagem.GetDataJSON();
            Assert.Contains("\"massUnit\":\"Kg\"", json);
            Assert.Contains("\"Nome\":\"Mill One\"", json);
            Assert.Contains("\"_abrir\":\"Open\"", json);
            var sections = (IEnumerable<TemplateSection>)listagem.GetData()["Sections"];
            // Sections keep the order they were added in, and each is named after its template
            // class.
            Assert.Equal(new[] { "TabelaGrid", "TabelaNutrientes", "TabelaMateriasPrimasSimples", "ListagemPrecos" }, sections.Select(s => s.template));

            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            listagem.ToPDF(pdf);
            var text = PdfText(pdf);
            // Grouping by Family prints a "1 - Cereals" heading, and prices are printed with four
            // decimals.
            foreach (var s in new[] { "Scales", "Big", "Nutrients table", "Protein (PB)", "Pigs", "Nutrient contents", "M2 - Soybean meal", "Price lists", "Base (EUR/kg)", "1 - Cereals", "0.4000" })
                Assert.Contains(s, text);
        }

        [Fact]
        public void WorkbookWritesAndReadsBack()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            var wb = new WorkbookXLSX();
            Assert.Equal("TorroRia 1.0.0.0", wb.PropertiesLastModifiedBy);
            wb.AddSheet("Prices");
            var bold = wb.CreateStyle(14, true, false, WorkbookXLSX_HorizontalAlignment.Center);
            var money = wb.CreateStyle(format: "0.00");
            wb.SetCellValue(1, 1, "Corn and soy", bold);
            // Row comes first and column second, both counted from 1, as in ClosedXML's Cell(row,
            // column).
            wb.SetCellValueNumeric(2, 1, 0.2, money);
            wb.SetCellValueDate(3, 1, new DateTime(2026, 3, 1));
            wb.MergeCells("A1:C1");
            // A width of 0 hides column 2.
            wb.SetColumnWidth(2, 0);
            wb.SetColumnWidthRange("C:D", 20);
            // Arguments are row, column, 1-based start and length. In "Corn and soy", position 6
            // for 3 characters is "and".
            wb.ApplyBoldUnderline(1, 1, 6, 3);
            wb.CloneSheet(1, "Copy");
            Assert.True(wb.SaveAs(path));

            var back = new WorkbookXLSX();
            back.Load(path);
            Assert.Equal("Corn and soy", back.GetCellValue(1, 1));
            Assert.Equal(0.2, back.GetCellValueNumeric(2, 1));
            Assert.Equal(new DateTime(2026, 3, 1), back.GetCellValueDate(3, 1));
            // The last used row is 3 and the last used column is 1. The merge and the column
            // widths do not count.
            Assert.Equal(3, back.GetLastRowNum());
            Assert.Equal(1, back.GetLastColNum());
            using (var x = new ClosedXML.Excel.XLWorkbook(path))
            {
                var sheet = x.Worksheet("Prices");
                Assert.True(sheet.Column(2).IsHidden);
                Assert.True(sheet.Cell(1, 1).IsMerged());
                Assert.True(sheet.Cell(1, 1).GetRichText().Any(r => r.Bold && r.Underline != ClosedXML.Excel.XLFontUnderlineValues.None && r.Text == "and"));
                Assert.Equal("Corn and soy", x.Worksheet("Copy").Cell(1, 1).GetString());
            }

            // On failure SaveAsReturnErrorMessage returns a message instead of throwing.
            Assert.NotNull(new WorkbookXLSX().SaveAsReturnErrorMessage("/nonexistent-dir/x.xlsx"));
        }
    }
}
