using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.PrimaryCareProvider;
using Shared.Models;
using LogCommon = Bradadex.Member.Mobile.Common.Abstractions.Models.Common;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Where a view model's data flow stands: idle (editing), loading, or loaded.
/// </summary>
public enum DataFlowStatus
{
    Idle,
    Loading,
    Loaded
}

/// <summary>
/// The data flow of the search page: entering Loaded runs OnLoaded, returning to Idle runs OnIdle.
/// </summary>
public partial class SelectPCPViewModel
{
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsIdle), nameof(IsLoading))]
    private DataFlowStatus _dataFlowStatus;

    /// <summary>
    /// Data shown by the search options overlay; set opens it, null closes it.
    /// </summary>
    [ObservableProperty]
    private object _tmzpAppDataObject;

    public bool IsIdle => DataFlowStatus == DataFlowStatus.Idle;

    public bool IsLoading => DataFlowStatus == DataFlowStatus.Loading;

    public PCPAppDataObject AppDataObject { get; } = new();

    /// <summary>
    /// Field commands validate only once this is on.
    /// </summary>
    private bool IsListenerOnCommands { get; set; }

    private Action<DataFlowStatus> DataFlowWorkflow => status => DataFlowStatus = status;

    partial void OnDataFlowStatusChanged(DataFlowStatus value)
    {
        if (value == DataFlowStatus.Loaded)
            OnLoaded();
        else if (value == DataFlowStatus.Idle)
            OnIdle();
    }

    private Task TransitionOverlayToIdle(string caller)
    {
        Log.D(LogCommon.debug, LogCommon.begin, caller);
        TmzpAppDataObject = null;
        DataFlowStatus = DataFlowStatus.Idle;
        return Task.CompletedTask;
    }

    private Task ValidationRelayCommandAction(ValidationForFind validationFor, object value, bool isRun, bool isRunIfComplete)
    {
        if (IsListenerOnCommands)
            ValidatePropertyValue(validationFor, value, isRun, isRunIfComplete);
        return Task.CompletedTask;
    }
}
