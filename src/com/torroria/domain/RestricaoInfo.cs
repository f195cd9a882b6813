using System.Runtime.InteropServices;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    /// <summary>
    /// The value a solution reached for a group or ratio constraint, beside its limits.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class RestricaoInfo : MinMax
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public double Value { get; set; }
    }
}
