/*
 * Builds the page's three operation item templates from inline XAML strings and parses each one
 * the first time its property is read. The parsed DataTemplate is then cached in a backing field,
 * so later reads on the same page instance return that same object. The demagnetising and static
 * templates bind the same OperationControl properties and differ only in what the description
 * TextBlock binds to. The continuous template binds nothing.
 */
namespace OneOf.Views
{
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Markup;

    public sealed partial class DeviceDetailsPage : Page
    {
        /// <summary>
        /// Spliced into each template's root element, because a string passed to XamlReader.Load
        /// must declare its own namespaces; without them, neither DataTemplate nor the components
        /// prefix would resolve.
        /// </summary>
        private const string OperationTemplateNamespaces =
            " xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\"" +
            " xmlns:components=\"using:OneOf.Components\"";

        // Demagnetising step: the description is taken from the whole operation.
        private const string DemagOperationTemplateXaml =
            "<DataTemplate" + OperationTemplateNamespaces + ">" +
                "<components:OperationControl" +
                    " Title=\"{Binding MySelf, Converter={StaticResource OperationDisplayNameConverter}}\"" +
                    " Depth=\"{Binding Depth}\"" +
                    " Index=\"{Binding Index}\"" +
                    " IsInfinite=\"{Binding IsInfinite}\"" +
                    " Duration=\"{Binding Duration}\">" +
                    "<TextBlock Text=\"{Binding Converter={StaticResource OperationDescriptionConverter}}\"/>" +
                "</components:OperationControl>" +
            "</DataTemplate>";

        // Static step: the description is taken from the operation the step refers to.
        private const string StaticOperationTemplateXaml =
            "<DataTemplate" + OperationTemplateNamespaces + ">" +
                "<components:OperationControl" +
                    " Title=\"{Binding MySelf, Converter={StaticResource OperationDisplayNameConverter}}\"" +
                    " Depth=\"{Binding Depth}\"" +
                    " Index=\"{Binding Index}\"" +
                    " IsInfinite=\"{Binding IsInfinite}\"" +
                    " Duration=\"{Binding Duration}\">" +
                    "<TextBlock Text=\"{Binding MySelf, Converter={StaticResource OperationDescriptionConverter}}\"/>" +
                "</components:OperationControl>" +
            "</DataTemplate>";

        // Continuous step.
        private const string ContinuousOperationTemplateXaml =
            "<DataTemplate" + OperationTemplateNamespaces + ">" +
                "<components:OperationControl>" +
                    "<TextBlock/>" +
                "</components:OperationControl>" +
            "</DataTemplate>";

        /// <summary>
        /// Each field stays null until its property is first read, so no XAML is parsed for a
        /// template the page never asks for.
        /// </summary>
        private DataTemplate demagOperationTemplate;
        private DataTemplate staticOperationTemplate;
        private DataTemplate continuousOperationTemplate;

        public DataTemplate DemagOperationTemplate
        {
            // The ?? assignment parses at most once per instance unless loading throws, in which
            // case the field stays null and the next read tries again.
            get { return demagOperationTemplate ?? (demagOperationTemplate = LoadTemplate(DemagOperationTemplateXaml)); }
        }

        public DataTemplate StaticOperationTemplate
        {
            get { return staticOperationTemplate ?? (staticOperationTemplate = LoadTemplate(StaticOperationTemplateXaml)); }
        }

        public DataTemplate ContinuousOperationTemplate
        {
            // This template has no bindings, so every continuous step shows an OperationControl
            // and TextBlock with their default values, whatever the item holds.
            get { return continuousOperationTemplate ?? (continuousOperationTemplate = LoadTemplate(ContinuousOperationTemplateXaml)); }
        }

        private static DataTemplate LoadTemplate(string xaml)
        {
            // The cast throws if the parsed root is not a DataTemplate, and each call parses the
            // string afresh, which is why the properties cache the result.
            return (DataTemplate)XamlReader.Load(xaml);
        }
    }
}
