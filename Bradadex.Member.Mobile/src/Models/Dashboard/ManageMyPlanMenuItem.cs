using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models.Dashboard;

/// <summary>
/// Represents a Manage My Plan value proposition menu item
/// </summary>
public partial class ManageMyPlanMenuItem : ObservableObject
{
    /// <summary>
    /// Gets or sets the menu item title (localized)
    /// </summary>
    [ObservableProperty]
    private LocalizedString _title;

    /// <summary>
    /// Gets or sets the command to execute when the menu item is tapped
    /// </summary>
    [ObservableProperty]
    private ICommand _command;

    /// <summary>
    /// Gets or sets the AutomationId for testing purposes
    /// </summary>
    [ObservableProperty]
    private string _automationId;
}
