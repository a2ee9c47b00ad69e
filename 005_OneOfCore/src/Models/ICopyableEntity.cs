/*
 * Entity that can produce copies of itself, with each copy linked back through a nullable
 * OriginalId.
 */
using OneOf.Core.Database;
using System;

namespace OneOf.Core.Models
{
    public interface ICopyableEntity : IEntity
    {
        int? OriginalId { get; set; }
        bool IsCopy { get; set; }
        object Copy();
        bool IsRelated(Object other);
    }
}
