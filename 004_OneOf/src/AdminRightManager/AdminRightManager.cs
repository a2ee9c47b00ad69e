/*
 * Holds one app-wide locked flag that staff toggle through two bindable async commands. Locking
 * sets the flag directly, while unlocking shows a password dialog and clears the flag only when
 * the entered text matches. Each change raises PropertyChanged for bindings and writes the new
 * value to the settings service. That service is resolved from the default Ioc container when the
 * instance is created, so the container must be configured before Instance is first read.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using OneOf.Core.Helpers;
using OneOf.Core.Services;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.Views;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading.Tasks;
using Windows.System;
using Windows.UI.Popups;
using Windows.UI.Xaml.Controls;

namespace OneOf.AdminRightManager
{
    public class AdminRightManager : INotifyPropertyChanged
    {
        private static AdminRightManager _instance;
        /// <summary>
        /// Created on first read; every later read returns the same object.
        /// </summary>
        public static AdminRightManager Instance => _instance ?? (_instance = new AdminRightManager());

        private readonly ISettingsService _settings = Ioc.Default.GetRequiredService<ISettingsService>();

        private AsyncRelayCommand _lockCommand;
        public IAsyncRelayCommand LockCommand => _lockCommand ?? (_lockCommand = new AsyncRelayCommand(Lock));

        private AsyncRelayCommand _unlockCommand;
        public IAsyncRelayCommand UnlockCommand => _unlockCommand ?? (_unlockCommand = new AsyncRelayCommand(Unlock));

        private bool _isLocked;
        public bool IsLocked
        {
            get => _isLocked;
            set
            {
                // Set raises no event for an unchanged value, but the settings write below still
                // runs every time, and its task is not awaited.
                Set(ref _isLocked, value);
                _settings.SetAsync(SettingsItems.IsLocked, value);
            }
        }

        private bool _needLock;
        public bool NeedLock
        {
            get => _needLock;
            // Unlike IsLocked, this only stores and notifies and writes nothing to settings.
            set => Set(ref _needLock, value);
        }

        public async Task Lock()
        {
            IsLocked = true;
            await Task.CompletedTask;
        }

        public async Task Unlock()
        {
            var password = await AskPassword();
            // A cancelled dialog or an empty entry fails the check, so the flag stays set.
            if (CheckPassword(password))
                IsLocked = false;
            await Task.CompletedTask;
        }

        private bool CheckPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
                return false;
            return password == "<ADMIN_PASSWORD>";
        }

        private async Task<string> AskPassword()
        {
            var input = new PasswordBox();
            var dialog = new AdminRightManagerDialog()
            {
                Title = "RightsAskPassword_Title".GetLocalized(),
                Content = input,
                PrimaryButtonText = "Dialog_Ok".GetLocalized(),
                SecondaryButtonText = "Cancel".GetLocalized(),
                RequestedTheme = ThemeSelectorService.Theme
            };
            var result = await dialog.ShowAsync();

            // Any close other than the OK button yields null.
            return result == ContentDialogResult.Primary ? input.Password : null;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void Set<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Locking twice in a row raises PropertyChanged only once, because the second call
            // ends here.
            if (Equals(storage, value))
                return;

            storage = value;
            OnPropertyChanged(propertyName);
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
