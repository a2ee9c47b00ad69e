/*
 * Code-behind for the MM2000 dashboard tile. On load it wires the two context-menu items and has
 * the view model register and load its data. "Open in new window" takes the service's MM2000Module
 * out of AccuracyVm.Devices, hides it and keeps it in _flyingDevice, then shows MM2000Page in its
 * own AppWindow; closing that window puts the same device back and makes it visible again. "Copy
 * in new window" shows the same page but leaves the dashboard as it is. Touch and pen taps on the
 * FlipView drive selection of the tile's item in the GridView that contains it.
 */
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Toolkit.Uwp.UI;
using Microsoft.Toolkit.Uwp.UI.Controls;
using OneOf.Core.Models;
using OneOf.Core.Models.MM2000;
using OneOf.Core.Services;
using OneOf.ViewModels;
using OneOf.Views;
using System;
using System.Collections.Generic;
using Windows.ApplicationModel.Core;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.WindowManagement;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Hosting;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;

namespace OneOf.Components
{
    public sealed partial class MM2000OverviewControl : UserControl
    {
        private readonly IH2iService _nativeService;
        /// <summary>
        /// The module that is currently shown in a separate window; Open sets it and
        /// AppWindow_Closed reads it to restore the dashboard entry.
        /// </summary>
        private Device _flyingDevice;

        public static readonly DependencyProperty AccuracyVmProperty =
       DependencyProperty.Register("AccuracyVm", typeof(AccuracyViewModel), typeof(MM2000OverviewControl), new PropertyMetadata(null));
        /// <summary>
        /// Dashboard view model that owns the Devices list; when it is null, both window handlers
        /// leave the list alone.
        /// </summary>
        public AccuracyViewModel AccuracyVm
        {
            get { return (AccuracyViewModel)GetValue(AccuracyVmProperty); }
            set { SetValue(AccuracyVmProperty, value); }
        }

        public MM2000ViewModel ViewModel { get; private set; }

        public MM2000OverviewControl()
        {
            _nativeService = Ioc.Default.GetRequiredService<IH2iService>();
            ViewModel = new MM2000ViewModel();
            InitializeComponent();
        }

        /// <summary>
        /// Each load attaches the menu handlers, then runs RegisterData synchronously before the
        /// asynchronous LoadDataAsync starts. What an earlier load attached is detached first, so a
        /// reloaded tile holds each handler once.
        /// </summary>
        private async void DeviceOverviewControl_Loaded(object sender, RoutedEventArgs e)
        {
            OpenInWindow.Click -= MenuFlyoutItem_Open_Click;
            CopyInWindow.Click -= MenuFlyoutItem_Copy_Click;
            ViewModel.UnregisterData();
            OpenInWindow.Click += MenuFlyoutItem_Open_Click;
            CopyInWindow.Click += MenuFlyoutItem_Copy_Click;
            ViewModel.RegisterData();
            await ViewModel.LoadDataAsync();
        }

        private async void MenuFlyoutItem_Open_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Takes the tile off the dashboard before the window exists, so the device is
                // never on the dashboard and in the window at once.
                if (AccuracyVm != null)
                {
                    if (_nativeService.MM2000Module != null)
                    {
                        AccuracyVm.Devices.Remove(_nativeService.MM2000Module);
                    }
                }
                var newWindow = await AppWindow.TryCreateAsync();
                Frame appWindowContentFrame = new Frame();
                appWindowContentFrame.Navigate(typeof(MM2000Page));
                ElementCompositionPreview.SetAppWindowContent(newWindow, appWindowContentFrame);
                newWindow.Title = "MM2000";
                // _flyingDevice must be set before the Closed subscription, because
                // AppWindow_Closed re-adds only a non-null _flyingDevice.
                _nativeService.MM2000Module.IsVisible = false;
                _flyingDevice = _nativeService.MM2000Module;
                newWindow.Closed += AppWindow_Closed;
                FlyingDeviceHelper.MM2000FlyingControls.Add(this);
                _ = await newWindow.TryShowAsync();
            }
            catch (Exception ex)
            {
                // If any step fails, the module is made visible again; the Devices list is not
                // restored here.
                if (_nativeService.MM2000Module != null)
                {
                    _nativeService.MM2000Module.IsVisible = true;
                }
            }
        }

        /// <summary>
        /// Same window setup as Open, but nothing is removed, hidden or tracked, and no Closed
        /// handler is attached, so closing the copy has no effect on the tile.
        /// </summary>
        private async void MenuFlyoutItem_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var newWindow = await AppWindow.TryCreateAsync();
                Frame appWindowContentFrame = new Frame();
                appWindowContentFrame.Navigate(typeof(MM2000Page));
                ElementCompositionPreview.SetAppWindowContent(newWindow, appWindowContentFrame);
                newWindow.Title = "MM2000";
                _ = await newWindow.TryShowAsync();
            }
            catch (Exception)
            {
            }
        }

        private async void AppWindow_Closed(AppWindow sender, AppWindowClosedEventArgs args)
        {
            try
            {
                // Re-adds the remembered device to Devices and sets IsVisible, undoing both
                // changes that Open made.
                if (AccuracyVm != null)
                {
                    if (_flyingDevice != null)
                    {
                        AccuracyVm.Devices.Add(_flyingDevice);
                        _flyingDevice.IsVisible = true;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void FlipView_Tapped(object sender, TappedRoutedEventArgs e)
        {
            // Mouse taps return at once and change no selection; only touch and pen taps continue.
            if (e.PointerDeviceType == Windows.Devices.Input.PointerDeviceType.Mouse)
            {
                return;
            }

            // Walks up from this control to the nearest SelectorItem, which is the item container
            // that holds the tile.
            DependencyObject currentElement = VisualTreeHelper.GetParent(this);
            while (currentElement != null)
            {
                var parent = currentElement as SelectorItem;
                if (parent != null)
                {
                    // From that item it keeps climbing to find a GridView; a GridView in Single or
                    // None mode is passed over and the search goes higher.
                    while (currentElement != null)
                    {
                        currentElement = VisualTreeHelper.GetParent(currentElement);
                        var grid = currentElement as GridView;
                        if (grid != null)
                        {
                            // In Extended mode a tap acts as a single selection: everything else
                            // is cleared and only this tile stays selected.
                            if (grid.SelectionMode == ListViewSelectionMode.Extended)
                            {
                                grid.DeselectAll();
                                parent.IsSelected = true;
                                return;
                            }

                            // In Multiple mode a tap toggles this tile, so tapping a selected tile
                            // deselects it.
                            if (grid.SelectionMode == ListViewSelectionMode.Multiple)
                            {
                                parent.IsSelected = !parent.IsSelected;
                                return;
                            }
                        }
                    }

                    // The climb reached the root without a GridView that selects on a tap.
                    return;
                }

                currentElement = VisualTreeHelper.GetParent(currentElement);
            }
        }
    }
}
