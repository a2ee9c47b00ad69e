/*
 * Shows a notification with a title and a message.
 */
namespace OneOf.Core.Services
{
    public interface IToastNotificationService
    {
        void ShowMessageNotification(string title, string message);
    }
}
