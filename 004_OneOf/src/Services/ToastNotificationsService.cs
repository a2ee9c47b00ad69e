using Microsoft.Toolkit.Uwp.Notifications;
using OneOf.Core.Services;

namespace OneOf.Services
{
    public class ToastNotificationsService : IToastNotificationService
    {
        public void ShowMessageNotification(string title, string message)
        {
            new ToastContentBuilder()
                .AddText(title)
                .AddText(message)
                .Show();
        }
    }
}
