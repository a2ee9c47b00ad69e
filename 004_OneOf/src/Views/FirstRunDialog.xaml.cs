using Windows.UI.Xaml.Controls;
using OneOf.Helpers;
using OneOf.Services;

namespace OneOf.Views
{
    public sealed partial class FirstRunDialog : ContentDialog
    {
        public FirstRunDialog()
        {
            InitializeComponent();
            Title = "FirstRunDialog_Title".GetLocalized();
            PrimaryButtonText = "Dialog_Ok".GetLocalized();
            RequestedTheme = ThemeSelectorService.Theme;
        }
    }
}
