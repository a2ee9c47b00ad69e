/*
 * Communication contract for acoustic devices and the MM2000 module. It connects over an IChannel,
 * lists devices, and sends parameter, motion, script, measurement, sequence and audio commands.
 * Most commands are async and name their target device by a serial number string. Some take an
 * AccousticDevice or Device object instead.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunicationApi;
using CommunicationApi.Enums;
using CommunicationApi.Packets;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;

namespace OneOf.Core.Services
{
    public interface IH2iService
    {
        public MM2000Module MM2000Module { get; }

        /// <summary>
        /// Unlike the per-device commands further down, these voltage and MM2000 commands take no
        /// arguments.
        /// </summary>
        public Task SendVoltage();

        public Task SendMM2000Demag();

        public Task SendMM2000ForceZero();

        public Task SendMM2000StartRegulation();

        public Task SendMM2000MagDurationUpdate();

        public Task SendMM2000MagFieldUpdate();

        /// <summary>
        /// Connect is synchronous and returns nothing, unlike the Task-based commands.
        /// </summary>
        public void Connect(IChannel channel);
        /// <summary>
        /// GetDevices and GetRunningDevices both return AccousticDevice sequences synchronously.
        /// </summary>
        IEnumerable<AccousticDevice> GetDevices();
        IEnumerable<AccousticDevice> GetRunningDevices();
        /// <summary>
        /// One UpdateParameterSet overload targets a list of devices with a differential flag, and
        /// the other takes only the new set.
        /// </summary>
        Task UpdateParameterSet(IList<AccousticDevice> devices, ParameterSet newParameterSet, bool differential);
        Task UpdateDisplayParameterSet(DisplayParameterSet newParameterSet);
        Task UpdateSequence(Sequence sequence);
        Task UpdateParameterSet(ParameterSet newParameterSet);
        /// <summary>
        /// Gain and frequency each take a value plus an auto flag.
        /// </summary>
        public Task SendGainUpdate(string serialNumber, double gain, bool auto);
        public Task SendFrequencyUpdate(string serialNumber, double frequency, bool auto);
        public Task SendIntegrationTimeUpdate(string serialNumber, int integrationTime);
        /// <summary>
        /// isHvTime defaults to false, while the initialization command takes stabilisationTime and
        /// stabilisationTimeHV together.
        /// </summary>
        public Task SendStabilisationTimeUpdate(string serialNumber, int stabilisationTime, bool isHvTime = false);
        public Task SendLiftAngleUpdate(string serialNumber, double angle);
        public Task SendDeviceInitializationCommand(string serialNumber, EscapementType escapementType, int liftAngle, int stabilisationTime, int stabilisationTimeHV, int integrationTime, bool frequencyIsAuto, double frequency, bool gainIsAuto, double gain);
        /// <summary>
        /// Two move overloads: explicit alpha and beta ints, or a DevicePosition.
        /// </summary>
        public Task SendMoveToCommand(string serialNumber, int alpha, int beta);
        public Task SendMoveToCommand(string serialNumber, DevicePosition position);
        public Task SendScript(string serialNumber, string source);
        public Task KillScript(string serialNumber);
        public Task SendExitCommand();
        public Task SendMeasurementStop(string serialNumber);
        public Task SendMeasurementStart(string serialNumber);
        /// <summary>
        /// Restart takes the device object and a restart flag instead of a serial number.
        /// </summary>
        public Task SendMeasurementRestart(AccousticDevice device, bool restart);
        /// <summary>
        /// A single method switches the paused state through isPaused.
        /// </summary>
        Task SendMeasurementPause(string serialNumber, bool isPaused);
        /// <summary>
        /// Sends a sequence of BasePacket values in one call.
        /// </summary>
        public Task SendBatch(IEnumerable<BasePacket> packets);
        Task RequestGoToDefaultPosition(AccousticDevice device, bool isSequenceMode);
        /// <summary>
        /// Sequences and operations are passed as already serialized strings. Only the operation
        /// names a target serial number.
        /// </summary>
        public Task SendMM2000Sequence(string serializedSequence);
        public Task SendMM2000Operation(string serializedOperation, string serialNumber);
        public Task SendKillMM2000Sequence();
        public Task SendMM2000SequenceUserValidation();
        public Task DisableAllTicToc();
        public Task EnableTicToc(Device deviceToEnable);
        public IEnumerable<string> GetAudioOutputDevices();
        public string GetDefaultAudioOutputDeviceName();
        /// <summary>
        /// Only the preferred output name is async, while the output list and default name are
        /// synchronous.
        /// </summary>
        public Task<string> GetPreferedAudioOutputDeviceName();
        public Task SendSelectedAudioOutput(string deviceName);
        /// <summary>
        /// Per-device counterpart of the list-based UpdateParameterSet, with the same differential
        /// flag.
        /// </summary>
        public Task SendParameterSet(AccousticDevice device, ParameterSet newParameterSet, bool differential);
    }
}
