/*
 * Watches for audio capture devices being connected and removed, and turns those whose names fit a
 * product pattern into plugged and unplugged events. A Windows device watcher filtered to audio
 * capture feeds the Added and Removed handlers. Added ties the watcher's device to NAudio capture
 * and render endpoints through its instance id and container id, looks up a USB serial number in
 * the same container, and raises DevicePlugged through AddDevice. Other additions, and all
 * removals, only raise AudioDevicesUpdated after delays. The constructor wires the handlers, but
 * no events arrive until Start is called, and Stop halts them.
 */
using CommunicationApi;
using NAudio.CoreAudioApi;
using OneOf.BackgroundProcess.Native;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;

namespace OneOf.BackgroundProcess
{
    public class DeviceWatcher
    {
        private LoggerService _logger;
        private Windows.Devices.Enumeration.DeviceWatcher _deviceWatcher;
        private MMDeviceEnumerator _deviceEnumerator;
        /// <summary>
        /// Used in GetSerialNumber's query so that only enabled USB device interfaces in the given
        /// container are returned.
        /// </summary>
        private static readonly Guid GUID_DEVINTERFACE_USB_DEVICE = new Guid(0xA5DCBF10, 0x6530, 0x11D2, 0x90, 0x1F, 0x00, 0xC0, 0x4F, 0xB9, 0x51, 0xED);
        /// <summary>
        /// Captures the vendor id, the product id and a serial of "ACC" plus six characters from a
        /// USB interface id; only the third group is read, so an id containing
        /// "USB#VID_1234&amp;PID_5678#ACC123456" yields "ACC123456".
        /// </summary>
        private static readonly Regex usbDeviceRegex = new Regex(@"^.*USB#VID_(.{4})&PID_(.{4})#(ACC.{6}).*$", RegexOptions.Compiled);
        /// <summary>
        /// Matches endpoint names ending in a parenthesised part: optional digits, dashes and
        /// spaces, then the fixed product text, then group 1, which becomes the device type name.
        /// </summary>
        private static readonly Regex audioDeviceRegex = new Regex(@"^.*\([\d\- ]*ONEOF Accuracy (.*)\)$", RegexOptions.Compiled);

        private static readonly string containerIdKey = "System.Devices.ContainerId";
        private static readonly string deviceInstanceIdKey = "System.Devices.DeviceInstanceId";
        /// <summary>
        /// Static, so placeholder serial numbers stay distinct across every watcher in the process;
        /// the first placeholder gets 0.
        /// </summary>
        private static int _unknownDeviceCount = 0;

        public event EventHandler<DevicePluggedArgs> DevicePlugged;
        public event EventHandler<DeviceUnpluggedArgs> DeviceUnplugged;
        public event EventHandler AudioDevicesUpdated;

        public DeviceWatcher()
        {
            var deviceSelector = DeviceInformation.GetAqsFilterFromDeviceClass(DeviceClass.AudioCapture);
            _logger = LoggerService.GetInstance();
            _deviceEnumerator = new MMDeviceEnumerator();
            // Requesting the container id property makes it available in args.Properties when
            // Added runs.
            _deviceWatcher = DeviceInformation.CreateWatcher(deviceSelector, new string[] { containerIdKey });
            _deviceWatcher.Added += DeviceWatcher_Added;
            _deviceWatcher.Removed += DeviceWatcher_Removed;
            _deviceWatcher.Updated += DeviceWatcher_Updated;
            _deviceWatcher.EnumerationCompleted += DeviceWatcher_EnumerationCompleted;

        }

        public void Start()
        {
            _logger.Info("Starting the device watcher...");
            _deviceWatcher.Start();
            _logger.Info("Device watcher started");
        }

        public void Stop()
        {
            _logger.Info("Stopping the device watcher...");
            _deviceWatcher.Stop();
            _logger.Info("Device watcher stopped");
        }

        public async Task<string> GetAudioDevices()
        {
            var audioDevices = await DeviceInformation.FindAllAsync(DeviceClass.AudioRender);
            var outputs = _deviceEnumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);

            // Returns the WinRT names joined by ";", or an empty string when there are none; the
            // Added handler splits this string back into names.
            return string.Join(";", audioDevices.Select(x => x.Name));
        }

        private void DeviceWatcher_EnumerationCompleted(Windows.Devices.Enumeration.DeviceWatcher sender, object args)
        {
        }

        private void DeviceWatcher_Updated(Windows.Devices.Enumeration.DeviceWatcher sender, Windows.Devices.Enumeration.DeviceInformationUpdate args)
        {
        }

