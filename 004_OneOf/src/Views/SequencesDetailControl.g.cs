using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using OneOf.Components;
using OneOf.Core.Models;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;

namespace OneOf.Views
{
    public sealed partial class SequencesDetailControl
    {
        private readonly ConditionalWeakTable<FrameworkElement, OperationSourceTracker> operationTrackers =
            new ConditionalWeakTable<FrameworkElement, OperationSourceTracker>();

        private void SetUpBindings()
        {
            RightSideSplitView.SetBinding(SplitView.IsPaneOpenProperty, new Binding
            {
                Source = this,
                Path = new PropertyPath("ViewModel.IsEditionPaneOpen"),
                Mode = BindingMode.OneWay
            });
            if (ViewModel != null)
            {
                OperationEditionPaneToggleButton.IsChecked = ViewModel.IsEditionPaneOpen;
            }

            OperationExpanderLoop.DataContextChanged += ContinuousOperationElement_DataContextChanged;
            OperationLoopControl.DataContextChanged += LoopOperationControl_DataContextChanged;
            DescriptionTextBlock.DataContextChanged += LoopDescriptionTextBlock_DataContextChanged;
        }

        private void ContinuousOperationElement_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            Track(sender, args.NewValue as ContinuousOperation, ApplyContinuousOperation);
        }

        private void LoopOperationControl_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            Track(sender, args.NewValue as Loop, ApplyLoopOperation);
        }

        private void LoopDescriptionTextBlock_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        {
            Track(sender, args.NewValue as Loop, ApplyLoopDescription);
        }

        private void Track(FrameworkElement element, Operation operation, Action<FrameworkElement, Operation, string> apply)
        {
            OperationSourceTracker tracker = operationTrackers.GetValue(element, key => new OperationSourceTracker(key, apply));
            tracker.Attach(operation);
        }

        private static bool IsUpdated(string propertyName, string name)
        {
            return string.IsNullOrEmpty(propertyName) || propertyName == name;
        }

        private void ApplyContinuousOperation(FrameworkElement element, Operation operation, string propertyName)
        {
            if (!(element is OperationControl control))
            {
                return;
            }
            if (IsUpdated(propertyName, "Index"))
            {
                control.Index = operation.Index;
            }
            if (IsUpdated(propertyName, "IsInfinite"))
            {
                control.IsInfinite = operation.IsInfinite;
            }
            if (IsUpdated(propertyName, "Duration"))
            {
                control.Duration = operation.Duration;
            }
        }

        private void ApplyLoopOperation(FrameworkElement element, Operation operation, string propertyName)
        {
            if (!(element is OperationControl control))
            {
                return;
            }
            if (IsUpdated(propertyName, "MySelf"))
            {
                control.Title = (string)FindConverter("OperationDisplayNameConverter").Convert(operation.MySelf, typeof(string), null, null);
            }
            if (IsUpdated(propertyName, "Depth"))
            {
                control.Depth = operation.Depth;
            }
            if (IsUpdated(propertyName, "Index"))
            {
                control.Index = operation.Index;
            }
            if (IsUpdated(propertyName, "IsInfinite"))
            {
                control.IsInfinite = operation.IsInfinite;
            }
            if (IsUpdated(propertyName, "Duration"))
            {
                control.Duration = operation.Duration;
            }
        }

        private void ApplyLoopDescription(FrameworkElement element, Operation operation, string propertyName)
        {
            if (element is TextBlock textBlock && IsUpdated(propertyName, "MySelf"))
            {
                textBlock.Text = (string)FindConverter("OperationDescriptionConverter").Convert(operation.MySelf, typeof(string), null, null);
            }
        }

        private sealed class OperationSourceTracker
        {
            private readonly WeakReference<FrameworkElement> element;
            private readonly Action<FrameworkElement, Operation, string> apply;
            private Operation source;

            public OperationSourceTracker(FrameworkElement element, Action<FrameworkElement, Operation, string> apply)
            {
                this.element = new WeakReference<FrameworkElement>(element);
                this.apply = apply;
            }

            public void Attach(Operation operation)
            {
                if (source != null)
                {
                    ((INotifyPropertyChanged)source).PropertyChanged -= Source_PropertyChanged;
                    source = null;
                }
                if (operation == null)
                {
                    return;
                }
                source = operation;
                ((INotifyPropertyChanged)operation).PropertyChanged += Source_PropertyChanged;
                if (element.TryGetTarget(out FrameworkElement target))
                {
                    apply(target, operation, null);
                }
            }

            private void Source_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (!element.TryGetTarget(out FrameworkElement target))
                {
                    Attach(null);
                    return;
                }
                if (sender is Operation operation)
                {
                    apply(target, operation, e.PropertyName);
                }
            }
        }
    }
}
