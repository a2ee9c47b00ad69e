/*
 * Wraps a native event listener so that callbacks from the TorterenAudio engine arrive as ordinary .NET
 * events. The constructor creates the native listener, then registers one managed delegate per
 * callback kind. Each delegate is kept in a field so it stays reachable while native code may call
 * it. Every callback wraps its source pointer in a new Device, turns raw numbers into typed
 * argument objects and raises the matching event with that Device as sender. Dispose or the
 * finalizer destroys the native listener exactly once, guarded by disposedValue.
 */
using System;
using System.Runtime.InteropServices;
using CommunicationApi.Enums;

namespace OneOf.BackgroundProcess.Native
{
    public class EventListener : IDisposable
    {
        /// <summary>
        /// Each callback delegate is held in a field rather than passed as a temporary, so the
        /// garbage collector cannot reclaim it while the native side still holds its function
        /// pointer.
        /// </summary>
        private TorterenAudio.AgcUpdate agcUpdateDelegate;

        private TorterenAudio.FrequencyUpdate frequencyUpdateDelegate;
        private TorterenAudio.InitUpdate initDelegate;
        private TorterenAudio.IntegrationTimeUpdate integrationTimeUpdateDelegate;
        private TorterenAudio.MeasurementUpdate measurementUpdateDelegate;
        private TorterenAudio.PositionUpdate positionUpdateDelgate;
        private TorterenAudio.ScopeUpdate scopeUpdateDelegate;
        private TorterenAudio.StabilisationTimeUpdate stabilisationTimeUpdateDelegate;
        private TorterenAudio.StateUpdate stateUpdateDelegate;
        private TorterenAudio.StateUpdate stateUpdateMM2000Delegate;
        private TorterenAudio.WatchPlacement watchPlacementDelegate;
        private TorterenAudio.TicTacUpdate ticTacUpdateDelegate;
        /// <summary>
        /// Set once the native listener has been destroyed, so later Dispose or finalizer calls
        /// skip DestroyEventListener.
        /// </summary>
        private bool disposedValue;
        private TorterenAudio.TeslaUpdate teslaUpdateMM2000Delegate;
        private TorterenAudio.MM2000StartMagnetize MM2000StartMagnetizeDelegate;
        private TorterenAudio.MM2000StartDemagnetize MM2000StartDemagnetizeDelegate;

        /// <summary>
        /// Every registration result passes through CheckResult, so the callback order here is only
        /// the order of setup. A failure partway leaves the handle created with only the earlier
        /// callbacks registered.
        /// </summary>
        public EventListener()
        {
            // A local is used because a property cannot be passed by ref; the native call writes
            // the new listener pointer into it.
            var tmp = IntPtr.Zero;
            TorterenAudio.CheckResult(TorterenAudio.CreateEventListener(ref tmp));
            Handle = tmp;

            // Each delegate is assigned to its field before registration, so the field, not a
            // short-lived temporary, keeps it reachable.
            initDelegate = OnInit;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerInitCallback(Handle, initDelegate));

            integrationTimeUpdateDelegate = OnIntegrationTimeUpdated;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerIntegrationTimeCallback(Handle,
                    integrationTimeUpdateDelegate));

