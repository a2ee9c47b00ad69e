using System.Collections.Generic;
using System.Linq;

namespace OneOf.Core.Helpers
{
    public static class EnumerableExtensions
    {
        public static int IndexOf<T>(this IEnumerable<T> source, T item) => source.ToList().IndexOf(item);
    }
}
