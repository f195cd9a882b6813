/*
 * Problem kinds numbered from one, so zero names no kind.
 */
using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    [ComVisible(true)]
    public enum ProblemaType
    {
        RACAO=1,
        CRESCIMENTO=2,
        LEITE=3
    }
}
