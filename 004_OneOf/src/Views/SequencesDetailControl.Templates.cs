/*
 * Builds operation-card data templates at runtime by inserting a property path into one shared
 * XAML string and parsing it with XamlReader. The templates differ only in which operation
 * property the card's Duration binds to: measurement uses MeasurementDuration, the other two use
 * Duration.
 */
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;

namespace OneOf.Views
{
    public sealed partial class SequencesDetailControl
    {
        // Card for a single operation: title and description come from the operation itself,
        // the remaining values are taken straight from the operation's properties.
        private const string OperationTemplateXaml =
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" xmlns:components=\"using:OneOf.Components\">" +
            "<components:OperationControl" +
            " Title=\"{{Binding MySelf, Converter={{StaticResource OperationDisplayNameConverter}}}}\"" +
            " Depth=\"{{Binding Depth}}\"" +
            " Index=\"{{Binding Index}}\"" +
            " IsInfinite=\"{{Binding IsInfinite}}\"" +
            " Duration=\"{{Binding {0}}}\">" +
            "<TextBlock Text=\"{{Binding MySelf, Converter={{StaticResource OperationDescriptionConverter}}}}\" />" +
            "</components:OperationControl>" +
            "</DataTemplate>";

        /// <summary>
        /// Each read of these properties parses a fresh template, since nothing is cached.
        /// </summary>
        public DataTemplate PauseTemplate => CreateOperationTemplate("Duration");

        public DataTemplate MagnetizedMeasureTemplate => CreateOperationTemplate("MeasurementDuration");

        public DataTemplate MagnetizationTemplate => CreateOperationTemplate("Duration");

        private static DataTemplate CreateOperationTemplate(string durationPath)
        {
            // The doubled braces escape string.Format, so only {0} is replaced. For example,
            // "MeasurementDuration" yields Duration="{Binding MeasurementDuration}".
            return (DataTemplate)XamlReader.Load(string.Format(OperationTemplateXaml, durationPath));
        }
    }
}
