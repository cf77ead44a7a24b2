using System.Collections.Generic;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Thin wrapper over Shell navigation so callers can be tested without a live Shell.
/// </summary>
public interface IAppShellService
{
    /// <summary>
    /// Gets the current location relative to the shell
    /// </summary>
    /// <returns>The string representation of the current Shell location</returns>
    string GetShellLocationString();

    /// <summary>
    /// Navigate to a specific state in the navigation stack.
    /// </summary>
    /// <param name="state">The state to navigate to.</param>
    System.Threading.Tasks.Task GoToAsync(ShellNavigationState state, bool animate, IDictionary<string, object> parameters);

    /// <summary>
    /// Navigate to a specific state in the navigation stack.
    /// </summary>
    /// <param name="state">The state to navigate to.</param>
    System.Threading.Tasks.Task GoToAsync(ShellNavigationState state, bool animate);
}
