/*
 * Result record for one MateriaPrima that is itself a MinMax, holding quantity, percentage, price,
 * cost and limits. The per-problem breakdown in ProblemaInfo is kept off the COM interface.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using com.torroria.domain.Abstract;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class MateriaPrimaInfo : MinMax
    {
        public MateriaPrima MateriaPrima { get; set; }
        public double Quantidade { get; set; }
        public double Percentagem { get; set; }

        public double Preco { get; set; }
        public double Custo { get; set; }

        public double LowerLimit { get; set; }
        public double UpperLimit { get; set; }

        [ComVisible(false)]
        public IEnumerable<MultiProblemaInfo> ProblemaInfo { get; set; }
    }
}
