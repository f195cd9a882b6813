/*
 * Gathers a batch's problems and, from a batch's solutions, works out how much of each raw
 * material is used and what it costs. BatchSolucoes.Incorporacoes groups the nonzero variables of
 * all solutions by raw material into Incorporacao entries, and Incorporacoes carries one raw
 * material's figures across several batches.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class BatchProblemas
    {
        /// <summary>
        /// Hidden from COM because generic lists cannot be exposed there, so COM clients add
        /// problems through AddProblema.
        /// </summary>
        [ComVisible(false)]
        public List<Problema> Problemas { get; } = new List<Problema>();

        public void AddProblema(Problema problema)
        {
            Problemas.Add(problema);
        }
    }

    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class BatchSolucoes
    {
        /// <summary>
        /// Incorporacoes is a deferred query, so each enumeration reflects this list as it stands
        /// at that moment.
        /// </summary>
        [ComVisible(false)]
        public List<Solucao> Solucoes { get; set; } = new List<Solucao>();

        /// <summary>
        /// One entry per raw material used by the batch's solutions, with its total quantity and
        /// cost.
        /// </summary>
        [ComVisible(false)]
        public IEnumerable<Incorporacao> Incorporacoes => Solucoes
            .SelectMany(s => s.Variables.Where(v => v.Value != 0))
            .GroupBy(v => v.MateriaPrima)
            .Select(g => new Incorporacao
            {
                MateriaPrima = g.Key,
                Quantidade = g.Sum(v => v.Value),
                Valor = g.Sum(v => v.Value * v.ObjCoef)
            });

        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class Incorporacao
        {
            public MateriaPrima MateriaPrima { get; set; }
            public double Quantidade { get; set; }
            /// <summary>
            /// The sum of Value times ObjCoef over the group: quantities 3 and 2 at coefficient 10
            /// give Quantidade 5 and Valor 50.
            /// </summary>
            public double Valor { get; set; }
        }
    }

    /// <summary>
    /// One raw material across several batches: its quantity and value in each, in batch order.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Incorporacoes
    {
        public MateriaPrima MateriaPrima { get; set; }
        public double[] Quantidades { get; set; }
        public double[] Valores { get; set; }
    }
}
