/*
 * Two insertion sides: Previous or Next.
 */
namespace OneOf.Core.Models
{
    public enum InsertOrder
    {
        Previous, Next
    }
}
