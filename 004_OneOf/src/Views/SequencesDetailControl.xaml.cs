/*
 * Builds in code the editor panels for the two kinds of sequence step. Each panel is a vertical
 * stack of controls whose values are bound by property path to whatever object becomes the panel's
 * data context. Small static helpers create the checkbox, the number boxes and their bindings.
 * Only Value and Increment pass through a converter, which is looked up first in this control's
 * resources and then in the application's.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using NumberBox = Microsoft.UI.Xaml.Controls.NumberBox;

namespace OneOf.Views
{
    /// <summary>
    /// This page allows the user to define a sequence
    /// </summary>
    public sealed partial class SequencesDetailControl : UserControl
    {
        /// <summary>
        /// Builds the editor of a magnetization operation, bound to the operation in its data context
        /// </summary>
        private StackPanel CreateMagnetizationEditor()
        {
            // Fetched once and shared by the Value and Increment bindings; a null result leaves
            // those values unconverted.
            IValueConverter magneticValueConverter = FindConverter("MagneticValueConverter");

            var panel = new StackPanel();
            panel.Children.Add(CreateValidationCheckBox());
            panel.Children.Add(CreateNumberBox("Value", magneticValueConverter));
            panel.Children.Add(CreateNumberBox("Increment", magneticValueConverter));
            // Duration and the angles bind without a converter, so the source values reach the
            // NumberBox unchanged.
            panel.Children.Add(CreateNumberBox("Duration", null));
            panel.Children.Add(CreateNumberBox("Alpha", null));
            panel.Children.Add(CreateNumberBox("Beta", null));
            panel.Children.Add(CreateNumberBox("Gamma", null));

            var magType = new ComboBox();
            // The list of types is only read from the source, while the selection is two-way, so
            // picking an item writes MagType back.
            magType.SetBinding(ItemsControl.ItemsSourceProperty, CreateBinding("MagnetizationTypes", BindingMode.OneWay, null));
            magType.SetBinding(Selector.SelectedItemProperty, CreateBinding("MagType", BindingMode.TwoWay, null));
            panel.Children.Add(magType);

            return panel;
        }

        /// <summary>
        /// Builds the editor of a demagnetization operation, bound to the operation in its data context
        /// </summary>
        private StackPanel CreateDemagEditor()
        {
            // Same checkbox and angle boxes, in the same order, as the magnetization editor, with
            // no value fields.
            var panel = new StackPanel();
            panel.Children.Add(CreateValidationCheckBox());
            panel.Children.Add(CreateNumberBox("Alpha", null));
            panel.Children.Add(CreateNumberBox("Beta", null));
            panel.Children.Add(CreateNumberBox("Gamma", null));
            return panel;
        }

        private static CheckBox CreateValidationCheckBox()
        {
            var checkBox = new CheckBox();
            checkBox.SetBinding(ToggleButton.IsCheckedProperty, CreateBinding("RequireUserValidation", BindingMode.TwoWay, null));
            return checkBox;
        }

        private static NumberBox CreateNumberBox(string path, IValueConverter converter)
        {
            var numberBox = new NumberBox();
            // No Source is set, so the binding resolves against the inherited DataContext.
            numberBox.SetBinding(NumberBox.ValueProperty, CreateBinding(path, BindingMode.TwoWay, converter));
            return numberBox;
        }

        private static Binding CreateBinding(string path, BindingMode mode, IValueConverter converter)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Mode = mode,
                Converter = converter
            };
        }

        /// <summary>
        ///     Handle the drag completed event to reorder the details sequence
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void OnDragItemsCompleted(ListViewBase sender, DragItemsCompletedEventArgs args)
        {
            ListView_DragItemsCompleted(sender, args);
        }

        private IValueConverter FindConverter(string key)
        {
            // A key defined here wins over the same key in application resources.
            if (Resources.TryGetValue(key, out object localConverter))
            {
                // If the entry exists but is not a converter, this returns null and application
                // resources are not consulted.
                return localConverter as IValueConverter;
            }
            return Application.Current.Resources[key] as IValueConverter;
        }
    }
}
