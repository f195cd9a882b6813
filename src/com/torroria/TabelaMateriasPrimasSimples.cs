/*
 * Collects raw materials and nutrients by id, looking each one up in storage when it is added, and
 * returns both lists for a simple table.
 */
using com.torroria.domain;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class TabelaMateriasPrimasSimples : TemplatePrinterSingleSection
    {
        private IList<MateriaPrima> mps = new List<MateriaPrima>();
        private IList<Nutriente> nuts = new List<Nutriente>();

        /// <summary>
        /// The lookup happens at call time; repeated ids are added again, and the list keeps call
        /// order.
        /// </summary>
        public void AddNutriente(string id)
        {
            nuts.Add(Storage.Get<Nutriente>(id));
        }

        public void addMateriaPrima(string id)
        {
            mps.Add(Storage.Get<MateriaPrima>(id));
        }

        [ComVisible(false)]
        public override Dictionary<string, object> GetData()
        {
            return new Dictionary<string, object>
            {
                { "Nutrientes", nuts },
                { "MateriasPrimas", mps },
            };
        }
    }
}
