/*
 * Disposable holder whose Get returns a OneOfDbContext.
 */
using System;

namespace OneOf.Core.Database
{
    public interface IDbContextWrapper : IDisposable
    {
        OneOfDbContext Get();
    }
}
