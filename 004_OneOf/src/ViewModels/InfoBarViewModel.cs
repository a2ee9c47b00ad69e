/*
 * Shows one message at a time in a WinUI InfoBar through bindable Severity, Title, Message and
 * IsOpen properties. Each Show call takes ownership of a shared cancellation source and cancels
 * the previous owner's. A call that has lost ownership neither displays its text nor hides the
 * bar. Close cancels the current owner's wait and hides the bar at once.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.UI.Xaml.Controls;

namespace OneOf.ViewModels
{
public class InfoBarViewModel : ObservableObject
{
private AsyncRelayCommand? _closeCommand;
private bool _isOpen;
private string _title;
private string _message;
private InfoBarSeverity _severity;

    public IAsyncRelayCommand CloseCommand =>
        _closeCommand ??= new(Close);

    private async Task Close()
    {
        IsOpen = false;
        _tokenSource.Cancel();
        await Task.CompletedTask;
    }

    public bool IsOpen
    {
        get => _isOpen;
        set => SetProperty(ref _isOpen, value);
    }

    public string Title
    {
        get => _title;
        set => SetProperty(ref _title, value);
    }

    public string Message
    {
        get => _message;
        set => SetProperty(ref _message, value);
    }

    public InfoBarSeverity Severity
    {
        get => _severity;
        set => SetProperty(ref _severity, value);
    }
    
    public async Task Show(string message, int duration = 5)
    {
        await Show(InfoBarSeverity.Informational, "Info", message, duration);
    }

    private CancellationTokenSource _tokenSource = new();

    public async Task Show(InfoBarSeverity severity, string title, string message, int duration = 5)
    {
        // The new source is stored before the old one is cancelled, so the superseded call fails
        // its ownership check and cannot hide this message.
        var tokenSource = new CancellationTokenSource();
        var previous = _tokenSource;
        _tokenSource = tokenSource;
        previous.Cancel();

        if (IsOpen)
        {
            IsOpen = false;
            // Closing first and waiting 200 ms lets the bar close visibly before it reopens with
            // new text.
            await Task.Delay(200);
        }

        // A newer Show during the delay cancelled this source, so this call returns without
        // overwriting the newer message.
        if (tokenSource.IsCancellationRequested)
        {
            return;
        }

        Severity = severity;
        Title = title;
        Message = message;
        IsOpen = true;

        try
        {
            // Duration is in seconds, so the default of 5 waits 5000 ms. The catch absorbs the
            // cancellation from Close or a newer Show.
            await Task.Delay(duration * 1000, tokenSource.Token);
        }
        catch
        {
            /* ignore */
        }

        // Only the latest caller hides the bar.
        if (_tokenSource == tokenSource)
        {
            IsOpen = false;
        }
    }
}
}