            stabilisationTimeUpdateDelegate = OnStabilisationTimeUpdated;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerStabilisationTimeCallback(Handle,
                    stabilisationTimeUpdateDelegate));

            stateUpdateDelegate = OnStateUpdated;
            TorterenAudio.CheckResult(TorterenAudio.SetEventListenerStateCallback(Handle,
                stateUpdateDelegate));

            watchPlacementDelegate = OnWatchPlacement;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerWatchPlacementCallback(Handle,
                    watchPlacementDelegate));

            stateUpdateMM2000Delegate = OnStateUpdatedMM2000;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerMM2000StateCallback(Handle,
                    stateUpdateMM2000Delegate));

            teslaUpdateMM2000Delegate = OnTeslaUpdatedMM2000;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerMM2000TeslaCallback(Handle,
                    teslaUpdateMM2000Delegate));

            MM2000StartMagnetizeDelegate = OnMM2000StartMagnetize;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerMM2000_Start_MagnetizeCallback(Handle,
                    MM2000StartMagnetizeDelegate));

            MM2000StartDemagnetizeDelegate = OnMM2000StartDemagnetize;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerMM2000_Start_DemagnetizeCallback(
                    Handle, MM2000StartDemagnetizeDelegate));

            frequencyUpdateDelegate = OnFrequencyUpdated;
            TorterenAudio.CheckResult(TorterenAudio.SetEventListenerFrequencyCallback(
                Handle, frequencyUpdateDelegate));


            ticTacUpdateDelegate = OnTicTacUpdated;
            TorterenAudio.CheckResult(TorterenAudio.SetEventListenerTicTacCallback(
                Handle, ticTacUpdateDelegate));


            scopeUpdateDelegate = OnScopeUpdated;
            TorterenAudio.CheckResult(TorterenAudio.SetEventListenerScopeCallback(Handle,
                scopeUpdateDelegate));

            measurementUpdateDelegate = OnMeasurementUpdated;
            TorterenAudio.CheckResult(TorterenAudio.SetEventListenerMeasurementCallback(
                Handle, measurementUpdateDelegate));


            agcUpdateDelegate = OnAgcUpdated;
            TorterenAudio.CheckResult(
                TorterenAudio.SetEventListenerAGCCallback(Handle, agcUpdateDelegate));

            positionUpdateDelgate = OnPositionUpdate;
            TorterenAudio.CheckResult(TorterenAudio.SetEventListenerPositionCallback(
                Handle, positionUpdateDelgate));
        }

        /// <summary>
        /// Raised with the Device as sender and null event args, so handlers must not read the
        /// args.
        /// </summary>
        public event EventHandler DeviceInitialized;

        public event EventHandler<IntegrationTimeUpdateArgs>
            IntegrationTimeUpdated;

        public event EventHandler<StabilisationTimeUpdateArgs>
            StabilisationTimeUpdated;

        public event EventHandler<StateUpdateArgs> StateUpdated;

        public event EventHandler<FrequencyUpdateArgs> FrequencyUpdated;

        public event EventHandler<TicTacUpdateArgs> TicTacUpdated;

        public event EventHandler<ScopeUpdateArgs> ScopeUpdated;

        public event EventHandler<MeasurementUpdateArgs> MeasurementUpdated;


        public event EventHandler<AgcUpdateArgs> AgcUpdated;

        public event EventHandler<PositionUpdateArgs> PositionUpdated;

        public event EventHandler<MM2000StateUpdateArgs> MM2000StateUpdated;

        public event EventHandler<DoubleValueUpdateArgs> MM2000TeslaUpdated;

        public event EventHandler<StartMagnetizeArgs> MM2000StartMagnetize;

        public event EventHandler<StartDemagnetizeArgs> MM2000StartDemagnetize;

        public event EventHandler<WatchPlacementArgs> WatchPlacementNeeded;

        /// <summary>
        /// Finalizer path: managed fields are left alone, but the native listener is still
        /// destroyed.
        /// </summary>
        ~EventListener()
        {
            Dispose(false);
        }

        /// <summary>
        /// Native AGC callback; the gain value is forwarded unchanged as NewGain.
        /// </summary>
        private void OnAgcUpdated(IntPtr src, double gain, IntPtr userData)
        {
            var device = new Device(src);

            AgcUpdated?.Invoke(device, new AgcUpdateArgs {NewGain = gain});
        }

        /// <summary>
        /// Receives current and averaged accuracy, amplitude and beat error plus confidence and an
        /// increment counter, and copies them one-to-one into MeasurementUpdateArgs.
        /// </summary>
        private void OnMeasurementUpdated(IntPtr src, double accuracy,
            double accuracyAvg, double amplitude, double amplitudeAvg,
            double beatError, double beatErrorAvg,
            double confidenceLevel, uint increment, IntPtr userData)
        {
            var device = new Device(src);

            MeasurementUpdated?.Invoke(new Device(src),
                new MeasurementUpdateArgs
                {
                    Increment = increment,
                    Accuracy = accuracy,
                    AccuracyAvg = accuracyAvg,
                    Amplitude = amplitude,
                    AmplitudeAvg = amplitudeAvg,
                    BeatError = beatError,
                    BeatErrorAvg = beatErrorAvg,
                    ConfidenceLevel = confidenceLevel
                });
        }

        /// <summary>
        /// scopePtr points to scopeSize native floats that are only read during this callback.
        /// </summary>
        private void OnScopeUpdated(IntPtr src, IntPtr scopePtr,
            ulong scopeSize,
            IntPtr userData)
        {
            var device = new Device(src);

            var scope = new float[scopeSize];
            // Marshal.Copy copies the samples into a managed array, so handlers keep valid data
            // after the native buffer is reused. The size is cast to int, so the count must fit
            // that range.
            Marshal.Copy(scopePtr, scope, 0, (int) scopeSize);

            ScopeUpdated?.Invoke(new Device(src), new ScopeUpdateArgs
            {
                Data = scope
            });
        }

        private void OnTicTacUpdated(IntPtr src, double ticTacValue,
            IntPtr userData)
        {
            var device = new Device(src);

            TicTacUpdated?.Invoke(device,
                new TicTacUpdateArgs {Value = ticTacValue});
        }

        private void OnFrequencyUpdated(IntPtr src, double freqUpdate,
            IntPtr userData)
        {
            var device = new Device(src);

            FrequencyUpdated?.Invoke(device,
                new FrequencyUpdateArgs {NewFrequency = freqUpdate});
        }

        /// <summary>
        /// The integers are cast straight to ProcessState without validation, so a number with no
        /// named member still arrives as that raw enum value.
        /// </summary>
        private void OnStateUpdated(IntPtr src, int oldState, int newState,
            IntPtr userData)
        {
            var device = new Device(src);

            StateUpdated?.Invoke(device, new StateUpdateArgs
            {
                OldState = (ProcessState) oldState,
                NewState = (ProcessState) newState
            });
        }

        /// <summary>
        /// Carries no data; the event only signals that the device is asking for the watch to be
        /// placed.
        /// </summary>
        private void OnWatchPlacement(IntPtr src, IntPtr userData)
        {
            var device = new Device(src);

            WatchPlacementNeeded?.Invoke(device, new WatchPlacementArgs());
        }

        /// <summary>
        /// Same pattern as OnStateUpdated, but the states are cast to MagnetizerStates for the
        /// magnetizer module.
        /// </summary>
        private void OnStateUpdatedMM2000(IntPtr src, int oldState, int newState,
            IntPtr userData)
        {
            var device = new Device(src);

            MM2000StateUpdated?.Invoke(device, new MM2000StateUpdateArgs
            {
                OldState = (MagnetizerStates) oldState,
                NewState = (MagnetizerStates) newState
            });
        }

        private void OnTeslaUpdatedMM2000(IntPtr src, double value,
            IntPtr userData)
        {
            var device = new Device(src);

            MM2000TeslaUpdated?.Invoke(device,
                new DoubleValueUpdateArgs {Value = value});
        }

        /// <summary>
        /// Forwards the magnetize request parameters. Slope and type are cast unchecked to their
        /// enums, while duration, intensity and increment pass through as-is.
        /// </summary>
        private void OnMM2000StartMagnetize(IntPtr src, int duration,
            float intensity, int slope, int type, float increment,
            IntPtr userData)
        {
            var device = new Device(src);

            MM2000StartMagnetize?.Invoke(device, new StartMagnetizeArgs
            {
                Duration = duration,
                Intensity = intensity,
                Slope = (MagnetizationSlopeStyle) slope,
                Type = (MagnetizationType) type,
                Increment = increment
            });
        }

        private void OnMM2000StartDemagnetize(IntPtr src, IntPtr userData)
        {
            var device = new Device(src);

            MM2000StartDemagnetize?.Invoke(device, new StartDemagnetizeArgs());
        }

        /// <summary>
        /// Forwards the integer value together with the elapsed time of stabilisation as reported
        /// by the engine.
        /// </summary>
        private void OnStabilisationTimeUpdated(IntPtr src, int value,
            double elapsedTime,
            IntPtr userData)
        {
            var device = new Device(src);

            StabilisationTimeUpdated?.Invoke(device,
                new StabilisationTimeUpdateArgs
                {
                    Value = value,
                    ElapsedTime = elapsedTime
                });
        }

        /// <summary>
        /// Only the elapsed integration time is passed on.
        /// </summary>
        private void OnIntegrationTimeUpdated(IntPtr src, double elapsedTime,
            IntPtr userData)
        {
            var device = new Device(src);

            IntegrationTimeUpdated?.Invoke(device,
                new IntegrationTimeUpdateArgs {ElapsedTime = elapsedTime});
        }

        private void OnInit(IntPtr src, IntPtr userData)
        {
            var device = new Device(src);

            DeviceInitialized?.Invoke(device, null);
        }

        /// <summary>
        /// alpha and beta pass through as shorts. pos is clamped so that any value above 20 becomes
        /// DevicePosition.Unknown.
        /// </summary>
        private void OnPositionUpdate(IntPtr src, short alpha, short beta,
            int pos, int standardPosChange, IntPtr userData)
        {
            var device = new Device(src);

            // Example: pos 25 becomes (int)DevicePosition.Unknown, while pos 3 is cast as is;
            // values of 20 or less, including negatives, are not changed here.
            if (pos > 20)
            {
                pos = (int) DevicePosition.NotStandard;
            }

            // StandardPosChange is true only when the native flag is exactly 1, so 0, 2 or -1 all
            // give false.
            PositionUpdated?.Invoke(device, new PositionUpdateArgs
            {
                Alpha = alpha,
                Beta = beta,
                Pos = (DevicePosition) pos,
                StandardPosChange = standardPosChange == 1
            });
        }

        #region IDisposable Support

        /// <summary>
        /// Standard dispose pattern. disposing is true from Dispose() and false from the finalizer,
        /// and the native listener is destroyed on both paths.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Runs whether or not disposing is true, so the native listener is released even
                // when Dispose was never called. It runs first, so native code can no longer call
                // the delegates once their fields are cleared below.
                TorterenAudio.CheckResult(
                    TorterenAudio.DestroyEventListener(Handle));

                // Managed delegate fields are touched only on the explicit Dispose path, since
                // during finalization other managed objects may already be collected.
                if (disposing)
                {
                    // Clear references to the delegates so they can be garbage collected.
                    agcUpdateDelegate = null;
                    frequencyUpdateDelegate = null;
                    initDelegate = null;
                    integrationTimeUpdateDelegate = null;
                    positionUpdateDelgate = null;
                    scopeUpdateDelegate = null;
                    stabilisationTimeUpdateDelegate = null;
                    stateUpdateDelegate = null;
                    ticTacUpdateDelegate = null;
                    measurementUpdateDelegate = null;
                }

                // Set only after DestroyEventListener returns through CheckResult, so the destroy
                // call is attempted again on a later call if that step did not complete.
                disposedValue = true;
            }
        }

        /// <summary>
        /// Native listener pointer set by the constructor; the setter is protected, so only this
        /// class and subclasses can replace it.
        /// </summary>
        public IntPtr Handle { get; protected set; }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization prevents the finalizer from running Dispose(false) after
            // the listener is already destroyed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
