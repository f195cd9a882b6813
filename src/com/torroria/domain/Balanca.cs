using System.Runtime.InteropServices;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    /// <summary>
    /// A scale; Precisao is the step that formula quantities are rounded to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Balanca : Base
    {
        public double Precisao { get; set; }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Operacao : Base
    {
    }
}
