/*
 * Dashboard cards initialize asynchronously, report success as a boolean, and expose an API error
 * flag.
 */
using Microsoft.Extensions.Logging;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

public interface IDashboardCardViewModel
{
    Task<bool> InitializeAsync();
    bool ShowApiError { get; }
}
