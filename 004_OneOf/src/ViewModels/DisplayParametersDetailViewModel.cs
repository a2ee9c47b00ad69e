/*
 * Edits which orientations the selected display parameter set shows, through one bool property per
 * orientation that reads and writes that set's OrientationDisplayList. When another set is
 * selected, a property-changed message arrives; if the current set still exists in the database
 * and has tracked edits, the user chooses to save or discard before tracking moves to the new set.
 * Saving writes the set through the repository inside a database scope, then sends it to the
 * native service. A sequence can also be built, with one static operation per enabled orientation,
 * all sharing one duration.
 */
using CommunicationApi.Enums;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using OneOf.Components;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;

namespace OneOf.ViewModels
{
    /// <summary>
    /// ObservableRecipient registers the IRecipient handler only while the view model is active, so
    /// selection messages reach Receive only between activation and deactivation.
    /// </summary>
    public class DisplayParametersDetailViewModel : ObservableRecipient, IRecipient<PropertyChangedMessage<DisplayParameterSet>>
    {
        /// <summary>
        /// Services are resolved from Ioc.Default when the instance is constructed;
        /// GetRequiredService throws if one is not registered, so construction fails before any
        /// property is used.
        /// </summary>
        private readonly ILoggerService _logger = Ioc.Default.GetRequiredService<ILoggerService>();
        private readonly ISettingsService _settings = Ioc.Default.GetRequiredService<ISettingsService>();
        private readonly IH2iService _nativeService = Ioc.Default.GetRequiredService<IH2iService>();
        private readonly IDisplayParameterRepository _displayParametersRepository = Ioc.Default.GetRequiredService<IDisplayParameterRepository>();
        private readonly IDbContextScopeFactory _dbContextScopeFactory = Ioc.Default.GetRequiredService<IDbContextScopeFactory>();
        private readonly ISequenceRepository _sequenceRepository = Ioc.Default.GetRequiredService<ISequenceRepository>();

        private AsyncRelayCommand _createSequenceCommand;
        private DisplayParameterSet _selectedParameterSet;
        private AsyncRelayCommand _saveCommand;

        public DisplayParametersDetailViewModel()
        {
        }

        ~DisplayParametersDetailViewModel()
        {
        }

