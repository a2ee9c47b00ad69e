/*
 * Two insertion positions: First or Last.
 */
namespace OneOf.Core.Models
{
    public enum InsertPosition
    {
        First, Last
    }
}
