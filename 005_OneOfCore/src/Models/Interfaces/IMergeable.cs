/*
 * Contract that merges this with another object and returns an object.
 */
using System;

namespace OneOf.Core.Models.Interfaces
{
    public interface IMergeable
    {
        object Merge(Object other);
    }
}
