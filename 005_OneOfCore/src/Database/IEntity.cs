/*
 * Base contract for stored entities: a settable integer Id.
 */
namespace OneOf.Core.Database
{
    public interface IEntity
    {
        public int Id { get; set; }
    }
}
