/*
 * Whether a nutrient level was summed from raw materials or evaluated from an expression.
 */
using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    [ComVisible(true)]
    public enum NutrienteInfoTeorSource
    {
        SUM_MP,
        EVAL_SOLUCAO
    }
}
