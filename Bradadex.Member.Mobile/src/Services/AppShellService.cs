/*
 * Wraps the static Shell.Current behind an interface, reading the current location directly and
 * sending both GoToAsync overloads through the injected main-thread service so shell navigation
 * runs on the UI thread.
 */
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Services;

public class AppShellService : IAppShellService
{
    private readonly IMainThreadService _mainThreadService;

    public AppShellService(IMainThreadService mainThreadService)
    {
        _mainThreadService = mainThreadService;
    }

    /// <summary>
    /// Read without marshalling, so a background caller touches Shell.Current directly.
    /// </summary>
    public string GetShellLocationString() => Shell.Current.CurrentState.Location.OriginalString;

    public Task GoToAsync(ShellNavigationState state, bool animate, IDictionary<string, object> parameters)
    {
        return _mainThreadService.InvokeOnMainThreadAsync(() =>
        {
            return Shell.Current.GoToAsync(state, animate, parameters);
        });
    }

    public Task GoToAsync(ShellNavigationState state, bool animate)
    {
        return _mainThreadService.InvokeOnMainThreadAsync(() =>
        {
            return Shell.Current.GoToAsync(state, animate);
        });
    }
}
