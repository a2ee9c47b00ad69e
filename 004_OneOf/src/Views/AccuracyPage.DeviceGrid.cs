/*
 * Connects the accuracy page's device grid to its device controls and supplies the converters and
 * template selector that lay the grid out. When the bound collection changes, the page picks the
 * active grid (the uniform grid in full-screen mode, the normal grid otherwise), waits for item
 * containers to be generated, and pulls the DeviceOverviewControl out of each one, unwrapping a
 * Viewbox if present. New devices flagged for an open check get their window reopened if stored
 * settings record it as auto-closed. DeviceGrid2_ItemsSourceChanged re-points every control at its
 * item, and the converters turn a device count into grid columns and rows.
 */
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;
using NLog;
using OneOf.Components;
using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Helpers;
using OneOf.ViewModels;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace OneOf.Views
{
    public sealed partial class AccuracyPage : Page
    {
        private async void DeviceGrid_ItemsSourceChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // TrySetDevice runs before the NewItems check, so it also runs for removals and
            // resets, which carry no new items.
            await TrySetDevice();

            if (e.NewItems == null) return;

            var grid = WindowSizeHelper.Instance.IsFullScreenMode ? DeviceGridUniform : DeviceGrid;
            foreach (var item in e.NewItems)
            {
                GridViewItem? gridViewItem = grid.ContainerFromItem(item) as GridViewItem;
                // Containers may not exist yet right after the collection changes, so this retries
                // up to three times, 100 ms apart (about 300 ms at most per item), before logging
                // and skipping the item.
                for (var i = 0; i < 3 && gridViewItem == null; i++)
                {
                    await Task.Delay(100);
                    gridViewItem = grid.ContainerFromItem(item) as GridViewItem;
                }

                if (gridViewItem == null)
                {
                    _logger.Error("gridViewItem is null");
                    continue;
                }

                var container = gridViewItem.ContentTemplateRoot;
                if (container is Viewbox viewBox) container = viewBox.Child;

                if (container is DeviceOverviewControl deviceControl)
                {
                    // Any exception for one device is swallowed so the remaining items are still
                    // processed.
                    try
                    {
                        if (!deviceControl.Device.NeedOpenCheck) continue;

                        // The flag is cleared before the settings read, so each device gets this
                        // check once even if the read or parse below fails.
                        deviceControl.Device.NeedOpenCheck = false;
                        // The key combines the setting name with the serial number; the empty
                        // default means nothing is stored, and the item is skipped.
                        var jsonObject = await _settings.GetOrAsync($"{SettingsItems.DeviceAppWindowInfos}_{deviceControl.Device.SerialNumber}", "");
                        if (string.IsNullOrEmpty(jsonObject)) continue;
                        var d = await jsonObject.ToObjectWithTypeNameHandlingAsync<AppWindowInfos>();
                        if (d?.AutoClosed == true)
                        {
                            await deviceControl.TryOpenAndRestorePosition(true);

                            // The pause spaces out consecutive window openings when several
                            // devices are restored.
                            await Task.Delay(100);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private async void PositionControl_PositionClick(object sender, PositionClickEventArgs e)
        {
            await ViewModel.MoveTo(e.Position);
        }

        /// <summary>
        /// Walks every item, not only new ones, after an initial 100 ms wait that gives the grid
        /// time to generate containers.
        /// </summary>
        private async Task DeviceGrid2_ItemsSourceChanged()
        {
            var grid = WindowSizeHelper.Instance.IsFullScreenMode ? DeviceGridUniform : DeviceGrid;

            await Task.Delay(100);
            foreach (var item in grid.Items)
            {
                GridViewItem? gridViewItem = grid.ContainerFromItem(item) as GridViewItem;
                for (var i = 0; i < 3 && gridViewItem == null; i++)
                {
                    await Task.Delay(100);
                    gridViewItem = grid.ContainerFromItem(item) as GridViewItem;
                }

                if (gridViewItem == null)
                {
                    _logger.Error("gridViewItem is null");
                    continue;
                }

                var container = gridViewItem.ContentTemplateRoot;
                if (container is Viewbox viewBox) container = viewBox.Child;

                if (container is DeviceOverviewControl deviceControl)
                {
                    // Items that are not AccousticDevice, such as MM2000 modules, yield null here
                    // through the as cast.
                    deviceControl.DataContext = item as AccousticDevice;
                    // The object cast forces a reference comparison, so Device is only reassigned
                    // when it points at a different instance.
                    if ((object)deviceControl.Device != item)
                    {
                        deviceControl.Device = item as AccousticDevice;
                    }
                }
            }
        }
    }

    public class ZoomToValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // Multiplies the bound double by the numeric parameter, e.g. value 1.5 with parameter
            // "2" gives 3.0; a non-double value or an unparsable parameter returns 10.
            if (value is double objValue
                && parameter is string paraString
                && double.TryParse(paraString, out double paraValue))
            {
                return objValue * paraValue;
            }

            return 10D;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class DevicesCountToColumnsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            // 0 or 1 devices give 1 column, 2 to 4 give 2, 5 or more give 3; non-int input gives
            // 1.
            if (value is int count)
            {
                if (count <= 1)
                {
                    return 1;
                }
                else if (count <= 4)
                {
                    return 2;
                }

                return 3;
            }

            return 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class DevicesCountToRowsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, string language)
        {
            if (value is int count)
            {
                // Up to 2 devices use 1 row and 3 to 6 use 2; beyond that (count + 2) / 3 rounds
                // up to fill three columns, e.g. 7 gives 9 / 3 = 3 rows, 10 gives 4.
                if (count <= 2)
                {
                    return 1;
                }
                else if (count <= 6)
                {
                    return 2;
                }

                return (count + 2) / 3;
            }

            return 1;
        }

        public object ConvertBack(object value, Type targetType, object parameter, string language)
        {
            throw new NotImplementedException();
        }
    }

    public class MainGridDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate? DeviceTemplate { get; set; }
        public DataTemplate? MM2000Template { get; set; }

        /// <summary>
        /// AccousticDevice items get DeviceTemplate and MM2000Module items get MM2000Template;
        /// either may be null if unset, and other types fall back to the base selector.
        /// </summary>
        protected override DataTemplate? SelectTemplateCore(object item)
        {
            if (item is AccousticDevice)
            {
                return DeviceTemplate;
            }
            else if (item is Core.Models.MM2000.MM2000Module)
            {
                return MM2000Template;
            }

            return base.SelectTemplateCore(item);
        }

        protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
        {
            // The container overload delegates, so both selection paths pick the same template for
            // an item.
            return SelectTemplateCore(item);
        }
    }
}
