/*
 * Contract whose parameterless Get returns a OneOfDbContext.
 */
namespace OneOf.Core.Database
{
    public interface IAmbientDbContextLocator
    {
        OneOfDbContext Get();
    }
}
