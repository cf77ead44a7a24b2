using System.Collections.Generic;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Service Layer that Simplify the moment to navigate between pages/routes
/// </summary>
public interface INavigationService
{
    /// <summary>
    /// Changes the currently active Page to one associated with the specified route
    /// </summary>
    /// <param name="route">preregistered route to navigate to</param>
    /// <param name="routeParameters">parameters to be passed to the new page</param>
    /// <param name="currentShellPath">Currently Shell route &amp; Page relative uri. This is necessary to check if a Shell Navigation is already running</param>
    Task GoToAsync(string route, IDictionary<string, object> routeParameters = null, string currentShellPath = null);

    /// <summary>
    /// Current navigation route/path of the Shell
    /// </summary>
    string CurrentPath { get; }

    /// <summary>
    /// Removes the top page from the back navigation stack
    /// </summary>
    /// <param name="routeParameters">Parameters to be passed to the new page</param>
    Task PopAsync(IDictionary<string, object> routeParameters = null);
}
