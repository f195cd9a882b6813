/*
 * Keeps one Stock per raw-material id and answers report queries over their combined movements.
 * Movements enter through AddMovimento. Most queries gather every Stock's log through LogAll,
 * filter it by date, then order or aggregate it.
 */
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System;
using System.ComponentModel;
using System.IO;

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class StockManager {

    private Dictionary<string, Stock> dict = new Dictionary<string, Stock>();

    /// <summary>
    /// Creates the Stock on the first movement for an id, then returns whatever Stock.Add reports.
    /// </summary>
    public bool AddMovimento(Movimento movimento) {
        if (!dict.ContainsKey(movimento.MateriaPrima.Id)) {
            dict[movimento.MateriaPrima.Id] = new Stock();
        }
        return dict[movimento.MateriaPrima.Id].Add(movimento);
    }

    public Movimento[] LogMes(int ano, int mes) {
        var logs = new List<Movimento>();
        foreach (var log in LogAll()) {
            if (log.Data.Year == ano && log.Month == mes) {
                logs.Add(log);
            }    
        }
        return logs.ToArray();
    }

    public Movimento[] LogAll() {
        List<Movimento> logs = new List<Movimento>();
        foreach (var stock in dict.Values) {
            logs.AddRange(stock.Log);            
        }
        // Orders by date, then by document number in natural order (so 2 sorts before 10), then by
        // raw-material id.
        return logs.OrderBy(m => m.Data).ThenBy(m => m.Documento, new NaturalStringComparer(ListSortDirection.Ascending)).ThenBy(m => m.MateriaPrima.Id, new NaturalStringComparer(ListSortDirection.Ascending)).ToArray();
    }

    public Movimento[] LogRange(DateTime from, DateTime to) {
        // Widens the range to whole days. from drops its time, and to becomes midnight of the
        // following day, so every movement on the end day passes the "< to" test.
        from = from.Date;
        to = to.AddDays(1).Date;
        return LogAll().Where(m => m.Data >= from && m.Data < to).ToArray();
    }

    public Movimento[] LogRangeMP(string mpId, DateTime from, DateTime to) {
        return LogRange(from, to).Where(m => m.MateriaPrima.Id == mpId).OrderBy(m => m.Data.Date).ThenBy(m => m.Tipo).ToArray();
    }

    public Movimento[] Existencias(DateTime date) {
        var ext = new List<Movimento>();
        foreach (var stock in dict.Values) {
            ext.AddRange(stock.Existencias);
        }
        // Moving to the next midnight includes every balance recorded during the given day.
        date = date.AddDays(1).Date;
        ext = ext.Where(m => m.Data < date).ToList();
        return ext.OrderBy(m => m.Data).ToArray();
    }

    public Movimento[] ExistenciasByMP(DateTime date) {
        var ext = Existencias(date);
        return ext.OrderBy(m => m.MateriaPrima.Id, new NaturalStringComparer(ListSortDirection.Ascending)).ThenBy(m => m.Data).ToArray();
    }

    public ObjectArray Sort(ObjectArray movimentos) {
        return new ObjectArray(movimentos.Values<Movimento>().OrderBy(m => m.Data));
    }

    public Acumulado[] AcumuladosMP(string mpId) {
        // Creates 13 buckets indexed 0 to 12. Each movement's Month must fall in that range or the
        // indexing below throws.
        var acc = new Acumulado[13].Select((_, index) => new Acumulado() { Month = index }).ToArray();

        // An unknown id gives an empty list, so all buckets stay empty rather than throwing.
        foreach (var movimento in dict.ContainsKey(mpId) ? dict[mpId].Log : new List<Movimento>()) {
            acc[movimento.Month].AddMovimento(movimento);
        }

        return acc;
    }

    public Acumulado AcumuladoMP(string mpId, DateTime date) {
        date = date.AddDays(1).Date;

        // Month -1 marks a single running total up to the date instead of a monthly bucket.
        var acc = new Acumulado {
            Month = -1
        };
        foreach (var movimento in (dict.ContainsKey(mpId) ? dict[mpId].Log : new List<Movimento>()).Where(m => m.Data < date)) {
            acc.AddMovimento(movimento);
        }

        return acc;
    }

    public double Quantidade(string mpId) {
        if (!dict.ContainsKey(mpId)) {
            return 0;
        }
        return dict[mpId].Quantidade;
    }

    private IEnumerable<Movimento> LogProducao(DateTime from, DateTime to) {
        // Production movements are the ones whose document starts with "A.".
        return LogRange(from, to).Where(m => m.Documento.StartsWith("A."));
    }

    public Movimento[] RelatorioProducao(DateTime from, DateTime to) {
        return LogProducao(from, to).GroupBy(m => m.Nome).Select(g => new Movimento {
            Nome = g.Key,
            Quantidade = g.Sum(m => m.Quantidade),
            CustoUnitario = g.Sum(m => m.Quantidade * m.CustoUnitario) / g.Sum(m => m.Quantidade)
        }).ToArray();
    }

    public Movimento[] DiarioProducaoLotes(DateTime from, DateTime to) {
        return LogProducao(from, to)
            .OrderBy(m => m.Data)
            .ThenBy(m => m.Nome)
            .ThenBy(m => m.MateriaPrima.Id, new NaturalStringComparer(ListSortDirection.Ascending))
            .ToArray();
    }

    public int[] GetYears(string unStockPath) {
        var years = new List<int>();

        foreach (var folder in Directory.GetDirectories(unStockPath)) {
            // Only subfolders whose names parse as integers count as years. The current year is
            // added even without a folder, and the list is returned newest first.
            if (int.TryParse(Path.GetFileName(folder), out int year)) {
                years.Add(year);
            }
        }

        if (!years.Contains(DateTime.Now.Year)) {
            years.Add(DateTime.Now.Year);
        }

        years.Sort();
        years.Reverse();

        return years.ToArray();
    }
}
