/*
 * Two positions relative to a group: Inside or After.
 */
namespace OneOf.Core.Models
{
    public enum GroupOrder
    {
        Inside, After
    }
}