        private async void DeviceWatcher_Removed(Windows.Devices.Enumeration.DeviceWatcher sender, Windows.Devices.Enumeration.DeviceInformationUpdate args)
        {
            // SerialNumber here carries the watcher's device id, the same value Added stores in
            // WindowsDeviceId, so listeners can match an unplug to an earlier plug.
            DeviceUnplugged?.Invoke(this, new DeviceUnpluggedArgs() { SerialNumber = args.Id });
            // The handler is async void, so the watcher does not wait for this two-second pause
            // before the refresh event.
            await Task.Delay(2000);
            AudioDevicesUpdated?.Invoke(this, EventArgs.Empty);
        }

        private async void DeviceWatcher_Added(Windows.Devices.Enumeration.DeviceWatcher sender, Windows.Devices.Enumeration.DeviceInformation args)
        {
            var audioDeviceMatch = audioDeviceRegex.Match(args.Name);

            if (!audioDeviceMatch.Success) // Is not an Accuracy device
            {
                // Devices that do not match raise the refresh event twice, about 2 s and about 12
                // s after the add.
                await Task.Delay(2000);
                AudioDevicesUpdated?.Invoke(this, EventArgs.Empty);
                await Task.Delay(10000);
                AudioDevicesUpdated?.Invoke(this, EventArgs.Empty);
                return;
            }

            if (!audioDeviceMatch.Groups[1].Success)
                return;

            var deviceTypeName = audioDeviceMatch.Groups[1].Value;
            // The instance id finds the capture endpoint, and the container id links the render
            // endpoint and the USB parent of the same physical device.
            var deviceInstanceId = (string)args.Properties[deviceInstanceIdKey];
            var containerId = (Guid)args.Properties[containerIdKey];

            // WinRT id of a render device in the same container, or null if none matches.
            var defaultAudioOutput = await GetAudioOutputRelatedId(containerId);

            var input = GetAudioInput(deviceInstanceId);

            if (input == null)
            {
                _logger.Error("Could not find the input audio device for " + args.Name);
                return;
            }

            // Picks the render endpoint by the input's friendly name; the container-based id only
            // matters when several endpoints share that name.
            var output = GetAudioOutput(input.DeviceFriendlyName, defaultAudioOutput);

            // Can take around four seconds when the USB interface is slow to appear, because
            // GetSerialNumber retries.
            var serialNumber = await GetSerialNumber(containerId);

            Device device;
            if (serialNumber == null)
            {
                _logger.Error("Could not find the serial number for " + args.Name);
                device = Device.FromTypeName(deviceTypeName);
                // Builds a placeholder from the type name and the counter, so successive unknown
                // devices get the suffixes 0, 1 and so on.
                device.SerialNumber = $"Unknown Accuracy {deviceTypeName} {_unknownDeviceCount++}";
            }
            else
            {
                device = Device.FromSerialNumber(serialNumber);
            }

            // A device that could not be resolved is dropped without any event.
            if (device != null)
            {
                device.WindowsDeviceId = args.Id;
                MMDevice defaultOutput = GetDefaultAudioOutput();
                // When there is no default output, or the default is itself one of these devices,
                // the first render device name without the product text is used instead; the
                // result is null if no active endpoint has exactly that name.
                if (defaultOutput == null || defaultOutput.FriendlyName.Contains("ONEOF Accuracy")){
                    var audioDevices = await GetAudioDevices();
                    defaultOutput = GetAudioOutputByName(audioDevices.Split(";", StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(x => !x.Contains("ONEOF Accuracy")));
                }
                AddDevice(device, input, output, defaultOutput);
            }
        }

        private async Task<string> GetAudioOutputRelatedId(Guid containerId)
        {
            var allAudioDevices = await DeviceInformation.FindAllAsync(DeviceClass.AudioRender);

            foreach (var item in allAudioDevices)
            {
                _logger.Info($"{item.Name}");
                // Container ids are compared as strings, and the first match in enumeration order
                // wins.
                if (item.Properties.ContainsKey(containerIdKey) &&
                    item.Properties[containerIdKey].ToString() == containerId.ToString())
                {
                    return item.Id;
                }
            }

            return null;
        }

        private MMDevice GetAudioInput(string deviceInstanceId)
        {
            // The NAudio endpoint ID must appear inside the instance id; the first active capture
            // endpoint that fits is returned, otherwise null.
            return _deviceEnumerator
                .EnumerateAudioEndPoints(DataFlow.Capture, DeviceState.Active)
                .FirstOrDefault(d => deviceInstanceId.Contains(d.ID));
        }

        private MMDevice GetAudioOutput(string friendlyName, string id)
        {
            var outputs = _deviceEnumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);
            // Example: with two active outputs that share the friendly name, the one whose ID lies
            // within id wins, and a null id gives null; with zero or one, a plain name match is
            // used.
            if (outputs.Count(d => friendlyName == d.DeviceFriendlyName) > 1)
            {
                return outputs.FirstOrDefault(d => id != null && id.Contains(d.ID));
            }
            else
            {
                return outputs.FirstOrDefault(d => friendlyName == d.DeviceFriendlyName);
            }
        }

