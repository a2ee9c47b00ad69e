/*
 * Wraps one native audio-device handle and exposes its settings and commands through the
 * TorterenAudio interop calls. Getters have the native side fill an out parameter or a
 * StringBuilder and pass the call's status to CheckResult before returning the value. Setters
 * forward the value to the native side. Static factories create the native object and wrap its
 * handle, and scripts, motion commands and MM2000 magnetizer values all go through that same
 * Handle. The id of the last started script is kept so KillScript can stop it, and Dispose
 * destroys the native device.
 */
using System;
using CommunicationApi.Enums;
using MM2000Module;
using EscapementType = CommunicationApi.Enums.EscapementType;

namespace OneOf.BackgroundProcess.Native
{
    public class Device
    {
        /// <summary>
        /// Managed-only flag that defaults to true; no native call reads or writes it here.
        /// </summary>
        public bool AudioSupported { get; set; } = true;
        /// <summary>
        /// Plain stored string; nothing in this class sends it to the native device.
        /// </summary>
        public string WindowsDeviceId { get; set; }

        /// <summary>
        /// Id of the script last started by RunScript or RunMM2000Script; both share it. Zero means
        /// no script is tracked, and each new run overwrites the previous id.
        /// </summary>
        private uint crtRunningScript;

        public string SerialNumber
        {
            get
            {
                // The native call writes the serial into this buffer, which starts with a capacity
                // of 50 characters.
                var output = new System.Text.StringBuilder(50);
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceSerialNumber(Handle, output));
                return output.ToString();
            }
            // Writes the serial number to the native device, so a later read returns what the
            // device reports.
            set { TorterenAudio.SetDeviceSerialNumber(Handle, value); }
        }

