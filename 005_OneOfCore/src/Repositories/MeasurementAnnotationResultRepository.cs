/*
 * Gives data access to measurement annotation results and adds no methods of its own. It passes
 * the ambient context locator to GenericRepository, which supplies all behaviour.
 */
using OneOf.Core.Database;
using OneOf.Core.Models.Measurements;
using OneOf.Core.Repositories.Interfaces;

namespace OneOf.Core.Repositories
{
    public class MeasurementAnnotationResultRepository : GenericRepository<MeasurementAnnotationResult>, IMeasurementAnnotationResultRepository
    {
        public MeasurementAnnotationResultRepository(IAmbientDbContextLocator ambientDbContextLocator) : base(ambientDbContextLocator)
        {
        }
    }
}
