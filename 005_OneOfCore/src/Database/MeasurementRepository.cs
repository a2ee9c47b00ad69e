/*
 * Reads and deletes measurement records through the Entity Framework context returned by
 * GetDbContextAsync from the ambient locator. Queries filter by watch id and an optional day
 * range, eager-load related data, order newest first by StartTimeUtc, and return untracked lists.
 * Delete and update methods only change entity states on the shared context; none of them saves,
 * so the changes are written when the surrounding unit of work commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;

namespace OneOf.Core.Database
{
    public class MeasurementRepository : GenericRepository<Measurement>, IMeasurementRepository
    {
        private readonly ISequenceRepository _sequenceRepository;
        private readonly IDisplayParameterRepository _displayParameterRepository;
        private readonly IParameterRepository _parameterRepository;

        public MeasurementRepository(IAmbientDbContextLocator ambientDbContextLocator, ISequenceRepository sequenceRepository, IDisplayParameterRepository displayParameterRepository, IParameterRepository parameterRepository) : base(ambientDbContextLocator)
        {
            _sequenceRepository = sequenceRepository;
            _displayParameterRepository = displayParameterRepository;
            _parameterRepository = parameterRepository;
        }

        public async Task<IEnumerable<Watch>> GetAllWatchesByDateAsync(DateTime? from = null, DateTime? to = null)
        {
            // A null bound leaves that end open (MinValue or MaxValue). A given "from" is cut back
            // to midnight, so the whole start day is included.
            from = from == null ? DateTime.MinValue : ((DateTime)from).Date;
            // "to" becomes the last tick of its day, so 15:00 on some day turns into
            // 23:59:59.9999999 of that same day and includes every measurement started on it.
            to = to == null ? DateTime.MaxValue : ((DateTime)to).Date.AddDays(1).AddTicks(-1);
            // Measurements without a watch are skipped, and Distinct collapses a watch that
            // appears in several measurements into one entry.
            return await (await GetDbContextAsync()).Measurements.Where(m => m.WatchId != null && m.StartTime >= from && m.StartTime <= to).Include(m => m.Watch).OrderByDescending(p => p.StartTimeUtc).Select(m => m.Watch).Distinct().AsNoTracking().ToListAsync();
        }

        public async Task<IEnumerable<Measurement>> GetByWatchAsync(Watch watch, int offset = 0, int limit = 20)
        {
            if (watch == null)
            {
                // A null watch returns an empty result without querying the database.
                return Enumerable.Empty<Measurement>();
            }
            var result = (await GetDbContextAsync()).Measurements.Where(m => m.WatchId == watch.Id)
                .Include(m => m.Device)
                .Include(m => m.OrientedMeasurements)
                .Include(m => m.MeasurementsDisplayParameterSet)
                .Include(m => m.Watch)
                .Include(m => m.Sequence)
                .Include(m => m.MeasurementsParameterSets)
                .OrderByDescending(p => p.StartTimeUtc)
                .Skip(offset)
                .AsNoTracking();
            // Skip runs after the newest-first ordering, so the offset pages back from the latest
            // measurement. Any limit of -1 or less returns every remaining row, and 0 returns an
            // empty list.
            if (limit > -1)
            {
                result = result.Take(limit);
            }

            return await result.ToListAsync();
        }

        public async Task<IEnumerable<Measurement>> GetByWatchAsync(Watch watch, DateTime? from, DateTime? to, int offset = 0, int limit = 20)
        {
            if (watch == null)
            {
                return Enumerable.Empty<Measurement>();
            }

            // Widens the bounds to whole days in the same way as GetAllWatchesByDateAsync, so a
            // single day can be passed as both from and to.
            from = from == null ? DateTime.MinValue : ((DateTime)from).Date;
            to = to == null ? DateTime.MaxValue : ((DateTime)to).Date.AddDays(1).AddTicks(-1);
            var result = (await GetDbContextAsync()).Measurements
                .Where(m => m.WatchId == watch.Id && m.StartTime >= from && m.StartTime <= to)
                .Include(m => m.Device)
                .Include(m => m.OrientedMeasurements)
                .Include(m => m.MeasurementsDisplayParameterSet)
                .Include(m => m.Watch)
                .Include(m => m.Sequence)
                .Include(m => m.MeasurementsParameterSets)
                .OrderByDescending(p => p.StartTimeUtc)
                .Skip(offset)
                .AsNoTracking();
            if (limit > -1)
            {
                result = result.Take(limit);
            }

            return await result.ToListAsync();
        }

        public async Task DeleteByWatchAsync(Watch watch)
        {
            OneOfDbContext context = await GetDbContextAsync();
            List<Measurement> measurements = await context.Measurements.Where(m => m.WatchId == watch.Id)
                .Include(m => m.Points)
                .Include(m => m.MeasurementsParameterSets)
                .Include(m => m.OrientedMeasurements)
                .Include(m => m.MeasurementsDisplayParameterSet)
                .AsNoTracking()
                .ToListAsync();
            // Marks the loaded measurements as deleted on the shared context. Nothing is removed
            // from the database until that context is saved.
            context.RemoveRange(measurements);
        }

        public async Task DeleteByWatchAsync(Watch watch, IEnumerable<Measurement> measurementsToAvoid)
        {
            OneOfDbContext context = await GetDbContextAsync();
            // Loads every measurement of the watch except those in measurementsToAvoid. The rows
            // are tracked together with their child collections before they are marked for
            // removal.
            List<Measurement> measurements = await context.Measurements.Where(m => m.WatchId == watch.Id && !measurementsToAvoid.Contains(m))
                .Include(m => m.MeasurementsParameterSets)
                .Include(m => m.OrientedMeasurements)
                .Include(m => m.MeasurementsDisplayParameterSet)
                .ToListAsync();
            context.RemoveRange(measurements);
        }


        public async Task<IEnumerable<Point>> GetPointsAsync(Measurement measurement)
        {
            var context = await GetDbContextAsync();
            // Returns the points in ascending Timestamp order, each with its magnetization data.
            return await context.Points.Where(p => p.MeasurementId == measurement.Id)
                .OrderBy(p => p.Timestamp)
                .Include(p => p.MeasurementsMagnetizationData)
                .AsNoTracking()
                .ToListAsync();
        }

        public async Task<List<Point>> GetOrientedPointsAsync(Measurement measurement, int orientedId)
        {
            var context = await GetDbContextAsync();
            // Narrows the points to those of one oriented measurement within the given
            // measurement.
            return await context.Points.Where(p => p.MeasurementId == measurement.Id && p.OrientedMeasurementId == orientedId)
                .OrderBy(p => p.Timestamp)
                .Include(p => p.MeasurementsMagnetizationData)
                .AsNoTracking()
                .ToListAsync();
        }

        public async Task RemoveChildren(Operation child)
        {
            var context = await GetDbContextAsync();
            if (child is OperationGroup)
            {
                // Removes children depth first, before the parent. ToList takes a copy first, so
                // the loop does not walk the Children collection while nested removals run.
                foreach (var c in ((OperationGroup)child).Children.ToList()) await RemoveChildren(c);
            }
            context.Remove(child);
        }

        public override async Task DeleteAsync(Measurement entity)
        {
            var context = await GetDbContextAsync();
            // Loading through the context, with the child collections included, makes the
            // measurement and those children tracked before Remove marks them deleted.
            var measurement = await context.Measurements.Where(p => p.Id == entity.Id)
                .Include(m => m.MeasurementsParameterSets)
                .Include(m => m.OrientedMeasurements)
                .Include(m => m.MeasurementsDisplayParameterSet)
                .FirstOrDefaultAsync();
            context.Remove(measurement);
        }

        public override async Task UpdateAsync(Measurement entity, bool acceptChanges = true)
        {
            var context = await GetDbContextAsync();
            // Update attaches the entity and the graph reachable from it as modified. The database
            // is written when the caller saves the context.
            context.Update(entity);
        }
    }
}
