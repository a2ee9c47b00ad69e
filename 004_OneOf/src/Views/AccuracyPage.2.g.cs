#pragma warning disable 1591

namespace OneOf.Views
{
    /// <summary>
    /// AccuracyPage
    /// </summary>
    public sealed partial class AccuracyPage : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
        /// <summary>
        /// AccuracyPage_obj1_Bindings
        /// </summary>
        #pragma warning disable 0169
        private partial class AccuracyPage_obj1_Bindings :
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::Windows.UI.Xaml.Markup.IComponentConnector2,
            IAccuracyPage_BindingsScopeConnector,
            IAccuracyPage_Bindings
        {
            public void Connect(int connectionId, global::System.Object target)
            {
                switch (connectionId)
                {
                    case 2:
                        obj2 = (global::OneOf.ViewModels.AccuracyViewModel)target;
                        elementWeakRefs[connectionId] = new global::System.WeakReference(target);
                        NotifyDependentScopes(connectionId);
                        break;
                    case 14:
                        obj14 = (global::Microsoft.Xaml.Interactions.Core.InvokeCommandAction)target;
                        break;
                    case 18:
                        obj18 = (global::Windows.UI.Xaml.Controls.SplitView)target;
                        bindingsTracking.RegisterTwoWayListener_18(obj18);
                        break;
                    case 20:
                        obj20 = (global::Windows.UI.Xaml.Controls.Grid)target;
                        break;
                    case 21:
                        obj21 = (global::Windows.UI.Xaml.Controls.Grid)target;
                        break;
                    case 22:
                        obj22 = (global::Microsoft.UI.Xaml.Controls.NumberBox)target;
                        bindingsTracking.RegisterTwoWayListener_22(obj22);
                        break;
                    case 23:
                        obj23 = (global::Microsoft.UI.Xaml.Controls.NumberBox)target;
                        bindingsTracking.RegisterTwoWayListener_23(obj23);
                        break;
                    case 24:
                        obj24 = (global::Microsoft.UI.Xaml.Controls.NumberBox)target;
                        bindingsTracking.RegisterTwoWayListener_24(obj24);
                        break;
                    case 25:
                        obj25 = (global::Microsoft.UI.Xaml.Controls.NumberBox)target;
                        bindingsTracking.RegisterTwoWayListener_25(obj25);
                        break;
                    case 26:
                        obj26 = (global::Microsoft.UI.Xaml.Controls.NumberBox)target;
                        bindingsTracking.RegisterTwoWayListener_26(obj26);
                        break;
                    case 27:
                        obj27 = (global::Microsoft.UI.Xaml.Controls.NumberBox)target;
                        bindingsTracking.RegisterTwoWayListener_27(obj27);
                        break;
                    case 29:
                        obj29 = (global::Windows.UI.Xaml.Controls.ComboBox)target;
                        bindingsTracking.RegisterTwoWayListener_29(obj29);
                        break;
                    case 31:
                        obj31 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 32:
                        obj32 = (global::Windows.UI.Xaml.Controls.ComboBox)target;
                        bindingsTracking.RegisterTwoWayListener_32(obj32);
                        break;
                    case 36:
                        obj36 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 37:
                        obj37 = (global::Windows.UI.Xaml.Controls.ComboBox)target;
                        bindingsTracking.RegisterTwoWayListener_37(obj37);
                        break;
                    case 41:
                        obj41 = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)target;
                        break;
                    case 42:
                        obj42 = (global::Windows.UI.Xaml.Controls.Border)target;
                        break;
                    case 43:
                        obj43 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 44:
                        obj44 = (global::Windows.UI.Xaml.Controls.Border)target;
                        break;
                    case 45:
                        obj45 = (global::Windows.UI.Xaml.Controls.Border)target;
                        break;
                    case 46:
                        obj46 = (global::OneOf.Components.ParameterSetEditor)target;
                        break;
                    case 47:
                        obj47 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 48:
                        obj48 = (global::Windows.UI.Xaml.Controls.Grid)target;
                        break;
                    case 49:
                        obj49 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 50:
                        obj50 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        break;
                    case 52:
                        obj52 = (global::Windows.UI.Xaml.Controls.Button)target;
                        break;
                    case 53:
                        obj53 = (global::Windows.UI.Xaml.Controls.ComboBox)target;
                        bindingsTracking.RegisterTwoWayListener_53(obj53);
                        break;
                    case 61:
                        obj61 = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)target;
                        break;
                    case 62:
                        obj62 = (global::Windows.UI.Xaml.Controls.ScrollViewer)target;
                        break;
                    case 63:
                        obj63 = (global::Windows.UI.Xaml.Controls.GridView)target;
                        break;
                    case 65:
                        obj65 = (global::Windows.UI.Xaml.Controls.GridView)target;
                        break;
                    case 66:
                        obj66 = (global::Windows.UI.Xaml.Controls.Slider)target;
                        bindingsTracking.RegisterTwoWayListener_66(obj66);
                        break;
                    case 68:
                        obj68 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        break;
                    case 69:
                        obj69 = (global::Windows.UI.Xaml.Controls.AppBarSeparator)target;
                        break;
                    case 70:
                        obj70 = (global::OneOf.Components.PositionBar)target;
                        break;
                    case 71:
                        obj71 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        break;
                    case 72:
                        obj72 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        break;
                    case 73:
                        obj73 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        break;
                    case 74:
                        obj74 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        break;
                    case 76:
                        obj76 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                        bindingsTracking.RegisterTwoWayListener_76(obj76);
                        break;
                    case 77:
                        obj77 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                        bindingsTracking.RegisterTwoWayListener_77(obj77);
                        break;
                    case 78:
                        obj78 = (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)target;
                        break;
                    case 79:
                        obj79 = (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)target;
                        break;
                    case 80:
                        obj80 = (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)target;
                        break;
                    case 81:
                        obj81 = (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)target;
                        break;
                    case 82:
                        obj82 = (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)target;
                        break;
                    case 83:
                        obj83 = (global::Windows.UI.Xaml.Controls.MenuFlyoutItem)target;
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Parent is needed for this patially binded page to find resources at higher levels
            /// or Page where it is used
            /// </summary>
            public global::System.WeakReference Parent
            {
                get { return _parent; }
                set
                {
                    if (_parent != value)
                    {
                        _parent = value;
                        RegisterDependenciesOnParents();
                    }
                }
            }

            public bool ContainsElement(int connectionId)
            {
                switch (connectionId)
                {
                    case 2:
                        return true;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Register a dependency between the <paramref name="connector" /> and its parent
            /// for a DataTemplate to be bound to a specified connectionId declared in that parent
            /// so that when the parent does find the connector it will connect the TemplateBindingScope to the connector
            /// </summary>
            /// <param name="connectionId">The connectionID of the parent that describes the element with declared DataTemplate</param>
            /// <param name="connector">The connector that will need to be connected to a childe scope</param>
            public void RegisterForElementConnection(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                global::System.Collections.Generic.List<global::System.WeakReference> list;
                if (!dependentBindings.TryGetValue(connectionId, out list))
                {
                    list = new global::System.Collections.Generic.List<global::System.WeakReference>();
                    dependentBindings.Add(connectionId, list);
                }
                list.Add(new global::System.WeakReference(connector));
                NotifyDependentScope(connectionId, connector);
            }
            private void NotifyDependentScopes(int connectionId)
            {
                if (dependentBindings.ContainsKey(connectionId))
                {
                    foreach (global::System.WeakReference dependentConnector in 
                        dependentBindings[connectionId] )
                    {
                        if (dependentConnector.IsAlive)
                        {
                            NotifyDependentScope(connectionId, (global::Windows.UI.Xaml.Markup.IComponentConnector)dependentConnector.Target);
                        }
                    }
                }
            }

            private void NotifyDependentScope(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                if (elementWeakRefs.ContainsKey(connectionId) && elementWeakRefs[connectionId].IsAlive)
                {
                    connector.Connect(connectionId, elementWeakRefs[connectionId].Target);
                }
            }

            /// <summary>
            /// If a connector registered Dependent bindings and we get the IAccuracyPage_Bindings.Parent set
            /// we need to keep propagating those dependencies to our parents
            /// </summary>
            private void RegisterDependenciesOnParents()
            {
                var parentWeakRef = _parent;
                var connectorsLookingForScopes = new global::System.Collections.Generic.List<int>();
                
                while (connectorsLookingForScopes.Count > 0 && parentWeakRef != null && parentWeakRef.IsAlive)
                {
                    IAccuracyPage_BindingsScopeConnector parentScopeConnector = (IAccuracyPage_BindingsScopeConnector)parentWeakRef.Target;

                    for (int i = connectorsLookingForScopes.Count - 1; i >= 0; i--)
                    {
                        int connectionId = connectorsLookingForScopes[i];
                        if (parentScopeConnector.ContainsElement(connectionId))
                        {
                            // whatever we were looking for is contained by this one
                            parentScopeConnector.RegisterForElementConnection(connectionId, this);
                            connectorsLookingForScopes.RemoveAt(i);
                        }
                    }
                    
                    parentWeakRef = parentScopeConnector.Parent;
                }
            }
            /// <summary>
            /// Loading event.
            /// </summary>
            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Update all binding expressions.
            /// </summary>
            public void Update()
            {
                this.Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            public void StopTracking()
            {
                bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    this.dataRoot = (global::OneOf.Views.AccuracyPage)newDataRoot;
                    return true;
                }
                return false;
            }
            
            public void Loading(global::Windows.UI.Xaml.FrameworkElement src, object data)
            {
                Initialize();
            }

            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }

            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement rootElement;
                    converterLookupRoot.TryGetTarget(out rootElement);
                    localResources = rootElement.Resources;
                    converterLookupRoot = null;
                }
                return (global::Windows.UI.Xaml.Data.IValueConverter) (localResources.ContainsKey(key) ? localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }

            // Update methods for each path node used in binding steps.
            private void Update_(global::OneOf.Views.AccuracyPage obj, int phase)
            {
                if (obj != null && (phase & -1073741823) != 0)
                {
                    Update_ViewModel(obj.ViewModel, phase);
                }
                Update_OneOf_AdminRightManager_AdminRightManager_Instance(global::OneOf.AdminRightManager.AdminRightManager.Instance, phase);
                Update_OneOf_Helpers_WindowSizeHelper_Instance(global::OneOf.Helpers.WindowSizeHelper.Instance, phase);
                Update_OneOf_Core_Helpers_VersionHelper_IsMM2000(global::OneOf.Core.Helpers.VersionHelper.IsMM2000, phase);
            }
            private void Update_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel(obj);
                if (obj != null)
                {
                    if ((phase & -2147483647) != 0)
                    {
                        Update_ViewModel_LoadDataCommand(obj.LoadDataCommand, phase);
                    }
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_IsParametersPaneOpen(obj.IsParametersPaneOpen, phase);
                        Update_ViewModel_DisplayMM2000ParameeterBar(obj.DisplayMM2000ParameeterBar, phase);
                        Update_ViewModel_MM2000ViewModel(obj.MM2000ViewModel, phase);
                        Update_ViewModel_ParametersBarViewModel(obj.ParametersBarViewModel, phase);
                        Update_ViewModel_CreateParameterCopyCommand(obj.CreateParameterCopyCommand, phase);
                        Update_ViewModel_Devices(obj.Devices, phase);
                        Update_ViewModel_ZoomValue(obj.ZoomValue, phase);
                        Update_ViewModel_DemagCommand(obj.DemagCommand, phase);
                        Update_ViewModel_IsDemagVisible(obj.IsDemagVisible, phase);
                        Update_ViewModel_ActionnableDevices(obj.ActionnableDevices, phase);
                    }
                    if ((phase & -2147483647) != 0)
                    {
                        Update_ViewModel_StartSequenceCommand(obj.StartSequenceCommand, phase);
                    }
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_IsSequenceStartable(obj.IsSequenceStartable, phase);
                    }
                    if ((phase & -2147483647) != 0)
                    {
                        Update_ViewModel_StopSequenceCommand(obj.StopSequenceCommand, phase);
                    }
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_IsSequenceStoppable(obj.IsSequenceStoppable, phase);
                        Update_ViewModel_SaveMeasurementCommand(obj.SaveMeasurementCommand, phase);
                        Update_ViewModel_IsMeasurePrintable(obj.IsMeasurePrintable, phase);
                        Update_ViewModel_PrintTicketMeasurementCommand(obj.PrintTicketMeasurementCommand, phase);
                        Update_ViewModel_PrintLabelMeasurementCommand(obj.PrintLabelMeasurementCommand, phase);
                        Update_ViewModel_PrintReportMeasurementCommand(obj.PrintReportMeasurementCommand, phase);
                    }
                    if ((phase & -2147483647) != 0)
                    {
                        Update_ViewModel_CsvExportCommand(obj.CsvExportCommand, phase);
                        Update_ViewModel_H0H24Command(obj.H0H24Command, phase);
                        Update_ViewModel_NIHSCommand(obj.NIHSCommand, phase);
                    }
                }
            }
            private void Update_ViewModel_LoadDataCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_Xaml_Interactions_Core_InvokeCommandAction_Command(this.obj14, obj, null);
                }
            }
            private void Update_ViewModel_IsParametersPaneOpen(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_SplitView_IsPaneOpen(this.obj18, obj);
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(this.obj77, new bool?(obj), null);
                }
            }
            private void Update_ViewModel_DisplayMM2000ParameeterBar(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(this.obj20, (global::Windows.UI.Xaml.Visibility)this.LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(this.obj21, (global::Windows.UI.Xaml.Visibility)this.LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_MM2000ViewModel(global::OneOf.ViewModels.MM2000ViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_MM2000ViewModel(obj);
                if (obj != null)
                {
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_MM2000ViewModel_MM2000Module(obj.MM2000Module, phase);
                    }
                    if ((phase & -2147483647) != 0)
                    {
                        Update_ViewModel_MM2000ViewModel_ClearWatchCommand(obj.ClearWatchCommand, phase);
                    }
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_MM2000ViewModel_SelectedWatch(obj.SelectedWatch, phase);
                        Update_ViewModel_MM2000ViewModel_Watches(obj.Watches, phase);
                    }
                    if ((phase & -2147483647) != 0)
                    {
                        Update_ViewModel_MM2000ViewModel_ClearSequenceCommand(obj.ClearSequenceCommand, phase);
                    }
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_MM2000ViewModel_SelectedSequence(obj.SelectedSequence, phase);
                        Update_ViewModel_MM2000ViewModel_Sequences(obj.Sequences, phase);
                    }
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module(global::OneOf.Core.Models.MM2000.MM2000Module obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_MM2000ViewModel_MM2000Module(obj);
                if (obj != null)
                {
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData(obj.MagnetizationData, phase);
                    }
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData(global::OneOf.Core.Models.MM2000.MagnetizationData obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData(obj);
                if (obj != null)
                {
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Alpha(obj.Alpha, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Beta(obj.Beta, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Gamma(obj.Gamma, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_MaxIntensity(obj.MaxIntensity, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Value(obj.Value, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_DefaultIncrement(obj.DefaultIncrement, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_IsIncrementVisible(obj.IsIncrementVisible, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Increment(obj.Increment, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Duration(obj.Duration, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_MagnetizationTypes(obj.MagnetizationTypes, phase);
                        Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_MagType(obj.MagType, phase);
                    }
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Alpha(int obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj22, obj);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Beta(int obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj23, obj);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Gamma(int obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj24, obj);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_MaxIntensity(double obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(this.obj25, (double)this.LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(this.obj26, (double)this.LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Value(double obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj25, (double)this.LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_DefaultIncrement(double obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_SmallChange(this.obj25, (double)this.LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_SmallChange(this.obj26, (double)this.LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_IsIncrementVisible(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(this.obj26, (global::Windows.UI.Xaml.Visibility)this.LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Increment(double obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj26, (double)this.LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_Duration(int obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(this.obj27, obj);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_MagnetizationTypes(global::System.Collections.Generic.List<global::CommunicationApi.Enums.MagnetizationType> obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj29, obj, null);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_MM2000Module_MagnetizationData_MagType(global::CommunicationApi.Enums.MagnetizationType obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj29, obj, null);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_ClearWatchCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj31, obj, null);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_SelectedWatch(global::OneOf.Core.Models.Watch obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_MM2000ViewModel_SelectedWatch(obj);
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled(this.obj31, (bool)this.LookupConverter("NullToBoolConverter").Convert(obj, typeof(bool), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj32, obj, null);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_Watches(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Watch> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_MM2000ViewModel_Watches(obj);
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj32, obj, null);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_ClearSequenceCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                if ((phase & -2147483647) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command(this.obj36, obj, null);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_SelectedSequence(global::OneOf.Core.Models.Sequence obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_MM2000ViewModel_SelectedSequence(obj);
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled(this.obj36, (bool)this.LookupConverter("NullToBoolConverter").Convert(obj, typeof(bool), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_Selector_SelectedItem(this.obj37, obj, null);
                }
            }
            private void Update_ViewModel_MM2000ViewModel_Sequences(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Sequence> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_MM2000ViewModel_Sequences(obj);
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(this.obj37, obj, null);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel(global::OneOf.ViewModels.ParametersBarViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel(obj);
                if (obj != null)
                {
                    if ((phase & -1073741823) != 0)
                    {
                        Update_ViewModel_ParametersBarViewModel_ShowEditor(obj.ShowEditor, phase);
                        Update_ViewModel_ParametersBarViewModel_HasDifferentSelectedSets(obj.HasDifferentSelectedSets, phase);
                        Update_ViewModel_ParametersBarViewModel_SelectedParameterSet(obj.SelectedParameterSet, phase);
                        Update_ViewModel_ParametersBarViewModel_DisplayParameterSets(obj.DisplayParameterSets, phase);
                        Update_ViewModel_ParametersBarViewModel_Sequences(obj.Sequences, phase);
                        Update_ViewModel_ParametersBarViewModel_Watches(obj.Watches, phase);
                        Update_ViewModel_ParametersBarViewModel_SelectedDevices(obj.SelectedDevices, phase);
                        Update_ViewModel_ParametersBarViewModel_ParameterSets(obj.ParameterSets, phase);
                    }
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_ShowEditor(bool obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    Update_ViewModel_ParametersBarViewModel_ShowEditor_Cast_ShowEditor_To_Visibility(obj ? global::Windows.UI.Xaml.Visibility.Visible : global::Windows.UI.Xaml.Visibility.Collapsed, phase);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_ShowEditor_Cast_ShowEditor_To_Visibility(global::Windows.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & -1073741823) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(this.obj41, obj);
                }
            }
        };
        #pragma warning restore 0169
    }
}

#pragma warning restore 1591
