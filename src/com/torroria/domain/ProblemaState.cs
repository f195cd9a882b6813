/*
 * Lifecycle states of a problem, with fixed numeric values zero to two.
 */
using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    [ComVisible(true)]
    public enum ProblemaState { DRAFT=0, ACTIVE=1, ARCHIVED=2 }
}
