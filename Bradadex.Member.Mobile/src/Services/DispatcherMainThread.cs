#if !ANDROID
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// MAUI's MainThread has no implementation without a platform (it throws
/// NotImplementedInReferenceAssemblyException); here the main thread is the one the application's
/// dispatcher runs on. Same behaviour as MainThread: run inline on the main thread, else dispatch.
/// </summary>
internal static class DispatcherMainThread
{
    private static IDispatcher Dispatcher =>
        Application.Current?.Dispatcher ?? throw new InvalidOperationException("The application has no dispatcher yet.");

    public static bool IsMainThread => !Dispatcher.IsDispatchRequired;

    public static void BeginInvokeOnMainThread(Action action)
    {
        if (IsMainThread)
            action();
        else
            Dispatcher.Dispatch(action);
    }

    public static Task InvokeOnMainThreadAsync(Action action)
    {
        if (!IsMainThread)
            return Dispatcher.DispatchAsync(action);
        action();
        return Task.CompletedTask;
    }

    public static Task<T> InvokeOnMainThreadAsync<T>(Func<T> func)
        => IsMainThread ? Task.FromResult(func()) : Dispatcher.DispatchAsync(func);

    public static Task InvokeOnMainThreadAsync(Func<Task> funcTask)
        => IsMainThread ? funcTask() : Dispatcher.DispatchAsync(funcTask);

    public static Task<T> InvokeOnMainThreadAsync<T>(Func<Task<T>> funcTask)
        => IsMainThread ? funcTask() : Dispatcher.DispatchAsync(funcTask);
}
#endif
