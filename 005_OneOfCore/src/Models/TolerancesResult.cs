/*
 * Pairs the tolerance set used with whether the measurement passed it.
 */
namespace OneOf.Core.Models
{
    public class TolerancesResult
    {
        public DisplayParameterSet Tolerances { get; set; }

        public bool IsInTolerances { get; set; }
    }
}
