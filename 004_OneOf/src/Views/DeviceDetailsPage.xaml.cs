/*
 * Builds the page's templates for sequence operations by parsing XAML text when the page is
 * created. Each template field joins a shared opening fragment, one description TextBlock and a
 * shared closing fragment, then parses the result with XamlReader. The magnetization and demag
 * templates bind their description through MySelf, while the watch-placement template binds the
 * operation object itself. Because these are instance fields, each page instance parses its own
 * three templates.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using OneOf.Components;
using OneOf.Core.Models.Sequences.MM2000;
using OxyPlot;
using System;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;

namespace OneOf.Views
{
    public sealed partial class DeviceDetailsPage : Page
    {
        /// <summary>
        /// The string stops inside the OperationControl start tag, so whatever comes next becomes
        /// the control's content. The xmlns declarations are here because XamlReader parses this
        /// text on its own, without the page's namespace mappings.
        /// </summary>
        private const string OperationTemplateStart =
            "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
            "xmlns:components=\"using:OneOf.Components\">" +
            "<components:OperationControl " +
            "Title=\"{Binding MySelf, Mode=OneWay, Converter={StaticResource OperationDisplayNameConverter}}\" " +
            "Depth=\"{Binding Depth, Mode=OneWay}\" " +
            "Index=\"{Binding Index, Mode=OneWay}\" " +
            "IsInfinite=\"{Binding IsInfinite, Mode=OneWay}\" " +
            "Duration=\"{Binding Duration, Mode=OneWay}\">";

        /// <summary>
        /// Must come after the description so that both the control and the DataTemplate close and
        /// the joined markup is well-formed.
        /// </summary>
        private const string OperationTemplateEnd =
            "</components:OperationControl>" +
            "</DataTemplate>";

        // Description taken from the operation's MySelf property and refreshed on change.
        private const string SelfDescription =
            "<TextBlock Text=\"{Binding MySelf, Mode=OneWay, Converter={StaticResource OperationDescriptionConverter}}\" />";

        // Description taken from the operation object itself.
        private const string OperationDescription =
            "<TextBlock Text=\"{Binding Converter={StaticResource OperationDescriptionConverter}}\" />";

        /// <summary>
        /// Template for a <see cref="MM2000Magnetization"/> step.
        /// </summary>
        private readonly DataTemplate magnetizationTemplate = CreateDescribedOperationTemplate(SelfDescription);

        /// <summary>
        /// Template for a <see cref="MM2000Demag"/> step.
        /// </summary>
        private readonly DataTemplate demagTemplate = CreateDescribedOperationTemplate(SelfDescription);

        /// <summary>
        /// Template for a <see cref="MM2000WatchPlacement"/> step.
        /// </summary>
        private readonly DataTemplate watchPlacementTemplate = CreateDescribedOperationTemplate(OperationDescription);

        /// <summary>
        /// For example, passing SelfDescription gives Start + TextBlock + End: one OperationControl
        /// whose content is a TextBlock bound to MySelf.
        /// </summary>
        private static DataTemplate CreateDescribedOperationTemplate(string description)
        {
            // XamlReader.Load returns object, so it is cast here. Malformed markup throws during
            // field initialization, which means it fails while the page is being constructed.
            return (DataTemplate)XamlReader.Load(OperationTemplateStart + description + OperationTemplateEnd);
        }
    }
}
