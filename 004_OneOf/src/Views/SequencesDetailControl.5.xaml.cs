using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using Microsoft.Toolkit.Mvvm.Input;
using OneOf.Core.Models;
using OneOf.ViewModels;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using static CommunicationApi.Enums;

namespace OneOf.Views
{
    /// <inheritdoc />
    /// <summary>
    /// A control that displays the details of an existing sequences.
    /// </summary>
    public sealed partial class SequencesDetailControl : UserControl
    {
        /// <summary>
        ///     Handle the drag completed event to reorder the details sequence
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private async void OnDragItemsCompleted(ListViewBase sender, DragItemsCompletedEventArgs args)
        {
            await ViewModel.ReorderSequenceAsync(args.Items);
        }

        private partial class SequencesDetailControl_obj1_Bindings
        {
            private const int OneWayPhases = unchecked((int)0xC0000001);
            private const int OneTimePhases = unchecked((int)0x80000001);

            private void Update_OneOf_AdminRightManager_AdminRightManager_Instance_IsLocked(bool obj, int phase)
            {
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj78, (Visibility)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj81, (Visibility)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled(obj84, (bool)LookupConverter("BoolInverterConverter").Convert(obj, typeof(bool), null, null));
                }
            }

            private void Update_ViewModel_SelectedOperation(Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SelectedOperation(obj);
                if (obj != null && (phase & OneWayPhases) != 0)
                {
                    Update_ViewModel_SelectedOperation_MySelf(obj.MySelf, phase);
                }
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ContentControl_Content(obj80, obj, null);
                }
            }

