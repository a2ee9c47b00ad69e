/*
 * Exports a measurement to CSV, and fromDb defaults to true.
 */
using OneOf.Core.Models;
using System.Threading.Tasks;

namespace OneOf.Core.Services
{
    public interface IFileService
    {
        public Task ExportToCsv(Measurement measurement, bool fromDb = true);
    }
}
