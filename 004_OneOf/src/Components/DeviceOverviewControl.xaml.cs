/*
 * Keeps operation views in a device overview in step with data items that raise PropertyChanged.
 * Each binding class holds one data root. It pushes that root's Depth, Index, IsInfinite and
 * Duration to an OperationControl, pushes a Title converted from MySelf, and fills a TextBlock
 * through a description converter. Elements arrive through Connect, converters resolve through
 * SetConverterLookupRoot and LookupConverter, and a data context arrives through
 * DataContextChangedHandler or SetDataRoot before Update or Initialize run the full refresh. A
 * companion tracking object subscribes to the root's and MySelf's PropertyChanged and routes each
 * notification back into the matching per-property setter with DATA_CHANGED. The tracker holds its
 * binding object only weakly and drops every subscription once that object is gone, while Recycle
 * and StopTracking drop them on request.
 */
using System.ComponentModel;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Markup;

namespace OneOf.Components
{
    public sealed partial class DeviceOverviewControl : UserControl, INotifyPropertyChanged, IComponentConnector, IComponentConnector2
    {
        private partial class DeviceOverviewControl_obj15_Bindings:
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::OneOf.Components.DeviceOverviewControl.IDeviceOverviewControl_Bindings
        {
            /// <summary>
            /// Update_MySelf
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                // The listener swap runs before the phase test, so the subscription moves to the
                // new MySelf object even on a phase that writes nothing; passing the same instance
                // again leaves the subscription untouched.
                this.bindingsTracking.UpdateChildListeners_MySelf(obj);
                // The mask lets through phase 1, the NOT_PHASED flag used by a full Update and the
                // DATA_CHANGED flag used by notifications; phase 1 gives 1 & mask = 1 and writes,
                // while phase 0 or 2 gives 0 and writes nothing.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    // The OperationControl is reached through a weak reference, so once it has
                    // been collected the pattern fails and the Title write is skipped instead of
                    // throwing.
                    if (this.obj15.Target is OneOf.Components.OperationControl element)
                    {
                        // Title is not MySelf itself but the string OperationDisplayNameConverter
                        // returns for it, called with target type string and no parameter or
                        // language; the cast expects the converter to hand back a string or null.
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Title(element, (global::System.String)LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
                    }
                    // In this binding the TextBlock obj16 is filled from the same MySelf object
                    // through OperationDescriptionConverter, so any refresh of MySelf updates both
                    // the title and the description; obj16 is used directly with no weak-reference
                    // check.
                    OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(this.obj16, (global::System.String)LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
                else
                {
                }
            }
            
            /// <summary>
            /// Update_Depth
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                // Depth is copied unchanged with no converter, and only when the phase passes the
                // same three-flag mask as the other setters.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj15.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth(element, obj);
                    }
                }
                else
                {
                }
            }
            
