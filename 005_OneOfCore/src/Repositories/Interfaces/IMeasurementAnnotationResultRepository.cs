using OneOf.Core.Database;
using OneOf.Core.Models.Measurements;

namespace OneOf.Core.Repositories.Interfaces
{
    public interface IMeasurementAnnotationResultRepository : IRepository<MeasurementAnnotationResult>
    {
    }
}
