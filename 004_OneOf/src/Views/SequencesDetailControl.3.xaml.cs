using System;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;
using OneOf.Core.Models.Sequences;
using OneOf.Core.Models.Sequences.MM2000;
using OneOf.Components;
using System.ComponentModel;
using OneOf.Core.Models;

namespace OneOf.Views
{
    public sealed partial class SequencesDetailControl : UserControl
    {
        private partial class SequencesDetailControl_obj57_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            ISequencesDetailControl_Bindings
        {
            private global::System.WeakReference obj57;
            private global::Windows.UI.Xaml.Controls.TextBlock obj58;

            private SequencesDetailControl_obj57_BindingsTracking bindingsTracking;

            // Update methods for each path node used in binding steps.
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_MySelf(obj);

                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj57.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Title(obj57.Target as global::OneOf.Components.OperationControl, (global::System.String) LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
                    }
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj58, (global::System.String) LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
            }
            private void Update_Depth(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj57.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth(obj57.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_Index(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj57.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Index(obj57.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_IsInfinite(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj57.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite(obj57.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_Duration(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj57.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration(obj57.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class SequencesDetailControl_obj57_BindingsTracking
            {
                global::System.WeakReference<SequencesDetailControl_obj57_Bindings> weakRefToBindingObj;


                private global::OneOf.Core.Models.Operation cache_MySelf = default(global::OneOf.Core.Models.Operation);


                public SequencesDetailControl_obj57_BindingsTracking(SequencesDetailControl_obj57_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SequencesDetailControl_obj57_Bindings>(obj);
                }

                public SequencesDetailControl_obj57_Bindings TryGetBindingObject()
                {
                    SequencesDetailControl_obj57_Bindings bindingObject = null;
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
                    UpdateChildListeners_MySelf(null);
                }

                // Receive notifications for changes to data objects.
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SequencesDetailControl_obj57_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization
                        var dataRoot = sender as global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization;

                        if (String.IsNullOrEmpty(propName))
                        {
                            if (dataRoot != null)
                            {
                                bindings.Update_MySelf(dataRoot.MySelf, DATA_CHANGED);
                                bindings.Update_Depth(dataRoot.Depth, DATA_CHANGED);
                                bindings.Update_Index(dataRoot.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite(dataRoot.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration(dataRoot.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "MySelf":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_MySelf(dataRoot.MySelf, DATA_CHANGED);
                                    }
                                    break;
                                case "Depth":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Depth(dataRoot.Depth, DATA_CHANGED);
                                    }
                                    break;
                                case "Index":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Index(dataRoot.Index, DATA_CHANGED);
                                    }
                                    break;
                                case "IsInfinite":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_IsInfinite(dataRoot.IsInfinite, DATA_CHANGED);
                                    }
                                    break;
                                case "Duration":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Duration(dataRoot.Duration, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_(global::OneOf.Core.Models.Sequences.MM2000.MM2000Magnetization obj)
                {
                    SequencesDetailControl_obj57_Bindings bindings = TryGetBindingObject();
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

                // Receive notifications for changes to data objects.
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != cache_MySelf)
                    {
                        if (cache_MySelf != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_MySelf).PropertyChanged -= PropertyChanged_MySelf;
                            cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }

            }
        };

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class SequencesDetailControl_obj60_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            ISequencesDetailControl_Bindings
        {
            private global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag dataRoot;
            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            private WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;

            private global::System.WeakReference obj60;
            private global::Windows.UI.Xaml.Controls.TextBlock obj61;
            private bool removedDataContextHandler = false;

            private SequencesDetailControl_obj60_BindingsTracking bindingsTracking;

            public SequencesDetailControl_obj60_Bindings()
            {
                bindingsTracking = new SequencesDetailControl_obj60_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 60:
                        {
                            this.obj60 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                        }
                        break;
                    case 61:
                        {
                            this.obj61 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    default:
                        break;
                }
            }

            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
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
                this.Update_(dataRoot, NOT_PHASED);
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
                    this.dataRoot = (global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag)newDataRoot;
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
                if (localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement lookupRoot;
                    this.converterLookupRoot.TryGetTarget(out lookupRoot);
                    this.localResources = lookupRoot.Resources;
                    this.converterLookupRoot = null;
                }

                return localResources.ContainsKey(key) 
                    ? (global::Windows.UI.Xaml.Data.IValueConverter)localResources[key]
                    : (global::Windows.UI.Xaml.Data.IValueConverter)global::Windows.UI.Xaml.Application.Current.Resources[key];
            }

            // Update methods.
            // Properties.
            private void Update_(global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // OneOf.Core.Models.Sequences.MM2000.MM2000Demag.MySelf
                        this.Update_MySelf(obj.MySelf, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000Demag.Depth
                        this.Update_Depth(obj.Depth, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000Demag.Index
                        this.Update_Index(obj.Index, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000Demag.IsInfinite
                        this.Update_IsInfinite(obj.IsInfinite, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000Demag.Duration
                        this.Update_Duration(obj.Duration, phase);
                    }
                }
            }
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_MySelf(obj);

                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj60.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Title(obj60.Target as global::OneOf.Components.OperationControl, (global::System.String) LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
                    }
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj61, (global::System.String) LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
            }
            private void Update_Depth(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj60.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth(obj60.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_Index(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj60.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Index(obj60.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_IsInfinite(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj60.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite(obj60.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_Duration(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj60.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration(obj60.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class SequencesDetailControl_obj60_BindingsTracking
            {
                global::System.WeakReference<SequencesDetailControl_obj60_Bindings> weakRefToBindingObj;


                private global::OneOf.Core.Models.Operation cache_MySelf = default(global::OneOf.Core.Models.Operation);


                public SequencesDetailControl_obj60_BindingsTracking(SequencesDetailControl_obj60_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SequencesDetailControl_obj60_Bindings>(obj);
                }

                public SequencesDetailControl_obj60_Bindings TryGetBindingObject()
                {
                    SequencesDetailControl_obj60_Bindings bindingObject = null;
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
                    UpdateChildListeners_MySelf(null);
                }

                // Receive notifications for changes to data objects.
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SequencesDetailControl_obj60_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // OneOf.Core.Models.Sequences.MM2000.MM2000Demag
                        var dataRoot = sender as global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag;

                        if (String.IsNullOrEmpty(propName))
                        {
                            if (dataRoot != null)
                            {
                                bindings.Update_MySelf(dataRoot.MySelf, DATA_CHANGED);
                                bindings.Update_Depth(dataRoot.Depth, DATA_CHANGED);
                                bindings.Update_Index(dataRoot.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite(dataRoot.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration(dataRoot.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "MySelf":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_MySelf(dataRoot.MySelf, DATA_CHANGED);
                                    }
                                    break;
                                case "Depth":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Depth(dataRoot.Depth, DATA_CHANGED);
                                    }
                                    break;
                                case "Index":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Index(dataRoot.Index, DATA_CHANGED);
                                    }
                                    break;
                                case "IsInfinite":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_IsInfinite(dataRoot.IsInfinite, DATA_CHANGED);
                                    }
                                    break;
                                case "Duration":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Duration(dataRoot.Duration, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_(global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag obj)
                {
                    SequencesDetailControl_obj60_Bindings bindings = TryGetBindingObject();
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

                // Receive notifications for changes to data objects.
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    TryGetBindingObject();
                }
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != cache_MySelf)
                    {
                        if (cache_MySelf != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)cache_MySelf).PropertyChanged -= PropertyChanged_MySelf;
                            cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            cache_MySelf = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += PropertyChanged_MySelf;
                        }
                    }
                }
            }
        };

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class SequencesDetailControl_obj63_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            ISequencesDetailControl_Bindings
        {
            private global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement dataRoot;
            private bool initialized = false;

            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);

            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            private WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;

            private global::System.WeakReference obj63;
            private global::Windows.UI.Xaml.Controls.TextBlock obj64;
            private bool removedDataContextHandler = false;

            private SequencesDetailControl_obj63_BindingsTracking bindingsTracking;

            public SequencesDetailControl_obj63_Bindings()
            {
                bindingsTracking = new SequencesDetailControl_obj63_BindingsTracking(this);
            }

            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 63:
                        {
                            this.obj63 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                        }
                        break;
                    case 64:
                        {
                            this.obj64 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    default:
                        break;
                }
            }

            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if (SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }

            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }

            public void ResetTemplate()
            {
                Recycle();
            }

            public void Recycle()
            {
                bindingsTracking.ReleaseAllListeners();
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
                this.Update_(dataRoot, NOT_PHASED);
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
                    this.dataRoot = (global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement)newDataRoot;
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
                if (localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement lookupRoot;
                    this.converterLookupRoot.TryGetTarget(out lookupRoot);
                    this.localResources = lookupRoot.Resources;
                    this.converterLookupRoot = null;
                }

                return localResources.ContainsKey(key) 
                    ? (global::Windows.UI.Xaml.Data.IValueConverter)localResources[key]
                    : (global::Windows.UI.Xaml.Data.IValueConverter)global::Windows.UI.Xaml.Application.Current.Resources[key];
            }

            // Update methods.
            // Properties.
            private void Update_(global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        // OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement.MySelf
                        this.Update_MySelf(obj.MySelf, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement.Depth
                        this.Update_Depth(obj.Depth, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement.Index
                        this.Update_Index(obj.Index, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement.IsInfinite
                        this.Update_IsInfinite(obj.IsInfinite, phase);
                        // OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement.Duration
                        this.Update_Duration(obj.Duration, phase);
                    }
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(obj64, (global::System.String) LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
            }
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                bindingsTracking.UpdateChildListeners_MySelf(obj);

                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj63.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Title(obj63.Target as global::OneOf.Components.OperationControl, (global::System.String) LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
                    }
                }
            }
            private void Update_Depth(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj63.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth(obj63.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_Index(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj63.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Index(obj63.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_IsInfinite(global::System.Boolean obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj63.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite(obj63.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }
            private void Update_Duration(global::System.Int32 obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (obj63.Target is global::OneOf.Components.OperationControl)
                    {
                        XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration(obj63.Target as global::OneOf.Components.OperationControl, obj);
                    }
                }
            }

            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks", " 10.0.19041.685")]
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class SequencesDetailControl_obj63_BindingsTracking
            {
                global::System.WeakReference<SequencesDetailControl_obj63_Bindings> weakRefToBindingObj;


                private global::OneOf.Core.Models.Operation cache_MySelf = default(global::OneOf.Core.Models.Operation);


                public SequencesDetailControl_obj63_BindingsTracking(SequencesDetailControl_obj63_Bindings obj)
                {
                    weakRefToBindingObj = new global::System.WeakReference<SequencesDetailControl_obj63_Bindings>(obj);
                }

                public SequencesDetailControl_obj63_Bindings TryGetBindingObject()
                {
                    SequencesDetailControl_obj63_Bindings bindingObject = null;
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
                    UpdateChildListeners_MySelf(null);
                }

                // Receive notifications for changes to data objects.
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    SequencesDetailControl_obj63_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        // OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement
                        var dataRoot = sender as global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement;

                        if (String.IsNullOrEmpty(propName))
                        {
                            if (dataRoot != null)
                            {
                                bindings.Update_MySelf(dataRoot.MySelf, DATA_CHANGED);
                                bindings.Update_Depth(dataRoot.Depth, DATA_CHANGED);
                                bindings.Update_Index(dataRoot.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite(dataRoot.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration(dataRoot.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            switch (propName)
                            {
                                case "MySelf":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_MySelf(dataRoot.MySelf, DATA_CHANGED);
                                    }
                                    break;
                                case "Depth":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Depth(dataRoot.Depth, DATA_CHANGED);
                                    }
                                    break;
                                case "Index":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Index(dataRoot.Index, DATA_CHANGED);
                                    }
                                    break;
                                case "IsInfinite":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_IsInfinite(dataRoot.IsInfinite, DATA_CHANGED);
                                    }
                                    break;
                                case "Duration":
                                    if (dataRoot != null)
                                    {
                                        bindings.Update_Duration(dataRoot.Duration, DATA_CHANGED);
                                    }
                                    break;
                            }
                        }
                    }
                }
                public void UpdateChildListeners_(global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement obj)
                {
                    SequencesDetailControl_obj63_Bindings bindings = TryGetBindingObject();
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
        };
    }
}
