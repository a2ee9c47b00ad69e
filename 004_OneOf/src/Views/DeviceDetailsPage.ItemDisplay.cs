/*
 * Keeps the items of two lists on the device details page, operations and parameter sets, showing
 * their current data by hand-written code rather than XAML bindings. Each Attach method hooks the
 * item element's DataContextChanged, moves a PropertyChanged subscription from the old data object
 * to the new one and draws the new object in full. Later notifications redraw only the property
 * they name. Display text comes from value converters, looked up first in the page's resources and
 * then in the application's.
 */
using System.ComponentModel;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Documents;
using OneOf.Components;
using OneOf.Core.Models;


namespace OneOf.Views
{
    public sealed partial class DeviceDetailsPage : Page
    {
        /// <summary>
        /// A converter in the page's resources hides one with the same key in the application's
        /// resources; a resource that is not an IValueConverter makes the cast throw.
        /// </summary>
        private IValueConverter GetConverter(string key)
        {
            return (IValueConverter)(Resources.ContainsKey(key) ? Resources[key] : Application.Current.Resources[key]);
        }

        private string ConvertToString(string converterKey, object value)
        {
            // Passes no parameter or language; a non-string result makes the cast throw, while
            // null passes through for callers to replace with an empty string.
            return (string)GetConverter(converterKey).Convert(value, typeof(string), null, null);
        }

        // Item of the operation list: an operation control with its description below the title.
        private void AttachOperationItem(OperationControl control, TextBlock description)
        {
            // Each attached control captures its own current and onChanged, so the handler removed
            // later is the same delegate instance that was added.
            Operation current = null;
            PropertyChangedEventHandler onChanged = (sender, e) =>
            {
                if (sender is Operation operation)
                {
                    ShowOperation(operation, control, description, e.PropertyName);
                }
            };

            control.DataContextChanged += (sender, args) =>
            {
                // Unsubscribing first matters when the list reuses the control for another item:
                // otherwise changes on the old operation would keep overwriting what the control
                // shows.
                if (current != null)
                {
                    ((INotifyPropertyChanged)current).PropertyChanged -= onChanged;
                    current = null;
                }

                // A new value that is not an Operation, such as null, leaves the last values on
                // screen but no subscription.
                if (args.NewValue is Operation operation)
                {
                    current = operation;
                    ((INotifyPropertyChanged)current).PropertyChanged += onChanged;
                    ShowOperation(current, control, description, null);
                }
            };
        }

        private void ShowOperation(Operation operation, OperationControl control, TextBlock description, string propertyName)
        {
            // Null or empty means all properties, as for INotifyPropertyChanged and the first
            // draw; a "Depth" notification updates only control.Depth.
            bool all = string.IsNullOrEmpty(propertyName);

            if (all || propertyName == "MySelf")
            {
                // Title and description both derive from MySelf, so one MySelf change refreshes
                // both.
                control.Title = ConvertToString("OperationDisplayNameConverter", operation.MySelf);
                description.Text = ConvertToString("OperationDescriptionConverter", operation.MySelf) ?? string.Empty;
            }
            if (all || propertyName == "Depth")
            {
                control.Depth = operation.Depth;
            }
            if (all || propertyName == "Index")
            {
                control.Index = operation.Index;
            }
            if (all || propertyName == "IsInfinite")
            {
                control.IsInfinite = operation.IsInfinite;
            }
            if (all || propertyName == "Duration")
            {
                control.Duration = operation.Duration;
            }
        }

        // Item of the parameter set list: name, stabilization and integration times, copy and default markers.
        private void AttachParameterSetItem(FrameworkElement root, Run stabilizationTime, Run integrationTime, TextBlock name, FontIcon copyIcon, FontIcon defaultIcon)
        {
            ParameterSet current = null;
            PropertyChangedEventHandler onChanged = (sender, e) =>
            {
                if (sender is ParameterSet parameterSet)
                {
                    ShowParameterSet(parameterSet, stabilizationTime, integrationTime, name, copyIcon, defaultIcon, e.PropertyName);
                }
            };

            root.DataContextChanged += (sender, args) =>
            {
                // Unlike the operation item, subscription is conditional, so a ParameterSet
                // without change notification is drawn once and not updated.
                if (current is INotifyPropertyChanged oldNotifier)
                {
                    oldNotifier.PropertyChanged -= onChanged;
                }
                current = null;

                if (args.NewValue is ParameterSet parameterSet)
                {
                    current = parameterSet;
                    if (current is INotifyPropertyChanged newNotifier)
                    {
                        newNotifier.PropertyChanged += onChanged;
                    }
                    ShowParameterSet(current, stabilizationTime, integrationTime, name, copyIcon, defaultIcon, null);
                }
            };
        }

        private void ShowParameterSet(ParameterSet parameterSet, Run stabilizationTime, Run integrationTime, TextBlock name, FontIcon copyIcon, FontIcon defaultIcon, string propertyName)
        {
            bool all = string.IsNullOrEmpty(propertyName);

            if (all || propertyName == "StabilizationTime")
            {
                // Both times go through the same seconds converter; a null result shows as empty
                // text.
                stabilizationTime.Text = ConvertToString("SecondsToDHMSConverter", parameterSet.StabilizationTime) ?? string.Empty;
            }
            if (all || propertyName == "IntegrationTime")
            {
                integrationTime.Text = ConvertToString("SecondsToDHMSConverter", parameterSet.IntegrationTime) ?? string.Empty;
            }
            if (all || propertyName == "Name")
            {
                name.Text = parameterSet.Name ?? string.Empty;
            }
            if (all || propertyName == "IsCopy")
            {
                // Collapsed, unlike Hidden, frees the icon's layout space.
                copyIcon.Visibility = parameterSet.IsCopy ? Visibility.Visible : Visibility.Collapsed;
            }
            if (all || propertyName == "IsDefault")
            {
                defaultIcon.Visibility = parameterSet.IsDefault ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }   
}
