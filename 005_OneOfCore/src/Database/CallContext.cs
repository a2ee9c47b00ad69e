/*
 * Keeps named values per asynchronous flow: each name maps to one shared AsyncLocal, so a value
 * set here is seen by code awaited after it, while reading an unknown name gives null.
 */
using System.Collections.Concurrent;
using System.Threading;

namespace OneOf.Core.Database
{
    public static class CallContext
    {
        private static ConcurrentDictionary<string, AsyncLocal<object>> state = new ConcurrentDictionary<string, AsyncLocal<object>>();

        public static void SetData(string name, object data) =>
            state.GetOrAdd(name, _ => new AsyncLocal<object>()).Value = data;

        public static object GetData(string name) =>
            state.TryGetValue(name, out AsyncLocal<object> data) ? data.Value : null;
    }
}
