/*
 * Produces a new DbContextScope on every call, each built from the one context factory given at
 * construction, so all scopes create their contexts the same way. Create and CreateReadOnly differ
 * only in the leading true argument the read-only variant passes.
 */
using OneOf.Core.Database;

namespace OneOf.Core.Database
{
    /// <summary>
    /// Creates scopes that provide the ambient DbContext instance.
    /// </summary>
    public class DbContextScopeFactory : IDbContextScopeFactory
    {
        /// <summary>
        /// Every scope this factory creates gets this factory. It is stored as given, so a null
        /// here reaches each scope unchanged.
        /// </summary>
        private readonly IDbContextFactory _dbContextFactory;

        /// <summary>
        /// Creates a new instance of a <see cref="DbContextScopeFactory"/> object using the given <see cref="IDbContextFactory"/>.
        /// </summary>
        /// <param name="dbContextFactory">The factory used to create <see cref="OneOfDbContext"/> instances.</param>
        public DbContextScopeFactory(IDbContextFactory dbContextFactory)
        {
            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// Creates a <see cref="IDbContextScope"/> object.
        /// </summary>
        /// <returns>
        /// The newly created scope.
        /// </returns>
        public IDbContextScope Create()
        {
            return new DbContextScope(_dbContextFactory);
        }

        /// <summary>
        /// Creates a read-only <see cref="IDbContextScope"/> object.
        /// </summary>
        /// <returns>
        /// The newly created scope.
        /// </returns>
        public IDbContextScope CreateReadOnly()
        {
            return new DbContextScope(true, _dbContextFactory);
        }
    }
}
