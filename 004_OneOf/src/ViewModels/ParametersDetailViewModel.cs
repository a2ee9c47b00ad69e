/*
 * Lets the user edit a single parameter set chosen in another view. It receives "Selected" change
 * messages from ParametersViewModel. Before switching, it offers to save or discard edits on the
 * current set, then moves change tracking from the old set to the new one. Save writes through the
 * repository inside a database context scope, then broadcasts an update message, pushes the set to
 * the native service and only then accepts the changes.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.EntityFrameworkCore;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using CommunityToolkit.Mvvm.Messaging.Messages;
using OneOf.Core.Database;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;

namespace OneOf.ViewModels
{
    public class ParametersDetailViewModel : ParameterGenericViewModel, IRecipient<PropertyChangedMessage<ParameterSet>>
    {
        private AsyncRelayCommand _saveCommand;

        private RelayCommand _setAsDefaultCommand;

        private AsyncRelayCommand _loadDataCommand;

        /// <summary>
        /// Services are resolved from the default Ioc container when the view model is constructed,
        /// so a missing registration throws at that point.
        /// </summary>
        private readonly IParameterRepository _parametersRepository =
            Ioc.Default.GetRequiredService<IParameterRepository>();

        private readonly IH2iService _nativeService = Ioc.Default.GetRequiredService<IH2iService>();
        private readonly ISettingsService _settings = Ioc.Default.GetRequiredService<ISettingsService>();


        public ParametersDetailViewModel() : base()
        {

        }


        ~ParametersDetailViewModel()
        {

        }


        /// <summary>
        /// Read from settings on every access, falling back to false when the setting is absent.
        /// </summary>
        public bool IsDebugMode => _settings.GetOr(SettingsItems.DebugModeEnabled, false);

        /// <summary>
        /// Commands are created on first access and cached in their backing fields.
        /// </summary>
        public IAsyncRelayCommand SaveCommand => _saveCommand ??= new AsyncRelayCommand(Save);

        public IAsyncRelayCommand LoadDataCommand => _loadDataCommand ??= new AsyncRelayCommand(LoadData);

        public ICommand SetAsDefaultCommand => _setAsDefaultCommand ??= new RelayCommand(SetAsDefault);


        public async void Receive(PropertyChangedMessage<ParameterSet> message)
        {
            // Messages from any other sender, or about any other property, are ignored.
            if (message.Sender.GetType() == typeof(ParametersViewModel) && message.PropertyName == "Selected")
            {
                // Awaited before StopTracking so the old set's pending edits are saved or rejected
                // while they are still tracked. If the new value is null, the old set stays
                // selected but is no longer tracked.
                await AskSave();
                SelectedParameterSet?.StopTracking();
                var selected = message.NewValue;
                if (selected != null)
                {
                    SelectedParameterSet = selected;
                    SelectedParameterSet.StartTracking();
                }
            }
        }


        public async Task AskSave()
        {
            // No dialog is shown when nothing is selected or nothing has changed.
            if (SelectedParameterSet != null && SelectedParameterSet.IsChanged)
            {
                var dialog = new Windows.UI.Xaml.Controls.ContentDialog
                {
                    Title = "Dialog_Save_Changes_Titles".GetLocalized(),
                    Content = "Dialog_Save_Changes_Content".GetLocalized(),
                    PrimaryButtonText = "Save".GetLocalized(),
                    CloseButtonText = "Discard".GetLocalized(),
                    RequestedTheme = ThemeSelectorService.Theme,
                };
                var result = await dialog.ShowAsync();
                if (result == Windows.UI.Xaml.Controls.ContentDialogResult.Primary)
                {
                    await this.Save(true);
                }
                else
                {
                    // Any dialog result other than the primary button, including closing it,
                    // reverts the edits.
                    SelectedParameterSet.RejectChanges();
                }
            }
        }


        private async Task LoadData()
        {
            await LoadEditorData();
        }


        /// <summary>
        /// Bound to SaveCommand, so tracking continues after a manual save.
        /// </summary>
        private async Task Save()
        {
            await this.Save(false);
        }


        private async Task Save(bool shouldStopTracking = false)
        {
            if (SelectedParameterSet.IsChanged)
            {
                // Computed before anything is written, so the message reports whether IsDefault
                // was edited since the last accepted state.
                bool defaultHasChanged =
                    SelectedParameterSet.HasValueChanged(p => p.IsDefault);
                using (var dbContextScope = _dbContextScopeFactory.Create())
                {
                    try
                    {
                        // Change state is kept here and accepted only at the end, after the
                        // message and the native update.
                        await _parametersRepository.UpdateAsync(SelectedParameterSet, acceptChanges: false);
                        await dbContextScope.SaveChangesAsync();
                    }
                    catch (Exception exception)
                    {
                        _logger.Error($"Failed to save '{SelectedParameterSet.Name}'", exception);
                        // Returning here skips the message, the native update and AcceptChanges,
                        // so the set stays marked as changed.
                        return;
                    }
                }

                Messenger.Send(
                    new EntityUpdateMessage<ParameterSetUpdate>(
                        new ParameterSetUpdate
                        { ParameterSet = SelectedParameterSet, 
                            DefaultHasChanged = defaultHasChanged
                        }));
                await _nativeService.UpdateParameterSet(SelectedParameterSet);
                SelectedParameterSet.AcceptChanges();
                if (shouldStopTracking)
                {
                    SelectedParameterSet.StopTracking();
                }

                // Raised so that bindings on the selected set refresh after its change state is
                // reset.
                OnPropertyChanged(nameof(SelectedParameterSet));
            }
        }

        private void SetAsDefault()
        {
            _logger.Info($"Setting '{SelectedParameterSet.Name}' as default parameter set");
            // Only sets the flag; it is written to the database when Save next runs.
            SelectedParameterSet.IsDefault = true;
        }
    }
}
