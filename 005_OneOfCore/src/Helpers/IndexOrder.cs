/*
 * Ascending or descending direction for ordering by index.
 */
namespace OneOf.Core.Helpers
{
    public enum IndexOrder
    {
        Ascending, Descending
    }
}
