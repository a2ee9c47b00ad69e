using System.Threading.Tasks;
using Newtonsoft.Json;

namespace OneOf.Helpers
{
    /// <summary>
    /// JSON with the .NET type names written where the declared type differs, so lists of base
    /// types (operations of a sequence) come back as their own classes.
    /// </summary>
    public static class Json
    {
        private static readonly JsonSerializerSettings TypeNameHandlingSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto
        };

        public static async Task<string> StringifyWithTypeNameHandlingAsync(object value)
        {
            return await Task.Run(() => JsonConvert.SerializeObject(value, TypeNameHandlingSettings));
        }

        public static async Task<T> ToObjectWithTypeNameHandlingAsync<T>(this string value)
        {
            return await Task.Run(() => JsonConvert.DeserializeObject<T>(value, TypeNameHandlingSettings));
        }
    }
}
