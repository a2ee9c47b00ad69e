#pragma warning disable 1591

namespace OneOf.Views
{
    /// <summary>
    /// AccuracyPage
    /// </summary>
    public sealed partial class AccuracyPage : 
        global::Windows.UI.Xaml.Controls.Page, 
        global::Windows.UI.Xaml.Markup.IComponentConnector,
        global::Windows.UI.Xaml.Markup.IComponentConnector2
    {
         /// <summary>
         /// AccuracyPage_obj4_Bindings
         /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class AccuracyPage_obj4_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::Windows.UI.Xaml.Markup.IComponentConnector2,
            AccuracyPage.IAccuracyPage_BindingsScopeConnector,
            AccuracyPage.IAccuracyPage_Bindings
        {
            // Fields for each ViewModel used in binding markup.
            private global::OneOf.Core.Models.MM2000.MM2000Module dataRoot;

            // Underlying object from x:Bind Binding
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);


            private global::Windows.UI.Xaml.ResourceDictionary localResources = null;
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
            private bool removedDataContextHandler = false;

            /// <summary>
            /// Gets or sets the reference to Page's Bindings interface (self)
            /// </summary>
            public global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> RootWeakReference
            {
                get; set;
            }

            private global::System.WeakReference obj4;
            private global::OneOf.Components.MM2000OverviewControl obj5;
            private global::OneOf.ViewModels.AccuracyViewModel obj2;
            private global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<System.WeakReference>> dependentBindings = new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<System.WeakReference>>();
            private global::System.Collections.Generic.Dictionary<int, System.WeakReference> elementWeakRefs = new global::System.Collections.Generic.Dictionary<int, System.WeakReference>();

            AccuracyPage_obj4_BindingsTracking bindingsTracking;

            public AccuracyPage_obj4_Bindings()
            {
                bindingsTracking = new AccuracyPage_obj4_BindingsTracking(this);
            }

            // Connect
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                case 2:
                    this.obj2 = (global::OneOf.ViewModels.AccuracyViewModel) target;
                    elementWeakRefs[connectionId] = new global::System.WeakReference(target);
                    NotifyDependentScopes(connectionId);
                    break;
                case 4:
                    this.obj4 = new global::System.WeakReference((global::Windows.UI.Xaml.Controls.Viewbox) target);
                    break;
                case 5:
                    this.obj5 = (global::OneOf.Components.MM2000OverviewControl) target;
                    break;
                default:
                    break;
                }
            }

            // Get BindingConnector
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Windows.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null; // AccuracyPage_obj4_Bindings doesn't support reference type binding
            }

            public System.WeakReference Parent
            {
                get { return _parent; }
                set { if (_parent != value) { _parent = value; RegisterDependenciesOnParents(); } }
            }
            System.WeakReference _parent;

            public bool ContainsElement(int connectionId)
            {
                return false;
            }

            public void RegisterForElementConnection(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                global::System.Collections.Generic.List<System.WeakReference> connectors;
                if (!dependentBindings.TryGetValue(connectionId, out connectors))
                {
                    connectors = new global::System.Collections.Generic.List<System.WeakReference>();
                    dependentBindings.Add(connectionId, connectors);
                }
                connectors.Add(new System.WeakReference(connector));
                NotifyDependentScope(connectionId, connector);
            }

            private void NotifyDependentScopes(int connectionId)
            {
                if (dependentBindings.ContainsKey(connectionId))
                {
                    foreach (var connectorRef in dependentBindings[connectionId])
                    {
                        if (connectorRef.IsAlive)
                        {
                            NotifyDependentScope(connectionId, (global::Windows.UI.Xaml.Markup.IComponentConnector)connectorRef.Target);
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

            private void RegisterDependenciesOnParents()
            {
                System.WeakReference actualParentsParent = _parent; // Register with scope above owner since x:Bind is evaluated at that level
                System.Collections.Generic.List<int> elementsRemaining = new System.Collections.Generic.List<int>();

                elementsRemaining.Add(2);
                while (elementsRemaining.Count > 0 && actualParentsParent != null && actualParentsParent.IsAlive)
                {
                    var bindingsScopeConnector = (IAccuracyPage_BindingsScopeConnector)(actualParentsParent.Target);
                    for (int i = elementsRemaining.Count - 1; i >= 0; i--)
                    {
                        int connId = elementsRemaining[i];

                        if (bindingsScopeConnector.ContainsElement(connId))
                        {
                            bindingsScopeConnector.RegisterForElementConnection(connId, this); // Register this binder on parent
                            elementsRemaining.RemoveAt(i);
                        }
                    }
                    actualParentsParent = bindingsScopeConnector.Parent;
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

            // IAccuracyPage_Bindings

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

                this.initialized = false;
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
                    this.dataRoot = (global::OneOf.Core.Models.MM2000.MM2000Module) newDataRoot;
                    return true;
                }
                return false;
            }

            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                // this is a weak reference because we are owned by the element (as a resource)
                converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }

            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement rootElement;
                    converterLookupRoot.TryGetTarget(out rootElement);
                    localResources = rootElement.Resources;
                    converterLookupRoot = null; // we have our reference now, we don't need this anymore
                }
                return localResources.ContainsKey(key) ? (localResources[key] as global::Windows.UI.Xaml.Data.IValueConverter) : (global::Windows.UI.Xaml.Application.Current.Resources[key] as global::Windows.UI.Xaml.Data.IValueConverter);
            }

            // Update_ methods for each path through data and any unique
            // event paths that lead to the target instance.
            private void Update_(global::OneOf.Core.Models.MM2000.MM2000Module obj, int phase)
            {
                AccuracyPage_obj4_Bindings nestedBindings = this;
                nestedBindings.Update_ViewModel(this.obj2, phase);
            }
            private void Update_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ViewModel_ZoomValue(obj.ZoomValue, phase);
                    }
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_MM2000OverviewControl_AccuracyVm(this.obj5, obj, null);
                }
            }
            private void Update_ViewModel_ZoomValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj4.Target != null)
                    {
                        XamlBindingSetters.Set_Windows_UI_Xaml_FrameworkElement_Width((this.obj4.Target as global::Windows.UI.Xaml.Controls.Viewbox), (double) this.LookupConverter("HeightToMag").Convert(obj, typeof(double), "500", null));
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class AccuracyPage_obj4_BindingsTracking
            {
                global::System.WeakReference<AccuracyPage_obj4_Bindings> weakRefToBindingObj;

                public AccuracyPage_obj4_BindingsTracking(AccuracyPage_obj4_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<AccuracyPage_obj4_Bindings>(obj);
                }

                public AccuracyPage_obj4_Bindings TryGetBindingObject()
                {
                    AccuracyPage_obj4_Bindings bindingObject = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The AccuracyPage_obj4_BindingsTracking will be GC'd soon at this point
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                global::OneOf.ViewModels.AccuracyViewModel cache_ViewModel;
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_ViewModel(null);
                }

                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    AccuracyPage_obj4_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var senderAsType = (sender as global::OneOf.ViewModels.AccuracyViewModel);
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderAsType != null)
                            {
                                bindings.Update_ViewModel_ZoomValue(senderAsType.ZoomValue, DATA_CHANGED);
                            }
                       }
                       else if (propName == "ZoomValue")
                       {
                           if (senderAsType != null)
                           {
                               bindings.Update_ViewModel_ZoomValue(senderAsType.ZoomValue, DATA_CHANGED);
                           }
                       }
                    }
                }
                public void UpdateChildListeners_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (this.cache_ViewModel != null )
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) this.cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            this.cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) this.cache_ViewModel).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// AccuracyPage_obj7_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class AccuracyPage_obj7_Bindings :
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::Windows.UI.Xaml.Markup.IComponentConnector2,
            AccuracyPage.IAccuracyPage_BindingsScopeConnector,
            AccuracyPage.IAccuracyPage_Bindings
        {
            // Fields for each ViewModel used in binding markup.
            private global::OneOf.Core.Models.AccousticDevice dataRoot;

            // Underlying object from x:Bind Binding
            private bool initialized = false;
            private const int NOT_PHASED = (1 << 31);
            private const int DATA_CHANGED = (1 << 30);


            private global::Windows.UI.Xaml.ResourceDictionary localResources = null;
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
            private bool removedDataContextHandler = false;

            /// <summary>
            /// Gets or sets the reference to Page's Bindings interface (self)
            /// </summary>
            public global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> RootWeakReference
            {
                get; set;
            }

            private global::System.WeakReference obj7;
            private global::OneOf.Components.DeviceOverviewControl obj8;
            private global::OneOf.ViewModels.AccuracyViewModel obj2;
            private global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<System.WeakReference>> dependentBindings = new global::System.Collections.Generic.Dictionary<int, global::System.Collections.Generic.List<System.WeakReference>>();
            private global::System.Collections.Generic.Dictionary<int, System.WeakReference> elementWeakRefs = new global::System.Collections.Generic.Dictionary<int, System.WeakReference>();

            AccuracyPage_obj7_BindingsTracking bindingsTracking;

            public AccuracyPage_obj7_Bindings()
            {
                bindingsTracking = new AccuracyPage_obj7_BindingsTracking(this);
            }

            // Connect
            public void Connect(int connectionId, object target)
            {
                switch (connectionId)
                {
                case 2:
                    this.obj2 = (global::OneOf.ViewModels.AccuracyViewModel) target;
                    elementWeakRefs[connectionId] = new global::System.WeakReference(target);
                    NotifyDependentScopes(connectionId);
                    break;
                case 7:
                    this.obj7 = new global::System.WeakReference((global::Windows.UI.Xaml.Controls.Viewbox) target);
                    break;
                case 8:
                    this.obj8 = (global::OneOf.Components.DeviceOverviewControl) target;
                    bindingsTracking.RegisterTwoWayListener_8(this.obj8);
                    break;
                default:
                    break;
                }
            }

            // Get BindingConnector
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::Windows.UI.Xaml.Markup.IComponentConnector GetBindingConnector(int connectionId, object target)
            {
                return null; // AccuracyPage_obj7_Bindings doesn't support reference type binding
            }

            public System.WeakReference Parent
            {
                get { return _parent; }
                set { if (_parent != value) { _parent = value; RegisterDependenciesOnParents(); } }
            }
            System.WeakReference _parent;

            public bool ContainsElement(int connectionId)
            {
                return false;
            }

            public void RegisterForElementConnection(int connectionId, global::Windows.UI.Xaml.Markup.IComponentConnector connector)
            {
                global::System.Collections.Generic.List<System.WeakReference> connectors;
                if (!dependentBindings.TryGetValue(connectionId, out connectors))
                {
                    connectors = new global::System.Collections.Generic.List<System.WeakReference>();
                    dependentBindings.Add(connectionId, connectors);
                }
                connectors.Add(new System.WeakReference(connector));
                NotifyDependentScope(connectionId, connector);
            }

            private void NotifyDependentScopes(int connectionId)
            {
                if (dependentBindings.ContainsKey(connectionId))
                {
                    foreach (var connectorRef in dependentBindings[connectionId])
                    {
                        if (connectorRef.IsAlive)
                        {
                            NotifyDependentScope(connectionId, (global::Windows.UI.Xaml.Markup.IComponentConnector)connectorRef.Target);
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

            private void RegisterDependenciesOnParents()
            {
                System.WeakReference actualParentsParent = _parent; // Register with scope above owner since x:Bind is evaluated at that level
                System.Collections.Generic.List<int> elementsRemaining = new System.Collections.Generic.List<int>();

                elementsRemaining.Add(2);
                while (elementsRemaining.Count > 0 && actualParentsParent != null && actualParentsParent.IsAlive)
                {
                    var bindingsScopeConnector = (IAccuracyPage_BindingsScopeConnector)(actualParentsParent.Target);
                    for (int i = elementsRemaining.Count - 1; i >= 0; i--)
                    {
                        int connId = elementsRemaining[i];

                        if (bindingsScopeConnector.ContainsElement(connId))
                        {
                            bindingsScopeConnector.RegisterForElementConnection(connId, this); // Register this binder on parent
                            elementsRemaining.RemoveAt(i);
                        }
                    }
                    actualParentsParent = bindingsScopeConnector.Parent;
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

            // IAccuracyPage_Bindings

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

                this.initialized = false;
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
                    this.dataRoot = (global::OneOf.Core.Models.AccousticDevice) newDataRoot;
                    return true;
                }
                return false;
            }

            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                // this is a weak reference because we are owned by the element (as a resource)
                converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }

            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (localResources == null)
                {
                    global::Windows.UI.Xaml.FrameworkElement rootElement;
                    converterLookupRoot.TryGetTarget(out rootElement);
                    localResources = rootElement.Resources;
                    converterLookupRoot = null; // we have our reference now, we don't need this anymore
                }
                return localResources.ContainsKey(key) ? (localResources[key] as global::Windows.UI.Xaml.Data.IValueConverter) : (global::Windows.UI.Xaml.Application.Current.Resources[key] as global::Windows.UI.Xaml.Data.IValueConverter);
            }

            // Update_ methods for each path through data and any unique
            // event paths that lead to the target instance.
            private void Update_(global::OneOf.Core.Models.AccousticDevice obj, int phase)
            {
                AccuracyPage_obj7_Bindings nestedBindings = this;
                this.bindingsTracking.UpdateChildListeners_(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_RequiredPosition(obj.RequiredPosition, phase);
                        this.Update_RequiresPositionChange(obj.RequiresPositionChange, phase);
                        this.Update_RequiresUserValidation(obj.RequiresUserValidation, phase);
                        this.Update_RequiresDemag(obj.RequiresDemag, phase);
                    }
                }
                nestedBindings.Update_ViewModel(this.obj2, phase);
            }
            private void Update_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_ViewModel(obj);
                if (obj != null)
                {
                    if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                    {
                        this.Update_ViewModel_ZoomValue(obj.ZoomValue, phase);
                        this.Update_ViewModel_NavigateToDetailsCommand(obj.NavigateToDetailsCommand, phase);
                    }
                }
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_AccuracyVm(this.obj8, obj, null);
                }
            }
            private void Update_RequiredPosition(global::CommunicationApi.Enums.DevicePosition obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiredPosition(this.obj8, obj);
                }
            }
            private void Update_RequiresPositionChange(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiresPositionChange(this.obj8, obj);
                }
            }
            private void Update_RequiresUserValidation(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiresUserValidation(this.obj8, obj);
                }
            }
            private void Update_RequiresDemag(bool obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_RequiresDemag(this.obj8, obj);
                }
            }
            private void Update_ViewModel_ZoomValue(double obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj7.Target != null)
                    {
                        XamlBindingSetters.Set_Windows_UI_Xaml_FrameworkElement_Width((this.obj7.Target as global::Windows.UI.Xaml.Controls.Viewbox), (double) this.LookupConverter("HeightToMag").Convert(obj, typeof(double), "500", null));
                    }
                }
            }
            private void Update_ViewModel_NavigateToDetailsCommand(global::System.Windows.Input.ICommand obj, int phase)
            {
                if ((phase & (NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    XamlBindingSetters.Set_OneOf_Components_DeviceOverviewControl_Command(this.obj8, obj, null);
                }
            }

            private void UpdateTwoWay_8_RequiredPosition()
            {
                if(!initialized)
                {
                    return;
                }
                if (dataRoot != null)
                {
                    dataRoot.RequiredPosition = this.obj8.RequiredPosition;
                }
            }
            private void UpdateTwoWay_8_RequiresPositionChange()
            {
                if(!initialized)
                {
                    return;
                }
                if (dataRoot != null)
                {
                    dataRoot.RequiresPositionChange = this.obj8.RequiresPositionChange;
                }
            }
            private void UpdateTwoWay_8_RequiresUserValidation()
            {
                if(!initialized)
                {
                    return;
                }
                if (dataRoot != null)
                {
                    dataRoot.RequiresUserValidation = this.obj8.RequiresUserValidation;
                }
            }
            private void UpdateTwoWay_8_RequiresDemag()
            {
                if(!initialized)
                {
                    return;
                }
                if (dataRoot != null)
                {
                    dataRoot.RequiresDemag = this.obj8.RequiresDemag;
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class AccuracyPage_obj7_BindingsTracking
            {
                global::System.WeakReference<AccuracyPage_obj7_Bindings> weakRefToBindingObj;

                public AccuracyPage_obj7_BindingsTracking(AccuracyPage_obj7_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<AccuracyPage_obj7_Bindings>(obj);
                }

                public AccuracyPage_obj7_Bindings TryGetBindingObject()
                {
                    AccuracyPage_obj7_Bindings bindingObject = null;
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The AccuracyPage_obj7_BindingsTracking will be GC'd soon at this point
                            this.weakRefToBindingObj = null;
                            ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }

                global::OneOf.ViewModels.AccuracyViewModel cache_ViewModel;
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_ViewModel(null);
                }

                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    AccuracyPage_obj7_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var senderAsType = (sender as global::OneOf.Core.Models.AccousticDevice);
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderAsType != null)
                            {
                                bindings.Update_RequiredPosition(senderAsType.RequiredPosition, DATA_CHANGED);
                                bindings.Update_RequiresPositionChange(senderAsType.RequiresPositionChange, DATA_CHANGED);
                                bindings.Update_RequiresUserValidation(senderAsType.RequiresUserValidation, DATA_CHANGED);
                                bindings.Update_RequiresDemag(senderAsType.RequiresDemag, DATA_CHANGED);
                            }
                       }
                       else if (propName == "RequiredPosition")
                       {
                           if (senderAsType != null)
                           {
                               bindings.Update_RequiredPosition(senderAsType.RequiredPosition, DATA_CHANGED);
                           }
                       }
                       else if (propName == "RequiresPositionChange")
                       {
                           if (senderAsType != null)
                           {
                               bindings.Update_RequiresPositionChange(senderAsType.RequiresPositionChange, DATA_CHANGED);
                           }
                       }
                       else if (propName == "RequiresUserValidation")
                       {
                           if (senderAsType != null)
                           {
                               bindings.Update_RequiresUserValidation(senderAsType.RequiresUserValidation, DATA_CHANGED);
                           }
                       }
                       else if (propName == "RequiresDemag")
                       {
                           if (senderAsType != null)
                           {
                               bindings.Update_RequiresDemag(senderAsType.RequiresDemag, DATA_CHANGED);
                           }
                       }
                    }
                }
                public void UpdateChildListeners_(global::OneOf.Core.Models.AccousticDevice obj)
                {
                    AccuracyPage_obj7_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) bindings.dataRoot).PropertyChanged -= PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) obj).PropertyChanged += PropertyChanged_;
                        }
                    }
                }
                public void PropertyChanged_ViewModel(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    AccuracyPage_obj7_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        var senderAsType = (sender as global::OneOf.ViewModels.AccuracyViewModel);
                        if (string.IsNullOrEmpty(propName))
                        {
                            if (senderAsType != null)
                            {
                                bindings.Update_ViewModel_ZoomValue(senderAsType.ZoomValue, DATA_CHANGED);
                                bindings.Update_ViewModel_NavigateToDetailsCommand(senderAsType.NavigateToDetailsCommand, DATA_CHANGED);
                            }
                       }
                       else if (propName == "ZoomValue")
                       {
                           if (senderAsType != null)
                           {
                               bindings.Update_ViewModel_ZoomValue(senderAsType.ZoomValue, DATA_CHANGED);
                           }
                       }
                       else if (propName == "NavigateToDetailsCommand")
                       {
                           if (senderAsType != null)
                           {
                               bindings.Update_ViewModel_NavigateToDetailsCommand(senderAsType.NavigateToDetailsCommand, DATA_CHANGED);
                           }
                       }
                    }
                }
                public void UpdateChildListeners_ViewModel(global::OneOf.ViewModels.AccuracyViewModel obj)
                {
                    if (obj != cache_ViewModel)
                    {
                        if (this.cache_ViewModel != null )
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged) this.cache_ViewModel).PropertyChanged -= PropertyChanged_ViewModel;
                            this.cache_ViewModel = null;
                        }
                        if (obj != null)
                        {
                            cache_ViewModel = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged) this.cache_ViewModel).PropertyChanged += PropertyChanged_ViewModel;
                        }
                    }
                }
                public void RegisterTwoWayListener_8(global::OneOf.Components.DeviceOverviewControl sourceObject)
                {
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiredPositionProperty, (s, p) =>
                    {
                        AccuracyPage_obj7_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_8_RequiredPosition();
                        }
                    });
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiresPositionChangeProperty, (s, p) =>
                    {
                        AccuracyPage_obj7_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_8_RequiresPositionChange();
                        }
                    });
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiresUserValidationProperty, (s, p) =>
                    {
                        AccuracyPage_obj7_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_8_RequiresUserValidation();
                        }
                    });
                    sourceObject.RegisterPropertyChangedCallback(global::OneOf.Components.DeviceOverviewControl.RequiresDemagProperty, (s, p) =>
                    {
                        AccuracyPage_obj7_Bindings bindings = TryGetBindingObject();
                        if (bindings != null)
                        {
                            bindings.UpdateTwoWay_8_RequiresDemag();
                        }
                    });
                }
            }
        }
    }
}

#pragma warning restore 1591
