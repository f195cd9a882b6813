/*
 * A Solucao that also carries several Solucao items, which COM callers get only as an array copy
 * through GetSolucoes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class SolucaoMulti : Solucao
    {
        [ComVisible(false)]
        public IEnumerable<Solucao> Solucoes { get; set; }

        public Solucao[] GetSolucoes()
        {
            return Solucoes.ToArray();
        }
    }
}
