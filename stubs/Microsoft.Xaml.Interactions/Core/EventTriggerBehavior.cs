// Stand-in for XAML Behaviors (Microsoft.Xaml.Interactions.Core): EventTriggerBehavior as the pages'
// markup declares it (EventName, with its actions as content). It listens to no event.
using Windows.UI.Xaml;
using Windows.UI.Xaml.Markup;

namespace Microsoft.Xaml.Interactions.Core
{
    [ContentProperty(Name = nameof(Actions))]
    public sealed class EventTriggerBehavior : DependencyObject
    {
        public string EventName { get; set; }

        public DependencyObjectCollection Actions { get; } = new DependencyObjectCollection();
    }
}
