/*
 * Builds price-list data from the PrecosLista entries added through addPrecos, together with a
 * grouping key and every MateriaPrima in storage ordered by family.
 */
using com.torroria.domain;
using System.Collections.Generic;
using System.Linq;

namespace com.torroria
{
    public class ListagemPrecos : TemplatePrinterSingleSection
    {
        private List<PrecosLista> listasPrecos = new List<PrecosLista>();

        public string GroupBy { get; set; }

        public void addPrecos(PrecosLista precos)
        {
            listasPrecos.Add(precos);
        }

        public override Dictionary<string, object> GetData()
        {
            // The ordering runs lazily at serialization: a null Family sorts as -1, ahead of the
            // rest, and a Family.Id that is not an integer makes int.Parse throw.
            return new Dictionary<string, object>
            {
                { "GroupBy", GroupBy },
                { "Precos", listasPrecos },
                { "MateriasPrimas", Storage.GetAll<MateriaPrima>().OrderBy(mp => mp.Family==null?-1:int.Parse(mp.Family.Id)) }
            };
        }
    }
}
