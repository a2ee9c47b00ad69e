/*
 * Handles page load wiring and saving the device order after a drag. Page_Loaded hides the print
 * controls when printing is unsupported, passes the shell print helper to the view model, and
 * subscribes the grid, position bar and scroll handlers. It then marks the view model active,
 * awaits TrySetDevice, points the flying controls at the view model and loads the MM2000 data.
 * DeviceGrid_DragItemsCompleted clears drag flags and stores each grid item's new index in
 * settings.
 */
using System;
using System.Linq;
using OneOf.Components;
using OneOf.Core;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using Windows.Foundation;
using Windows.Graphics.Printing;
using Windows.UI;
using Windows.UI.ViewManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Documents;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace OneOf.Views
{
    /// <summary>
    ///     Displays the Accuracy Test page.
    /// </summary>
    public sealed partial class AccuracyPage : Page
    {
        private async void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the two print controls are collapsed here; the rest of loading still runs.
            if (!PrintManager.IsSupported())
            {
                PrintLabel.Visibility = Visibility.Collapsed;
                PrintDetailedReport.Visibility = Visibility.Collapsed;
            }

            ViewModel.SetPrinterHelper(ShellPage.PrintHelper);

            PositionBar.RegisterLoad();
            PositionBar.PositionClick += PositionControl_PositionClick;

            DevicesScrollViewer.GotFocus += ScrollView_GotFocus;

            DeviceGrid.SelectionChanged += AdaptiveGridView_SelectionChanged;
            DeviceGridUniform.SelectionChanged += AdaptiveGridView_SelectionChanged;
            RevertHyperLink.Click += (ViewModel.ParametersBarViewModel.RevertClick);

            DeviceGrid.DragItemsCompleted += DeviceGrid_DragItemsCompleted;
            DeviceGrid.DragItemsStarting += DeviceGrid_DragItemsStarting;
            ViewModel.Devices.CollectionChanged += Devices_CollectionChanged;
            ViewModel.Devices.CollectionChanged += DeviceGrid_ItemsSourceChanged;

            ViewModel.IsActive = true;
            await TrySetDevice();

            foreach (var control in FlyingDeviceHelper.FlyingControls) control.AccuracyVm = ViewModel;

            // The MM2000 flying controls are linked only when VersionHelper.IsMM2000 is true.
            if (VersionHelper.IsMM2000)
                foreach (var control in FlyingDeviceHelper.MM2000FlyingControls)
                    control.AccuracyVm = ViewModel;

            await ViewModel.MM2000ViewModel.LoadDataAsync();
        }

        private async void DeviceGrid_DragItemsCompleted(ListViewBase sender, DragItemsCompletedEventArgs args)
        {
            // Devices in the dragged set (matched with ==) keep IsDragging; every other device is
            // reset.
            foreach (var device in ViewModel.Devices)
                if (!args.Items.OfType<Device>().Any(x => x == device))
                    device.IsDragging = false;

            foreach (var item in DeviceGrid.Items)
            {
                // Items without a realized container give null here, match neither branch below,
                // and are skipped.
                var container = (DeviceGrid.ContainerFromItem(item) as GridViewItem)?.ContentTemplateRoot;

                // A Viewbox wrapper is unwrapped so the overview control inside it can be matched.
                if (container is Viewbox viewbox) container = viewbox.Child;

                if (container is DeviceOverviewControl overview)
                {
                    // After reordering, this brings the control's Device in line with the item now
                    // in its slot.
                    if (overview.Device != item) overview.Device = item as AccousticDevice;

                    // The index is saved per serial number; for example, a device moved to the
                    // third slot stores 2.
                    await _settings.SetAsync($"{SettingsItems.DevicePreferedIndex}_{(item as AccousticDevice).SerialNumber}",
                        DeviceGrid.Items.IndexOf(item));
                }
                else if (container is MM2000OverviewControl)
                {
                    // All MM2000 items share this one fixed key.
                    await _settings.SetAsync($"{SettingsItems.DevicePreferedIndex}_mm2000",
                        DeviceGrid.Items.IndexOf(item));
                }
            }
        }
    }
}
