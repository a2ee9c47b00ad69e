/*
 * Declares the P/Invoke bindings for a native audio measurement library and a companion script
 * scheduler library, along with CheckResult and the delegate types the native code calls back
 * through. Every import returns an int status, and CheckResult turns any nonzero status into an
 * Exception that carries the library's last error text. Native objects are reached through IntPtr
 * handles: create functions write a handle into a ref argument, and later calls take that handle
 * by value. Events come back through a listener: create it, attach user data and delegate
 * callbacks, and register it on a device or MM2000 handle. Scripts run against a scheduler handle,
 * report through step, success and fail callbacks, and can be stopped with the pid that the run
 * call returns.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using CommunicationApi.Enums;

namespace OneOf.BackgroundProcess.Native
{
    /// <summary>
    /// Static and internal, with no managed state: every native object is reached only through the
    /// IntPtr handles these imports pass around.
    /// </summary>
    internal static class TorterenAudio
    {
        /// <summary>
        /// The runtime resolves this library for every import that names Filename: device,
        /// listener, script-run and scheduler-callback entry points.
        /// </summary>
        private const string Filename = "h2iaudio.dll";
        /// <summary>
        /// Only the scheduler create, destroy and kill-script imports use this library. The
        /// scheduler callback setters and the script runners are exported by Filename instead.
        /// </summary>
        private const string SchedulerFilename = "h2iseq.dll";

        /// <summary>
        /// Writes into a StringBuilder that the caller allocates. The builder's capacity must
        /// already cover the message, which CheckResult handles by sizing it to 100 characters.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_get_last_error_message", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetLastErrorMessage(StringBuilder msg);

        /// <summary>
        /// Writes a new device handle through the ref argument. The serial number string is
        /// marshaled with the default DllImport CharSet, which is Ansi.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_create_from_serial", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateDeviceFromSerial(ref IntPtr handle, string serialNumber);

        /// <summary>
        /// Model-specific constructors. Each one writes a fresh handle into its ref argument and,
        /// unlike CreateDeviceFromSerial, takes no other input.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_acc2_create", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateAccuracy2(ref IntPtr handle);

        [DllImport(Filename, EntryPoint = "h2ia_accb_create", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateAccuracyBoutique(ref IntPtr handle);

        [DllImport(Filename, EntryPoint = "h2ia_accp_create", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateAccuracyPro(ref IntPtr handle);

        [DllImport(Filename, EntryPoint = "h2ia_accm_create", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateAccuracyMotion(ref IntPtr handle);

        /// <summary>
        /// The MM2000 handle has its own destroy, listener registration and script entry point. It
        /// is passed alongside a device handle to RunMM2000Script.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_mm2000_create", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateMM2000(ref IntPtr handle);

        /// <summary>
        /// Unlike DestroyDevice, this takes the handle by ref, so the native side is able to write
        /// back to the caller's variable.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_mm2000_destroy", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DestroyMM2000(ref IntPtr handle);

        /// <summary>
        /// The handle is passed by value, so the caller's IntPtr keeps its old value after this
        /// call returns.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_destroy", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DestroyDevice(IntPtr handle);

        /// <summary>
        /// Sets, in one call, the settings that the individual setters below also cover:
        /// escapement, lift angle, both stabilisation times, integration time, calibration, sample
        /// rate, and frequency and gain with their auto flags. The bool flags marshal as 4-byte
        /// BOOL values, the default when no MarshalAs is given.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_init_process", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int InitializeDevice(IntPtr handle, EscapementType escapementType, int liftAngle, int stabilisationTime, int stabilisationTimeHV, int integrationTime,
            double calibration, int sampleRate, bool frequencyIsAuto, double frequency,
            bool gainIsAuto, double gain);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_calibration", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceCalibration(IntPtr handle, double calibration);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_integration_time", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceIntegrationTime(IntPtr handle, int integrationTime);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_stabilisation_time", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceStabilisationTime(IntPtr handle, int stabilisationTime);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_stabilisation_time_hv", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceHVStabilisationTime(IntPtr handle, int stabilisationTime);

        /// <summary>
        /// Frequency can be set in hertz here or in alternations per hour on the next import. Both
        /// forms take the auto flag together with the value in the same call.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_set_frequency_hertz", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceFrequencyInHertz(IntPtr handle, bool auto, double freq);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_frequency_alt_per_hour", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceFrequencyInAlternancePerHour(IntPtr handle, bool auto, double freq);

        /// <summary>
        /// Besides applying the angle, this returns a ratio through the out parameter, so no second
        /// call is needed to read it.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_set_lift_angle", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceLiftAngle(IntPtr handle, int angle, out double ratio);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_samplerate", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceSampleRate(IntPtr handle, int samplerate);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_serial_number", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceSerialNumber(IntPtr handle, string serialNumber);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_gain", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceGain(IntPtr handle, double gain);

        [DllImport(Filename, EntryPoint = "h2ia_device_set_escapement_type", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceEscapementType(IntPtr handle, EscapementType type);

        /// <summary>
        /// Binds the same native entry point as EnableDeviceAGC, so both managed names reach one
        /// function.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_enable_agc", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceAutoGain(IntPtr handle, bool gain);

        /// <summary>
        /// The name is written into a StringBuilder the caller allocates, and its capacity is the
        /// room the native side gets. GetDeviceSerialNumber works the same way.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_get_name", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceName(IntPtr handle, StringBuilder name);

        /// <summary>
        /// Getters return their data through out parameters and use the return value only as the
        /// status. Their outputs are therefore meaningful only when CheckResult accepts that
        /// status.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_get_type", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceType(IntPtr handle, out int type);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_calibration", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceCalibration(IntPtr handle, out double calibration);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_integration_time", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceIntegrationTime(IntPtr handle, out int integrationTime);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_stabilisation_time", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceStabilisationTime(IntPtr handle, out int stabilisationTime);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_stabilisation_time_hv", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceHVStabilisationTime(IntPtr handle, out int stabilisationTime);

        /// <summary>
        /// Out bools here and below marshal as 4-byte Win32 BOOL values, because no MarshalAs
        /// attribute is given.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_is_frequency_auto", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceIsFrequencyAuto(IntPtr handle, out bool isFrequencyAuto);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_frequency", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceFrequency(IntPtr handle, out double freq);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_lift_angle", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceLiftAngle(IntPtr handle, out int angle);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_samplerate", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceSampleRate(IntPtr handle, out int samplerate);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_preferred_samplerate", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDevicePreferredSampleRate(IntPtr handle, out int samplerate);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_channel_count", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceChannelCount(IntPtr handle, out int channelCount);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_serial_number", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceSerialNumber(IntPtr handle, StringBuilder serialNumber);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_gain", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceGain(IntPtr handle, out double gain);

        [DllImport(Filename, EntryPoint = "h2ia_device_is_agc_enabled", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceIsAGCEnabled(IntPtr handle, out bool isAGCEnabled);

        [DllImport(Filename, EntryPoint = "h2ia_device_is_noise_filtering_enabled", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceIsNoiseFilteringEnabled(IntPtr handle, out bool isNoiseFilteringEnabled);

        [DllImport(Filename, EntryPoint = "h2ia_device_get_escapement_type", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int GetDeviceEscapementType(IntPtr handle, out EscapementType type);

        [DllImport(Filename, EntryPoint = "h2ia_device_enable_agc", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EnableDeviceAGC(IntPtr handle, bool isAGCEnabled);

        [DllImport(Filename, EntryPoint = "h2ia_device_enable_noise_filtering", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int EnableDeviceNoiseFiltering(IntPtr handle, bool isNoiseFilteringEnabled);

        /// <summary>
        /// Alpha and beta cross as 16-bit shorts, the same width PositionUpdate uses to report them
        /// back.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_accm_move_to", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int MoveAccuracyMotionTo(IntPtr handle, short alpha, short beta);

        /// <summary>
        /// Three overloads share one managed name but bind three entry points, chosen by how many
        /// ints follow the mode: none, p1, or p1 and p2.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_accm_set_mode", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetAccuracyMotionMode(IntPtr handle, MovementMode mode);

        [DllImport(Filename, EntryPoint = "h2ia_accm_set_mode1", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetAccuracyMotionMode(IntPtr handle, MovementMode mode, int p1);

        [DllImport(Filename, EntryPoint = "h2ia_accm_set_mode2", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetAccuracyMotionMode(IntPtr handle, MovementMode mode, int p1, int p2);

        [DllImport(Filename, EntryPoint = "h2ia_accb_demag", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int StartAccuracyBoutiqueDemag(IntPtr handle);

        /// <summary>
        /// Passes one bool in and receives one bool back through output. Both marshal as 4-byte
        /// BOOL values.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_mm2000_hello", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int HelloMM2000(IntPtr handle, bool input, out bool output);

        [DllImport(Filename, EntryPoint = "h2ia_mm2000_set_tesla", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetMM2000Tesla(IntPtr handle, double value);

        [DllImport(Filename, EntryPoint = "h2ia_mm2000_set_temperature", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetMM2000Temperature(IntPtr handle, double value);

        [DllImport(Filename, EntryPoint = "h2ia_mm2000_set_power_on", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetMM2000PowerOn(IntPtr handle, bool value);

        [DllImport(Filename, EntryPoint = "h2ia_mm2000_set_state", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetMM2000State(IntPtr handle, MagnetizerStates state);

        [DllImport(Filename, EntryPoint = "h2ia_mm2000_set_user_validation", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetMM2000UserValidation(IntPtr handle, bool value);

        [DllImport(Filename, EntryPoint = "h2ia_device_update", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int UpdateDevice(IntPtr handle, int updateInterval);

        /// <summary>
        /// Start, Stop and Pause act on a device handle.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_start", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Start(IntPtr handle);

        [DllImport(Filename, EntryPoint = "h2ia_device_stop", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Stop(IntPtr handle);

        /// <summary>
        /// Pause takes the desired state as a bool, so the caller sets paused or running rather
        /// than toggling.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_pause", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int Pause(IntPtr handle, bool isPaused);

        /// <summary>
        /// Audio is fed as two separate channel buffers instead of one interleaved block. The left
        /// and right pointers must stay valid and unmoved for the whole call, for example through
        /// pinned arrays, and bufferSize is passed as a 64-bit unsigned count.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_process_data_deinterleaved", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ProcessDeviceData(IntPtr handle, IntPtr left, IntPtr right, ulong bufferSize);

        /// <summary>
        /// Listener lifecycle: create the handle here, attach user data and callbacks, register it
        /// on a device or an MM2000 handle, and release it with DestroyEventListener.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_event_listener_create", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int CreateEventListener(ref IntPtr handle);

        [DllImport(Filename, EntryPoint = "h2ia_event_listener_destroy", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int DestroyEventListener(IntPtr handle);

        /// <summary>
        /// Links a listener to a device handle. MM2000 handles need SetMM2000EventListener instead.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_register_listener", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetDeviceEventListener(IntPtr deviceHandle, IntPtr listenerHandle);

        [DllImport(Filename, EntryPoint = "h2ia_mm2000_register_listener", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetMM2000EventListener(IntPtr deviceHandle, IntPtr listenerHandle);

        /// <summary>
        /// The callback delegates each end with a userData parameter. A pointer such as
        /// GCHandle.ToIntPtr of the managed owner can be stored here so a handler can find its
        /// object again.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_listener_set_user_data", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerUserData(IntPtr handle, IntPtr userData);

        /// <summary>
        /// The marshaler turns each delegate into a native function pointer but does not keep the
        /// delegate alive. The caller must hold a reference to it for as long as the native side
        /// may call it, or the garbage collector can reclaim it while calls are still possible.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_listener_set_init_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerInitCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] InitUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_integration_time_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerIntegrationTimeCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] IntegrationTimeUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_stabilisation_time_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerStabilisationTimeCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] StabilisationTimeUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_state_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerStateCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] StateUpdate cb);

        /// <summary>
        /// Uses the same StateUpdate delegate type as the device state callback. The two differ
        /// only in which setter registered them.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_listener_set_state_mm2000_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerMM2000StateCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] StateUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_tesla_mm2000_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerMM2000TeslaCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] TeslaUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_watch_placement_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerWatchPlacementCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] WatchPlacement cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_mm2000_start_magnetize_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerMM2000_Start_MagnetizeCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] MM2000StartMagnetize cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_mm2000_start_demagnetize_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerMM2000_Start_DemagnetizeCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] MM2000StartDemagnetize cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_frequency_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerFrequencyCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] FrequencyUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_tic_tac_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerTicTacCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] TicTacUpdate cb);

        /// <summary>
        /// The scope data arrives as a raw pointer plus a 64-bit size rather than an array. The
        /// handler has to read it itself, for example with Marshal.Copy.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_listener_set_scope_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerScopeCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] ScopeUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_measurement_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerMeasurementCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] MeasurementUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_position_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerPositionCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] PositionUpdate cb);

        [DllImport(Filename, EntryPoint = "h2ia_listener_set_agc_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetEventListenerAGCCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] AgcUpdate cb);


        /// <summary>
        /// These scheduler imports set no CallingConvention, so they use the DllImport default,
        /// Winapi. The imports from Filename state Cdecl explicitly.
        /// </summary>
        [DllImport(SchedulerFilename, EntryPoint = "h2is_scheduler_create")]
        internal static extern int CreateScheduler(ref IntPtr schedulerHandle);

        [DllImport(SchedulerFilename, EntryPoint = "h2is_scheduler_destroy")]
        internal static extern int DestroyScheduler(IntPtr schedulerHandle);

        /// <summary>
        /// Runs the script source on the device through the given scheduler and returns an id in
        /// pid. That id is what KillSchedulerScript takes to stop the script.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_run_script", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int RunDeviceScript(IntPtr deviceHandle, IntPtr schedulerHandle, string source, out uint pid);
        
        /// <summary>
        /// Like RunDeviceScript, but also passes an MM2000 handle, so both handles go to the native
        /// side with the script.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_device_run_MM2000_script", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int RunMM2000Script(IntPtr deviceHandle, IntPtr mm2000Handle, IntPtr schedulerHandle, string source, out uint pid);

        [DllImport(SchedulerFilename, EntryPoint = "h2is_scheduler_kill_script")]
        internal static extern int KillSchedulerScript(IntPtr schedulerHandle, uint pid);

        /// <summary>
        /// Script callbacks are set on the scheduler handle but exported by Filename. As with
        /// listener callbacks, the delegates must stay referenced while scripts can still report.
        /// </summary>
        [DllImport(Filename, EntryPoint = "h2ia_scheduler_set_script_success_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetSchedulerSuccessCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] ScriptSuccess cb);

        [DllImport(Filename, EntryPoint = "h2ia_scheduler_set_script_step_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetSchedulerStepCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] ScriptStep cb);

        [DllImport(Filename, EntryPoint = "h2ia_scheduler_set_script_error_cb", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int SetSchedulerFailCallback(IntPtr handle, [MarshalAs(UnmanagedType.FunctionPtr)] ScriptFail cb);


        /// <summary>
        /// Applies the status rule used by every import: zero means success, and anything else is a
        /// failure whose text GetLastErrorMessage retrieves.
        /// </summary>
        internal static void CheckResult(int result)
        {
            if (result != 0)
            {
                // The builder is sized before the call because the marshaler passes its existing
                // buffer to native code rather than growing it. A capacity of 100 is the room
                // offered for the message.
                var msg = new StringBuilder(100);
                // The return status of this call is not checked, so the exception text is whatever
                // the builder holds afterward.
                GetLastErrorMessage(msg);
                
                // A plain Exception that carries only the message text. The numeric result code is
                // not kept in it.
                throw new Exception(msg.ToString());
            }
        }


        /// <summary>
        /// Callback signatures the native library invokes, all Cdecl. Each one takes the source
        /// handle first and userData last, with its event values in between.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void InitUpdate(IntPtr src, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void IntegrationTimeUpdate(IntPtr src, double elapsedTime, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void StabilisationTimeUpdate(IntPtr src, int value, double elapsedTime, IntPtr userData);

        /// <summary>
        /// Old and new states arrive as raw ints, so mapping them to named states is left to the
        /// handler.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void StateUpdate(IntPtr src, int oldState, int newState, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void TeslaUpdate(IntPtr src, double teslaValue, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void WatchPlacement(IntPtr src, IntPtr userData);

        /// <summary>
        /// Mixes int and 32-bit float parameters. This order and these widths must match the native
        /// signature exactly, or the values read will be misaligned.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void MM2000StartMagnetize(IntPtr src, int duration, float intensity, int slope, int type, float increment, IntPtr userData);
         
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void MM2000StartDemagnetize(IntPtr src, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void FrequencyUpdate(IntPtr src, double freqUpdate, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void TicTacUpdate(IntPtr src, double ticTacValue, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ScopeUpdate(IntPtr src, IntPtr scopePtr, ulong scopeSize, IntPtr userData);

        /// <summary>
        /// Each reading comes with its running average, followed by a confidence level and an
        /// unsigned increment, all delivered in a single call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void MeasurementUpdate(IntPtr src, double accuracy, double accuracyAvg, double amplitude, double amplitudeAvg, double beatError, double beatErrorAvg,
            double confidenceLevel, uint increment, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void PositionUpdate(IntPtr src, short alpha, short beta, int pos, int standardPosChange, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void AgcUpdate(IntPtr src, double gain, IntPtr userData);



        /// <summary>
        /// Receives a Value, the same type exposed by ScriptSucceededArgs.Result and
        /// ScriptSteppedArgs.StepId.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ScriptSuccess(IntPtr src, Value res, IntPtr userData);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ScriptStep(IntPtr src, Value step, IntPtr userData);

        /// <summary>
        /// Carries nothing beyond the source handle and userData, so the failure callback receives
        /// no error details as arguments.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal delegate void ScriptFail(IntPtr src, IntPtr userData);
    }
}
