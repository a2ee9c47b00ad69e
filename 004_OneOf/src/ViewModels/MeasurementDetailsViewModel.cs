/*
 * Holds the measurement shown on a detail screen and which of its pages is selected, and offers
 * commands to switch pages and go back. ChangePageCommand passes its
 * MeasurementDetailsSelectedPage parameter straight into SelectedPageIndex, whose setter raises a
 * change notice only when the value differs. CloseDetailsCommand navigates back.
 */
using CommunicationApi.Enums;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using OneOf.Core.Helpers;
using OneOf.Core.Models;
using OneOf.Services;

using System.Windows.Input;

namespace OneOf.ViewModels
{
    public class MeasurementDetailsViewModel : ObservableObject
    {
        #region Member Attributes

        private Measurement _selectedMeasurement;
        private MeasurementDetailsSelectedPage _selectedPageIndex;
        private RelayCommand _closeDetailCommand;
        private RelayCommand<string> _changePageCommand;

        #endregion 

        #region Constructors & Destructors

        public MeasurementDetailsViewModel() { }
        ~MeasurementDetailsViewModel() { }

        #endregion 

        #region Observable Properties

        public Measurement SelectedMeasurement { get => _selectedMeasurement; set => SetProperty(ref _selectedMeasurement, value); }
        public MeasurementDetailsSelectedPage SelectedPageIndex { get => _selectedPageIndex; set => SetProperty(ref _selectedPageIndex, value); }
        public ICommand CloseDetailsCommand => _closeDetailCommand ?? (_closeDetailCommand = new RelayCommand(Close));
        /// <summary>
        /// Created on first access and cached like the close command; the command parameter must be
        /// the name of a MeasurementDetailsSelectedPage, as the page markup passes it.
        /// </summary>
        public ICommand ChangePageCommand => _changePageCommand ?? (_changePageCommand = new RelayCommand<string>(idx => ChangePage(System.Enum.Parse<MeasurementDetailsSelectedPage>(idx))));
        #endregion

        #region private methods

        private void Close()
        {
            NavigationService.GoBack();
        }

        private void ChangePage(MeasurementDetailsSelectedPage idx)
        {
            // Setting the property rather than the field makes the view switch pages through the
            // change notice.
            SelectedPageIndex = idx;
        }


        #endregion
    }
}