            private void Update_ViewModel_SelectedOperation_MySelf(Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SelectedOperation_MySelf(obj);
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj79, (string)LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(string), null, null), null);
                }
            }

            private void Update_ViewModel_SelectedSequence(Sequence obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_SelectedSequence(obj);
                if (obj != null && (phase & OneWayPhases) != 0)
                {
                    Update_ViewModel_SelectedSequence_Name(obj.Name, phase);
                    Update_ViewModel_SelectedSequence_IsChanged(((Operation)obj).IsChanged, phase);
                    Update_ViewModel_SelectedSequence_DeviceType(obj.DeviceType, phase);
                }
            }

            private void Update_ViewModel_SelectedSequence_Name(string obj, int phase)
            {
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj82, obj, null);
                }
            }

            private void Update_ViewModel_Operations(ObservableCollection<Operation> obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_ViewModel_Operations(obj);
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_ItemsControl_ItemsSource(obj84, obj, null);
                }
            }

            private void Update_OneOf_Core_Helpers_VersionHelper_IsMM2000(bool obj, int phase)
            {
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj85, (Visibility)LookupConverter("BoolInvertToVisibilityConverter").Convert(obj, typeof(Visibility), null, null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj86, (Visibility)LookupConverter("BoolToVisibilityConverter").Convert(obj, typeof(Visibility), null, null));
                }
            }

            private void Update_ViewModel_AddLoopCommand(ICommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj87, obj, null);
                }
            }

            private void Update_ViewModel_ButtonsEnabled(bool obj, int phase)
            {
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled(obj87, obj);
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Control_IsEnabled(obj89, obj);
                }
            }

            private void Update_ViewModel_DuplicateCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj88, obj, null);
                }
            }

            private void Update_ViewModel_DeleteOperationCommand(ICommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj89, obj, null);
                }
            }

            private void Update_ViewModel_SaveCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj90, obj, null);
                }
            }

            private void Update_ViewModel_ToggleEditionPane(ICommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_Primitives_ButtonBase_Command(obj91, obj, null);
                }
            }

            private void Update_ViewModel_SelectedSequence_IsChanged(bool obj, int phase)
            {
                if ((phase & OneWayPhases) != 0)
                {
                    Update_ViewModel_SelectedSequence_IsChanged_Cast_IsChanged_To_Visibility(obj ? Visibility.Visible : Visibility.Collapsed, phase);
                }
            }

            private void Update_ViewModel_SelectedSequence_IsChanged_Cast_IsChanged_To_Visibility(Visibility obj, int phase)
            {
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj92, obj);
                }
            }

            private void Update_ViewModel_AddStaticOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj93, obj, null);
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj105, obj, null);
                }
            }

            private void Update_ViewModel_SelectedSequence_DeviceType(DeviceType obj, int phase)
            {
                if ((phase & OneWayPhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj93, (Visibility)LookupConverter("NotEnumToVisibilityConverter").Convert(obj, typeof(Visibility), "MM2000", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj94, (Visibility)LookupConverter("EnumToVisibilityConverter").Convert(obj, typeof(Visibility), "Motion", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj95, (Visibility)LookupConverter("EnumToVisibilityConverter").Convert(obj, typeof(Visibility), "Boutique", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj96, (Visibility)LookupConverter("NotEnumToVisibilityConverter").Convert(obj, typeof(Visibility), "MM2000", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj98, (Visibility)LookupConverter("NotEnumToVisibilityConverter").Convert(obj, typeof(Visibility), "MM2000", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj100, (Visibility)LookupConverter("EnumToVisibilityConverter").Convert(obj, typeof(Visibility), "MM2000", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj101, (Visibility)LookupConverter("NotEnumToVisibilityConverter").Convert(obj, typeof(Visibility), "MM2000", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj102, (Visibility)LookupConverter("NotEnumToVisibilityConverter").Convert(obj, typeof(Visibility), "MM2000", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj103, (Visibility)LookupConverter("EnumToVisibilityConverter").Convert(obj, typeof(Visibility), "Boutique", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj104, (Visibility)LookupConverter("EnumToVisibilityConverter").Convert(obj, typeof(Visibility), "Motion", null));
                    XamlBindingSetters.Set_Windows_UI_Xaml_UIElement_Visibility(obj105, (Visibility)LookupConverter("NotEnumToVisibilityConverter").Convert(obj, typeof(Visibility), "MM2000", null));
                }
            }

            private void Update_ViewModel_AddContinuousOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj94, obj, null);
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj104, obj, null);
                }
            }

            private void Update_ViewModel_AddDemagOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj95, obj, null);
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj103, obj, null);
                }
            }

            private void Update_ViewModel_AddMM2000MagOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj97, obj, null);
                }
            }

            private void Update_ViewModel_AddMM2000MagMeasureOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj98, obj, null);
                }
            }

            private void Update_ViewModel_AddMM2000DemagOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj99, obj, null);
                }
            }

            private void Update_ViewModel_AddMM2000PauseOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj100, obj, null);
                }
            }

            private void Update_ViewModel_AddResetOperationCommand(IAsyncRelayCommand obj, int phase)
            {
                if ((phase & OneTimePhases) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_MenuFlyoutItem_Command(obj102, obj, null);
                }
            }

            private void UpdateTwoWay_84_ItemsSource()
            {
                if (initialized && dataRoot != null && dataRoot.ViewModel != null)
                {
                    dataRoot.ViewModel.Operations = (ObservableCollection<Operation>)obj84.ItemsSource;
                }
            }

            [System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [System.Diagnostics.DebuggerNonUserCode]
            private class SequencesDetailControl_obj1_BindingsTracking
            {
                private WeakReference<SequencesDetailControl_obj1_Bindings> weakRefToBindingObj;
                private SequenceDetailsViewModel cache_ViewModel;
                private AdminRightManager.AdminRightManager cache_OneOf_AdminRightManager_AdminRightManager_Instance;
                private Operation cache_ViewModel_SelectedOperation;
                private Operation cache_ViewModel_SelectedOperation_MySelf;
                private Sequence cache_ViewModel_SelectedSequence;
                private ObservableCollection<Operation> cache_ViewModel_Operations;

                public SequencesDetailControl_obj1_BindingsTracking(SequencesDetailControl_obj1_Bindings obj)
                {
                    weakRefToBindingObj = new WeakReference<SequencesDetailControl_obj1_Bindings>(obj);
                }

                public SequencesDetailControl_obj1_Bindings TryGetBindingObject()
                {
                    SequencesDetailControl_obj1_Bindings bindings = null;
                    if (weakRefToBindingObj != null)
                    {
                        weakRefToBindingObj.TryGetTarget(out bindings);
                        if (bindings == null)
                        {
                            weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindings;
                }

                public void ReleaseAllListeners()
                {
                    UpdateChildListeners_ViewModel(null);
                    UpdateChildListeners_OneOf_AdminRightManager_AdminRightManager_Instance(null);
                    UpdateChildListeners_ViewModel_SelectedOperation(null);
                    UpdateChildListeners_ViewModel_SelectedOperation_MySelf(null);
                    UpdateChildListeners_ViewModel_SelectedSequence(null);
                    UpdateChildListeners_ViewModel_Operations(null);
                }

                public void PropertyChanged_ViewModel(object sender, PropertyChangedEventArgs e)
                {
                    var bindings = TryGetBindingObject();
                    if (bindings == null) return;

                    string propertyName = e.PropertyName;
                    var viewModel = sender as SequenceDetailsViewModel;
                    if (viewModel == null) return;

                    if (string.IsNullOrEmpty(propertyName))
                    {
                        bindings.Update_ViewModel_IsEditionPaneOpen(viewModel.IsEditionPaneOpen, DATA_CHANGED);
                        bindings.Update_ViewModel_SelectedOperation(viewModel.SelectedOperation, DATA_CHANGED);
                        bindings.Update_ViewModel_SelectedSequence(viewModel.SelectedSequence, DATA_CHANGED);
                        bindings.Update_ViewModel_Operations(viewModel.Operations, DATA_CHANGED);
                        bindings.Update_ViewModel_ButtonsEnabled(viewModel.ButtonsEnabled, DATA_CHANGED);
                        return;
                    }

                    switch (propertyName)
                    {
                        case "IsEditionPaneOpen":
                            bindings.Update_ViewModel_IsEditionPaneOpen(viewModel.IsEditionPaneOpen, DATA_CHANGED);
                            break;
                        case "SelectedOperation":
                            bindings.Update_ViewModel_SelectedOperation(viewModel.SelectedOperation, DATA_CHANGED);
                            break;
                        case "SelectedSequence":
                            bindings.Update_ViewModel_SelectedSequence(viewModel.SelectedSequence, DATA_CHANGED);
                            break;
                        case "Operations":
                            bindings.Update_ViewModel_Operations(viewModel.Operations, DATA_CHANGED);
                            break;
                        case "ButtonsEnabled":
                            bindings.Update_ViewModel_ButtonsEnabled(viewModel.ButtonsEnabled, DATA_CHANGED);
                            break;
                    }
                }

                public void UpdateChildListeners_ViewModel(SequenceDetailsViewModel obj)
                {
                    if (ReferenceEquals(obj, cache_ViewModel)) return;

                    if (cache_ViewModel != null)
                    {
                        ((INotifyPropertyChanged)cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                        cache_ViewModel = null;
                    }
                    if (obj != null)
                    {
                        cache_ViewModel = obj;
                        ((INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel;
                    }
                }

                public void PropertyChanged_OneOf_AdminRightManager_AdminRightManager_Instance(object sender, PropertyChangedEventArgs e)
                {
                    var bindings = TryGetBindingObject();
                    if (bindings == null) return;

                    string propertyName = e.PropertyName;
                    var manager = sender as AdminRightManager.AdminRightManager;
                    if (manager == null) return;

                    if (string.IsNullOrEmpty(propertyName) || propertyName == "IsLocked")
                    {
                        bindings.Update_OneOf_AdminRightManager_AdminRightManager_Instance_IsLocked(manager.IsLocked, DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_OneOf_AdminRightManager_AdminRightManager_Instance(AdminRightManager.AdminRightManager obj)
                {
                    if (ReferenceEquals(obj, cache_OneOf_AdminRightManager_AdminRightManager_Instance)) return;

                    if (cache_OneOf_AdminRightManager_AdminRightManager_Instance != null)
                    {
                        ((INotifyPropertyChanged)cache_OneOf_AdminRightManager_AdminRightManager_Instance).PropertyChanged -= PropertyChanged_OneOf_AdminRightManager_AdminRightManager_Instance;
                        cache_OneOf_AdminRightManager_AdminRightManager_Instance = null;
                    }
                    if (obj != null)
                    {
                        cache_OneOf_AdminRightManager_AdminRightManager_Instance = obj;
                        ((INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_OneOf_AdminRightManager_AdminRightManager_Instance;
                    }
                }

                public void PropertyChanged_ViewModel_SelectedOperation(object sender, PropertyChangedEventArgs e)
                {
                    var bindings = TryGetBindingObject();
                    if (bindings == null) return;

                    string propertyName = e.PropertyName;
                    var operation = sender as Operation;
                    if (operation == null) return;

                    if (string.IsNullOrEmpty(propertyName) || propertyName == "MySelf")
                    {
                        bindings.Update_ViewModel_SelectedOperation_MySelf(operation.MySelf, DATA_CHANGED);
                    }
                }

                public void UpdateChildListeners_ViewModel_SelectedOperation(Operation obj)
                {
                    if (ReferenceEquals(obj, cache_ViewModel_SelectedOperation)) return;

                    if (cache_ViewModel_SelectedOperation != null)
                    {
                        ((INotifyPropertyChanged)cache_ViewModel_SelectedOperation).PropertyChanged -= PropertyChanged_ViewModel_SelectedOperation;
                        cache_ViewModel_SelectedOperation = null;
                    }
                    if (obj != null)
                    {
                        cache_ViewModel_SelectedOperation = obj;
                        ((INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedOperation;
                    }
                }

                public void PropertyChanged_ViewModel_SelectedOperation_MySelf(object sender, PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                public void UpdateChildListeners_ViewModel_SelectedOperation_MySelf(Operation obj)
                {
                    if (ReferenceEquals(obj, cache_ViewModel_SelectedOperation_MySelf)) return;

                    if (cache_ViewModel_SelectedOperation_MySelf != null)
                    {
                        ((INotifyPropertyChanged)cache_ViewModel_SelectedOperation_MySelf).PropertyChanged -= PropertyChanged_ViewModel_SelectedOperation_MySelf;
                        cache_ViewModel_SelectedOperation_MySelf = null;
                    }
                    if (obj != null)
                    {
                        cache_ViewModel_SelectedOperation_MySelf = obj;
                        ((INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedOperation_MySelf;
                    }
                }

                public void PropertyChanged_ViewModel_SelectedSequence(object sender, PropertyChangedEventArgs e)
                {
                    var bindings = TryGetBindingObject();
                    if (bindings == null) return;

                    string propertyName = e.PropertyName;
                    var sequence = sender as Sequence;
                    if (sequence == null) return;

                    if (string.IsNullOrEmpty(propertyName))
                    {
                        bindings.Update_ViewModel_SelectedSequence_Name(sequence.Name, DATA_CHANGED);
                        bindings.Update_ViewModel_SelectedSequence_IsChanged(((Operation)sequence).IsChanged, DATA_CHANGED);
                        bindings.Update_ViewModel_SelectedSequence_DeviceType(sequence.DeviceType, DATA_CHANGED);
                        return;
                    }

                    switch (propertyName)
                    {
                        case "Name":
                            bindings.Update_ViewModel_SelectedSequence_Name(sequence.Name, DATA_CHANGED);
                            break;
                        case "IsChanged":
                            bindings.Update_ViewModel_SelectedSequence_IsChanged(((Operation)sequence).IsChanged, DATA_CHANGED);
                            break;
                        case "DeviceType":
                            bindings.Update_ViewModel_SelectedSequence_DeviceType(sequence.DeviceType, DATA_CHANGED);
                            break;
                    }
                }

                public void UpdateChildListeners_ViewModel_SelectedSequence(Sequence obj)
                {
                    if (ReferenceEquals(obj, cache_ViewModel_SelectedSequence)) return;

                    if (cache_ViewModel_SelectedSequence != null)
                    {
                        ((INotifyPropertyChanged)cache_ViewModel_SelectedSequence).PropertyChanged -= PropertyChanged_ViewModel_SelectedSequence;
                        cache_ViewModel_SelectedSequence = null;
                    }
                    if (obj != null)
                    {
                        cache_ViewModel_SelectedSequence = obj;
                        ((INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_SelectedSequence;
                    }
                }

                public void PropertyChanged_ViewModel_Operations(object sender, PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                public void CollectionChanged_ViewModel_Operations(object sender, NotifyCollectionChangedEventArgs e)
                {
                    TryGetBindingObject();
                }

                public void UpdateChildListeners_ViewModel_Operations(ObservableCollection<Operation> obj)
                {
                    if (ReferenceEquals(obj, cache_ViewModel_Operations)) return;

                    if (cache_ViewModel_Operations != null)
                    {
                        ((INotifyPropertyChanged)cache_ViewModel_Operations).PropertyChanged -= PropertyChanged_ViewModel_Operations;
                        ((INotifyCollectionChanged)cache_ViewModel_Operations).CollectionChanged -= CollectionChanged_ViewModel_Operations;
                        cache_ViewModel_Operations = null;
                    }
                    if (obj != null)
                    {
                        cache_ViewModel_Operations = obj;
                        ((INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_ViewModel_Operations;
                        ((INotifyCollectionChanged)obj).CollectionChanged += CollectionChanged_ViewModel_Operations;
                    }
                }

                public void RegisterTwoWayListener_84(ListView sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(ItemsControl.ItemsSourceProperty, (sender, prop) =>
                    {
                        var bindings = TryGetBindingObject();
                        bindings?.UpdateTwoWay_84_ItemsSource();
                    });
                }
            }
        }
    }
}
