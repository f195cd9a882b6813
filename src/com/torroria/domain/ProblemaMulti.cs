/*
 * Groups several Problema instances under one offer list. Quantidade totals their PrevisaoFabrico,
 * so sub-problems with 100, 200 and 50 give 350.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class ProblemaMulti : Problema
    {
        [ComVisible(false)]
        public ObservableCollection<Problema> Problemas { get; private set; }

        public double Quantidade => Problemas.Sum(p => p.PrevisaoFabrico);

        public ProblemaMulti()
        {
            Ofertas = new ObservableCollection<Oferta>();
            Problemas = new ObservableCollection<Problema>();
        }

        public void AddProblema(Problema problema)
        {
            Problemas.Add(problema);
        }

        /// <summary>
        /// base.Clone runs Problema.Clone, then Ofertas are cloned again from this instance. Each
        /// sub-problem is copied with Problema.Clone, chosen by static type even when that
        /// sub-problem is itself a ProblemaMulti.
        /// </summary>
        public new ProblemaMulti Clone()
        {
            var prob = (ProblemaMulti)base.Clone();
            prob.Ofertas = new ObservableCollection<Oferta>(Ofertas.Select(o => o.Clone<Oferta>()));

            prob.Problemas =
                new ObservableCollection<Problema>(Problemas.Select(prob1 => prob1.Clone()));

            return prob;
        }

        /// <summary>
        /// Skips all of Problema's checks and always reports UNDEFINED.
        /// </summary>
        public override Status CheckValidity(PrecosLista prices)
        {
            return new Status(StatusValue.UNDEFINED);
        }
    }
}
