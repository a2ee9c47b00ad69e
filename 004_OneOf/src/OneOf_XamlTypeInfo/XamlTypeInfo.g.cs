#pragma warning disable 1591
namespace OneOf.OneOf_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private object get_469_WatchSelectionDialog_IsNewWatchFormVisible(object instance)
        {
            var that = (global::OneOf.Components.WatchSelectionDialog)instance;
            return that.IsNewWatchFormVisible;
        }
        private void set_469_WatchSelectionDialog_IsNewWatchFormVisible(object instance, object Value)
        {
            var that = (global::OneOf.Components.WatchSelectionDialog)instance;
            that.IsNewWatchFormVisible = (global::System.Boolean)Value;
        }
        private object get_470_WatchSelectionDialog_ExistingWatch(object instance)
        {
            var that = (global::OneOf.Components.WatchSelectionDialog)instance;
            return that.ExistingWatch;
        }
        private void set_470_WatchSelectionDialog_ExistingWatch(object instance, object Value)
        {
            var that = (global::OneOf.Components.WatchSelectionDialog)instance;
            that.ExistingWatch = (global::OneOf.Core.Models.Watch)Value;
        }
        private object get_471_WatchSelectionDialog_NewWatch(object instance)
        {
            var that = (global::OneOf.Components.WatchSelectionDialog)instance;
            return that.NewWatch;
        }
        private void set_471_WatchSelectionDialog_NewWatch(object instance, object Value)
        {
            var that = (global::OneOf.Components.WatchSelectionDialog)instance;
            that.NewWatch = (global::OneOf.Core.Models.Watch)Value;
        }
        private object get_472_WatchSelectionDialog_Watches(object instance)
        {
            var that = (global::OneOf.Components.WatchSelectionDialog)instance;
            return that.Watches;
        }
        private object get_473_PositionToColorConverter_DefaultColor(object instance)
        {
            var that = (global::OneOf.Helpers.PositionToColorConverter)instance;
            return that.DefaultColor;
        }
        private void set_473_PositionToColorConverter_DefaultColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.PositionToColorConverter)instance;
            that.DefaultColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_474_MM2000StatusToColorConverter_WorkingColor(object instance)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            return that.WorkingColor;
        }
        private void set_474_MM2000StatusToColorConverter_WorkingColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            that.WorkingColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_475_MM2000StatusToColorConverter_ReadyColor(object instance)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            return that.ReadyColor;
        }
        private void set_475_MM2000StatusToColorConverter_ReadyColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            that.ReadyColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_476_MM2000StatusToColorConverter_ErrorColor(object instance)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            return that.ErrorColor;
        }
        private void set_476_MM2000StatusToColorConverter_ErrorColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            that.ErrorColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_477_MM2000StatusToColorConverter_PausedColor(object instance)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            return that.PausedColor;
        }
        private void set_477_MM2000StatusToColorConverter_PausedColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.MM2000StatusToColorConverter)instance;
            that.PausedColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_478_StatusToColorConverter_MeasuringColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            return that.MeasuringColor;
        }
        private void set_478_StatusToColorConverter_MeasuringColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            that.MeasuringColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_479_StatusToColorConverter_IdleColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            return that.IdleColor;
        }
        private void set_479_StatusToColorConverter_IdleColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            that.IdleColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_480_StatusToColorConverter_FinishedColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            return that.FinishedColor;
        }
        private void set_480_StatusToColorConverter_FinishedColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            that.FinishedColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_481_StatusToColorConverter_PausedColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            return that.PausedColor;
        }
        private void set_481_StatusToColorConverter_PausedColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            that.PausedColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_482_StatusToColorConverter_FailedColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            return that.FailedColor;
        }
        private void set_482_StatusToColorConverter_FailedColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorConverter)instance;
            that.FailedColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_483_StatusToColorSelectionConverter_MeasuringColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            return that.MeasuringColor;
        }
        private void set_483_StatusToColorSelectionConverter_MeasuringColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            that.MeasuringColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_484_StatusToColorSelectionConverter_IdleColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            return that.IdleColor;
        }
        private void set_484_StatusToColorSelectionConverter_IdleColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            that.IdleColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_485_StatusToColorSelectionConverter_FinishedColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            return that.FinishedColor;
        }
        private void set_485_StatusToColorSelectionConverter_FinishedColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            that.FinishedColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_486_StatusToColorSelectionConverter_PausedColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            return that.PausedColor;
        }
        private void set_486_StatusToColorSelectionConverter_PausedColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            that.PausedColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_487_StatusToColorSelectionConverter_FailedColor(object instance)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            return that.FailedColor;
        }
        private void set_487_StatusToColorSelectionConverter_FailedColor(object instance, object Value)
        {
            var that = (global::OneOf.Helpers.StatusToColorSelectionConverter)instance;
            that.FailedColor = (global::Windows.UI.Xaml.Media.SolidColorBrush)Value;
        }
        private object get_488_TabularPrintingRow_Title(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.Title;
        }
        private void set_488_TabularPrintingRow_Title(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_489_TabularPrintingRow_Accuracy(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.Accuracy;
        }
        private void set_489_TabularPrintingRow_Accuracy(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.Accuracy = (global::System.Nullable<global::System.Double>)Value;
        }
        private object get_490_TabularPrintingRow_Amplitude(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.Amplitude;
        }
        private void set_490_TabularPrintingRow_Amplitude(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.Amplitude = (global::System.Nullable<global::System.Double>)Value;
        }
        private object get_491_TabularPrintingRow_BeatError(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.BeatError;
        }
        private void set_491_TabularPrintingRow_BeatError(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.BeatError = (global::System.Nullable<global::System.Double>)Value;
        }
        private object get_492_TabularPrintingRow_DisplayParameterSet(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.DisplayParameterSet;
        }
        private void set_492_TabularPrintingRow_DisplayParameterSet(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.DisplayParameterSet = (global::OneOf.Core.Models.DisplayParameterSet)Value;
        }
        private object get_493_TabularPrintingRow_IsActive(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.IsActive;
        }
        private void set_493_TabularPrintingRow_IsActive(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.IsActive = (global::System.Boolean)Value;
        }
        private object get_494_TabularPrintingRow_IsHorizontalPosition(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.IsHorizontalPosition;
        }
        private void set_494_TabularPrintingRow_IsHorizontalPosition(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.IsHorizontalPosition = (global::System.Boolean)Value;
        }
        private object get_495_TabularPrintingRow_Duration(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.Duration;
        }
        private void set_495_TabularPrintingRow_Duration(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.Duration = (global::System.Nullable<global::System.Int32>)Value;
        }
        private object get_496_TabularPrintingRow_Type(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.Type;
        }
        private void set_496_TabularPrintingRow_Type(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.Type = (global::OneOf.Components.RowType)Value;
        }
        private object get_497_TabularPrintingRow_ActiveBackgroundBrush(object instance)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            return that.ActiveBackgroundBrush;
        }
        private void set_497_TabularPrintingRow_ActiveBackgroundBrush(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrintingRow)instance;
            that.ActiveBackgroundBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_498_TabularPrinting_Measurement(object instance)
        {
            var that = (global::OneOf.Components.TabularPrinting)instance;
            return that.Measurement;
        }
        private void set_498_TabularPrinting_Measurement(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularPrinting)instance;
            that.Measurement = (global::OneOf.Core.Models.Measurement)Value;
        }
        private object get_499_ItemsRepeater_ItemTemplate(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.ItemTemplate;
        }
        private void set_499_ItemsRepeater_ItemTemplate(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.ItemTemplate = (global::System.Object)Value;
        }
        private object get_500_ItemsRepeater_ItemsSource(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.ItemsSource;
        }
        private void set_500_ItemsRepeater_ItemsSource(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.ItemsSource = (global::System.Object)Value;
        }
        private object get_501_ItemsRepeater_VerticalCacheLength(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.VerticalCacheLength;
        }
        private void set_501_ItemsRepeater_VerticalCacheLength(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.VerticalCacheLength = (global::System.Double)Value;
        }
        private object get_502_ItemsRepeater_Layout(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.Layout;
        }
        private void set_502_ItemsRepeater_Layout(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.Layout = (global::Microsoft.UI.Xaml.Controls.Layout)Value;
        }
        private object get_503_ItemsRepeater_HorizontalCacheLength(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.HorizontalCacheLength;
        }
        private void set_503_ItemsRepeater_HorizontalCacheLength(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.HorizontalCacheLength = (global::System.Double)Value;
        }
        private object get_504_ItemsRepeater_Background(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.Background;
        }
        private void set_504_ItemsRepeater_Background(object instance, object Value)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            that.Background = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_505_ItemsRepeater_ItemsSourceView(object instance)
        {
            var that = (global::Microsoft.UI.Xaml.Controls.ItemsRepeater)instance;
            return that.ItemsSourceView;
        }
        private object get_506_ItemPicker_Title(object instance)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            return that.Title;
        }
        private void set_506_ItemPicker_Title(object instance, object Value)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_507_ItemPicker_Content(object instance)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            return that.Content;
        }
        private void set_507_ItemPicker_Content(object instance, object Value)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            that.Content = (global::System.String)Value;
        }
        private object get_508_ItemPicker_Header(object instance)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            return that.Header;
        }
        private void set_508_ItemPicker_Header(object instance, object Value)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            that.Header = (global::System.String)Value;
        }
        private object get_509_ItemPicker_ItemsSource(object instance)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            return that.ItemsSource;
        }
        private void set_509_ItemPicker_ItemsSource(object instance, object Value)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            that.ItemsSource = (global::System.Collections.IEnumerable)Value;
        }
        private object get_510_ItemPicker_SelectedItem(object instance)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            return that.SelectedItem;
        }
        private void set_510_ItemPicker_SelectedItem(object instance, object Value)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            that.SelectedItem = (global::System.Object)Value;
        }
        private object get_511_ItemPicker_ItemTemplate(object instance)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            return that.ItemTemplate;
        }
        private void set_511_ItemPicker_ItemTemplate(object instance, object Value)
        {
            var that = (global::OneOf.Components.ItemPicker)instance;
            that.ItemTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_512_TabularControlRow_Title(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.Title;
        }
        private void set_512_TabularControlRow_Title(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_513_TabularControlRow_Accuracy(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.Accuracy;
        }
        private void set_513_TabularControlRow_Accuracy(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.Accuracy = (global::System.Nullable<global::System.Double>)Value;
        }
        private object get_514_TabularControlRow_ActiveBackgroundBrush(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.ActiveBackgroundBrush;
        }
        private void set_514_TabularControlRow_ActiveBackgroundBrush(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.ActiveBackgroundBrush = (global::Windows.UI.Xaml.Media.Brush)Value;
        }
        private object get_515_TabularControlRow_Amplitude(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.Amplitude;
        }
        private void set_515_TabularControlRow_Amplitude(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.Amplitude = (global::System.Nullable<global::System.Double>)Value;
        }
        private object get_516_TabularControlRow_BeatError(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.BeatError;
        }
        private void set_516_TabularControlRow_BeatError(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.BeatError = (global::System.Nullable<global::System.Double>)Value;
        }
        private object get_517_TabularControlRow_DisplayParameterSet(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.DisplayParameterSet;
        }
        private void set_517_TabularControlRow_DisplayParameterSet(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.DisplayParameterSet = (global::OneOf.Core.Models.DisplayParameterSet)Value;
        }
        private object get_518_TabularControlRow_MeasurementsDisplayParameterSet(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.MeasurementsDisplayParameterSet;
        }
        private void set_518_TabularControlRow_MeasurementsDisplayParameterSet(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.MeasurementsDisplayParameterSet = (global::OneOf.Core.Models.MeasurementsDisplayParameterSet)Value;
        }
        private object get_519_TabularControlRow_ForceLiveDisplay(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.ForceLiveDisplay;
        }
        private void set_519_TabularControlRow_ForceLiveDisplay(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.ForceLiveDisplay = (global::System.Boolean)Value;
        }
        private object get_520_TabularControlRow_IsActive(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.IsActive;
        }
        private void set_520_TabularControlRow_IsActive(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.IsActive = (global::System.Boolean)Value;
        }
        private object get_521_TabularControlRow_IsHorizontalPosition(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.IsHorizontalPosition;
        }
        private void set_521_TabularControlRow_IsHorizontalPosition(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.IsHorizontalPosition = (global::System.Boolean)Value;
        }
        private object get_522_TabularControlRow_Duration(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.Duration;
        }
        private void set_522_TabularControlRow_Duration(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.Duration = (global::System.Nullable<global::System.Int32>)Value;
        }
        private object get_523_TabularControlRow_Type(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.Type;
        }
        private void set_523_TabularControlRow_Type(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.Type = (global::OneOf.Components.RowType)Value;
        }
        private object get_524_TabularControlRow_Device(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.Device;
        }
        private void set_524_TabularControlRow_Device(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.Device = (global::OneOf.Core.Models.AccousticDevice)Value;
        }
        private object get_525_TabularControlRow_DisplayPositionHeader(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.DisplayPositionHeader;
        }
        private void set_525_TabularControlRow_DisplayPositionHeader(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.DisplayPositionHeader = (global::System.Boolean)Value;
        }
        private object get_526_TabularControlRow_DisplayAccuracy(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.DisplayAccuracy;
        }
        private void set_526_TabularControlRow_DisplayAccuracy(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.DisplayAccuracy = (global::System.Boolean)Value;
        }
        private object get_527_TabularControlRow_DisplayAmplitude(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.DisplayAmplitude;
        }
        private void set_527_TabularControlRow_DisplayAmplitude(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.DisplayAmplitude = (global::System.Boolean)Value;
        }
        private object get_528_TabularControlRow_DisplayBeatError(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.DisplayBeatError;
        }
        private void set_528_TabularControlRow_DisplayBeatError(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.DisplayBeatError = (global::System.Boolean)Value;
        }
        private object get_529_TabularControlRow_DisplayDuration(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.DisplayDuration;
        }
        private void set_529_TabularControlRow_DisplayDuration(object instance, object Value)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            that.DisplayDuration = (global::System.Boolean)Value;
        }
        private object get_530_TabularControlRow_SelectedDisplayParameterSet(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.SelectedDisplayParameterSet;
        }
        private object get_531_TabularControlRow_OrientedMeasurement(object instance)
        {
            var that = (global::OneOf.Components.TabularControlRow)instance;
            return that.OrientedMeasurement;
        }
        private object get_532_Color_A(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.A;
        }
        private void set_532_Color_A(object instance, object Value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.A = (global::System.Byte)Value;
        }
        private object get_533_Color_B(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.B;
        }
        private void set_533_Color_B(object instance, object Value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.B = (global::System.Byte)Value;
        }
        private object get_534_Color_G(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.G;
        }
        private void set_534_Color_G(object instance, object Value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.G = (global::System.Byte)Value;
        }
        private object get_535_Color_R(object instance)
        {
            var that = (global::Windows.UI.Color)instance;
            return that.R;
        }
        private void set_535_Color_R(object instance, object Value)
        {
            var that = (global::Windows.UI.Color)instance;
            that.R = (global::System.Byte)Value;
        }
        private object get_536_NavigationViewHeaderBehavior_DefaultHeaderTemplate(object instance)
        {
            var that = (global::OneOf.Behaviors.NavigationViewHeaderBehavior)instance;
            return that.DefaultHeaderTemplate;
        }
        private void set_536_NavigationViewHeaderBehavior_DefaultHeaderTemplate(object instance, object Value)
        {
            var that = (global::OneOf.Behaviors.NavigationViewHeaderBehavior)instance;
            that.DefaultHeaderTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
        private object get_537_NavigationViewHeaderBehavior_DefaultHeader(object instance)
        {
            var that = (global::OneOf.Behaviors.NavigationViewHeaderBehavior)instance;
            return that.DefaultHeader;
        }
        private void set_537_NavigationViewHeaderBehavior_DefaultHeader(object instance, object Value)
        {
            var that = (global::OneOf.Behaviors.NavigationViewHeaderBehavior)instance;
            that.DefaultHeader = (global::System.Object)Value;
        }
        private object get_538_Behavior_AssociatedObject(object instance)
        {
            var that = (global::Microsoft.Xaml.Interactivity.Behavior<global::Microsoft.UI.Xaml.Controls.NavigationView>)instance;
            return that.AssociatedObject;
        }
        private object get_539_NavigationViewHeaderBehavior_HeaderMode(object instance)
        {
            var that = (global::Windows.UI.Xaml.Controls.Page)instance;
            return global::OneOf.Behaviors.NavigationViewHeaderBehavior.GetHeaderMode(that);
        }
        private void set_539_NavigationViewHeaderBehavior_HeaderMode(object instance, object Value)
        {
            var that = (global::Windows.UI.Xaml.Controls.Page)instance;
            global::OneOf.Behaviors.NavigationViewHeaderBehavior.SetHeaderMode(that, (global::OneOf.Behaviors.NavigationViewHeaderMode)Value);
        }
        private object get_540_NavigationViewHeaderBehavior_HeaderContext(object instance)
        {
            var that = (global::Windows.UI.Xaml.Controls.Page)instance;
            return global::OneOf.Behaviors.NavigationViewHeaderBehavior.GetHeaderContext(that);
        }
        private void set_540_NavigationViewHeaderBehavior_HeaderContext(object instance, object Value)
        {
            var that = (global::Windows.UI.Xaml.Controls.Page)instance;
            global::OneOf.Behaviors.NavigationViewHeaderBehavior.SetHeaderContext(that, (global::System.Object)Value);
        }
        private object get_541_NavigationViewHeaderBehavior_HeaderTemplate(object instance)
        {
            var that = (global::Windows.UI.Xaml.Controls.Page)instance;
            return global::OneOf.Behaviors.NavigationViewHeaderBehavior.GetHeaderTemplate(that);
        }
        private void set_541_NavigationViewHeaderBehavior_HeaderTemplate(object instance, object Value)
        {
            var that = (global::Windows.UI.Xaml.Controls.Page)instance;
            global::OneOf.Behaviors.NavigationViewHeaderBehavior.SetHeaderTemplate(that, (global::Windows.UI.Xaml.DataTemplate)Value);
        }
        private object get_542_Interaction_Behaviors(object instance)
        {
            var that = (global::Windows.UI.Xaml.DependencyObject)instance;
            return global::Microsoft.Xaml.Interactivity.Interaction.GetBehaviors(that);
        }
        private void set_542_Interaction_Behaviors(object instance, object Value)
        {
            var that = (global::Windows.UI.Xaml.DependencyObject)instance;
            global::Microsoft.Xaml.Interactivity.Interaction.SetBehaviors(that, (global::Microsoft.Xaml.Interactivity.BehaviorCollection)Value);
        }
        private object get_543_AccuracyViewModel_ParametersBarViewModel(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.ParametersBarViewModel;
        }
        private object get_544_AccuracyViewModel_MM2000ViewModel(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.MM2000ViewModel;
        }
        private object get_545_AccuracyViewModel_DisplayMM2000ParameeterBar(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.DisplayMM2000ParameeterBar;
        }
        private object get_546_AccuracyViewModel_ZoomValue(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.ZoomValue;
        }
        private void set_546_AccuracyViewModel_ZoomValue(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.ZoomValue = (global::System.Double)Value;
        }
        private object get_547_AccuracyViewModel_IsDemagVisible(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsDemagVisible;
        }
        private void set_547_AccuracyViewModel_IsDemagVisible(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.IsDemagVisible = (global::System.Boolean)Value;
        }
        private object get_548_AccuracyViewModel_IsParametersPaneOpen(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsParametersPaneOpen;
        }
        private void set_548_AccuracyViewModel_IsParametersPaneOpen(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.IsParametersPaneOpen = (global::System.Boolean)Value;
        }
        private object get_549_AccuracyViewModel_IsDetailsViewOpen(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsDetailsViewOpen;
        }
        private void set_549_AccuracyViewModel_IsDetailsViewOpen(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.IsDetailsViewOpen = (global::System.Boolean)Value;
        }
        private object get_550_AccuracyViewModel_IsMeasurementStartable(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsMeasurementStartable;
        }
        private void set_550_AccuracyViewModel_IsMeasurementStartable(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.IsMeasurementStartable = (global::System.Boolean)Value;
        }
        private object get_551_AccuracyViewModel_IsMeasurementStoppable(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsMeasurementStoppable;
        }
        private void set_551_AccuracyViewModel_IsMeasurementStoppable(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.IsMeasurementStoppable = (global::System.Boolean)Value;
        }
        private object get_552_AccuracyViewModel_IsSequenceStartable(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsSequenceStartable;
        }
        private void set_552_AccuracyViewModel_IsSequenceStartable(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.IsSequenceStartable = (global::System.Boolean)Value;
        }
        private object get_553_AccuracyViewModel_IsSequenceStoppable(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsSequenceStoppable;
        }
        private void set_553_AccuracyViewModel_IsSequenceStoppable(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.IsSequenceStoppable = (global::System.Boolean)Value;
        }
        private object get_554_AccuracyViewModel_IsMeasurePrintable(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.IsMeasurePrintable;
        }
        private object get_555_AccuracyViewModel_Devices(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.Devices;
        }
        private void set_555_AccuracyViewModel_Devices(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.Devices = (global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Device>)Value;
        }
        private object get_556_AccuracyViewModel_SelectedDevices(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.SelectedDevices;
        }
        private void set_556_AccuracyViewModel_SelectedDevices(object instance, object Value)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            that.SelectedDevices = (global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Device>)Value;
        }
        private object get_557_AccuracyViewModel_ActionnableDevices(object instance)
        {
            var that = (global::OneOf.ViewModels.AccuracyViewModel)instance;
            return that.ActionnableDevices;
        }
    }
}
#pragma warning restore 1591
