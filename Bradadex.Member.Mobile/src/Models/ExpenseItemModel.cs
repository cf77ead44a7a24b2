using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One purse of the Nations benefits card as the purse balance card shows it.
/// </summary>
public class ExpenseItemModel
{
    public ExpenseType ExpenseType { get; set; }

    public DateTime ExpiresOn { get; set; }

    public string FormattedExpiresOn => ExpiresOn.ToString("MM/dd/yyyy");

    public LocalizedString Title { get; set; }

    public double TotalBalance { get; set; }

    public double UsedBalance { get; set; }

    public double RemainingBalance => TotalBalance - UsedBalance;

    public LocalizedString ExpenseInformationHeader { get; set; }

    public LocalizedString ExpenseInformationContent { get; set; }

    public bool ShowNationsBenefitLink { get; set; }
}
