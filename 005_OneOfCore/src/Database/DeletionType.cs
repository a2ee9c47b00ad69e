/*
 * Selects soft or hard deletion for ICopyableEntityRepository.PurgeAsync.
 */
namespace OneOf.Core.Database
{
    public enum DeletionType
    {
        Soft,
        Hard
    }
}
