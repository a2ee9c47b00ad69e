/*
 * Event-argument classes that carry the values reported with a device's events, from timing and
 * state changes to measurements, motion positions and magnetizer commands. Each is a plain set of
 * settable properties with no logic of its own.
 */
using System;

namespace OneOf.BackgroundProcess.Native
{
    public class IntegrationTimeUpdateArgs : EventArgs
    {
        public double ElapsedTime { get; set; }
    }

    public class StabilisationTimeUpdateArgs : EventArgs
    {
        public double Value { get; set; }
        public double ElapsedTime { get; set; }
    }

    /// <summary>
    /// Carries both the previous and the new process state, so handlers can react to a specific
    /// transition.
    /// </summary>
    public class StateUpdateArgs : EventArgs
    {
        public CommunicationApi.Enums.ProcessState OldState { get; set; }

        public CommunicationApi.Enums.ProcessState NewState { get; set; }
    }

    /// <summary>
    /// Same old/new pairing as StateUpdateArgs, but for magnetizer states.
    /// </summary>
    public class MM2000StateUpdateArgs : EventArgs
    {
        public CommunicationApi.Enums.MagnetizerStates OldState { get; set; }

        public CommunicationApi.Enums.MagnetizerStates NewState { get; set; }
    }

    public class FrequencyUpdateArgs : EventArgs
    {
        public double NewFrequency { get; set; }
    }

    public class TicTacUpdateArgs : EventArgs
    {
        public double Value { get; set; }
    }

    public class ScopeUpdateArgs : EventArgs
    {
        /// <summary>
        /// Data stays null until it is set.
        /// </summary>
        public float[] Data { get; set; }
    }

    /// <summary>
    /// Each measurement comes as a current value and an averaged one; Increment is an unsigned
    /// 32-bit counter.
    /// </summary>
    public class MeasurementUpdateArgs : EventArgs
    {
        public double Accuracy { get; set; }
        public double AccuracyAvg { get; set; }
        public double Amplitude { get; set; }
        public double AmplitudeAvg { get; set; }
        public double BeatError { get; set; }
        public double BeatErrorAvg { get; set; }
        public double ConfidenceLevel { get; set; }
        public UInt32 Increment { get; set; }
    }

    /// <summary>
    /// Alpha and Beta are shorts, the same type Device.MoveTo sends as angles.
    /// </summary>
    public class PositionUpdateArgs : EventArgs
    {
        public short Alpha { get; set; }
        public short Beta { get; set; }
        public CommunicationApi.Enums.DevicePosition Pos { get; set; }

        public bool StandardPosChange { get; set; }
    }

    public class AgcUpdateArgs : EventArgs
    {
        public double NewGain { get; set; }
    }

    public class DoubleValueUpdateArgs : EventArgs
    {
        public double Value { get; set; }
    }

    public class StartMagnetizeArgs : EventArgs
    {
        public int Duration { get; set; }
        public float Intensity { get; set; }

        public CommunicationApi.Enums.MagnetizationSlopeStyle Slope { get; set; }

        public CommunicationApi.Enums.MagnetizationType Type { get; set; }

        public float Increment { get; set; }
    }

    /// <summary>
    /// Carries no data; raising the event is itself the signal.
    /// </summary>
    public class StartDemagnetizeArgs : EventArgs
    {
    }

    /// <summary>
    /// Also empty; the event alone carries the meaning.
    /// </summary>
    public class WatchPlacementArgs : EventArgs
    {
    }
}
