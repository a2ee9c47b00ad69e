// Stand-in for the Windows Community Toolkit (Microsoft.Toolkit.Uwp.UI): FindDescendants, as
// AccuracyPage calls it to list every element below one in the visual tree, depth first.
using System.Collections.Generic;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Microsoft.Toolkit.Uwp.UI.Extensions
{
    public static class DependencyObjectExtensions
    {
        public static IEnumerable<DependencyObject> FindDescendants(this DependencyObject element)
        {
            int count = VisualTreeHelper.GetChildrenCount(element);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                yield return child;
                foreach (var descendant in child.FindDescendants())
                {
                    yield return descendant;
                }
            }
        }
    }
}
