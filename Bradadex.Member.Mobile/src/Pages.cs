namespace Bradadex.Member.Mobile;

/// <summary>
/// Shell route names of pages the dashboard opens, read through nameof.
/// </summary>
public static class Pages
{
    public const string BenefitsAndCoveragePage = nameof(BenefitsAndCoveragePage);
    public const string ClaimsPage = nameof(ClaimsPage);
    public const string DeductibleAndLimitsPage = nameof(DeductibleAndLimitsPage);
    public const string MultiPaymentCenterPage = nameof(MultiPaymentCenterPage);
    public const string NationsPrepaidExpenseCardPage = nameof(NationsPrepaidExpenseCardPage);
    public const string PaymentCenterPage = nameof(PaymentCenterPage);
}
