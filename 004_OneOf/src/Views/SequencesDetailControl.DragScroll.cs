/*
 * Auto-scrolls the page's two lists while an item is dragged, and hands the dropped operation to
 * the view model. Entering a list records the pointer position and starts a loop that nudges one
 * list's scroll position every 10 ms. BoundRange decides which edge band the entry point lies in,
 * which picks the list and direction. The loops run only while the shared autoScrolling field
 * still holds their list's marker, so leaving the list or finishing the drag stops them by setting
 * it to null.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Markup;
using Windows.UI.Xaml.Navigation;
using OneOf.ViewModels;
using OneOf.Core.Models;
using Windows.UI.Xaml.Media;
using Microsoft.UI.Xaml.Controls;
using Point = Windows.Foundation.Point;

namespace OneOf.Views
{
    public sealed partial class SequencesDetailControl : UserControl
    {
        /// <summary>
        /// Stops auto-scrolling first, then awaits the view model's move for the dragged item if it
        /// is an Operation.
        /// </summary>
        private async void ListView_DragItemsCompleted(ListViewBase sender, DragItemsCompletedEventArgs args)
        {
            autoScrolling = null;
            if (args.Items.Count > 0)
            {
                // Only the first dragged item is considered; any others are ignored.
                if (args.Items[0] is Operation operation)
                {
                    await ViewModel.MoveOperation(operation);
                }
                
            }
        }

        #region TrackMouseForAutoScrolling
        /// <summary>
        /// Where the dragged item entered the list, relative to the list.
        /// </summary>
        private Point pointerPosition;

        /// <summary>
        /// Clearing the marker makes the running loop fail its condition on its next tick and exit.
        /// </summary>
        private void ListView_DragLeave(object sender, DragEventArgs e)
        {
            autoScrolling = null;
        }

        private void ListView_DragEnter(object sender, DragEventArgs e)
        {
            // The position is taken once on entry, relative to the list that raised the event, and
            // is not refreshed while the loop runs.
            pointerPosition = e.GetPosition((UIElement)sender);
            Mouse_Scroll();
        }

        /// <summary>
        /// Shared by every scroll loop and the drag handlers; each loop polls it, so any other
        /// value ends that loop.
        /// </summary>
        OnScreenElement autoScrolling = null;

        private async void Mouse_Scroll()
        {
            double MouseMoveX = pointerPosition.X;
            double MouseMoveY = pointerPosition.Y;

            var parent = VisualTreeHelper.GetParent(ListView_Thumbnails);

            // The band is 150 pixels inside the parent's size. With an 800 by 600 parent, a point
            // at (400, 100) lies in the top band, giving Direction (0, 1), which scrolls the
            // operations list up.
            BoundRange sizeRange = new(new Rect(0, 0, (parent as FrameworkElement).ActualWidth, (parent as FrameworkElement).ActualHeight), 150);
            Point Direction = sizeRange.GetDirection(new Point(MouseMoveX, MouseMoveY));

            // Vertical bands are tested first, so a point in a corner scrolls only the operations
            // list.
            if(Direction.Y > 0)
            {
                autoScrolling = OnScreenElement.Operations;
                while (autoScrolling == OnScreenElement.Operations)
                {
                    VerticalScroll(ListView_Operations, -1);
                    await Task.Delay(10);
                }                
            }
            else if(Direction.Y < 0)
            {
                autoScrolling = OnScreenElement.Operations;
                while (autoScrolling == OnScreenElement.Operations)
                {
                    VerticalScroll(ListView_Operations, 1);
                    await Task.Delay(10);
                }
            }
            else if (Direction.X > 0)
            {
                autoScrolling = OnScreenElement.Thumbnails;
                while (autoScrolling == OnScreenElement.Thumbnails)
                {
                    HorizontalScroll(ListView_Thumbnails, 1);
                    await Task.Delay(10);
                }
            }else if(Direction.X < 0)
            {
                autoScrolling = OnScreenElement.Thumbnails;
                while (autoScrolling == OnScreenElement.Thumbnails)
                {
                    HorizontalScroll(ListView_Thumbnails, -1);
                    await Task.Delay(10);
                }
            }

        }

        /// <summary>
        /// Moves by step pixels with animation disabled; nothing happens when the list has no
        /// ScrollViewer in its template.
        /// </summary>
        private static void VerticalScroll(ListView listView, int step)
        {
            var scrollViewer = FindScrollViewer(listView);
            scrollViewer?.ChangeView(null, scrollViewer.VerticalOffset + step, null, true);
        }

        private static void HorizontalScroll(ListView listView, int step)
        {
            var scrollViewer = FindScrollViewer(listView);
            scrollViewer?.ChangeView(scrollViewer.HorizontalOffset + step, null, null, true);
        }

        /// <summary>
        /// Depth-first search that returns the first ScrollViewer under the element, or null if
        /// there is none.
        /// </summary>
        private static ScrollViewer FindScrollViewer(DependencyObject element)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(element); i++)
            {
                var child = VisualTreeHelper.GetChild(element, i);
                var found = child as ScrollViewer ?? FindScrollViewer(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
        #endregion TrackMouseForAutoScrolling
    }

    /// <summary>
    /// The list that the drag auto-scroll is moving; null when none is.
    /// </summary>
    public sealed class OnScreenElement
    {
        /// <summary>
        /// The two instances are only compared by reference and carry no data.
        /// </summary>
        public static readonly OnScreenElement Operations = new OnScreenElement();
        public static readonly OnScreenElement Thumbnails = new OnScreenElement();
    }

    /// <summary>
    /// A rectangle with a band of the given width along its edges. GetDirection tells in which edge bands a
    /// point lies: X is 1 near the right edge and -1 near the left one, Y is 1 near the top edge and -1 near
    /// the bottom one, 0 elsewhere.
    /// </summary>
    public sealed class BoundRange
    {
        private readonly Rect _bounds;
        private readonly int _margin;

        public BoundRange(Rect bounds, int margin)
        {
            _bounds = bounds;
            _margin = margin;
        }

        public Point GetDirection(Point point)
        {
            // Within a band of width 150 on a 0 to 800 range, X 700 gives 1 and X 100 gives -1. If
            // the rectangle is narrower than two bands, the right and top tests win because they
            // are checked first.
            double x = point.X > _bounds.Right - _margin ? 1 : point.X < _bounds.Left + _margin ? -1 : 0;
            double y = point.Y < _bounds.Top + _margin ? 1 : point.Y > _bounds.Bottom - _margin ? -1 : 0;
            return new Point(x, y);
        }
    }
}
