using OneOf.Core.Helpers;
using OneOf.Core.Services;

namespace OneOf.Core.Models
{
    /// <summary>
    ///     Where the database is: a local SQLite file (Host is its path) or a SQL Server database
    /// </summary>
    public class DbConfig
    {
        public bool IsLocal { get; set; }
        public string Host { get; set; }
        public string Name { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }

        public static DbConfig CreateFromSettings(ISettingsService settings)
        {
            var isLocal = settings.GetOr(SettingsItems.DatabaseIsLocal, true);
            return new DbConfig
            {
                IsLocal = isLocal,
                Host = settings.GetOr(SettingsItems.DatabaseHost, isLocal ? settings.GetDataPath() + "\\oneof.dat" : null),
                Name = settings.GetOr<string>(SettingsItems.DatabaseName, null),
                Username = settings.GetOr<string>(SettingsItems.DatabaseUsername, null),
                Password = settings.GetOr<string>(SettingsItems.DatabasePassword, null),
            };
        }
    }
}
