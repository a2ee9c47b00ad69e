/*
 * Configures Entity Framework Core for SQL Server. It builds a connection string from the DbConfig
 * fields and logs it with the password masked. It turns on sensitive data logging and connection
 * retries, then hands off to the base configuration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.Extensions.Logging;
using OneOf.Core.Models;
using OneOf.Core.Services;
using System;

namespace OneOf.Core.Database
{
    public class MsSqlDbContext : OneOfDbContext
    {
        /// <summary>
        /// Static, so one debug-output factory is shared by every context instance.
        /// </summary>
        public static readonly ILoggerFactory MyLoggerFactory =
            LoggerFactory.Create(builder => { builder.AddDebug(); });

        public MsSqlDbContext(DbConfig config, ILoggerService logger) : base(config, logger)
        {
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            string connectionString = $"data source={_config.Host};initial catalog={_config.Name};persist security info=True;user id={_config.Username};password={_config.Password};";
            // Repeats the line-25 format with the password hidden, so edit both together.
            _logger?.Debug($"Configuring SQL Server DbContext with data source={_config.Host};initial catalog={_config.Name};persist security info=True;user id={_config.Username};password=***;");
            optionsBuilder
                .UseSqlServer(connectionString, ConfigureSqlServer)
                .EnableSensitiveDataLogging(true);
            base.OnConfiguring(optionsBuilder);
        }

        /// <summary>
        /// Allows up to 10 retries with each delay capped at one minute; null adds no extra error
        /// numbers to the default transient set.
        /// </summary>
        protected void ConfigureSqlServer(SqlServerDbContextOptionsBuilder options)
        {
            //Entity Framework will try 10 times to connect to possibly flaky connections
            options.EnableRetryOnFailure(10, TimeSpan.FromMinutes(1), null);
        }
    }
}
