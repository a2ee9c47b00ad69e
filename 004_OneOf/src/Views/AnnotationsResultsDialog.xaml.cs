/*
 * Shows a measurement's annotations: ShowAsync loads them into the view model before displaying,
 * and pressing OK saves them through the view model, keeping the dialog open if the save throws.
 */
using System;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;
using OneOf.Core.Models;
using OneOf.Helpers;
using OneOf.Services;
using OneOf.ViewModels;

namespace OneOf.Views
{
    public sealed partial class AnnotationsResultsDialog : ContentDialog
    {
        public AnnotationsResultsViewModel ViewModel { get; }
        private readonly Measurement _measurement;
        public AnnotationsResultsDialog(Measurement measurement)
        {
            InitializeComponent();
            ViewModel = new AnnotationsResultsViewModel();
            _measurement = measurement;
            PrimaryButtonClick += (sender, args) => SaveAnnotations(sender, args);
            IsPrimaryButtonEnabled = true;
            PrimaryButtonText = "Dialog_Ok".GetLocalized();
            RequestedTheme = ThemeSelectorService.Theme;
        }

        /// <summary>
        /// Declared with new, so the load runs only when called through this type, not through a
        /// ContentDialog reference.
        /// </summary>
        public new async Task<ContentDialogResult> ShowAsync()
        {
            await ViewModel.LoadAnnotations(_measurement);
            var result = await base.ShowAsync();

            return result;
        }

        private async void SaveAnnotations(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // Without the deferral the dialog would close before the awaited save finishes.
            var deferral = args.GetDeferral();
            try
            {
                await ViewModel.SaveAnnotations();
            }
            catch (Exception)
            {
                // Any exception cancels the close.
                args.Cancel = true;
            }
            finally
            {
                deferral.Complete();
            }
        }
    }
}