        public MMDevice GetDefaultAudioOutput()
        {
            return _deviceEnumerator.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);
        }

        public MMDevice GetAudioOutputByName(string name)
        {
            var outputs = _deviceEnumerator.EnumerateAudioEndPoints(DataFlow.Render, DeviceState.Active);
            return outputs.FirstOrDefault(d => name == d.FriendlyName);
        }

        private async Task<string> GetSerialNumber(Guid containerId)
        {
            // An empty container id cannot narrow the query, so it returns null without querying.
            if (containerId == Guid.Empty)
                return null;

            var usbDeviceSelector = $"System.Devices.InterfaceClassGuid:=\"{GUID_DEVINTERFACE_USB_DEVICE:B}\" " +
                                    "AND System.Devices.InterfaceEnabled:=System.StructuredQueryType.Boolean#True " +
                                    $"AND System.Devices.ContainerId:=\"{containerId:B}\"";

            // The post-decrement check allows up to four queries, with a one-second wait after
            // each empty result, including the last one.
            var retryCount = 3;
            DeviceInformationCollection usbDevice;

            do
            {
                usbDevice = await DeviceInformation.FindAllAsync(usbDeviceSelector);
                if (usbDevice.Count > 0)
                    break;

                await Task.Delay(1000);
            } while (retryCount-- > 0);

            if (usbDevice.Count == 0)
                return null;

            // Only the first interface found is parsed; an id without the ACC serial pattern gives
            // null.
            var usbDeviceMatch = usbDeviceRegex.Match(usbDevice[0].Id);
            return usbDeviceMatch.Success ? usbDeviceMatch.Groups[3].Value : null;
        }

        private void AddDevice(Device device, MMDevice input, MMDevice output, MMDevice defaultDevice)
        {
            // Without both endpoints no event is raised at all.
            if (input == null || output == null)
                return;

            AccuracyDevice dev;
            try
            {
                dev = new AccuracyDevice(device, input, output, defaultDevice);
            }
            catch (Exception e)
            {
                _logger.Error($"Error while plugging a device: {e}");
                _logger.Debug($"input = {input}, output = {output}");
                // A construction failure still raises DevicePlugged, but with a null Device, so
                // listeners must handle null.
                dev = null;
            }
            DevicePlugged?.Invoke(this, new DevicePluggedArgs() { Device = dev });
        }

        private async Task<MMDevice> GetDeviceFromContainerAsync(Guid containerId, DeviceClass deviceClass)
        {
            var deviceSelector = DeviceInformation.GetAqsFilterFromDeviceClass(deviceClass) +
                                 $" AND System.Devices.ContainerId:=\"{containerId:B}\"";

            // Waits one second before each query and makes at most 20 queries; the logged attempt
            // number counts down from 20.
            var retryCount = 20;
            DeviceInformationCollection matchedDevices = null;

            while (retryCount > 0)
            {
                _logger.Debug($"Trying to find {deviceClass}, attempt {retryCount}");
                await Task.Delay(1000);
                matchedDevices = await DeviceInformation.FindAllAsync(deviceSelector);
                if (matchedDevices.Count > 0)
                {
                    break;
                }

                _logger.Debug("Nothing found, retrying");
                retryCount--;
            }

            // matchedDevices is always set here because the loop runs at least once.
            if (matchedDevices.Count == 0)
            {
                _logger.Info($"No {deviceClass} device found for containerId {containerId:B}");
                return null;
            }

            // Matching uses the same substring test as GetAudioInput; the endpoint's data flow is
            // chosen from the device class.
            var windowsId = (string)matchedDevices[0].Properties[deviceInstanceIdKey];
            foreach (var device in _deviceEnumerator.EnumerateAudioEndPoints(
                    deviceClass == DeviceClass.AudioCapture
                        ? DataFlow.Capture
                        : DataFlow.Render,
                    DeviceState.Active))
            {
                if (windowsId.Contains(device.ID))
                {
                    return device;
                }
            }

            return null;
        }
    }
}
