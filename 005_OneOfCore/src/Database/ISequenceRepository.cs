/*
 * Sequence repository that adds full loads, name search and operation removal to CRUD and copy
 * handling.
 */
using OneOf.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OneOf.Core.Database
{
    public interface ISequenceRepository : IRepository<Sequence>, ICopyableEntityRepository<Sequence>
    {
        Task<Sequence> GetFullByIdAsync(int? sequenceId);
        Task<IEnumerable<Sequence>> GetFullAsync(int offset = 0, int limit = 20);
        /// <summary>
        /// The search limit defaults to 5, where the paged reads default to 20.
        /// </summary>
        Task<IEnumerable<Sequence>> SearchByName(string query, int limit = 5);
        Task DeleteOperation(Operation operation);
        Task DeleteOperations(IEnumerable<Operation> operations);
    }
}
