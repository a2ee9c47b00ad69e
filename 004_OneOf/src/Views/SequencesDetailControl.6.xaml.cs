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

namespace OneOf.Views
{
    public sealed partial class SequencesDetailControl : UserControl
    {
        private async void ListView_DragItemsCompleted(ListViewBase sender, DragItemsCompletedEventArgs args)
        {
            if (args.Items.Count > 0)
            {
                if (args.Items[0] is Operation operation)
                {
                    await ViewModel.MoveOperation(operation);
                }
                
            }
        }

        #region TrackMouseForAutoScrolling
        private void ListView_DragEnter(object sender, DragEventArgs e)
        {
            pointerPosition = e.GetPosition((UIElement)sender);
            Mouse_Scroll();
        }

        OnScreenElement autoScrolling = null;

        private async void Mouse_Scroll()
        {
            double MouseMoveX = pointerPosition.X;
            double MouseMoveY = pointerPosition.Y;

            var parent = VisualTreeHelper.GetParent(ListView_Thumbnails);

            BoundRange sizeRange = new(new Rect(0, 0, (parent as FrameworkElement).ActualWidth, (parent as FrameworkElement).ActualHeight), 150);
            Point Direction = sizeRange.GetDirection(new Point(MouseMoveX, MouseMoveY));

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
            if (Direction.X > 0)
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
        #endregion TrackMouseForAutoScrolling
    }
}