        /// <summary>
        /// Commands are created on first access and reused after that, so bindings always see the
        /// same instance.
        /// </summary>
        public IAsyncRelayCommand SaveCommand => _saveCommand ?? (_saveCommand = new AsyncRelayCommand(Save));
        public IAsyncRelayCommand CreateSequenceCommand => _createSequenceCommand ?? (_createSequenceCommand = new AsyncRelayCommand(CreateSequence));
        public DisplayParameterSet SelectedParameterSet { get => _selectedParameterSet; set => SetProperty(ref _selectedParameterSet, value); }
        /// <summary>
        /// Each Show property reads one orientation flag of the selected set and yields false when
        /// no set is selected; the setter passes its own name through CallerMemberName, so the
        /// change notification matches the bound property.
        /// </summary>
        public bool ShowDialUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.DialUp] ?? false; set => SetOrientationProperty(DisplayOrientation.DialUp, value); }
        public bool ShowDialDown { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.DialDown] ?? false; set => SetOrientationProperty(DisplayOrientation.DialDown, value); }
        public bool ShowTwelveUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.TwelveUp] ?? false; set => SetOrientationProperty(DisplayOrientation.TwelveUp, value); }
        public bool ShowThreeUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.ThreeUp] ?? false; set => SetOrientationProperty(DisplayOrientation.ThreeUp, value); }
        public bool ShowSixUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.SixUp] ?? false; set => SetOrientationProperty(DisplayOrientation.SixUp, value); }
        public bool ShowNineUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.NineUp] ?? false; set => SetOrientationProperty(DisplayOrientation.NineUp, value); }
        public bool ShowNotStandard { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.NotStandard] ?? false; set => SetOrientationProperty(DisplayOrientation.NotStandard, value); }
        public bool ShowSevenThirtyUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.SevenThirtyUp] ?? false; set => SetOrientationProperty(DisplayOrientation.SevenThirtyUp, value); }
        public bool ShowFourThirtyUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.FourThirtyUp] ?? false; set => SetOrientationProperty(DisplayOrientation.FourThirtyUp, value); }
        public bool ShowOneThirtyUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.OneThirtyUp] ?? false; set => SetOrientationProperty(DisplayOrientation.OneThirtyUp, value); }
        public bool ShowTenThirtyUp { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.TenThirtyUp] ?? false; set => SetOrientationProperty(DisplayOrientation.TenThirtyUp, value); }
        public bool ShowNineUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.NineUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.NineUp45, value); }
        public bool ShowSixUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.SixUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.SixUp45, value); }
        public bool ShowSixUpMinus45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.SixUpMinus45] ?? false; set => SetOrientationProperty(DisplayOrientation.SixUpMinus45, value); }
        public bool ShowThreeUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.ThreeUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.ThreeUp45, value); }
        public bool ShowTwelveUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.TwelveUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.TwelveUp45, value); }
        public bool ShowTwelveUpMinus45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.TwelveUpMinus45] ?? false; set => SetOrientationProperty(DisplayOrientation.TwelveUpMinus45, value); }
        public bool ShowSevenThirtyUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.SevenThirtyUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.SevenThirtyUp45, value); }
        public bool ShowFourThirtyUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.FourThirtyUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.FourThirtyUp45, value); }
        public bool ShowOneThirtyUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.OneThirtyUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.OneThirtyUp45, value); }
        public bool ShowTenThirtyUp45 { get => _selectedParameterSet?.OrientationDisplayList[DisplayOrientation.TenThirtyUp45] ?? false; set => SetOrientationProperty(DisplayOrientation.TenThirtyUp45, value); }
        /// <summary>
        /// ShowAll has no setter; SetOrientationProperty and LoadOrientations raise its change
        /// notification whenever an orientation flag may have changed.
        /// </summary>
        public bool ShowAll { get => _selectedParameterSet?.OrientationDisplayList.IsAll() ?? false; }
        /// <summary>
        /// Read from settings on every access, defaulting to false when the setting is absent.
        /// </summary>
        public bool IsDebugMode => _settings.GetOr(SettingsItems.DebugModeEnabled, defaultValue: false);

        /// <summary>
        /// The method is async void because IRecipient requires a void Receive, so the sender
        /// cannot await it and the message call returns while the save prompt may still be open.
        /// </summary>
        public async void Receive(PropertyChangedMessage<DisplayParameterSet> message)
        {
            // Exact type comparison: only the Selected property of DisplayParametersViewModel
            // itself triggers a switch, and a derived type would not match.
            if (message.Sender.GetType() == typeof(DisplayParametersViewModel)
               && message.PropertyName == nameof(DisplayParametersViewModel.Selected))
            {
                // The database is queried only when a set is selected; a set that no longer exists
                // there is dropped without any save prompt.
                var exists = SelectedParameterSet != null ? await IsSelectedDisplayParameterSetInDatabase() : false;
                if (exists) await AskSave();
                // Tracking stops on the old set even when the new value is null; in that case
                // SelectedParameterSet keeps pointing at the old, now untracked set.
                if (SelectedParameterSet != null) SelectedParameterSet.StopTracking();
                if (message.NewValue != null)
                {
                    SelectedParameterSet = message.NewValue;
                    // Only raises notifications so every Show binding rereads the new set;
                    // tracking starts afterwards, on the newly assigned set.
                    LoadOrientations();
                    SelectedParameterSet.StartTracking();
                }
            }
        }

        /// <summary>
        /// Does nothing when the set has no tracked edits. The Primary button saves, while any
        /// other result, including closing the dialog without choosing, rejects the changes.
        /// </summary>
        public async Task AskSave()
        {
            if (SelectedParameterSet != null && SelectedParameterSet.IsChanged)
            {
                var dialog = new ContentDialog();
                dialog.Title = "Dialog_Save_Changes_Titles".GetLocalized();
                dialog.Content = "Dialog_Save_Changes_Content".GetLocalized();
                dialog.PrimaryButtonText = "Save".GetLocalized();
                dialog.CloseButtonText = "Discard".GetLocalized();
                dialog.RequestedTheme = ThemeSelectorService.Theme;
                ContentDialogResult result = await dialog.ShowAsync();

                if (result == ContentDialogResult.Primary)
                {
                    await Save();
                }
                else
                {
                    SelectedParameterSet.RejectChanges();
                }
            }
        }

        /// <summary>
        /// Routes through the All entry, which writes the flag and re-raises every Show property;
        /// false also clears the list.
        /// </summary>
        public void UpdateAllOrientations(bool value)
        {
            SetOrientationProperty(DisplayOrientation.All, value);
        }

        /// <summary>
        /// Property names are built as "Show" plus each DevicePosition value name, so DialUp
        /// becomes "ShowDialUp"; a value with no matching property raises a name that no binding
        /// listens to.
        /// </summary>
        private void LoadOrientations()
        {
            foreach (var devicePosition in EnumUtils.Values<DevicePosition>())
            {
                OnPropertyChanged(string.Format("Show{0}", devicePosition));
            }
            OnPropertyChanged(nameof(ShowAll));
        }

        /// <summary>
        /// Returns without writing when nothing changed. The repository update and SaveChangesAsync
        /// share one scope so they commit together. The native service is called only after the
        /// commit, so if the database write throws, nothing is sent.
        /// </summary>
        private async Task Save()
        {
            if (SelectedParameterSet.IsChanged)
            {
                using (var dbContext = _dbContextScopeFactory.Create())
                {
                    await _displayParametersRepository.UpdateAsync(SelectedParameterSet);
                    await dbContext.SaveChangesAsync();
                }
                await _nativeService.UpdateDisplayParameterSet(SelectedParameterSet);
                // Re-raising SelectedParameterSet makes bindings on the set itself refresh after
                // the save.
                OnPropertyChanged(nameof(SelectedParameterSet));
            }
        }

        /// <summary>
        /// Writes one orientation flag and raises the matching notifications. Setting ShowDialUp to
        /// true when it is already true returns with no notification. The All entry skips that
        /// check and is always written; false then clears the list, and every Show property is
        /// re-raised.
        /// </summary>
        private void SetOrientationProperty(DisplayOrientation orientation, bool value, [CallerMemberName] string propertyName = null)
        {
            if (SelectedParameterSet == null) return;

            var currentValue = SelectedParameterSet?.OrientationDisplayList[orientation];

            // currentValue has no value when no set is selected, so this early return applies only
            // to an existing set whose flag already equals the new value.
            if (currentValue.HasValue && orientation != DisplayOrientation.All && currentValue == value) return;

            SelectedParameterSet.OrientationDisplayList[orientation] = value;

            if (orientation == DisplayOrientation.All)
            {
                if (!value) SelectedParameterSet.OrientationDisplayList.Clear();

                foreach (var devicePosition in EnumUtils.Values<DevicePosition>())
                {
                    OnPropertyChanged(string.Format("Show{0}", devicePosition));
                }
            }
            else
            {
                OnPropertyChanged(propertyName);
            }

            // Raised on every path that writes a flag, because any single change can flip whether
            // all orientations are on.
            OnPropertyChanged(nameof(ShowAll));
        }

        /// <summary>
        /// Uses a read-only scope and returns true only when a set with the same Id is found.
        /// </summary>
        private async Task<bool> IsSelectedDisplayParameterSetInDatabase()
        {
            using (var dbContext = _dbContextScopeFactory.CreateReadOnly())
            {
                var parameter = await _displayParametersRepository.GetByIdAsync(SelectedParameterSet.Id);
                return (parameter != null);
            }
        }

        /// <summary>
        /// Builds a sequence from the enabled orientations. A device type of None, or a duration
        /// dialog closed without its OK button, cancels before anything is written. The duration
        /// dialog is prefilled with "&lt;set name&gt;_Sequence" and 30. For a set named Lab with
        /// DialUp and SixUp enabled and the defaults kept, this yields "Lab_Sequence" with two
        /// static operations of 30 each.
        /// </summary>
        private async Task CreateSequence()
        {
            var dlg = new DeviceTypeSelectionDialog();
            dlg.RequestedTheme = ThemeSelectorService.Theme;

            await dlg.ShowAsync();

            if (dlg.SelectedType == DeviceType.Invalid)
                return;

            var durationDialog = new SequenceDurationDialog();
            durationDialog.SequenceName = $"{SelectedParameterSet.Name}_Sequence";
            durationDialog.Duration = 30;
            durationDialog.RequestedTheme = ThemeSelectorService.Theme;
            // Only this button goes on; the dialog's Cancel button and Escape close it with None.
            durationDialog.PrimaryButtonText = "Dialog_Ok".GetLocalized();

            if (await durationDialog.ShowAsync() != ContentDialogResult.Primary)
                return;

            // An empty name entered in the dialog falls back to the default name rather than
            // creating an unnamed sequence.
            if (string.IsNullOrEmpty(durationDialog.SequenceName))
            {
                durationDialog.SequenceName = $"{SelectedParameterSet.Name}_Sequence";
            }

            var sequence = new Sequence(dlg.SelectedType, durationDialog.SequenceName);

            // The sequence is created and committed in its own scope first, and the operations are
            // added in a second scope followed by an update.
            using (var dbContext = _dbContextScopeFactory.Create())
            {
                await _sequenceRepository.CreateAsync(sequence);
                await dbContext.SaveChangesAsync();
            }

            using (var dbContext = _dbContextScopeFactory.Create())
            {
                // Operations follow the order in which GetEnabledOrientations returns the
                // positions, and every operation gets the same duration.
                foreach (var orientation in SelectedParameterSet.OrientationDisplayList.GetEnabledOrientations())
                {
                    AddOperation(sequence, orientation, durationDialog.Duration);
                }

                await _sequenceRepository.UpdateAsync(sequence);
                await dbContext.SaveChangesAsync();
            }

            // Messenger.Send delivers the success notice to registered InfoBarMessage recipients;
            // the last argument is 5.
            var msg = new InfoBarMessage("InfoBar_Success".GetLocalized(), "InfoBar_Sequence_Created_Success_Title".GetLocalized(), Microsoft.UI.Xaml.Controls.InfoBarSeverity.Success, 5);
            Messenger.Send(msg);
        }

        /// <summary>
        /// Each operation uses a predefined standard position rather than custom angles and is
        /// added to the sequence with InsertPosition.After.
        /// </summary>
        private void AddOperation(Sequence sequence, DevicePosition position, int duration)
        {
            var operation = new StaticOperation()
            {
                PositionMode = PosMode.Standard,
                StandardPosition = position,
                Duration = duration,
            };
            sequence.AddChild(operation, InsertPosition.Last);
        }
    }
}
