/*
 * Attached property that stores a Type on a NavigationViewItem, defaulting to null, so an item
 * never given a value returns null; GetNavigateTo and SetNavigateTo read and write that stored
 * value.
 */
using System;
using Windows.UI.Xaml;

namespace OneOf.Helpers
{
    public class NavHelper
    {
        public static readonly DependencyProperty NavigateToProperty = DependencyProperty.RegisterAttached(
            "NavigateTo", typeof(Type), typeof(NavHelper), new PropertyMetadata(null));

        // Get
        public static Type GetNavigateTo(Microsoft.UI.Xaml.Controls.NavigationViewItem item)
        {
            return (Type)item.GetValue(NavigateToProperty);
        }

        // Set
        public static void SetNavigateTo(Microsoft.UI.Xaml.Controls.NavigationViewItem item, Type value)
        {
            item.SetValue(NavigateToProperty, value);
        }
    }
}
