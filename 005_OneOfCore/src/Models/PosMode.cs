/*
 * Three position modes: angles, standard or random.
 */
namespace OneOf.Core.Models
{
    public enum PosMode
    {
        Angles,
        Standard,
        Random
    }
}
