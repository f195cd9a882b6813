/*
 * Holds one formulation problem: the raw-material offers, the nutrient, group and nutrient-ratio
 * constraints, Lote, prices and an optional last optimisation. Callers fill it through the Add,
 * Get and Remove helpers, which act on the four collections. CheckValidity runs ordered pre-solve
 * checks against a price list and returns the first failing Status, or UNDEFINED when none fail.
 * Clone builds new collections from each element's Clone<T>. The collections are hidden from COM,
 * and the OLE region hands them out as arrays instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Problema : Base
    {
        /// <summary>
        /// Backing field, so the setter can raise a change notification through Base, which the
        /// auto-properties here do not do.
        /// </summary>
        private double previsaoFabrico;

        public double PrevisaoFabrico
        {
            get { return previsaoFabrico; }
            set
            {
                previsaoFabrico = value;
                base.NotifyPropertyChanged("PrevisaoFabrico");
            }
        }

        public Especie Especie { get; set; }
        public double Lote { get; set; }
        public double Concentracao { get; set; }
        public string Descricao { get; set; }
        public string Produtor { get; set; }

        public ProblemaType Tipo { get; set; }
        public ProblemaState State { get; set; }

        public UltimaOtimizacao UltimaOtimizacao { get; set; }

        [ComVisible(false)]
        public ObservableCollection<Oferta> Ofertas { get; set; }
        [ComVisible(false)]
        public List<Restricao> Restricoes { get; set; }
        [ComVisible(false)]
        public List<RestricaoGrupo> RestricoesGrupo { get; set; }
        [ComVisible(false)]
        public List<RestricaoRelacaoNutrientes> RestricoesRelacoesNutrientes { get; set; }

        public PrecosLista Precos { get; set; }

        public Problema()
        {
            Ofertas = new ObservableCollection<Oferta>();
            Restricoes = new List<Restricao>();
            RestricoesGrupo = new List<RestricaoGrupo>();
            RestricoesRelacoesNutrientes = new List<RestricaoRelacaoNutrientes>();
        }

        public Problema Clone()
        {
            // The cast result comes from Base. The collections are then replaced with new ones
            // filled with each element's Clone<T>, while Especie, Precos and the other references
            // stay as base.Clone left them.
            var prob = (Problema)base.Clone();
            // UltimaOtimizacao is optional, so it is cloned only when present.
            if (UltimaOtimizacao != null)
                prob.UltimaOtimizacao = (UltimaOtimizacao)UltimaOtimizacao.Clone();

            prob.Ofertas = new ObservableCollection<Oferta>(Ofertas.Select(o => o.Clone<Oferta>()));
            prob.Restricoes = new List<Restricao>(Restricoes.Select(o => o.Clone<Restricao>()));
            prob.RestricoesGrupo =
                new List<RestricaoGrupo>(RestricoesGrupo.Select(o => o.Clone<RestricaoGrupo>()));

            prob.RestricoesRelacoesNutrientes =
                new List<RestricaoRelacaoNutrientes>(
                    RestricoesRelacoesNutrientes.Select(o => o.Clone<RestricaoRelacaoNutrientes>()));

            return prob;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure returns, so a problem with several
        /// faults reports only the earliest one. prices is keyed by MateriaPrima.Codigo.
        /// </summary>
        public virtual Status CheckValidity(PrecosLista prices)
        {
            // Verifica se os minimos das ofertas são superiores ao lote em QP

            if (Tipo == ProblemaType.RACAO)
            {
                // Only RACAO problems compare the summed offer minimums with Lote: minimums 300
                // and 800 against Lote 1000 give 1100 > 1000 and fail. This runs before the empty
                // check, and an empty list sums to 0.
                double mins = Ofertas.Sum(o => o.Min);
                if (mins > Lote)
                {
                    return new Status(StatusValue.INFEASIBLE_OFFERS_SUM_MINS_GREATER_THAN_BATCH);
                }
            }

            // Verifica se as ofertas de MP foram postas

            if (Ofertas.Count == 0)
            {
                return new Status(StatusValue.INFEASIBLE_OFFERS_MISSING);
            }

            // Verifica se as ofertas de MP têm preço

            var pricedOfferCount = Ofertas.Select(o => prices.ContainsKey(o.MateriaPrima.Codigo)).Count(s => s);
            // At least one offer must be priced. Unpriced offers pass here and are rejected below
            // only when they carry a positive minimum.
            if (pricedOfferCount == 0)
            {
                return new Status(StatusValue.INFEASIBLE_OFFERS_PRICE_MISSING);
            }


            // Verifica se o minimo é superior ao máximo entre ofertas

            if (Ofertas.Any(r => r.Min > r.Max))
            {
                return new Status(StatusValue.INFEASIBLE_MIN_GREATER_THAN_MAX);
            }

            // Verifica se existe algum mínimo de oferta obrigatório sem preço.
            Oferta offerNoPrice = Ofertas.FirstOrDefault(o => o.Min > 0 && !prices.ContainsKey(o.MateriaPrima.Codigo));
            // Takes the first unpriced offer with a positive minimum and names its raw material in
            // the Status.
            if (offerNoPrice != null)
            {
                return new Status(StatusValue.INFEASIBLE_MIN_WITHOUT_PRICE, offerNoPrice.MateriaPrima.Name);
            }

            // Verifica se o minimo é superior ao máximo entre restrições
            if (Restricoes.Any(r => r.Min > r.Max))
            {
                return new Status(StatusValue.INFEASIBLE_MIN_GREATER_THAN_MAX);
            }

            if (RestricoesGrupo.Any(r => r.Min > r.Max))
            {
                return new Status(StatusValue.INFEASIBLE_MIN_GREATER_THAN_MAX);
            }

            if (RestricoesRelacoesNutrientes.Any(r => r.Min > r.Max))
            {
                return new Status(StatusValue.INFEASIBLE_MIN_GREATER_THAN_MAX);
            }

            // Verifica se existem restricoes de minimo que podem ser fornecidas por nentura oferta

            Restricao restriction = Restricoes.Find(r => r.Min > 0 && string.IsNullOrEmpty(r.Nutriente.Expression) && Ofertas.Count(o => o.MateriaPrima.Nutrientes.ContainsKey(r.Nutriente)) == 0);
            // A positive nutrient minimum with no Expression fails when no offered raw material
            // has that nutrient among its Nutrientes keys. Nutrients with an Expression skip this
            // check.
            if (restriction != null)
            {
                return new Status(StatusValue.INFEASIBLE_RESTRICTION_MIN, restriction.Nutriente.Name);
            }

            // reason is overwritten for every restriction and offer pair inspected. Find and Any
            // stop at the first NaN or infinite teor, so when a restriction is found, reason names
            // exactly that nutrient and raw material.
            string reason = null;
            restriction = Restricoes.Find(r => Ofertas.Any(o =>
            {
                double value = o.MateriaPrima.getNutrienteTeor(r.Nutriente);
                reason = r.Nutriente.Name + " :: " + o.MateriaPrima.Name;
                return double.IsNaN(value) || double.IsInfinity(value);
            }));
            if (restriction != null)
            {
                return new Status(StatusValue.INFEASIBLE_RESTRICTION_INVALID_VALUE, reason);
            }



            // UNDEFINED is the pass result: no check failed.
            return new Status(StatusValue.UNDEFINED);
        }

        /// <summary>
        /// Single throws when no offer or more than one offer matches. The Find-based getters below
        /// return null when nothing matches.
        /// </summary>
        public Oferta GetOferta(string mpId)
        {
            return Ofertas.Single(o => o.MateriaPrima.Id == mpId);
        }

        public Oferta GetOferta(MateriaPrima mp)
        {
            return Ofertas.Single(o => o.MateriaPrima == mp);
        }

        /// <summary>
        /// The string overloads resolve the id through Storage and delegate to the object overload.
        /// </summary>
        public Oferta AddOferta(string mpId, double min = 0, double max = double.PositiveInfinity)
        {
            return this.AddOferta(Storage.Get<MateriaPrima>(mpId), min, max);
        }

        /// <summary>
        /// Appends without looking for an existing offer of the same MateriaPrima, and a second one
        /// makes GetOferta throw for that raw material.
        /// </summary>
        public Oferta AddOferta(MateriaPrima mp, double min = 0, double max = double.PositiveInfinity)
        {
            var oferta = new Oferta { Min = min, Max = max, MateriaPrima = mp };
            Ofertas.Add(oferta);
            return oferta;
        }

        public void RemoveOferta(Oferta oferta)
        {
            Ofertas.Remove(oferta);
        }

        public Restricao GetRestricao(string nutId)
        {
            return Restricoes.Find(r => r.Nutriente.Id == nutId);
        }

        public Restricao GetRestricao(Nutriente nut)
        {
            return Restricoes.Find(r => r.Nutriente == nut);
        }

        /// <summary>
        /// min is required for constraints, while max defaults to positive infinity as it does for
        /// offers.
        /// </summary>
        public Restricao AddRestricao(string nutId, double min, double max = double.PositiveInfinity)
        {
            return this.AddRestricao(Storage.Get<Nutriente>(nutId), min, max);
        }

        public Restricao AddRestricao(Nutriente nut, double min, double max = double.PositiveInfinity)
        {
            var res = new Restricao { Min = min, Max = max, Nutriente = nut };
            Restricoes.Add(res);
            return res;
        }

        public RestricaoGrupo AddRestricaoGrupo(string grupoId, double min, double max = double.PositiveInfinity)
        {
            return this.AddRestricaoGrupo(Storage.Get<GrupoAfinidade>(grupoId), min, max);
        }

        public RestricaoGrupo AddRestricaoGrupo(GrupoAfinidade grupoAfinidade, double min,
            double max = double.PositiveInfinity)
        {
            var res = new RestricaoGrupo { Min = min, Max = max, GrupoAfinidade = grupoAfinidade };
            RestricoesGrupo.Add(res);
            return res;
        }

        public RestricaoGrupo GetRestricaoGrupo(string grupoId)
        {
            var grupo = Storage.Get<GrupoAfinidade>(grupoId);
            return this.GetRestricaoGrupo(grupo);
        }

        public RestricaoGrupo GetRestricaoGrupo(GrupoAfinidade grupo)
        {
            return this.RestricoesGrupo.Find(r => r.GrupoAfinidade == grupo);
        }

        public RestricaoRelacaoNutrientes GetRestricaoRelacaoNutsById(string id)
        {
            return RestricoesRelacoesNutrientes.Find(r => r.Id == id);
        }

        public RestricaoRelacaoNutrientes GetRestricaoRelacaoNuts(string nut1Id, string nut2Id)
        {
            var nut1 = Storage.Get<Nutriente>(nut1Id);
            var nut2 = Storage.Get<Nutriente>(nut2Id);

            return this.GetRestricaoRelacaoNuts(nut1, nut2);
        }

        /// <summary>
        /// Argument order matters: nut1 must match Nutriente1 and nut2 Nutriente2, so swapping them
        /// looks for a different restriction.
        /// </summary>
        public RestricaoRelacaoNutrientes GetRestricaoRelacaoNuts(Nutriente nut1, Nutriente nut2)
        {
            return this.RestricoesRelacoesNutrientes.Find(r => r.Nutriente1 == nut1 && r.Nutriente2 == nut2);
        }

        public RestricaoRelacaoNutrientes AddRestricaoRelacaoNuts(string nut1Id, string nut2Id, double min,
            double max = double.PositiveInfinity)
        {
            var nut1 = Storage.Get<Nutriente>(nut1Id);
            var nut2 = Storage.Get<Nutriente>(nut2Id);

            return this.AddRestricaoRelacaoNuts(nut1, nut2, min, max);
        }

        public RestricaoRelacaoNutrientes AddRestricaoRelacaoNuts(Nutriente nut1, Nutriente nut2, double min,
            double max = double.PositiveInfinity)
        {
            var restricaoRelacaoNut = new RestricaoRelacaoNutrientes
            { Nutriente1 = nut1, Nutriente2 = nut2, Min = min, Max = max };
            RestricoesRelacoesNutrientes.Add(restricaoRelacaoNut);

            return restricaoRelacaoNut;
        }

        public void RemoveRestricao(Restricao restricao)
        {
            Restricoes.Remove(restricao);
        }


        public void RemoveRestricaoRelacaoNuts(RestricaoRelacaoNutrientes restricao)
        {
            RestricoesRelacoesNutrientes.Remove(restricao);
        }

        public void RemoveRestricaoGrupo(RestricaoGrupo restricao)
        {
            RestricoesGrupo.Remove(restricao);
        }

        /// <summary>
        /// Rounds both bounds to six decimals, with midpoints going away from zero, before adding:
        /// 1.23456789 becomes 1.234568, and the default infinite max stays infinite.
        /// </summary>
        public Oferta AddOfertaVB6(string mpId, double min = 0,
            double max = double.PositiveInfinity)
        {
            return AddOferta(mpId, Math.Round(min, 6, MidpointRounding.AwayFromZero),
                Math.Round(max, 6, MidpointRounding.AwayFromZero));
        }

        #region OLE

        /// <summary>
        /// Each call returns a new array of the hidden collection. Changing the array leaves the
        /// Problema unchanged, but the elements are the same objects.
        /// </summary>
        public Oferta[] GetOfertas()
        {
            return Ofertas.ToArray();
        }

        public Restricao[] GetRestricoes()
        {
            return Restricoes.ToArray();
        }

        public RestricaoGrupo[] GetRestricoesGrupo()
        {
            return RestricoesGrupo.ToArray();
        }

        public RestricaoRelacaoNutrientes[] GetRestricoesRelacaoNuts()
        {
            return RestricoesRelacoesNutrientes.ToArray();
        }

        #endregion
    }
}
