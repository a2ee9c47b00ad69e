// Stand-in for NI-DAQmx's DaqSystem and Device: the DAQ devices present on this machine. It acts
// as a plain device: what a test plugs in (Add) is listed and loaded, and the values set on a
// device's terminals are what its channels read; what a channel writes is stored there.
using System.Collections.Generic;
using System.Linq;

namespace NationalInstruments.DAQmx
{
    public class DaqSystem
    {
        private readonly List<Device> _devices = new List<Device>();

        public static DaqSystem Local { get; } = new DaqSystem();

        public string[] Devices => _devices.Select(d => d.DeviceID).ToArray();

        public Device LoadDevice(string deviceName)
        {
            return _devices.FirstOrDefault(d => d.DeviceID == deviceName)
                ?? throw new DaqException("Device identifier is invalid: " + deviceName);
        }

        // Stand-in only: plugs a device in or takes it out.
        public void Add(Device device) => _devices.Add(device);

        public void Remove(Device device) => _devices.Remove(device);
    }

    public class Device
    {
        public Device(string deviceID, long serialNumber)
        {
            DeviceID = deviceID;
            SerialNumber = serialNumber;
        }

        public string DeviceID { get; }

        public long SerialNumber { get; }

        // Stand-in only: the value on each terminal ("ai0", "ao0", "port0"); a terminal never set reads 0.
        public Dictionary<string, double> Terminals { get; } = new Dictionary<string, double>();
    }
}
