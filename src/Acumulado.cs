using System.Runtime.InteropServices;
using System;

/// <summary>
/// Totals of one raw material's entries and exits for a month (Month -1 for a running total).
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class Acumulado {
    public int Month { get; set; }

    public double QuantidadeEntradas { get; private set; }
    public double ValorEntradas { get; private set; }
    public double QuantidadeSaidas { get; private set; }
    public double ValorSaidas { get; private set; }

    /// <summary>
    /// Adds the movement's quantity, and its value (quantity times unit cost), to the entry or
    /// exit totals. The month is not checked.
    /// </summary>
    public void AddMovimento(Movimento movimento) {
        if (movimento.Tipo == MovimentoTipo.Entrada) {
            QuantidadeEntradas += movimento.Quantidade;
            ValorEntradas += movimento.Quantidade * movimento.CustoUnitario;
        } else {
            QuantidadeSaidas += movimento.Quantidade;
            ValorSaidas += movimento.Quantidade * movimento.CustoUnitario;
        }
    }
}
