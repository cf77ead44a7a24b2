using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Messages;
using Microsoft.Maui.ApplicationModel;

namespace Bradadex.Member.Mobile.Services;

public class AppWindowService : IAppWindowService, IRecipient<AppWindowStateChangedMessage>
{
	private readonly IMessengerWrapper _messengerWrapper;
    private readonly ManualResetEvent _appInForegroundManualResetEvent;

    private bool _isAppInForeground = true;
    
    public AppWindowService(IMessengerWrapper messengerWrapper)
    {
        _messengerWrapper = messengerWrapper;
        // Starts signalled to match the foreground default, so waits pass until a Background
        // message arrives.
        _appInForegroundManualResetEvent = new ManualResetEvent(true);
        _messengerWrapper.Register<AppWindowStateChangedMessage>(this);
    }

    public void Receive(AppWindowStateChangedMessage message)
    {
        switch (message.Value)
        {
            // Set releases every waiter blocked in InvokeInForegroundAsync.
            case AppWindowState.Foreground:
                this._isAppInForeground = true;
                this._appInForegroundManualResetEvent.Set();
                break;
            case AppWindowState.Background:
                this._isAppInForeground = false;
                // Reset makes later waiters block until the next Foreground message.
                this._appInForegroundManualResetEvent.Reset();
                break;
        }
    }

    public async Task InvokeInForegroundAsync(Func<Task> func)
    {
        if (!this._isAppInForeground)
        {
            // The blocking wait runs on the pool so the calling thread is not held; there is no
            // timeout.
            await Task.Run(this._appInForegroundManualResetEvent.WaitOne);
        }
        
        // A Background message just after the check does not stop this call.
        await func();
    }

#if ANDROID
    public object? GetCurrentParentWindow() => Platform.CurrentActivity;
#else
    public object? GetCurrentParentWindow() => null;
#endif
}
