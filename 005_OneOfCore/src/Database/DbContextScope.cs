using System;
using System.Threading;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    /// <summary>
    /// Holds one <see cref="DbContextWrapper"/> and makes itself the ambient scope of the current
    /// async flow until it is disposed, when the scope that was ambient before it is restored.
    /// Repositories reach its context through the <see cref="AmbientDbContextLocator"/>.
    /// </summary>
    public class DbContextScope : IDbContextScope
    {
        private static readonly string AmbientDbContextScopeKey = "AmbientDbcontext_" + Guid.NewGuid();

        private readonly DbContextScope _parentScope;
        private bool _disposed;

        public DbContextWrapper DbContext { get; }

        public DbContextScope(IDbContextFactory dbContextFactory) : this(false, dbContextFactory)
        {
        }

        public DbContextScope(bool readOnly, IDbContextFactory dbContextFactory)
        {
            _parentScope = GetAmbientScope();
            DbContext = new DbContextWrapper(readOnly, dbContextFactory);
            SetAmbientScope(this);
        }

        public int SaveChanges()
        {
            return DbContext.Commit();
        }

        public Task<int> SaveChangesAsync()
        {
            return SaveChangesAsync(CancellationToken.None);
        }

        public Task<int> SaveChangesAsync(CancellationToken cancelToken)
        {
            return DbContext.CommitAsync(cancelToken);
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            DbContext.Dispose();
            if (GetAmbientScope() == this)
            {
                SetAmbientScope(_parentScope);
            }
            _disposed = true;
        }

        public static DbContextScope GetAmbientScope()
        {
            return CallContext.GetData(AmbientDbContextScopeKey) as DbContextScope;
        }

        private static void SetAmbientScope(DbContextScope scope)
        {
            CallContext.SetData(AmbientDbContextScopeKey, scope);
        }
    }
}
