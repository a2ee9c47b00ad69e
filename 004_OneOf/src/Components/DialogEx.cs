using System;
using System.Threading.Tasks;
using Windows.UI.Xaml.Controls;

namespace OneOf.Controls
{
    /// <summary>
    /// Question with two answers, each running its own action once the dialog is closed.
    /// </summary>
    public class DialogEx : ContentDialog
    {
        private readonly Action _primaryAction;
        private readonly Action _closeAction;

        public DialogEx(string content, string primaryButtonText, string closeButtonText, Action primaryAction, Action closeAction)
        {
            Content = content;
            PrimaryButtonText = primaryButtonText;
            CloseButtonText = closeButtonText;
            _primaryAction = primaryAction;
            _closeAction = closeAction;
        }

        public new async Task<ContentDialogResult> ShowAsync()
        {
            var result = await base.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                _primaryAction?.Invoke();
            }
            else
            {
                _closeAction?.Invoke();
            }
            return result;
        }
    }
}
