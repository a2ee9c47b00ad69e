/*
 * Wraps one entity of any type, fixed at construction, read-only afterwards.
 */
namespace OneOf.Helpers
{
    public class EntityUpdateMessage<T>
    {
        public EntityUpdateMessage(T entity)
        {
            Entity = entity;
        }
        public T Entity { get; }
    }
}
