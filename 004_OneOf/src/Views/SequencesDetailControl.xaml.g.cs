#pragma warning disable 1591

namespace OneOf.Views
{
    public sealed partial class SequencesDetailControl : global::Windows.UI.Xaml.Controls.UserControl, global::Windows.UI.Xaml.Markup.IComponentConnector, global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
        private partial class SequencesDetailControl_obj6_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            ISequencesDetailControl_Bindings
        {
            private void Update_MaxIntensity(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(obj8, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(obj9, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_Value(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj8, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_DefaultIncrement(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_SmallChange(obj8, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_SmallChange(obj9, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_IsIncrementVisible(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj9, (global::Windows.UI.Xaml.Visibility)(global::System.Object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_Increment(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj9, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_Duration(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj10, obj);
                }
            }
            private void Update_Alpha(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj11, obj);
                }
            }
            private void Update_Beta(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj12, obj);
                }
            }
            private void Update_Gamma(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj13, obj);
                }
            }
            private void Update_MagnetizationTypes(global::System.Collections.Generic.List<global::CommunicationApi.Enums.MagnetizationType> obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(obj14, obj, null);
                }
            }
            private void Update_MagType(global::CommunicationApi.Enums.MagnetizationType obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_Selector_SelectedItem(obj14, (global::System.Object)obj, null);
                }
            }
            private void UpdateTwoWay_7_Value()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    this.dataRoot.MeasurementDuration = (global::System.Int32)obj7.Value;
                }
            }
            private void UpdateTwoWay_8_Value()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization)this.dataRoot).Value = (global::System.Double)(global::System.Object)LookupConverter("MagneticValueConverter").ConvertBack(obj8.Value, typeof(global::System.Double), null, null);
                }
            }
            private void UpdateTwoWay_9_Value()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization)this.dataRoot).Increment = (global::System.Double)(global::System.Object)LookupConverter("MagneticValueConverter").ConvertBack(obj9.Value, typeof(global::System.Double), null, null);
                }
            }
            private void UpdateTwoWay_10_Value()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::OneOf.Core.Models.Operation)this.dataRoot).Duration = (global::System.Int32)obj10.Value;
                }
            }
            private void UpdateTwoWay_11_Value()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::OneOf.Core.Models.Sequences.MM2000.MM2000Operation)this.dataRoot).Alpha = (global::System.Int32)obj11.Value;
                }
            }
            private void UpdateTwoWay_12_Value()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::OneOf.Core.Models.Sequences.MM2000.MM2000Operation)this.dataRoot).Beta = (global::System.Int32)obj12.Value;
                }
            }
            private void UpdateTwoWay_13_Value()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::OneOf.Core.Models.Sequences.MM2000.MM2000Operation)this.dataRoot).Gamma = (global::System.Int32)obj13.Value;
                }
            }
            private void UpdateTwoWay_14_SelectedItem()
            {
                if (this.initialized && this.dataRoot != null)
                {
                    ((global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization)this.dataRoot).MagType = (global::CommunicationApi.Enums.MagnetizationType)(global::System.Object)obj14.SelectedItem;
                }
            }
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class SequencesDetailControl_obj6_BindingsTracking
            {
                global::System.WeakReference<SequencesDetailControl_obj6_Bindings> weakRefToBindingObj; 

                public SequencesDetailControl_obj6_BindingsTracking(SequencesDetailControl_obj6_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SequencesDetailControl_obj6_Bindings>(obj);
                }

                public SequencesDetailControl_obj6_Bindings TryGetBindingObject()
                {
                    SequencesDetailControl_obj6_Bindings bindingObject = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_(null);
                }

                public void PropertyChanged_(global::System.Object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SequencesDetailControl_obj6_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        global::OneOf.Core.Models.Sequences.MM2000.MM2000MagnetizedMeasure data = sender as global::OneOf.Core.Models.Sequences.MM2000.MM2000MagnetizedMeasure;
                        if (global::System.String.IsNullOrEmpty(propName))
                        {
                            if(data != null)
                            {
                                bindings.Update_MeasurementDuration(data.MeasurementDuration, DATA_CHANGED);
                                bindings.Update_MaxIntensity(data.MaxIntensity, DATA_CHANGED);
                                bindings.Update_Value(data.Value, DATA_CHANGED);
                                bindings.Update_DefaultIncrement(data.DefaultIncrement, DATA_CHANGED);
                                bindings.Update_IsIncrementVisible(data.IsIncrementVisible, DATA_CHANGED);
                                bindings.Update_Increment(data.Increment, DATA_CHANGED);
                                bindings.Update_Duration(data.Duration, DATA_CHANGED);
                                bindings.Update_Alpha(data.Alpha, DATA_CHANGED);
                                bindings.Update_Beta(data.Beta, DATA_CHANGED);
                                bindings.Update_Gamma(data.Gamma, DATA_CHANGED);
                                bindings.Update_MagnetizationTypes(data.MagnetizationTypes, DATA_CHANGED);
                                bindings.Update_MagType(data.MagType, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch(propName)
                            {
                                case "MeasurementDuration":
                                    if (data != null)
                                    {
                                        bindings.Update_MeasurementDuration(data.MeasurementDuration, DATA_CHANGED);
                                    }
                                    break;
                                case "MaxIntensity":
                                    if (data != null)
                                    {
                                        bindings.Update_MaxIntensity(data.MaxIntensity, DATA_CHANGED);
                                    }
                                    break;
                                case "Value":
                                    if (data != null)
                                    {
                                        bindings.Update_Value(data.Value, DATA_CHANGED);
                                    }
                                    break;
                                case "DefaultIncrement":
                                    if (data != null)
                                    {
                                        bindings.Update_DefaultIncrement(data.DefaultIncrement, DATA_CHANGED);
                                    }
                                    break;
                                case "IsIncrementVisible":
                                    if (data != null)
                                    {
                                        bindings.Update_IsIncrementVisible(data.IsIncrementVisible, DATA_CHANGED);
                                    }
                                    break;
                                case "Increment":
                                    if (data != null)
                                    {
                                        bindings.Update_Increment(data.Increment, DATA_CHANGED);
                                    }
                                    break;
                                case "Duration":
                                    if (data != null)
                                    {
                                        bindings.Update_Duration(data.Duration, DATA_CHANGED);
                                    }
                                    break;
                                case "Alpha":
                                    if (data != null)
                                    {
                                        bindings.Update_Alpha(data.Alpha, DATA_CHANGED);
                                    }
                                    break;
                                case "Beta":
                                    if (data != null)
                                    {
                                        bindings.Update_Beta(data.Beta, DATA_CHANGED);
                                    }
                                    break;
                                case "Gamma":
                                    if (data != null)
                                    {
                                        bindings.Update_Gamma(data.Gamma, DATA_CHANGED);
                                    }
                                    break;
                                case "MagnetizationTypes":
                                    if (data != null)
                                    {
                                        bindings.Update_MagnetizationTypes(data.MagnetizationTypes, DATA_CHANGED);
                                    }
                                    break;
                                case "MagType":
                                    if (data != null)
                                    {
                                        bindings.Update_MagType(data.MagType, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }

                public void UpdateChildListeners_(global::OneOf.Core.Models.Sequences.MM2000.MM2000MagnetizedMeasure obj)
                {
                    SequencesDetailControl_obj6_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if(obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void RegisterTwoWayListener_7(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_7_Value();
                        }
                    });
                }
                public void RegisterTwoWayListener_8(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_8_Value();
                        }
                    });
                }
                public void RegisterTwoWayListener_9(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_9_Value();
                        }
                    });
                }
                public void RegisterTwoWayListener_10(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_10_Value();
                        }
                    });
                }
                public void RegisterTwoWayListener_11(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_11_Value();
                        }
                    });
                }
                public void RegisterTwoWayListener_12(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_12_Value();
                        }
                    });
                }
                public void RegisterTwoWayListener_13(global::Microsoft.UI.Xaml.Controls.NumberBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Microsoft.UI.Xaml.Controls.NumberBox.ValueProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_13_Value();
                        }
                    });
                }
                public void RegisterTwoWayListener_14(global::Windows.UI.Xaml.Controls.ComboBox sourceObject)
                {
                    ((global::Windows.UI.Xaml.DependencyObject)sourceObject).RegisterPropertyChangedCallback(global::Windows.UI.Xaml.Controls.Primitives.Selector.SelectedItemProperty, (global::Windows.UI.Xaml.DependencyObject sender, global::Windows.UI.Xaml.DependencyProperty prop) =>
                    {
                        SequencesDetailControl_obj6_Bindings target = TryGetBindingObject();
                        if (target != null)
                        {
                            target.UpdateTwoWay_14_SelectedItem();
                        }
                    });
                }
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class SequencesDetailControl_obj17_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            ISequencesDetailControl_Bindings
        {
            private global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization dataRoot;
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);
            
            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot; 
            private bool removedDataContextHandler = false; 
            private global::System.WeakReference obj17;
            private global::Windows.UI.Xaml.Controls.CheckBox obj18;
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj19;
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj20;
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj21;
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj22;
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj23;
            private global::Microsoft.UI.Xaml.Controls.NumberBox obj24;
            private global::Windows.UI.Xaml.Controls.ComboBox obj25;
            
            private SequencesDetailControl_obj17_BindingsTracking bindingsTracking;
            
            public SequencesDetailControl_obj17_Bindings()
            {
                this.bindingsTracking = new SequencesDetailControl_obj17_BindingsTracking(this);
            }
            //  Connect()
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 17:
                        this.obj17 = new global::System.WeakReference(((global::Windows.UI.Xaml.Controls.StackPanel)target));
                        break;
                    case 18:
                        this.obj18 = ((global::Windows.UI.Xaml.Controls.CheckBox)target);
                        bindingsTracking.RegisterTwoWayListener_18(this.obj18);
                        break;
                    case 19:
                        this.obj19 = ((global::Microsoft.UI.Xaml.Controls.NumberBox)target);
                        bindingsTracking.RegisterTwoWayListener_19(this.obj19);
                        break;
                    case 20:
                        this.obj20 = ((global::Microsoft.UI.Xaml.Controls.NumberBox)target);
                        bindingsTracking.RegisterTwoWayListener_20(this.obj20);
                        break;
                    case 21:
                        this.obj21 = ((global::Microsoft.UI.Xaml.Controls.NumberBox)target);
                        bindingsTracking.RegisterTwoWayListener_21(this.obj21);
                        break;
                    case 22:
                        this.obj22 = ((global::Microsoft.UI.Xaml.Controls.NumberBox)target);
                        bindingsTracking.RegisterTwoWayListener_22(this.obj22);
                        break;
                    case 23:
                        this.obj23 = ((global::Microsoft.UI.Xaml.Controls.NumberBox)target);
                        bindingsTracking.RegisterTwoWayListener_23(this.obj23);
                        break;
                    case 24:
                        this.obj24 = ((global::Microsoft.UI.Xaml.Controls.NumberBox)target);
                        bindingsTracking.RegisterTwoWayListener_24(this.obj24);
                        break;
                    case 25:
                        this.obj25 = ((global::Windows.UI.Xaml.Controls.ComboBox)target);
                        bindingsTracking.RegisterTwoWayListener_25(this.obj25);
                        break;
                    default:
                        break;
                }
            }
            // DataContextChangedHandler()
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            // IDataTemplateExtension.ProcessBindings()
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            // IDataTemplateExtension.ResetTemplate()
            public void ResetTemplate()
            {
                Recycle();
            }
            // IDataTemplateComponent.Recycle()
            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
            }
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            public void Update()
            {
                Update_((global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization) dataRoot, NOT_PHASED);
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
                if(newDataRoot != null)
                {
                    dataRoot = (global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization)newDataRoot;
                    return true;
                }
                return false;
            }
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                this.converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if(localResources == null)
                {
                    converterLookupRoot.TryGetTarget(out global::Windows.UI.Xaml.FrameworkElement lookupRoot);
                    localResources = lookupRoot.Resources;
                    converterLookupRoot = null;
                }
                return (global::Windows.UI.Xaml.Data.IValueConverter)(localResources.ContainsKey(key) ? localResources[key] : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }
            private void Update_(global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if(obj != null)
                {
                    if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        Update_RequireUserValidation(((global::OneOf.Core.Models.Sequences.MM2000.MM2000Operation)obj).RequireUserValidation, phase);
                        Update_MaxIntensity(obj.MaxIntensity, phase);
                        Update_Value(obj.Value, phase);
                        Update_DefaultIncrement(obj.DefaultIncrement, phase);
                        Update_IsIncrementVisible(obj.IsIncrementVisible, phase);
                        Update_Increment(obj.Increment, phase);
                        Update_Duration(((global::OneOf.Core.Models.Operation)obj).Duration, phase);
                        Update_Alpha(((global::OneOf.Core.Models.Sequences.MM2000.MM2000Operation)obj).Alpha, phase);
                        Update_Beta(((global::OneOf.Core.Models.Sequences.MM2000.MM2000Operation)obj).Beta, phase);
                        Update_Gamma(((global::OneOf.Core.Models.Sequences.MM2000.MM2000Operation)obj).Gamma, phase);
                        Update_MagnetizationTypes(obj.MagnetizationTypes, phase);
                        Update_MagType(obj.MagType, phase);
                    }
                }
            }
            private void Update_RequireUserValidation(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ToggleButton_IsChecked(obj18, obj, null);
                }
            }
            private void Update_MaxIntensity(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(obj19, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Maximum(obj20, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_Value(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj19, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_DefaultIncrement(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_SmallChange(obj19, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_SmallChange(obj20, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_IsIncrementVisible(bool obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj20, (global::Windows.UI.Xaml.Visibility)(global::System.Object)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(global::Windows.UI.Xaml.Visibility), null, null));
                }
            }
            private void Update_Increment(double obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj20, (double)(global::System.Object)LookupConverter("MagneticValueConverter").Convert(obj, typeof(double), null, null));
                }
            }
            private void Update_Duration(int obj, int phase)
            {
                if((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    global::OneOf.Views.SequencesDetailControl.XamlBindingSetters.Set_Microsoft_UI_Xaml_Controls_NumberBox_Value(obj21, obj);
                }
            }
        }
    }
}

#pragma warning restore 1591
