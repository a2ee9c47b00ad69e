/*
 * Starts, stops, restarts and updates measurement sequences on devices. ManageSequence splits a
 * selection into one MM2000Module and a batch of AccousticDevice instances, each with its own
 * start and stop overloads. Starting loads the full sequence from the repository inside a database
 * context scope and checks that its DeviceType matches the device. Mismatches are reported as an
 * InfoBarMessage on WeakReferenceMessenger and that device is skipped; otherwise the sequence
 * becomes a script sent through the IH2iService. MM2000 start and stop raise
 * MM2000SequenceStateChanged, while UpdateSequence only swaps the Sequence object on devices whose
 * current sequence is related.
 */
using OneOf.Core.Models.MM2000;
using OneOf.Core.Models.Sequences;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace OneOf.Services
{
    using CommunityToolkit.Mvvm.Messaging;
    using OneOf.Core.Database;
    using OneOf.Core.Helpers;
    using OneOf.Core.Models;
    using OneOf.Core.Services;
    using OneOf.Helpers;
    using System.Collections.ObjectModel;
    using System.Linq;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;

    public class SequenceService : ISequenceService
    {
        #region Private members

        private readonly ILoggerService _logger;

        /// <summary>
        /// Supplies the device list and sends every start, stop, script and kill command to the
        /// hardware.
        /// </summary>
        private readonly IH2iService _torterenService;

        private readonly ISequenceRepository _sequenceRepository;

        /// <summary>
        /// Creates the scope wrapped around each repository read and the commands that follow it.
        /// </summary>
        private readonly IDbContextScopeFactory _dbContextScopeFactory;

        #endregion Private members

        /// <summary>
        /// Raised with this as sender and null arguments after an MM2000 sequence script is sent
        /// and after an MM2000 kill is sent.
        /// </summary>
        public event EventHandler MM2000SequenceStateChanged;


        #region Ctor

        public SequenceService(
            ILoggerService logger,
            IH2iService torterenService,
            ISequenceRepository sequenceRepository,
            IDbContextScopeFactory dbContextScopeFactory)
        {
            _logger = logger;
            _torterenService = torterenService;
            _sequenceRepository = sequenceRepository;
            _dbContextScopeFactory = dbContextScopeFactory;
        }
        #endregion Ctor

        #region Public methods

        /// <summary>
        /// Start sequence for the selected devices
        /// </summary>
        public async Task StartSequence(ObservableCollection<Device> devices)
        {
            await ManageSequence(devices, start: true);
        }
        /// <summary>
        /// Stop sequence for selected devices
        /// </summary>
        public async Task StopSequence(ObservableCollection<Device> devices)
        {
            await ManageSequence(devices, start: false);
        }

        /// <summary>
        /// Restart sequence for selected accoustic device
        /// </summary>
        public async Task RestartSequence(AccousticDevice device)
        {
            // The List argument binds to the private list overload, so the stop only happens if
            // IsSequenceRunning is set. SendScript then resends the stored sequence without the
            // DeviceType and MM2000-operation checks and without the confirmation dialog that the
            // batch start applies.
            await StopSequence(new List<AccousticDevice> { device });
            await SendScript(device);
        }
        /// <summary>
        /// Update sequence for any impacted device
        /// </summary>
        public async Task UpdateSequence(Sequence sequence)
        {
            // Get impacted devices
            var devices = _torterenService.GetDevices().Where(d => d.CurrentParameterSet?.Sequence?.IsRelated(sequence) ?? false);

            // The Where query is lazy and runs here, and devices lacking a parameter set or
            // sequence are excluded by the "?? false" fallback.
            foreach (var d in devices)
            {
                _logger.Debug("Changing sequence for " + d.SerialNumber);
                // The filter above guarantees CurrentParameterSet is non-null here. Only the
                // in-memory reference changes, and no script is sent to the device.
                d.CurrentParameterSet!.Sequence = sequence;
            }

            await Task.CompletedTask;
        }

        #endregion Public methods

        #region Private methods

        private async Task ManageSequence(ObservableCollection<Device> devices, bool start)
        {
            // A null or empty selection does nothing.
            if (devices is null || devices.Count == 0) return;

            // Check if there are a MM200 device
            var mm2000 = devices.FirstOrDefault(d => d is MM2000Module) as MM2000Module;
            // Only the first MM2000Module in the selection is handled, and its command is awaited
            // before any acoustic device is touched.
            if (mm2000 is not null)
            {
                if (start)
                {
                    await StartSequence(mm2000);
                }
                else
                {
                    await StopSequence(mm2000);
                }
            }
            // Get all other devices
            var accousticDevices = devices.OfType<AccousticDevice>().ToList();
            // The List<AccousticDevice> type makes these calls bind to the private overloads
            // rather than back to the public ObservableCollection ones.
            if (accousticDevices.Any())
            {
                if (start)
                {
                    await StartSequence(accousticDevices);
                }
                else
                {
                    await StopSequence(accousticDevices);
                }
            }
        }

        /// <summary>
        /// Format argument {0} gets the comma-joined names and {1} the comma-joined serial numbers,
        /// so devices "A" and "B" give "A, B". The OK button yields ContentDialogResult.Primary.
        /// </summary>
        private async Task<ContentDialogResult> AskMeasurementStop(IEnumerable<AccousticDevice> devices)
        {
            var dialog = new ContentDialog()
            {
                Title = "Dialog_StopMeasurement".GetLocalized(),
                Content = string.Format(
                    "Dialog_StopMeasurement_Content".GetLocalized(),
                    string.Join(", ", devices.Select(d => d.Name)),
                    string.Join(", ", devices.Select(d => d.SerialNumber))),
                PrimaryButtonText = "Dialog_Ok".GetLocalized(),
                CloseButtonText = "Dialog_Cancel".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme
            };

            return await dialog.ShowAsync();
        }

        private async Task StartSequence(MM2000Module device)
        {
            // Each guard returns silently without raising MM2000SequenceStateChanged.
            if (device.IsRunning) return;
            if (device.CurrentParameterSet?.Sequence is null) return;
            if (device.State != CommunicationApi.Enums.MagnetizerStates.Ready) return;
  
            using (var context = _dbContextScopeFactory.Create())
            {
                var sequenceId = device.CurrentParameterSet.Sequence.Id;
                var sequence = await _sequenceRepository.GetFullByIdAsync(sequenceId);
                // A sequence missing from storage ends the call with no message and no event.
                if (sequence is null) return;
                // A type mismatch publishes an error info bar and returns, so no event is raised.
                if (sequence.DeviceType != device.Type)
                {
                    var message = new InfoBarMessage(
                        "InfoBar_Impossible_Start_Sequence_Title".GetLocalized(),
                        string.Format(
                            "InfoBar_Impossible_Start_Sequence_Message".GetLocalized(),
                            device.Name,
                            device.SerialNumber,
                            device.Type,
                            sequence.DeviceType),
                        Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error,
                        5);
                    WeakReferenceMessenger.Default.Send(message);
                    return;
                }

                if(device.IsRunning)
                {
                    device.StopMeasurement(true);
                    device.ResetMeasurement();

                }
                // The sequence flags are set before the script is sent, so if SendMM2000Sequence
                // throws they stay set and the event is not raised.
                device.StartMeasurement();
                device.IsSequence = true;
                device.SequenceId = sequenceId;
                device.SequenceName = sequence.Name;
                device.IsSequenceRunning = true;
                
                // The argument is fixed to true here, whereas SendScript passes the device's
                // IsWatchDialUp.
                var script = sequence.ToScript(true);
                await _torterenService.SendMM2000Sequence(script);
            }

            await Task.CompletedTask;
            MM2000SequenceStateChanged?.Invoke(this, null);
        }

        /// <summary>
        /// There is no running check, so the kill command and event are sent even when nothing is
        /// running.
        /// </summary>
        private async Task StopSequence(MM2000Module device)
        {
            device.StopMeasurement(true);
            device?.ValidateCurrentOperation();
            await _torterenService.SendKillMM2000Sequence();
            MM2000SequenceStateChanged?.Invoke(this, null);
        }
         
        private async Task StartSequence(List<AccousticDevice> devices)
        {
            // This query is lazy and is re-evaluated by Any and by the foreach, keeping only
            // devices not already running a sequence.
            var allDevices = devices.Where(d => !d.IsSequenceRunning);
            // The dialog appears only when some candidate is working with a sequence assigned. It
            // lists every device passed in, and any answer other than OK aborts the whole batch.
            if (allDevices.Any(d => d.IsWorking && d.CurrentParameterSet?.Sequence is not null))
            {
                var result = await AskMeasurementStop(devices);
                if (result != ContentDialogResult.Primary)
                    return;
            }

            // Validation and starting are separate passes, so a device failing a check is skipped
            // without blocking the others.
            var startable = new List<AccousticDevice>();
            // Checks
            foreach (var device in allDevices)
            {
                if (device.CurrentParameterSet?.Sequence is null) continue;
                using (var context = _dbContextScopeFactory.Create())
                {
                    // Each device gets its own context scope for its lookup.
                    var sequence = await _sequenceRepository.GetFullByIdAsync(device.CurrentParameterSet?.Sequence.Id);
                    if (sequence is null) continue;

                    if (sequence.DeviceType != device.Type)
                    {
                        var message = new InfoBarMessage(
                            "InfoBar_Impossible_Start_Sequence_Title".GetLocalized(),
                            string.Format(
                                "InfoBar_Impossible_Start_Sequence_Message".GetLocalized(),
                                device.Name,
                                device.SerialNumber,
                                device.Type,
                                sequence.DeviceType),
                            Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error,
                            5);
                        WeakReferenceMessenger.Default.Send(message);
                        continue;
                    }
                    // When VersionHelper.IsMM2000 is false, sequences containing MM2000 operations
                    // are rejected for acoustic devices.
                    if (!VersionHelper.IsMM2000 && sequence.ContainsMM2000Operation())
                    {
                        var message = new InfoBarMessage(
                            "InfoBar_Impossible_Start_MM2000_Sequence_Title".GetLocalized(),
                            "InfoBar_Impossible_Start_MM2000_Sequence_Message".GetLocalized(),
                            Microsoft.UI.Xaml.Controls.InfoBarSeverity.Error,
                            5);
                        WeakReferenceMessenger.Default.Send(message);
                        continue;
                    }
                }
                startable.Add(device);
            }

            foreach (var device in startable)
            {
                // A working device is stopped and reset before its measurement is replaced.
                if (device.IsWorking)
                {
                    device.StopMeasurement(true);
                    device.ResetMeasurement();
                }
                // The new measurement is built from the device's current parameter set.
                device.CurrentMeasurement = Measurement.CreateDefault(device.CurrentParameterSet);

                // SendScript reads the sequence from the repository a second time, so a sequence
                // deleted in between is silently not sent.
                await SendScript(device);
            }
        }

        private async Task StopSequence(List<AccousticDevice> devices)
        {
            // Only devices flagged as running a sequence are stopped, and each is handled in turn.
            var sequenceDevices = devices.Where(d => d.IsSequenceRunning);
            foreach (var device in sequenceDevices)
            {
                // The script is killed before the measurement stop is sent. Only afterwards is the
                // local measurement stopped.
                await _torterenService.KillScript(device.SerialNumber);
                await _torterenService.SendMeasurementStop(device.SerialNumber);
                device.StopMeasurement(true);
                // An acoustic device currently on an MM2000 operation also triggers the MM2000
                // kill, but without raising MM2000SequenceStateChanged.
                if (device.CurrentOperation is Core.Models.Sequences.MM2000.MM2000Operation)
                {
                    await _torterenService.SendKillMM2000Sequence();
                }
            }
        }

        private async Task SendScript(AccousticDevice device)
        {
            using (var context = _dbContextScopeFactory.Create())
            {
                // A device with no assigned sequence is marked as not in sequence mode. A sequence
                // missing from storage, by contrast, returns with the flags unchanged.
                if (device.CurrentParameterSet is null || device.CurrentParameterSet.Sequence is null)
                {
                    device.IsSequence = false;
                    return;
                }
                var sequence = await _sequenceRepository.GetFullByIdAsync(device.CurrentParameterSet.Sequence.Id);
                if (sequence is null) return;
                // Earlier sequence results are cleared before the measurement start is sent to the
                // device.
                device.SequenceMeasurements.Clear();
                await _torterenService.SendMeasurementStart(device.SerialNumber);

                device.IsSequence = true;
                device.SequenceId = sequence.Id;
                device.SequenceName = sequence.Name;
                device.CurrentSequence = null; // Reset for SequenceView
                device.CurrentSequence = sequence; // Update SequenceView
                // The device's IsWatchDialUp setting is passed through to script generation.
                var script = sequence.ToScript(device.IsWatchDialUp);
                await _torterenService.SendScript(device.SerialNumber, script);
                sequence = null; // release memory
            }
        }

        #endregion Private methods
    }
}
