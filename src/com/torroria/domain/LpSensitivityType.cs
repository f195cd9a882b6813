/*
 * Which bound, if any, a result sits on. JSON stores the names, and UNDEFINED is the zero default.
 */
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace com.torroria.domain
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    [ComVisible(true)]
    public enum LpSensitivityType
    {
        [EnumMember(Value="")] UNDEFINED,
        Min,
        Max,
        Fixed_Min,
        Fixed_Max
    }
}
