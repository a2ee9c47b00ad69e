/*
 * Holds at most one OneOfDbContext, created from a factory on the first Get, and finishes with
 * exactly one Commit, CommitAsync or Rollback before Dispose. Commit saves pending changes unless
 * the wrapper is read-only. Rollback only marks the wrapper completed, so unsaved changes are
 * dropped when the context is disposed. Either call sets the completed flag, and any later
 * completion throws. Dispose completes an unfinished wrapper itself and swallows any error, then
 * disposes the context; after that every call except Dispose throws ObjectDisposedException.
 */
using Microsoft.EntityFrameworkCore;
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    /// <summary>
    /// Wrapper class for DbContext
    /// </summary>
    public class DbContextWrapper : IDbContextWrapper
    {
        /// <summary>
        /// Set once at construction. When true, Get turns off automatic change detection and Commit
        /// skips SaveChanges, so a read-only wrapper never writes.
        /// </summary>
        private bool _isReadOnly;
        private bool _isDisposed;
        /// <summary>
        /// Becomes true after the first Commit, CommitAsync or Rollback, even one that fails. It
        /// blocks any further completion and tells Dispose whether it must complete the wrapper
        /// itself.
        /// </summary>
        private bool _isCompleted;

        /// <summary>
        /// May be null, in which case Get always returns null and no context is ever created.
        /// </summary>
        private readonly IDbContextFactory _dbContextFactory;
        /// <summary>
        /// Created by the first Get, then disposed and cleared by Dispose. If Get is never called
        /// it stays null, and Commit saves nothing and returns 0.
        /// </summary>
        private OneOfDbContext _initializedDbContext;
        /// <summary>
        /// Creates a new instance of a <see cref="DbContextWrapper"/> object.
        /// </summary>
        /// <param name="isReadOnly">true if the DbContext instances should be in Read Only mode.</param>
        /// <param name="dbContextFactory">The factory used to create the DbContext.</param>
        public DbContextWrapper(bool isReadOnly = false, IDbContextFactory dbContextFactory = null)
        {
            _isCompleted = false;
            _isDisposed = false;

            _isReadOnly = isReadOnly;

            _dbContextFactory = dbContextFactory;
        }

        /// <summary>
        /// Gives access to the inner dbcontext. Null if not initialized yet.
        /// </summary>
        internal DbContext InitializedDbContext => _initializedDbContext;

        /// <summary>
        /// Gets the DbContext instance, creating it on first use. Null if no factory is set.
        /// </summary>
        /// <returns>The DbContext.</returns>
        public OneOfDbContext Get()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException("DbContextCollection");
            }
            if(_dbContextFactory == null)
            {
                return null;
            }

            // Only the first call creates the context, so every caller during the wrapper's
            // lifetime shares one instance and one change tracker.
            if (_initializedDbContext == null)
            {
                _initializedDbContext = _dbContextFactory.Create();
                if (_isReadOnly)
                {
                    // With automatic detection off, EF Core no longer scans tracked entities for
                    // edits on its own. Edits made through a read-only wrapper therefore go
                    // unnoticed, which matches Commit never saving them.
                    _initializedDbContext.ChangeTracker.AutoDetectChangesEnabled = false;
                }
            }
               
            return _initializedDbContext;
        }

        /// <summary>
        /// Tries to commit all changes made on the DbContext.
        /// </summary>
        /// <exception cref="InvalidOperationException">If Commit is called more than once.</exception>
        /// <exception cref="ObjectDisposedException">If called after object has been disposed.</exception>
        /// <returns>The number of objects written to the underlying database.</returns>
        public int Commit()
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException("DbContextCollection");
            }

            if (_isCompleted)
            {
                throw new InvalidOperationException(
                    "You can't call Commit() more than once on a DbContextWrapper. " +
                    "All the changes in the DbContext instances managed by this collection have already been " +
                    "saved or rollback and all database transactions have been completed and closed. If you wish to make more data " +
                    "changes, create a new DbContextWrapper and make your changes there.");
            }

            // Best effort. 
            ExceptionDispatchInfo lastError = null;
            int c = 0;
            // When Get was never called there is nothing to save, and the result is 0.
            if (_initializedDbContext != null)
            {
                try
                {
                    if (!_isReadOnly)
                    {
                        c += _initializedDbContext.SaveChanges();
                    }
                }
                catch (Exception e)
                {
                    // The error is captured instead of thrown at once so the wrapper is still
                    // marked completed. Throw below then rethrows it with its original stack
                    // trace.
                    lastError = ExceptionDispatchInfo.Capture(e);
                }
            }
            _isCompleted = true;

            if (lastError != null)
            {
                lastError.Throw();
            }
            // The result is the number of entries SaveChanges wrote, or 0 for a read-only wrapper
            // or one without a context.
            return c;
        }


        /// <summary>
        /// Tries to commit all changes made on the DbContext.
        /// </summary>
        /// <exception cref="InvalidOperationException">If Commit is called more than once.</exception>
        /// <exception cref="ObjectDisposedException">If called after object has been disposed.</exception>
        public Task<int> CommitAsync()
        {
            return CommitAsync(CancellationToken.None);
        }

        /// <summary>
        /// Tries to commit all changes made on the DbContext.
        /// </summary>
        /// <param name="cancelToken">Cancellation token</param>
        /// <exception cref="InvalidOperationException">If Commit is called more than once.</exception>
        /// <exception cref="ObjectDisposedException">If called after object has been disposed.</exception>
        public async Task<int> CommitAsync(CancellationToken cancelToken)
        {
            if (_isDisposed)
            {
                throw new ObjectDisposedException("DbContextCollection");
            }

            if (_isCompleted)
            {
                throw new InvalidOperationException(
                    "You can't call Commit() more than once on a DbContextWrapper. " +
                    "All the changes in the DbContext instances managed by this collection have already been " +
                    "saved or rollback and all database transactions have been completed and closed. If you wish to make more data " +
                    "changes, create a new DbContextWrapper and make your changes there.");
            }

            // Best effort. 
            ExceptionDispatchInfo lastError = null;
            int c = 0;
            if (_initializedDbContext != null)
            {
                try
                {
                    if (!_isReadOnly)
                    {
                        // As in Commit, a failure or a cancellation is captured and rethrown only
                        // after the wrapper is marked completed. ConfigureAwait(false) continues
                        // without the caller's synchronization context.
                        c += await _initializedDbContext.SaveChangesAsync(cancelToken).ConfigureAwait(false);
                    }
                }
                catch (Exception e)
                {
                    lastError = ExceptionDispatchInfo.Capture(e);
                }
            }
            _isCompleted = true;

            if (lastError != null)
            {
                lastError.Throw();
            }
            return c;
        }

        /// <summary>
        /// Rollbacks the transaction
        /// </summary>
        public void Rollback()
        {
            if(_isDisposed)
            {
                throw new ObjectDisposedException("DbContextCollection");
            }
            if(_isCompleted)
            {
                throw new InvalidOperationException(
                    "You can't call Rollback() more than once on a DbContextWrapper. " +
                    "All the changes in the DbContext instances managed by this collection have already been " +
                    "saved or rollback and all database transactions have been completed and closed. If you wish to make more data " +
                    "changes, create a new DbContextWrapper and make your changes there.");
            }
            // Rollback touches no database. It only marks the wrapper completed, and pending
            // changes are lost when Dispose discards the context.
            _isCompleted = true;
        }

        /// <inheritdoc/>
        public void Dispose()
        {
            if(_isDisposed)
            {
                return;
            }

            // An unfinished wrapper is completed here: a read-only one by Commit, which saves
            // nothing, and a writable one by Rollback, so changes never committed explicitly are
            // discarded. Exceptions are swallowed so disposal always goes on.
            if (!_isCompleted)
            {
                try
                {
                    if (_isReadOnly)
                    {
                        this.Commit();
                    } 
                    else
                    {
                        this.Rollback();
                    }                   
                }
                catch (Exception)  { }
            }
            if (_initializedDbContext != null)
            {
                try
                {
                    // Errors from disposing the context are also ignored, so the wrapper always
                    // ends up disposed with its context cleared.
                    _initializedDbContext.Dispose();
                }
                catch (Exception)  { }
            }

            _initializedDbContext = null;
            _isDisposed = true;
        }
    }
}
