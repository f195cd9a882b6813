// A caller of the library: loads a data folder, builds a least-cost problem, solves it, prints the
// mix and writes the formula as CSV and as a PDF report.
using System;
using System.IO;
using com.torroria;
using com.torroria.domain;
using com.torroria.InteropForms;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
        var output = args.Length > 0 ? args[0] : Directory.GetCurrentDirectory();
        var nk = new NkCoreClass();
        new Storage().Load(data);
        var precos = nk.LoadPrecosLista(Path.Combine(data, "Base.prc"));

        var problema = new Problema { Id = "1", Name = "Grower", Lote = 1000, Tipo = ProblemaType.RACAO, Especie = Storage.Get<Especie>("1") };
        var nutrientes = nk.InputReader(Path.Combine(data, "nutrientes.csv"));
        nutrientes.ReadLine();
        while (nutrientes.ReadLine())
        {
            var n = new Nutriente { Id = nutrientes.Read(0), Name = nutrientes.Read(1), NameShort = nutrientes.Read(2), Unidade = nutrientes.Read(3) };
            n.AddEspecie("1", "S");
            problema.AddRestricao(n, nutrientes.ReadDouble(4), nutrientes.Read(5) == "" ? nk.PositiveInfinity : nutrientes.ReadDouble(5));
        }
        nutrientes.Close();
        var materias = nk.InputReader(Path.Combine(data, "materias-primas.csv"));
        materias.ReadLine();
        while (materias.ReadLine())
        {
            var mp = new MateriaPrima { Id = materias.Read(0), Codigo = materias.Read(0), Name = materias.Read(1), Balanca = Storage.Get<Balanca>("1") };
            for (var i = 1; i <= 3; i++) mp.AddNutriente(i.ToString(), materias.ReadDouble(i + 1));
            problema.AddOferta(mp);
        }
        materias.Close();

        var solucao = nk.Solve(problema, false, precos);
        Console.WriteLine("Status: " + nk.TXTEnum(solucao.Status, "Value", "Status"));
        if (!solucao.Status.IsOptimal()) return;
        var formula = solucao.GenerateFormula();
        formula.Id = "F1";
        formula.Name = "Grower feed";
        formula.Especie = problema.Especie;
        formula.Tipo = problema.Tipo;
        formula.Round(new string[0]);

        var csv = nk.OutputWriter(Path.Combine(output, "formula.csv"), false, OutputWriter_Encoding.UTF8);
        csv.WriteLine("Raw material", "Quantity (kg)");
        foreach (var mp in formula.GetMateriasPrimasOrderByQuantidade())
        {
            Console.WriteLine($"{mp.MateriaPrima.Name,-20}{nk.Format(mp.Quantidade, 1),10} kg{nk.Format(mp.Percentagem, 2),8} %");
            csv.Write(mp.MateriaPrima.Name);
            csv.WriteDouble(mp.Quantidade);
            csv.WriteLine();
        }
        csv.Close();
        Console.WriteLine($"Cost: {nk.Format(formula.CustoTotal, 2)} {precos.Moeda} per {nk.Format(formula.Quantidade, 0)} kg ({nk.Format(formula.CustoKg, 4)} per kg)");

        var report = new TemplateFormula { Formula = formula, AnaliseNutricional = true };
        report.SetHeader("Example mill", "", "", "", "");
        report.ToPDF(Path.Combine(output, "formula.pdf"));
        Console.WriteLine("Wrote formula.csv and formula.pdf to " + output);
        nk.Terminate();
    }
}
