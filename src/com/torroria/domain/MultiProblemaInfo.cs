using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    /// <summary>
    /// How much of one raw material a product of a multi-product solution takes.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class MultiProblemaInfo
    {
        public Problema Problema { get; set; }
        public double Quantidade { get; set; }
        public double QuantidadePercentage { get; set; }
        public double QuantidadePercentageNoProblema { get; set; }
    }
}
