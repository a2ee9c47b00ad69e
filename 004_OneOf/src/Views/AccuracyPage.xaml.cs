/*
 * Code-behind that links the accuracy page's controls to its view model. Grid selection is copied
 * into the view model's device lists, and the button state is refreshed afterwards, while focusing
 * the bare scroll area clears that selection. An accelerator-key handler on the whole window is
 * attached when the page loads. It records typed characters in a rolling buffer and, on Enter,
 * hands the text after a command word to the view model's parameter-set loader. Other handlers
 * flag devices while a drag runs, switch grid selection modes and open centered help popups.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using CommunityToolkit.Mvvm.DependencyInjection;
using Microsoft.Toolkit.Uwp.UI.Extensions;
using OneOf.Components;
using OneOf.Core.Models;
using OneOf.Core.Services;
using OneOf.ViewModels;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;

namespace OneOf.Views
{
    public sealed partial class AccuracyPage : Page
    {
        private readonly ISettingsService _settings;

        public AccuracyPage()
        {
            _settings = Ioc.Default.GetRequiredService<ISettingsService>();
            InitializeComponent();


            Loaded += AccuracyPage_Loaded;
            Unloaded += AccuracyPage_Unloaded;
        }

        /// <summary>
        /// Rolling buffer of recent key characters, one string per key, capped at 100 entries and
        /// emptied on every Enter.
        /// </summary>
        private List<string> _lastChar;
        private ILoggerService _logger;

        private async void AccuracyPage_Loaded(object sender, RoutedEventArgs e)
        {
            _logger = Ioc.Default.GetRequiredService<ILoggerService>();
            if (_lastChar == null) _lastChar = new List<string>();

            // Hooking the core window's dispatcher means keys reach the handler whichever control
            // has focus.
            Window.Current.CoreWindow.Dispatcher.AcceleratorKeyActivated -=
                Dispatcher_AcceleratorKeyActivated;
            Window.Current.CoreWindow.Dispatcher.AcceleratorKeyActivated +=
                Dispatcher_AcceleratorKeyActivated;
        }

        private void AccuracyPage_Unloaded(object sender, RoutedEventArgs e)
        {
            Window.Current.CoreWindow.Dispatcher.AcceleratorKeyActivated -=
                Dispatcher_AcceleratorKeyActivated;
        }

        /// <summary>
        /// Every device, not only the dragged ones, is flagged for the whole drag, and the flag is
        /// cleared again when the drag completes.
        /// </summary>
        private void DeviceGrid_DragItemsStarting(object sender, DragItemsStartingEventArgs e)
        {
            foreach (var device in ViewModel.Devices) device.IsDragging = true;
        }


        private async Task TrySetDevice()
        {
            // Only the first audio and the first video device control found under the parameter
            // bar get a device assigned.
            var audioDevices = ParameterBar.FindDescendants().OfType<AudioDevicesControl>();
            if (audioDevices?.Any() == true)
            {
                var foundDev = audioDevices.FirstOrDefault();
                if (foundDev != null) foundDev.SelectedDevice = FindDevice(DropDownButtons.Types.AudioDevice);
            }

            var videoDevices = ParameterBar.FindDescendants().OfType<VideoDevicesControl>();
            if (videoDevices?.Any() == true)
            {
                var foundDev = videoDevices.FirstOrDefault();
                if (foundDev != null) foundDev.SelectedDevice = FindDevice(DropDownButtons.Types.VideoDevice);
            }
        }

        /// <summary>
        /// The first selected device of the given kind: the acoustic devices are the audio ones, and no video
        /// device is connected here.
        /// </summary>
        private Device FindDevice(DropDownButtons.Types type)
        {
            return type == DropDownButtons.Types.AudioDevice ? ViewModel.SelectedDevices.OfType<AccousticDevice>().FirstOrDefault() : null;
        }

        private async void Devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            await TrySetDevice();
        }

        private void Dispatcher_AcceleratorKeyActivated(CoreDispatcher sender, AcceleratorKeyEventArgs args)
        {
            if (args.EventType == CoreAcceleratorKeyEventType.KeyDown ||
                args.EventType == CoreAcceleratorKeyEventType.SystemKeyDown)
            {
                var ctrl = Window.Current.CoreWindow.GetKeyState(VirtualKey.Control);
                if (ctrl.HasFlag(CoreVirtualKeyStates.Down) && args.VirtualKey == VirtualKey.A)
                    DeviceGrid.SelectAll();
            }

            // For digits, letters and space, the virtual key code equals the character code, so
            // the cast yields '0'-'9', 'A'-'Z' or ' '.
            var c = (char)args.VirtualKey;

            //track down which key is pressed
            var ctrlState = Window.Current.CoreWindow.GetKeyState(args.VirtualKey);

            // Only a fresh key-down of the key itself is recorded, so holding a key records it
            // just once.
            if (ctrlState.HasFlag(CoreVirtualKeyStates.Down) && args.EventType == CoreAcceleratorKeyEventType.KeyDown)
                if ((args.VirtualKey >= VirtualKey.Number0 && args.VirtualKey <= VirtualKey.Z) ||
                    args.VirtualKey == VirtualKey.Space)
                {
                    _lastChar.Add(c.ToString());
                    _logger.Trace(c.ToString());
                    // When the buffer passes 100 entries, the oldest character is dropped, so a
                    // long stretch of typing keeps only the latest part.
                    if (_lastChar.Count > 100) _lastChar.RemoveAt(0);
                }

            if (args.VirtualKey == VirtualKey.Enter && ctrlState.HasFlag(CoreVirtualKeyStates.Down) &&
                args.EventType == CoreAcceleratorKeyEventType.KeyDown)
            {
                var line = string.Join("", _lastChar.ToArray());
                if (!string.IsNullOrEmpty(line))
                {
                    line = line.ToUpper();
                    // The command may come after unrelated keys, so it is searched for anywhere in
                    // the buffer. For example, "ABXPARAMETERLOAD 4711" gives idx 2 and start 17,
                    // and the serial is "4711".
                    var idx = line.IndexOf("XPARAMETERLOAD ");
                    if (idx >= 0)
                    {
                        var start = idx + "XPARAMETERLOAD ".Length;
                        // Everything after the first occurrence is taken, spaces included, and the
                        // result may be empty.
                        var serial = line.Substring(start);

                        ViewModel.TryLoadParameterSet(serial);

                        // The key is marked handled only when a command was found, so a plain
                        // Enter still reaches other handlers.
                        args.Handled = true;
                    }
                }

                // The buffer is cleared on every Enter, whether or not a command matched.
                _lastChar.Clear();
            }
        }


        private void AdaptiveGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var gridView = (GridView)sender;

            // SelectedItems holds objects, so only Device items are kept and a new collection
            // replaces the old one.
            var list = ((IList<object>)gridView.SelectedItems).OfType<Device>().ToList();
            ViewModel.SelectedDevices = new ObservableCollection<Device>(list);

            ViewModel.UpdateButtons();
            //used for binding devicelist to usercontrol
            ViewModel.ParametersBarViewModel.SelectedDevices = new List<AccousticDevice>();
            // The parameter bar receives only the AccousticDevice items of the selection, after
            // first getting an empty list.
            ViewModel.ParametersBarViewModel.SelectedDevices = list.OfType<AccousticDevice>().ToList();
        }


        private void ScrollView_GotFocus(object sender, RoutedEventArgs e)
        {
            // Reacts only when the ScrollViewer itself takes focus, not one of its children, and
            // then empties both view-model lists and the grid selection.
            if (e.OriginalSource is ScrollViewer)
            {
                ViewModel.ParametersBarViewModel.SelectedDevices.Clear();
                ViewModel.SelectedDevices.Clear();
                ((IList<object>)DeviceGrid.SelectedItems).Clear();
                ViewModel.UpdateButtons();
            }
        }


        private void AppBarButton_Click(object sender, RoutedEventArgs e)
        {
            ViewModel.UpdateButtons();
        }

        private void SelectAllToggleBtn_Checked(object sender, RoutedEventArgs e)
        {
            // Multiple mode lets a plain click toggle an item, and both grids are switched
            // together.
            DeviceGrid.SelectionMode = ListViewSelectionMode.Multiple;
            DeviceGridUniform.SelectionMode = ListViewSelectionMode.Multiple;
        }

        private void SelectAllToggleBtn_Unchecked(object sender, RoutedEventArgs e)
        {
            // Extended mode needs Ctrl or Shift to add items to the selection.
            DeviceGrid.SelectionMode = ListViewSelectionMode.Extended;
            DeviceGridUniform.SelectionMode = ListViewSelectionMode.Extended;
        }

        private void SlopeInfo_Click(object sender, RoutedEventArgs e)
        {
            slopeStylePopup.IsOpen = !slopeStylePopup.IsOpen;
            // Offsets center the popup's inner element on the page. For example, a 1200-wide page
            // with a 400-wide element gives 600 - 200 = 400. They are recomputed on closing too.
            slopeStylePopup.HorizontalOffset = ActualWidth / 2.0 - insider.Width / 2.0;
            slopeStylePopup.VerticalOffset = ActualHeight / 2.0 - insider.Height / 2.0;
        }

        private void TypeInfo_Click(object sender, RoutedEventArgs e)
        {
            typesPopup.IsOpen = !typesPopup.IsOpen;
            // Centered the same way, using the types popup's inner element.
            typesPopup.HorizontalOffset = ActualWidth / 2.0 - insiderTypes.Width / 2.0;
            typesPopup.VerticalOffset = ActualHeight / 2.0 - insiderTypes.Height / 2.0;
        }
    }

}
