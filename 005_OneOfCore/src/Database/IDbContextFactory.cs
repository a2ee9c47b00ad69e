/*
 * Contract whose Create method returns a OneOfDbContext.
 */
namespace OneOf.Core.Database
{
    public interface IDbContextFactory
    {
        OneOfDbContext Create();
    }
}
