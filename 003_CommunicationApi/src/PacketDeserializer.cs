/*
 * Turns a received byte array back into a typed packet. Parse only wraps the array, and Type peeks
 * at its first byte to choose a packet class. Deserialize switches on that type and passes the
 * array to As<T>, which creates the chosen class and lets BasePacket.Deserialize read the whole
 * header and payload from the start. A type with an empty case returns null, and a type with no
 * case throws.
 */
using CommunicationApi.Packets;
using CommunicationApi.Packets.MM2000;
using System;
using System.IO;

namespace CommunicationApi
{
    public class PacketDeserializer
    {
        /// <summary>
        /// Holds the received bytes exactly as given, with no check or copy here. An empty array
        /// makes Type throw IndexOutOfRangeException.
        /// </summary>
        private readonly byte[] _data;

        private PacketDeserializer(byte[] data)
        {
            _data = data;
        }

        public static PacketDeserializer Parse(byte[] data)
        {
            return new PacketDeserializer(data);
        }

        /// <summary>
        /// Reads a single byte, while BasePacket.Serialize writes the type as a little-endian
        /// Int32. The result is therefore the low-order byte of that value: a type of 3, written as
        /// 03 00 00 00, reads back as 3 here.
        /// </summary>
        public PacketType Type => (PacketType)_data[0];

        /// <summary>
        /// T needs a public parameterless constructor for Activator.CreateInstance. The reader
        /// starts at offset 0, so BasePacket.Deserialize reads the type again as a full Int32 and
        /// overwrites what the constructor set. The return type is BasePacket, so getting a T
        /// requires a cast.
        /// </summary>
        public BasePacket As<T>() where T : BasePacket
        {
            // The stream and reader are disposed on return; the packet keeps only the values it
            // has read.
            using (var stream = new MemoryStream(_data))
            using (var reader = new BinaryReader(stream))
            {
                T instance = Activator.CreateInstance<T>();
                instance.Deserialize(reader);
                return instance;
            }
        }

