using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.ViewModels;
using Shared.Models;
using LogCommon = Bradadex.Member.Mobile.Common.Abstractions.Models.Common;

namespace Bradadex.Member.Mobile.Common.Helpers;

/// <summary>
/// Steps the view models share: moving their data flow to loaded, and showing or clearing a
/// field's validation errors.
/// </summary>
public static class CommonHelper
{
    /// <summary>
    /// Loading while <paramref name="action"/> runs, then loaded.
    /// </summary>
    public static async Task TransitionViewToLoaded(Action<DataFlowStatus> dataFlowWorkflow, Func<Task> action, string? caller = null)
    {
        Log.D(LogCommon.debug, LogCommon.begin, caller);
        dataFlowWorkflow(DataFlowStatus.Loading);
        await action();
        dataFlowWorkflow(DataFlowStatus.Loaded);
        Log.D(LogCommon.debug, LogCommon.end, caller);
    }

    /// <summary>
    /// Clears the field's errors when run (or when <paramref name="isRunIfComplete"/>); errors held
    /// in a read-only list are left as they are.
    /// </summary>
    public static Task ValidationClear(ValidationForFind validationFor, bool isRun, IEnumerable<LocalizedString> errors, bool isRunIfComplete = false)
    {
        if ((isRun || isRunIfComplete) && errors is ICollection<LocalizedString> { IsReadOnly: false } list)
            list.Clear();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Shows <paramref name="propertyErrorMessage"/> as the field's only error, under the same
    /// conditions as <see cref="ValidationClear"/>.
    /// </summary>
    public static Task ValidationPop(ValidationForFind validationFor, string? propertyErrorMessage, bool isRun, IEnumerable<LocalizedString> errors, bool isRunIfComplete = false)
    {
        if ((isRun || isRunIfComplete) && errors is ICollection<LocalizedString> { IsReadOnly: false } list)
        {
            list.Clear();
            list.Add(new LocalizedString(() => propertyErrorMessage ?? string.Empty));
        }
        return Task.CompletedTask;
    }

    /// <summary>
    /// Resolves a service from the app's container for a view model.
    /// </summary>
    public static T GetService<T>(this IViewModelBase viewModel) => ServiceHelper.GetService<T>();
}
