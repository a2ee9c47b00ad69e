/*
 * Compares parameter sets by value: two nulls are equal, a single null is unequal, and anything
 * else is left to ParameterSet's own Equals.
 */
using System.Collections.Generic;
using OneOf.Core.Models;

namespace OneOf.ViewModels
{
    public class ParameterSetEqualityComparer : IEqualityComparer<ParameterSet>
    {
        public bool Equals(ParameterSet x, ParameterSet y)
        {
            if (x is null && y is null)
            {
                return true;
            }

            if (x is null || y is null)
            {
                return false;
            }

            return x.Equals(y);
        }

        public int GetHashCode(ParameterSet obj)
        {
            // Id 5 with OriginalId 3 hashes as 6. A null OriginalId makes the XOR null, which
            // becomes 0.
            return (obj.Id ^ obj.OriginalId).GetValueOrDefault().GetHashCode();
        }
    }
}
