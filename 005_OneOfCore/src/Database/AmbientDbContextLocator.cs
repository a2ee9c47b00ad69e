/*
 * Returns the database context of the current ambient DbContextScope, or null when no ambient
 * scope exists.
 */
namespace OneOf.Core.Database
{
    public class AmbientDbContextLocator : IAmbientDbContextLocator
    {
        public OneOfDbContext Get()
        {
            var scope = DbContextScope.GetAmbientScope();
            return scope?.DbContext.Get();
        }
    }
}
