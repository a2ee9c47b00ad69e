/*
 * Controls sequences: starts or stops one across a device collection, restarts it on a single
 * acoustic device, updates the Sequence, and signals MM2000 sequence state changes through an
 * event.
 */
using OneOf.Core.Models;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace OneOf.Core.Services
{
    public interface ISequenceService
    {
        event EventHandler MM2000SequenceStateChanged;

        Task StartSequence(ObservableCollection<Device> devices);
        Task StopSequence(ObservableCollection<Device> devices);
        Task RestartSequence(AccousticDevice device);
        Task UpdateSequence(Sequence sequence);
    }
}
