// Stand-in for NI-DAQmx's Task with its channel collections, stream and timing: a task holds the
// physical channels created on it ("Dev1/ai0"), each one a terminal of a device in DaqSystem.Local.
using System;
using System.Collections.Generic;

namespace NationalInstruments.DAQmx
{
    public class Task : IDisposable
    {
        private bool _disposed;

        public Task()
        {
            AIChannels = new AIChannelCollection(this);
            AOChannels = new AOChannelCollection(this);
            DIChannels = new DIChannelCollection(this);
            Stream = new DaqStream(this);
        }

        public AIChannelCollection AIChannels { get; }

        public AOChannelCollection AOChannels { get; }

        public DIChannelCollection DIChannels { get; }

        public DaqStream Stream { get; }

        public Timing Timing { get; } = new Timing();

        internal List<(Device Device, string Terminal)> Channels { get; } = new List<(Device, string)>();

        public event TaskDoneEventHandler Done;

        internal void AddChannel(string physicalChannel)
        {
            var parts = physicalChannel.Split('/');
            Channels.Add((DaqSystem.Local.LoadDevice(parts[0]), parts[1]));
        }

        // A generation of finite samples ends at once: Done is raised.
        public void Start()
        {
            if (_disposed) throw new ObjectDisposedException(nameof(Task));
            Done?.Invoke(this, new TaskDoneEventArgs());
        }

        public void Stop()
        {
            if (_disposed) throw new ObjectDisposedException(nameof(Task));
        }

        public void Dispose()
        {
            _disposed = true;
        }
    }

    public class AIChannelCollection
    {
        private readonly Task _task;

        internal AIChannelCollection(Task task) => _task = task;

        public void CreateVoltageChannel(string physicalChannelName, string nameToAssignChannel, AITerminalConfiguration terminalConfiguration, double minimumValue, double maximumValue, AIVoltageUnits units)
            => _task.AddChannel(physicalChannelName);
    }

    public class AOChannelCollection
    {
        private readonly Task _task;

        internal AOChannelCollection(Task task) => _task = task;

        public void CreateVoltageChannel(string physicalChannelName, string nameToAssignChannel, double minimumValue, double maximumValue, AOVoltageUnits units)
            => _task.AddChannel(physicalChannelName);
    }

    public class DIChannelCollection
    {
        private readonly Task _task;

        internal DIChannelCollection(Task task) => _task = task;

        public void CreateChannel(string lines, string nameToAssignChannel, ChannelLineGrouping grouping)
            => _task.AddChannel(lines);
    }

    public class DaqStream
    {
        internal DaqStream(Task task) => Task = task;

        internal Task Task { get; }
    }

    public class Timing
    {
        public SampleTimingType SampleTimingType { get; set; } = SampleTimingType.OnDemand;

        public double SampleClockRate { get; set; }

        public void ConfigureSampleClock(string signalSource, double rate, SampleClockActiveEdge activeEdge, SampleQuantityMode sampleMode, int samplesPerChannel)
        {
            SampleTimingType = SampleTimingType.SampleClock;
            SampleClockRate = rate;
        }
    }

    public class TaskDoneEventArgs : EventArgs
    {
    }

    public delegate void TaskDoneEventHandler(object sender, TaskDoneEventArgs e);

    public class DaqException : Exception
    {
        public DaqException(string message) : base(message)
        {
        }
    }

    public enum AITerminalConfiguration { Rse }

    public enum AIVoltageUnits { Volts }

    public enum AOVoltageUnits { Volts }

    public enum ChannelLineGrouping { OneChannelForAllLines }

    public enum SampleTimingType { OnDemand, SampleClock }

    public enum SampleClockActiveEdge { Rising }

    public enum SampleQuantityMode { FiniteSamples }
}
