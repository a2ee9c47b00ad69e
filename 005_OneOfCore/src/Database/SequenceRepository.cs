/*
 * Provides data access for sequences and their operation trees. A sequence is stored through the
 * Operations set, since it is added and removed there. Full reads load a sequence's children, then
 * walk down any nested OperationGroup children, loading each level explicitly until a fixed depth
 * limit is reached. Deletion loads the tree the same way before removing, so the nested operations
 * are tracked. Listing queries exclude copies and sort by device type, then name. A text filter
 * matches names and, when it parses as a device type, that type too. Removals and copies are only
 * staged in the context.
 */
using Microsoft.EntityFrameworkCore;
using OneOf.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public class SequenceRepository : GenericRepository<Models.Sequence>, ISequenceRepository, ICopyableEntityRepository<Models.Sequence>
    {
        /// <summary>
        /// This is the depth passed to GetFullRecursive. A top-level group starts at 5 and loads
        /// its children. A group nested five levels below it gets depth 0, so its children stay
        /// unloaded.
        /// </summary>
        private static int MaxRecursion = 5;

        public SequenceRepository(IAmbientDbContextLocator ambientDbContextLocator) : base(ambientDbContextLocator)
        {
        }

        /// <summary>
        /// Only non-copies are listed. A limit of -1 returns every row after the offset.
        /// </summary>
        public async Task<IEnumerable<Models.Sequence>> GetFullAsync(int offset = 0, int limit = 20)
        {
            var context = GetDbContext();

            var query = context
                .Set<Models.Sequence>()
                .Where(s => s.IsCopy == false)
                .Include(s => s.Children)
                .OrderBy(p => p.DeviceType)
                .ThenBy(p => p.Name)
                .Skip(offset);

            if (limit > -1)
                query = query.Take(limit);

            var sequences = await query.ToListAsync();
            // Each group's children are loaded with one query per group, in the same context, so
            // the entities stay tracked and their nested collections are filled in.
            foreach (var sequence in sequences)
            {
                foreach (var operation in sequence.Children)
                {
                    if (operation is OperationGroup)
                        await GetFullRecursive(context, (OperationGroup)operation, MaxRecursion);
                }
            }
            return sequences;
        }

        /// <summary>
        /// A null id, or an id with no matching sequence, returns null. This read is tracked,
        /// unlike GetWithoutCopiesAsync.
        /// </summary>
        public async Task<Models.Sequence> GetFullByIdAsync(int? sequenceId)
        {
            if (sequenceId == null)
                return null;

            OneOfDbContext context = await GetDbContextAsync();

            var seq = await context.Sequences
                .Include(s => s.Children)
                .FirstOrDefaultAsync(s => s.Id == sequenceId);

            if (seq == null)
                return null;

            foreach (var operation in seq.Children)
            {
                if (operation is OperationGroup)
                    await GetFullRecursive(context, (OperationGroup)operation, MaxRecursion);
            }

            return seq;
        }

        /// <summary>
        /// Each call loads one level of children and then recurses with depth reduced by one.
        /// Operations that are not groups end the walk on their branch.
        /// </summary>
        private async Task GetFullRecursive(OneOfDbContext context, OperationGroup group, int depth)
        {
            if (depth == 0)
                return;

            await context.Entry(group)
                .Collection(g => g.Children)
                .LoadAsync();

            foreach (var operation in group.Children)
            {
                if (operation is OperationGroup)
                    await GetFullRecursive(context, (OperationGroup)operation, depth - 1);
            }
        }

        public async Task DeleteOperation(Operation operation)
        {
            if (operation == null)
                return;

            var context = await GetDbContextAsync();

            context.Operations.Remove(operation);
        }

        public async Task DeleteOperations(IEnumerable<Operation> operations)
        {
            var context = await GetDbContextAsync();

            context.Operations.RemoveRange(operations);
        }

        /// <summary>
        /// The whole tree, down to MaxRecursion levels, is loaded first, so nested operations are
        /// tracked when the sequence is removed. An unknown Id is ignored.
        /// </summary>
        public override async Task DeleteAsync(Models.Sequence entity)
        {
            OneOfDbContext context = await GetDbContextAsync();

            var toDelete = await context.Sequences
                .Include(s => s.Children)
                .FirstOrDefaultAsync(s => s.Id == entity.Id);

            if (toDelete == null)
                return;

            foreach (var operation in toDelete.Children)
            {
                if (operation is OperationGroup)
                    await GetFullRecursive(context, (OperationGroup)operation, MaxRecursion);
            }

            context.Operations.Remove(toDelete);
        }

        /// <summary>
        /// The name match uses Contains as translated for the database. Results are sorted in
        /// descending name order before at most limit rows are taken.
        /// </summary>
        public async Task<IEnumerable<Sequence>> SearchByName(string query, int limit = 5)
        {

            OneOfDbContext context = await GetDbContextAsync();
            List<Sequence> result = await context.Sequences
                .OrderByDescending(s => s.Name)
                .Where(s => s.Name.Contains(query))
                .Take(limit)
                .ToListAsync();
            return result;
        }

        public async Task<Models.Sequence> CreateCopyAsync(Models.Sequence entity)
        {
            if (entity == null)
                return null;

            OneOfDbContext context = GetDbContext();
            var copy = (Sequence)entity.Copy();
            // The copy is added through the Operations set and is saved only when the context is
            // saved.
            await context.Operations.AddAsync(copy);
            return copy;
        }

        /// <summary>
        /// Each result is paged and untracked, then gets Original set through GetOriginalAsync.
        /// </summary>
        public async Task<IEnumerable<Models.Sequence>> GetWithoutCopiesAsync(int offset = 0, int limit = 20, string filter = null)
        {
            var result = await GetImplWithoutCopy(offset, limit, filter).ToListAsync();
            foreach (var seq in result)
            {
                seq.Original = await GetOriginalAsync(seq);
            }
            return result;
        }

        /// <summary>
        /// A copy resolves to the sequence named by OriginalId, or to null if it is not found.
        /// </summary>
        public async Task<Models.Sequence> GetOriginalAsync(Models.Sequence entity)
        {
            if (entity == null)
                return null;

            if (!entity.IsCopy)
                return entity;

            return await GetByIdAsync(entity.OriginalId);
        }

        /// <summary>
        /// Copies are always excluded. A limit of -1 means no limit, and every branch returns
        /// untracked results.
        /// </summary>
        protected IQueryable<Models.Sequence> GetImplWithoutCopy(int offset, int limit, string filter = null)
        {
            var dbContext = GetDbContext();
            var query = dbContext
                .Set<Models.Sequence>()
                .Where(e => e.IsCopy == false)
                .OrderBy(p => p.DeviceType)
                .ThenBy(p => p.Name)
                .Skip(offset);

            if (string.IsNullOrEmpty(filter))
            {
                if (limit > -1)
                    query = query.Take(limit);

                return query.AsNoTracking();
            }
            else
            {
                // The parse ignores case. Enum.TryParse also accepts numeric strings, so a filter
                // of "1" matches names containing "1" as well as device type 1.
                if (Enum.TryParse(filter, true, out CommunicationApi.Enums.DeviceType type))
                {

                    // A sequence matches on either a case-insensitive name substring or an equal
                    // device type.
                    query = dbContext.Set<Models.Sequence>()
                        .Where(e => e.IsCopy == false && (e.Name.ToLower().Contains(filter.ToLower()) || e.DeviceType == type))
                        .OrderBy(p => p.DeviceType)
                        .ThenBy(p => p.Name)
                        .Skip(offset);

                    if (limit > -1)
                        query = query.Take(limit);

                    return query.AsNoTracking();
                }
                else
                {

                    query = dbContext.Set<Models.Sequence>()
                        .Where(e => e.IsCopy == false && e.Name.ToLower().Contains(filter.ToLower()))
                        .OrderBy(p => p.DeviceType)
                        .ThenBy(p => p.Name)
                        .Skip(offset);

                    if (limit > -1)
                        query = query.Take(limit);

                    return query.AsNoTracking();
                }
            }
        }

        public Task PurgeAsync(Models.Sequence entity, DeletionType deletionType) => PurgeCopyableAsync(entity, deletionType);
    }
}
