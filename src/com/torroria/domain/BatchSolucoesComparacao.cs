/*
 * Lines up solutions side by side by raw material. Callers add BatchSolucoes in order, then
 * compara gathers every MateriaPrima used in any of them. For each one it builds an Incorporacoes
 * whose Quantidades and Valores hold one slot per added solution, in the order they were added,
 * with 0 where that solution lacks it. For example, if the first solution has X at 5 and the
 * second lacks X, then Quantidades is [5, 0].
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public class BatchSolucoesComparacao
    {
        /// <summary>
        /// Hidden from COM, so COM clients fill it through add.
        /// </summary>
        [ComVisible(false)]
        public List<BatchSolucoes> Solucoes { get; private set; }
        public BatchSolucoesComparacao()
        {
            Solucoes = new List<BatchSolucoes>();
        }

        public void add(BatchSolucoes sols)
        {
            Solucoes.Add(sols);
        }

        /// <summary>
        /// Each Incorporacoes has arrays as long as Solucoes. With no solutions added, the result
        /// is an empty array.
        /// </summary>
        public Incorporacoes[] compara()
        {
            var allIncorps = Solucoes.Select(e => e.Incorporacoes);
            return allIncorps.SelectMany(e => e).Select(e => e.MateriaPrima).Distinct().Select(mp => new Incorporacoes
            {
                MateriaPrima = mp,
                Quantidades = allIncorps.Select(i =>
                {
                    // SingleOrDefault throws if one solution lists the same MateriaPrima twice.
                    var incop = i.SingleOrDefault(e => e.MateriaPrima == mp);
                    if (incop == null)
                    {
                        return 0;
                    }
                    return incop.Quantidade;
                }).ToArray(),
                Valores = allIncorps.Select(i =>
                {
                    var incop = i.SingleOrDefault(e => e.MateriaPrima == mp);
                    if (incop == null)
                    {
                        return 0;
                    }
                    return incop.Valor;
                }).ToArray(),
            }).ToArray();
        }
    }
}
