/*
 * Kinds of constraint, written to JSON by name rather than by number through
 * JsonStringEnumConverter.
 */
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;

namespace com.torroria.domain
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    [ComVisible(true)]
    public enum ConstraintType
    {
        LOTE,
        MATERIA_PRIMA,
        NUTRIENTE,
        GRUPO,
        RELACAO_NUTRIENTES
    }
}
