/*
 * Lets the user pick a device type: each button's click handler passes its own DeviceType to Set,
 * which records it in SelectedType and hides the dialog.
 */
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using CommunicationApi.Enums;
using OneOf.Core;

namespace OneOf.Components
{
    public sealed partial class DeviceTypeSelectionDialog : ContentDialog
    {
        public DeviceTypeSelectionDialog()
        {
            this.InitializeComponent();

            Loaded += DeviceTypeSelectionDialog_Loaded;
        }

        private void DeviceTypeSelectionDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Each named button from the markup maps to exactly one DeviceType through its
            // matching handler below.
            ButtonAcc2.Click += ButtonAcc2_Click;
            ButtonAccb.Click += ButtonAccb_Click;
            ButtonAccp.Click += ButtonAccp_Click;
            ButtonAccm.Click += ButtonAccm_Click;
            ButtonMM2000.Click += ButtonMM2000_Click;
        }

        /// <summary>
        /// Only Set writes this, so it stays Invalid if the dialog closes without a device button
        /// being clicked.
        /// </summary>
        public DeviceType SelectedType { get; private set; } = DeviceType.Invalid;

        private void Set(DeviceType type)
        {
            // The choice is stored before Hide, so it is already in place when the dialog closes.
            SelectedType = type;
            Hide();
        }

        private void ButtonAcc2_Click(object sender, RoutedEventArgs e) => Set(DeviceType.Accuracy2);

        private void ButtonAccb_Click(object sender, RoutedEventArgs e) => Set(DeviceType.Boutique);

        private void ButtonAccp_Click(object sender, RoutedEventArgs e) => Set(DeviceType.Pro);

        private void ButtonAccm_Click(object sender, RoutedEventArgs e) => Set(DeviceType.Motion);

        private void ButtonMM2000_Click(object sender, RoutedEventArgs e) => Set(DeviceType.MM2000);
    }
}
