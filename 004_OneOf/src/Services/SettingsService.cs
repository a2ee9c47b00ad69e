/*
 * Reads and saves typed values in the app's local settings store through Read, ReadAsync and
 * SaveAsync, and reports the local data folder path. The GetOr family differs in how it decides
 * that a fallback is needed: by a default(T) result, by a missing key, or by a null bool?.
 */
using OneOf.Core.Services;
using OneOf.Helpers;
using System.Threading.Tasks;
using Windows.Storage;

namespace OneOf.Services
{
    public class SettingsService : ISettingsService
    {
        public T Get<T>(string key)
        {
            return ApplicationData.Current.LocalSettings.Read<T>(key);
        }

        public async Task<T> GetAsync<T>(string key)
        {
            return await ApplicationData.Current.LocalSettings.ReadAsync<T>(key);
        }

        public string GetDataPath()
        {
            return ApplicationData.Current.LocalFolder.Path;
        }

        public T GetOr<T>(string key, T defaultValue)
        {
            var value = ApplicationData.Current.LocalSettings.Read<T>(key);
            // A value equal to default(T) counts as missing. For example, with 0 stored under "n",
            // GetOr("n", 7) returns 7.
            return Equals(value, default(T)) ? defaultValue : value;
        }

        public T GetOrNonNullable<T>(string key, T defaultValue)
        {
            // Key presence is checked first, so an absent key gives defaultValue without reading.
            // A stored value equal to default(T), such as 0, is still returned.
            if (!ApplicationData.Current.LocalSettings.Values.ContainsKey(key)) { return defaultValue; }

            var value = ApplicationData.Current.LocalSettings.Read<T>(key);
            return Equals(value, defaultValue) ? defaultValue : value;
        }

        public bool GetOr(string key, bool defaultValue)
        {
            // Reading as bool? lets only a null result fall back, so a stored false comes back as
            // false. GetOr<bool> would replace that false with defaultValue.
            var value = ApplicationData.Current.LocalSettings.Read<bool?>(key);
            return value ?? defaultValue;
        }

        public async Task<bool> GetOrAsync(string key, bool defaultValue)
        {
            var value = await ApplicationData.Current.LocalSettings.ReadAsync<bool?>(key);
            return value ?? defaultValue;
        }

        public async Task<T> GetOrAsync<T>(string key, T defaultValue)
        {
            // Same default(T) rule as the synchronous GetOr<T>.
            var value = await ApplicationData.Current.LocalSettings.ReadAsync<T>(key);
            return Equals(value, default(T)) ? defaultValue : value;
        }

        public async Task<T> GetOrNonNullableAsync<T>(string key, T defaultValue)
        {
            // Same presence check as GetOrNonNullable, done before the awaited read.
            if (!ApplicationData.Current.LocalSettings.Values.ContainsKey(key)) { return defaultValue; }

            var value = await ApplicationData.Current.LocalSettings.ReadAsync<T>(key);
            return Equals(value, defaultValue) ? defaultValue : value;
        }

        public async Task SetAsync<T>(string key, T value)
        {
            await ApplicationData.Current.LocalSettings.SaveAsync(key, value);
        }
    }
}
