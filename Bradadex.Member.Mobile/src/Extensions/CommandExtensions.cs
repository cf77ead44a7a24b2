using CommunityToolkit.Mvvm.Input;

namespace Bradadex.Member.Mobile.Extensions;

public static class CommandExtensions
{
    /// <summary>
    /// True while an execution of the command is still running.
    /// </summary>
    public static Task<bool> AreDependentCommandsRunning(this IAsyncRelayCommand command) => Task.FromResult(command.IsRunning);
}
