/*
 * Wraps one bounded item of a Problema as a named, typed constraint. Each convenience constructor
 * takes an offer or one of the three restriction kinds, derives the name from it, fixes the
 * ConstraintType and passes the item itself on as the MinMax bounds.
 */
using System.Runtime.InteropServices;
using System.Text.Json.Serialization;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class ConstraintInfo
    {
        public string Name { get; }
        public ConstraintType Type { get; }
        public MinMax Restricao { get; }

        /// <summary>
        /// System.Text.Json leaves this out, so serialising a ConstraintInfo does not walk back
        /// into the whole Problema.
        /// </summary>
        [JsonIgnore] public Problema Problema { get; }

        public ConstraintInfo(string name, ConstraintType type, MinMax restricao, Problema problema)
        {
            Name = name;
            Type = type;
            Restricao = restricao;
            Problema = problema;
        }

        /// <summary>
        /// The name joins both short names with a slash, so short names Ca and P give Ca/P.
        /// </summary>
        public ConstraintInfo(RestricaoRelacaoNutrientes restricao, Problema problema) : this(
            $"{restricao.Nutriente1.NameShort}/{restricao.Nutriente2.NameShort}",
            ConstraintType.RELACAO_NUTRIENTES, restricao, problema)
        {
        }

        public ConstraintInfo(Oferta oferta, Problema problema) : this(oferta.MateriaPrima.Name,
            ConstraintType.MATERIA_PRIMA, oferta, problema)
        {
        }

        public ConstraintInfo(Restricao restricao, Problema problema) : this(restricao.Nutriente.Name,
            ConstraintType.NUTRIENTE, restricao, problema)
        {
        }

        public ConstraintInfo(RestricaoGrupo restricao, Problema problema) : this(restricao.GrupoAfinidade.Name,
            ConstraintType.GRUPO, restricao, problema)
        {
        }
    }
}
