using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    /// <summary>
    /// Outcome of a check or a solve, with an optional reason such as the raw material or nutrient
    /// at fault.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Status
    {
        public StatusValue Value { get; set; }
        public string Reason { get; set; }

        public Status(StatusValue value, string reason = null)
        {
            Value = value;
            Reason = reason;
        }

        public bool IsOptimal()
        {
            return Value == StatusValue.OPTIMAL;
        }
    }
}
