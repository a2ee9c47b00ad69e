/*
 * Tags that tell packet kinds apart. No member has an explicit value, so each one takes its
 * position: Unknown is 0, Error 1, GainUpdate 2, and Negociation 29. Inserting or removing a
 * member renumbers every member after it, so new kinds belong at the end.
 */
namespace CommunicationApi.Packets
{
    public enum PacketType
    {
        /// <summary>
        /// Being 0, Unknown is the value of any PacketType that is never assigned.
        /// </summary>
        Unknown,
        Error,
        GainUpdate,
        FrequencyUpdate,
        IntegrationTimeUpdate,
        LiftAngleUpdate,
        StabilisationTimeUpdate,
        PositionUpdate,
        DeviceInitialization,
        DeviceInitializationAck,
        DevicePlugging,
        DeviceUnplugging,
        ScriptFail,
        ScriptStep,
        ScriptSuccess,
        ScriptRun,
        ScriptKill,
        AmplitudeDatingUpdate,
        MeasurementUpdate,
        MeasurementStart,
        MeasurementStop,
        MeasurementPause,
        MeasurementConfig,
        ScopeUpdate,
        StateUpdate,
        TicTacUpdate,
        CalibrationUpdate,
        EscapementUpdate,
        NoiseFilteringUpdate,
        Negociation,

        // More recents
        Demag,
        /// <summary>
        /// HasDevice (31) and HasHall (32) are the tags set by MM2000PacketHasDevice and
        /// MM2000PacketHasHall, even though they sit before the MM2000 group.
        /// </summary>
        HasDevice,
        HasHall,
        TeslaValue,
        Temperature,
        Voltage,

        // More recent packet to send all informations in one packet
        DataInfoUpdate,

        // MM2000 specific packets
        MM2000Demag,
        /// <summary>
        /// Counting on from MM2000Demag at 37, this group ends with MM2000ReachedTrigger at 49.
        /// </summary>
        MM2000ForceZero,
        MM2000StartRegulation,
        MM2000MagDurationUpdate,
        MM2000MagFieldUpdate,
        MM2000SendSequence,
        MM2000SendKillSequence,
        MM2000SequenceSuccess,
        MM2000SequenceFailed,
        MM2000SequenceStep,
        MM2000SequenceUserValidation,
        MM2000SendOperation,
        MM2000ReachedTrigger,

        // Watch audio rendering - recording specific packets
        StartRecording,
        StopRecording,
        UpdateExistingAudioRender,
        SelectAudioRender,

        // Watch placement
        WatchPlacement,

        // Sequence control
        StartSequence,
        GoToDefaultPosition,
        StopSequence,

        // Device and watch control
        Ping,
        Pong,
        SelectDevice,
        DeselectDevice,
        SelectWatch,
        BaseBeatrateUpdate,
        BalanceFrequencyUpdate,
        ExecutionModeUpdate,
        ShowAudioDevice,
        IgnoreMeasure,

        // MM2000 engine requests
        MM2000RequestTesla,
        /// <summary>
        /// MM2000StateUpdate, the last member, is 73; members added after it keep every earlier
        /// number.
        /// </summary>
        MM2000ReadTesla,
        MM2000RequestTemperature,
        MM2000ReadTemperature,
        MM2000PowerUpdate,
        MM2000StateUpdate,
    }
}
