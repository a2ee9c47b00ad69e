// Stand-in for XAML Behaviors (Microsoft.Xaml.Interactions.Core): InvokeCommandAction as the pages'
// markup declares it (Command). Nothing triggers it.
using System.Windows.Input;
using Windows.UI.Xaml;

namespace Microsoft.Xaml.Interactions.Core
{
    public sealed class InvokeCommandAction : DependencyObject
    {
        public ICommand Command { get; set; }
    }
}
