/*
 * Gathers nutrients chosen by id and pairs them with every species in storage for a nutrient
 * table.
 */
using com.torroria.domain;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class TabelaNutrientes : TemplatePrinterSingleSection
    {
        private List<Nutriente> nutrientes = new List<Nutriente>();

        public void AddNutriente(string id)
        {
            nutrientes.Add(Storage.Get<Nutriente>(id));
        }

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            return new Dictionary<string, object>
            {
                { "Especies", Storage.GetAll<Especie>() },
                { "Nutrientes", nutrientes },
            };
        }
    }
}
