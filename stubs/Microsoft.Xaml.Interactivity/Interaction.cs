// Stand-in for XAML Behaviors (Microsoft.Xaml.Interactivity): Interaction and its attached Behaviors
// collection, which the pages' markup fills (<i:Interaction.Behaviors>). Nothing attaches the
// behaviours to their element.
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactivity
{
    public static class Interaction
    {
        public static readonly DependencyProperty BehaviorsProperty = DependencyProperty.RegisterAttached(
            "Behaviors", typeof(DependencyObjectCollection), typeof(Interaction), new PropertyMetadata(null));

        public static DependencyObjectCollection GetBehaviors(DependencyObject obj)
        {
            return (DependencyObjectCollection)obj.GetValue(BehaviorsProperty);
        }

        public static void SetBehaviors(DependencyObject obj, DependencyObjectCollection value)
        {
            obj.SetValue(BehaviorsProperty, value);
        }
    }
}
