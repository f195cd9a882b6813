using System.Runtime.InteropServices;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    /// <summary>
    /// One line of a nutritional analysis; Min and Max carry the problem's limits for the nutrient.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class NutrienteInfo : MinMax
    {
        public Nutriente Nutriente { get; set; }
        public double Teor { get; set; }
        public string Unidade { get; set; }
        public NutrienteInfoTeorSource TeorSource { get; set; }
        public LpSensitivityType Sensitivity { get; set; }
    }
}
