/*
 * Three levels of movement capability: none, detection or full.
 */
namespace OneOf.Core.Models
{
    public enum MovementCapability
    {
        None,
        Detection,
        Full
    }
}
