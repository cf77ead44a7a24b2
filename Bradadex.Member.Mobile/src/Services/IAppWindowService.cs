using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Service enables interactions with the application active window
/// </summary>
public interface IAppWindowService
{
    /// <summary>
    /// Invokes the given async function in the app Activity/Window/application context
    /// </summary>
    Task InvokeInForegroundAsync(System.Func<Task> func);
    /// <summary>
    /// Returns object because the parent window type differs on each platform. It may be null, so
    /// callers must check before casting.
    /// </summary>
    object? GetCurrentParentWindow();
}
