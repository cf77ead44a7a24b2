namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A premium statement of the member (mapped from the portal's statement summary).
/// </summary>
public class StatementSummary
{
    public string PaymentIdentifier { get; set; }

    public string InvoiceNumber { get; set; }

    public string PaymentType { get; set; }

    public string PaymentTypeDescription { get; set; }

    public string PaymentTypeToolTip { get; set; }

    public EligibilityStatus EligibilityStatus { get; set; }

    public double? CurrentBalanceDue { get; set; }

    public double? StatementAmount { get; set; }

    public DateTimeOffset? StatementDueDate { get; set; }

    public bool? IsAutoPayEnabled { get; set; }

    public DateTimeOffset? MedicareWithholdEffectiveDate { get; set; }

    /// <summary>
    /// The analytics event logged when this statement's payment type tooltip opens or closes,
    /// named after the payment type.
    /// </summary>
    public (string EventName, string EventId) TooltipOpen => GetTooltipEvent("Expand");

    public (string EventName, string EventId) TooltipClose => GetTooltipEvent("Collapse");

    private (string EventName, string EventId) GetTooltipEvent(string action) =>
        ($"Payments (Mobile) - Click - {PaymentType} Tooltip {action}",
         $"core_payments_{PaymentType?.Trim().ToLowerInvariant().Replace(' ', '-')}-tooltip-{action.ToLowerInvariant()}");

    public bool IsActiveOrFutureEffective => EligibilityStatus is EligibilityStatus.Active or EligibilityStatus.FutureEffective;

    /// <summary>
    /// The Medicare withhold starts after today.
    /// </summary>
    public bool IsMedicareWithholdCoverageUpcoming => MedicareWithholdEffectiveDate?.Date > DateTime.Today;

    /// <summary>
    /// An active or termed member whose Medicare withhold is already in effect.
    /// </summary>
    public bool IsTermedOrActiveMedicareMemberWithEffectiveWithholdCoverage =>
        EligibilityStatus is EligibilityStatus.Active or EligibilityStatus.Termed
        && MedicareWithholdEffectiveDate?.Date <= DateTime.Today;
}
