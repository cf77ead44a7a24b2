using System.Reactive.Disposables;
using System.Reactive.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using MauiApplication = Microsoft.Maui.Controls.Application;
using Window = Microsoft.Maui.Controls.Window;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Extensions;

public static class ApplicationExtensions
{
    /// <summary>
    /// Waits for application to exist if it doesn't.
    /// </summary>
    /// <param name="application">Application to wait on.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Task to await on.</returns>
    public static async Task WaitForApplicationAsync(
        this MauiApplication application,
        CancellationToken cancellationToken = default)
    {
        // Polls every 100 ms and finishes on cancellation as well as when the app exists, so
        // cancelling ends the wait without throwing.
        var intervalTask =
            Observable.Interval(TimeSpan.FromMilliseconds(100))
                        .FirstAsync(_ => cancellationToken.IsCancellationRequested || MauiApplication.Current is not null)
                        .PublishLast();

        // Disposing the connection stops the interval timer when the method returns.
        using var intervalConnection = intervalTask.Connect();
        await intervalTask;
    }

    /// <summary>
    /// Waits for the active window to become available.
    /// </summary>
    /// <param name="application">Application to check on.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Task to await.</returns>
    public static async Task WaitForActiveWindowAsync(
        this MauiApplication application,
        CancellationToken cancellationToken = default)
    {
        // Wait for the application to be created.
        if (application is null)
        {
            await application.WaitForApplicationAsync(cancellationToken);
        }

        var intervalTask =
            Observable.Interval(TimeSpan.FromMilliseconds(100))
                        .FirstAsync(_ => cancellationToken.IsCancellationRequested || MauiApplication.Current?.Windows.FirstOrDefault()?.IsActivated() is true)
                        .PublishLast();

        using var intervalConnection = intervalTask.Connect();
        await intervalTask;
    }

    /// <summary>
    /// Waits for application to resume.
    /// </summary>
    /// <param name="application">Application to wait on.</param>
    /// <param name="cancellationToken">Cancellation token.</param>
    /// <returns>Task to await on.</returns>
    public static async Task WaitForApplicationResumeAsync(
        this MauiApplication application,
        CancellationToken cancellationToken)
    {
        // Wait for the application to be created.
        await application.WaitForApplicationAsync(cancellationToken);

        // With no window there is nothing to listen on, so the method returns without waiting.
        var resumedWindow = MauiApplication.Current?.Windows.FirstOrDefault();
        if (resumedWindow is not null)
        {
            // Wait for the application to be resumed.
            var resumeTask = new TaskCompletionSource();
            // TrySetResult tolerates repeated Resumed events after the first.
            EventHandler eventHandler = (sender, e) => resumeTask.TrySetResult();
            using var eventConnector =
                new CompositeDisposable(
                    Disposable.Create(() =>
                    {
                        // Errors from removing the handler during disposal are ignored so cleanup
                        // never throws.
                        try
                        {
                            resumedWindow.Resumed -= eventHandler;
                        }
                        catch
                        {
                        }
                    }));

            try
            {
                resumedWindow.Resumed += eventHandler;

                await resumeTask.Task.WaitAsync(cancellationToken);
            }
            catch (Exception e)
            {
                // Errors are rethrown only when cancellation was requested; otherwise they are
                // logged if a logger service is available.
                if (cancellationToken.IsCancellationRequested)
                {
                    throw;
                }

                var app = MauiApplication.Current;
                if (app is null)
                {
                    return;
                }

                if (app.Handler?.MauiContext?.Services is not IServiceProvider services)
                {
                    return;
                }
                var logger = services.GetService<ITestableLogger<MauiApplication>>();
                logger?.LogError(e, "Exception occured while waiting for Application to resume.");
            }
        }
    }
}
