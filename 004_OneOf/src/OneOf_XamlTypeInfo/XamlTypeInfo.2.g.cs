namespace OneOf.OneOf_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private void set_654_H0H24ViewModel_ShowTwelveUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTwelveUp = (bool)Value;
        }
        private object get_655_H0H24ViewModel_ShowThreeUp(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowThreeUp;
        }
        private void set_655_H0H24ViewModel_ShowThreeUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowThreeUp = (bool)Value;
        }
        private object get_656_H0H24ViewModel_ShowSixUp(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSixUp;
        }
        private void set_656_H0H24ViewModel_ShowSixUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSixUp = (bool)Value;
        }
        private object get_657_H0H24ViewModel_ShowNineUp(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowNineUp;
        }
        private void set_657_H0H24ViewModel_ShowNineUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowNineUp = (bool)Value;
        }
        private object get_658_H0H24ViewModel_ShowNotStandard(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowNotStandard;
        }
        private void set_658_H0H24ViewModel_ShowNotStandard(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowNotStandard = (bool)Value;
        }
        private object get_659_H0H24ViewModel_ShowSevenThirtyUp(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSevenThirtyUp;
        }
        private void set_659_H0H24ViewModel_ShowSevenThirtyUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSevenThirtyUp = (bool)Value;
        }
        private object get_660_H0H24ViewModel_ShowFourThirtyUp(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowFourThirtyUp;
        }
        private void set_660_H0H24ViewModel_ShowFourThirtyUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowFourThirtyUp = (bool)Value;
        }
        private object get_661_H0H24ViewModel_ShowOneThirtyUp(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowOneThirtyUp;
        }
        private void set_661_H0H24ViewModel_ShowOneThirtyUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowOneThirtyUp = (bool)Value;
        }
        private object get_662_H0H24ViewModel_ShowTenThirtyUp(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTenThirtyUp;
        }
        private void set_662_H0H24ViewModel_ShowTenThirtyUp(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTenThirtyUp = (bool)Value;
        }
        private object get_663_H0H24ViewModel_ShowNineUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowNineUp45;
        }
        private void set_663_H0H24ViewModel_ShowNineUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowNineUp45 = (bool)Value;
        }
        private object get_664_H0H24ViewModel_ShowSixUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSixUp45;
        }
        private void set_664_H0H24ViewModel_ShowSixUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSixUp45 = (bool)Value;
        }
        private object get_665_H0H24ViewModel_ShowSixUpMinus45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSixUpMinus45;
        }
        private void set_665_H0H24ViewModel_ShowSixUpMinus45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSixUpMinus45 = (bool)Value;
        }
        private object get_666_H0H24ViewModel_ShowThreeUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowThreeUp45;
        }
        private void set_666_H0H24ViewModel_ShowThreeUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowThreeUp45 = (bool)Value;
        }
        private object get_667_H0H24ViewModel_ShowTwelveUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTwelveUp45;
        }
        private void set_667_H0H24ViewModel_ShowTwelveUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTwelveUp45 = (bool)Value;
        }
        private object get_668_H0H24ViewModel_ShowTwelveUpMinus45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTwelveUpMinus45;
        }
        private void set_668_H0H24ViewModel_ShowTwelveUpMinus45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTwelveUpMinus45 = (bool)Value;
        }
        private object get_669_H0H24ViewModel_ShowSevenThirtyUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSevenThirtyUp45;
        }
        private void set_669_H0H24ViewModel_ShowSevenThirtyUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowSevenThirtyUp45 = (bool)Value;
        }
        private object get_670_H0H24ViewModel_ShowFourThirtyUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowFourThirtyUp45;
        }
        private void set_670_H0H24ViewModel_ShowFourThirtyUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowFourThirtyUp45 = (bool)Value;
        }
        private object get_671_H0H24ViewModel_ShowOneThirtyUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowOneThirtyUp45;
        }
        private void set_671_H0H24ViewModel_ShowOneThirtyUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowOneThirtyUp45 = (bool)Value;
        }
        private object get_672_H0H24ViewModel_ShowTenThirtyUp45(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTenThirtyUp45;
        }
        private void set_672_H0H24ViewModel_ShowTenThirtyUp45(object instance, object Value)
        {
            ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowTenThirtyUp45 = (bool)Value;
        }
        private object get_673_H0H24ViewModel_ShowAll(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).ShowAll;
        }
        private object get_674_H0H24ViewModel_CloseDetailsCommand(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).CloseDetailsCommand;
        }
        private object get_675_H0H24ViewModel_UpdateCommand(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).UpdateCommand;
        }
        private object get_676_H0H24ViewModel_PrintCommand(object instance)
        {
            return ((global::OneOf.ViewModels.H0H24ViewModel)instance).PrintCommand;
        }
        private object get_677_TrackerControl_HorizontalLineVisibility(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).HorizontalLineVisibility;
        }
        private void set_677_TrackerControl_HorizontalLineVisibility(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).HorizontalLineVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_678_TrackerControl_Position(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).Position;
        }
        private void set_678_TrackerControl_Position(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).Position = (global::OxyPlot.ScreenPoint)Value;
        }
        private object get_679_TrackerControl_VerticalLineVisibility(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).VerticalLineVisibility;
        }
        private void set_679_TrackerControl_VerticalLineVisibility(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).VerticalLineVisibility = (global::Windows.UI.Xaml.Visibility)Value;
        }
        private object get_680_TrackerControl_LineStroke(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).LineStroke;
        }
        private void set_680_TrackerControl_LineStroke(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).LineStroke = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_681_TrackerControl_LineExtents(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).LineExtents;
        }
        private void set_681_TrackerControl_LineExtents(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).LineExtents = (global::OxyPlot.OxyRect)Value;
        }
        private object get_682_TrackerControl_LineDashArray(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).LineDashArray;
        }
        private void set_682_TrackerControl_LineDashArray(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).LineDashArray = (global::Windows.UI.Xaml.Media.DoubleCollection)Value;
        }
        private object get_683_TrackerControl_ShowPointer(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).ShowPointer;
        }
        private void set_683_TrackerControl_ShowPointer(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).ShowPointer = (bool)Value;
        }
        private object get_684_TrackerControl_CornerRadius(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).CornerRadius;
        }
        private void set_684_TrackerControl_CornerRadius(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).CornerRadius = (double)Value;
        }
        private object get_685_TrackerControl_Distance(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).Distance;
        }
        private void set_685_TrackerControl_Distance(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).Distance = (double)Value;
        }
        private object get_686_TrackerControl_CanCenterHorizontally(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).CanCenterHorizontally;
        }
        private void set_686_TrackerControl_CanCenterHorizontally(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).CanCenterHorizontally = (bool)Value;
        }
        private object get_687_TrackerControl_CanCenterVertically(object instance)
        {
            return ((global::OxyPlot.Windows.TrackerControl)instance).CanCenterVertically;
        }
        private void set_687_TrackerControl_CanCenterVertically(object instance, object Value)
        {
            ((global::OxyPlot.Windows.TrackerControl)instance).CanCenterVertically = (bool)Value;
        }
        private object get_688_MeasurementDetailsViewModel_SelectedMeasurement(object instance)
        {
            return ((global::OneOf.ViewModels.MeasurementDetailsViewModel)instance).SelectedMeasurement;
        }
        private void set_688_MeasurementDetailsViewModel_SelectedMeasurement(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MeasurementDetailsViewModel)instance).SelectedMeasurement = (global::OneOf.Core.Models.Measurement)Value;
        }
        private object get_689_MeasurementDetailsViewModel_SelectedPageIndex(object instance)
        {
            return ((global::OneOf.ViewModels.MeasurementDetailsViewModel)instance).SelectedPageIndex;
        }
        private void set_689_MeasurementDetailsViewModel_SelectedPageIndex(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MeasurementDetailsViewModel)instance).SelectedPageIndex = (global::OneOf.ViewModels.MeasurementDetailsSelectedPage)Value;
        }
        private object get_690_MeasurementDetailsViewModel_CloseDetailsCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MeasurementDetailsViewModel)instance).CloseDetailsCommand;
        }
        private object get_691_MeasurementDetailsViewModel_ChangePageCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MeasurementDetailsViewModel)instance).ChangePageCommand;
        }
        private object get_692_MM2000ViewModel_SendCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).SendCommand;
        }
        private object get_693_MM2000ViewModel_ResetCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).ResetCommand;
        }
        private object get_694_MM2000ViewModel_DemagCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).DemagCommand;
        }
        private object get_695_MM2000ViewModel_ForceZeroCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).ForceZeroCommand;
        }
        private object get_696_MM2000ViewModel_StartRegulationCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).StartRegulationCommand;
        }
        private object get_697_MM2000ViewModel_StopDemagCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).StopDemagCommand;
        }
        private object get_698_MM2000ViewModel_LoadDataCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).LoadDataCommand;
        }
        private object get_699_MM2000ViewModel_ClearDeviceCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).ClearDeviceCommand;
        }
        private object get_700_MM2000ViewModel_StartMeasurementCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).StartMeasurementCommand;
        }
        private object get_701_MM2000ViewModel_StartSequenceCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).StartSequenceCommand;
        }
        private object get_702_MM2000ViewModel_StopMeasurementCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).StopMeasurementCommand;
        }
        private object get_703_MM2000ViewModel_StopSequenceCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).StopSequenceCommand;
        }
        private object get_704_MM2000ViewModel_SaveCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).SaveCommand;
        }
        private object get_705_MM2000ViewModel_ClearWatchCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).ClearWatchCommand;
        }
        private object get_706_MM2000ViewModel_NavigateToDetailsCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).NavigateToDetailsCommand;
        }
        private object get_707_MM2000ViewModel_CloseDetailsCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).CloseDetailsCommand;
        }
        private object get_708_MM2000ViewModel_ChangePageCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).ChangePageCommand;
        }
        private object get_709_MM2000ViewModel_ClearSequenceCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).ClearSequenceCommand;
        }
        private object get_710_MM2000ViewModel_SendUserValidationCommand(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).SendUserValidationCommand;
        }
        private object get_711_MM2000ViewModel_IsParametersPaneOpen(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).IsParametersPaneOpen;
        }
        private void set_711_MM2000ViewModel_IsParametersPaneOpen(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).IsParametersPaneOpen = (bool)Value;
        }
        private object get_712_MM2000ViewModel_MM2000Module(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).MM2000Module;
        }
        private void set_712_MM2000ViewModel_MM2000Module(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).MM2000Module = (global::OneOf.Core.Models.MM2000.MM2000Module)Value;
        }
        private object get_713_MM2000ViewModel_MagnetizedDeviceSerial(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).MagnetizedDeviceSerial;
        }
        private void set_713_MM2000ViewModel_MagnetizedDeviceSerial(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).MagnetizedDeviceSerial = (string)Value;
        }
        private object get_714_MM2000ViewModel_IsMagnetizedDeviceConnected(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).IsMagnetizedDeviceConnected;
        }
        private object get_715_MM2000ViewModel_Devices(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).Devices;
        }
        private void set_715_MM2000ViewModel_Devices(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).Devices = (global::System.Collections.ObjectModel.ObservableCollection<string>)Value;
        }
        private object get_716_MM2000ViewModel_Watches(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).Watches;
        }
        private void set_716_MM2000ViewModel_Watches(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).Watches = (global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Watch>)Value;
        }
        private object get_717_MM2000ViewModel_SelectedWatch(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).SelectedWatch;
        }
        private void set_717_MM2000ViewModel_SelectedWatch(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).SelectedWatch = (global::OneOf.Core.Models.Watch)Value;
        }
        private object get_718_MM2000ViewModel_Sequences(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).Sequences;
        }
        private void set_718_MM2000ViewModel_Sequences(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).Sequences = (global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Sequence>)Value;
        }
        private object get_719_MM2000ViewModel_SelectedSequence(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).SelectedSequence;
        }
        private void set_719_MM2000ViewModel_SelectedSequence(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).SelectedSequence = (global::OneOf.Core.Models.Sequence)Value;
        }
        private object get_720_MM2000ViewModel_SelectedPageIndex(object instance)
        {
            return ((global::OneOf.ViewModels.MM2000ViewModel)instance).SelectedPageIndex;
        }
        private void set_720_MM2000ViewModel_SelectedPageIndex(object instance, object Value)
        {
            ((global::OneOf.ViewModels.MM2000ViewModel)instance).SelectedPageIndex = (global::OneOf.ViewModels.MM2000DetailsSelectedPage)Value;
        }
        private object get_721_NIHSViewModel_IsochronismViewModels(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).IsochronismViewModels;
        }
        private object get_722_NIHSViewModel_RawMeasurements(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).RawMeasurements;
        }
        private object get_723_NIHSViewModel_RawMeasurementsValid(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).RawMeasurementsValid;
        }
        private void set_723_NIHSViewModel_RawMeasurementsValid(object instance, object Value)
        {
            ((global::OneOf.ViewModels.NIHSViewModel)instance).RawMeasurementsValid = (bool)Value;
        }
        private object get_724_NIHSViewModel_IsochronismsValid(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).IsochronismsValid;
        }
        private void set_724_NIHSViewModel_IsochronismsValid(object instance, object Value)
        {
            ((global::OneOf.ViewModels.NIHSViewModel)instance).IsochronismsValid = (bool)Value;
        }
        private object get_725_NIHSViewModel_NIHSValid(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).NIHSValid;
        }
        private void set_725_NIHSViewModel_NIHSValid(object instance, object Value)
        {
            ((global::OneOf.ViewModels.NIHSViewModel)instance).NIHSValid = (bool)Value;
        }
        private object get_726_NIHSViewModel_Watch(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).Watch;
        }
        private void set_726_NIHSViewModel_Watch(object instance, object Value)
        {
            ((global::OneOf.ViewModels.NIHSViewModel)instance).Watch = (global::OneOf.Core.Models.Watch)Value;
        }
        private object get_727_NIHSViewModel_CloseDetailsCommand(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).CloseDetailsCommand;
        }
        private object get_728_NIHSViewModel_PrintCommand(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).PrintCommand;
        }
        private object get_729_NIHSViewModel_CsvExportCommand(object instance)
        {
            return ((global::OneOf.ViewModels.NIHSViewModel)instance).CsvExportCommand;
        }
        private object get_730_ParametersDetailControl_ViewModel(object instance)
        {
            return ((global::OneOf.Views.ParametersDetailControl)instance).ViewModel;
        }
        private object get_731_ParametersViewModel_Selected(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).Selected;
        }
        private void set_731_ParametersViewModel_Selected(object instance, object Value)
        {
            ((global::OneOf.ViewModels.ParametersViewModel)instance).Selected = (global::OneOf.Core.Models.ParameterSet)Value;
        }
        private object get_732_ParametersViewModel_ParameterSets(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).ParameterSets;
        }
        private object get_733_ParametersViewModel_SearchText(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).SearchText;
        }
        private void set_733_ParametersViewModel_SearchText(object instance, object Value)
        {
            ((global::OneOf.ViewModels.ParametersViewModel)instance).SearchText = (string)Value;
        }
        private object get_734_ParametersViewModel_LoadDataCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).LoadDataCommand;
        }
        private object get_735_ParametersViewModel_AddCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).AddCommand;
        }
        private object get_736_ParametersViewModel_DuplicateCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).DuplicateCommand;
        }
        private object get_737_ParametersViewModel_RemoveCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).RemoveCommand;
        }
        private object get_738_ParametersViewModel_SearchCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).SearchCommand;
        }
        private object get_739_ParametersViewModel_ClearSearchCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).ClearSearchCommand;
        }
        private object get_740_ParametersViewModel_PrintQrCodesCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).PrintQrCodesCommand;
        }
        private object get_741_ParametersViewModel_PrintBarCodesCommand(object instance)
        {
            return ((global::OneOf.ViewModels.ParametersViewModel)instance).PrintBarCodesCommand;
        }
        private object get_742_LabelMultiple_NeedLoadFromFb(object instance)
        {
            return ((global::OneOf.Views.Printing.LabelMultiple)instance).NeedLoadFromFb;
        }
        private void set_742_LabelMultiple_NeedLoadFromFb(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.LabelMultiple)instance).NeedLoadFromFb = (bool)Value;
        }
        private object get_743_LabelMultiple_Measurements(object instance)
        {
            return ((global::OneOf.Views.Printing.LabelMultiple)instance).Measurements;
        }
        private void set_743_LabelMultiple_Measurements(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.LabelMultiple)instance).Measurements = (global::System.Collections.Generic.IEnumerable<global::OneOf.Core.Models.Measurement>)Value;
        }
        private object get_744_LabelMultiple_Watch(object instance)
        {
            return ((global::OneOf.Views.Printing.LabelMultiple)instance).Watch;
        }
        private void set_744_LabelMultiple_Watch(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.LabelMultiple)instance).Watch = (global::OneOf.Core.Models.Watch)Value;
        }
        private object get_745_MeasurementView_Measurement(object instance)
        {
            return ((global::OneOf.Views.Printing.MeasurementView)instance).Measurement;
        }
        private void set_745_MeasurementView_Measurement(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.MeasurementView)instance).Measurement = (global::OneOf.Core.Models.Measurement)Value;
        }
        private object get_746_MeasurementView_NeedLoadFromFb(object instance)
        {
            return ((global::OneOf.Views.Printing.MeasurementView)instance).NeedLoadFromFb;
        }
        private void set_746_MeasurementView_NeedLoadFromFb(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.MeasurementView)instance).NeedLoadFromFb = (bool)Value;
        }
        private object get_747_MeasurementView_Watch(object instance)
        {
            return ((global::OneOf.Views.Printing.MeasurementView)instance).Watch;
        }
        private void set_747_MeasurementView_Watch(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.MeasurementView)instance).Watch = (global::OneOf.Core.Models.Watch)Value;
        }
        private object get_748_ParametersBarCodes_Parameters(object instance)
        {
            return ((global::OneOf.Views.Printing.ParametersBarCodes)instance).Parameters;
        }
        private void set_748_ParametersBarCodes_Parameters(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.ParametersBarCodes)instance).Parameters = (global::System.Collections.Generic.IEnumerable<global::OneOf.Core.Models.ParameterSet>)Value;
        }
        private object get_749_ParametersQrCodes_Parameters(object instance)
        {
            return ((global::OneOf.Views.Printing.ParametersQrCodes)instance).Parameters;
        }
        private void set_749_ParametersQrCodes_Parameters(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.ParametersQrCodes)instance).Parameters = (global::System.Collections.Generic.IEnumerable<global::OneOf.Core.Models.ParameterSet>)Value;
        }
        private object get_750_Report_Measurement(object instance)
        {
            return ((global::OneOf.Views.Printing.Report)instance).Measurement;
        }
        private void set_750_Report_Measurement(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.Report)instance).Measurement = (global::OneOf.Core.Models.Measurement)Value;
        }
        private object get_751_Report_Watch(object instance)
        {
            return ((global::OneOf.Views.Printing.Report)instance).Watch;
        }
        private void set_751_Report_Watch(object instance, object Value)
        {
            ((global::OneOf.Views.Printing.Report)instance).Watch = (global::OneOf.Core.Models.Watch)Value;
        }
        private object get_752_SequencesDetailControl_ViewModel(object instance)
        {
            return ((global::OneOf.Views.SequencesDetailControl)instance).ViewModel;
        }
        private object get_753_SequencesViewModel_Selected(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).Selected;
        }
        private void set_753_SequencesViewModel_Selected(object instance, object Value)
        {
            ((global::OneOf.ViewModels.SequencesViewModel)instance).Selected = (global::OneOf.Core.Models.Sequence)Value;
        }
        private object get_754_SequencesViewModel_Sequences(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).Sequences;
        }
        private object get_755_SequencesViewModel_SearchText(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).SearchText;
        }
        private void set_755_SequencesViewModel_SearchText(object instance, object Value)
        {
            ((global::OneOf.ViewModels.SequencesViewModel)instance).SearchText = (string)Value;
        }
        private object get_756_SequencesViewModel_LoadDataCommand(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).LoadDataCommand;
        }
        private object get_757_SequencesViewModel_AddCommand(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).AddCommand;
        }
        private object get_758_SequencesViewModel_DuplicateCommand(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).DuplicateCommand;
        }
        private object get_759_SequencesViewModel_RemoveCommand(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).RemoveCommand;
        }
        private object get_760_SequencesViewModel_SearchCommand(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).SearchCommand;
        }
        private object get_761_SequencesViewModel_ClearSearchCommand(object instance)
        {
            return ((global::OneOf.ViewModels.SequencesViewModel)instance).ClearSearchCommand;
        }
        private object get_762_SettingsPage_ViewModel(object instance)
        {
            return ((global::OneOf.Views.SettingsPage)instance).ViewModel;
        }
        private object get_763_NavigationView_ExpandedModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth;
        }
        private void set_763_NavigationView_ExpandedModeThresholdWidth(object instance, object Value)
        {
            ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ExpandedModeThresholdWidth = (double)Value;
        }
        private object get_764_NavigationView_CompactModeThresholdWidth(object instance)
        {
            return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth;
        }
    }
}
