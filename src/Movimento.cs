using System.Runtime.InteropServices;
using System;
using com.torroria.domain;

/// <summary>
/// One stock movement of a raw material: an entry (purchase) or an exit (use), with its document.
/// </summary>
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class Movimento {
    public MateriaPrima MateriaPrima { get; set; }
    public DateTime Data { get; set; }

    /// <summary>
    /// The month of Data, 1 to 12.
    /// </summary>
    public int Month {
        get { return Data.Month; }
    }

    /// <summary>
    /// Document number; production movements start with "A.".
    /// </summary>
    public string Documento { get; set; }
    public string Nome { get; set; }
    public MovimentoTipo Tipo { get; set; }
    public double Quantidade { get; set; }
    public double CustoUnitario { get; set; }
}
