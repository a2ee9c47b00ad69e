/*
 * Connects the parts of a device overview control to the control's own properties, using bindings
 * built in code whose source is the control. BindDeviceElements sets the bindings once. It keeps
 * the two graphs pointing at the current Device through the control's PropertyChanged event.
 * BindOperationDuration copies a loop's Duration onto an operation control and refreshes it
 * whenever the loop reports a change. CreateBinding and FindConverter provide each binding and
 * look up its converter.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using OneOf.Core.Models;

// Pour en savoir plus sur le modèle d'élément Contrôle utilisateur, consultez la page https://go.microsoft.com/fwlink/?LinkId=234236

namespace OneOf.Components
{  
    public sealed partial class DeviceOverviewControl : UserControl, INotifyPropertyChanged
    {
        private void BindDeviceElements(
            MenuFlyoutItem deviceMenuItem,
            TextBox deviceNameBox,
            ProgressBar initializationProgress,
            TicTacGraph ticTacGraph,
            ScopeGraph scopeGraph,
            ToggleButton ticTocToggle,
            Button commandButton,
            TextBlock deviceNameText,
            TextBlock secondInfoText,
            TextBlock thirdInfoText)
        {
            // Menu item and command button both pass the Device itself as the command parameter,
            // so the command acts on whichever device the control currently shows.
            deviceMenuItem.SetBinding(MenuFlyoutItem.CommandProperty, CreateBinding("Command"));
            deviceMenuItem.SetBinding(MenuFlyoutItem.CommandParameterProperty, CreateBinding("Device"));

            // TwoWay lets edits typed in the box flow back into Device.Name, while the other
            // bindings only read.
            deviceNameBox.SetBinding(TextBox.TextProperty, CreateBinding("Device.Name", BindingMode.TwoWay));
            // The box and the three text blocks below are bound to the same IsEditing flag through
            // different converter keys, so editing toggles between the box and the read-only
            // texts.
            deviceNameBox.SetBinding(UIElement.VisibilityProperty, CreateBinding("IsEditing", BindingMode.OneWay, "BoolToVisibilityConverter"));

            initializationProgress.SetBinding(RangeBase.ValueProperty, CreateBinding("Device.PercentInitialized"));

            // Only the parameter is bound here; the toggle's command is not set by this method.
            ticTocToggle.SetBinding(ButtonBase.CommandParameterProperty, CreateBinding("Device"));

            commandButton.SetBinding(ButtonBase.CommandProperty, CreateBinding("Command"));
            commandButton.SetBinding(ButtonBase.CommandParameterProperty, CreateBinding("Device"));

            deviceNameText.SetBinding(TextBlock.TextProperty, CreateBinding("Device.Name"));
            deviceNameText.SetBinding(UIElement.VisibilityProperty, CreateBinding("IsEditing", BindingMode.OneWay, "BoolInvertToVisibilityConverter"));
            secondInfoText.SetBinding(UIElement.VisibilityProperty, CreateBinding("IsEditing", BindingMode.OneWay, "BoolInvertToVisibilityConverter"));
            thirdInfoText.SetBinding(UIElement.VisibilityProperty, CreateBinding("IsEditing", BindingMode.OneWay, "BoolInvertToVisibilityConverter"));

            // Graphs are not data-bound, so they get the current Device now and the handler below
            // reassigns it on later changes.
            ticTacGraph.Device = Device;
            scopeGraph.Device = Device;
            PropertyChanged += (sender, e) =>
            {
                // An empty or null property name means all properties may have changed, so the
                // graphs are refreshed then too.
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(Device))
                {
                    ticTacGraph.Device = Device;
                    scopeGraph.Device = Device;
                }
            };
        }

        private static void BindOperationDuration(OperationControl operationControl, Loop loop)
        {
            // With either argument missing, nothing is copied and no handler is attached.
            if (operationControl == null || loop == null)
            {
                return;
            }

            operationControl.Duration = loop.Duration;
            ((INotifyPropertyChanged)loop).PropertyChanged += (sender, e) =>
            {
                // The name checked is the string "Duration".
                if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(Operation.Duration))
                {
                    operationControl.Duration = loop.Duration;
                }
            };
        }

        /// <summary>
        /// Every binding reads from this control. A converter is attached only when a key is given.
        /// </summary>
        private Binding CreateBinding(string path, BindingMode mode = BindingMode.OneWay, string converterKey = null)
        {
            var binding = new Binding
            {
                Source = this,
                Path = new PropertyPath(path),
                Mode = mode
            };
            if (converterKey != null)
            {
                binding.Converter = FindConverter(converterKey);
            }
            return binding;
        }

        private IValueConverter FindConverter(string key)
        {
            // Control-level resources win over application resources with the same key. A resource
            // that is not an IValueConverter makes the cast throw.
            return (IValueConverter)(Resources.ContainsKey(key) ? Resources[key] : Application.Current.Resources[key]);
        }
    }
}
