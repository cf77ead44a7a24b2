using Microsoft.Maui.ApplicationModel;
#if !ANDROID
using MainThread = Bradadex.Member.Mobile.Services.DispatcherMainThread;
#endif

namespace Bradadex.Member.Mobile.Services;

public class MainThreadService : IMainThreadService
{
    public bool IsMainThread => MainThread.IsMainThread;

    public void BeginInvokeOnMainThread(Action action)
        => MainThread.BeginInvokeOnMainThread(action);

    public void BeginDeferredInvokeOnMainThread(Action action)
    {
        // Captured before dispatch: on the UI thread the queued delegate can run inline, so the
        // yield pushes the action to a later loop cycle.
        var isMainThread = MainThread.IsMainThread;
        
        // BeginInvokeOnMainThread will execute immediately, we need to guarantee it executes on a later cycle.
        _ = MainThread.InvokeOnMainThreadAsync(async () =>
        {
            if (isMainThread)
            {
                await Task.Yield();
            }
            
            // Exceptions from the action land in the discarded task, so callers never observe
            // them.
            action();
        });
    }

    public void BeginDeferredInvokeOnMainThread(Func<Task> funcTask)
    {
        // Same deferral as the Action overload; the awaited task's failure is also dropped.
        var isMainThread = MainThread.IsMainThread;

        // BeginInvokeOnMainThread will execute immediately, we need to guarantee it executes on a later cycle.
        _ = MainThread.InvokeOnMainThreadAsync(async () =>
        {
            if (isMainThread)
            {
                await Task.Yield();
            }

            await funcTask();
        });
    }
    
    /// <summary>
    /// Completes once the action has run on the UI thread, unlike the fire-and-forget Begin
    /// methods.
    /// </summary>
    public async Task InvokeOnMainThreadAsync(Action action)
        => await MainThread.InvokeOnMainThreadAsync(action);

    public async Task<T?> InvokeOnMainThreadAsync<T>(Func<T> func)
        => await MainThread.InvokeOnMainThreadAsync(func);

    public async Task<T?> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        => await MainThread.InvokeOnMainThreadAsync(funcTask);

    public async Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        => await MainThread.InvokeOnMainThreadAsync(funcTask);
}
