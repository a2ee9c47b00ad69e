/*
 * Treats parameter sets as equal only when they are the same instance, and hashes them by Id.
 */
using System.Collections.Generic;
using OneOf.Core.Models;

namespace OneOf.ViewModels
{
    public class MultiSelectionParameterSetEqualityComparer : IEqualityComparer<ParameterSet>
    {
        public bool Equals(ParameterSet x, ParameterSet y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(ParameterSet obj)
        {
            // The same instance always has the same Id, so equal sets get equal hashes.
            return obj.Id;
        }
    }
}
