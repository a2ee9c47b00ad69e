// Stand-in for NI-DAQmx's single-sample readers and writer: they read the values on the terminals
// of the task's channels and store a written value on the output terminal.
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.DAQmx
{
    public class AnalogMultiChannelReader
    {
        private readonly DaqStream _stream;

        public AnalogMultiChannelReader(DaqStream stream) => _stream = stream;

        public double[] ReadSingleSample()
        {
            return _stream.Task.Channels.Select(c => c.Device.Terminals.GetValueOrDefault(c.Terminal)).ToArray();
        }
    }

    public class DigitalSingleChannelReader
    {
        private readonly DaqStream _stream;

        public DigitalSingleChannelReader(DaqStream stream) => _stream = stream;

        public uint ReadSingleSamplePortUInt32()
        {
            var channel = _stream.Task.Channels.FirstOrDefault();
            if (channel.Device == null) throw new DaqException("The task has no channel");
            return (uint)channel.Device.Terminals.GetValueOrDefault(channel.Terminal);
        }
    }

    public class AnalogSingleChannelWriter
    {
        private readonly DaqStream _stream;

        public AnalogSingleChannelWriter(DaqStream stream) => _stream = stream;

        public void WriteSingleSample(bool autoStart, double data)
        {
            var channel = _stream.Task.Channels.FirstOrDefault();
            if (channel.Device == null) throw new DaqException("The task has no channel");
            channel.Device.Terminals[channel.Terminal] = data;
        }

        // The output keeps the last sample of the buffer.
        public void WriteMultiSample(bool autoStart, double[] data)
        {
            WriteSingleSample(autoStart, data[data.Length - 1]);
        }
    }
}
