using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// The movements of one raw material and the quantity it holds.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class Stock {

    /// <summary>
    /// Every movement, in the order it was added.
    /// </summary>
    [ComVisible(false)]
    public List<Movimento> Log { get; } = new List<Movimento>();

    /// <summary>
    /// Current quantity: entries minus exits.
    /// </summary>
    public double Quantidade { get; private set; }

    /// <summary>
    /// Keeps the movement and updates Quantidade. Returns false when the movement is an exit that
    /// leaves less than nothing (it took more than was held); the movement is kept all the same.
    /// The quantity is rounded to 5 decimals for that test, so rounding noise is no shortfall.
    /// </summary>
    public bool Add(Movimento movimento) {
        Log.Add(movimento);
        if (movimento.Tipo == MovimentoTipo.Entrada) {
            Quantidade += movimento.Quantidade;
            return true;
        }
        Quantidade -= movimento.Quantidade;
        return Math.Round(Quantidade, 5) >= 0;
    }

    /// <summary>
    /// One stock record after each movement, in date order (movements of the same date in the
    /// order they were added): a copy of the movement whose Quantidade is the quantity held after
    /// it and whose CustoUnitario is the weighted average cost of what is held (an entry mixes its
    /// cost in, an exit leaves it as it is).
    /// </summary>
    [ComVisible(false)]
    public List<Movimento> Existencias {
        get {
            var existencias = new List<Movimento>();
            double quantidade = 0;
            double custo = 0;
            foreach (var movimento in Log.OrderBy(m => m.Data)) {
                if (movimento.Tipo == MovimentoTipo.Entrada) {
                    custo = quantidade > 0
                        ? (quantidade * custo + movimento.Quantidade * movimento.CustoUnitario) / (quantidade + movimento.Quantidade)
                        : movimento.CustoUnitario;
                    quantidade += movimento.Quantidade;
                } else {
                    quantidade -= movimento.Quantidade;
                }
                existencias.Add(new Movimento {
                    MateriaPrima = movimento.MateriaPrima,
                    Data = movimento.Data,
                    Documento = movimento.Documento,
                    Nome = movimento.Nome,
                    Tipo = movimento.Tipo,
                    Quantidade = quantidade,
                    CustoUnitario = custo
                });
            }
            return existencias;
        }
    }
}