        /// <summary>
        /// AmplitudeDatingUpdate, CalibrationUpdate and NoiseFilteringUpdate assign nothing, so for
        /// these types the result is null and must be checked before use.
        /// </summary>
        public BasePacket Deserialize()
        {
            BasePacket packet = null;

            switch (Type)
            {
                // Each case maps one type value to the packet class whose constructor sets that
                // same type. A new packet type needs a case here, or Deserialize reaches the
                // default branch and throws.
                case PacketType.GainUpdate:
                    packet = As<PacketGain>();
                    break;
                // No class is chosen here, so packet stays null and the method returns null.
                case PacketType.AmplitudeDatingUpdate:
                    break;
                case PacketType.DeviceInitializationAck:
                    packet = As<PacketDeviceInitialized>();
                    break;
                case PacketType.DevicePlugging:
                    packet = As<PacketDevicePlugged>();
                    break;
                case PacketType.DeviceUnplugging:
                    packet = As<PacketDeviceUnplugged>();
                    break;
                case PacketType.FrequencyUpdate:
                    packet = As<PacketFrequency>();
                    break;
                case PacketType.IntegrationTimeUpdate:
                    packet = As<PacketIntegrationTime>();
                    break;
                case PacketType.MeasurementUpdate:
                    packet = As<PacketMeasurementUpdate>();
                    break;
                case PacketType.MeasurementStart:
                    packet = As<PacketMeasurementStart>();
                    break;
                case PacketType.MeasurementStop:
                    packet = As<PacketMeasurementStop>();
                    break;
                case PacketType.MeasurementPause:
                    packet = As<PacketMeasurementPause>();
                    break;
                case PacketType.PositionUpdate:
                    packet = As<PacketPosition>();
                    break;
                case PacketType.ScopeUpdate:
                    packet = As<PacketScopeUpdate>();
                    break;
                case PacketType.ScriptFail:
                    packet = As<PacketScriptFail>();
                    break;
                case PacketType.ScriptStep:
                    packet = As<PacketScriptStep>();
                    break;
                case PacketType.ScriptSuccess:
                    packet = As<PacketScriptSuccess>();
                    break;
                case PacketType.StateUpdate:
                    packet = As<PacketStateChanged>();
                    break;
                case PacketType.TicTacUpdate:
                    packet = As<PacketTicTacUpdate>();
                    break;
                case PacketType.LiftAngleUpdate:
                    packet = As<PacketLiftAngle>();
                    break;
                // Like AmplitudeDatingUpdate, these two types give a null result rather than an
                // exception.
                case PacketType.CalibrationUpdate:
                    break;
                case PacketType.NoiseFilteringUpdate:
                    break;
                case PacketType.DeviceInitialization:
                    packet = As<PacketInitialize>();
                    break;
                case PacketType.ScriptRun:
                    packet = As<PacketRunScript>();
                    break;
                case PacketType.ScriptKill:
                    packet = As<PacketKillScript>();
                    break;
                case PacketType.EscapementUpdate:
                    packet = As<PacketEscapement>();
                    break;
                case PacketType.StabilisationTimeUpdate:
                    packet = As<PacketStabilisationTime>();
                    break;
                case PacketType.Negociation:
                    packet = As<PacketNegociation>();
                    break;
                case PacketType.MeasurementConfig:
                    packet = As<PacketMeasurementConfig>();
                    break;
                case PacketType.Demag:
                    packet = As<PacketDemag>();
                    break;
                case PacketType.StartRecording:
                    packet = As<PacketStartRecording>();
                    break;
                case PacketType.StopRecording:
                    packet = As<PacketStopRecording>();
                    break;
                case PacketType.UpdateExistingAudioRender:
                    packet = As<PacketUpdateExistingAudioRender>();
                    break;
                case PacketType.SelectAudioRender:
                    packet = As<PacketSelectAudioRender>();
                    break;
                case PacketType.WatchPlacement:
                    packet = As<WatchPlacementPacket>();
                    break;
                case PacketType.Error:
                    packet = As<PacketError>();
                    break;
                case PacketType.StartSequence:
                    packet = As<PacketStartSequence>();
                    break;
                case PacketType.GoToDefaultPosition:
                    packet = As<PacketGoToDefaultPosition>();
                    break;
                case PacketType.StopSequence:
                    packet = As<PacketStopSequence>();
                    break;
                // From here the cases map to the MM2000 packet classes. Only the type value picks
                // the class; the header's IsMM2000 flag plays no part in the choice.
                case PacketType.HasDevice:
                    packet = As<MM2000PacketHasDevice>();
                    break;
                case PacketType.HasHall:
                    packet = As<MM2000PacketHasHall>();
                    break;
                case PacketType.TeslaValue:
                    packet = As<MM2000PacketTeslaValue>();
                    break;
                case PacketType.Temperature:
                    packet = As<MM2000PacketTemperature>();
                    break;
                case PacketType.Voltage:
                    packet = As<MM2000PacketVoltage>();
                    break;
                case PacketType.DataInfoUpdate:
                    packet = As<MM2000PacketDataInfoUpdate>();
                    break;
                case PacketType.MM2000Demag:
                    packet = As<MM2000PacketStartDemag>();
                    break;
                case PacketType.MM2000ForceZero:
                    packet = As<MM2000PacketActivateZeroRegulation>();
                    break;
                case PacketType.MM2000StartRegulation:
                    packet = As<MM2000PacketStartRegulation>();
                    break;
                case PacketType.MM2000MagDurationUpdate:
                    packet = As<MM2000PacketMagDurationUpdate>();
                    break;
                case PacketType.MM2000MagFieldUpdate:
                    packet = As<MM2000PacketMagFieldUpdate>();
                    break;
                case PacketType.MM2000SendSequence:
                    packet = As<MM2000PacketSendSequence>();
                    break;
                case PacketType.MM2000SendKillSequence:
                    packet = As<MM2000PacketKillSequence>();
                    break;
                case PacketType.MM2000SequenceSuccess:
                    packet = As<MM2000PacketSequenceSuccess>();
                    break;
                case PacketType.MM2000SequenceFailed:
                    packet = As<MM2000PacketSequenceFailed>();
                    break;
                case PacketType.MM2000SequenceStep:
                    packet = As<MM2000PacketSequenceStep>();
                    break;
                case PacketType.MM2000SequenceUserValidation:
                    packet = As<MM2000PacketSequenceUserValidation>();
                    break;
                case PacketType.MM2000SendOperation:
                    packet = As<MM2000PacketSendOperation>();
                    break;
                case PacketType.MM2000ReachedTrigger:
                    packet = As<MM2000PacketReachedTrigger>();
                    break;
                case PacketType.Ping:
                    packet = As<PacketPing>();
                    break;
                case PacketType.Pong:
                    packet = As<PacketPong>();
                    break;
                case PacketType.SelectDevice:
                    packet = As<PacketSelectDevice>();
                    break;
                case PacketType.DeselectDevice:
                    packet = As<PacketDeselectDevice>();
                    break;
                case PacketType.SelectWatch:
                    packet = As<PacketSelectWatch>();
                    break;
                case PacketType.BaseBeatrateUpdate:
                    packet = As<PacketSetBaseBeatrate>();
                    break;
                case PacketType.BalanceFrequencyUpdate:
                    packet = As<PacketSetBalanceFrequency>();
                    break;
                case PacketType.ExecutionModeUpdate:
                    packet = As<PacketSetExecutionMode>();
                    break;
                case PacketType.ShowAudioDevice:
                    packet = As<PacketShowAudioDevice>();
                    break;
                case PacketType.IgnoreMeasure:
                    packet = As<PacketIgnoreMeasure>();
                    break;
                case PacketType.MM2000RequestTesla:
                    packet = As<PacketRequestTeslaMM2000>();
                    break;
                case PacketType.MM2000ReadTesla:
                    packet = As<PacketReadTeslaMM2000>();
                    break;
                case PacketType.MM2000RequestTemperature:
                    packet = As<PacketRequestTemperatureMM2000>();
                    break;
                case PacketType.MM2000ReadTemperature:
                    packet = As<PacketReadTemperatureMM2000>();
                    break;
                case PacketType.MM2000PowerUpdate:
                    packet = As<SetMagnetizerPower>();
                    break;
                case PacketType.MM2000StateUpdate:
                    packet = As<SetMagnetizerState>();
                    break;
                // Any type value without a case ends here with a plain Exception, including a
                // first byte that matches no PacketType member. The message does not include the
                // value.
                default:
                    throw new Exception("Unknown packet");
            }

            return packet;
        }
    }
}
