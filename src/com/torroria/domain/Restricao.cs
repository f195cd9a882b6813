using System.Runtime.InteropServices;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    /// <summary>
    /// Nutrient limits per unit of product; Unidade "g" on a nutrient kept in "%" means grams.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Restricao : BaseRestricao
    {
        public Nutriente Nutriente { get; set; }
        public string Unidade { get; set; }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class RestricaoGrupo : BaseRestricao
    {
        public GrupoAfinidade GrupoAfinidade { get; set; }
    }

    /// <summary>
    /// Limits on the ratio Nutriente1 / Nutriente2.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class RestricaoRelacaoNutrientes : BaseRestricao
    {
        public string Id { get; set; }
        public Nutriente Nutriente1 { get; set; }
        public Nutriente Nutriente2 { get; set; }
    }
}
