using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;

namespace OneOf.Views
{
    /// <summary>
    /// Page de détails de la sonde.
    /// </summary>
    public sealed partial class DeviceDetailsPage : Page
    {
        #region Modèles de présentation

        /// <summary>
        /// Modèle d'affichage d'une opération de remise à zéro de la mesure.
        /// </summary>
        public static DataTemplate ResetMeasurementOperationTemplate => CreateOperationTemplate("Duration");

        /// <summary>
        /// Modèle d'affichage d'une pause de la séquence MM2000.
        /// </summary>
        public static DataTemplate MM2000PauseTemplate => CreateOperationTemplate("Duration");

        /// <summary>
        /// Modèle d'affichage d'une mesure magnétisante de la séquence MM2000.
        /// </summary>
        public static DataTemplate MM2000MagnetizedMeasureTemplate => CreateOperationTemplate("MeasurementDuration");

        /// <summary>
        /// Modèle d'affichage d'une magnétisation de la séquence MM2000.
        /// </summary>
        public static DataTemplate MM2000MagnetizationTemplate => CreateOperationTemplate(null);

        #endregion Modèles de présentation

        #region Méthodes privées

        /// <summary>
        /// Construit le modèle d'affichage d'une opération de séquence.
        /// </summary>
        /// <param name="durationPath">Chemin de la propriété de durée de l'opération, ou null si aucune.</param>
        /// <returns>Modèle d'affichage de l'opération.</returns>
        private static DataTemplate CreateOperationTemplate(string durationPath)
        {
            // Liaison de la durée de l'opération, si elle est connue.
            string durationBinding = string.IsNullOrEmpty(durationPath)
                ? string.Empty
                : " Duration=\"{Binding " + durationPath + "}\"";
            // Description du modèle : une vignette d'opération contenant la description de l'opération.
            string xaml =
                "<DataTemplate xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" " +
                "xmlns:components=\"using:OneOf.Components\">" +
                "<components:OperationControl " +
                "Title=\"{Binding MySelf, Converter={StaticResource OperationDisplayNameConverter}}\" " +
                "Depth=\"{Binding Depth}\" " +
                "Index=\"{Binding Index}\" " +
                "IsInfinite=\"{Binding IsInfinite}\"" +
                durationBinding + ">" +
                "<TextBlock Text=\"{Binding MySelf, Converter={StaticResource OperationDescriptionConverter}}\"/>" +
                "</components:OperationControl>" +
                "</DataTemplate>";
            // Charge le modèle.
            return (DataTemplate)XamlReader.Load(xaml);
        }

        #endregion Méthodes privées
    }
}
