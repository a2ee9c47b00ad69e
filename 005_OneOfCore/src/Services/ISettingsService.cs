/*
 * Key-based settings store with typed sync and async reads, reads that fall back to a default,
 * async writes and a data path.
 */
using System.Threading.Tasks;

namespace OneOf.Core.Services
{
    public interface ISettingsService
    {
        Task<T> GetAsync<T>(string key);

        T Get<T>(string key);

        Task<T> GetOrAsync<T>(string key, T defaultValue);
        /// <summary>
        /// Non-generic bool overloads sit beside the generic GetOr methods.
        /// </summary>
        Task<bool> GetOrAsync(string key, bool defaultValue);
        T GetOr<T>(string key, T defaultValue);

        T GetOrNonNullable<T>(string key, T defaultValue);
        Task<T> GetOrNonNullableAsync<T>(string key, T defaultValue);

        bool GetOr(string key, bool defaultValue);

        Task SetAsync<T>(string key, T value);
        string GetDataPath();
    }
}