        public string Name
        {
            get
            {
                var output = new System.Text.StringBuilder(50);
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceName(Handle, output));
                return output.ToString();
            }
        }

        /// <summary>
        /// Like the other getters, the native call fills an out value and its status goes through
        /// CheckResult before the value is returned.
        /// </summary>
        public int ChannelCount
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceChannelCount(Handle, out var output));
                return output;
            }
        }

        public double Calibration
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceCalibration(Handle, out var output));
                return output;
            }
            set => TorterenAudio.SetDeviceCalibration(Handle, value);
        }

        public int IntegrationTime
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceIntegrationTime(Handle, out var output));
                return output;
            }
            set => TorterenAudio.SetDeviceIntegrationTime(Handle, value);
        }

        public int StabilisationTime
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceStabilisationTime(Handle, out var output));
                return output;
            }
            set => TorterenAudio.SetDeviceStabilisationTime(Handle, value);
        }

        public int HVStabilisationTime
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceHVStabilisationTime(Handle, out var output));
                return output;
            }
            set => TorterenAudio.SetDeviceHVStabilisationTime(Handle, value);
        }

        public bool AutoFrequency
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceIsFrequencyAuto(Handle, out var output));
                return output;
            }
            // Passes 0 as the frequency along with the flag, so only the auto setting changes
            // here; the Frequency setter is its counterpart.
            set => TorterenAudio.SetDeviceFrequencyInHertz(Handle, value, 0d);
        }

        public double Frequency
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceFrequency(Handle, out var output));
                return output;
            }
            // Sends the given frequency with the auto flag set to false, so assigning a value asks
            // for a fixed frequency.
            set => TorterenAudio.SetDeviceFrequencyInHertz(Handle, false, value);
        }

        public int LiftAngle
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceLiftAngle(Handle, out var output));
                return output;
            }
        }

        public int PreferredSampleRate
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDevicePreferredSampleRate(Handle, out var output));
                return output;
            }
        }

        public int SampleRate
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceSampleRate(Handle, out var output));
                return output;
            }
            set => TorterenAudio.SetDeviceSampleRate(Handle, value);
        }

        public bool AutoGain
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceIsAGCEnabled(Handle, out var output));
                return output;
            }
            set => TorterenAudio.SetDeviceAutoGain(Handle, value);
        }

        public double Gain
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceGain(Handle, out var output));
                return output;
            }
            set => TorterenAudio.SetDeviceGain(Handle, value);
        }

        public EscapementType EscapementType
        {
            get
            {
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceEscapementType(Handle, out EscapementType output));
                return output;
            }
            set => TorterenAudio.SetDeviceEscapementType(Handle, value);
        }

        public DeviceType DeviceType
        {
            get
            {
                // The type arrives as an int and is cast without a range check, so an unknown code
                // yields an unnamed DeviceType value.
                TorterenAudio.CheckResult(TorterenAudio.GetDeviceType(Handle, out int output));
                return (DeviceType) output;
            }
        }

        /// <summary>
        /// Zero until a constructor or a subclass sets it; every native call in this class passes
        /// it.
        /// </summary>
        public IntPtr Handle { get; protected set; }

        #region "Commands"

        /// <summary>
        /// Leaves Handle as IntPtr.Zero, for subclasses that set it through the protected setter.
        /// </summary>
        public Device()
        {
        }

        public Device(IntPtr handle)
        {
            Handle = handle;
        }

        public static Device FromSerialNumber(string serialNumber)
        {
            var handle = IntPtr.Zero;
            // The handle starts as IntPtr.Zero and the native call fills it in through ref.
            TorterenAudio.CheckResult(TorterenAudio.CreateDeviceFromSerial(ref handle, serialNumber));

            return new Device(handle);
        }

        public static Device FromMM2000()
        {
            var handle = IntPtr.Zero;
            TorterenAudio.CheckResult(TorterenAudio.CreateMM2000(ref handle));

            return new Device(handle);
        }

        /// <summary>
        /// Maps a trimmed, case-sensitive name to one of four native constructors. For example, "
        /// Pro " becomes "Pro" and calls CreateAccuracyPro. A null name throws on Trim.
        /// </summary>
        public static Device FromTypeName(string typeName)
        {
            typeName = typeName.Trim();
            var handle = IntPtr.Zero;
            switch (typeName)
            {
                case "2":
                    TorterenAudio.CheckResult(TorterenAudio.CreateAccuracy2(ref handle));
                    break;
                case "Boutique":
                    TorterenAudio.CheckResult(TorterenAudio.CreateAccuracyBoutique(ref handle));
                    break;
                case "Pro":
                    TorterenAudio.CheckResult(TorterenAudio.CreateAccuracyPro(ref handle));
                    break;
                case "Motion":
                    TorterenAudio.CheckResult(TorterenAudio.CreateAccuracyMotion(ref handle));
                    break;
                default:
                    // Unknown names return null without creating any native object, so callers
                    // must check the result.
                    return null;
            }

            return new Device(handle);
        }

        /// <summary>
        /// Sends every setting to the native device in one call, for subclasses that configure all
        /// values at once rather than through the property setters.
        /// </summary>
        protected void Initialize(EscapementType escapementType, int liftAngle,
            int stabilisationTime, int stabilisationTimeHV,
            int integrationTime, double calibration,
            int sampleRate, bool frequencyIsAuto, double frequency, bool gainIsAuto, double gain)
        {
            TorterenAudio.CheckResult(TorterenAudio.InitializeDevice(Handle, escapementType, liftAngle,
                stabilisationTime, stabilisationTimeHV,
                integrationTime, calibration, sampleRate,
                frequencyIsAuto, frequency, gainIsAuto, gain));
        }

        protected void NativeStart()
        {
            TorterenAudio.CheckResult(TorterenAudio.Start(Handle));
        }

        protected void NativeStop()
        {
            TorterenAudio.CheckResult(TorterenAudio.Stop(Handle));
        }

        /// <summary>
        /// isPaused is passed through to the native Pause call unchanged.
        /// </summary>
        protected void NativePause(bool isPaused)
        {
            TorterenAudio.CheckResult(TorterenAudio.Pause(Handle, isPaused));
        }

        /// <summary>
        /// Sets the lift angle on the native side and returns the double it reports in
        /// newDynamicPulses. LiftAngle has no setter, so this method is how the angle is changed.
        /// </summary>
        public double UpdateLiftAngle(int angle)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetDeviceLiftAngle(Handle, angle, out double newDynamicPulses));
            return newDynamicPulses;
        }

        /// <summary>
        /// Hands the listener's native handle to the device; a null listener throws before any
        /// native call.
        /// </summary>
        public void RegisterListener(EventListener listener)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetDeviceEventListener(Handle, listener.Handle));
        }

        public void RegisterMM2000Listener(EventListener listener)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetMM2000EventListener(Handle, listener.Handle));
        }

        /// <summary>
        /// Prepends the three built-in sources in a fixed order (staticAction, continuousRotation,
        /// demag) before the caller's source, so the script can use them. The id the native call
        /// returns replaces crtRunningScript.
        /// </summary>
        public void RunScript(Scheduler scheduler, string source)
        {
            var sourceWithBuiltins = BuiltInFunctions.staticAction;
            sourceWithBuiltins += BuiltInFunctions.continuousRotation;
            sourceWithBuiltins += BuiltInFunctions.demag;
            sourceWithBuiltins += source;

            TorterenAudio.CheckResult(TorterenAudio.RunDeviceScript(Handle, scheduler.Handle, sourceWithBuiltins,
                out crtRunningScript));
        }

        /// <summary>
        /// Builds the same built-in prefix as RunScript, then also passes the MM2000 handle. The
        /// returned id shares crtRunningScript with RunScript.
        /// </summary>
        public void RunMM2000Script(Scheduler scheduler, string source, IntPtr MM2000Handle)
        {
            var sourceWithBuiltins = BuiltInFunctions.staticAction;
            sourceWithBuiltins += BuiltInFunctions.continuousRotation;
            sourceWithBuiltins += BuiltInFunctions.demag;
            sourceWithBuiltins += source;

            TorterenAudio.CheckResult(TorterenAudio.RunMM2000Script(Handle, MM2000Handle, scheduler.Handle, sourceWithBuiltins,
                out crtRunningScript));
        }

        /// <summary>
        /// Returns at once when no id is stored. After the kill the id is cleared, so a second call
        /// does nothing.
        /// </summary>
        public void KillScript(Scheduler scheduler)
        {
            if (crtRunningScript == 0) return;
            TorterenAudio.CheckResult(TorterenAudio.KillSchedulerScript(scheduler.Handle, crtRunningScript));
            crtRunningScript = 0;
        }

        /// <summary>
        /// Sends the two angles as 16-bit values to the motion device.
        /// </summary>
        public void MoveTo(short alpha, short beta)
        {
            TorterenAudio.CheckResult(TorterenAudio.MoveAccuracyMotionTo(Handle, alpha, beta));
        }

        /// <summary>
        /// The three SetMode overloads forward the mode to the native call with two, one or no
        /// integer parameters.
        /// </summary>
        public void SetMode(MovementMode mode, int p1, int p2)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetAccuracyMotionMode(Handle, mode, p1, p2));
        }

        public void SetMode(MovementMode mode, int p1)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetAccuracyMotionMode(Handle, mode, p1));
        }

        public void SetMode(MovementMode mode)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetAccuracyMotionMode(Handle, mode));
        }


        /// <summary>
        /// The result starts false and is replaced by the native call's out value.
        /// </summary>
        public bool HelloMM2000(bool input)
        {
            var result = false;
            TorterenAudio.CheckResult(TorterenAudio.HelloMM2000(Handle, input, out result));

            return result;
        }

        public void SetMM2000Tesla(double value)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetMM2000Tesla(Handle, value));
        }

        public void SetMM2000Temperature(double value)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetMM2000Temperature(Handle, value));
        }

        public void SetMM2000PowerOn(bool value)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetMM2000PowerOn(Handle, value));
        }

        public void SetMM2000UserValidation(bool value)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetMM2000UserValidation(Handle, value));
        }

        public void SetMM2000State(MagnetizerStates state)
        {
            TorterenAudio.CheckResult(TorterenAudio.SetMM2000State(Handle, state));
        }

        /// <summary>
        /// The magnetizer hardware of an MM2000 device; its readings are what the engine is given.
        /// </summary>
        public MM2000 Module { get; set; }

        /// <summary>
        /// Takes a fresh probe reading and multiplies it by 1000 before sending it, so 0.25 becomes
        /// 250. Module must be set first.
        /// </summary>
        public void MeasureMM2000Tesla()
        {
            SetMM2000Tesla(Module.TeslaProbe.Tesla * 1000);
        }

        /// <summary>
        /// Sends the module's stored TeslaValue without scaling, unlike MeasureMM2000Tesla.
        /// </summary>
        public void ReadMM2000Tesla()
        {
            SetMM2000Tesla(Module.TeslaValue);
        }

        /// <summary>
        /// Calls GetTemperature for a new reading, whereas ReadMM2000Temperature sends the stored
        /// Temperature property.
        /// </summary>
        public void MeasureMM2000Temperature()
        {
            SetMM2000Temperature(Module.GetTemperature());
        }

        public void ReadMM2000Temperature()
        {
            SetMM2000Temperature(Module.Temperature);
        }

        /// <summary>
        /// Only ShowPlugin changes this, and only to true; it is managed state with no native call.
        /// </summary>
        public bool IsPluginVisible { get; private set; }

        public void ShowPlugin()
        {
            IsPluginVisible = true;
        }

        /// <summary>
        /// Starts the native demagnetizing run on this device's handle.
        /// </summary>
        public void Demag()
        {
            TorterenAudio.CheckResult(TorterenAudio.StartAccuracyBoutiqueDemag(Handle));
        }

        /// <summary>
        /// Destroys the native device, and Handle keeps its value afterwards. It is virtual so
        /// subclasses can add their own cleanup.
        /// </summary>
        public virtual void Dispose()
        {
            TorterenAudio.CheckResult(TorterenAudio.DestroyDevice(Handle));
        }

        #endregion
    }
}
