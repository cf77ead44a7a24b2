/*
 * Filters transactions by date range, including a custom range, and by purse.
 */
namespace Bradadex.Member.Mobile.ViewModels;

public enum TransactionsFilterByDate
{
    Past7Days,
    Past30Days,
    Past90Days,
    CurrentMonth,
    CurrentPlanYear,
    Custom
}

public enum TransactionsFilterByPurse
{
    All,
    OTC,
    Dental
}
