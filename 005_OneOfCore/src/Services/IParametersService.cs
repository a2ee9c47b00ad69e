/*
 * Applies a new ParameterSet asynchronously, either to a given device list with a differential
 * flag or without a device list.
 */
using OneOf.Core.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OneOf.Core.Services
{
    public interface IParametersService
    {
        Task UpdateParameterSet(IList<AccousticDevice> devices, ParameterSet newParameterSet, bool differential);
        Task UpdateParameterSet(ParameterSet newParameterSet);
    }
}
