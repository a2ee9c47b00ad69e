/*
 * The window's content: a navigation view whose items lead to the app's pages, the frame that
 * NavigationService drives, the info bar that InfoBarMessage fills, the busy overlay that
 * BusyIndicatorChangeState shows or hides, and the print helper that the print commands share.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Messaging;
using OneOf.Core.Helpers;
using OneOf.Helpers;
using OneOf.Services;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Navigation;
using WinUI = Microsoft.UI.Xaml.Controls;

namespace OneOf.Views
{
    public sealed partial class ShellPage : Page, IRecipient<InfoBarMessage>, IRecipient<BusyIndicatorChangeState>
    {
        private readonly WinUI.NavigationViewItem[] _items;
        private int _infoBarMessageCount;

        public static PrintHelper PrintHelper { get; private set; }

        public ShellPage()
        {
            InitializeComponent();

            _items = new[] { accuracyItem, watchesItem, sequencesItem, parametersItem, mm2000Item, settingsItem };
            mm2000Item.Visibility = VersionHelper.IsMM2000 ? Visibility.Visible : Visibility.Collapsed;

            PrintHelper = new PrintHelper(printCanvas);

            NavigationService.Frame = shellFrame;
            NavigationService.Navigated += Frame_Navigated;
            navigationView.ItemInvoked += NavigationView_ItemInvoked;
            navigationView.BackRequested += NavigationView_BackRequested;

            WeakReferenceMessenger.Default.RegisterAll(this);
        }

        public async void Receive(InfoBarMessage message)
        {
            int count = 0;
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                infoBar.Title = message.Title;
                infoBar.Message = message.Message;
                infoBar.Severity = message.Severity;
                infoBar.IsOpen = true;
                count = ++_infoBarMessageCount;
            });

            await Task.Delay(TimeSpan.FromSeconds(message.Duration));

            // A later message keeps the bar open for its own duration.
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                if (count == _infoBarMessageCount)
                {
                    infoBar.IsOpen = false;
                }
            });
        }

        public async void Receive(BusyIndicatorChangeState message)
        {
            await OneOfUtils.DispatchToUIAsync(() =>
            {
                busyIndicator.Visibility = message.IsBusy ? Visibility.Visible : Visibility.Collapsed;
                busyRing.IsActive = message.IsBusy;
                busyUpperText.Text = message.UpperText ?? string.Empty;
                busyLowerText.Text = message.LowerText ?? string.Empty;
            });
        }

        private void NavigationView_ItemInvoked(WinUI.NavigationView sender, WinUI.NavigationViewItemInvokedEventArgs args)
        {
            if (args.InvokedItemContainer is WinUI.NavigationViewItem item)
            {
                NavigationService.Navigate(NavHelper.GetNavigateTo(item));
            }
        }

        private void NavigationView_BackRequested(WinUI.NavigationView sender, WinUI.NavigationViewBackRequestedEventArgs args)
        {
            NavigationService.GoBack();
        }

        private void Frame_Navigated(object sender, NavigationEventArgs e)
        {
            navigationView.IsBackEnabled = NavigationService.CanGoBack;

            // Detail pages keep the item of the page they were opened from.
            var item = _items.FirstOrDefault(i => NavHelper.GetNavigateTo(i) == e.SourcePageType);
            if (item != null)
            {
                navigationView.SelectedItem = item;
            }
        }
    }
}
