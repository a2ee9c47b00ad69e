#pragma warning disable 1591

namespace OneOf.Views
{
    public sealed partial class DeviceDetailsPage : global::Windows.UI.Xaml.Controls.Page, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
        private partial class DeviceDetailsPage_obj45_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            IDeviceDetailsPage_Bindings
        {
            private partial class DeviceDetailsPage_obj45_BindingsTracking
            {
                public  void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    global::OneOf.Views.DeviceDetailsPage.DeviceDetailsPage_obj45_Bindings bindings = TryGetBindingObject();

                    if (bindings != null)
                    {
                        string propertyName = e.PropertyName;
                        global::OneOf.Core.Models.ParameterSet obj = sender as global::OneOf.Core.Models.ParameterSet;

                        if (string.IsNullOrEmpty(propertyName))
                        {
                            if (obj != null)
                            {
                                bindings.Update_StabilizationTime(obj.StabilizationTime, DATA_CHANGED);
                                bindings.Update_IntegrationTime(obj.IntegrationTime, DATA_CHANGED);
                                bindings.Update_Name(obj.Name, DATA_CHANGED);
                                bindings.Update_IsCopy(obj.IsCopy, DATA_CHANGED);
                                bindings.Update_IsDefault(obj.IsDefault, DATA_CHANGED);
                            }
                            return ;
                        }

                        switch(propertyName)
                        {
                            case "StabilizationTime":
                                if (obj != null)
                                {
                                    bindings.Update_StabilizationTime(obj.StabilizationTime, DATA_CHANGED);
                                }
                                break;
                            case "IntegrationTime":
                                if (obj != null)
                                {
                                    bindings.Update_IntegrationTime(obj.IntegrationTime, DATA_CHANGED);
                                }
                                break;
                            case "Name":
                                if (obj != null)
                                {
                                    bindings.Update_Name(obj.Name, DATA_CHANGED);
                                }
                                break;
                            case "IsCopy":
                                if (obj != null)
                                {
                                    bindings.Update_IsCopy(obj.IsCopy, DATA_CHANGED);
                                }
                                break;
                            case "IsDefault":
                                if (obj != null)
                                {
                                    bindings.Update_IsDefault(obj.IsDefault, DATA_CHANGED);
                                }
                                break;
                        }
                    }
                }

