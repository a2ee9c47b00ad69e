/*
 * Turns XAML markup held in strings into item templates for the page's watches, sequences and
 * parameter sets, parsing them at runtime. Each template property passes its markup fragment to
 * LoadTemplate, which wraps it in a DataTemplate root and parses it. The properties are
 * expression-bodied, so every read parses the markup again and returns a new template.
 */
using System;
using Microsoft.Toolkit.Uwp.Notifications;
using Microsoft.Toolkit.Uwp.UI.Controls;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Xaml.Interactions.Core;
using NLog;
using OneOf.Components;
using OneOf.Core;
using OneOf.Core.Models;
using OneOf.Services;
using OneOf.ViewModels;
using OxyPlot;
using OxyPlot.Series;
using OxyPlot.Windows;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.Email;
using Windows.Data.Pdf;
using Windows.Storage;
using Windows.Storage.Streams;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Notifications;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Navigation;
using Windows.UI.Xaml.Shapes;

namespace OneOf.Views
{
    public sealed partial class AccuracyPage : Page
    {
        /// <summary>
        /// Opens the root element and declares three namespaces. The first is the default
        /// presentation namespace for element names, the second is the x prefix needed for x:Key,
        /// and the third is the converters prefix used by BoolToVisibilityConverter.
        /// </summary>
        private const string TemplateHeader =
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
            "xmlns:x=\"http://schemas.microsoft.com/winfx/2006/xaml\" " +
            "xmlns:converters=\"using:Microsoft.Toolkit.Uwp.UI.Converters\">";

        /// <summary>
        /// Closes the root opened by TemplateHeader, so every wrapped fragment forms one
        /// well-formed element.
        /// </summary>
        private const string TemplateFooter = "</DataTemplate>";

        /// <summary>
        ///     Item template for a watch: shows its name.
        /// </summary>
        public DataTemplate WatchItemTemplate => LoadTemplate(
            "<TextBlock Text=\"{Binding Name}\" />");

        /// <summary>
        ///     Item template for a sequence: shows its name.
        /// </summary>
        public DataTemplate SequenceItemTemplate => LoadTemplate(
            "<StackPanel>" +
            "<TextBlock Text=\"{Binding Name}\" />" +
            "</StackPanel>");

        /// <summary>
        ///     Item template for a parameter set: stabilization and integration time, name,
        ///     and icons for copies and defaults.
        /// </summary>
        public DataTemplate ParameterSetItemTemplate => LoadTemplate(
            "<StackPanel>" +
            "<StackPanel.Resources>" +
            "<converters:BoolToVisibilityConverter x:Key=\"BoolToVisibility\" />" +
            "</StackPanel.Resources>" +
            "<TextBlock>" +
            "<Run Text=\"{Binding StabilizationTime, Converter={StaticResource SecondsToDHMSConverter}}\" />" +
            "<Run Text=\" / \" />" +
            "<Run Text=\"{Binding IntegrationTime, Converter={StaticResource SecondsToDHMSConverter}}\" />" +
            "</TextBlock>" +
            "<TextBlock Text=\"{Binding Name}\" />" +
            "<FontIcon Glyph=\"&#xE8C8;\" Visibility=\"{Binding IsCopy, Converter={StaticResource BoolToVisibility}}\" />" +
            "<FontIcon Glyph=\"&#xE735;\" Visibility=\"{Binding IsDefault, Converter={StaticResource BoolToVisibility}}\" />" +
            "</StackPanel>");

        /// <summary>
        /// Wraps the fragment in header and footer and parses it. For WatchItemTemplate the parsed
        /// text is the header, then TextBlock Text="{Binding Name}", then the closing DataTemplate
        /// tag. Markup that will not parse makes XamlReader.Load throw, and so does a failed cast.
        /// </summary>
        private static DataTemplate LoadTemplate(string content)
        {
            return (DataTemplate)XamlReader.Load(TemplateHeader + content + TemplateFooter);
        }
    }
}
