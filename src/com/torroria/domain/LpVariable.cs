using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    /// <summary>
    /// One raw material column of a solved model: its amount, bounds, cost and objective ranges.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class LpVariable
    {
        public string Name { get; set; }
        public MateriaPrima MateriaPrima { get; set; }
        public double Value { get; set; }
        public double From { get; set; }
        public double Till { get; set; }
        public double FromValue { get; set; }
        public double LowerBound { get; set; }
        public double UpperBound { get; set; }
        public double ObjCoef { get; set; }
        public Oferta Oferta { get; set; }
        public Problema Problema { get; set; }
        public LpSensitivity Dual { get; set; }
    }
}
