/*
 * Content dialog with a single localized OK primary button, styled with the app theme read once at
 * construction.
 */
using Windows.UI.Xaml.Controls;
using OneOf.Helpers;
using OneOf.Services;

namespace OneOf.Views
{
    public sealed partial class AdminRightManagerDialog : ContentDialog
    {
        public AdminRightManagerDialog()
        {
            InitializeComponent();
            IsPrimaryButtonEnabled = true;
            PrimaryButtonText = "Dialog_Ok".GetLocalized();
            RequestedTheme = ThemeSelectorService.Theme;
        }
    }
}
