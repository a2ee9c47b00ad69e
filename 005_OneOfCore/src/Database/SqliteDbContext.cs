/*
 * Configures the base context to use an SQLite file whose path comes from the configuration's Host
 * value, logging the connection string first.
 */
using Microsoft.EntityFrameworkCore;

using OneOf.Core.Models;
using OneOf.Core.Services;

namespace OneOf.Core.Database;

public class SqliteDbContext : OneOfDbContext
{
    public SqliteDbContext(DbConfig config, ILoggerService? logger) : base(config, logger)
    {
    }

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        var connectionString = $"data source={_config.Host}";

        _logger?.Debug($"Configuring SQLite DbContext with {connectionString}");

        // Sensitive data logging puts parameter and entity values into EF Core logs.
        optionsBuilder.UseSqlite(connectionString)
            .EnableSensitiveDataLogging();

        base.OnConfiguring(optionsBuilder);
    }
}
