/*
 * Code-behind for the settings page that passes page lifecycle and switch events to its view
 * model. Loading marks the view model active and unloading clears that flag. Navigation calls
 * LoadSettings, and toggling the debug switch forwards the switch's new state.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using OneOf.ViewModels;

namespace OneOf.Views
{
    public sealed partial class SettingsPage : Page
    {
        public SettingsViewModel ViewModel { get; }

        public SettingsPage()
        {
            ViewModel = new SettingsViewModel();
            InitializeComponent();
        }

        ~SettingsPage()
        {
        }

        private void SettingsPage_Loaded(object sender, RoutedEventArgs e)
        {
            ViewModel.IsActive = true;
        }

        private void SettingsPage_Unloaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel is null) return;
            ViewModel.IsActive = false;
        }
        
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            // Waits 50 ms before calling LoadSettings.
            await Task.Delay(50);
            await ViewModel.LoadSettings();
        }

        private async void ToggleSwitch_Toggled(object sender, RoutedEventArgs e)
        {
            // Senders other than a ToggleSwitch are ignored.
            if (sender is not ToggleSwitch toggleSwitch) return;
            await ViewModel.ToggleDebugMode(toggleSwitch.IsOn);
        }
    }
}
