using System.Collections.Generic;
using CommunicationApi.Packets;
using OneOf.Core.Models;

namespace OneOf.Core.Helpers
{
	public static class NetworkExtensions
	{
		public static IEnumerable<BasePacket> ToPackets(this ParameterSet parameterSet, string serialNumber)
		{
			if (parameterSet == null) throw new System.ArgumentNullException(nameof(parameterSet));
			if (serialNumber == null) throw new System.ArgumentNullException(nameof(serialNumber));

			yield return new PacketEscapement { SerialNumber = serialNumber, Escapement = parameterSet.EscapementType };

			yield return new PacketLiftAngle { SerialNumber = serialNumber, Value = parameterSet.LiftAngle };

			yield return new PacketFrequency { SerialNumber = serialNumber, Frequency = parameterSet.Frequency, IsAuto = parameterSet.AutoFrequency };

			yield return new PacketGain { SerialNumber = serialNumber, Gain = parameterSet.Gain / 100.0, IsAuto = parameterSet.AutoGain };

			yield return new PacketIntegrationTime { SerialNumber = serialNumber, Value = parameterSet.IntegrationTime };

			yield return new PacketStabilisationTime { SerialNumber = serialNumber, Value = parameterSet.StabilizationTime };

			yield return new PacketStabilisationTime { SerialNumber = serialNumber, Value = parameterSet.StabilizationTimeHv, IsHvTime = true };

			yield return new PacketMeasurementConfig { SerialNumber = serialNumber, Value = parameterSet.MeasurementTime, IsInfinite = parameterSet.IsInfiniteMeasurement };
		}

		public static IEnumerable<BasePacket> ToPacketsDiff(this ParameterSet parameterSet, string serialNumber)
		{
			foreach (var change in parameterSet.GetChanges())
			{
				switch (change.PropertyName)
				{
					case nameof(ParameterSet.MeasurementTime):
					case nameof(ParameterSet.IsInfiniteMeasurement):
						yield return new PacketMeasurementConfig
						{
							SerialNumber = serialNumber,
							Value = parameterSet.MeasurementTime,
							IsInfinite = parameterSet.IsInfiniteMeasurement
						};
						break;

					case nameof(ParameterSet.EscapementType):
						yield return new PacketEscapement { SerialNumber = serialNumber, Escapement = parameterSet.EscapementType };
						break;

					case nameof(ParameterSet.LiftAngle):
						yield return new PacketLiftAngle { SerialNumber = serialNumber, Value = parameterSet.LiftAngle };
						break;

					case nameof(ParameterSet.Frequency):
					case nameof(ParameterSet.AutoFrequency):
						yield return new PacketFrequency
						{
							SerialNumber = serialNumber,
							Frequency = parameterSet.Frequency,
							IsAuto = parameterSet.AutoFrequency
						};
						break;

					case nameof(ParameterSet.Gain):
						if (!parameterSet.AutoGain)
						{
							yield return new PacketGain { SerialNumber = serialNumber, Gain = parameterSet.Gain / 100.0, IsAuto = parameterSet.AutoGain };
							break;
						}
						break;

					case nameof(ParameterSet.AutoGain):
						yield return new PacketGain { SerialNumber = serialNumber, Gain = parameterSet.Gain / 100.0, IsAuto = parameterSet.AutoGain };
						break;

					case nameof(ParameterSet.IntegrationTime):
						yield return new PacketIntegrationTime { SerialNumber = serialNumber, Value = parameterSet.IntegrationTime };
						break;

					case nameof(ParameterSet.StabilizationTime):
						yield return new PacketStabilisationTime { SerialNumber = serialNumber, Value = parameterSet.StabilizationTime };
						break;

					case nameof(ParameterSet.StabilizationTimeHv):
						yield return new PacketStabilisationTime { SerialNumber = serialNumber, Value = parameterSet.StabilizationTimeHv, IsHvTime = true };
						break;
				}
			}
		}
	}
}
