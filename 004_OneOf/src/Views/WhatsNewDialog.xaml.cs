using Windows.UI.Xaml.Controls;
using OneOf.Helpers;
using OneOf.Services;

namespace OneOf.Views
{
    public sealed partial class WhatsNewDialog : ContentDialog
    {
        public WhatsNewDialog()
        {
            InitializeComponent();
            Title = "WhatsNewDialog_Title".GetLocalized();
            PrimaryButtonText = "Dialog_Ok".GetLocalized();
            RequestedTheme = ThemeSelectorService.Theme;
        }

        /// <summary>
        /// The text of the packaged CHANGELOG.md, shown as it is written.
        /// </summary>
        public string Changelog
        {
            get => changelogText.Text;
            set => changelogText.Text = value;
        }
    }
}
