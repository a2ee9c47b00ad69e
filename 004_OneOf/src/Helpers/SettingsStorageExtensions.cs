using System.Threading.Tasks;
using Newtonsoft.Json;
using Windows.Storage;

namespace OneOf.Helpers
{
    /// <summary>
    /// Values are kept in the settings container as JSON text, so any type can be stored; a
    /// missing key reads as default(T).
    /// </summary>
    public static class SettingsStorageExtensions
    {
        public static T Read<T>(this ApplicationDataContainer settings, string key)
        {
            if (settings.Values.TryGetValue(key, out object obj))
            {
                return JsonConvert.DeserializeObject<T>((string)obj);
            }

            return default;
        }

        public static async Task<T> ReadAsync<T>(this ApplicationDataContainer settings, string key)
        {
            if (settings.Values.TryGetValue(key, out object obj))
            {
                return await Task.Run(() => JsonConvert.DeserializeObject<T>((string)obj));
            }

            return default;
        }

        public static async Task SaveAsync<T>(this ApplicationDataContainer settings, string key, T value)
        {
            settings.Values[key] = await Task.Run(() => JsonConvert.SerializeObject(value));
        }
    }
}
