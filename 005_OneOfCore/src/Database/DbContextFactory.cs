/*
 * Builds a fresh database context on each Create call from the current settings, so a settings
 * change applies to contexts created afterwards. A local configuration yields a SqliteDbContext
 * and any other yields an MsSqlDbContext, both given the same logger.
 */
using OneOf.Core.Models;
using OneOf.Core.Services;

namespace OneOf.Core.Database
{
    public class DbContextFactory : IDbContextFactory
    {
        private readonly ISettingsService _settings;
        private readonly ILoggerService _logger;
        public DbContextFactory(ISettingsService settings, ILoggerService logger)
        {
            _settings = settings;
            _logger = logger;
        }
        public OneOfDbContext Create()
        {
            var config = DbConfig.CreateFromSettings(_settings);

            if (config.IsLocal)
            {
                return new SqliteDbContext(config, _logger);
            }


            return new MsSqlDbContext(config, _logger);
        }
    }
}
