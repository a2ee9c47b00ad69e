using CommunicationApi.Enums;
using CommunicationApi.Packets;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using System.Threading.Tasks;

namespace OneOf.Services
{
	public partial class TorterenService : IH2iService, IRecipient<WatchDeletionMessage>
	{
		private async Task ResumeMeasurementAfterDelay(string serialNumber)
		{
			await Task.Delay(800);
			await SendMeasurementPause(serialNumber, false);
		}

		private async Task BlockPlacementValidation(AccousticDevice device)
		{
			device.RequiresWatchPlacement = true;
			device.RequiresUserValidation = true;
			SetDeviceText(device);
		}

		/// <summary>
		/// Executed when the operation state change to erFail
		/// </summary>
		/// <param name="device"></param>
		/// <param name="serialNumber"></param>
		private async Task StopProcessOnDevice(AccousticDevice device, string serialNumber)
		{
			((Device)device).StopMeasurement(true);
			device.ProcessState = ProcessState.Failed;
			ShowFail(serialNumber);

			_messenger.Send(SequenceStateChangedMessage.Stopped(device));

			await RequestGoToDefaultPosition(device, true);
		}

		/// <summary>
		/// Executed when the operation state change to erOk
		/// </summary>
		/// <param name="device"></param>
		/// <param name="serialNumber"></param>
		/// <param name="wasMagnetizing"></param>
		private async Task SendStopProcessOnDevice(AccousticDevice device, string serialNumber, bool wasMagnetizing)
		{
			((Device)device).StopMeasurement(true);
			device.ProcessState = ProcessState.Finished;
			ShowSuccess(serialNumber);

			_messenger.Send(SequenceStateChangedMessage.Stopped(device));

			await RequestGoToDefaultPosition(device, true);

			if (_mm2000Module != null && wasMagnetizing && !device.RequiresUserValidation && _mm2000Module.State != MagnetizerStates.WaitingPlacement)
			{
				await SendKillMM2000Sequence();
				_mm2000Module.CurrentOperation = null;
				SetMM2000Text(_mm2000Module);
			}

			if (_mm2000Module != null)
			{
				device.RequiresWatchPlacement = false;
				device.RequiresUserValidation = false;
				SetDeviceText(device);
			}
		}

		/// <summary>
		/// Occurs when the the only important data send by the server is the device
		/// serialnumber and a specific value
		/// </summary>
		/// <param name="device"></param>
		/// <param name="integration"></param>
		private void SendSpecificValueToDevice(AccousticDevice device, PacketIntegrationTime integration)
		{
			device.UpdateElapsedIntergrationTime(integration.Value);
		}

		/// <summary>
		/// Occurs when the the only important data send by the server is the device
		/// serialnumber and a specific value
		/// </summary>
		/// <param name="device"></param>
		/// <param name="stab"></param>
		private void SendSpecificValueToDevice(AccousticDevice device, PacketStabilisationTime stab)
		{
			device.UpdateElapsedStabilizationTime(stab.Value, stab.ElapsedTime);
		}

		/// <summary>
		/// Occurs when the the only important data send by the server is the device 
		/// serialnumber and an orientation
		/// </summary>
		/// <param name="device"></param>
		/// <param name="newOrientation"></param>
		private void SendRequestOrientationToDevice(AccousticDevice device, DeviceOrientation newOrientation)
		{
			device.Orientation = newOrientation;
		}

		private async Task OnStateChanged(PacketStateChanged stateData)
		{
			await UpdateState(stateData.SerialNumber, stateData.NewState, stateData.OldState);
		}

		private async Task OnAudioRenderValuesChanged(PacketUpdateExistingAudioRender packet)
		{
			_audioOutputRaw = packet.AudioDevicesList;
			_defaultAudioDeviceName = packet.DefaultAudioDeviceName;

			string choice = await GetPreferedAudioOutputDeviceName();

			await SendSelectedAudioOutput(choice);


			_messenger.Send(new AudioOutputChanged());
		}

		private async Task OnReceiveCurrentStep(AccousticDevice device, PacketScriptStep packet)
		{
			// A step reported means the device's script runs
			device.IsSequenceRunning = true;
			await SetCurrentStepAsync(packet);
			_messenger.Send(SequenceStateChangedMessage.Stepped(device));
		}
	}
}
