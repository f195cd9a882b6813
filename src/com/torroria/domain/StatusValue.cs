/*
 * Solver outcome codes with fixed numbers. Zero is undefined and one is optimal. Two to ten name
 * kinds of infeasibility, and eleven is an accuracy error.
 */
using System.Runtime.InteropServices;
namespace com.torroria.domain
{
    [ComVisible(true)]
    public enum StatusValue
    {
        UNDEFINED = 0,
        OPTIMAL = 1,
        INFEASIBLE = 2,
        INFEASIBLE_OFFERS_MISSING = 3,
        INFEASIBLE_OFFERS_PRICE_MISSING = 4,
        INFEASIBLE_OFFERS_SUM_MINS_GREATER_THAN_BATCH = 5,
        INFEASIBLE_MIN_GREATER_THAN_MAX = 6,
        INFEASIBLE_MIN_WITHOUT_PRICE = 7,
        INFEASIBLE_RESTRICTION_MIN = 8,
        INFEASIBLE_RESTRICTION_INVALID_VALUE = 9,
        INFEASIBLE_RELAX_FAILED = 10,
        ACCURACY_ERROR = 11
    }

}