            /// <summary>
            /// Update_Index
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                // Index is copied unchanged; a phase outside the mask leaves the control's
                // previous Index in place.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj15.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Index(element, obj);
                    }
                }
                else
                {
                }
            }
            
            /// <summary>
            /// Update_IsInfinite
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                // IsInfinite is passed through as a plain boolean; nothing here reconciles it with
                // Duration.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj15.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite(element, obj);
                    }
                }
                else
                {
                }
            }
            
            /// <summary>
            /// Update_Duration
            /// </summary>
            private void Update_Duration(int obj, int phase)
            {
                // Duration is passed through as the raw integer; no unit conversion happens in
                // this setter.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj15.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration(element, obj);
                    }
                }
                else
                {
                }
            }
            
            /// <summary>
            /// DeviceOverviewControl_obj15_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class DeviceOverviewControl_obj15_BindingsTracking
            {
                
                /// <summary>
                /// Only a weak reference is held because the model objects keep this tracker alive
                /// through their PropertyChanged subscriptions; that must not keep the binding
                /// object, and with it the UI elements, from being collected.
                /// </summary>
                private global::System.WeakReference<DeviceOverviewControl_obj15_Bindings> weakRefToBindingObj;
                
                /// <summary>
                /// Holds the Operation currently subscribed with PropertyChanged_MySelf, or null
                /// when none is; UpdateChildListeners_MySelf compares against it by reference.
                /// </summary>
                private global::OneOf.Core.Models.Operation cache_MySelf;
                
                public DeviceOverviewControl_obj15_BindingsTracking(DeviceOverviewControl_obj15_Bindings obj)
                {
                    // The tracker is created by its binding object's constructor, so the weak
                    // target is live from the start.
                    this.weakRefToBindingObj = new global::System.WeakReference<DeviceOverviewControl_obj15_Bindings>(obj);
                }
                
                /// <summary>
                /// Returns the live binding object, or null once it has been collected or an
                /// earlier call already found it gone.
                /// </summary>
                public DeviceOverviewControl_obj15_Bindings TryGetBindingObject()
                {
                    DeviceOverviewControl_obj15_Bindings bindingObject = null;
                    
                    if (this.weakRefToBindingObj != null)
                    {
                        // TryGetTarget leaves bindingObject null when the target has been
                        // collected, which selects the cleanup branch below.
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // The field is cleared before releasing listeners because
                            // ReleaseAllListeners calls UpdateChildListeners_, which calls this
                            // method again; with the field already null the nested call returns
                            // null at once instead of recursing.
                            this.weakRefToBindingObj = null;
                            // Once the binding object is gone the notifications have nowhere to
                            // go, so every subscription is dropped; UpdateChildListeners_ cannot
                            // reach the root at this point, so only the MySelf subscription is
                            // actually removed here.
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                public void ReleaseAllListeners()
                {
                    // Passing null only unsubscribes from the current root; the binding object's
                    // dataRoot field keeps its value, so a later Update resubscribes to the same
                    // item.
                    this.UpdateChildListeners_(null);
                    // Passing null detaches from MySelf and clears cache_MySelf, leaving no MySelf
                    // subscription behind.
                    this.UpdateChildListeners_MySelf(null);
                }
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    // A notification that arrives after the binding object has been collected is
                    // ignored, and TryGetBindingObject drops the remaining subscriptions as a side
                    // effect.
                    DeviceOverviewControl_obj15_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        // The `as` cast yields null for a sender of any other type, and every
                        // branch below then does nothing.
                        global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag dataSource = sender as global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag;

                        // A null or empty property name is the INotifyPropertyChanged signal that
                        // all properties may have changed, so all five values are re-read from the
                        // source.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(dataSource != null)
                            {
                                // DATA_CHANGED always passes the setters' phase mask, so each of
                                // these calls writes its target; Update_MySelf also re-points the
                                // MySelf subscription if the instance changed.
                                bindings.Update_MySelf(
                                    dataSource.MySelf, DATA_CHANGED);
                                bindings.Update_Depth(
                                    dataSource.Depth, DATA_CHANGED);
                                bindings.Update_Index(
                                    dataSource.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite(
                                    dataSource.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration(
                                    dataSource.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A named change refreshes only the matching target; for example,
                            // "Depth" runs just Update_Depth. The comparison is an exact,
                            // case-sensitive match on the name.
                            switch(propName)
                            {
                                case "MySelf":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_MySelf(dataSource.MySelf, DATA_CHANGED);
                                    }
                                    break;
                                case "Depth":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Depth(dataSource.Depth, DATA_CHANGED);
                                    }
                                    break;
                                case "Index":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Index(dataSource.Index, DATA_CHANGED);
                                    }
                                    break;
                                case "IsInfinite":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_IsInfinite(dataSource.IsInfinite, DATA_CHANGED);
                                    }
                                    break;
                                case "Duration":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Duration(dataSource.Duration, DATA_CHANGED);
                                    }
                                    break;
                                // Notifications for any other property name are ignored; they
                                // cause no refresh.
                                default:
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the root subscription to obj, or with null just removes it; the binding
                /// object must still be alive for anything to happen.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.Sequences.MM2000.MM2000Demag obj)
                {
                    DeviceOverviewControl_obj15_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Unsubscribing from the current root first keeps repeated refreshes from
                        // stacking handlers: calling Update twice with root R detaches and
                        // reattaches once, leaving a single handler.
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        // A null obj leaves dataRoot on the old item and only drops its
                        // subscription; a non-null obj must implement INotifyPropertyChanged or
                        // the cast below throws.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Both branches are empty, so a change inside the MySelf object refreshes no
                /// target; the only effect is TryGetBindingObject's cleanup when the binding object
                /// is gone.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    DeviceOverviewControl_obj15_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                        }
                    }
                }
                /// <summary>
                /// Re-points the MySelf subscription. The same instance, compared by reference,
                /// causes no work, so repeated refreshes never subscribe twice to one object.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != this.cache_MySelf)
                    {
                        // The old object is detached first so that it stops calling
                        // PropertyChanged_MySelf once it is no longer the bound MySelf.
                        if (this.cache_MySelf != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_MySelf).PropertyChanged -= this.PropertyChanged_MySelf;
                            // The cache is cleared before the null check so that passing null ends
                            // with no subscription and a null cache.
                            this.cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            this.cache_MySelf = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_MySelf;
                        }
                    }
                }
            }
        };
        /// <summary>
        /// DeviceOverviewControl_obj18_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class DeviceOverviewControl_obj18_Bindings:
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::OneOf.Components.DeviceOverviewControl.IDeviceOverviewControl_Bindings
        {
            
            /// <summary>
            /// The item currently bound; set by SetDataRoot and UpdateChildListeners_, and left on
            /// the previous item when a null data context arrives.
            /// </summary>
            private global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement dataRoot;
            
            /// <summary>
            /// Set by Update and cleared by StopTracking; Initialize uses it so the first full
            /// refresh runs only once per tracking period.
            /// </summary>
            private bool initialized = false;
            
            /// <summary>
            /// 1 &lt;&lt; 31 is the sign bit, so this constant is int.MinValue; the phase tests use
            /// bitwise AND, so the sign has no effect there.
            /// </summary>
            private const int NOT_PHASED = (1 << 31);
            
            /// <summary>
            /// A bit separate from both NOT_PHASED and phase 1, so the mask accepts a
            /// notification-driven update on its own.
            /// </summary>
            private const int DATA_CHANGED = (1 << 30);
            
            /// <summary>
            /// Cached resource dictionary of the lookup root; null until the first LookupConverter
            /// call fills it.
            /// </summary>
            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            
            /// <summary>
            /// Set by SetConverterLookupRoot and cleared after the first converter lookup, once its
            /// Resources have been cached.
            /// </summary>
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
            
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// The OperationControl is held weakly, and every setter re-reads Target, so a
            /// collected control simply stops receiving values.
            /// </summary>
            private global::System.WeakReference obj18;
            
            /// <summary>
            /// The description TextBlock is held strongly and written directly by Update_.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj19;
            
            /// <summary>
            /// Owns every PropertyChanged subscription this binding makes; it is created in the
            /// constructor so it exists before Connect, SetDataRoot or Update can use it.
            /// </summary>
            private DeviceOverviewControl_obj18_BindingsTracking bindingsTracking;

            public DeviceOverviewControl_obj18_Bindings()
            {
                this.bindingsTracking = new DeviceOverviewControl_obj18_BindingsTracking(this);
            }

            /// <summary>
            /// Maps connection ids to targets: 18 is the OperationControl, stored weakly, and 19 is
            /// the TextBlock. Other ids are ignored, and a target of the wrong type throws
            /// InvalidCastException.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 18:
                        {
                            this.obj18 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                        }
                        break;
                    case 19:
                        {
                            this.obj19 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// A non-null data context becomes the new root and triggers a full refresh. A null one
            /// only releases the listeners, so the targets keep showing the old values.
            /// </summary>
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Passes the item, its index and the phase as an int to the overload that takes them,
            /// and returns the next phase that overload reports.
            /// </summary>
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            
            /// <summary>
            /// Resetting the template and recycling do the same thing here: both drop
            /// subscriptions.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            
            public void Recycle()
            {
                // Only the subscriptions are released; dataRoot and the initialized flag stay as
                // they are, so Initialize will not refresh again after a recycle.
                this.bindingsTracking.ReleaseAllListeners();
            }
            
            /// <summary>
            /// The first call after construction or after StopTracking runs a full Update, and
            /// later calls do nothing until StopTracking clears the flag.
            /// </summary>
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// NOT_PHASED passes every setter's mask, so all targets are written from the current
            /// root, including the description when the root is null.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                // The flag is set only after the refresh completes, so if a converter throws, a
                // later Initialize retries.
                initialized = true;
            }

            /// <summary>
            /// Drops the subscriptions and clears initialized, so the next Initialize performs a
            /// complete refresh and re-subscribes.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// Any connection id throws ArgumentException; as the message states, this binding has
            /// no unloadable elements to disconnect.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Releases the old subscriptions before taking the new root, so the old item and its
            /// MySelf stop notifying. The return value tells the caller whether a refresh should
            /// follow.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // The cast throws InvalidCastException if the data context is not an
                    // MM2000WatchPlacement; no subscription is made here, as Update_ does that.
                    this.dataRoot = (global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement)newDataRoot;
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Needs to be called before the first LookupConverter call, which reads this root's
            /// Resources once and then drops the reference.
            /// </summary>
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                this.converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
            
            /// <summary>
            /// Resolves a converter by resource key, first from the lookup root's resources and
            /// then from the application's.
            /// </summary>
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (this.localResources is null)
                {
                    global::Windows.UI.Xaml.FrameworkElement rootElement;
                    converterLookupRoot.TryGetTarget(out rootElement);
                    // Resources are copied from the root the first time a converter is needed;
                    // afterwards the cached dictionary is used, and the root is never consulted
                    // again.
                    this.localResources = rootElement.Resources;
                    this.converterLookupRoot = null;
                }
                // A key found locally wins; otherwise the application-level resources are used. If
                // both define OperationDescriptionConverter, the local one is returned.
                return (global::Windows.UI.Xaml.Data.IValueConverter) (this.localResources.ContainsKey(key)
                    ? this.localResources[key]
                    : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }
            
            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement obj, int phase)
            {
                // The root subscription is moved to obj before any value is read; with a null obj
                // this only removes the old subscription.
                this.bindingsTracking.UpdateChildListeners_(obj);
                // With no root, none of the OperationControl setters run, so it keeps its previous
                // Title, Depth, Index, IsInfinite and Duration.
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
            
                        // The values are read through the Operation type. MySelf goes first, so
                        // its subscription is re-pointed before the plain values are copied.
                        this.Update_MySelf(((global::OneOf.Core.Models.Operation)obj).MySelf, phase);
                        this.Update_Depth(((global::OneOf.Core.Models.Operation)obj).Depth, phase);
                        this.Update_Index(((global::OneOf.Core.Models.Operation)obj).Index, phase);
                        this.Update_IsInfinite(((global::OneOf.Core.Models.Operation)obj).IsInfinite, phase);
                        this.Update_Duration(((global::OneOf.Core.Models.Operation)obj).Duration, phase);
                    }
                }
                else
                {
                }

                // The description sits outside the null check, so with a null root the converter
                // receives null and the TextBlock shows whatever it returns for that. It is
                // converted from the whole root and is refreshed only by this method, not by
                // property notifications.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(this.obj19, (global::System.String)LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
                else
                {
                }
            }
            /// <summary>
            /// This version writes only the OperationControl's title; the TextBlock is not touched
            /// here, unlike the first binding, where MySelf also drives obj16.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_MySelf(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj18.Target is OneOf.Components.OperationControl element)
                    {
                        // The title text comes from OperationDisplayNameConverter applied to
                        // MySelf; a collected OperationControl makes this a no-op.
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Title(element, (global::System.String)LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// Copies Depth straight to the control whenever the phase passes the mask.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj18.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// Copies Index straight to the control; the value is not range-checked here.
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj18.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Index(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// Copies the IsInfinite flag as is.
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj18.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// Copies Duration as the raw integer.
            /// </summary>
            private void Update_Duration(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj18.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// DeviceOverviewControl_obj18_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private class DeviceOverviewControl_obj18_BindingsTracking
            {
                
                /// <summary>
                /// The weak link back to the binding object, so that subscriptions held by model
                /// items do not keep that object alive.
                /// </summary>
                private global::System.WeakReference<DeviceOverviewControl_obj18_Bindings> weakRefToBindingObj;
                
                /// <summary>
                /// The MySelf instance currently subscribed, or null when none is subscribed.
                /// </summary>
                private global::OneOf.Core.Models.Operation cache_MySelf;
                
                public DeviceOverviewControl_obj18_BindingsTracking(DeviceOverviewControl_obj18_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<DeviceOverviewControl_obj18_Bindings>(obj);
                }
                
                /// <summary>
                /// Returns the live binding object or null; on first discovering it has been
                /// collected, clears the reference and drops subscriptions.
                /// </summary>
                public DeviceOverviewControl_obj18_Bindings TryGetBindingObject()
                {
                    DeviceOverviewControl_obj18_Bindings bindingObject = null;
                    
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            // Clearing the reference first makes the nested TryGetBindingObject
                            // call inside ReleaseAllListeners return null at once, ending the
                            // recursion after one level.
                            this.weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                /// <summary>
                /// Used by Recycle, StopTracking, SetDataRoot and the collected-object cleanup; it
                /// drops the root and MySelf subscriptions but keeps the binding's dataRoot value.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_MySelf(null);
                }
                /// <summary>
                /// Handles changes on the watch-placement root. It refreshes only the
                /// OperationControl values; the description TextBlock is not re-converted by a
                /// notification.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    DeviceOverviewControl_obj18_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not an MM2000WatchPlacement yields null here and is
                        // then ignored.
                        global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement dataSource = sender as global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement;

                        // A null or empty name means all properties; for example, raising
                        // PropertyChanged with string.Empty rewrites all five OperationControl
                        // values.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(dataSource != null)
                            {
                                bindings.Update_MySelf(
                                    dataSource.MySelf, DATA_CHANGED);
                                bindings.Update_Depth(
                                    dataSource.Depth, DATA_CHANGED);
                                bindings.Update_Index(
                                    dataSource.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite(
                                    dataSource.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration(
                                    dataSource.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // Exact, case-sensitive name match; for example, "index" in lower case
                            // matches no case and is ignored.
                            switch(propName)
                            {
                                case "MySelf":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_MySelf(dataSource.MySelf, DATA_CHANGED);
                                    }
                                    break;
                                case "Depth":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Depth(dataSource.Depth, DATA_CHANGED);
                                    }
                                    break;
                                case "Index":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Index(dataSource.Index, DATA_CHANGED);
                                    }
                                    break;
                                case "IsInfinite":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_IsInfinite(dataSource.IsInfinite, DATA_CHANGED);
                                    }
                                    break;
                                case "Duration":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Duration(dataSource.Duration, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Swaps the root subscription; if the binding object is already gone, nothing is
                /// detached or attached.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.Sequences.MM2000.MM2000WatchPlacement obj)
                {
                    DeviceOverviewControl_obj18_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // Detaching before attaching keeps a single handler even when obj is the
                        // same item as the current root.
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        if (obj != null)
                        {
                            // dataRoot is overwritten only for a non-null obj, so releasing with
                            // null keeps the item for a later refresh.
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// Receives MySelf notifications but takes no action on them; property changes
                /// inside MySelf do not refresh the title.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    DeviceOverviewControl_obj18_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                        }
                    }
                }
                /// <summary>
                /// Does nothing when obj is the cached instance; otherwise detaches the old one and
                /// attaches the new one.
                /// </summary>
                public void UpdateChildListeners_MySelf(global::OneOf.Core.Models.Operation obj)
                {
                    if (obj != this.cache_MySelf)
                    {
                        if (this.cache_MySelf != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)this.cache_MySelf).PropertyChanged -= this.PropertyChanged_MySelf;
                            // Clearing the cache here makes a null argument end with no
                            // subscription at all.
                            this.cache_MySelf = null;
                        }
                        if (obj != null)
                        {
                            this.cache_MySelf = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_MySelf;
                        }
                    }
                }
            }
        };
        /// <summary>
        /// DeviceOverviewControl_obj21_Bindings
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private partial class DeviceOverviewControl_obj21_Bindings:
            global::Windows.UI.Xaml.IDataTemplateExtension,
            global::Windows.UI.Xaml.Markup.IDataTemplateComponent,
            global::Windows.UI.Xaml.Markup.IComponentConnector,
            global::OneOf.Components.DeviceOverviewControl.IDeviceOverviewControl_Bindings
        {
            
            /// <summary>
            /// The demag operation item currently bound; it stays on the previous item after a null
            /// data context.
            /// </summary>
            private global::OneOf.Core.Models.DemagOperation dataRoot;
            
            /// <summary>
            /// True between a completed Update and the next StopTracking; it gates Initialize.
            /// </summary>
            private bool initialized = false;
            
            /// <summary>
            /// Sign-bit flag that full refreshes pass as the phase; it always passes the setters'
            /// mask.
            /// </summary>
            private const int NOT_PHASED = (1<<31);
            
            /// <summary>
            /// Phase flag passed by change notifications so that they pass the mask without being
            /// phase 1.
            /// </summary>
            private const int DATA_CHANGED = (1<<30);
            
            /// <summary>
            /// Filled on the first converter lookup and reused for every later one.
            /// </summary>
            private global::Windows.UI.Xaml.ResourceDictionary localResources;
            
            /// <summary>
            /// Weak so this binding does not keep the root element alive before the first lookup;
            /// it is dropped after that lookup.
            /// </summary>
            private global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement> converterLookupRoot;
            
            private bool removedDataContextHandler = false;
            
            /// <summary>
            /// Weak handle to the OperationControl; writes are skipped once it has been collected.
            /// </summary>
            private global::System.WeakReference obj21;
            
            /// <summary>
            /// Strong reference to the TextBlock that receives the converted description.
            /// </summary>
            private global::Windows.UI.Xaml.Controls.TextBlock obj22;
            
            /// <summary>
            /// Tracks this binding's PropertyChanged subscriptions; created once per binding
            /// object.
            /// </summary>
            private DeviceOverviewControl_obj21_BindingsTracking bindingsTracking;

            public DeviceOverviewControl_obj21_Bindings()
            {
                // The tracker needs the binding object at construction so it can route
                // notifications back to it.
                this.bindingsTracking = new DeviceOverviewControl_obj21_BindingsTracking(this);
            }

            /// <summary>
            /// Id 21 is the OperationControl, kept weakly, and id 22 is the TextBlock; a target of
            /// another type makes the cast throw.
            /// </summary>
            public void Connect(int connectionId, object target)
            {
                switch(connectionId)
                {
                    case 21:
                        {
                            this.obj21 = new global::System.WeakReference((global::OneOf.Components.OperationControl)target);
                        }
                        break;
                    case 22:
                        {
                            this.obj22 = (global::Windows.UI.Xaml.Controls.TextBlock)target;
                        }
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Only a non-null new data context leads to a refresh; a null one just releases
            /// subscriptions and leaves the displayed values.
            /// </summary>
            public void DataContextChangedHandler(global::Windows.UI.Xaml.FrameworkElement sender, global::Windows.UI.Xaml.DataContextChangedEventArgs args)
            {
                if(SetDataRoot(args.NewValue))
                {
                    Update();
                }
            }
            
            /// <summary>
            /// Forwards the container's item, index and phase to the overload and returns the phase
            /// it asks for next.
            /// </summary>
            public int ProcessBindings(global::Windows.UI.Xaml.Controls.ContainerContentChangingEventArgs args)
            {
                int nextPhase = -1;
                ProcessBindings(args.Item, args.ItemIndex, (int)args.Phase, out nextPhase);
                return nextPhase;
            }
            
            /// <summary>
            /// Same effect as Recycle.
            /// </summary>
            public void ResetTemplate()
            {
                Recycle();
            }
            
            public void Recycle()
            {
                // Drops subscriptions but leaves the initialized flag set, so Initialize will not
                // refresh until StopTracking has run.
                this.bindingsTracking.ReleaseAllListeners();
            }
            
            /// <summary>
            /// The first call after construction or after StopTracking performs the refresh;
            /// repeated calls are no-ops.
            /// </summary>
            public void Initialize()
            {
                if(!initialized)
                {
                    Update();
                }
            }
            
            /// <summary>
            /// A full refresh from dataRoot with NOT_PHASED, which writes every target.
            /// </summary>
            public void Update()
            {
                Update_(this.dataRoot, NOT_PHASED);
                initialized = true;
            }

            /// <summary>
            /// Releases subscriptions and resets the flag so the next Initialize refreshes and
            /// re-subscribes.
            /// </summary>
            public void StopTracking()
            {
                this.bindingsTracking.ReleaseAllListeners();
                initialized = false;
            }

            /// <summary>
            /// Always throws ArgumentException, whatever the id.
            /// </summary>
            public void DisconnectUnloadedObject(int connectionId)
            {
                throw new global::System.ArgumentException("No unloadable elements to disconnect.");
            }

            /// <summary>
            /// Returns false for null without changing dataRoot; listeners are released in both
            /// cases.
            /// </summary>
            public bool SetDataRoot(global::System.Object newDataRoot)
            {
                this.bindingsTracking.ReleaseAllListeners();
                if (newDataRoot != null)
                {
                    // A data context that is not a DemagOperation throws InvalidCastException
                    // here.
                    this.dataRoot = (global::OneOf.Core.Models.DemagOperation)newDataRoot;
                    return true;
                }
                return false;
            }
            
            /// <summary>
            /// Must come before any converter lookup, since LookupConverter reads this root only on
            /// its first call.
            /// </summary>
            public void SetConverterLookupRoot(global::Windows.UI.Xaml.FrameworkElement rootElement)
            {
                this.converterLookupRoot = new global::System.WeakReference<global::Windows.UI.Xaml.FrameworkElement>(rootElement);
            }
            
            /// <summary>
            /// Resolves a converter by key, locally first and then from the application.
            /// </summary>
            public global::Windows.UI.Xaml.Data.IValueConverter LookupConverter(string key)
            {
                if (this.localResources is null)
                {
                    global::Windows.UI.Xaml.FrameworkElement rootElement;
                    converterLookupRoot.TryGetTarget(out rootElement);
                    // The root's Resources are copied once; the weak reference is then dropped so
                    // later lookups depend only on the cache.
                    this.localResources = rootElement.Resources;
                    this.converterLookupRoot = null;
                }
                // Local resources take precedence over application resources for the same key.
                return (global::Windows.UI.Xaml.Data.IValueConverter) (this.localResources.ContainsKey(key)
                    ? this.localResources[key]
                    : global::Windows.UI.Xaml.Application.Current.Resources[key]);
            }
            
            /// <summary>
            /// Update_
            /// </summary>
            private void Update_(global::OneOf.Core.Models.DemagOperation obj, int phase)
            {
                // The subscription is moved first; with a null obj the old root is only detached.
                this.bindingsTracking.UpdateChildListeners_(obj);
                // A null root skips all five OperationControl setters, leaving their last values
                // in place.
                if (obj != null)
                {
                    if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                    {
            
                        // Each value is read through the Operation type; MySelf is handled first
                        // so its subscription follows the new instance.
                        this.Update_MySelf(((global::OneOf.Core.Models.Operation)obj).MySelf, phase);
                        this.Update_Depth(((global::OneOf.Core.Models.Operation)obj).Depth, phase);
                        this.Update_Index(((global::OneOf.Core.Models.Operation)obj).Index, phase);
                        this.Update_IsInfinite(((global::OneOf.Core.Models.Operation)obj).IsInfinite, phase);
                        this.Update_Duration(((global::OneOf.Core.Models.Operation)obj).Duration, phase);
                    }
                }
                else
                {
                }

                // The description is written even for a null root, with the converter receiving
                // null; notifications never reach this line, only Update does.
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_Windows_UI_Xaml_Controls_TextBlock_Text(this.obj22, (global::System.String)LookupConverter("OperationDescriptionConverter").Convert(obj, typeof(global::System.String), null, null), null);
                }
                else
                {
                }
            }
            /// <summary>
            /// Updates the MySelf subscription, then writes the converted title; the TextBlock is
            /// not touched here.
            /// </summary>
            private void Update_MySelf(global::OneOf.Core.Models.Operation obj, int phase)
            {
                this.bindingsTracking.UpdateChildListeners_MySelf(obj);
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj21.Target is OneOf.Components.OperationControl element)
                    {
                        // OperationDisplayNameConverter turns MySelf into the title string; the
                        // write is skipped if the control has been collected.
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Title(element, (global::System.String)LookupConverter("OperationDisplayNameConverter").Convert(obj, typeof(global::System.String), null, null), null);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// Depth goes to the control unchanged when the phase passes the mask.
            /// </summary>
            private void Update_Depth(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj21.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Depth(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// Index goes to the control unchanged.
            /// </summary>
            private void Update_Index(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj21.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Index(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// IsInfinite goes to the control unchanged.
            /// </summary>
            private void Update_IsInfinite(bool obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj21.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_IsInfinite(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// Duration goes to the control unchanged as an integer.
            /// </summary>
            private void Update_Duration(int obj, int phase)
            {
                if ((phase & ((1 << 0) | NOT_PHASED | DATA_CHANGED)) != 0)
                {
                    if (this.obj21.Target is OneOf.Components.OperationControl element)
                    {
                        OneOf.Components.DeviceOverviewControl.XamlBindingSetters.Set_OneOf_Components_OperationControl_Duration(element, obj);
                    }
                }
                else
                {
                }
            }

            /// <summary>
            /// DeviceOverviewControl_obj21_BindingsTracking
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks"," 10.0.19041.685")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private partial class DeviceOverviewControl_obj21_BindingsTracking
            {
                
                /// <summary>
                /// Weak so that model items holding this tracker as a handler do not keep the
                /// binding object alive.
                /// </summary>
                private global::System.WeakReference<DeviceOverviewControl_obj21_Bindings> weakRefToBindingObj;
                
                /// <summary>
                /// The MySelf instance last subscribed, compared by reference to avoid subscribing
                /// twice.
                /// </summary>
                private global::OneOf.Core.Models.Operation cache_MySelf;
                
                /// <summary>
                /// The tracker starts tied to its binding object and loses that link only when the
                /// object is collected.
                /// </summary>
                public DeviceOverviewControl_obj21_BindingsTracking(DeviceOverviewControl_obj21_Bindings obj)
                {
                    this.weakRefToBindingObj = new global::System.WeakReference<DeviceOverviewControl_obj21_Bindings>(obj);
                }
                
                /// <summary>
                /// Returns the binding object while it lives; when it is found collected, the
                /// reference is cleared first so the nested release call cannot recurse.
                /// </summary>
                public DeviceOverviewControl_obj21_Bindings TryGetBindingObject()
                {
                    DeviceOverviewControl_obj21_Bindings bindingObject = null;
                    
                    if (this.weakRefToBindingObj != null)
                    {
                        this.weakRefToBindingObj.TryGetTarget(out bindingObject);
                        if (bindingObject == null)
                        {
                            this.weakRefToBindingObj = null;
                            this.ReleaseAllListeners();
                        }
                    }
                    return bindingObject;
                }
                /// <summary>
                /// Detaches from the root without clearing dataRoot, and detaches from MySelf while
                /// clearing the cache.
                /// </summary>
                public void ReleaseAllListeners()
                {
                    this.UpdateChildListeners_(null);
                    this.UpdateChildListeners_MySelf(null);
                }
                /// <summary>
                /// Handles changes on the demag operation root and refreshes only the
                /// OperationControl values; the description stays as Update_ last set it.
                /// </summary>
                public void PropertyChanged_(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    DeviceOverviewControl_obj21_Bindings bindings = TryGetBindingObject();
                    if(bindings != null)
                    {
                        string propName = e.PropertyName;
                        // A sender that is not a DemagOperation becomes null and is ignored.
                        global::OneOf.Core.Models.DemagOperation dataSource = sender as global::OneOf.Core.Models.DemagOperation;

                        // A null or empty property name triggers a re-read of all five values with
                        // DATA_CHANGED.
                        if (string.IsNullOrEmpty(propName))
                        {
                            if(dataSource != null)
                            {
                                bindings.Update_MySelf(
                                    dataSource.MySelf, DATA_CHANGED);
                                bindings.Update_Depth(
                                    dataSource.Depth, DATA_CHANGED);
                                bindings.Update_Index(
                                    dataSource.Index, DATA_CHANGED);
                                bindings.Update_IsInfinite(
                                    dataSource.IsInfinite, DATA_CHANGED);
                                bindings.Update_Duration(
                                    dataSource.Duration, DATA_CHANGED);
                            }
                        }
                        else
                        {
                            // A single named property refreshes only its own target; a name not
                            // listed below falls to the default case and changes nothing.
                            switch(propName)
                            {
                                case "MySelf":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_MySelf(dataSource.MySelf, DATA_CHANGED);
                                    }
                                    break;
                                case "Depth":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Depth(dataSource.Depth, DATA_CHANGED);
                                    }
                                    break;
                                case "Index":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Index(dataSource.Index, DATA_CHANGED);
                                    }
                                    break;
                                case "IsInfinite":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_IsInfinite(dataSource.IsInfinite, DATA_CHANGED);
                                    }
                                    break;
                                case "Duration":
                                    if(dataSource != null)
                                    {
                                        bindings.Update_Duration(dataSource.Duration, DATA_CHANGED);
                                    }
                                    break;
                                default:
                                break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Moves the root subscription to obj; it does nothing if the binding object has
                /// been collected.
                /// </summary>
                public void UpdateChildListeners_(global::OneOf.Core.Models.DemagOperation obj)
                {
                    DeviceOverviewControl_obj21_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        // The current root is detached first, so a repeated call with the same
                        // item leaves exactly one handler.
                        if (bindings.dataRoot != null)
                        {
                            ((global::System.ComponentModel.INotifyPropertyChanged)bindings.dataRoot).PropertyChanged -= this.PropertyChanged_;
                        }
                        // Only a non-null item replaces dataRoot and is subscribed; a null one
                        // leaves dataRoot set but detached.
                        if (obj != null)
                        {
                            bindings.dataRoot = obj;
                            ((global::System.ComponentModel.INotifyPropertyChanged)obj).PropertyChanged += this.PropertyChanged_;
                        }
                    }
                }
                /// <summary>
                /// MySelf notifications are received but cause no refresh in either branch; only
                /// the cleanup inside TryGetBindingObject can run.
                /// </summary>
                public void PropertyChanged_MySelf(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
                {
                    DeviceOverviewControl_obj21_Bindings bindings = TryGetBindingObject();
                    if (bindings != null)
                    {
                        string propName = e.PropertyName;
                        if (string.IsNullOrEmpty(propName))
                        {
                        }
                        else
                        {
                        }
                    }
                }
            }
        };
    }
}
