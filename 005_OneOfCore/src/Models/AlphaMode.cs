/*
 * Three modes for alpha: current, fixed or random.
 */
namespace OneOf.Core.Models
{
    public enum AlphaMode
    {
        Current,
        Fixed,
        Random
    }
}
