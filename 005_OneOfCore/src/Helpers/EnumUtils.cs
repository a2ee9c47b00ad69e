using System;
using System.Collections.Generic;
using System.Linq;

namespace OneOf.Core.Helpers
{
    public static class EnumUtils
    {
        public static IEnumerable<T> Values<T>() where T : Enum => Enum.GetValues(typeof(T)).Cast<T>();
    }
}
