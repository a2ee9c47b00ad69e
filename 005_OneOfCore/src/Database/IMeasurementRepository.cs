/*
 * Measurement repository whose queries are keyed on a Watch: listing watches by date, paging a
 * watch's measurements, deleting them, and loading points.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Threading.Tasks;
using OneOf.Core.Models;

namespace OneOf.Core.Database
{
    public interface IMeasurementRepository : IRepository<Measurement>
    {
        Task<IEnumerable<Watch>> GetAllWatchesByDateAsync(DateTime? from = null, DateTime? to = null);
        /// <summary>
        /// Paging starts at offset 0 with 20 items.
        /// </summary>
        Task<IEnumerable<Measurement>> GetByWatchAsync(Watch watch, int offset = 0, int limit = 20);
        Task<IEnumerable<Measurement>> GetByWatchAsync(Watch watch, DateTime? from, DateTime? to, int offset = 0, int limit = 20);
        Task DeleteByWatchAsync(Watch watch);
        /// <summary>
        /// This overload also takes measurements to avoid while deleting.
        /// </summary>
        Task DeleteByWatchAsync(Watch watch, IEnumerable<Measurement> measurementsToAvoid);
        Task<IEnumerable<Point>> GetPointsAsync(Measurement measurement);
        /// <summary>
        /// Unlike GetPointsAsync, this takes an orientedId and returns a concrete List.
        /// </summary>
        Task<List<Point>> GetOrientedPointsAsync(Measurement measurement, int orientedId);
    }
}
