/*
 * Measurement saving contract: Start and Stop control it, SavingInterval sets its interval, and
 * ManualSave saves the given devices.
 */
using OneOf.Core.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OneOf.Core.Services
{
    public interface IMeasurementService
    {
        TimeSpan SavingInterval { get; set; }

        void Start();

        void Stop();

        Task ManualSave(IEnumerable<Device> devices);
    }
}
