/*
 * Names the claim details tooltips, from discounts and payments to hidden providers.
 */
namespace Bradadex.Member.Mobile.ViewModels;

public enum ClaimDetailsToolTips
{
    DiscountToolTip,
    BradadexPaymentsTooltip,
    CoPayTooltip,
    DeductibleTooltip,
    CoInsuranceTooltip,
    NonCoveredInsuranceTooltip,
    HiddenProviderTooltip
}
