/*
 * COM-visible enum naming two movement kinds, Entrada and Saida.
 */
using System.Runtime.InteropServices;

[ComVisible(true)]
public enum MovimentoTipo
{
    Entrada,
    Saida
}
