namespace Bradadex.Member.Mobile.Models.DeductiblesAndLimits;

/// <summary>
/// The selected person's stack compliance, shown in the noncompliance card of the deductibles page.
/// </summary>
public class StackStatus
{
    public bool IsStackNoncompliant { get; set; }

    public string? StackBenefitPeriod { get; set; }
}
