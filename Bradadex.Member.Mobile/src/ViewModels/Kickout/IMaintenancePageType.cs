/*
 * Selects which kickout page is shown: app unavailable or a critical update.
 */
namespace Bradadex.Member.Mobile.ViewModels.Kickout;

public enum MaintenancePageType
{
    AppNotAvailable = 0,
    CriticalUpdateNeccessary = 1,
}

public interface IMaintenancePageType
{
    MaintenancePageType? PageType { get; set; }
}
