/*
 * Wraps one USB Hall probe device object and exposes its readings and settings as properties,
 * converting the flux density it reports in tesla into gauss, oersted and ampere per metre or
 * centimetre. Each constructor creates the device object and assigns it through the myProbe
 * setter. That setter hooks the device's data and error events to private handlers, which re-raise
 * them as DataReceived for each instance and as the static ErrorOccured shared by all instances.
 * Getters and setters pass straight through to the device, so each access goes to the probe.
 * Dispose releases the device object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using System.Threading;
namespace TalleRia
{

	public class HallProbe : IDisposable
	{
        /// <summary>
        /// Set once in each constructor from a static counter, so instances get 0, 1, 2 in creation
        /// order and no ID is handed out twice.
        /// </summary>
        public readonly int InstanceID;
        public delegate void DataReceivedEventHandler(int number, double tesla);
        /// <summary>
        /// Vacuum permeability in henry per metre; dividing flux density in tesla by it gives field
        /// strength in A/m, for example 0.001 T / µ0 ≈ 795.8 A/m.
        /// </summary>
        const double µ0 = 1.2566370761211003e-06;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        UsbDevice _myProbe;
        private UsbDevice myProbe
        {
            get { return _myProbe; }
            // Synchronized locks on this instance, so two threads swapping the device cannot
            // interleave their unsubscribe and subscribe steps.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // New delegates are built on every set, yet removal still works because delegates
                // compare equal when target and method match, so the old device is detached before
                // the new one is attached.
                UsbDevice.NewDataReceivedEventHandler eventDelegate = new UsbDevice.NewDataReceivedEventHandler(DataReceivedHandler);
                UsbDevice.ErrorEventEventHandler errorDelegate = new UsbDevice.ErrorEventEventHandler(ErrorHandler);

                if (_myProbe != null)
                {
                    _myProbe.NewDataReceived -= eventDelegate;
                    // ErrorEvent is static on UsbDevice, so every live HallProbe adds its own
                    // ErrorHandler to one shared invocation list.
                    UsbDevice.ErrorEvent -= errorDelegate;
                }
                _myProbe = value;
                if (_myProbe != null)
                {
                    _myProbe.NewDataReceived += eventDelegate;
                    UsbDevice.ErrorEvent += errorDelegate;
                }
            }
        }

        public delegate void ErrorOccuredEventHandler(string errorMessage, int index, int serialNumber);

		static ErrorOccuredEventHandler ErrorOccuredEventEvent;

		public static event ErrorOccuredEventHandler ErrorOccured
		{
			// Adds without a lock: builds the combined delegate and publishes it only if the field
			// still holds the snapshot; if another thread changed it in the meantime, the loop
			// retries with the newer value.
			add
			{
				ErrorOccuredEventHandler ErrorOccuredEvent = ErrorOccuredEventEvent;
				ErrorOccuredEventHandler comparand;
				do
				{
					comparand = ErrorOccuredEvent;
					ErrorOccuredEventHandler value2 = (ErrorOccuredEventHandler)Delegate.Combine(comparand, value);
					ErrorOccuredEvent = Interlocked.CompareExchange(ref ErrorOccuredEventEvent, value2, comparand);
				}
				while (ErrorOccuredEvent != comparand);
			}
			// Same retry loop as add, using Delegate.Remove; removing a handler that was never
			// added leaves the list as it was.
			remove
			{
				ErrorOccuredEventHandler ErrorOccuredEvent = ErrorOccuredEventEvent;
				ErrorOccuredEventHandler comparand;
				do
				{
					comparand = ErrorOccuredEvent;
					ErrorOccuredEventHandler value2 = (ErrorOccuredEventHandler)Delegate.Remove(comparand, value);
					ErrorOccuredEvent = Interlocked.CompareExchange(ref ErrorOccuredEventEvent, value2, comparand);
				}
				while (ErrorOccuredEvent != comparand);
			}
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		DataReceivedEventHandler DataReceivedEvent;

		public event DataReceivedEventHandler DataReceived
		{
			// Per-instance counterpart of the ErrorOccured accessors, with the same
			// compare-and-swap retry.
			add
			{
				DataReceivedEventHandler DataReceivedEvent = this.DataReceivedEvent;
				DataReceivedEventHandler comparand;
				do
				{
					comparand = DataReceivedEvent;
					DataReceivedEventHandler value2 = (DataReceivedEventHandler)Delegate.Combine(comparand, value);
					DataReceivedEvent = Interlocked.CompareExchange(ref this.DataReceivedEvent, value2, comparand);
				}
				while (DataReceivedEvent != comparand);
			}
			remove
			{
				DataReceivedEventHandler DataReceivedEvent = this.DataReceivedEvent;
				DataReceivedEventHandler comparand;
				do
				{
					comparand = DataReceivedEvent;
					DataReceivedEventHandler value2 = (DataReceivedEventHandler)Delegate.Remove(comparand, value);
					DataReceivedEvent = Interlocked.CompareExchange(ref this.DataReceivedEvent, value2, comparand);
				}
				while (DataReceivedEvent != comparand);
			}
		}

        static int NextInstanceID = 0;
        /// <summary>
        /// Counts constructed objects; it is only incremented, in the constructors, and Dispose
        /// does not lower it.
        /// </summary>
        static long ClassInstanceCount = 0;

        public HallProbe()
        {
            // checked makes this throw OverflowException instead of wrapping to a negative ID once
            // int.MaxValue is passed.
            InstanceID = checked(NextInstanceID++);
            checked { ClassInstanceCount++; }
            // Assigning through the property rather than the field is what subscribes this
            // instance to the device events.
            myProbe = new UsbDevice( 0, UsbDevice.DeviceTypes.HallProbe);
            // When the device at index 0 is not a Hall probe, the message is stored and pushed
            // through ErrorHandler directly, so current ErrorOccured subscribers are told; handled
            // must start false or the handler would skip raising.
            if (myProbe.DeviceType != UsbDevice.DeviceTypes.HallProbe) // wrong device 
            {
                UsbDevice.errMessage = "No Hall probe found on USB!";
                bool handled = false;
                // The checked cast throws OverflowException if the stored serial does not fit in
                // an int.
                ErrorHandler(UsbDevice.errMessage, UsbDevice.errDevIndex, checked((int)UsbDevice.errSerial), ref handled);
            }
        }

        public HallProbe(int probeIndex)
        {
            InstanceID = checked(NextInstanceID++);
            checked { ClassInstanceCount++; }
            myProbe = new UsbDevice(probeIndex, UsbDevice.DeviceTypes.HallProbe);
            // Unlike the parameterless constructor, this one only sets the message and raises no
            // ErrorOccured, so callers must read ErrorMessage themselves.
            if (myProbe.DeviceType != UsbDevice.DeviceTypes.HallProbe) UsbDevice.errMessage = "No Hall probe found on USB!";
        }

        private void DataReceivedHandler(int number, double tesla)
        {
            // Copying to a local means a concurrent unsubscribe between the null test and the call
            // cannot cause a NullReferenceException.
            DataReceivedEventHandler handler = DataReceivedEvent;

            if (handler != null)
                handler(number, tesla); // pass new data value up by event
        }

        /// <summary>
        /// Every live instance subscribes to the static device error event. When the device raises
        /// it as one multicast call, the same ref handled variable passes down the list, so only
        /// the first instance raises ErrorOccured and the later ones see true and stay silent.
        /// </summary>
        void ErrorHandler(string message, int index, int serial, ref bool handled)
        {
            if (handled == false)
            {
                ErrorOccuredEventHandler handler = ErrorOccuredEventEvent;
                if (handler != null)
                    handler(message, index, serial);
            }
            handled = true; // don't come here again
        }

        public static long InstanceCount { get { return ClassInstanceCount; } }

		public bool Restore()
        {
            // Passes 0xffffffff, the largest uint, in place of a serial number.
            return myProbe.Restore(0xffffffff);
        }

        public bool Restore(int serialNumber)
        {
            // A negative serialNumber throws OverflowException in the checked cast before the
            // device is called.
            return myProbe.Restore(checked((uint)serialNumber));
        }

        public struct NumberedValue
        {
            public ushort Number;
            public double Value;
        }

        public HallProbe.NumberedValue NumberedTesla()
        {
            HallProbe.NumberedValue result;
            var reading = myProbe.Reading();
            result.Number = reading.Number;
            result.Value = reading.Value;
            return result;
        }

        /// <summary>
        /// A count below 1 is raised to 1. The result is as long as the array LogReadings returns,
        /// which need not equal count, and keeps only the values.
        /// </summary>
        public double[] LogTesla(int count)
        {
            if (count < 1) count = 1;
            UsbDevice.Readings[] logs = myProbe.LogReadings(count);
            double[] LogTesla = new double[logs.Length];
            for (int i = 0; i <= LogTesla.Length - 1; i++)
            {
                LogTesla[i] = logs[i].Value;
            }
            return LogTesla;
        }

        /// <summary>
        /// Same as LogTesla but keeps each reading's number alongside its value, so gaps in the
        /// numbering can be seen.
        /// </summary>
        public HallProbe.NumberedValue[] LogNumberedTesla(int count)
        {
            if (count < 1) count = 1;
            UsbDevice.Readings[] logs = myProbe.LogReadings(count);
            HallProbe.NumberedValue[] LogNumberedTesla = new HallProbe.NumberedValue[logs.Length];
            for (int i = 0; i <= LogNumberedTesla.Length - 1; i++)
            {
                LogNumberedTesla[i].Number = logs[i].Number;
                LogNumberedTesla[i].Value = logs[i].Value;
            }
            return LogNumberedTesla;
        }

        public static int NumberOfProbes
        {
            get { return UsbDevice.NumberOfHallProbes; }
        }

        public static string ErrorMessage { get { return UsbDevice.ErrorMessage; } }
        public static int ErrorProbeIndex { get { return UsbDevice.ErrorDeviceIndex; } }
        /// <summary>
        /// Throws OverflowException if the device's error serial does not fit in an int.
        /// </summary>
        public static int ErrorSerialNumber { get { return checked((int)UsbDevice.ErrorSerialNumber); } }


        public string Version
        {
            get { return myProbe.Version; }
        }


        public int SerialNumber
        {
            get { return myProbe.GetSerialNumber(); }
        }

        public string Name
        {
            get
            {
                return myProbe.GetName();
            }
        }
        public double Tesla
        {
            get
            {
                return myProbe.FluxDensity();
            }
        }


        public double TeslaMax
        {
            get
            {
                return myProbe.FluxDensityMax();
            }
        }


        public double TeslaMin
        {
            get
            {
                return myProbe.FluxDensityMin();
            }
        }


        /// <summary>
        /// One tesla is 10000 gauss, so 0.05 T reads as 500 G; the Max and Min variants apply the
        /// same factor.
        /// </summary>
        public double Gauss
        {
            get
            {
                return myProbe.FluxDensity() * 10000;
            }
        }


        public double GaussMax
        {
            get
            {
                return myProbe.FluxDensityMax() * 10000;
            }
        }


        public double GaussMin
        {
            get
            {
                return myProbe.FluxDensityMin() * 10000;
            }
        }


        /// <summary>
        /// Field strength in A/m, computed as B / µ0, so 1 T gives about 795775 A/m.
        /// </summary>
        public double AmperePerMeter
        {
            get
            {
                return myProbe.FluxDensity() / µ0;
            }
        }


        public double AmperePerMeterMax
        {
            get
            {
                return myProbe.FluxDensityMax() / µ0;
            }
        }


        public double AmperePerMeterMin
        {
            get
            {
                return myProbe.FluxDensityMin() / µ0;
            }
        }


        /// <summary>
        /// One A/cm is 100 A/m, so the A/m value is divided by 100; 0.001 T gives about 7.96 A/cm.
        /// </summary>
        public double AmperePerCentimeter
        {
            get
            {
                return myProbe.FluxDensity() / µ0 / 100;
            }
        }


        public double AmperePerCentimeterMax
        {
            get
            {
                return myProbe.FluxDensityMax() / µ0 / 100;
            }
        }


        public double AmperePerCentimeterMin
        {
            get
            {
                return myProbe.FluxDensityMin() / µ0 / 100;
            }
        }


        /// <summary>
        /// Uses the same factor of 10000 as gauss, so for one reading Oersted and Gauss return
        /// equal numbers.
        /// </summary>
        public double Oersted
        {
            get
            {
                return myProbe.FluxDensity() * 10000;
            }
        }


        public double OerstedMax
        {
            get
            {
                return myProbe.FluxDensityMax() * 10000;
            }
        }


        public double OerstedMin
        {
            get
            {
                return myProbe.FluxDensityMin() * 10000;
            }
        }


        public double Celsius
        {
            get
            {
                return myProbe.Celsius();
            }
        }


        public double Kelvin
        {
            get
            {
                return myProbe.Kelvin();
            }
        }


        public double Fahrenheit
        {
            get
            {
                return myProbe.Fahrenheit();
            }
        }


        public bool TemperatureSensor
        {
            get
            {
                return myProbe.GetContainsNtc();
            }
        }


        public byte Filter
        {
            get
            {
                return myProbe.GetFilter();
            }
            set
            {
                myProbe.SetFilter(value);
            }
        }


        public byte Speed
        {
            get
            {
                return myProbe.GetSampling();
            }
            set
            {
                myProbe.SetSampling(value);
            }
        }


        public bool Zero
        {
            get
            {
                return myProbe.GetZero();
            }
            set
            {
                myProbe.SetZero(value);
            }
        }


        public bool AutoRange
        {
            get
            {
                return myProbe.GetAutoRange();
            }
            set
            {
                myProbe.SetAutoRange(value);
            }
        }


        public byte Range
        {
            get
            {
                return myProbe.GetRange();
            }
            set
            {
                myProbe.SetRange(value);
            }
        }


        public double Resolution
        {
            get
            {
                // Val takes the leading number of the text form, using '.' as the decimal
                // separator regardless of culture, and stops at the first character that cannot
                // belong to a number; text with no leading number yields 0.
                return Microsoft.VisualBasic.Conversion.Val((object)myProbe.GetResolution());
            }
        }


        public float MaxReading
        {
            get
            {
                return myProbe.GetMaxVal();
            }
        }


        public float MaxCalibrated
        {
            get
            {
                return myProbe.GetMaxCal();
            }
        }


        public float[] Ranges
        {
            get
            {
                return myProbe.Ranges();
            }
        }

        public float[] Offsets()
        {
            return myProbe.Offsets();
        }

        public string Information
        {
            get
            {
                return myProbe.ProbeInfo();
            }
        }


        public bool DataEventEnabled
        {
            get
            {
                return myProbe.DataEventEnabled;
            }
            set
            {
                myProbe.DataEventEnabled = value;
            }
        }


        /// <summary>
        /// The To methods apply the same factors as the unit properties to a value the caller
        /// already holds, without reading the probe.
        /// </summary>
        public double ToGauss(double tesla)
        {
            return tesla * 10000;
        }

        public double ToOersted(double tesla)
        {
            return tesla * 10000;
        }

        public double ToAmperePerMeter(double tesla)
        {
            return tesla / µ0;
        }

        public double ToAmperePerCentimeter(double tesla)
        {
            return tesla / µ0 / 100;
        }

        public void Reset()
        {
            myProbe.MaxReset();
        }


        public bool LinearityCorrection
        {
            get
            {
                return myProbe.GetCorLin();
            }
            set
            {
                myProbe.SetCorLin(value);
            }
        }


        public bool TemperatureCorrection
        {
            get
            {
                return myProbe.GetCorTemp();
            }
            // A probe without a temperature sensor cannot have temperature correction switched on:
            // any requested value is replaced by false.
            set
            {
                if(myProbe.GetContainsNtc())
                    myProbe.SetCorTemp(value);
                else
                {
                    myProbe.SetCorTemp(false);
                }
            }
        }


        bool disposedValue;
        /// <summary>
        /// The flag makes repeated Dispose calls leave the device alone; the device is only
        /// disposed when called with disposing true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposedValue)
            {
                if (disposing)
                {
                    UsbDevice.ErrorEvent -= new UsbDevice.ErrorEventEventHandler(ErrorHandler);
                    myProbe.Dispose();
                }
            }
            this.disposedValue = true;
        }
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalizer needs to run for this object once it has been
            // disposed.
            GC.SuppressFinalize(this);
        }

    }
}
