/*
 * Disposable unit of work that exposes a wrapped context and sync and async save methods, each
 * returning an int.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public interface IDbContextScope : IDisposable
    {
        int SaveChanges();
        Task<int> SaveChangesAsync();
        Task<int> SaveChangesAsync(CancellationToken cancelToken);
        DbContextWrapper DbContext { get; }
    }
}
