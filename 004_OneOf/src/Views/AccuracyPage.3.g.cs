#pragma warning disable 1591

namespace OneOf.Views
{
    public sealed partial class AccuracyPage : 
        global::Windows.UI.Xaml.Controls.Page, 
        global::Windows.UI.Xaml.Markup.IComponentConnector,
        global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
        private partial class AccuracyPage_obj1_Bindings :
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::Windows.UI.Xaml.Markup.IComponentConnector2,
            IAccuracyPage_BindingsScopeConnector,
            IAccuracyPage_Bindings
        {
            private void Update_ViewModel_ParametersBarViewModel_HasDifferentSelectedSets(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj42, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj43, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj44, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj46, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_SelectedParameterSet(global::OneOf.Core.Models.ParameterSet obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_SelectedParameterSet(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged(((global::OneOf.Helpers.TrackedObservable<global::OneOf.Core.Models.ParameterSet>)obj).IsChanged, phase);
                    }
                }
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj45, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("NullToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_OneOf_Components_ParameterSetEditor_SelectedParameterSet((global::OneOf.Components.ParameterSetEditor)this.obj46, obj, null);
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj47, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("NullInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj48, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("NullToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_Selector_SelectedItem((global::Windows.UI.Xaml.Controls.Primitives.Selector)this.obj53, obj, null);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_DisplayParameterSets(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.DisplayParameterSet> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_DisplayParameterSets(obj);
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_ParameterSetEditor_DisplayParameterSets((global::OneOf.Components.ParameterSetEditor)this.obj46, obj, null);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_Sequences(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Sequence> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_Sequences(obj);
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_ParameterSetEditor_Sequences((global::OneOf.Components.ParameterSetEditor)this.obj46, obj, null);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_Watches(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Watch> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_Watches(obj);
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_ParameterSetEditor_Watches((global::OneOf.Components.ParameterSetEditor)this.obj46, obj, null);
                }
            }
            private void Update_OneOf_AdminRightManager_AdminRightManager_Instance(global::OneOf.AdminRightManager.AdminRightManager obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_OneOf_AdminRightManager_AdminRightManager_Instance(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_OneOf_AdminRightManager_AdminRightManager_Instance_IsLocked(((global::OneOf.AdminRightManager.AdminRightManager)obj).IsLocked, phase);
                    }
                }
            }
            private void Update_OneOf_AdminRightManager_AdminRightManager_Instance_IsLocked(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::OneOf.Components.ParameterSetEditor)this.obj46, (bool)(object)LookupConverter("BoolInverterConverter").Convert(obj, typeof(bool), null, null));
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_SelectedDevices(global::System.Collections.Generic.List<global::OneOf.Core.Models.AccousticDevice> obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_ParameterSetEditor_Devices((global::OneOf.Components.ParameterSetEditor)this.obj46, obj, null);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    this.Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged_Cast_IsChanged_To_Visibility((obj ? global::Windows.UI.Xaml.Visibility.Visible : global::Windows.UI.Xaml.Visibility.Collapsed), phase);
                }
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj50, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged_Cast_IsChanged_To_Visibility(global::Windows.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj49, obj);
                }
            }
            private void Update_ViewModel_CreateParameterCopyCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_CreateParameterCopyCommand(obj);
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj52, obj, null);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_ParameterSets(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.ParameterSet> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_ParameterSets(obj);
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource((global::Windows.UI.Xaml.Controls.Primitives.Selector)this.obj53, obj, null);
                }
            }
            private void Update_OneOf_Helpers_WindowSizeHelper_Instance(global::OneOf.Helpers.WindowSizeHelper obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_OneOf_Helpers_WindowSizeHelper_Instance(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_OneOf_Helpers_WindowSizeHelper_Instance_IsFullScreenMode(((global::OneOf.Helpers.WindowSizeHelper)obj).IsFullScreenMode, phase);
                    }
                }
            }
            private void Update_OneOf_Helpers_WindowSizeHelper_Instance_IsFullScreenMode(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj61, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj62, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj63, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked((global::Windows.UI.Xaml.Controls.Primitives.ToggleButton)this.obj76, obj, null);
                }
            }
            private void Update_ViewModel_Devices(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Device> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_Devices(obj);
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource((global::Windows.UI.Xaml.Controls.Primitives.Selector)this.obj63, obj, null);
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource((global::Windows.UI.Xaml.Controls.Primitives.Selector)this.obj65, obj, null);
                }
            }
            private void Update_ViewModel_ZoomValue(double obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_RangeBase_Value((global::Windows.UI.Xaml.Controls.Slider)this.obj66, obj);
                }
            }
            private void Update_ViewModel_DemagCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_DemagCommand(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_ViewModel_DemagCommand_IsRunning(((global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand)obj).IsRunning, phase);
                    }
                }
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj68, obj, null);
                }
            }
            private void Update_ViewModel_DemagCommand_IsRunning(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj68, (bool)(object)LookupConverter("BoolInverterConverter").Convert(obj, typeof(bool), null, null));
                }
            }
            private void Update_ViewModel_IsDemagVisible(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj68, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.UIElement)this.obj69, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_ActionnableDevices(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Device> obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_ActionnableDevices(obj);
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_PositionBar_Devices((global::OneOf.Components.PositionBar)this.obj70, obj, null);
                }
            }
            private void Update_ViewModel_StartSequenceCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj71, obj, null);
                }
            }
            private void Update_ViewModel_IsSequenceStartable(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj71, obj);
                }
            }
            private void Update_ViewModel_StopSequenceCommand(global::System.Windows.Input.ICommand obj, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj72, obj, null);
                }
            }
            private void Update_ViewModel_IsSequenceStoppable(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj72, obj);
                }
            }
            private void Update_ViewModel_SaveMeasurementCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_SaveMeasurementCommand(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_ViewModel_SaveMeasurementCommand_IsRunning(((global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand)obj).IsRunning, phase);
                    }
                }
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj73, obj, null);
                }
            }
            private void Update_ViewModel_SaveMeasurementCommand_IsRunning(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.Primitives.ButtonBase)this.obj73, (bool)(object)LookupConverter("BoolInverterConverter").Convert(obj, typeof(bool), null, null));
                }
            }
            private void Update_ViewModel_IsMeasurePrintable(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj74, obj);
                }
            }
            private void Update_ViewModel_PrintTicketMeasurementCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_PrintTicketMeasurementCommand(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_ViewModel_PrintTicketMeasurementCommand_IsRunning(((global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand)obj).IsRunning, phase);
                    }
                }
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj78, obj, null);
                }
            }
            private void Update_ViewModel_PrintTicketMeasurementCommand_IsRunning(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj78, (bool)(object)LookupConverter("BoolInverterConverter").Convert(obj, typeof(bool), null, null));
                }
            }
            private void Update_ViewModel_PrintLabelMeasurementCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_PrintLabelMeasurementCommand(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_ViewModel_PrintLabelMeasurementCommand_IsRunning(((global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand)obj).IsRunning, phase);
                    }
                }
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj79, obj, null);
                }
            }
            private void Update_ViewModel_PrintLabelMeasurementCommand_IsRunning(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj79, (bool)(object)LookupConverter("BoolInverterConverter").Convert(obj, typeof(bool), null, null));
                }
            }
            private void Update_ViewModel_PrintReportMeasurementCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel_PrintReportMeasurementCommand(obj);
                if (obj != null)
                {
                    if ((phase & unchecked((int)0xC0000001)) != 0)
                    {
                        this.Update_ViewModel_PrintReportMeasurementCommand_IsRunning(((global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand)obj).IsRunning, phase);
                    }
                }
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj80, obj, null);
                }
            }
            private void Update_ViewModel_PrintReportMeasurementCommand_IsRunning(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj80, (bool)(object)LookupConverter("BoolInverterConverter").Convert(obj, typeof(bool), null, null));
                }
            }
            private void Update_ViewModel_CsvExportCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj81, obj, null);
                }
            }
            private void Update_ViewModel_H0H24Command(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj82, obj, null);
                }
            }
            private void Update_ViewModel_NIHSCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & unchecked((int)0x80000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj83, obj, null);
                }
            }
            private void Update_OneOf_Core_Helpers_VersionHelper_IsMM2000(bool obj, int phase)
            {
                if ((phase & unchecked((int)0xC0000001)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility((global::Windows.UI.Xaml.Controls.MenuFlyoutItem)this.obj83, (global::Windows.UI.Xaml.Visibility)(object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void UpdateTwoWay_18_IsPaneOpen()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.IsParametersPaneOpen = this.obj18.IsPaneOpen;
                }
            }
            private void UpdateTwoWay_22_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData.Alpha = (int)this.obj22.Value;
                }
            }
            private void UpdateTwoWay_23_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData.Beta = (int)this.obj23.Value;
                }
            }
            private void UpdateTwoWay_24_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData.Gamma = (int)this.obj24.Value;
                }
            }
            private void UpdateTwoWay_25_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData.Value = (double)LookupConverter("MagneticValueConverter").ConvertBack(this.obj25.Value, typeof(double), null, null);
                }
            }
            private void UpdateTwoWay_26_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData.Increment = (double)LookupConverter("MagneticValueConverter").ConvertBack(this.obj26.Value, typeof(double), null, null);
                }
            }
            private void UpdateTwoWay_27_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData.Duration = (int)this.obj27.Value;
                }
            }
            private void UpdateTwoWay_29_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module != null && this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.MM2000Module.MagnetizationData.MagType = (global::CommunicationApi.Enums.MagnetizationType)this.obj29.SelectedItem;
                }
            }
            private void UpdateTwoWay_32_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.SelectedWatch = (global::OneOf.Core.Models.Watch)this.obj32.SelectedItem;
                }
            }
            private void UpdateTwoWay_37_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.MM2000ViewModel != null)
                {
                    this.dataRoot.ViewModel.MM2000ViewModel.SelectedSequence = (global::OneOf.Core.Models.Sequence)this.obj37.SelectedItem;
                }
            }
            private void UpdateTwoWay_53_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null && this.dataRoot.ViewModel.ParametersBarViewModel != null)
                {
                    this.dataRoot.ViewModel.ParametersBarViewModel.SelectedParameterSet = (global::OneOf.Core.Models.ParameterSet)this.obj53.SelectedItem;
                }
            }
            private void UpdateTwoWay_66_Value()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.ZoomValue = this.obj66.Value;
                }
            }
            private void UpdateTwoWay_76_IsChecked()
            {
                if (this.initialized && global::OneOf.Helpers.WindowSizeHelper.Instance != null)
                {
                    global::OneOf.Helpers.WindowSizeHelper.Instance.IsFullScreenMode = this.obj76.IsChecked.Value;
                }
            }
            private void UpdateTwoWay_77_IsChecked()
            {
                if (this.initialized && this.dataRoot != null && this.dataRoot.ViewModel != null)
                {
                    this.dataRoot.ViewModel.IsParametersPaneOpen = this.obj77.IsChecked.Value;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class AccuracyPage_obj1_BindingsTracking
            {
                private global::System.WeakReference<AccuracyPage_obj1_Bindings> weakRefToBindingObj; 

                public AccuracyPage_obj1_BindingsTracking(AccuracyPage_obj1_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<AccuracyPage_obj1_Bindings>(obj);
                }

                private global::OneOf.ViewModels.AccuracyViewModel cache_ViewModel;
                private global::OneOf.ViewModels.MM2000ViewModel cache_ViewModel_MM2000ViewModel;
                private global::OneOf.Core.Models.MM2000.MM2000Module cache_ViewModel_MM2000ViewModel_MM2000Module;
                private global::OneOf.Core.Models.MM2000.MagnetizationData cache_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData;
                private global::OneOf.Core.Models.Watch cache_ViewModel_MM2000ViewModel_SelectedWatch;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Watch> cache_ViewModel_MM2000ViewModel_Watches;
                private global::OneOf.Core.Models.Sequence cache_ViewModel_MM2000ViewModel_SelectedSequence;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Sequence> cache_ViewModel_MM2000ViewModel_Sequences;
                private global::OneOf.ViewModels.ParametersBarViewModel cache_ViewModel_ParametersBarViewModel;
                private global::OneOf.Core.Models.ParameterSet cache_ViewModel_ParametersBarViewModel_SelectedParameterSet;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.DisplayParameterSet> cache_ViewModel_ParametersBarViewModel_DisplayParameterSets;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Sequence> cache_ViewModel_ParametersBarViewModel_Sequences;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Watch> cache_ViewModel_ParametersBarViewModel_Watches;
                private global::OneOf.AdminRightManager.AdminRightManager cache_OneOf_AdminRightManager_AdminRightManager_Instance;
                private global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_CreateParameterCopyCommand;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.ParameterSet> cache_ViewModel_ParametersBarViewModel_ParameterSets;
                private global::OneOf.Helpers.WindowSizeHelper cache_OneOf_Helpers_WindowSizeHelper_Instance;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Device> cache_ViewModel_Devices;
                private global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_DemagCommand;
                private global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Device> cache_ViewModel_ActionnableDevices;
                private global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_SaveMeasurementCommand;
                private global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_PrintTicketMeasurementCommand;
                private global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_PrintLabelMeasurementCommand;
                private global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand cache_ViewModel_PrintReportMeasurementCommand;
            }
        }
    }
}

#pragma warning restore 1591
