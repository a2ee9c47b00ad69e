/*
 * Whether demag capability is absent or present.
 */
namespace OneOf.Core.Models
{
    public enum DemagCapability
    {
        None,
        Present
    }
}
