/*
 * Names the three comparison kinds a restriction can express.
 */
namespace TorroRia.Optimization.OptimizationDTO
{
    public enum RestrictionType
    {
        /// <summary>
        /// Numbering from 1 leaves the default value 0 without a name.
        /// </summary>
        LessOrEqualThan = 1,
        GreaterOrEqualThan = 2,
        Equals = 3
    }
}
