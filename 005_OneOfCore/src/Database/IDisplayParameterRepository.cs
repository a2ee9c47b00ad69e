using OneOf.Core.Models;

namespace OneOf.Core.Database
{
    public interface IDisplayParameterRepository : IRepository<DisplayParameterSet>, ICopyableEntityRepository<DisplayParameterSet>
    {
    }
}
