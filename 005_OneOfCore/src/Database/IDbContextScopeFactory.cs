/*
 * Contract that opens an IDbContextScope through Create or CreateReadOnly.
 */
namespace OneOf.Core.Database
{
    public interface IDbContextScopeFactory
    {
        IDbContextScope Create();
        IDbContextScope CreateReadOnly();
    }
}
