/*
 * Single-method contract for asynchronously applying a DisplayParameterSet.
 */
using OneOf.Core.Models;
using System.Threading.Tasks;

namespace OneOf.Core.Services
{
    public interface ITolerancesService
    {
        Task UpdateInParameters(DisplayParameterSet newParameterSet);
    }
}
