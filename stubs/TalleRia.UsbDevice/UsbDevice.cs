// Stand-in for the Hall probe's USB device class (TalleRia.UsbDevice), with only the members
// HallProbe calls. It acts as a plain device: the probes plugged in are the entries of Probes, a
// device opened at an index talks to the probe there, and the readings a test takes on a probe
// (Probe.Measure) come back through FluxDensity, Reading, LogReadings and NewDataReceived.
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalleRia
{
    public class UsbDevice : IDisposable
    {
        public enum DeviceTypes { None, HallProbe }

        public struct Readings
        {
            public ushort Number;
            public double Value;
        }

        public delegate void NewDataReceivedEventHandler(int number, double tesla);

        public delegate void ErrorEventEventHandler(string message, int index, int serial, ref bool handled);

        // Stand-in only: a Hall probe on USB, with its settings and the readings it has taken.
        public class Probe
        {
            public int SerialNumber = 1;
            public string Name = "Hall probe", Version = "1.0", Information = "", Resolution = "0.01";
            public bool ContainsNtc, Zero, AutoRange, CorLin, CorTemp;
            public byte Filter, Sampling, Range;
            public double Celsius = 20;
            public float MaxVal, MaxCal;
            public float[] Ranges = new float[0], Offsets = new float[0];
            internal readonly List<Readings> Log = new List<Readings>();
            internal readonly List<UsbDevice> Opened = new List<UsbDevice>();
            internal double Max = double.MinValue, Min = double.MaxValue;

            public void Measure(double tesla)
            {
                var reading = new Readings { Number = unchecked((ushort)(Log.Count + 1)), Value = tesla };
                Log.Add(reading);
                Max = Math.Max(Max, tesla);
                Min = Math.Min(Min, tesla);
                foreach (var device in Opened.Where(d => d.DataEventEnabled).ToList())
                    device.NewDataReceived?.Invoke(reading.Number, reading.Value);
            }
        }

        public static readonly List<Probe> Probes = new List<Probe>();

        public static string errMessage;
        public static int errDevIndex;
        public static uint errSerial;

        public static event ErrorEventEventHandler ErrorEvent;

        private readonly Probe _probe;

        public UsbDevice(int index, DeviceTypes type)
        {
            if (type == DeviceTypes.HallProbe && index >= 0 && index < Probes.Count)
            {
                _probe = Probes[index];
                DeviceType = DeviceTypes.HallProbe;
            }
            else
            {
                // Nothing answered at that index: a probe that reads as serial 0.
                _probe = new Probe { SerialNumber = 0 };
                errDevIndex = index;
                errSerial = 0;
            }
            _probe.Opened.Add(this);
        }

        public event NewDataReceivedEventHandler NewDataReceived;

        public DeviceTypes DeviceType { get; }

        public bool DataEventEnabled { get; set; }

        public string Version => _probe.Version;

        public static string ErrorMessage => errMessage;

        public static int ErrorDeviceIndex => errDevIndex;

        public static uint ErrorSerialNumber => errSerial;

        public static int NumberOfHallProbes => Probes.Count;

        public bool Restore(uint serial) => DeviceType == DeviceTypes.HallProbe && (serial == uint.MaxValue || serial == (uint)_probe.SerialNumber);

        public int GetSerialNumber() => _probe.SerialNumber;

        public string GetName() => _probe.Name;

        public Readings Reading() => _probe.Log.LastOrDefault();

        public Readings[] LogReadings(int count) => _probe.Log.Skip(Math.Max(0, _probe.Log.Count - count)).ToArray();

        public double FluxDensity() => Reading().Value;

        public double FluxDensityMax() => _probe.Log.Count == 0 ? 0 : _probe.Max;

        public double FluxDensityMin() => _probe.Log.Count == 0 ? 0 : _probe.Min;

        public void MaxReset()
        {
            _probe.Max = double.MinValue;
            _probe.Min = double.MaxValue;
        }

        public double Celsius() => _probe.Celsius;

        public double Kelvin() => _probe.Celsius + 273.15;

        public double Fahrenheit() => _probe.Celsius * 9 / 5 + 32;

        public bool GetContainsNtc() => _probe.ContainsNtc;

        public byte GetFilter() => _probe.Filter;

        public void SetFilter(byte value) => _probe.Filter = value;

        public byte GetSampling() => _probe.Sampling;

        public void SetSampling(byte value) => _probe.Sampling = value;

        public bool GetZero() => _probe.Zero;

        public void SetZero(bool value) => _probe.Zero = value;

        public bool GetAutoRange() => _probe.AutoRange;

        public void SetAutoRange(bool value) => _probe.AutoRange = value;

        public byte GetRange() => _probe.Range;

        public void SetRange(byte value) => _probe.Range = value;

        public string GetResolution() => _probe.Resolution;

        public float GetMaxVal() => _probe.MaxVal;

        public float GetMaxCal() => _probe.MaxCal;

        public float[] Ranges() => _probe.Ranges;

        public float[] Offsets() => _probe.Offsets;

        public string ProbeInfo() => _probe.Information;

        public bool GetCorLin() => _probe.CorLin;

        public void SetCorLin(bool value) => _probe.CorLin = value;

        public bool GetCorTemp() => _probe.CorTemp;

        public void SetCorTemp(bool value) => _probe.CorTemp = value;

        public void Dispose() => _probe.Opened.Remove(this);
    }
}