                public void UpdateChildListeners_(global::OneOf.Core.Models.ParameterSet obj)
                {
                    global::OneOf.Views.DeviceDetailsPage.DeviceDetailsPage_obj45_Bindings bindings = TryGetBindingObject();

                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }

                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        private partial class DeviceDetailsPage_obj1_Bindings :
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            IDeviceDetailsPage_Bindings
        {
            private global::OneOf.Views.DeviceDetailsPage dataRoot;

            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private global::Windows.UI.Xaml.ResourceDictionary localResources;

            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
            private global::Windows.UI.Xaml.Controls.SplitView obj34;
            private global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel obj36;
            private global::Windows.UI.Xaml.Controls.Grid obj37;
            private global::OneOf.Components.ParameterSetEditor obj38;
            private global::Windows.UI.Xaml.Controls.TextBlock obj39;
            private global::Windows.UI.Xaml.Controls.TextBlock obj40;
            private global::Windows.UI.Xaml.Documents.Hyperlink obj41;
            private global::Windows.UI.Xaml.Controls.Button obj42;
            private global::Windows.UI.Xaml.Controls.ComboBox obj43;
            private global::Windows.UI.Xaml.Controls.FlipView obj51;
            private global::Windows.UI.Xaml.Controls.ItemsControl obj52;
            private global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel obj54;
            private global::Windows.UI.Xaml.Controls.TextBlock obj55;
            private global::Windows.UI.Xaml.Controls.TextBlock obj56;
            private global::Windows.UI.Xaml.Controls.ListView obj57;
            private global::Windows.UI.Xaml.Controls.ItemsControl obj58;
            private global::OneOf.Components.RadarChartView obj60;
            private global::OneOf.Components.TabularControl obj61;
            private global::OneOf.Components.TicTacGraph obj62;
            private global::OneOf.Views.HistoryControl obj63;
            private global::OneOf.Components.ScopeGraph obj64;
            private global::Windows.UI.Xaml.Controls.StackPanel obj65;
            private global::Windows.UI.Xaml.Documents.Run obj66;
            private global::Windows.UI.Xaml.Documents.Run obj67;
            private global::Windows.UI.Xaml.Documents.Run obj68;
            private global::Windows.UI.Xaml.Documents.Run obj69;
            private global::Windows.UI.Xaml.Documents.Run obj70;
            private global::Windows.UI.Xaml.Documents.Run obj71;
            private global::Windows.UI.Xaml.Controls.AppBarButton obj72;
            private global::Windows.UI.Xaml.Controls.AppBarButton obj73;
            private global::Windows.UI.Xaml.Controls.AppBarToggleButton obj74;
            private global::Windows.UI.Xaml.Controls.AppBarToggleButton obj75;
            private global::Windows.UI.Xaml.Controls.AppBarToggleButton obj76;
            private global::Windows.UI.Xaml.Controls.AppBarToggleButton obj77;
            private global::Windows.UI.Xaml.Controls.AppBarToggleButton obj78;
            private global::Windows.UI.Xaml.Controls.AppBarToggleButton obj79;
            private global::Windows.UI.Xaml.Controls.AppBarToggleButton obj80;
            private global::Windows.UI.Xaml.Controls.AppBarButton obj81;
            private global::Windows.UI.Xaml.Controls.AppBarButton obj82;
            private global::Windows.UI.Xaml.Controls.AppBarSeparator obj83;
            private global::OneOf.Components.PositionBar obj84;
            private global::Microsoft.UI.Xaml.Controls.ProgressRing obj85;
            private global::Windows.UI.Xaml.Controls.TextBlock obj86;
            private global::Windows.UI.Xaml.Controls.TextBlock obj87;
            private global::Windows.UI.Xaml.Controls.TextBlock obj88;
            private global::Windows.UI.Xaml.Controls.Border obj89;
            private global::Windows.UI.Xaml.Controls.Border obj90;
            private global::Windows.UI.Xaml.Controls.Button obj91;
            private global::Windows.UI.Xaml.Controls.TextBlock obj92;
            private global::Windows.UI.Xaml.Controls.Grid obj93;
            private global::Windows.UI.Xaml.Controls.TextBlock obj94;
            private global::Windows.UI.Xaml.Controls.TextBlock obj95;
            private global::Windows.UI.Xaml.Controls.FontIcon obj96;
            private global::Windows.Foundation.TypedEventHandler<global::Windows.UI.Xaml.Documents.Hyperlink, global::Windows.UI.Xaml.Documents.HyperlinkClickEventArgs> obj41Click;

            private DeviceDetailsPage_obj1_BindingsTracking bindingsTracking;

            public DeviceDetailsPage_obj1_Bindings()
            {
                bindingsTracking = new DeviceDetailsPage_obj1_BindingsTracking(this);
            }

            // Connect
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 34:
                        {
                            this.obj34 = (global::Windows.UI.Xaml.Controls.SplitView)target;
                            bindingsTracking.RegisterTwoWayListener_34(this.obj34);
                        }
                        break;
                    case 36:
                        {
                            this.obj36 = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)target;
                        }
                        break;
                    case 37:
                        {
                            this.obj37 = (global::Windows.UI.Xaml.Controls.Grid)target;
                        }
                        break;
                    case 38:
                        {
                            this.obj38 = (global::OneOf.Components.ParameterSetEditor)target;
                        }
                        break;
                    case 39:
                        {
                            this.obj39 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 40:
                        {
                            this.obj40 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 41:
                        {
                            this.obj41 = (global::Windows.UI.Xaml.Documents.Hyperlink)target;
                            obj41Click = (global::Windows.Foundation.TypedEventHandler<global::Windows.UI.Xaml.Documents.Hyperlink, global::Windows.UI.Xaml.Documents.HyperlinkClickEventArgs>) ((global::Windows.UI.Xaml.Documents.Hyperlink p0, global::Windows.UI.Xaml.Documents.HyperlinkClickEventArgs p1) => { this.dataRoot.ViewModel.ParametersBarViewModel.RevertClick(p0, p1); } );
                            global::Windows.UI.Xaml.Documents.Hyperlink element41 = (global::Windows.UI.Xaml.Documents.Hyperlink) this.obj41;
                            element41.Click += obj41Click;
                        }
                        break;
                    case 42:
                        {
                            this.obj42 = (global::Windows.UI.Xaml.Controls.Button)target;
                        }
                        break;
                    case 43:
                        {
                            this.obj43 = (global::Windows.UI.Xaml.Controls.ComboBox)target;
                            bindingsTracking.RegisterTwoWayListener_43(this.obj43);
                        }
                        break;
                    case 51:
                        {
                            this.obj51 = (global::Windows.UI.Xaml.Controls.FlipView)target;
                            bindingsTracking.RegisterTwoWayListener_51(this.obj51);
                        }
                        break;
                    case 52:
                        {
                            this.obj52 = (global::Windows.UI.Xaml.Controls.ItemsControl)target;
                        }
                        break;
                    case 54:
                        {
                            this.obj54 = (global::Microsoft.Toolkit.Uwp.UI.Controls.DockPanel)target;
                        }
                        break;
                    case 55:
                        {
                            this.obj55 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 56:
                        {
                            this.obj56 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 57:
                        {
                            this.obj57 = (global::Windows.UI.Xaml.Controls.ListView)target;
                        }
                        break;
                    case 58:
                        {
                            this.obj58 = (global::Windows.UI.Xaml.Controls.ItemsControl)target;
                        }
                        break;
                    case 60:
                        {
                            this.obj60 = (global::OneOf.Components.RadarChartView)target;
                        }
                        break;
                    case 61:
                        {
                            this.obj61 = (global::OneOf.Components.TabularControl)target;
                        }
                        break;
                    case 62:
                        {
                            this.obj62 = (global::OneOf.Components.TicTacGraph)target;
                        }
                        break;
                    case 63:
                        {
                            this.obj63 = (global::OneOf.Views.HistoryControl)target;
                        }
                        break;
                    case 64:
                        {
                            this.obj64 = (global::OneOf.Components.ScopeGraph)target;
                        }
                        break;
                    case 65:
                        {
                            this.obj65 = (global::Windows.UI.Xaml.Controls.StackPanel)target;
                        }
                        break;
                    case 66:
                        {
                            this.obj66 = (global::Windows.UI.Xaml.Documents.Run)target;
                        }
                        break;
                    case 67:
                        {
                            this.obj67 = (global::Windows.UI.Xaml.Documents.Run)target;
                        }
                        break;
                    case 68:
                        {
                            this.obj68 = (global::Windows.UI.Xaml.Documents.Run)target;
                        }
                        break;
                    case 69:
                        {
                            this.obj69 = (global::Windows.UI.Xaml.Documents.Run)target;
                        }
                        break;
                    case 70:
                        {
                            this.obj70 = (global::Windows.UI.Xaml.Documents.Run)target;
                        }
                        break;
                    case 71:
                        {
                            this.obj71 = (global::Windows.UI.Xaml.Documents.Run)target;
                        }
                        break;
                    case 72:
                        {
                            this.obj72 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        }
                        break;
                    case 73:
                        {
                            this.obj73 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        }
                        break;
                    case 74:
                        {
                            this.obj74 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                        }
                        break;
                    case 75:
                        {
                            this.obj75 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                        }
                        break;
                    case 76:
                        {
                            this.obj76 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                        }
                        break;
                    case 77:
                        {
                            this.obj77 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                        }
                        break;
                    case 78:
                        {
                            this.obj78 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                        }
                        break;
                    case 79:
                        {
                            this.obj79 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                            bindingsTracking.RegisterTwoWayListener_79(this.obj79);
                        }
                        break;
                    case 80:
                        {
                            this.obj80 = (global::Windows.UI.Xaml.Controls.AppBarToggleButton)target;
                            bindingsTracking.RegisterTwoWayListener_80(this.obj80);
                        }
                        break;
                    case 81:
                        {
                            this.obj81 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        }
                        break;
                    case 82:
                        {
                            this.obj82 = (global::Windows.UI.Xaml.Controls.AppBarButton)target;
                        }
                        break;
                    case 83:
                        {
                            this.obj83 = (global::Windows.UI.Xaml.Controls.AppBarSeparator)target;
                        }
                        break;
                    case 84:
                        {
                            this.obj84 = (global::OneOf.Components.PositionBar)target;
                        }
                        break;
                    case 85:
                        {
                            this.obj85 = (global::Microsoft.UI.Xaml.Controls.ProgressRing)target;
                        }
                        break;
                    case 86:
                        {
                            this.obj86 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 87:
                        {
                            this.obj87 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 88:
                        {
                            this.obj88 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 89:
                        {
                            this.obj89 = (global::Windows.UI.Xaml.Controls.Border)target;
                        }
                        break;
                    case 90:
                        {
                            this.obj90 = (global::Windows.UI.Xaml.Controls.Border)target;
                        }
                        break;
                    case 91:
                        {
                            this.obj91 = (global::Windows.UI.Xaml.Controls.Button)target;
                        }
                        break;
                    case 92:
                        {
                            this.obj92 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 93:
                        {
                            this.obj93 = (global::Windows.UI.Xaml.Controls.Grid)target;
                        }
                        break;
                    case 94:
                        {
                            this.obj94 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 95:
                        {
                            this.obj95 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    case 96:
                        {
                            this.obj96 = (global::Windows.UI.Xaml.Controls.FontIcon)target;
                        }
                        break;
                    default:
                        break;
                }
            }

            public void Initialize()
            {
                if (!initialized)
                {
                    Update();
                }
            }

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
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            public bool SetDataRoot(object newDataRoot)
            {
                bindingsTracking.ReleaseAllListeners();

                if (newDataRoot != null)
                {
                    this.dataRoot = (global::OneOf.Views.DeviceDetailsPage)newDataRoot;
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
                this.converterLookupRoot = new global::System.WeakReference<Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (this.localResources == null)
                {
                    this.converterLookupRoot.TryGetTarget(out Windows.UI.Xaml.FrameworkElement r);
                    this.localResources = r.Resources;
                    this.converterLookupRoot = null;
                }
                return (global::Windows.UI.Xaml.Data.IValueConverter)(
                    this.localResources.ContainsKey(key) ? this.localResources[key] : 
                    global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }

            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_(global::OneOf.Views.DeviceDetailsPage obj, int phase)
            {
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind ViewModel}
                        this.Update_ViewModel(obj.ViewModel, phase);
                    }
                }
                else
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        UpdateFallback_ViewModel(phase);
                    }
                }
                this.Update_OneOf_AdminRightManager_AdminRightManager_Instance(global::OneOf.AdminRightManager.AdminRightManager.Instance, phase);
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel(global::OneOf.ViewModels.DeviceDetailsViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind IsParametersPaneOpen}
                        this.Update_ViewModel_IsParametersPaneOpen(obj.IsParametersPaneOpen, phase);
                        // {x:Bind ParametersBarViewModel}
                        this.Update_ViewModel_ParametersBarViewModel(obj.ParametersBarViewModel, phase);
                        // {x:Bind CreateParameterCopyCommand}
                        this.Update_ViewModel_CreateParameterCopyCommand(obj.CreateParameterCopyCommand, phase);
                        // {x:Bind SelectedPageIndex}
                        this.Update_ViewModel_SelectedPageIndex(obj.SelectedPageIndex, phase);
                        // {x:Bind IsochronismViewModels}
                        this.Update_ViewModel_IsochronismViewModels(obj.IsochronismViewModels, phase);
                        // {x:Bind SelectedDevice}
                        this.Update_ViewModel_SelectedDevice(obj.SelectedDevice, phase);
                    }
                    if ((phase & (1 | (1 << 31)))  != 0)
                    {
                        // {x:Bind StartSequenceCommand}
                        this.Update_ViewModel_StartSequenceCommand(obj.StartSequenceCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind IsSequenceStartable}
                        this.Update_ViewModel_IsSequenceStartable(obj.IsSequenceStartable, phase);
                    }
                    if ((phase & (1 | (1 << 31)))  != 0)
                    {
                        // {x:Bind StopSequenceCommand}
                        this.Update_ViewModel_StopSequenceCommand(obj.StopSequenceCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind IsSequenceStoppable}
                        this.Update_ViewModel_IsSequenceStoppable(obj.IsSequenceStoppable, phase);
                    }
                    if ((phase & (1 | (1 << 31)))  != 0)
                    {
                        // {x:Bind ChangePageCommand}
                        this.Update_ViewModel_ChangePageCommand(obj.ChangePageCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind AccuracyVm}
                        this.Update_ViewModel_AccuracyVm(obj.AccuracyVm, phase);
                    }
                    if ((phase & (1 | (1 << 31)))  != 0)
                    {
                        // {x:Bind CloseDetailsCommand}
                        this.Update_ViewModel_CloseDetailsCommand(obj.CloseDetailsCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind DemagCommand}
                        this.Update_ViewModel_DemagCommand(obj.DemagCommand, phase);
                        // {x:Bind Devices}
                        this.Update_ViewModel_Devices(obj.Devices, phase);
                    }
                    if ((phase & (1 | (1 << 31)))  != 0)
                    {
                        // {x:Bind ChangePositionCommand}
                        this.Update_ViewModel_ChangePositionCommand(obj.ChangePositionCommand, phase);
                    }
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind IsDoneButtonEnable}
                        this.Update_ViewModel_IsDoneButtonEnable(obj.IsDoneButtonEnable, phase);
                    }
                }
                else
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        UpdateFallback_ViewModel_SelectedDevice(phase);
                    }
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_IsParametersPaneOpen(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj34.IsPaneOpen = obj;
                    this.obj80.IsChecked = (bool?)((bool?) obj);
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel(global::OneOf.ViewModels.ParametersBarViewModel obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {x:Bind ShowEditor}
                        this.Update_ViewModel_ParametersBarViewModel_ShowEditor(obj.ShowEditor, phase);
                        // {x:Bind SelectedDevices}
                        this.Update_ViewModel_ParametersBarViewModel_SelectedDevices(obj.SelectedDevices, phase);
                        // {x:Bind DisplayParameterSets}
                        this.Update_ViewModel_ParametersBarViewModel_DisplayParameterSets(obj.DisplayParameterSets, phase);
                        // {x:Bind SelectedParameterSet}
                        this.Update_ViewModel_ParametersBarViewModel_SelectedParameterSet(obj.SelectedParameterSet, phase);
                        // {x:Bind Sequences}
                        this.Update_ViewModel_ParametersBarViewModel_Sequences(obj.Sequences, phase);
                        // {x:Bind Watches}
                        this.Update_ViewModel_ParametersBarViewModel_Watches(obj.Watches, phase);
                        // {x:Bind HasDifferentSelectedSets}
                        this.Update_ViewModel_ParametersBarViewModel_HasDifferentSelectedSets(obj.HasDifferentSelectedSets, phase);
                        // {x:Bind ParameterSets}
                        this.Update_ViewModel_ParametersBarViewModel_ParameterSets(obj.ParameterSets, phase);
                    }
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_ShowEditor(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.Update_ViewModel_ParametersBarViewModel_ShowEditor_Cast_ShowEditor_To_Visibility((global::Windows.UI.Xaml.Visibility) (obj ? (global::Windows.UI.Xaml.Visibility.Visible) : (global::Windows.UI.Xaml.Visibility.Collapsed)), phase);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_ShowEditor_Cast_ShowEditor_To_Visibility(global::Windows.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj36.Visibility = obj;
                    this.obj37.Visibility = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_SelectedDevices(global::System.Collections.Generic.List<global::OneOf.Core.Models.AccousticDevice> obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj38.Devices = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_DisplayParameterSets(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.DisplayParameterSet> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_DisplayParameterSets(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj38.DisplayParameterSets = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_SelectedParameterSet(global::OneOf.Core.Models.ParameterSet obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_SelectedParameterSet(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        this.Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged(((global::OneOf.Helpers.TrackedObservable<global::OneOf.Core.Models.ParameterSet>)obj).IsChanged, phase);
                    }
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj38.SelectedParameterSet = obj;
                    this.obj43.SelectedItem = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_Sequences(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Sequence> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_Sequences(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj38.Sequences = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_Watches(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.Watch> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_Watches(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj38.Watches = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_HasDifferentSelectedSets(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {Binding HasDifferentSelectedSets, Converter={StaticResource BoolInvertToVisibilityConverter}}
                    this.obj38.Visibility = (global::Windows.UI.Xaml.Visibility) this.LookupConverter("BoolInvertToVisibilityConverter").Convert((object) obj, typeof(global::Windows.UI.Xaml.Visibility), null, null);
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_OneOf_AdminRightManager_AdminRightManager_Instance(global::OneOf.AdminRightManager.AdminRightManager obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_OneOf_AdminRightManager_AdminRightManager_Instance(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                    {
                        // {Binding IsLocked, Converter={StaticResource BoolInverterConverter}}
                        this.Update_OneOf_AdminRightManager_AdminRightManager_Instance_IsLocked(obj.IsLocked, phase);
                    }
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_OneOf_AdminRightManager_AdminRightManager_Instance_IsLocked(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj38.IsEnabled = (bool) this.LookupConverter("BoolInverterConverter").Convert((object) obj, typeof(bool), null, null);
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged_Cast_IsChanged_To_Visibility((global::Windows.UI.Xaml.Visibility) (obj ? (global::Windows.UI.Xaml.Visibility.Visible) : (global::Windows.UI.Xaml.Visibility.Collapsed)), phase);
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {Binding IsChanged, Converter={StaticResource BoolInvertToVisibilityConverter}}
                    this.obj40.Visibility = (global::Windows.UI.Xaml.Visibility) this.LookupConverter("BoolInvertToVisibilityConverter").Convert((object) obj, typeof(global::Windows.UI.Xaml.Visibility), null, null);
                }
            }
            private void Update_ViewModel_ParametersBarViewModel_SelectedParameterSet_IsChanged_Cast_IsChanged_To_Visibility(global::Windows.UI.Xaml.Visibility obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj39.Visibility = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_CreateParameterCopyCommand(global::Microsoft.Toolkit.Mvvm.Input.IAsyncRelayCommand obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_CreateParameterCopyCommand(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj42.Command = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_ParametersBarViewModel_ParameterSets(global::System.Collections.ObjectModel.ObservableCollection<global::OneOf.Core.Models.ParameterSet> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_ParametersBarViewModel_ParameterSets(obj);
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    this.obj43.ItemsSource = obj;
                }
            }
            // Update_ for each compiled binding markup on the element or its tree descendants.
            private void Update_ViewModel_SelectedPageIndex(global::OneOf.ViewModels.DeviceDetailsSelectedPage obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED | (1 << 0))) != 0)
                {
                    // {Binding SelectedPageIndex, Converter={StaticResource EnumToIntConverter}}
                    this.obj51.SelectedIndex = (int) this.LookupConverter("EnumToIntConverter").Convert((object) obj, typeof(int), null, null);
                    // {Binding SelectedPageIndex, Converter={StaticResource EnumToBooleanConverter}, ConverterParameter=Scope}
                    this.obj74.IsChecked = (bool?) (bool?) this.LookupConverter("EnumToBooleanConverter").Convert((object) obj, typeof(bool?), (object) "Scope", null);
                    // {Binding SelectedPageIndex, Converter={StaticResource EnumToBooleanConverter}, ConverterParameter=History}
                    this.obj75.IsChecked = (bool?) (bool?) this.LookupConverter("EnumToBooleanConverter").Convert((object) obj, typeof(bool?), (object) "History", null);
                    // {Binding SelectedPageIndex, Converter={StaticResource EnumToBooleanConverter}, ConverterParameter=TicTac}
                    this.obj76.IsChecked = (bool?) (bool?) this.LookupConverter("EnumToBooleanConverter").Convert((object) obj, typeof(bool?), (object) "TicTac", null);
                    // {Binding SelectedPageIndex, Converter={StaticResource EnumToBooleanConverter}, ConverterParameter=Radar}
                    this.obj77.IsChecked = (bool?) (bool?) this.LookupConverter("EnumToBooleanConverter").Convert((object) obj, typeof(bool?), (object) "Radar", null);
                    // {Binding SelectedPageIndex, Converter={StaticResource EnumToBooleanConverter}, ConverterParameter=Sequence}
                    this.obj78.IsChecked = (bool?) (bool?) this.LookupConverter("EnumToBooleanConverter").Convert((object) obj, typeof(bool?), (object) "Sequence", null);
                }
            }
        }
    }
}

#pragma warning restore 1591
